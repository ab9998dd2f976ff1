// Stand-in for DevExpress: handler of a grid view's CustomRowCellEdit event.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}
