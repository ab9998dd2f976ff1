using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Helpers the other pieces call: schedule format options, update sessions, production output
    /// configuration files, UI index upkeep and file import.
    /// </summary>
    public partial class MaterialDataManager
    {
        #region update session and refresh

        /// <summary>Starts a batch of changes; the table updates wait for EndUpdate.</summary>
        public void BeginUpdate()
        {
            IsUpdateInAction = true;
        }

        /// <summary>Ends the batch: the changed and added rows are taken in.</summary>
        public void EndUpdate()
        {
            IsUpdateInAction = false;
            MmDataSet.UpdateModifiedData();
            MmDataSet.UpdateAddedData();
        }

        /// <summary>Rebuilds the schedule page view and tells the subscribers.</summary>
        public void RefreshScheduleView()
        {
            MmDataSet.RefreshSchedulePageView();
            ScheduleRefreshed?.Invoke(this, EventArgs.Empty);
        }

        public void RefreshDataset()
        {
            MmDataSet.UpdateModifiedData();
            MmDataSet.UpdateAddedData();
            MmDataSet.RefreshSchedulePageView();
        }

        #endregion

        #region schedule format options

        /// <summary>The text between &lt;tag&gt; and &lt;/tag&gt; in a schedule format string, or null.</summary>
        private static string GetFormatOptionValue(string format, string tag)
        {
            if (string.IsNullOrEmpty(format))
            {
                return null;
            }

            int start = format.IndexOf("<" + tag + ">", StringComparison.Ordinal);
            int end = format.IndexOf("</" + tag + ">", StringComparison.Ordinal);
            if (start < 0 || end < 0)
            {
                return null;
            }

            start += tag.Length + 2;
            return end >= start ? format.Substring(start, end - start) : null;
        }

        /// <summary>Sets the value of one option in a schedule format string, adding it when absent.</summary>
        public static void ReplaceFormatOption(ref string format, string tag, string value)
        {
            format = format ?? string.Empty;
            string open = "<" + tag + ">";
            string close = "</" + tag + ">";
            int start = format.IndexOf(open, StringComparison.Ordinal);
            int end = format.IndexOf(close, StringComparison.Ordinal);
            if (start < 0 || end < 0)
            {
                format += open + value + close;
                return;
            }

            format = format.Substring(0, start + open.Length) + value + format.Substring(end);
        }

        /// <summary>
        /// Segregation of a format: on when AutoPB holds Blankline or Pagebreak; action is that
        /// value and with is its label ("Blank line", "Page break", else "None").
        /// </summary>
        public static void GetFormatSegregateWith(string format, ref bool segregateWith, ref string segregateAction, ref string segregateWithLabel)
        {
            string autoPb = GetFormatOptionValue(format, "AutoPB") ?? string.Empty;
            segregateAction = autoPb;
            segregateWith = autoPb == "Blankline" || autoPb == "Pagebreak";
            segregateWithLabel = autoPb == "Blankline" ? "Blank line" : autoPb == "Pagebreak" ? "Page break" : "None";
        }

        /// <summary>True when the format shows segregated values on the first line only (DispFirstLine Y).</summary>
        public static void GetFormatDisplayFirstLine(string format, ref bool displayFirstLine)
        {
            displayFirstLine = GetFormatOptionValue(format, "DispFirstLine") == "Y";
        }

        /// <summary>The first sort column of the format (no ASC/DESC); false when there is none.</summary>
        public bool GetFormatFirstSortColumn(string format, ref string sortColumn)
        {
            string column = SortColumnName(GetFormatOptionValue(format, "Sortcol1"));
            if (string.IsNullOrEmpty(column))
            {
                return false;
            }

            sortColumn = column;
            return true;
        }

        private static string SortColumnName(string sortValue)
        {
            if (string.IsNullOrWhiteSpace(sortValue) || sortValue.Trim().Equals("None", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string[] parts = sortValue.Trim().Split(' ');
            return parts[0];
        }

        private static string SortDirection(string sortValue)
        {
            // The format stores a sort column as "Barmark A" or "Barmark D".
            return !string.IsNullOrEmpty(sortValue) && (sortValue.TrimEnd().EndsWith(" D", StringComparison.Ordinal) || sortValue.TrimEnd().EndsWith("DESC", StringComparison.OrdinalIgnoreCase)) ? "DESC" : "ASC";
        }

        private string GetScheduleFormatOfSheet(int drawingSheetId)
        {
            string sheetNo = string.Empty;
            GetDrawingSheetNo(drawingSheetId, ref sheetNo);
            string format = string.Empty;
            if (!string.IsNullOrEmpty(sheetNo))
            {
                GetScheduleFormatOption(sheetNo, ref format);
            }

            return format ?? string.Empty;
        }

        /// <summary>
        /// The sort order of a sheet as a sort expression, e.g. "Barmark ASC,Diameter DESC".
        /// </summary>
        public void GetFormattedSortOrder(int drawingSheetId, ref string sortOrder)
        {
            string format = GetScheduleFormatOfSheet(drawingSheetId);
            var parts = new List<string>();
            foreach (string tag in new[] { "Sortcol1", "Sortcol2", "Sortcol3" })
            {
                string value = GetFormatOptionValue(format, tag);
                string column = SortColumnName(value);
                if (column != null)
                {
                    parts.Add(column + " " + SortDirection(value));
                }
            }

            sortOrder = string.Join(",", parts);
        }

        /// <summary>
        /// The segregation and lock settings of a sheet: the first sort column and its direction,
        /// the segregate action (AutoPB: Blankline/Pagebreak/None), the diagram option
        /// (AttachDiagram, e.g. "EveryInstance 99") and the lock option of issued lines
        /// (IssueRevision/LockIssue, e.g. "Lock issued lines").
        /// </summary>
        public void GetSegregateColumnAndLockOption(int drawingSheetId, ref string segregationColumn, ref string sortOrder,
            ref string segregateWith, ref string attachDiagram, ref string lockOption)
        {
            string format = GetScheduleFormatOfSheet(drawingSheetId);
            string sortValue = GetFormatOptionValue(format, "Sortcol1");
            segregationColumn = SortColumnName(sortValue) ?? string.Empty;
            sortOrder = SortDirection(sortValue);
            segregateWith = GetFormatOptionValue(format, "AutoPB") ?? "None";
            attachDiagram = GetFormatOptionValue(format, "AttachDiagram") ?? "Manual";
            lockOption = MmConfigManager.GetAttribConfigValue(MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue"), "UserVal");
        }

        /// <summary>The column lines are segregated on, or empty when the sheet doesn't segregate.</summary>
        public void GetSegregateColumn(int drawingSheetId, ref string segregateColumn)
        {
            string format = GetScheduleFormatOfSheet(drawingSheetId);
            bool segregate = false;
            string action = null;
            string label = null;
            GetFormatSegregateWith(format, ref segregate, ref action, ref label);
            segregateColumn = segregate ? SortColumnName(GetFormatOptionValue(format, "Sortcol1")) ?? string.Empty : string.Empty;
        }

        public void GetSegregatedColumnAndDisplayFirstLineFlag(int drawingSheetId, ref string segregateFor, ref bool displayFirstLine, ref bool isSegregated)
        {
            string format = GetScheduleFormatOfSheet(drawingSheetId);
            string action = null;
            string label = null;
            GetFormatSegregateWith(format, ref isSegregated, ref action, ref label);
            GetFormatDisplayFirstLine(format, ref displayFirstLine);
            segregateFor = SortColumnName(GetFormatOptionValue(format, "Sortcol1")) ?? string.Empty;
        }

        /// <summary>Sort column and first-line flag of a sheet (GetFormatOptions of the interface).</summary>
        public void GetFormatOptions(int drawingSheetId, ref string sortColumn, ref bool dispFirstLineOnly)
        {
            string format = GetScheduleFormatOfSheet(drawingSheetId);
            sortColumn = SortColumnName(GetFormatOptionValue(format, "Sortcol1")) ?? string.Empty;
            GetFormatDisplayFirstLine(format, ref dispFirstLineOnly);
        }

        /// <summary>
        /// The preset format options of a sheet, as InvokePresetFormatOptions applies them.
        /// </summary>
        public void GetFormatPresetOptions(string drawingSheetNo, out string segregationColumn, out string sortOrder,
            out bool showLinesSegregation, out bool attachDiagram, ref int attachDiagramOption, out bool lockIssuedSchedulePage,
            out string segregateOption, out bool callOutSheetForVariableLength)
        {
            string format = string.Empty;
            GetScheduleFormatOption(drawingSheetNo, ref format);
            format = format ?? string.Empty;

            var parts = new List<string>();
            foreach (string tag in new[] { "Sortcol1", "Sortcol2", "Sortcol3" })
            {
                string value = GetFormatOptionValue(format, tag);
                string column = SortColumnName(value);
                if (column != null)
                {
                    parts.Add(column + " " + SortDirection(value));
                }
            }

            sortOrder = string.Join(",", parts);
            showLinesSegregation = parts.Count > 0;
            segregationColumn = SortColumnName(GetFormatOptionValue(format, "Sortcol1")) ?? string.Empty;

            bool attachForFirstInstance = false;
            GetFormatAttachDiagramOption(format, ref attachForFirstInstance, ref attachDiagramOption);

            attachDiagram = attachDiagramOption != (int)EAttachDiagramOption.AttachDiagram_Manual;
            lockIssuedSchedulePage = IsLockedIssuedLinesEnabled();
            segregateOption = GetFormatOptionValue(format, "AutoPB") ?? "None";
            callOutSheetForVariableLength = segregateOption == "Pagebreak" && ConfigLinesPerPage == 0;
        }

        /// <summary>
        /// Sets the given options of a sheet's format back to "None"/"Manual"/"N": the sort
        /// columns, the diagram option, the segregation and the first-line flag.
        /// </summary>
        public void ResetFormatScheduleOptions(string drawingSheetNo, bool resetSort, bool resetAttachDiagram, bool resetSegregation, bool resetDisplayFirstLine)
        {
            string format = string.Empty;
            GetScheduleFormatOption(drawingSheetNo, ref format);
            format = format ?? string.Empty;
            if (resetSort)
            {
                ReplaceFormatOption(ref format, "Sortcol2", "None");
                ReplaceFormatOption(ref format, "Sortcol3", "None");
            }

            if (resetAttachDiagram)
            {
                ReplaceFormatOption(ref format, "AttachDiagram", "Manual");
            }

            if (resetSegregation)
            {
                ReplaceFormatOption(ref format, "AutoPB", "None");
            }

            if (resetDisplayFirstLine)
            {
                ReplaceFormatOption(ref format, "DispFirstLine", "N");
            }

            UpdateScheduleFormatOption(drawingSheetNo, format);
        }

        /// <summary>Puts the segregation (blank lines or page breaks) back after lines were combined.</summary>
        public void SetSegregationForAutocombine(int drawingSheetId)
        {
            string column = null, sortOrder = null, action = null, attachDiagram = null, lockOption = null;
            GetSegregateColumnAndLockOption(drawingSheetId, ref column, ref sortOrder, ref action, ref attachDiagram, ref lockOption);
            if (string.IsNullOrEmpty(column))
            {
                return;
            }

            if (action == "Blankline")
            {
                InsertSegregationBlankLine(drawingSheetId, column, sortOrder);
            }
            else if (action == "Pagebreak")
            {
                if (ConfigLinesPerPage > 0)
                {
                    InsertPageBreak(drawingSheetId, column, sortOrder);
                }
                else
                {
                    InsertPageBreakForVariableLength(drawingSheetId, column, sortOrder);
                }
            }
        }

        /// <summary>
        /// The grouping used when bars of one mark with different assignments are combined; the
        /// SOD filter names what the schedule is for (member, release, bid item...).
        /// </summary>
        public EGroupBarListForCombine GetGroupingOptionForCombiningBMWithDiffAssignment(string sodFilter)
        {
            string filter = sodFilter ?? string.Empty;
            if (filter.IndexOf("BidStructure", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return EGroupBarListForCombine.BidStructure;
            }

            if (filter.IndexOf("BidItem", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return EGroupBarListForCombine.BidItem;
            }

            if (filter.IndexOf("BillingCode", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return EGroupBarListForCombine.BillingCode;
            }

            if (filter.IndexOf("Release", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return EGroupBarListForCombine.Release;
            }

            if (filter.IndexOf("Member", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return EGroupBarListForCombine.Member;
            }

            return EGroupBarListForCombine.DrawingSheet;
        }

        #endregion

        #region schedule lines

        /// <summary>Unlocks the extra lines an extended bar mark row takes below its line.</summary>
        public void RemoveLockedLinesForExtdRows(int extdRowsCount, int orderedLineNo, int drawingSheetId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}' AND OrderedLineNo <= '{2}'",
                drawingSheetId, orderedLineNo, orderedLineNo + extdRowsCount);
            foreach (MaterialDataSet.ScheduleLineRow row in MmDataSet.ScheduleLine.Select(filter))
            {
                row.IsLockedLine = false;
            }
        }

        /// <summary>Deletes the blank lines that hold the extra rows of extended bar marks on a sheet.</summary>
        public void DeleteAllExtendedBarmarkBlankScheduleLines(int drawingSheetId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            foreach (MaterialDataSet.ScheduleLineRow row in MmDataSet.ScheduleLine.Select(filter))
            {
                if (row.LineType == 0 && !row.IsDiagramLine && ExtendedBarmarkUtility.IsExtendedBarmarkLine(row))
                {
                    row.Delete();
                }
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// With extended leg dimensions on rows of their own, gives each extended bar mark line
        /// the blank rows it needs below it; otherwise removes those rows.
        /// </summary>
        public void RefreshDisplayExtendedLegDimensionsInMultipleRows(int drawingSheetId)
        {
            DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
            MmDataSet.RefreshSchedulePageView();
        }

        public bool IsTaperedRange(string typeOfRange)
        {
            int range;
            if (!int.TryParse(typeOfRange, NumberStyles.Integer, CultureInfo.InvariantCulture, out range))
            {
                return false;
            }

            return range == (int)MmEnums.RangeType.FourColBarLowerValTaperedDiffWithShort
                || range == (int)MmEnums.RangeType.FourColBarHigherValTaperedDiffWithShort
                || range == (int)MmEnums.RangeType.FourColBarValueQtyTaperedDiffWithShort;
        }

        #endregion

        #region releases, members, bid structures

        /// <summary>True when any bar set is released to the release (number with sub-release).</summary>
        public bool DoesReleaseContainsBarsets(string releaseNumber)
        {
            int releaseId = 0;
            GetReleaseId(releaseNumber, ref releaseId);
            if (releaseId == 0)
            {
                return false;
            }

            string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", releaseId);
            return MmDataSet.ReleasedBarset.Select(filter).Length > 0;
        }

        public double GetTotalWeightOfAllBarsetsOfRelease(int releaseId, ref int totalNoOfBarsets)
        {
            double totalWeight = 0.0;
            double convertedWeight = 0.0;
            GetTotalWeightOfRelease(releaseId, ref totalWeight, ref convertedWeight);
            totalNoOfBarsets = MmDataSet.ReleasedBarset.Select(string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", releaseId)).Length;
            return totalWeight;
        }

        public double GetTotalWeightOfAllBarsetsOfRelease(int releaseId)
        {
            int count = 0;
            return GetTotalWeightOfAllBarsetsOfRelease(releaseId, ref count);
        }

        public double GetTotalWeightOfAllBarsetsOfRelease(string release, ref int totalNoOfBarsets)
        {
            int releaseId = 0;
            GetReleaseId(release, ref releaseId);
            return GetTotalWeightOfAllBarsetsOfRelease(releaseId, ref totalNoOfBarsets);
        }

        /// <summary>
        /// Splits the releases into those without bar sets and those holding incomplete bar sets.
        /// </summary>
        public void GetAllIncompleteAndEmptyReleases(string[] releases, ref bool emptyRelease, ref bool incompleteBarsets,
            ArrayList emptyReleaseList, ArrayList incompleteReleasesList)
        {
            if (releases == null)
            {
                return;
            }

            foreach (string release in releases)
            {
                if (!DoesReleaseContainsBarsets(release))
                {
                    emptyRelease = true;
                    emptyReleaseList.Add(release);
                    continue;
                }

                int releaseId = 0;
                GetReleaseId(release, ref releaseId);
                string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", releaseId);
                foreach (DataRow releasedRow in MmDataSet.ReleasedBarset.Select(filter))
                {
                    string barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId = '{0}' AND IsIncomplete = true", BizUtility.DoubleQuote(Convert.ToString(releasedRow["BarsetId"], CultureInfo.InvariantCulture)));
                    if (MmDataSet.Barset.Select(barsetFilter).Length > 0)
                    {
                        incompleteBarsets = true;
                        if (!incompleteReleasesList.Contains(release))
                        {
                            incompleteReleasesList.Add(release);
                        }
                    }
                }
            }
        }

        /// <summary>The release ordered date in the release's common format (Default_Date_Format_Release_Ordered).</summary>
        public static string GetFormattedOrderedDate(DateTime orderedDate)
        {
            return orderedDate.ToString(Properties.Resources.Default_Date_Format_Release_Ordered, CultureInfo.InvariantCulture);
        }

        /// <summary>Writes the drawing set number into every release.</summary>
        public void UpdateReleaseTableForDrawingSetNumber(string drawingSetNumber)
        {
            foreach (MaterialDataSet.MaterialReleaseRow row in MmDataSet.MaterialRelease)
            {
                row.DrawingSetNumber = drawingSetNumber;
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
            }
        }

        /// <summary>Writes the display job number into every release.</summary>
        public void UpdateReleaseTableForDisplayJobNumber(string displayJobNumber)
        {
            foreach (MaterialDataSet.MaterialReleaseRow row in MmDataSet.MaterialRelease)
            {
                row.DisplayJobNumber = displayJobNumber;
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
            }
        }

        /// <summary>Renumbers member UI indexes 0, 1, 2... when two members share one.</summary>
        public void ResetMemberUiIndex()
        {
            if (MmDataSet.Member.Rows.Count < 2 || !MmDataSet.Member.GroupBy(row => row.UIIndex).Any(group => group.Count() > 1))
            {
                return;
            }

            int uiIndex = 0;
            foreach (MaterialDataSet.MemberRow row in MmDataSet.Member.OrderBy(row => row.UIIndex).ToList())
            {
                row.UIIndex = uiIndex++;
            }

            MmDataSet.UpdateMemberTable();
        }

        /// <summary>Renumbers release UI indexes 0, 1, 2... when two releases share one.</summary>
        public void ResetMaterialReleaseUiIndex()
        {
            if (MmDataSet.MaterialRelease.Rows.Count < 2 || !MmDataSet.MaterialRelease.GroupBy(row => row.UIIndex).Any(group => group.Count() > 1))
            {
                return;
            }

            int uiIndex = 0;
            foreach (MaterialDataSet.MaterialReleaseRow row in MmDataSet.MaterialRelease.OrderBy(row => row.UIIndex).ToList())
            {
                row.UIIndex = uiIndex++;
            }

            MmDataSet.UpdateMaterialReleaseTable();
        }

        /// <summary>
        /// Renumbers bid structure UI indexes when two share one: the unassigned structure gets 0,
        /// the rest 1, 2, 3 in their current order.
        /// </summary>
        public void ResetBidStructureUiIndex()
        {
            if (MmDataSet.BidStructure.Rows.Count < 2 || !MmDataSet.BidStructure.GroupBy(row => row.UIIndex).Any(group => group.Count() > 1))
            {
                return;
            }

            int uiIndex = 0;
            MaterialDataSet.BidStructureRow unassigned = MmDataSet.BidStructure.FirstOrDefault(row => row.Code.Equals(Properties.Resources.Unassigned, StringComparison.InvariantCultureIgnoreCase));
            if (unassigned != null)
            {
                unassigned.UIIndex = uiIndex;
            }

            foreach (MaterialDataSet.BidStructureRow row in MmDataSet.BidStructure.Where(row => row != unassigned).OrderBy(row => row.UIIndex).ToList())
            {
                row.UIIndex = ++uiIndex;
            }

            MmDataSet.UpdateBidStructureTable();
        }

        /// <summary>Closes the gap a deleted bid structure leaves in the UI indexes.</summary>
        private void ArrangeBidStructureUIIndex(int uiIndex)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "UIIndex>'{0}' And JobNumber='{1}'", uiIndex, Constants.StrJobNumber);
            foreach (MaterialDataSet.BidStructureRow row in MmDataSet.BidStructure.Select(filter, "UIIndex ASC"))
            {
                row.UIIndex = row.UIIndex - 1;
            }
        }

        /// <summary>Closes the gap a deleted bid structure leaves in the custom sort indexes.</summary>
        private void ArrangeBidStructureCustomIndex(int customSortIndex)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "CustomSortIndex>'{0}' And JobNumber='{1}'", customSortIndex, Constants.StrJobNumber);
            foreach (MaterialDataSet.BidStructureRow row in MmDataSet.BidStructure.Select(filter, "CustomSortIndex ASC"))
            {
                row.CustomSortIndex = row.CustomSortIndex - 1;
            }
        }

        /// <summary>True when the row's code is the given bid structure code (case ignored).</summary>
        private static bool IsValidBidStructureCode(MaterialDataSet.BidStructureRow row, string bidStructureCode)
        {
            return row.RowState != DataRowState.Deleted && !row.IsCodeNull() && row.Code.Equals(bidStructureCode, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>The bid structures that ordered releases use, with those releases.</summary>
        public OrderedItemCollection GetAllOrderedBidStructures()
        {
            MmMaterialRelease[] releases = null;
            GetAllOrderedReleases(ref releases);
            if (releases == null)
            {
                return null;
            }

            var collection = new OrderedItemCollection();
            foreach (MaterialDataSet.BidStructureRow structure in MmDataSet.BidStructure)
            {
                var releaseNumbers = new List<string>();
                foreach (MmMaterialRelease release in releases)
                {
                    string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", release.ReleaseId);
                    foreach (DataRow released in MmDataSet.ReleasedBarset.Select(filter))
                    {
                        string barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId = '{0}' AND BidStructureId = '{1}'",
                            BizUtility.DoubleQuote(Convert.ToString(released["BarsetId"], CultureInfo.InvariantCulture)), structure.BidStructureId);
                        if (MmDataSet.Barset.Select(barsetFilter).Length > 0 && !releaseNumbers.Contains(release.ReleaseNumber))
                        {
                            releaseNumbers.Add(release.ReleaseNumber);
                        }
                    }
                }

                if (releaseNumbers.Count > 0)
                {
                    collection.Add(new OrderedItem { ItemId = structure.BidStructureId, Releases = releaseNumbers.ToArray() });
                }
            }

            return collection;
        }

        #endregion

        #region extended bar marks

        /// <summary>Keeps the ExtendedBarmark row of a bar mark: added when it has extended dimensions.</summary>
        public void UpdateExtendedBarMarkTable(MmBarmark barmark)
        {
            List<string> dims = ExtendedBarDimensions;
            MaterialDataSet.ExtendedBarmarkRow row = MmDataSet.ExtendedBarmark.FindByBarmarkJobNumber(barmark.Barmark, JobFilter);
            if (dims.Count == 0)
            {
                return;
            }

            if (row == null)
            {
                row = MmDataSet.ExtendedBarmark.NewExtendedBarmarkRow();
                row.Barmark = barmark.Barmark;
                row.JobNumber = JobFilter;
                MmDataSet.ExtendedBarmark.AddExtendedBarmarkRow(row);
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.ExtendedBarmark.AcceptChanges();
            }
        }

        public bool IsExtendedBarmark(string barmark)
        {
            return MmDataSet.ExtendedBarmark.FindByBarmarkJobNumber(barmark, JobFilter) != null;
        }

        public bool IsExtendedDimension(string dimensionName)
        {
            return ExtendedBarDimensions.Contains(dimensionName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Adds a double column to ExtendedBarmark for each extended dimension named (comma separated).</summary>
        public void AddOrUpdateExtendedBarDimsDynamicColumns(string extendedDimensions)
        {
            if (string.IsNullOrWhiteSpace(extendedDimensions))
            {
                return;
            }

            foreach (string dim in extendedDimensions.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(d => d.Trim()))
            {
                if (!MmDataSet.ExtendedBarmark.Columns.Contains(dim))
                {
                    MmDataSet.ExtendedBarmark.Columns.Add(dim, ExtendedDimensionColumnType);
                }
            }
        }

        #endregion

        #region file import

        /// <summary>
        /// Reads a delimited file into a table whose columns are named by columnNames; dataOrder
        /// gives, for each field of a line, the column it goes into.
        /// </summary>
        public static DataTable FillDataTableFromFile(string fileName, char separator, string[] columnNames, string[] dataOrder)
        {
            var table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            foreach (string column in columnNames)
            {
                table.Columns.Add(column.Trim(), typeof(string));
            }

            string[] order = (dataOrder == null || dataOrder.Length == 0) ? columnNames : dataOrder;
            foreach (string line in File.ReadAllLines(fileName))
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                string[] fields = line.Split(separator);
                DataRow row = table.NewRow();
                for (int i = 0; i < fields.Length && i < order.Length; i++)
                {
                    string column = order[i].Trim();
                    if (table.Columns.Contains(column))
                    {
                        row[column] = fields[i].Trim();
                    }
                }

                table.Rows.Add(row);
            }

            return table;
        }

        #endregion

        #region production output configuration

        /// <summary>
        /// The production output configuration file of a system: the file named at
        /// poConfigFilePathInConfig (relative names are under the working folder). When it does
        /// not exist it is written from the drawing configuration's node at defaultConfigDrwPath.
        /// Null when neither is there.
        /// </summary>
        public string UpdateAndGetPoConfigFileName(string poConfigFilePathInConfig, string defaultConfigDrwPath, string drawingXPath)
        {
            string fileName = MmConfigManager.GetAttribConfigValue(MmConfigManager.GetXmlTokenPath(poConfigFilePathInConfig), "UserVal");
            XmlNode drawingNode = MmConfigManager.XmlDoc?.SelectSingleNode(defaultConfigDrwPath);
            if (string.IsNullOrWhiteSpace(fileName))
            {
                if (drawingNode == null)
                {
                    return null;
                }

                fileName = drawingNode.Name + ".xml";
            }

            string fullPath = Path.IsPathRooted(fileName) ? fileName : Path.Combine(ClientWorkingDirectory ?? string.Empty, fileName);
            if (!File.Exists(fullPath))
            {
                if (drawingNode == null)
                {
                    return null;
                }

                var document = new XmlDocument();
                document.AppendChild(document.ImportNode(drawingNode, true));
                document.Save(fullPath);
            }

            return fullPath;
        }

        /// <summary>
        /// Takes a production output configuration file back into the drawing configuration: its
        /// root node replaces the node at defaultConfigDrwPath, and the file's name is kept at
        /// poConfigFilePathInConfig.
        /// </summary>
        public void UpdatePoConfigToDrawingConfig(string poConfigFileName, string rootNodeName, string defaultConfigDrwPath, string drawingXPath, string poConfigFilePathInConfig)
        {
            if (string.IsNullOrEmpty(poConfigFileName) || !File.Exists(poConfigFileName) || MmConfigManager.XmlDoc == null)
            {
                return;
            }

            var document = new XmlDocument();
            document.Load(poConfigFileName);
            XmlNode source = document.SelectSingleNode(rootNodeName) ?? document.DocumentElement;
            XmlNode target = MmConfigManager.XmlDoc.SelectSingleNode(defaultConfigDrwPath);
            if (source != null && target != null)
            {
                target.InnerXml = source.InnerXml;
            }

            string tokenPath = MmConfigManager.GetXmlTokenPath(poConfigFilePathInConfig);
            if (!string.IsNullOrEmpty(tokenPath))
            {
                MmConfigManager.SetAttribConfigValue(tokenPath, "UserVal", Path.GetFileName(poConfigFileName));
            }
        }

        /// <summary>Writes the schedule's lines per page into the CSF configuration file (NoOfLinesPerPage).</summary>
        public void UpdateNoOfLinesPerPageInCsfPoConfigFile(string poConfigFileName)
        {
            if (string.IsNullOrEmpty(poConfigFileName) || !File.Exists(poConfigFileName))
            {
                return;
            }

            var document = new XmlDocument();
            document.Load(poConfigFileName);
            XmlNodeList nodes = document.SelectNodes("//NoOfLinesPerPage");
            if (nodes == null || nodes.Count == 0)
            {
                return;
            }

            foreach (XmlElement node in nodes.OfType<XmlElement>())
            {
                node.SetAttribute("UserVal", ConfigLinesPerPage.ToString(CultureInfo.InvariantCulture));
            }

            document.Save(poConfigFileName);
        }

        #endregion

        #region data file

        /// <summary>
        /// Makes sure DatabaseVersion holds exactly one row, which the upgrade steps write to.
        /// </summary>
        private void ValidateDatabaseVersionTable()
        {
            if (MmDataSet.DatabaseVersion.Count == 0)
            {
                MaterialDataSet.DatabaseVersionRow row = MmDataSet.DatabaseVersion.NewDatabaseVersionRow();
                row.VersionNo = "0.0";
                MmDataSet.DatabaseVersion.AddDatabaseVersionRow(row);
            }

            while (MmDataSet.DatabaseVersion.Count > 1)
            {
                MmDataSet.DatabaseVersion.RemoveDatabaseVersionRow(MmDataSet.DatabaseVersion[MmDataSet.DatabaseVersion.Count - 1]);
            }
        }

        /// <summary>The schema version a data set holds in its DatabaseVersion table; 0 when it holds none.</summary>
        public static double GetDatasetSchemaVersion(DataSet dataSet)
        {
            DataTable versionTable = dataSet?.Tables["DatabaseVersion"];
            if (versionTable == null || versionTable.Rows.Count == 0 || !versionTable.Columns.Contains("VersionNo"))
            {
                return 0.0;
            }

            double version;
            return double.TryParse(Convert.ToString(versionTable.Rows[0]["VersionNo"], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out version)
                ? version
                : 0.0;
        }

        /// <summary>The schema version of the loaded data.</summary>
        public void GetDatabaseVersion(ref string version)
        {
            version = MmDataSet.DatabaseVersion.Count > 0 ? MmDataSet.DatabaseVersion[0].VersionNo : string.Empty;
        }

        /// <summary>
        /// Fills an empty data set from the template data file (TemplateData.xml in the working
        /// folder) when there is one, and gives it its version row.
        /// </summary>
        public void ReadTemplateDataXML()
        {
            string templateFile = Path.Combine(ClientWorkingDirectory ?? string.Empty, "TemplateData.xml");
            if (File.Exists(templateFile))
            {
                ExtractDataFromXml(templateFile);
                return;
            }

            ValidateDatabaseVersionTable();
            MmDataSet.DatabaseVersion[0].VersionNo = Properties.Resources.CurrentDatabaseSchemaVersionNo;
            MmDataSet.UpdateAddedData();
        }

        #endregion
    }
}
