// Stand-in for DevExpress: handler of a view's CustomUnboundColumnData event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
