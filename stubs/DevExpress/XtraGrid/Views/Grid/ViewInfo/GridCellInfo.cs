// Stand-in for DevExpress: a grid cell being drawn: its row, column, bounds and editor view info (error icon).
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(GridColumn column, int rowHandle, Rectangle bounds)
        {
            Column = column;
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public GridColumn Column { get; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public object CellValue { get; set; }
        public BaseEditViewInfo ViewInfo { get; } = new BaseEditViewInfo();
    }
}
