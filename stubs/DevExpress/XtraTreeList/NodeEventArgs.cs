// Stand-in for DevExpress: arguments naming a tree list node (AfterFocusNode, AfterExpand...).
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; }
    }
}
