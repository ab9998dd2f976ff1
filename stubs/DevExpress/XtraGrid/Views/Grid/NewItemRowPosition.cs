// Stand-in for DevExpress: where a grid view shows its row for adding items.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }
}
