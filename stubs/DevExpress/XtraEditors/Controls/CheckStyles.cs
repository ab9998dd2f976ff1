// Stand-in for DevExpress: the glyph style of a check editor.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Radio,
        UserDefined,
        Style1,
        Style2
    }
}
