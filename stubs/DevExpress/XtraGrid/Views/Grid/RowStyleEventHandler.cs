// Stand-in for DevExpress: handler of a grid view's RowStyle event.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}
