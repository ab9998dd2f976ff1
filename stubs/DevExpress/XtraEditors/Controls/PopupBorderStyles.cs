// Stand-in for DevExpress: border styles of popups.
namespace DevExpress.XtraEditors.Controls
{
    public enum PopupBorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        Style3D
    }
}
