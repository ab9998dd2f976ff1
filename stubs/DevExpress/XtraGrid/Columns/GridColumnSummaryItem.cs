// Stand-in for DevExpress: a column's total (sum, count, average, min, max) over the view's rows.
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; } = string.Empty;
        public string DisplayFormat { get; set; } = string.Empty;
        public object Tag { get; set; }

        /// <summary>The total, computed by the owning view.</summary>
        public object SummaryValue { get; internal set; }
    }
}
