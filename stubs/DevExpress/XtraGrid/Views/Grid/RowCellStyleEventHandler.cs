// Stand-in for DevExpress: handler of a grid view's RowCellStyle event.
namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
}
