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

    /// <summary>Writes lines of text into a minimal PDF (Helvetica 9pt, A4 landscape).</summary>
    internal static class SimplePdf
    {
        internal static void Write(string path, IList<string> lines)
        {
            const int perPage = 50;
            var pages = new List<IList<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += perPage) pages.Add(lines.Skip(i).Take(perPage).ToList());
            var objects = new List<string>();
            // 1: catalog, 2: pages, 3: font, then per page: page object and content stream
            int first = 4;
            var kids = string.Join(" ", pages.Select((p, i) => (first + i * 2) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
            for (int i = 0; i < pages.Count; i++)
            {
                var sb = new StringBuilder("BT /F1 9 Tf 30 560 Td 11 TL\n");
                foreach (var l in pages[i]) sb.Append('(').Append(Escape(l)).Append(") Tj T*\n");
                sb.Append("ET");
                string content = sb.ToString();
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (first + i * 2 + 1) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
            }
            using (var fs = new FileStream(path, FileMode.Create))
            using (var w = new StreamWriter(fs, Encoding.ASCII) { NewLine = "\n" })
            {
                var offsets = new List<long>();
                w.Write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    w.Flush();
                    offsets.Add(fs.Position);
                    w.Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                w.Flush();
                long xref = fs.Position;
                w.Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) w.Write(o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                w.Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }

        private static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 32 || c > 126) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
