// Stand-in for DevExpress: a captioned heading row of a vertical grid that groups its child rows.
namespace DevExpress.XtraVerticalGrid.Rows
{
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }

        public CategoryRow(string caption) { Properties.Caption = caption; }
    }
}
