// Stand-in for DevExpress: handler of a view's RowUpdated event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}
