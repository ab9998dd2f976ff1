// Stand-in for DevExpress: handler of an editor's CustomDisplayText event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
