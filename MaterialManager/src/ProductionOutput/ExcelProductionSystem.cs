/*
 * Turns the bar lines of the releases to be ordered into an Excel XML Spreadsheet workbook.
 * CreateExcelOutput gathers the rows and takes its headings from the template through
 * ReadTemplateHeadings, falling back to DefaultHeadings. It then splits the rows into worksheets
 * of LinesPerPage rows each, and WriteRow emits every cell. All properties, OutputFileName above
 * all, must be set before the call, since the writer creates that file directly.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using MaterialManager.DataManager;
using MaterialManager.ScheduledElectronicFiles;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the ordered releases as an Excel workbook (XML spreadsheet), one worksheet a page
    /// of LinesPerPage bar lines. A template workbook in the report templates folder gives the
    /// column headings when it is there.
    /// </summary>
    public class ExcelProductionSystem
    {
        public MaterialDataManager MMDataManager { get; set; }
        public string ProductName { get; set; }
        public string JobNumber { get; set; }
        public int LinesPerPage { get; set; }
        public List<int> ReleaseIdsToBeOrdered { get; set; }
        public string ReportTemplatesFolder { get; set; }
        public string TemplateFileName { get; set; }
        public string OutputFileName { get; set; }

        /// <summary>
        /// Used when the template yields no headings; the eight names line up with the eight cells
        /// written for each bar line.
        /// </summary>
        private static readonly string[] DefaultHeadings = { "Release", "Bar Mark", "Type", "Size", "No. of Bars", "Length", "Shape Code", "Weight" };

        /// <summary>
        /// Returns false with a warning message when there are no rows, and no file is created
        /// then; on success the message is the output file name.
        /// </summary>
        public bool CreateExcelOutput(ref string message)
        {
            // A null id list counts as empty, so it ends in the no-rows warning instead of
            // failing.
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForReleases(MMDataManager, ReleaseIdsToBeOrdered ?? new List<int>());
            if (rows.Count == 0)
            {
                message = OrderMaterials.OrderMaterialResources.OrderMaterial_Api_Warn_IncompleBars;
                return false;
            }
            string[] headings = ReadTemplateHeadings() ?? DefaultHeadings;
            // A LinesPerPage of zero or less puts every row on one sheet; pageSize is at least 1
            // here because rows is not empty. Example: 25 rows with LinesPerPage 10 give sheets of
            // 10, 10 and 5 rows.
            int pageSize = LinesPerPage > 0 ? LinesPerPage : rows.Count;
            // UTF8Encoding(false) writes the file without a byte order mark.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(OutputFileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // The mso-application processing instruction marks the XML file as an Excel
                // workbook so it opens in Excel.
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", ss);
                // Declares the ss prefix on the root so attributes such as ss:Name are written
                // with that prefix.
                writer.WriteAttributeString("xmlns", "ss", null, ss);
                for (int page = 0; page * pageSize < rows.Count; page++)
                {
                    writer.WriteStartElement("Worksheet", ss);
                    writer.WriteAttributeString("Name", ss, "Page " + (page + 1).ToString(CultureInfo.InvariantCulture));
                    writer.WriteStartElement("Table", ss);
                    // Every sheet repeats the product/job row and the headings, so each page reads
                    // on its own.
                    WriteRow(writer, ss, new[] { ProductName, JobNumber });
                    WriteRow(writer, ss, headings);
                    foreach (ScheduleOutputRow r in rows.Skip(page * pageSize).Take(pageSize))
                    {
                        // Every value is written as a String cell, so numbers reach Excel as text;
                        // quantity uses the invariant culture and length and weight go through
                        // Num.
                        WriteRow(writer, ss, new[] { r.ReleaseNumber, r.Barmark, r.Type, r.Size, r.Quantity.ToString(CultureInfo.InvariantCulture),
                            ScheduleOutputRow.Num(r.Length), r.ShapeCode, ScheduleOutputRow.Num(r.TotalWeight) });
                    }
                    // Closes Table, then Worksheet, matching the order they were opened.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            message = OutputFileName;
            return true;
        }

        /// <summary>
        /// Null cells are written empty so later cells keep their columns.
        /// </summary>
        private static void WriteRow(XmlWriter writer, string ss, IEnumerable<string> cells)
        {
            writer.WriteStartElement("Row", ss);
            foreach (string cell in cells)
            {
                writer.WriteStartElement("Cell", ss);
                writer.WriteStartElement("Data", ss);
                writer.WriteAttributeString("Type", ss, "String");
                writer.WriteString(cell ?? string.Empty);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The headings of the template: the cells of its first row, when the template is an XML
        /// spreadsheet.
        /// </summary>
        private string[] ReadTemplateHeadings()
        {
            // Any null result makes the caller use DefaultHeadings: no template name, no file, no
            // Data cells, or malformed XML.
            if (string.IsNullOrEmpty(TemplateFileName))
                return null;
            // A null folder leaves the template name alone, resolved against the current
            // directory.
            string path = Path.Combine(ReportTemplatesFolder ?? string.Empty, TemplateFileName);
            if (!File.Exists(path))
                return null;
            try
            {
                var document = new XmlDocument();
                document.Load(path);
                var ns = new XmlNamespaceManager(document.NameTable);
                ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
                // Row[1] picks the first Row within each parent, so a template with several tables
                // gives the first row of each; cells without a Data element are skipped and shift
                // later headings left.
                XmlNodeList cells = document.SelectNodes("//ss:Row[1]/ss:Cell/ss:Data", ns);
                return cells.Count == 0 ? null : cells.Cast<XmlNode>().Select(n => n.InnerText).ToArray();
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
