// Stand-in for DevExpress: handler of a view's InitNewRow event.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
}
