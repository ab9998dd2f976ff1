// Stand-in for DevExpress: the columns of a view, found by index, field name or name.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        private readonly List<GridColumn> _items = new List<GridColumn>();
        private readonly ColumnView _view;

        public GridColumnCollection(ColumnView view) { _view = view; }

        public int Count => _items.Count;

        public GridColumn this[int index] => _items[index];

        /// <summary>The column bound to <paramref name="fieldName"/>, or null.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (var c in _items)
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (var c in _items)
                if (c.Name == name) return c;
            return null;
        }

        public GridColumn Add() => Add(CreateColumn());

        public GridColumn Add(GridColumn column)
        {
            Insert(_items.Count, column);
            return column;
        }

        public GridColumn AddField(string fieldName)
        {
            var c = CreateColumn();
            c.FieldName = fieldName;
            c.Name = "col" + fieldName;
            return Add(c);
        }

        public GridColumn AddVisible(string fieldName)
        {
            var c = AddField(fieldName);
            c.Visible = true;
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = AddVisible(fieldName);
            c.Caption = caption;
            return c;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) Insert(_items.Count, c);
        }

        public void Insert(int index, GridColumn column)
        {
            if (column == null || _items.Contains(column)) return;
            _items.Insert(index, column);
            column.View = _view;
            _view?.OnColumnAdded(column);
        }

        public void Remove(GridColumn column)
        {
            if (_items.Remove(column))
            {
                column.View = null;
                _view?.OnColumnLayoutChanged(true);
            }
        }

        public void RemoveAt(int index) => Remove(_items[index]);

        public void Clear()
        {
            foreach (var c in _items) c.View = null;
            _items.Clear();
            _view?.OnColumnLayoutChanged(true);
        }

        public bool Contains(GridColumn column) => _items.Contains(column);

        public int IndexOf(GridColumn column) => _items.IndexOf(column);

        protected virtual GridColumn CreateColumn() => _view != null ? _view.CreateColumn() : new GridColumn();

        public IEnumerator<GridColumn> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
