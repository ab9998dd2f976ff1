// Stand-in for DevExpress: a read-only list of columns (the visible or grouped columns of a view).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _items;

        public GridColumnReadOnlyCollection(IEnumerable<GridColumn> items) { _items = items.ToList(); }

        public int Count => _items.Count;

        public GridColumn this[int index] => _items[index];

        public int IndexOf(GridColumn column) => _items.IndexOf(column);

        public bool Contains(GridColumn column) => _items.Contains(column);

        public IEnumerator<GridColumn> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
