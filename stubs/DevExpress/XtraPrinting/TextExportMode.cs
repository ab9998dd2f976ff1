// Stand-in for DevExpress: whether an export writes values or their display text.
namespace DevExpress.XtraPrinting
{
    public enum TextExportMode
    {
        Value,
        Text
    }
}
