// Stand-in for DevExpress: the columns of a tree list.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : IEnumerable<TreeListColumn>, IEnumerable
    {
        private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();
        private readonly TreeList _treeList;

        public TreeListColumnCollection(TreeList treeList) { _treeList = treeList; }

        public int Count => _columns.Count;

        public TreeListColumn this[int index] => _columns[index];

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public TreeListColumn ColumnByFieldName(string fieldName)
            => _columns.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        public TreeListColumn ColumnByName(string name) => _columns.Find(c => c.Name == name);

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        public void Add(TreeListColumn column)
        {
            if (column == null || _columns.Contains(column)) return;
            column.TreeList = _treeList;
            _columns.Add(column);
            _treeList?.OnLayoutChanged();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        public TreeListColumn AddField(string fieldName)
        {
            var c = Add();
            c.FieldName = fieldName;
            return c;
        }

        public TreeListColumn AddVisible(string fieldName)
        {
            var c = AddField(fieldName);
            c.Visible = true;
            return c;
        }

        public void Remove(TreeListColumn column)
        {
            _columns.Remove(column);
            _treeList?.OnLayoutChanged();
        }

        public void Clear()
        {
            _columns.Clear();
            _treeList?.OnLayoutChanged();
        }

        public int IndexOf(TreeListColumn column) => _columns.IndexOf(column);

        public IEnumerator<TreeListColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _columns.GetEnumerator();
    }
}
