// Stand-in for DevExpress: the kind of value a format string applies to.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
