// Stand-in for DevExpress: the group totals of a grid view.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridGroupSummaryItemCollection : IEnumerable<GridGroupSummaryItem>
    {
        private readonly List<GridGroupSummaryItem> _items = new List<GridGroupSummaryItem>();
        private readonly ColumnView _view;

        public GridGroupSummaryItemCollection(ColumnView view) { _view = view; }

        public int Count => _items.Count;

        public GridGroupSummaryItem this[int index] => _items[index];

        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            => Add(summaryType, fieldName, showInGroupColumnFooter, displayFormat, null);

        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat, IFormatProvider format)
        {
            var item = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, displayFormat) { Format = format };
            Add(item);
            return item;
        }

        public void Add(GridGroupSummaryItem item)
        {
            _items.Add(item);
            _view?.Invalidate();
        }

        public void AddRange(GridGroupSummaryItem[] items)
        {
            foreach (var i in items) Add(i);
        }

        public void Clear() => _items.Clear();

        public IEnumerator<GridGroupSummaryItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
