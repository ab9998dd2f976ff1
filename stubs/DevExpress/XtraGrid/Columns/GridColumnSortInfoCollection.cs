// Stand-in for DevExpress: the sorted columns of a view; adding to it sorts the view.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView _view;

        public GridColumnSortInfoCollection(ColumnView view) { _view = view; }

        private List<GridColumnSortInfo> Current
            => _view.Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)
                .Select(c => new GridColumnSortInfo(c, c.SortOrder)).ToList();

        public int Count => Current.Count;

        public GridColumnSortInfo this[int index] => Current[index];

        public void Add(GridColumnSortInfo info)
        {
            if (info?.Column == null) return;
            info.Column.SortIndex = _view.NextSortIndex();
            info.Column.SortOrder = info.SortOrder;
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var i in infos) Add(i);
        }

        public void Clear() => _view.ClearSorting();

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => Current.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
