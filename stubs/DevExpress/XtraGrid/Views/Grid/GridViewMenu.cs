// Stand-in for DevExpress: a grid view's context menu. The column menu holds working sort, group, hide and best-fit items.
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view, GridMenuType type, GridColumn column)
        {
            View = view;
            MenuType = type;
            Column = column;
            if (type == GridMenuType.Column && column != null) AddColumnItems(view, column);
        }

        public GridView View { get; }
        public GridMenuType MenuType { get; }
        public GridColumn Column { get; }

        private static string S(GridStringId id) => GridLocalizer.Active.GetLocalizedString(id);

        private void AddColumnItems(GridView view, GridColumn column)
        {
            if (column.OptionsColumn.AllowSort != DevExpress.Utils.DefaultBoolean.False)
            {
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnSortAscending), (s, e) => column.SortOrder = ColumnSortOrder.Ascending));
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnSortDescending), (s, e) => column.SortOrder = ColumnSortOrder.Descending));
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnClearSorting), (s, e) => column.SortOrder = ColumnSortOrder.None));
            }
            if (column.OptionsColumn.AllowGroup != DevExpress.Utils.DefaultBoolean.False && view.OptionsCustomization.AllowGroup)
            {
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnGroup), (s, e) => column.GroupIndex = view.GroupCount) { BeginGroup = true });
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnGroupBoxColumn), (s, e) => column.GroupIndex = view.GroupCount));
                Items.Add(new DXMenuItem(S(GridStringId.MenuGroupBy), (s, e) => column.GroupIndex = view.GroupCount));
            }
            if (column.OptionsColumn.AllowShowHide && view.OptionsCustomization.AllowQuickHideColumns)
                Items.Add(new DXMenuItem(S(GridStringId.MenuColumnRemoveColumn), (s, e) => column.Visible = false));
            // Column Chooser here makes every column shown in the customization form visible at
            // once, unlike DevExpress, which opens the customization form so the user can pick
            // columns.
            Items.Add(new DXMenuItem(S(GridStringId.MenuColumnColumnCustomization), (s, e) => { foreach (var c in view.Columns) if (c.OptionsColumn.ShowInCustomizationForm) c.Visible = true; }));
            Items.Add(new DXMenuItem(S(GridStringId.MenuColumnBestFit), (s, e) => view.BestFitColumns()) { BeginGroup = true });
        }
    }
}
