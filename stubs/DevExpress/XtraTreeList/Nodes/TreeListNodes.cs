// Stand-in for DevExpress: the child nodes of a tree list or of a node.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Count => _nodes.Count;

        public TreeListNode this[int index] => _nodes[index];

        public TreeListNode FirstNode => _nodes.Count > 0 ? _nodes[0] : null;

        public TreeListNode LastNode => _nodes.Count > 0 ? _nodes[_nodes.Count - 1] : null;

        /// <summary>Adds a node with these cell values (an array of values, or one value for the first column).</summary>
        public TreeListNode Add(object nodeData) => TreeList.AppendNode(nodeData, ParentNode);

        internal void AddNode(TreeListNode node) => _nodes.Add(node);

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node)) TreeList?.OnNodesChanged();
        }

        public void RemoveAt(int index) => Remove(_nodes[index]);

        public void Clear()
        {
            _nodes.Clear();
            TreeList?.OnNodesChanged();
        }

        internal void ClearSilently() => _nodes.Clear();

        public int IndexOf(TreeListNode node) => _nodes.IndexOf(node);

        public bool Contains(TreeListNode node) => _nodes.Contains(node);

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _nodes.GetEnumerator();
    }
}
