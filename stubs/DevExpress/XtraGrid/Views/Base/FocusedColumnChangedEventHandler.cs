// Stand-in for DevExpress: handler of a view's FocusedColumnChanged event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
}
