// Stand-in for DevExpress: horizontal text alignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
