// Stand-in for DevExpress: handler of a view's CellValueChanged and CellValueChanging events.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
