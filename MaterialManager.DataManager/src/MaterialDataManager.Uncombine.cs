/*
 * Works on the in-memory MaterialDataSet held in MmDataSet to maintain drawing-sheet schedules: it
 * applies a schedule format to every sheet, totals weights, finds page-break lines for locked
 * issued pages, resolves revision marks, un-orders a barset and rebuilds per-page report-header
 * revision rows. Each method finds rows with DataTable.Select filter strings built with the
 * invariant culture, edits the typed rows in place, and then saves the changed tables through the
 * matching MmDataSet.Update*Table call. Most results come back through ref parameters rather than
 * return values. UnorderBarSet drives the longest path: it reads the sheet's current revision
 * first, resets release and revision data on every table that holds the barset, and then splits
 * the barset's combined schedule line through UncombineBarsets or UncombineByMainTaperedBarsets.
 * RefreshReportHeaderRev picks the mark for each page through GetScheduleRevisionTableRow or
 * GetHighestRevMark, depending on a configuration value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// The RefreshAllDrawingSheetsWhileChangingPresetFormatOptions .
        /// </summary>
        /// <param name="sScheduleFormatOption">The sScheduleFormatOption<see cref="string"/>.</param>
        public void RefreshAllDrawingSheetsWhileChangingPresetFormatOptions(string sScheduleFormatOption)
        {
            // Writes the given format into the ScheduleFormat column of each DrawingSheet row that
            // matches a sheet from GetAllDrawingSheetsWithOutScheduleRefresh, then runs
            // InvokePresetFormatOptions once for each sheet id; if no sheets come back, nothing is
            // changed or saved.
            MmDrawingSheet[] drawingSheets = null;
            GetAllDrawingSheetsWithOutScheduleRefresh(ref drawingSheets);
            if (drawingSheets != null && drawingSheets.Length > 0)
            {
                for (int i = 0; i < drawingSheets.Length; i++)
                {
                    // The sheet number is passed through DoubleQuotes before it goes inside the
                    // quoted filter literal; the match is on DrawingSheetNo only, not on job
                    // number.
                    string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(drawingSheets[i].DrawingSheetNo));
                    DataRow[] drawingSheetsTableFilteredRecords = MmDataSet.DrawingSheet.Select(strFilter);
                    // A sheet is updated only when exactly one row matches, so a sheet number with
                    // no row or with duplicate rows keeps its old format.
                    if (drawingSheetsTableFilteredRecords != null && drawingSheetsTableFilteredRecords.Length == 1)
                    {
                        ((MaterialDataSet.DrawingSheetRow)drawingSheetsTableFilteredRecords[0]).ScheduleFormat = sScheduleFormatOption;
                    }
                }

                // The table is saved once, after all the rows have been changed and before any
                // InvokePresetFormatOptions call runs.
                MmDataSet.UpdateDrawingSheetTable();
                
                for (int i = 0; i < drawingSheets.Length; i++)
                {
                    InvokePresetFormatOptions(drawingSheets[i].DrawingSheetId);
                }
            }
        }

        /// <summary>
        /// The GetTotalWeightOfDrawingFile .
        /// </summary>
        /// <param name="totalWeightforDwgFile">The totalWeightforDwgFile<see cref="double"/>.</param>
        public void GetTotalWeightOfDrawingFile(ref double totalWeightforDwgFile)
        {
            // The result is added onto whatever value the caller passes in, so the caller must
            // start it at 0 to get a plain total; for example, sheets weighing 12.5 and 7.5 turn a
            // starting 0 into 20.
            MaterialDataSet.DrawingFileDataTable drawingFileDT = MmDataSet.DrawingFile;
            foreach (MaterialDataSet.DrawingFileRow row in drawingFileDT)
            {
                // Each DrawingFile row gathers its sheets by the current job number and its own
                // DrawingFileId, so sheets from other jobs are not counted.
                string strFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingFileId = '{1}'", Constants.StrJobNumber, row.DrawingFileId);
                DataRow[] rowColl = MmDataSet.DrawingSheet.Select(strFilter);
                if (rowColl == null) { return; }
                foreach (MaterialDataSet.DrawingSheetRow item in rowColl)
                {
                    double totalWeightforDwgSheet = 0;
                    // Each sheet's weight starts at zero before GetTotalWeightOfDrawingSheet fills
                    // it, so one sheet's value does not carry into the next.
                    GetTotalWeightOfDrawingSheet(Convert.ToString(item.DrawingSheetNo, CultureInfo.InvariantCulture), ref totalWeightforDwgSheet);
                    totalWeightforDwgFile = totalWeightforDwgFile + totalWeightforDwgSheet;
                }
            }
        }

        /// <summary>
        /// The IssuePagebreakinLockIssuedPages .
        /// </summary>
        /// <param name="drawingSheetId">The drawingSheetId<see cref="int"/>.</param>
        /// <param name="IssuedPageBreakLineNo">The IssuedPageBreakLineNo<see cref="ArrayList"/>.</param>
        public void IssuePagebreakinLockIssuedPages(int drawingSheetId, ref ArrayList IssuedPageBreakLineNo)
        {

            // Appends one line number to IssuedPageBreakLineNo for each unique revision mark found
            // on locked pages; that number is where a page break goes after the last locked page
            // carrying that mark. The list passed in must already exist.
            ArrayList revisionMarks = new ArrayList();
            GetAllUniqueRevisionMark(drawingSheetId, ref revisionMarks);

            for (int i = 0; i < revisionMarks.Count; i++)
            {
                // SchedulePageView rows with the sheet and this mark give the pages on which the
                // mark appears.
                string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionMark='{1}'", drawingSheetId, revisionMarks[i]);
                DataRow[] rowColl = MmDataSet.SchedulePageView.Select(strFilter);
                if (rowColl != null)
                {
                    ArrayList revisionArrayList = new ArrayList();
                    foreach (DataRow dr in rowColl)
                    {
                        //Calculate the Logical page number as per SchedulePageView
                        int logicalpageno = ((MaterialDataSet.SchedulePageViewRow)dr).PageNo;
                        // The view's PageNo is matched against ScheduleSheet.SheetNo, so page
                        // numbers and sheet numbers are treated as the same numbering.
                        strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND SheetNo='{1}'", drawingSheetId, logicalpageno);
                        DataRow[] rowCollScheduleSheet = MmDataSet.ScheduleSheet.Select(strFilter);
                        if (rowCollScheduleSheet != null && rowCollScheduleSheet.Length > 0)
                        {
                            foreach (MaterialDataSet.ScheduleSheetRow dr1 in rowCollScheduleSheet)
                            {
                                if (dr1.IsLocked)
                                {
                                    // Sheet numbers are compared as invariant strings, so each
                                    // locked page is listed once even when several view rows point
                                    // to it.
                                    bool isSheetNoExists = false;
                                    for (int j = 0; j < revisionArrayList.Count; j++)
                                    {
                                        if (revisionArrayList[j].ToString() == dr1.SheetNo.ToString(CultureInfo.InvariantCulture)) { isSheetNoExists = true; break; }
                                    }
                                    if (!isSheetNoExists) { revisionArrayList.Add(dr1.SheetNo); }
                                }
                            }
                        }
                    }
                    if (revisionArrayList != null)
                    {
                        //Find max locked page and get the last line number for the max page of take only those revision arraylist
                        int maxPageNo = Convert.ToInt32(revisionArrayList[revisionArrayList.Count - 1], CultureInfo.InvariantCulture);
                        int lastlineNo = 0; GetLastLineOfPage(drawingSheetId, maxPageNo, ref lastlineNo);
                        // The value is whatever GetLastLineOfPage left in lastlineNo, which stays
                        // 0 when that method finds no following line.
                        IssuedPageBreakLineNo.Add(lastlineNo);
                    }
                }
            }
        }

        /// <summary>
        /// The GetLastLineOfPage .
        /// </summary>
        /// <param name="drawingSheetId">The drawingSheetId<see cref="int"/>.</param>
        /// <param name="PageNo">The PageNo<see cref="int"/>.</param>
        /// <param name="LineNo">The LineNo<see cref="int"/>.</param>
        public void GetLastLineOfPage(int drawingSheetId, int PageNo, ref int LineNo)
        {

            // Sets LineNo to the LineNo of the line that comes right after the given page in
            // OrderedLineNo order; if no such line exists, LineNo keeps the value the caller
            // passed in.
            string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo='{1}' ", drawingSheetId, PageNo);
            string sort = "OrderedLineNo ASC";
            DataRow[] result = MmDataSet.SchedulePageView.Select(strFilter, sort);
            if (result == null) { return; }
            // Because the rows are sorted ascending, the last element holds the page's highest
            // OrderedLineNo.
            MaterialDataSet.SchedulePageViewRow firstRow = (MaterialDataSet.SchedulePageViewRow)result[result.Length - 1];
            strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo='{1}'", firstRow.DrawingSheetId, firstRow.OrderedLineNo + 1);
            DataRow[] result1 = MmDataSet.SchedulePageView.Select(strFilter);
            if (result1 == null) { return; }
            // If several rows share that ordered number, the last one returned sets LineNo.
            foreach (MaterialDataSet.SchedulePageViewRow item in result1)
            {
                LineNo = item.LineNo;
            }
            return;
        }

        /// <summary>
        /// The GetAllUniqueRevisionMark .
        /// </summary>
        /// <param name="drawingSheetId">The drawingSheetId<see cref="int"/>.</param>
        /// <param name="RevisionMarks">The RevisionMarks<see cref="ArrayList"/>.</param>
        public void GetAllUniqueRevisionMark(int drawingSheetId, ref ArrayList RevisionMarks)
        {
            // Collects the distinct, non-null revision marks that appear in SchedulePageView on
            // the locked sheets of a drawing sheet, and appends them to RevisionMarks, creating
            // the list when it is null. With no locked sheets or no matching view rows, the list
            // is left untouched.
            ArrayList issuedSheetNos = new ArrayList();
            string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'", drawingSheetId);
            DataRow[] result = MmDataSet.ScheduleSheet.Select(strFilter);
            if (result == null) { return; }
            foreach (MaterialDataSet.ScheduleSheetRow dr1 in result)
            {
                if (dr1.IsLocked)
                {
                    issuedSheetNos.Add(dr1.SheetNo);
                }
            }
            if (issuedSheetNos.Count <= 0)
            {
                //do nothing if there is no locked sheets
                return;
            }
            else
            {
                // Builds an IN list from the locked sheet numbers. For sheet 5 with locked sheets
                // 1 and 3, the text grows to "... IN ( 1,3,", the trailing comma is trimmed and
                // ")" is added, giving "DrawingSheetId='5' AND PageNo IN ( 1,3)".
                strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo IN ( ", drawingSheetId);
                for (int i = 0; i < issuedSheetNos.Count; i++)
                {
                    strFilter += string.Format(CultureInfo.InvariantCulture, "{0},", issuedSheetNos[i]);
                }
                strFilter = strFilter.TrimEnd(",".ToCharArray()); strFilter += ")";
                DataRow[] spvRows = MmDataSet.SchedulePageView.Select(strFilter);
                if (spvRows == null) { return; }
                if (spvRows.Length == 0) { return; }
                // Distinct runs on the mark strings, so a mark repeated across many lines and
                // pages is added once, in the order it is first met.
                List<string> listOfUniqueRevisionMark = spvRows.Where(row => row != null && !((MaterialDataSet.SchedulePageViewRow)row).IsRevisionMarkNull()).Select(row => ((MaterialDataSet.SchedulePageViewRow)row).RevisionMark).Distinct().ToList();
                if (RevisionMarks == null) { RevisionMarks = new ArrayList(); }
                RevisionMarks.AddRange(listOfUniqueRevisionMark);
            }
        }

        /// <summary>
        /// The IsReleaseExisting .
        /// </summary>
        /// <param name="releaseId">The releaseId<see cref="int"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public bool IsReleaseExisting(int releaseId)
        {
            // Returns true only when exactly one MaterialRelease row matches both the release id
            // and the current job number; zero matches and duplicate matches both give false.
            string strFilter = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}' AND JobNumber = '{1}'", releaseId, Constants.StrJobNumber);
            DataRow[] rowColl = MmDataSet.MaterialRelease.Select(strFilter);
            if (rowColl == null) { return false; }
            if (rowColl.Length == 1) { return true; }
            return false;
        }

        /// <summary>
        /// The GetScheduleRevisionTableRow .
        /// Returns ScheduleRevision record with latest Revision mark and Revision Level
        /// </summary>
        /// <param name="drawingSheetId">The drawingSheetId<see cref="int"/>.</param>
        /// <param name="currentRevision">The currentRevision<see cref="string"/>.</param>
        public void GetScheduleRevisionTableRow(int drawingSheetId, ref string currentRevision)
        {
            // Starting at -1 lets a row at revision level 0 win the first comparison. If neither
            // table has a row for the sheet, currentRevision keeps whatever value the caller
            // passed in.
            int? highestRevision = -1;
            string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            DataRow[] resRevision = MmDataSet.ScheduleRevision.Select(strFilter);
            if (resRevision != null && resRevision.Length > 0)
            {
                foreach (DataRow row in resRevision)
                {
                    // Each column is read as text and parsed with Convert.ToInt16, which throws
                    // for values outside the Int16 range.
                    if (drawingSheetId == Convert.ToInt16(row["DrawingSheetId"].ToString(), CultureInfo.InvariantCulture))
                    {
                        // The strict comparison keeps the first row met at the highest level when
                        // levels tie.
                        if (Convert.ToInt16(row["RevisionLevel"].ToString(), CultureInfo.InvariantCulture) > highestRevision)
                        {
                            currentRevision = row["RevisionMark"].ToString();
                            highestRevision = Convert.ToInt16(row["RevisionLevel"].ToString(), CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            // The same sheet filter is then run against ScheduleLineBarset, whose rows replace the
            // mark only when their level is higher still. For example, ScheduleRevision levels 0
            // (A) and 1 (B) plus a barset line at level 2 (C) give C.
            DataRow[] scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.Select(strFilter);
            if (scheduleLineBarsetRow != null && scheduleLineBarsetRow.Length > 0)
            {
                foreach (MaterialDataSet.ScheduleLineBarsetRow row in scheduleLineBarsetRow)
                {
                    if (row.RevisionLevel > highestRevision)
                    {
                        highestRevision = row.RevisionLevel;
                        currentRevision = row.RevisionMark;
                    }
                }
            }
        }

        /// <summary>
        /// Un-orders a barset: the barset is unlocked, its release ids are set back to UNASSIGNED,
        /// its schedule lines move to the next revision level of the sheet, its combined schedule
        /// line is split apart, the changed tables are saved and the schedule view is refreshed.
        /// Nothing happens if the barset is not found for the current job.
        /// </summary>
        public void UnorderBarSet(string barsetId)
        {
            #region Variable Declaration

            bool isBarsetDeltaAdded = false;
            bool isReleasedBarsetDeltaAdded = false;
            bool isTaperedBarsetDeltaAdded = false;
            bool isScheduleLineBarsetTable = false;
            bool isBarsetScheduleSheetRevision = false;
            bool isSheetrevisionDataColl = false;



            MmScheduleSheetRevision scheduleSheetCurrentRevision = new MmScheduleSheetRevision();
            String TBPFilter = "";

            #endregion

            // This filter embeds the id through DoubleQuotes and does not include the job number;
            // it is shared by the TaperedBarset, ScheduleLineBarset and
            // BarsetScheduleSheetRevision lookups.
            TBPFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", DoubleQuotes(barsetId));

            try
            {
                int drawingSheetId = 0;
                // The barset is looked up by its key pair of barset id and current job number.
                MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, Constants.StrJobNumber);
                if (barsetRow != null)
                {
                    drawingSheetId = barsetRow.DrawingSheetId;
                    //below code has to be before AddRow for next revision
                    try
                    {
                        // The current revision is read before any row below is changed, so the
                        // next level is worked out from the sheet's state before the un-order.
                        GetScheduleSheetCurrentRevision(drawingSheetId, ref scheduleSheetCurrentRevision);
                        isSheetrevisionDataColl = true;
                    }
                    catch (MmException mmEx)
                    {
                        // When reading the current revision fails, the message is shown and the
                        // flag stays false, so no table is changed and no view is refreshed.
                        MessageBox.Show(mmEx.ToString());
                        isSheetrevisionDataColl = false;
                        scheduleSheetCurrentRevision.IssueType = "";
                        scheduleSheetCurrentRevision.RevisionLevel = 0;
                    }

                    if (isSheetrevisionDataColl)
                    {
                        Int16 logicalRevisionLevel = 0;
                        string RevisionMark = "";
                        // An empty JobNumber on the returned revision leaves the level at 0 and
                        // the mark empty. Otherwise the next level is the current one plus 1, for
                        // example 2 becomes 3, and GetScheduleRevisionMark gives the mark for that
                        // level and the current issue type.
                        if (string.IsNullOrEmpty(scheduleSheetCurrentRevision.JobNumber))
                        {
                            logicalRevisionLevel = 0;
                        }
                        else
                        {
                            logicalRevisionLevel = (Int16)(scheduleSheetCurrentRevision.RevisionLevel + 1);
                            RevisionMark = GetScheduleRevisionMark(drawingSheetId, logicalRevisionLevel, scheduleSheetCurrentRevision.IssueType);
                        }
                        if (barsetRow != null)
                        {
                            // The lock reason text is stored on the barset row along with the
                            // cleared lock.
                            barsetRow.IsLocked = false;
                            barsetRow.LockedReason = "Release un-ordered";
                            isBarsetDeltaAdded = true;
                        }

                        MaterialDataSet.ReleasedBarsetDataTable releasedBarsetDataTable = MmDataSet.ReleasedBarset;
                        string rbTempFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'", barsetId, Constants.StrJobNumber);
                        DataRow[] releasedBarsetRowARR = releasedBarsetDataTable.Select(rbTempFilter);
                        if (releasedBarsetRowARR.Length > 0)
                        {
                            foreach (MaterialDataSet.ReleasedBarsetRow releasedBarsetRow in releasedBarsetRowARR)
                            {
                                // Only rows that carry a release id greater than UNASSIGNED are
                                // reset and flagged for saving, so a barset that was never
                                // released causes no ReleasedBarset update.
                                if (releasedBarsetRow.ReleaseId > UNASSIGNED)
                                {
                                    releasedBarsetRow.ReleaseId = UNASSIGNED;
                                    releasedBarsetRow.ReleaseNumber = "UNASSIGNED";
                                    isReleasedBarsetDeltaAdded = true;
                                }
                            }
                        }

                        DataRow[] taperedBarsetRowARR = MmDataSet.TaperedBarset.Select(TBPFilter);
                        if (taperedBarsetRowARR != null && taperedBarsetRowARR.Length > 0)
                        {
                            foreach (MaterialDataSet.TaperedBarsetRow taperedBarsetRow in taperedBarsetRowARR)
                            {
                                // Tapered rows get the new mark but keep their own revision level,
                                // unlike the schedule-line rows below, which get both.
                                if (taperedBarsetRow.ReleaseId > UNASSIGNED)
                                {
                                    {
                                        taperedBarsetRow.ReleaseId = UNASSIGNED;
                                        taperedBarsetRow.RevisionMark = RevisionMark;
                                        isTaperedBarsetDeltaAdded = true;
                                    }
                                }
                            }
                        }

                        DataRow[] scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.Select(TBPFilter);
                        if (scheduleLineBarsetRow != null && scheduleLineBarsetRow.Length > 0)
                        {
                            foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarseRow in scheduleLineBarsetRow)
                            {
                                // Each released schedule line for the barset is moved to the next
                                // logical revision so it is reported as changed again.
                                if (scheduleLineBarseRow.ReleaseId > UNASSIGNED)
                                {
                                    scheduleLineBarseRow.ReleaseId = UNASSIGNED;
                                    scheduleLineBarseRow.RevisionLevel = logicalRevisionLevel;
                                    scheduleLineBarseRow.RevisionMark = RevisionMark;
                                    isScheduleLineBarsetTable = true;
                                }
                            }
                        }

                        //scheduleSheetCurrentRevision is usued to update this table
                        DataRow[] barsetScheduleSheetRevisionRow = MmDataSet.BarsetScheduleSheetRevision.Select(TBPFilter);
                        try
                        {
                            // The flag is set before the insert or update is tried, so the table
                            // is saved even when the step inside the try throws.
                            isBarsetScheduleSheetRevision = true;
                            if (barsetScheduleSheetRevisionRow == null || barsetScheduleSheetRevisionRow.Length == 0)
                            {
                                // LoadDataRow with false does not accept the change, so the new
                                // row stays pending and the later save picks it up. The values go
                                // in column order: barset id, sheet id, issue type, job number,
                                // revision level and sheet number.
                                MmDataSet.BarsetScheduleSheetRevision.LoadDataRow(new object[] {
                                    barsetRow.BarsetId, 
                                    barsetRow.DrawingSheetId,
                                    scheduleSheetCurrentRevision.IssueType,
                                    barsetRow.JobNumber,
                                    logicalRevisionLevel, 
                                    barsetRow.SheetNo,
                                }, false);
                            }
                            else
                            {
                                // When rows already exist, only the first one is updated with the
                                // sheet number, issue type and new level.
                                MaterialDataSet.BarsetScheduleSheetRevisionRow barsetScheduleSheetRevoisionUpdatedRow =
                                    (MaterialDataSet.BarsetScheduleSheetRevisionRow)barsetScheduleSheetRevisionRow[0];
                                barsetScheduleSheetRevoisionUpdatedRow.SheetNo = barsetRow.SheetNo;
                                barsetScheduleSheetRevoisionUpdatedRow.IssueType = scheduleSheetCurrentRevision.IssueType;
                                barsetScheduleSheetRevoisionUpdatedRow.RevisionLevel = logicalRevisionLevel;
                            }
                        }
                        catch (Exception) { }
                        //need to put that lined barset back where it was
                        string filesScheduleLinebarset = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'", barsetId, Constants.StrJobNumber);
                        // The first ScheduleLineBarset row of the barset decides how its line is
                        // split: a TypeOfRange of "0" goes to UncombineBarsets and any other value
                        // goes to UncombineByMainTaperedBarsets.
                        DataRow[] allrows = MmDataSet.ScheduleLineBarset.Select(filesScheduleLinebarset);
                        if (allrows != null && allrows.Length > 0)
                        {
                            MaterialDataSet.ScheduleLineBarsetRow lineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)allrows[0];

                            if (lineBarsetRow.TypeOfRange == "0")
                            {
                                UncombineBarsets(lineBarsetRow.DrawingSheetId, lineBarsetRow.LineNo);
                            }
                            else
                            {
                                UncombineByMainTaperedBarsets(lineBarsetRow.DrawingSheetId, lineBarsetRow.JobNumber, lineBarsetRow.LineNo);
                            }
                        }

                        // add deltas if not in a loop
                        if (IsUpdateInAction == false)
                        {
                            // Each table is saved only if a change to it was recorded above. The
                            // two uncombine methods call their own Update*Table methods without
                            // checking IsUpdateInAction.
                            if (isBarsetDeltaAdded)
                            {
                                MmDataSet.UpdateBarsetTable();
                            }
                            if (isReleasedBarsetDeltaAdded)
                            {
                                MmDataSet.UpdateReleasedBarsetTable();
                            }
                            if (isTaperedBarsetDeltaAdded)
                            {
                                MmDataSet.UpdateTaperedBarsetTable();
                            }
                            if (isScheduleLineBarsetTable)
                            {
                                MmDataSet.UpdateScheduleLineBarsetTable();
                            }
                            if (isBarsetScheduleSheetRevision)
                            {
                                MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                            }
                        }
                        // The view is refreshed whenever the revision was read, whether or not the
                        // tables were saved here.
                        RefreshScheduleView();
                    }
                }
            }
            catch (MmException mmEx)
            {
                MessageBox.Show(mmEx.ToString());
            }
        }

        //must set schedule line type to barsetr
        //must untick IsDiagramLine
        public void UncombineBarsets(int drawingSheetId, int lineNo)
        {
            // Splits a combined schedule line so that each barset on it gets its own line. The
            // first barset keeps the original line number, the rest get new numbers above the
            // sheet's maximum, missing ScheduleLine rows are added, a diagram on the line is
            // attached again, and the Barset, ScheduleLineBarset and ScheduleLine tables are
            // saved.
            MaterialDataSet.ScheduleLineBarsetDataTable tempScheduleLineBarsetDataTable = MmDataSet.ScheduleLineBarset;
            MaterialDataSet.ScheduleLineDataTable tempScheduleLineDataTable = MmDataSet.ScheduleLine;

            #region "Variable Declaration"

            bool isDiagramLinePresent = false;
            MaterialDataSet.ScheduleLineRow tempScheduleLineDataRow = null;

            #endregion

            // The original line is kept in tempScheduleLineDataRow, because its diagram flag and
            // line number are used again at the end.
            tempScheduleLineDataRow = tempScheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);
            if (tempScheduleLineDataRow != null)
            {
                if (tempScheduleLineDataRow.IsDiagramLine)
                {
                    isDiagramLinePresent = true;
                }
                if (tempScheduleLineDataRow.LineType == (byte)ColumnLineType.barsetRangeMix)
                {
                    tempScheduleLineDataRow.LineType = (byte)ColumnLineType.barset;
                }
            }

            string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo='{1}'", drawingSheetId, lineNo);
            // Select returns these rows in one fixed order, and that same array is used below to
            // match Barset rows to their new numbers.
            DataRow[] rowCarrddColl = tempScheduleLineBarsetDataTable.Select(strFilter);
            //maximum ScheduleLine
            int MaximumScheduleLineNo = 0;
            FindMaximumScheduleLineNo(drawingSheetId, ref MaximumScheduleLineNo);
            if (rowCarrddColl != null && rowCarrddColl.Length > 0)
            {
                for (int i = 1; i < rowCarrddColl.Length; i++)
                {
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)rowCarrddColl[i];
                    ++MaximumScheduleLineNo;
                    scheduleLineBarsetRow.LineNo = MaximumScheduleLineNo;
                }
            }

            // Barset rows are selected with the same filter as before, so they still carry the
            // original line number and are matched to the renumbered schedule-line rows by barset
            // id, compared without regard to case.
            DataRow[] barsetRows = MmDataSet.Barset.Select(strFilter);
            if (barsetRows != null && barsetRows.Length > 0)
            {
                for (int i = 0; i < barsetRows.Length; i++)
                {
                    MaterialDataSet.BarsetRow barsetRow = (MaterialDataSet.BarsetRow)barsetRows[i];
                    String fieldname_barsetId = "BarsetId";
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow =
                    rowCarrddColl.Where(schedLine => schedLine[fieldname_barsetId] != null && schedLine[fieldname_barsetId].ToString().Equals(barsetRow.BarsetId, StringComparison.OrdinalIgnoreCase)).First() as MaterialDataSet.ScheduleLineBarsetRow;
                    if (scheduleLineBarsetRow != null)
                    {
                        barsetRow.LineNo = scheduleLineBarsetRow.LineNo;
                    }
                }
            }

            // Blank lines are removed before the diagram check and before the maximum line number
            // is read again.
            DeleteAllBlankScheduleLines(drawingSheetId);

            // If the original line was not a diagram line, the ScheduleLine rows that still have
            // the original number are checked, and the first one with a diagram flag sets the
            // flag.
            if (!isDiagramLinePresent)
            {
                DataRow[] rowColl = tempScheduleLineDataTable.Select(strFilter);
                if (rowColl != null && rowColl.Length > 0)
                {
                    for (int i = 0; i < rowColl.Length; i++)
                    {
                        if (((MaterialDataSet.ScheduleLineRow)rowColl[i]).IsDiagramLine == true)
                        {
                            isDiagramLinePresent = true;//move across only 1 diagram
                            break;
                        }
                    }
                }
            }

            // The maximum is read again after the renumbering and the blank-line removal. Barset
            // rows numbered above the value reported here are the ones checked below for a missing
            // ScheduleLine row.
            MaximumScheduleLineNo = 0;
            FindMaximumScheduleLineNo(drawingSheetId, ref MaximumScheduleLineNo);
            string strFilterSecond = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo > '{1}'", drawingSheetId, MaximumScheduleLineNo);
            DataRow[] rowCollAdd = MmDataSet.Barset.Select(strFilterSecond);
            // get the possible OL numbers
            int MaximumOrderLine = 0;
            // Select with no filter returns every ScheduleLine row of every sheet, so new ordered
            // numbers start above the highest OrderedLineNo in the whole table.
            DataRow[] scheduleLineDataRow = MmDataSet.ScheduleLine.Select();
            if (scheduleLineDataRow != null && scheduleLineDataRow.Length > 0)
            {
                for (int i = 0; i < scheduleLineDataRow.Length; i++)
                {
                    MaterialDataSet.ScheduleLineRow scheduleLineRow = (MaterialDataSet.ScheduleLineRow)scheduleLineDataRow[i];

                    if (scheduleLineRow.OrderedLineNo > MaximumOrderLine)
                    {
                        MaximumOrderLine = scheduleLineRow.OrderedLineNo;
                    }
                }
            }

            int OrderedLineNo = MaximumOrderLine;
            if (rowCollAdd != null && rowCollAdd.Length > 0)
            {
                for (int Index = 0; Index < rowCollAdd.Length; Index++)
                {
                    MaterialDataSet.BarsetRow barsetdataRow = (MaterialDataSet.BarsetRow)rowCollAdd[Index];
                    MaterialDataSet.ScheduleLineRow scheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, barsetdataRow.JobNumber, barsetdataRow.LineNo);

                    // The ordered number goes up for every candidate barset, including those whose
                    // schedule line already exists, so the numbers given to added lines can skip
                    // values.
                    OrderedLineNo = OrderedLineNo + 1;
                    if (scheduleLineRow == null)
                    {
                        // New lines are added as plain barset lines. Page number 1 is passed in
                        // the position that UncombineByMainTaperedBarsets fills from
                        // CalculatePageNo.
                        tempScheduleLineDataTable.AddScheduleLineRow(
                            drawingSheetId, false, false, barsetdataRow.JobNumber,
                            barsetdataRow.LineNo, (byte)ColumnLineType.barset,
                            string.Empty, OrderedLineNo, 1, -1, 0, 0);
                    }
                }
            }

            // A diagram found on the line is attached again to the original line, and
            // InsertBlankLine is called just after that line's ordered position with 3 and true.
            if (isDiagramLinePresent && !tempScheduleLineDataRow.IsDiagramLine)
            {
                AttachDiagram(drawingSheetId, tempScheduleLineDataRow.LineNo);
                InsertBlankLine(drawingSheetId, tempScheduleLineDataRow.OrderedLineNo + 1, 3, true);
            }

            // The three tables are saved here whatever the caller's IsUpdateInAction setting is.
            MmDataSet.UpdateBarsetTable();
            MmDataSet.UpdateScheduleLineBarsetTable();
            MmDataSet.UpdateScheduleLineTable();
        }

        //Unorder by main taperd barset
        public void UncombineByMainTaperedBarsets(int drawingSheetId, string JobNumber, int lineNo)
        {
            // Splits a combined line whose barsets carry tapered bars. Each barset after the first
            // gets a new line number, its tapered rows get the line numbers that follow and point
            // back to that barset line, and ScheduleLine rows with calculated page numbers are
            // added where missing.
            MaterialDataSet.ScheduleLineRow ScheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, JobNumber, lineNo);
            if (ScheduleLineRow != null)
            {
                if (ScheduleLineRow.LineType == (byte)ColumnLineType.barsetRangeMix)
                {
                    ScheduleLineRow.LineType = (byte)ColumnLineType.barset;
                }
            }

            string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'", drawingSheetId, lineNo);
            // Row is never null here, and with one row or none the loop does nothing, but the four
            // tables are still saved.
            DataRow[] Row = MmDataSet.ScheduleLineBarset.Select(strFilter);
            if (Row != null)
            {
                // Generate New LineNo for Scheduleline
                int MaximumScheduleLine = 0;
                int OrderedLineNumber = 0;
                // The first row keeps the original line. Every later barset is moved, together
                // with its tapered rows, to new numbers.
                for (int i = 1; i < Row.Length; i++)//if there is more than one line
                {
                    // update parent and linenumber for all the barset in the range
                    string tempScheduleLineBarsetFilter = string.Format(
                        CultureInfo.InvariantCulture,
                        "DrawingSheetId='{0}' AND BarsetId='{1}'",
                        drawingSheetId, Row[i].ItemArray[1].ToString());
                    // The tapered rows are looked up through the value in the row's second column
                    // and then sorted by Barmark, so they get their new line numbers in barmark
                    // order.
                    string tempTaperedBarSetSort = string.Format(CultureInfo.InvariantCulture, "Barmark ASC");
                    DataRow[] barsetInTTypeRangesArr = MmDataSet.TaperedBarset.Select(tempScheduleLineBarsetFilter, tempTaperedBarSetSort);

                    // The maximum is read again on each pass, and the barset takes the next
                    // number. For example, a maximum of 10 puts the barset on 11 and two tapered
                    // rows on 12 and 13.
                    FindMaximumScheduleLineNo(drawingSheetId, ref MaximumScheduleLine);

                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)Row[i];
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRowtemp =
                    MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(scheduleLineBarsetRow.BarsetId, drawingSheetId,
                        scheduleLineBarsetRow.JobNumber, lineNo);
                    MaximumScheduleLine = MaximumScheduleLine + 1;
                    scheduleLineBarsetRowtemp.LineNo = MaximumScheduleLine;

                    // update tapered barset to refer to the new line number
                    // update barsettable
                    MaterialDataSet.BarsetRow Barrow = MmDataSet.Barset.FindByBarsetIdJobNumber(scheduleLineBarsetRow.BarsetId, scheduleLineBarsetRow.JobNumber);
                    // The Barset row is kept on the same line number as its ScheduleLineBarset
                    // row.
                    Barrow.LineNo = MaximumScheduleLine;

                    // The highest OrderedLineNo is taken over every ScheduleLine row in the table,
                    // not only this sheet's, and the new barset line goes one above it.
                    DataRow[] taperedschedlineRow = MmDataSet.ScheduleLine.Select();
                    if (taperedschedlineRow != null && taperedschedlineRow.Length > 0)
                    {
                        for (int align = 0; align < taperedschedlineRow.Length; align = align + 1)
                        {
                            MaterialDataSet.ScheduleLineRow Srow = (MaterialDataSet.ScheduleLineRow)taperedschedlineRow[align];
                            if (Srow.OrderedLineNo > OrderedLineNumber)
                            {
                                OrderedLineNumber = Srow.OrderedLineNo;

                            }
                        }
                    }
                    // update scheduleline for barset records in the range

                    OrderedLineNumber = OrderedLineNumber + 1;
                    ScheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(Barrow.DrawingSheetId, Barrow.JobNumber, Barrow.LineNo);
                    if (ScheduleLineRow == null)
                    {
                        // CalculatePageNo works out the page from the new ordered position; the
                        // row is added only when no ScheduleLine already uses the barset's new
                        // line number.
                        int PageNo = CalculatePageNo(OrderedLineNumber, Barrow.DrawingSheetId);
                        MmDataSet.ScheduleLine.AddScheduleLineRow(Barrow.DrawingSheetId, false, false, Barrow.JobNumber, Barrow.LineNo, (byte)ColumnLineType.barset, "", OrderedLineNumber, PageNo, -1, 0, 0);
                    }

                    // seperate out tapered barset
                    if (barsetInTTypeRangesArr != null && barsetInTTypeRangesArr.Length > 0)
                    {
                        foreach (MaterialDataSet.TaperedBarsetRow taperedRow in barsetInTTypeRangesArr)
                        {
                            MaximumScheduleLine = MaximumScheduleLine + 1;
                            taperedRow.LineNo = MaximumScheduleLine;
                            // BarsetLineNo links each tapered row to the new line of its barset;
                            // GetHighestRevMark follows this link to reach the barset's revision
                            // data.
                            taperedRow.BarsetLineNo = Barrow.LineNo;
                            ScheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(taperedRow.DrawingSheetId, taperedRow.JobNumber, taperedRow.LineNo);
                            if (ScheduleLineRow == null)
                            {
                                OrderedLineNumber = OrderedLineNumber + 1;
                                int PageNo = CalculatePageNo(OrderedLineNumber, taperedRow.DrawingSheetId);
                                MmDataSet.ScheduleLine.AddScheduleLineRow(taperedRow.DrawingSheetId, false, false, taperedRow.JobNumber, taperedRow.LineNo, (byte)ColumnLineType.barset, "", OrderedLineNumber, PageNo, -1, 0, 0);
                            }
                        }
                    }
                }

                // The tables are saved in the order schedule-line barsets, barsets, tapered
                // barsets, then schedule lines.
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateTaperedBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// The RefreshReportHeaderRev .
        /// </summary>
        /// <param name="drawingsheetid">The drawingsheetid<see cref="int"/>.</param>
        /// <param name="RefreshReportHeaderRevTable">The RefreshReportHeaderRevTable<see cref="bool"/>.</param>
        /// <param name="Totpage">The Totpage<see cref="int"/>.</param>
        public void RefreshReportHeaderRev(int drawingsheetid, bool RefreshReportHeaderRevTable, ref int Totpage)
        {
            // Rebuilds one ReportHeaderRevision row for each page of the sheet and returns the
            // page count in Totpage. Rows for pages beyond the count are deleted, and the table is
            // saved.
            Totpage = 0;
            string sRevMark = string.Empty;
            GetNoOfPages(ref Totpage, drawingsheetid);

            // The RevMarkDisp setting picks the mode. With "Show current", one sheet-wide mark is
            // used for every page; with "Show highest", each page's mark is worked out on its own;
            // with any other value, the mark stays empty.
            string sPath = MmConfigManager.GetXmlTokenPath("RevMarkDisp");
            string sRevMarkDisp = MmConfigManager.GetAttribConfigValue(sPath, "UserVal");

            if (sRevMarkDisp == "Show current")
            {
                // <sRevMark> initial value assumed as the latest mark,
                // and loop through all menbers to look to find member with higher mark
                GetScheduleRevisionTableRow(drawingsheetid, ref sRevMark);
            }

            for (int i = 1; i <= Totpage; i++)
            {
                if (sRevMarkDisp == "Show highest")
                {
                    // GetHighestRevMark clears sRevMark first, so a page with no matching barset
                    // gets an empty mark and does not keep the previous page's mark.
                    GetHighestRevMark(drawingsheetid, i, ref sRevMark);
                }

                // Create record for the page
                string strFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' And SheetNo = '{1}'", drawingsheetid, i.ToString(CultureInfo.InvariantCulture));
                DataRow[] drRevmark = MmDataSet.ReportHeaderRevision.Select(strFilter);
                // A missing page gets a new row with the job number, sheet id, page number as
                // text, the mark and false as its last value.
                if (drRevmark == null || drRevmark.Length == 0)
                {
                    MaterialDataSet.ReportHeaderRevisionRow headerRevRow = (MaterialDataSet.ReportHeaderRevisionRow)MmDataSet.ReportHeaderRevision.NewRow();
                    headerRevRow.ItemArray = new object[] { Constants.StrJobNumber, drawingsheetid, i.ToString(CultureInfo.InvariantCulture), sRevMark, false };
                    MmDataSet.ReportHeaderRevision.AddReportHeaderRevisionRow(headerRevRow);
                }
                else
                {
                    MaterialDataSet.ReportHeaderRevisionRow headerRev = (MaterialDataSet.ReportHeaderRevisionRow)drRevmark[0];//Cast explicitly to strongly typed record
                    // An existing row keeps its mark while it is locked, unless a full refresh is
                    // asked for, which also unlocks it.
                    if (!headerRev.IsLocked || RefreshReportHeaderRevTable)
                    {
                        headerRev.RevisionMark = sRevMark;
                    }
                    if (RefreshReportHeaderRevTable)
                    {
                        headerRev.IsLocked = false;
                    }
                }
            }

            string delFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingsheetid);
            DataRow[] drrevision = MmDataSet.ReportHeaderRevision.Select(delFilter);
            if (drrevision != null && drrevision.Length > 0)
            {
                foreach (MaterialDataSet.ReportHeaderRevisionRow dr in drrevision)
                {
                    // The array from Select is a fixed snapshot, so deleting while looping is
                    // allowed. For example, a page count that drops from 5 to 3 removes the rows
                    // for pages 4 and 5.
                    if (Convert.ToInt32(dr.SheetNo, CultureInfo.InvariantCulture) > Totpage)
                        dr.Delete();
                }
            }
            MmDataSet.UpdateReportHeaderRevisionTable();
        }

        /// <summary>
        /// The GetHighestRevMark .
        /// </summary>
        /// <param name="drawingsheetid">The drawingsheetid<see cref="int"/>.</param>
        /// <param name="pageno">The pageno<see cref="int"/>.</param>
        /// <param name="sRevMark">The sRevMark<see cref="string"/>.</param>
        public void GetHighestRevMark(int drawingsheetid, int pageno, ref string sRevMark)
        {

            // get xml
            sRevMark = string.Empty;
            // Finds the revision mark to show for one page by walking the barset schedule lines on
            // that page under three configuration values: LockIssue, RevMarkPagesDisp and
            // RevHistoryDisp. maxrev starts at -1, so any level, including 0, can win.
            string currentRevMark = string.Empty;
            int maxrev = -1;
            int nrevision = 0;
            string smaxrevision = string.Empty;
            bool IsPageLocked = false;
            bool RevisionDifferent = false;
            string sLockIssue = MmConfigManager.GetXmlTokenPath("LockIssue");
            string sLockIssueVal = MmConfigManager.GetAttribConfigValue(sLockIssue, "UserVal");
            string sRevMarkPagesDisp = MmConfigManager.GetXmlTokenPath("RevMarkPagesDisp");
            string sRevMarkPagesDispVal = MmConfigManager.GetAttribConfigValue(sRevMarkPagesDisp, "UserVal");
            string sRevHistoryDisp = MmConfigManager.GetXmlTokenPath("RevHistoryDisp");
            string sRevHistoryDispVal = MmConfigManager.GetAttribConfigValue(sRevHistoryDisp, "UserVal");

            // currentRevMark is filled only in these two setting combinations and stays empty
            // otherwise. The second combination is exactly the one whose "Do not lock" branch
            // below compares against it.
            if (sRevHistoryDispVal == "Show current")
            {
                // <currentRevMark> holds the latest mark of the drawing sheet
                GetScheduleRevisionTableRow(drawingsheetid, ref currentRevMark);
            }
            else if (sRevHistoryDispVal == "Show all" && sRevMarkPagesDispVal == "Show issued" && sLockIssueVal == "Do not lock")
            {
                // <currentRevMark> holds the latest mark of the drawing sheet
                GetScheduleRevisionTableRow(drawingsheetid, ref currentRevMark);
            }


            string strFilterLine = string.Format(CultureInfo.InvariantCulture, "PageNo='{0}' AND DrawingSheetId='{1}'", pageno, drawingsheetid);

            foreach (MaterialDataSet.ScheduleLineRow dr in MmDataSet.ScheduleLine.Select(strFilterLine))
            {
                // Once any line on the page that has been visited so far is locked, IsPageLocked
                // stays true for the rest of the loop.
                if (!IsPageLocked) { IsPageLocked = dr.IsLockedLine; }
                string filterString = string.Format(CultureInfo.InvariantCulture, "LineNo='{0}' AND DrawingSheetId='{1}'", dr.LineNo, drawingsheetid);
                DataRow[] drsBarset = MmDataSet.ScheduleLineBarset.Select(filterString);
                DataRow[] drsTaperedBarset = MmDataSet.TaperedBarset.Select(filterString);
                if (drsBarset != null && drsTaperedBarset != null)
                {
                    if (drsBarset.Length != 0 || drsTaperedBarset.Length != 0)
                    {
                        // A line that holds tapered bars takes its revision data from its parent
                        // barset's line, found through BarsetLineNo on the first tapered row.
                        if (drsTaperedBarset.Length != 0)
                        {
                            MaterialDataSet.TaperedBarsetRow drTaperedBarset = (MaterialDataSet.TaperedBarsetRow)drsTaperedBarset[0];
                            filterString = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'", drawingsheetid, drTaperedBarset.BarsetLineNo);
                            drsBarset = MmDataSet.ScheduleLineBarset.Select(filterString);
                        }
                        foreach (MaterialDataSet.ScheduleLineBarsetRow dr1 in drsBarset)
                        {
                            // In "Show current" mode the result is the sheet's current mark if any
                            // barset row on the page carries it; otherwise it stays empty.
                            if (sRevHistoryDispVal == "Show current")
                            {
                                smaxrevision = dr1.RevisionLevel.ToString(CultureInfo.InvariantCulture);
                                if (currentRevMark == dr1.RevisionMark.ToString())
                                {
                                    sRevMark = dr1.RevisionMark.ToString();
                                }
                            }
                            else if (sRevHistoryDispVal == "Show all")
                            {
                                if (sRevMarkPagesDispVal == "Show issued")
                                {
                                    string tempScheduleSheetFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND SheetNo='{1}'", drawingsheetid, pageno);
                                    DataRow[] tempScheduleSheetRow = MmDataSet.ScheduleSheet.Select(tempScheduleSheetFilter);
                                    // In "Show issued" mode, three separate checks can each raise
                                    // the result: the page's ScheduleSheet row is locked, a locked
                                    // line has been met, or the "Do not lock" comparison below
                                    // holds. Each check keeps the mark with the highest level.
                                    if (tempScheduleSheetRow != null && tempScheduleSheetRow.Length > 0 && ((MaterialDataSet.ScheduleSheetRow)tempScheduleSheetRow[0]).IsLocked)
                                    {
                                            smaxrevision = dr1.RevisionLevel.ToString(CultureInfo.InvariantCulture);
                                            if (smaxrevision != null)
                                            {
                                                nrevision = Convert.ToInt32(smaxrevision, CultureInfo.InvariantCulture);
                                                if (nrevision > maxrev)
                                                {
                                                    maxrev = nrevision;
                                                    sRevMark = dr1.RevisionMark.ToString();
                                                }
                                            }
                                        }
                                // This check uses the locked state of the lines visited so far, so
                                // barset rows on an unlocked line that comes before the first
                                // locked line are not counted by it.
                                if (IsPageLocked)
                                {
                                            smaxrevision = dr1.RevisionLevel.ToString(CultureInfo.InvariantCulture);
                                            if (smaxrevision != null)
                                            {
                                                nrevision = Convert.ToInt32(smaxrevision, CultureInfo.InvariantCulture);
                                                if (nrevision > maxrev)
                                                {
                                                    maxrev = nrevision;
                                                    sRevMark = dr1.RevisionMark.ToString();
                                                }
                                            }
                                        }
                                    // The non-short-circuit OR together with the RevisionDifferent
                                    // flag means that once one row's mark differs from the current
                                    // mark, every later row on the page is also counted.
                                    if (sLockIssueVal == "Do not lock" && (((currentRevMark != dr1.RevisionMark.ToString()) | RevisionDifferent)))
                                    {
                                        RevisionDifferent = true;
                                        smaxrevision = dr1.RevisionLevel.ToString(CultureInfo.InvariantCulture);
                                        if (smaxrevision != null)
                                        {
                                            nrevision = Convert.ToInt32(smaxrevision, CultureInfo.InvariantCulture);
                                            if (nrevision > maxrev)
                                            {
                                                maxrev = nrevision;
                                                sRevMark = dr1.RevisionMark.ToString();
                                            }
                                        }
                                    }
                                }
                                else if (sRevMarkPagesDispVal == "Show all")
                                {
                                    // In "Show all" pages mode every barset row counts. For
                                    // example, rows at level 1 (B) and level 3 (D) give D.
                                    smaxrevision = dr1.RevisionLevel.ToString(CultureInfo.InvariantCulture);
                                    if (smaxrevision != null)
                                    {
                                        nrevision = Convert.ToInt32(smaxrevision, CultureInfo.InvariantCulture);
                                        if (nrevision > maxrev)
                                        {
                                            maxrev = nrevision;
                                            sRevMark = dr1.RevisionMark.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
