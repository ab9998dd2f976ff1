// Stand-in for DevExpress: a tree list node: its cell values by column, children, level, id, tag and expanded state.
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
        private bool _expanded;
        private bool _checked;

        internal TreeListNode(TreeList treeList, TreeListNode parent, int id)
        {
            TreeList = treeList;
            ParentNode = parent;
            Id = id;
            Nodes = new TreeListNodes(treeList, this);
        }

        public int Id { get; }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        public TreeListNodes Owner => ParentNode != null ? ParentNode.Nodes : TreeList?.Nodes;

        public object Tag { get; set; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public bool HasChildren => Nodes.Count > 0;

        public TreeListNode FirstNode => Nodes.FirstNode;

        public TreeListNode LastNode => Nodes.LastNode;

        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;

        public int Index => Owner?.IndexOf(this) ?? -1;

        public TreeListNode PrevNode { get { var o = Owner; int i = Index; return o != null && i > 0 ? o[i - 1] : null; } }

        public TreeListNode NextNode { get { var o = Owner; int i = Index; return o != null && i >= 0 && i + 1 < o.Count ? o[i + 1] : null; } }

        public int ImageIndex { get; set; } = -1;

        public int SelectImageIndex { get; set; } = -1;

        public int StateImageIndex { get; set; } = -1;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// This stub gives true only for the focused node, while DevExpress keeps selection apart
        /// from focus, so several nodes can be selected when multiselect is on.
        /// </summary>
        public bool Selected => TreeList != null && TreeList.FocusedNode == this;

        public bool Focused => Selected;

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; TreeList?.OnNodeExpandedChanged(this); }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; TreeList?.OnNodeChanged(this); }
        }

        public object this[object columnId]
        {
            get { return GetValue(columnId); }
            set { SetValue(columnId, value); }
        }

        /// <summary>The value of a cell, by column, column index or field name.</summary>
        public object GetValue(object columnId)
        {
            int index = TreeList?.ResolveColumnIndex(columnId) ?? (columnId is int i ? i : -1);
            if (index < 0) return null;
            return TreeList?.GetNodeValue(this, index) ?? (_values.TryGetValue(index, out var v) ? v : null);
        }

        public string GetDisplayText(object columnId) => Convert.ToString(GetValue(columnId));

        public void SetValue(object columnId, object value)
        {
            int index = TreeList?.ResolveColumnIndex(columnId) ?? (columnId is int i ? i : -1);
            if (index < 0) return;
            _values[index] = value;
            TreeList?.OnNodeChanged(this);
        }

        internal object GetStoredValue(int index) => _values.TryGetValue(index, out var v) ? v : null;

        internal void SetStoredValue(int index, object value) => _values[index] = value;

        public void ExpandAll()
        {
            Expanded = true;
            foreach (var n in Nodes) n.ExpandAll();
        }

        public void CollapseAll()
        {
            foreach (var n in Nodes) n.CollapseAll();
            Expanded = false;
        }

        public bool HasAsParent(TreeListNode node)
        {
            for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }

        public override string ToString() => GetDisplayText(0);
    }
}
