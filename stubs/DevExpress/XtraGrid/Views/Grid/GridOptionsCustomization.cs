// Stand-in for DevExpress: what the user may change in a grid view (sorting and column sizing are applied).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; } = true;
    }
}
