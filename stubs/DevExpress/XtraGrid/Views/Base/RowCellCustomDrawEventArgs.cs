// Stand-in for DevExpress: arguments of a view's CustomDrawCell event: the handler may change DisplayText and
// Appearance, or paint the cell itself on Graphics within Bounds and set Handled.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance,
            int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }

        /// <summary>The cell being drawn (a grid cell info with its editor view info).</summary>
        public object Cell { get; internal set; }

        /// <summary>Paints the cell's background and text as the view would.</summary>
        public void DefaultDraw()
        {
            if (Graphics == null) return;
            Graphics.FillRectangle(Appearance.GetBackBrush(Cache), Bounds);
            using (var sf = Appearance.TextOptions.GetStringFormat())
                Graphics.DrawString(DisplayText ?? string.Empty, Appearance.Font, Appearance.GetForeBrush(Cache), Bounds, sf);
            Handled = true;
        }
    }
}
