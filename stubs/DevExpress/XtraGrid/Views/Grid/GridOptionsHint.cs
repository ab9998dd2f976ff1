// Stand-in for DevExpress: hint options of a grid view (cell hints become cell tool tips).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
    }
}
