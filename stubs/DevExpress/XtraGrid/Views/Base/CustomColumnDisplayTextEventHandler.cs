// Stand-in for DevExpress: handler of a view's CustomColumnDisplayText event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
