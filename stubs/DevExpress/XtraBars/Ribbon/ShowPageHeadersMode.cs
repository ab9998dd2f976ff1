// Stand-in for DevExpress: when a ribbon shows its page headers.
namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode
    {
        Default,
        Show,
        ShowOnMultiplePages,
        Hide
    }
}
