// Stand-in for DevExpress: handler of a view's ValidateRow event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}
