// Stand-in for DevExpress: where a tool tip appears relative to its anchor.
namespace DevExpress.Utils
{
    public enum ToolTipLocation
    {
        Default,
        BottomLeft,
        BottomCenter,
        BottomRight,
        TopLeft,
        TopCenter,
        TopRight,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        Fixed
    }
}
