// Stand-in for DevExpress: whether a bar item shows its caption, its image or both.
namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }
}
