// Stand-in for DevExpress: arguments of a grid view's PopupMenuShowing event; the handler may change Menu's items or set Allow.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridViewMenu menu, GridMenuType menuType, GridColumn column, int rowHandle)
        {
            Menu = menu;
            MenuType = menuType;
            Column = column;
            RowHandle = rowHandle;
        }

        public GridViewMenu Menu { get; set; }
        public GridMenuType MenuType { get; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public bool Allow { get; set; } = true;
    }
}
