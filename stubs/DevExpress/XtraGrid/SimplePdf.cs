// Stand-in for DevExpress (helper of GridControl's PDF export): writes lines of text as a minimal PDF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraGrid
{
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

        /// <summary>
        /// Any character outside printable ASCII becomes '?', so accented or non-Latin text is lost
        /// in the exported PDF, unlike DevExpress PDF export, which keeps such text by embedding
        /// fonts.
        /// </summary>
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
