/*
 * Builds a text-only PDF listing the bar lines of chosen drawing sheets. Call SetDrawing and
 * SetPath and set MmDataManager before ShowFile, which reads all three. ShowFile turns each sheet
 * into a header plus one formatted line per schedule row and cuts those lines into pages of at
 * most 60. WritePdf then writes the PDF objects, the cross-reference table and the trailer by
 * hand, in ASCII, with no PDF library.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MaterialManager.DataManager;
using MaterialManager.ScheduledElectronicFiles;

namespace MaterialManager.ElectronicOutput
{
    /// <summary>
    /// Writes the management PDF of the given drawing sheets: a plain text listing of each
    /// sheet's bar lines, each sheet starting a new page.
    /// </summary>
    public class SEFPDF
    {
        private const int LinesPerPage = 60;
        private List<string> m_DrawingSheetNos = new List<string>();
        private string m_sPath = string.Empty;

        public MaterialDataManager MmDataManager { get; set; }

        public bool IsSeperatePdfFileFormat { get; set; }

        public void SetDrawing(List<string> drawingSheetNos)
        {
            // A null list is stored as empty. ShowFile then writes a single page holding only the
            // drawing name.
            m_DrawingSheetNos = drawingSheetNos ?? new List<string>();
        }

        public void SetPath(string path)
        {
            m_sPath = path;
        }

        public void ShowFile()
        {
            var pages = new List<List<string>>();
            // The drawing name is read once and used in every sheet heading and in the fallback
            // page.
            string drawingName = ScheduleOutputRows.DrawingName(MmDataManager);
            foreach (string drawingSheetNo in m_DrawingSheetNos)
            {
                // Each sheet starts with three lines: a title, a blank line and the column
                // headings. These appear only on the sheet's first page.
                var lines = new List<string>
                {
                    string.Format(CultureInfo.InvariantCulture, "{0} - {1}   Drawing sheet {2}", MmDataManager.ProductName, drawingName, drawingSheetNo),
                    string.Empty,
                    string.Format(CultureInfo.InvariantCulture, "{0,-10}{1,-8}{2,-6}{3,8}{4,10}{5,-8}{6,12}", "Bar mark", "Release", "Size", "No.", "Length  ", "Shape", "Weight")
                };
                // Rows are requested one sheet at a time, so each sheet's lines stay together and
                // start on a fresh page.
                foreach (ScheduleOutputRow row in ScheduleOutputRows.ForDrawingSheets(MmDataManager, new[] { drawingSheetNo }))
                {
                    lines.Add(string.Format(CultureInfo.InvariantCulture, "{0,-10}{1,-8}{2,-6}{3,8}{4,10}  {5,-6}{6,12}",
                        row.Barmark, row.ReleaseNumber, row.Size, row.Quantity, ScheduleOutputRow.Num(row.Length), row.ShapeCode, ScheduleOutputRow.Num(row.TotalWeight)));
                }
                // Example: a sheet with 130 lines (3 header lines and 127 rows) gives pages of 60,
                // 60 and 10 lines.
                for (int i = 0; i < lines.Count; i += LinesPerPage)
                    pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
            }
            // When no sheets are given, one page with the drawing name is still written, so the
            // file always has at least one page.
            if (pages.Count == 0)
                pages.Add(new List<string> { drawingName });
            WritePdf(m_sPath, pages);
        }

        /// <summary>
        /// A PDF 1.4 file with one Courier text page a list of lines.
        /// </summary>
        internal static void WritePdf(string path, List<List<string>> pages)
        {
            // A missing output folder is created first. A bare file name has no folder part and
            // skips this step.
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            var objects = new List<string>();
            // 1 catalog, 2 pages, 3 font, then a page and its content for each page.
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            // Objects 1 to 3 are fixed, so page i is object 4 + 2i and its content is 5 + 2i.
            // Example: two pages give Kids "4 0 R 6 0 R".
            var kids = string.Join(" ", Enumerable.Range(0, pages.Count).Select(i => (4 + 2 * i).ToString(CultureInfo.InvariantCulture) + " 0 R"));
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count.ToString(CultureInfo.InvariantCulture) + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int i = 0; i < pages.Count; i++)
            {
                // The text block selects font F1 at 9 points, sets 11-point leading and starts at
                // x 36, y 806. Each T* after a line moves down one leading.
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                foreach (string line in pages[i])
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (5 + 2 * i).ToString(CultureInfo.InvariantCulture) + " 0 R >>");
                // Length must count bytes. Escape leaves only ASCII, so the byte count equals the
                // character count of the stream text.
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()).ToString(CultureInfo.InvariantCulture) + " >>\nstream\n" + content + "\nendstream");
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                var offsets = new List<long>();
                Action<string> write = s => { byte[] b = Encoding.ASCII.GetBytes(s); stream.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    // The byte offset of each object is recorded just before it is written,
                    // because the xref table must point at each "n 0 obj" line.
                    offsets.Add(stream.Position);
                    write((i + 1).ToString(CultureInfo.InvariantCulture) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                // The xref start is saved so the trailer's startxref can point back to it.
                long xref = stream.Position;
                // The entry count includes object 0, the head of the free list, which always has
                // generation 65535.
                write("xref\n0 " + (objects.Count + 1).ToString(CultureInfo.InvariantCulture) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    write(offset.ToString("0000000000", CultureInfo.InvariantCulture) + " 00000 n \n");
                // Root 1 0 R points at the catalog written first. Size again counts object 0.
                write("trailer\n<< /Size " + (objects.Count + 1).ToString(CultureInfo.InvariantCulture) + " /Root 1 0 R >>\nstartxref\n" + xref.ToString(CultureInfo.InvariantCulture) + "\n%%EOF\n");
            }
        }

        /// <summary>
        /// Parentheses and backslashes are escaped so they do not end or break the string literal.
        /// Any character outside printable ASCII becomes '?'. Example: "Ø12 (B)" becomes "?12
        /// \(B\)".
        /// </summary>
        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c == '(' || c == ')' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c < 32 || c > 126)
                    sb.Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
