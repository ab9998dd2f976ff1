// Stand-in for DevExpress: identifiers of the grid's built-in strings.
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Declares only part of the DevExpress identifiers; GridGroupPanelText, for one, is missing.
    /// </summary>
    public enum GridStringId
    {
        MenuColumnSortAscending,
        SortAscending,
        SortDescending,
        MenuColumnSortDescending,
        MenuColumnClearSorting,
        MenuColumnGroup,
        MenuColumnGroupBoxColumn,
        MenuGroupBy,
        MenuColumnRemoveColumn,
        MenuColumnColumnCustomization,
        MenuColumnBestFit,
        MenuColumnFilterEditor,
        MenuColumnFindFilterShow,
        MenuColumnAutoFilterRowShow,
        MenuGroupPanelShow,
        MenuGroupPanelHide,
        MenuGroupPanelFullExpand,
        MenuGroupPanelFullCollapse,
        MenuGroupPanelClearGrouping,
        MenuFooterSum,
        MenuFooterCount
    }
}
