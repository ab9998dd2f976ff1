// Stand-in for DevExpress: arguments of a tree list's BeforeFocusNode event; the handler may refuse the move.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }

        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; } = true;
    }
}
