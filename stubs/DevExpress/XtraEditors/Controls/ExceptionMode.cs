// Stand-in for DevExpress: what happens after an invalid value or row.
namespace DevExpress.XtraEditors.Controls
{
    public enum ExceptionMode
    {
        DisplayError,
        ThrowException,
        NoAction,
        Ignore
    }
}
