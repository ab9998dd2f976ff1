// Stand-in for DevExpress: behaviour options of a grid view (read by the view when editing).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
        public bool Editable { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }
}
