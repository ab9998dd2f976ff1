// Stand-in for DevExpress: a three-state boolean.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
