// Stand-in for DevExpress: the direction of a label's line.
namespace DevExpress.XtraEditors
{
    public enum LineOrientation
    {
        Default,
        Horizontal,
        Vertical
    }
}
