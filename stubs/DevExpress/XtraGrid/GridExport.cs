// Stand-in for DevExpress (helper of GridControl): writes a grid's main view (visible columns, data rows, display text) to files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    internal static class GridExport
    {
        /// <summary>Header captions and the display text of each data row.</summary>
        internal static List<string[]> GetTable(GridControl grid, out string[] header)
        {
            var view = grid.MainView as ColumnView;
            var cols = view == null ? new List<GridColumn>() : view.VisibleColumns.ToList();
            header = cols.Select(c => c.GetCaption()).ToArray();
            var rows = new List<string[]>();
            if (view == null) return rows;
            for (int h = 0; h < view.DataRowCount; h++) rows.Add(cols.Select(c => view.GetRowCellDisplayText(h, c)).ToArray());
            return rows;
        }

        /// <summary>An HTML table, which spreadsheet programs open as a sheet.</summary>
        internal static void ToHtmlTable(GridControl grid, string path)
        {
            var rows = GetTable(grid, out var header);
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\n<tr>");
            foreach (var h in header) sb.Append("<th>").Append(WebUtility.HtmlEncode(h)).Append("</th>");
            sb.Append("</tr>\n");
            foreach (var r in rows)
            {
                sb.Append("<tr>");
                foreach (var v in r) sb.Append("<td>").Append(WebUtility.HtmlEncode(v)).Append("</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</table></body></html>\n");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        internal static void ToDelimited(GridControl grid, string path, string separator)
        {
            var rows = GetTable(grid, out var header);
            string Q(string s) => s.Contains(separator) || s.Contains("\"") ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            var lines = new List<string> { string.Join(separator, header.Select(Q)) };
            lines.AddRange(rows.Select(r => string.Join(separator, r.Select(Q))));
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        /// <summary>A plain PDF listing the table as text lines, one page per 60 lines.</summary>
        internal static void ToPdf(GridControl grid, string path)
        {
            var rows = GetTable(grid, out var header);
            var lines = new List<string> { string.Join(" | ", header) };
            lines.AddRange(rows.Select(r => string.Join(" | ", r)));
            SimplePdf.Write(path, lines);
        }
    }
}
