// Stand-in for ReportEngine's CADSReport: builds bar schedule, weight and summary reports from the schedule
// lines of the data manager it is handed and shows them in a preview window; the designer saves a template file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MaterialManager.DataManager;

namespace ReportEngine
{
    public class CADSReport
    {
        private MaterialDataManager _dataManager;
        private string _connectionString;
        private string _drawingSheetNo;
        private string _jobNumber;
        private int _drawingSheetId = -1;
        private int _linesPerPage;
        private bool _freeLegDimension;
        private bool _firstLineOnly;
        private string _segregatedColumn = string.Empty;
        private string _shapeDiagramPath = string.Empty;
        private readonly ArrayList _createdTemplates = new ArrayList();

        public EReportType ReportType { get; set; }

        public void SetConnectionString(string connectionString) { _connectionString = connectionString; }

        public void SetDrawingSheetNoAndJobNumber(string drawingSheetNo, string jobNumber)
        {
            _drawingSheetNo = drawingSheetNo;
            _jobNumber = jobNumber;
        }

        public void SetDataManager(MaterialDataManager dataManager) { _dataManager = dataManager; }

        public void SetNumberOfLines(int linesPerPage) { _linesPerPage = linesPerPage; }

        public void SetFreeLegDimension(bool display) { _freeLegDimension = display; }

        public void DisplayFirstLineOnly(bool firstLineOnly) { _firstLineOnly = firstLineOnly; }

        public void SegregatedColumnName(string columnName) { _segregatedColumn = columnName ?? string.Empty; }

        public void SetDrawingSheetID(int drawingSheetId) { _drawingSheetId = drawingSheetId; }

        public void SetShapeDiagramPath(string path) { _shapeDiagramPath = path ?? string.Empty; }

        public void ShowXtraReportFormat(EBarScheduleReportTemplate template) { Preview(BuildBarSchedule(template), "Bar Schedule - " + template); }

        public void ShowXtraReportFormat(string templateFile) { ShowTemplateFile(templateFile); }

        public void ShowWeightXtraReportFormat(EWeightReportTemplate template) { Preview(BuildWeight(template), "Weight Report - " + template); }

        public void ShowWeightXtraReportFormat(string templateFile) { ShowTemplateFile(templateFile); }

        public void ShowSummaryXtraReportFormat(ESummaryReportTemplate template) { Preview(BuildSummary(template), "Weight Summary - " + template); }

        public void ShowSummaryXtraReportFormat(string templateFile) { ShowTemplateFile(templateFile); }

        public void ShowXtraDesignerFormat(EBarScheduleReportTemplate template) { Design("BarSchedule", (int)template, BuildBarSchedule(template)); }

        public void ShowXtraDesignerFormat(string templateFile) { DesignFile(templateFile); }

        public void ShowWeightXtraDesignerFormat(EWeightReportTemplate template) { Design("Weight", (int)template, BuildWeight(template)); }

        public void ShowWeightXtraDesignerFormat(string templateFile) { DesignFile(templateFile); }

        public void ShowSummaryXtraDesignerFormat(ESummaryReportTemplate template) { Design("Summary", (int)template, BuildSummary(template)); }

        public void ShowSummaryXtraDesignerFormat(string templateFile) { DesignFile(templateFile); }

        /// <summary>The template files saved from the designer since the last call.</summary>
        public void GetCreatedTemplates(ref ArrayList templates)
        {
            templates = new ArrayList(_createdTemplates);
            _createdTemplates.Clear();
        }

        /// <summary>Writes the drawing sheet's bar schedule as a CSV file named after the report into the working directory.</summary>
        public void ExportXltReport(string reportName)
        {
            DataTable table = ReportType == EReportType.WeightReport
                ? BuildWeight(EWeightReportTemplate.WeightByBars)
                : BuildBarSchedule(EBarScheduleReportTemplate.BarSchedule);
            string dir = Environment.CurrentDirectory;
            string file = Path.Combine(dir, reportName + ".csv");
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))));
            foreach (DataRow row in table.Rows)
            {
                sb.AppendLine(string.Join(",", row.ItemArray.Select(v => Quote(Convert.ToString(v, CultureInfo.InvariantCulture)))));
            }
            File.WriteAllText(file, sb.ToString());
        }

        private static string Quote(string s)
        {
            return "\"" + (s ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        // ---- report building ----

        private DataTable ScheduleLines()
        {
            if (_dataManager == null || _dataManager.MmDataSet == null)
            {
                throw new InvalidOperationException("No data manager was handed to the report.");
            }
            DataSet ds = _dataManager.MmDataSet;
            DataTable source = ds.Tables.Contains("SchedulePageView") && ds.Tables["SchedulePageView"].Rows.Count > 0
                ? ds.Tables["SchedulePageView"]
                : ds.Tables["ScheduleLine"];
            DataTable lines = source.Clone();
            foreach (DataColumn c in lines.Columns)
            {
                c.ReadOnly = false;
                c.AllowDBNull = true;
                c.AutoIncrement = false;
            }
            lines.Constraints.Clear();
            lines.PrimaryKey = null;
            string idColumn = FindColumn(source, "DrawingSheetId", "DrawingSheetID");
            string noColumn = FindColumn(source, "DrawingSheetNo");
            foreach (DataRow row in source.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if (ReportType != EReportType.WeightReport)
                {
                    if (_drawingSheetId >= 0 && idColumn != null && !row.IsNull(idColumn) && Convert.ToInt32(row[idColumn], CultureInfo.InvariantCulture) != _drawingSheetId)
                    {
                        continue;
                    }
                    if (_drawingSheetId < 0 && !string.IsNullOrEmpty(_drawingSheetNo) && noColumn != null && Convert.ToString(row[noColumn], CultureInfo.InvariantCulture) != _drawingSheetNo)
                    {
                        continue;
                    }
                }
                lines.ImportRow(row);
            }
            return lines;
        }

        private static string FindColumn(DataTable table, params string[] names)
        {
            foreach (string name in names)
            {
                if (!string.IsNullOrEmpty(name) && table.Columns.Contains(name))
                {
                    return table.Columns[name].ColumnName;
                }
            }
            return null;
        }

        private DataTable BuildBarSchedule(EBarScheduleReportTemplate template)
        {
            DataTable lines = ScheduleLines();
            List<string> order = new List<string>();
            string segregated = FindColumn(lines, _segregatedColumn);
            if (segregated != null)
            {
                order.Add(segregated);
            }
            switch (template)
            {
                case EBarScheduleReportTemplate.BarScheduleByMember:
                case EBarScheduleReportTemplate.BarListByMember:
                case EBarScheduleReportTemplate.SwedishBarScheduleStandard:
                    AddIfPresent(order, lines, "Member", "MemberName", "MemberTitle");
                    break;
                case EBarScheduleReportTemplate.BarSchedByRelease:
                case EBarScheduleReportTemplate.BarListByRelease:
                case EBarScheduleReportTemplate.BentBarListByRelease:
                    AddIfPresent(order, lines, "ReleaseNumber", "Release", "MaterialRelease");
                    break;
            }
            AddIfPresent(order, lines, "SortOrder", "LineNumber");
            DataView view = new DataView(lines);
            view.Sort = string.Join(",", order.Select(o => "[" + o + "]"));
            DataTable report = view.ToTable("BarSchedule");
            if (template == EBarScheduleReportTemplate.BentBarListByRelease)
            {
                string shape = FindColumn(report, "ShapeCode");
                if (shape != null)
                {
                    foreach (DataRow row in report.Select("[" + shape + "] IS NULL OR [" + shape + "] = '' OR [" + shape + "] = '00'"))
                    {
                        report.Rows.Remove(row);
                    }
                }
            }
            if (_firstLineOnly && segregated != null)
            {
                object previous = null;
                foreach (DataRow row in report.Rows)
                {
                    object value = row[segregated];
                    if (previous != null && Equals(previous, value))
                    {
                        row[segregated] = DBNull.Value;
                    }
                    else
                    {
                        previous = value;
                    }
                }
            }
            DataColumn page = report.Columns.Add("Page", typeof(int));
            for (int i = 0; i < report.Rows.Count; i++)
            {
                report.Rows[i][page] = _linesPerPage > 0 ? i / _linesPerPage + 1 : 1;
            }
            return report;
        }

        private static void AddIfPresent(List<string> order, DataTable table, params string[] names)
        {
            string name = FindColumn(table, names);
            if (name != null && !order.Contains(name))
            {
                order.Add(name);
            }
        }

        private DataTable BuildWeight(EWeightReportTemplate template)
        {
            DataTable lines = ScheduleLines();
            switch (template)
            {
                case EWeightReportTemplate.WeightByDrawingSheet:
                    return Group(lines, "WeightReport", new[] { new[] { "DrawingSheetNo", "DrawingSheetId" } });
                case EWeightReportTemplate.WeightByMember:
                    return Group(lines, "WeightReport", new[] { new[] { "Member", "MemberName", "MemberTitle" } });
                case EWeightReportTemplate.WeightByRelease:
                    return Group(lines, "WeightReport", new[] { new[] { "ReleaseNumber", "Release", "MaterialRelease" } });
                default:
                    return Group(lines, "WeightReport", new[] { new[] { "Barmark", "BarMark" }, new[] { "Grade", "Type" }, new[] { "Size", "BarSize" } });
            }
        }

        private DataTable BuildSummary(ESummaryReportTemplate template)
        {
            DataTable lines = ScheduleLines();
            string[] grade = { "Grade", "Type" };
            string[] size = { "Size", "BarSize" };
            string[] release = { "ReleaseNumber", "Release", "MaterialRelease" };
            switch (template)
            {
                case ESummaryReportTemplate.SummaryByBends:
                    return Group(lines, "WeightSummary", new[] { new[] { "ShapeCategory", "BendCategory" } });
                case ESummaryReportTemplate.SummaryByBendType:
                    return Group(lines, "WeightSummary", new[] { new[] { "ShapeCode", "ShapeCodeDisplay" } });
                case ESummaryReportTemplate.SummaryByDrawingSheet:
                    return Group(lines, "WeightSummary", new[] { new[] { "DrawingSheetNo", "DrawingSheetId" } });
                case ESummaryReportTemplate.SummaryByRelease:
                    return Group(lines, "WeightSummary", new[] { release });
                case ESummaryReportTemplate.SummaryByMember:
                    return Group(lines, "WeightSummary", new[] { new[] { "Member", "MemberName", "MemberTitle" } });
                case ESummaryReportTemplate.SummaryByReleaseStatus:
                    return Group(lines, "WeightSummary", new[] { new[] { "ReleaseStatus", "Status", "Ordered" } });
                case ESummaryReportTemplate.SummaryByReleaseGradeSize:
                    return Group(lines, "WeightSummary", new[] { release, grade, size });
                default:
                    return Group(lines, "WeightSummary", new[] { grade, size });
            }
        }

        /// <summary>Sums the quantity and weight of the lines for each distinct value of the key columns present.</summary>
        private static DataTable Group(DataTable lines, string name, string[][] keyCandidates)
        {
            List<string> keys = keyCandidates.Select(k => FindColumn(lines, k)).Where(k => k != null).ToList();
            string weight = FindColumn(lines, "TotalWeight", "Weight");
            string quantity = FindColumn(lines, "TotalQuantity", "Quantity");
            DataTable report = new DataTable(name);
            foreach (string key in keys)
            {
                report.Columns.Add(key, typeof(string));
            }
            report.Columns.Add("Quantity", typeof(double));
            report.Columns.Add("Weight", typeof(double));
            Dictionary<string, DataRow> byKey = new Dictionary<string, DataRow>();
            foreach (DataRow line in lines.Rows)
            {
                string[] values = keys.Select(k => Convert.ToString(line[k], CultureInfo.InvariantCulture)).ToArray();
                string joined = string.Join("\u0001", values);
                DataRow row;
                if (!byKey.TryGetValue(joined, out row))
                {
                    row = report.NewRow();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        row[keys[i]] = values[i];
                    }
                    row["Quantity"] = 0.0;
                    row["Weight"] = 0.0;
                    report.Rows.Add(row);
                    byKey.Add(joined, row);
                }
                row["Quantity"] = (double)row["Quantity"] + ToDouble(quantity == null ? null : line[quantity]);
                row["Weight"] = (double)row["Weight"] + ToDouble(weight == null ? null : line[weight]);
            }
            return report;
        }

        private static double ToDouble(object value)
        {
            double d;
            if (value == null || value == DBNull.Value || !double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
            {
                return 0.0;
            }
            return d;
        }

        // ---- templates ----

        private void ShowTemplateFile(string templateFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(templateFile);
            XmlElement root = doc.DocumentElement;
            string kind = root.GetAttribute("Kind");
            int template = int.Parse(root.GetAttribute("Template"), CultureInfo.InvariantCulture);
            DataTable table = kind == "Weight" ? BuildWeight((EWeightReportTemplate)template)
                : kind == "Summary" ? BuildSummary((ESummaryReportTemplate)template)
                : BuildBarSchedule((EBarScheduleReportTemplate)template);
            string[] columns = root.GetAttribute("Columns").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (columns.Length > 0)
            {
                table = new DataView(table).ToTable(table.TableName, false, columns.Where(c => table.Columns.Contains(c)).ToArray());
            }
            Preview(table, Path.GetFileNameWithoutExtension(templateFile));
        }

        private void DesignFile(string templateFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(templateFile);
            XmlElement root = doc.DocumentElement;
            string kind = root.GetAttribute("Kind");
            int template = int.Parse(root.GetAttribute("Template"), CultureInfo.InvariantCulture);
            DataTable table = kind == "Weight" ? BuildWeight((EWeightReportTemplate)template)
                : kind == "Summary" ? BuildSummary((ESummaryReportTemplate)template)
                : BuildBarSchedule((EBarScheduleReportTemplate)template);
            Design(kind, template, table);
        }

        /// <summary>The designer: the user picks the columns to show and saves them as a template (.repx) file.</summary>
        private void Design(string kind, int template, DataTable table)
        {
            using (Form form = new Form())
            {
                form.Text = "Report Designer";
                form.ClientSize = new Size(320, 320);
                CheckedListBox columns = new CheckedListBox();
                columns.SetBounds(12, 12, 296, 256);
                foreach (DataColumn c in table.Columns)
                {
                    columns.Items.Add(c.ColumnName, true);
                }
                Button save = new Button();
                save.Text = "Save As...";
                save.SetBounds(152, 284, 75, 24);
                Button close = new Button();
                close.Text = "Close";
                close.SetBounds(233, 284, 75, 24);
                close.DialogResult = DialogResult.Cancel;
                save.Click += delegate
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.Filter = "Report templates (*.repx)|*.repx";
                        if (dialog.ShowDialog(form) == DialogResult.OK)
                        {
                            XmlDocument doc = new XmlDocument();
                            XmlElement root = doc.CreateElement("Report");
                            root.SetAttribute("Kind", kind);
                            root.SetAttribute("Template", template.ToString(CultureInfo.InvariantCulture));
                            root.SetAttribute("Columns", string.Join(",", columns.CheckedItems.Cast<string>()));
                            doc.AppendChild(root);
                            doc.Save(dialog.FileName);
                            _createdTemplates.Add(dialog.FileName);
                        }
                    }
                };
                form.Controls.Add(columns);
                form.Controls.Add(save);
                form.Controls.Add(close);
                form.CancelButton = close;
                form.ShowDialog();
            }
        }

        private void Preview(DataTable table, string title)
        {
            MMReportDataSet data = new MMReportDataSet();
            data.Tables.Add(table);
            Form form = new Form();
            form.Text = title + (string.IsNullOrEmpty(_jobNumber) ? string.Empty : " - " + _jobNumber);
            form.ClientSize = new Size(640, 400);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.DataSource = table;
            form.Controls.Add(grid);
            form.Tag = data;
            form.Show();
        }
    }
}
