// Stand-in for DevExpress: the rows of a vertical grid, or the child rows of a row.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : IEnumerable<BaseRow>, IEnumerable
    {
        private readonly List<BaseRow> _rows = new List<BaseRow>();
        private readonly VGridControl _grid;
        private readonly BaseRow _parent;

        public VGridRows(VGridControl grid, BaseRow parent)
        {
            _grid = grid;
            _parent = parent;
        }

        private VGridControl Grid => _grid ?? _parent?.Grid;

        public int Count => _rows.Count;

        public BaseRow this[int index] => _rows[index];

        public BaseRow this[string name] => _rows.Find(r => r.Name == name);

        public int Add(BaseRow row)
        {
            if (row == null || _rows.Contains(row)) return _rows.IndexOf(row);
            row.ParentRow = _parent;
            row.OwnerGrid = _grid;
            _rows.Add(row);
            Grid?.OnRowsChanged();
            return _rows.Count - 1;
        }

        public void AddRange(BaseRow[] rows)
        {
            foreach (var r in rows) Add(r);
        }

        public void Insert(int index, BaseRow row)
        {
            row.ParentRow = _parent;
            row.OwnerGrid = _grid;
            _rows.Insert(index, row);
            Grid?.OnRowsChanged();
        }

        public void Remove(BaseRow row)
        {
            _rows.Remove(row);
            Grid?.OnRowsChanged();
        }

        public void Clear()
        {
            _rows.Clear();
            Grid?.OnRowsChanged();
        }

        public int IndexOf(BaseRow row) => _rows.IndexOf(row);

        /// <summary>Finds a row by name here or among child rows.</summary>
        public BaseRow GetRowByName(string name)
        {
            foreach (var r in _rows)
            {
                if (r.Name == name) return r;
                var c = r.ChildRows.GetRowByName(name);
                if (c != null) return c;
            }
            return null;
        }

        public IEnumerator<BaseRow> GetEnumerator() => _rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _rows.GetEnumerator();
    }
}
