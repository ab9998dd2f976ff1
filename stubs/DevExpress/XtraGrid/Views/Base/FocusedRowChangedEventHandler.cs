// Stand-in for DevExpress: handler of a view's FocusedRowChanged event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
