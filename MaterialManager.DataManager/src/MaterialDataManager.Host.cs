using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Members the dialogs (part 001) and the main window (part 004) call on the data manager:
    /// their flags, the schedule format helpers and a few file helpers.
    /// </summary>
    public partial class MaterialDataManager
    {
        #region flags the windows set and read

        public bool DontShow
        {
            get { return _dontShow; }
            set { _dontShow = value; }
        }

        public bool ElectronicOutput { get; set; }

        public bool EnableReleaseStatus
        {
            get { return _enableReleaseStatus; }
            set { _enableReleaseStatus = value; }
        }

        public bool ExporttoExcel
        {
            get { return _exporttoExcel; }
            set { _exporttoExcel = value; }
        }

        public bool ExporttoPdf
        {
            get { return _exporttoPdf; }
            set { _exporttoPdf = value; }
        }

        public bool IsExcelReport { get; set; }

        public bool IsMMLoaded
        {
            get { return isMMLoaded; }
            set { isMMLoaded = value; }
        }

        public bool IssueSchedule { get; set; }

        public bool OuputDiagramToSpecialBarsOnly
        {
            get { return _outputDiagramToSpecialBarsOnly; }
            set { _outputDiagramToSpecialBarsOnly = value; }
        }

        public string OutputFileName
        {
            get { return _outputFileName; }
            set { _outputFileName = value; }
        }

        public bool PlacingSOD { get; set; }

        public bool PrintReport
        {
            get { return _print; }
            set { _print = value; }
        }

        public bool TakingPrintout { get; set; }

        /// <summary>The BS 8666:2020 configuration is on (MmFeatures.BS86662020Configuration licensed by the host).</summary>
        public bool IsBs86662020Enabled { get; set; }

        #endregion

        #region schedule format helpers

        private static readonly Dictionary<string, string> ColumnCaptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "None", "None" },
            { "Barmark", "Bar mark" },
            { "BarSize", "Bar size" },
            { "Diameter", "Diameter" },
            { "Type", "Type" },
            { "TypeSize", "Type and size" },
            { "ShapeCode", "Shape code" },
            { "ShapeCodeDisplay", "Shape code" },
            { "Length", "Length" },
            { "Qty", "Quantity" },
            { "TotalQuantity", "Total quantity" },
            { "MemberTitle", "Member" },
            { "ReleaseNumber", "Release" },
            { "DrawingSheetNo", "Drawing sheet" },
            { "BidItem", "Bid item" },
            { "BidStructure", "Bid structure" },
            { "BillingCode", "Billing code" },
            { "RevisionMark", "Revision mark" },
            { "Notes", "Notes" },
        };

        /// <summary>The caption shown for a schedule column; the name itself when it has none.</summary>
        public string GetCaptionForGivenDataColumnName(string columnName)
        {
            string caption;
            return columnName != null && ColumnCaptions.TryGetValue(columnName, out caption) ? caption : columnName;
        }

        /// <summary>The schedule column of a caption; the caption itself when it names no column.</summary>
        public static string GetDataColumnNameForGivenCaption(string caption)
        {
            if (caption == null)
            {
                return null;
            }

            foreach (KeyValuePair<string, string> pair in ColumnCaptions)
            {
                if (pair.Value.Equals(caption, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Key;
                }
            }

            return caption;
        }

        private static bool GetFormatSort(string format, string tag, ref string sortColumn, ref string sortOrder)
        {
            string value = GetFormatOptionValue(format, tag);
            string column = SortColumnName(value);
            if (column == null)
            {
                return false;
            }

            sortColumn = column;
            sortOrder = SortDirection(value);
            return true;
        }

        /// <summary>The sort column and order of a format, and the order as the format dialog lists it. False when not sorted.</summary>
        private static bool GetFormatSort(string format, string tag, ref string sortColumn, ref string sortOrder, ref string orderText)
        {
            bool sorted = GetFormatSort(format, tag, ref sortColumn, ref sortOrder);
            orderText = !sorted ? string.Empty : sortOrder == "DESC" ? "Descending" : "Ascending";
            return sorted;
        }

        /// <summary>First sort column and order of a format; orderText is "Ascending" or "Descending". False when not sorted.</summary>
        public static bool GetFormatFirstSort(string format, ref string sortColumn, ref string sortOrder, ref string orderText)
        {
            return GetFormatSort(format, "Sortcol1", ref sortColumn, ref sortOrder, ref orderText);
        }

        public bool GetFormatSecondSort(string format, ref string sortColumn, ref string sortOrder)
        {
            return GetFormatSort(format, "Sortcol2", ref sortColumn, ref sortOrder);
        }

        public static bool GetFormatSecondSort(string format, ref string sortColumn, ref string sortOrder, ref string orderText)
        {
            return GetFormatSort(format, "Sortcol2", ref sortColumn, ref sortOrder, ref orderText);
        }

        public bool GetFormatThirdSort(string format, ref string sortColumn, ref string sortOrder)
        {
            return GetFormatSort(format, "Sortcol3", ref sortColumn, ref sortOrder);
        }

        public static bool GetFormatThirdSort(string format, ref string sortColumn, ref string sortOrder, ref string orderText)
        {
            return GetFormatSort(format, "Sortcol3", ref sortColumn, ref sortOrder, ref orderText);
        }

        /// <summary>The diagram option of a format (AttachDiagram) as an EAttachDiagramOption value.</summary>
        public static void GetFormatAttachDiagramOption(string format, ref bool attachForFirstInstance, ref int attachDiagramOption)
        {
            string value = GetFormatOptionValue(format, "AttachDiagram") ?? "Manual";
            attachForFirstInstance = value.StartsWith("FirstInstance", StringComparison.Ordinal);
            switch (value)
            {
                case "FirstInstance All":
                    attachDiagramOption = (int)EAttachDiagramOption.AttachDiagram_FirstInstance_All;
                    break;
                case "FirstInstance 99":
                    attachDiagramOption = (int)EAttachDiagramOption.AttachDiagram_FirstInstance_99;
                    break;
                case "EveryInstance All":
                    attachDiagramOption = (int)EAttachDiagramOption.AttachDiagram_EveryInstance_All;
                    break;
                case "EveryInstance 99":
                    attachDiagramOption = (int)EAttachDiagramOption.AttachDiagram_EveryInstance_99;
                    break;
                default:
                    attachDiagramOption = (int)EAttachDiagramOption.AttachDiagram_Manual;
                    break;
            }
        }

        /// <summary>
        /// Writes the preset options into a format string; each flag is set when its option changed.
        /// </summary>
        public static void ReplaceFormatPresetOptions(ref string format, ref bool doSegregate, ref bool doSort, ref bool doAttach, ref bool doDisplayFirstLine,
            string sort1, string sort2, string sort3, EAttachDiagramOption attachDiagramOption, string segregateWith, string displayFirstLine)
        {
            string before = format ?? string.Empty;
            string attach;
            switch (attachDiagramOption)
            {
                case EAttachDiagramOption.AttachDiagram_FirstInstance_All:
                    attach = "FirstInstance All";
                    break;
                case EAttachDiagramOption.AttachDiagram_FirstInstance_99:
                    attach = "FirstInstance 99";
                    break;
                case EAttachDiagramOption.AttachDiagram_EveryInstance_All:
                    attach = "EveryInstance All";
                    break;
                case EAttachDiagramOption.AttachDiagram_EveryInstance_99:
                    attach = "EveryInstance 99";
                    break;
                default:
                    attach = "Manual";
                    break;
            }

            doSort |= GetFormatOptionValue(before, "Sortcol1") != sort1 || GetFormatOptionValue(before, "Sortcol2") != sort2 || GetFormatOptionValue(before, "Sortcol3") != sort3;
            doAttach |= GetFormatOptionValue(before, "AttachDiagram") != attach;
            doSegregate |= GetFormatOptionValue(before, "AutoPB") != segregateWith;
            doDisplayFirstLine |= GetFormatOptionValue(before, "DispFirstLine") != displayFirstLine;

            string result = before;
            ReplaceFormatOption(ref result, "Sortcol1", sort1);
            ReplaceFormatOption(ref result, "Sortcol2", sort2);
            ReplaceFormatOption(ref result, "Sortcol3", sort3);
            ReplaceFormatOption(ref result, "AttachDiagram", attach);
            ReplaceFormatOption(ref result, "AutoPB", segregateWith);
            ReplaceFormatOption(ref result, "DispFirstLine", displayFirstLine);
            format = result;
        }

        /// <summary>Fewest lines a fixed-length page may have: a diagram line and the three lines it takes.</summary>
        public int GetMinimumNoOfLinesPerPage()
        {
            return 4;
        }

        #endregion

        #region revisions and releases

        /// <summary>
        /// The mark of the schedule sheet revision that the next issue of a drawing sheet gives:
        /// the issue type's revision mark (IssueRevision config) for that level.
        /// </summary>
        public string GetNextScheduleSheetRevisionMark(string jobNumber, int drawingSheetId, short revisionLevel, string issueType)
        {
            string mark = string.Empty;
            GetRevisionMark(drawingSheetId, revisionLevel, ref mark);
            return mark;
        }

        /// <summary>True when a revision mark is not to be shown (the first issue, unless ShowFirstIssuedRevisionMark).</summary>
        public bool ShouldHideRevisionMark(int revisionLevel, string revisionMark)
        {
            if (string.IsNullOrEmpty(revisionMark))
            {
                return true;
            }

            return revisionLevel <= 1 && !MmConfigManager.GetBoolUserConfigAttibuteValue(Properties.Resources.Config_Token_IssueRevision_ShowFirstIssuedRevisionMark, true);
        }

        /// <summary>Rewrites every drawing sheet revision's mark from the configured issue type marks.</summary>
        public void UpdateAllRevisionMarksAsPerConfiguration()
        {
            foreach (MaterialDataSet.DrawingSheetRevisionRow row in MmDataSet.DrawingSheetRevision.Where(r => r.RowState != DataRowState.Deleted && !r.IsIssueTypeNull()))
            {
                string mark = string.Empty;
                GetRevisionMark(row.DrawingSheetId, row.RevisionLevel, ref mark);
                row.RevisionMark = mark;
            }

            MmDataSet.UpdateDrawingSheetRevisionTable();
            MmDataSet.RefreshSchedulePageView();
        }

        private string GetFirstReleaseValue(Func<MaterialDataSet.MaterialReleaseRow, string> value)
        {
            MaterialDataSet.MaterialReleaseRow row = MmDataSet.MaterialRelease.FirstOrDefault(r => r.RowState != DataRowState.Deleted);
            return row == null ? string.Empty : value(row) ?? string.Empty;
        }

        public string GetReleaseDisplayJobNumber()
        {
            return GetFirstReleaseValue(r => r.IsDisplayJobNumberNull() ? null : r.DisplayJobNumber);
        }

        public string GetReleaseDrawingSetNumber()
        {
            return GetFirstReleaseValue(r => r.IsDrawingSetNumberNull() ? null : r.DrawingSetNumber);
        }

        public string GetReleasePreparedBy()
        {
            return GetFirstReleaseValue(r => r.IsPreparedByNull() ? null : r.PreparedBy);
        }

        /// <summary>The Harris output file name of a release (.tsv, the file the Harris writer writes): the job number joined to it when the configuration asks for it.</summary>
        public string GetHarrisOutputFileName(string release)
        {
            bool prefix = MmConfigManager.GetUserConfigAttibuteValue(Properties.Resources.Config_TokenPath_ReleaseOrder_PrefixJobnumberTofilename, true)
                .Trim().Equals("Yes", StringComparison.OrdinalIgnoreCase);
            string jobNumber = GetReleaseDisplayJobNumber();
            return (prefix && !string.IsNullOrEmpty(jobNumber) ? jobNumber + "_" + release : release) + ".tsv";
        }

        /// <summary>Writes the register of the releases just sent to production (ReleaseRegister.csv in the working folder).</summary>
        public void CreateReleaseRegisterFile(IEnumerable<string> releases, bool displayWarning = true)
        {
            if (releases == null)
            {
                return;
            }

            string fileName = Path.Combine(ClientWorkingDirectory ?? string.Empty, "ReleaseRegister.csv");
            var lines = releases.Select(r => string.Join(",", r, DateTime.Today.ToString(Properties.Resources.Default_Date_Format_Release_Ordered, CultureInfo.InvariantCulture)));
            File.AppendAllLines(fileName, lines);
        }

        /// <summary>The release status file as a table (Release, Status).</summary>
        public DataTable ReadReleaseStatusFile()
        {
            string fileName;
            if (!GetReleaseStatusFileLocationConfig(out fileName) || !File.Exists(fileName))
            {
                return null;
            }

            return FillDataTableFromFile(fileName, ',', new[] { "Release", "Status" }, null);
        }

        /// <summary>Sets each release in the table (Release, Status) ordered or unordered.</summary>
        public bool SynchronizeReleaseStatusFromFile(DataTable releaseStatusTable)
        {
            if (releaseStatusTable == null)
            {
                return false;
            }

            foreach (DataRow statusRow in releaseStatusTable.Rows)
            {
                string releaseNumber = Convert.ToString(statusRow[0], CultureInfo.InvariantCulture).Trim();
                bool ordered = Convert.ToString(statusRow[1], CultureInfo.InvariantCulture).Trim().Equals("Ordered", StringComparison.OrdinalIgnoreCase);
                foreach (MaterialDataSet.MaterialReleaseRow row in MmDataSet.MaterialRelease.Where(r => r.RowState != DataRowState.Deleted && r.ReleaseNumber.Equals(releaseNumber, StringComparison.OrdinalIgnoreCase)))
                {
                    row.IsOrdered = ordered;
                }
            }

            MmDataSet.UpdateMaterialReleaseTable();
            return true;
        }

        #endregion

        /// <summary>True when any bar set is released to the release with this id.</summary>
        public bool DoesReleaseContainsBarsets(int releaseId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", releaseId);
            return releaseId != 0 && MmDataSet.ReleasedBarset.Select(filter).Length > 0;
        }

        /// <summary>Takes the release statuses from the configured file, without warnings.</summary>
        public bool SynchronizeReleaseStatusFromFile()
        {
            return SynchronizeReleaseStatusFromFile(false);
        }

        /// <summary>The offcut file for the given unit mode, in the working folder.</summary>
        public string GetOffcutFileName(EUnitMode dimensionDisplayUnitMode)
        {
            string name = MmConfigManager.GetOffcutFileNameConfig(dimensionDisplayUnitMode);
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            return Path.IsPathRooted(name) ? name : Path.Combine(ClientWorkingDirectory ?? string.Empty, name);
        }

        #region bid structures

        public double GetTotalWeightofBidStructure(int bidStructureId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId = '{0}' AND IsStriked = false", bidStructureId);
            // As GetTotalWeightofBidItem: each bar set with its tapered bars, in the total weight units.
            var barsets = new List<MmBarset>();
            foreach (MaterialDataSet.BarsetRow row in MmDataSet.Barset.Select(filter))
            {
                MmBarset[] taperedBarsets = null;
                GetTaperedBarsets(row.BarsetId, ref taperedBarsets);
                barsets.AddRange(taperedBarsets);
            }

            return GetTotalWeightOfBarsets(barsets.ToArray());
        }

        public bool IsBarAssociatedWithBidStructure(int bidStructureId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId = '{0}'", bidStructureId);
            return MmDataSet.Barset.Select(filter).Length > 0;
        }

        /// <summary>The configured bid structure file as a table (BidStructure, Description, EstimatedQuantity); null when absent.</summary>
        public DataTable ReadBidStructureFile(out string fileName)
        {
            string path = MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation");
            fileName = ExtractFilePath(MmConfigManager.GetAttribConfigValue(path, "UserVal"));
            if (!File.Exists(fileName))
            {
                return null;
            }

            string separatorPath = MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/DataSeperator");
            char separator = MmConfigManager.GetAttribConfigValue(separatorPath, "UserVal").Equals("tab", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
            return FillDataTableFromFile(fileName, separator, new[] { "BidStructure", "Description", "EstimatedQuantity" }, null);
        }

        #endregion

        #region output locations and files

        /// <summary>The electronic output folder configured, with {DrawingPath} standing for the drawing's folder.</summary>
        public string GetElectronicOutputLocationConfig(string drawingFilePath)
        {
            string path = MmConfigManager.GetXmlTokenPath("ElectronicOutput/OutputLocation");
            return ExpandDrawingPath(MmConfigManager.GetAttribConfigValue(path, "UserVal"), drawingFilePath);
        }

        /// <summary>The management system file folder configured, with {DrawingPath} standing for the drawing's folder.</summary>
        public string GetManagementOutputLocationConfig(string drawingFilePath)
        {
            string path = MmConfigManager.GetXmlTokenPath("RCV09/Manager/ManagementSystemFile");
            return ExpandDrawingPath(MmConfigManager.GetAttribConfigValue(path, "UserVal"), drawingFilePath);
        }

        private static string ExpandDrawingPath(string configured, string drawingFilePath)
        {
            if (string.IsNullOrEmpty(configured))
            {
                return string.IsNullOrEmpty(drawingFilePath) ? string.Empty : Path.GetDirectoryName(drawingFilePath);
            }

            string folder = string.IsNullOrEmpty(drawingFilePath) ? string.Empty : Path.GetDirectoryName(drawingFilePath);
            return configured.Replace("{DrawingPath}", folder);
        }

        /// <summary>The layer names the host handed over (SetLayerNameListFromDrawing).</summary>
        public string[] GetLayerNameList()
        {
            return listOfLayerNames ?? new string[0];
        }

        /// <summary>True when the drawing's data holds extended bar marks (extended BDF).</summary>
        public bool IsThisExtendedBarmarkBdf()
        {
            return MmDataSet.ExtendedBarmark.Rows.Count > 0;
        }

        /// <summary>Keeps the offcut file name for the unit mode in the configuration.</summary>
        public void SetOffcutFileName(string fileName, EUnitMode dimensionDisplayUnitMode)
        {
            MmConfigManager.SetOffcutFileNameConfig(dimensionDisplayUnitMode, fileName);
        }

        /// <summary>
        /// Writes the offcut input CSV for the cutting stock optimiser from the bars of the
        /// drawing (bar size, length in the unit asked for, quantity). False when nothing was written.
        /// </summary>
        public bool WriteOffcutInputCsv(string fileName, Enum dimensionUnitType)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }

            bool inches = dimensionUnitType != null && dimensionUnitType.ToString().Equals("Inch", StringComparison.OrdinalIgnoreCase);
            var lines = new List<string>();
            foreach (MaterialDataSet.SchedulePageViewRow row in MmDataSet.SchedulePageView.Where(r => r.RowState != DataRowState.Deleted && !r.IsBarmarkNull()))
            {
                double length = row.IsLengthNull() ? 0.0 : row.Length;
                if (inches)
                {
                    length /= 25.4;
                }

                lines.Add(string.Join(",",
                    row.IsBarSizeNull() ? string.Empty : row.BarSize,
                    length.ToString("0.##", CultureInfo.InvariantCulture),
                    row.IsQtyNull() ? "0" : Convert.ToString(row.Qty, CultureInfo.InvariantCulture)));
            }

            if (lines.Count == 0)
            {
                return false;
            }

            File.WriteAllLines(fileName, lines);
            return true;
        }

        /// <summary>CSF output option (ProductionOutputConfig/RebarCAD/CSF_&lt;token&gt;) is "true".</summary>
        public bool GetCSFOutputConfigValues(string csfToken)
        {
            return string.Equals(GetCSFConfigValue(csfToken), "true", StringComparison.OrdinalIgnoreCase);
        }

        public bool GetCSFIncludeBarMarkConfig()
        {
            return GetCSFOutputConfigValues("IncludeBarMarkForStraightBars");
        }

        #endregion
    }
}
