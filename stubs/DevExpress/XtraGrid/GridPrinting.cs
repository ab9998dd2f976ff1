// Stand-in for DevExpress (helper of GridControl): prints a grid's main view as a text table through a PrintDocument.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    internal static class GridPrinting
    {
        /// <summary>A document that draws the grid's header and rows, page after page.</summary>
        internal static PrintDocument CreateDocument(GridControl grid)
        {
            var doc = new PrintDocument();
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                var rows = GridExport.GetTable(grid, out var header);
                var font = grid.Font ?? SystemFonts.DefaultFont;
                float y = e.MarginBounds.Top;
                float lineH = font.GetHeight(e.Graphics) + 2;
                int n = Math.Max(1, header.Length);
                // Every column gets an equal share of the page width and only plain black text is
                // drawn, unlike DevExpress, which prints the view with its own column widths and
                // appearances.
                float colW = e.MarginBounds.Width / (float)n;
                using (var bold = new Font(font, FontStyle.Bold))
                {
                    for (int c = 0; c < header.Length; c++)
                        e.Graphics.DrawString(header[c], bold, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * colW, y, colW, lineH));
                }
                y += lineH;
                while (next < rows.Count && y + lineH <= e.MarginBounds.Bottom)
                {
                    for (int c = 0; c < rows[next].Length; c++)
                        e.Graphics.DrawString(rows[next][c], font, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * colW, y, colW, lineH));
                    y += lineH;
                    next++;
                }
                e.HasMorePages = next < rows.Count;
            };
            return doc;
        }

        internal static void ShowPreview(GridControl grid)
        {
            using (var dlg = new PrintPreviewDialog { Document = CreateDocument(grid) }) dlg.ShowDialog(grid.FindForm());
        }

        internal static void Print(GridControl grid)
        {
            using (var dlg = new PrintDialog { Document = CreateDocument(grid) })
                if (dlg.ShowDialog(grid.FindForm()) == DialogResult.OK) dlg.Document.Print();
        }
    }
}
