// Stand-in for DevExpress: the kind of context menu a grid view is about to show.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Summary,
        Column,
        Group,
        Row,
        AutoFilter
    }
}
