// Stand-in for DevExpress: where a tool tip is anchored.
namespace DevExpress.Utils
{
    public enum ToolTipAnchor
    {
        Default,
        Cursor,
        Object
    }
}
