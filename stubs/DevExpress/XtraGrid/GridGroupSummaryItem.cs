// Stand-in for DevExpress: a total (sum, count, average, min, max) over the rows of each group, shown in the group row.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridGroupSummaryItem
    {
        public GridGroupSummaryItem() { }

        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            ShowInGroupColumnFooter = showInGroupColumnFooter;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; } = SummaryItemType.Count;
        public string FieldName { get; set; } = string.Empty;
        public GridColumn ShowInGroupColumnFooter { get; set; }
        public string DisplayFormat { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }
        public object Tag { get; set; }

        /// <summary>The total over the given rows of the view.</summary>
        public object Compute(ColumnView view, IEnumerable<int> rowHandles)
        {
            var values = rowHandles.Select(h => view.GetRowCellValue(h, FieldName)).Where(v => v != null && !(v is DBNull)).ToList();
            // A value that does not parse as a number, such as a date or text, counts as 0 here,
            // so Min and Max over dates differ from DevExpress, which compares them as dates.
            var nums = values.Select(v => { double d; return double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0d; }).ToList();
            switch (SummaryType)
            {
                case SummaryItemType.Sum: return nums.Sum();
                case SummaryItemType.Count: return rowHandles.Count();
                case SummaryItemType.Average: return nums.Count == 0 ? 0d : nums.Average();
                case SummaryItemType.Min: return nums.Count == 0 ? (object)null : nums.Min();
                case SummaryItemType.Max: return nums.Count == 0 ? (object)null : nums.Max();
                default: return null;
            }
        }

        /// <summary>The total formatted with DisplayFormat (a composite format such as "Total : {0:0.00}").</summary>
        public string GetDisplayText(ColumnView view, IEnumerable<int> rowHandles)
        {
            object value = Compute(view, rowHandles);
            if (value == null) return string.Empty;
            string fmt = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            if (fmt.Length > 1 && fmt[0] == '\'' && fmt[fmt.Length - 1] == '\'') fmt = fmt.Substring(1, fmt.Length - 2);
            try { return string.Format(Format ?? CultureInfo.CurrentCulture, fmt, value); }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }
}
