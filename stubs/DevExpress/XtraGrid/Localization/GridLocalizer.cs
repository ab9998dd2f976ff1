// Stand-in for DevExpress: the grid's built-in strings (English), looked up by GridStringId.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer
    {
        /// <summary>
        /// These strings are always English, whatever the current UI culture, whereas DevExpress's
        /// default localizer takes its strings from any satellite resource assemblies installed for
        /// that culture.
        /// </summary>
        private static readonly Dictionary<GridStringId, string> Strings = new Dictionary<GridStringId, string>
        {
            { GridStringId.MenuColumnSortAscending, "Sort Ascending" },
            { GridStringId.MenuColumnSortDescending, "Sort Descending" },
            { GridStringId.SortAscending, "Sort Ascending" },
            { GridStringId.SortDescending, "Sort Descending" },
            { GridStringId.MenuColumnClearSorting, "Clear Sorting" },
            { GridStringId.MenuColumnGroup, "Group By This Column" },
            { GridStringId.MenuColumnGroupBoxColumn, "Show Group By Box" },
            { GridStringId.MenuGroupBy, "Group By" },
            { GridStringId.MenuColumnRemoveColumn, "Remove This Column" },
            { GridStringId.MenuColumnColumnCustomization, "Column Chooser" },
            { GridStringId.MenuColumnBestFit, "Best Fit" },
            { GridStringId.MenuColumnFilterEditor, "Filter Editor..." },
            { GridStringId.MenuColumnFindFilterShow, "Show Find Panel" },
            { GridStringId.MenuColumnAutoFilterRowShow, "Show Auto Filter Row" },
            { GridStringId.MenuGroupPanelShow, "Show Group By Box" },
            { GridStringId.MenuGroupPanelHide, "Hide Group By Box" },
            { GridStringId.MenuGroupPanelFullExpand, "Full Expand" },
            { GridStringId.MenuGroupPanelFullCollapse, "Full Collapse" },
            { GridStringId.MenuGroupPanelClearGrouping, "Clear Grouping" },
            { GridStringId.MenuFooterSum, "Sum" },
            { GridStringId.MenuFooterCount, "Count" }
        };

        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id) => Strings.TryGetValue(id, out var s) ? s : id.ToString();
    }
}
