// Stand-in for DevExpress: what lies under a point of a tree list.
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node, Point point)
        {
            Node = node;
            MousePoint = point;
        }

        public TreeListNode Node { get; }
        public Point MousePoint { get; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; set; }
    }
}
