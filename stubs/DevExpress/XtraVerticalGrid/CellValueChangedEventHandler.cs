// Stand-in for DevExpress: handler of a vertical grid's CellValueChanged event.
namespace DevExpress.XtraVerticalGrid
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
