// Stand-in for DevExpress: handler of a grid view's PopupMenuShowing event.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
