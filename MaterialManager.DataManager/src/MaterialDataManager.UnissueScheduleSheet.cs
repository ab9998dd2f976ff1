/*
 * Undoes schedule sheet issues in the shared in-memory MmDataSet and, unless IsUpdateInAction is
 * set, saves the touched tables. UnissueScheduleSheetR undoes the latest issue of one drawing
 * sheet. It first checks that every schedule page has a revision and none has a newer one. It then
 * works out each page's fallback revision, rewrites or deletes the page's current ScheduleRevision
 * row, unlocks lines as configured, and moves barset revision records back.
 * DeleteScheduleRevisionHistory clears all revision history of one sheet, optionally removing
 * struck-out lines. DeleteAllScheduleRevisionHistory runs it for each matching sheet of a drawing
 * file, and DeleteDrawingSheetRevisionHistory resets the drawing sheet's own revision. When
 * IsUpdateInAction is set, the changes stay in MmDataSet for the caller to save later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Material Data Manager - class which contains all DM functionality for AsaRDFileLoader and AsaMultilineSheetEditor
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// 17561&17541:To undo schedule revision changes for Drawing Sheet.
        /// </summary>
        /// <param name="drawingSheetId">Drawing sheet Id</param>
        /// <param name="revision">Mark Issue Sheet Revision</param>
        public void UnissueScheduleSheetR(int drawingSheetId, ref MmScheduleSheetRevision revision)
        {
            // Per-page arrays, indexed like schdSheetRows, hold what each page falls back to: its
            // issue type, its revision level, and whether its current ScheduleRevision row is
            // rewritten (true) or deleted (false). Elements not set by the fallback pass keep
            // their defaults: null, 0 and false.
            string[] issueType = null;
            Int16[] revisionLevel = null;
            bool[] revisionState = null;

            // sheetIssueLevel holds the sheet's revision level before the undo. highestIssueLevel
            // and sheetIssueType track the highest fallback level over all pages and are used when
            // no current revision is left afterwards.
            Int16 sheetIssueLevel = 0;
            string sheetIssueType = string.Empty;
            Int16 highestIssueLevel = 0;

            MmScheduleSheetRevision mmScheduleSheetRevision = new MmScheduleSheetRevision();

            // The local revision object is filled with the sheet's current revision. An empty
            // JobNumber means the sheet has no current revision, so the method returns before any
            // change or save.
            GetScheduleSheetCurrentRevision(drawingSheetId, ref mmScheduleSheetRevision);

            if (string.IsNullOrEmpty(mmScheduleSheetRevision.JobNumber))
            {
                return;
            }

            // Selects the sheet's schedule pages for the job, sorted by job, revision level and
            // sheet number. The per-page arrays below follow this order.
            string filterExpr = string.Format(CultureInfo.InvariantCulture,"DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            DataRow[] schdSheetRows = MmDataSet.ScheduleSheet.Select(filterExpr, "JobNumber,RevisionLevel,SheetNo");

            if (!(schdSheetRows == null || schdSheetRows.Length == 0))
            {
                // Validation pass one: every page must have at least one ScheduleRevision row. Any
                // page without one aborts the undo with MmException before anything is changed.
                foreach (MaterialDataSet.ScheduleSheetRow schdSheetRow in schdSheetRows)
                {
                    string filter = string.Format(CultureInfo.InvariantCulture,
                        "DrawingSheetId='{0}' AND JobNumber='{1}' AND SheetNo='{2}'",
                        schdSheetRow.DrawingSheetId, Constants.StrJobNumber, DoubleQuotes(schdSheetRow.SheetNo));
                    DataRow[] scheduleRevisionRows = MmDataSet.ScheduleRevision.Select(filter);
                    if (scheduleRevisionRows == null || scheduleRevisionRows.Length == 0)
                    {
                        throw new MmException(string.Format(CultureInfo.InvariantCulture,
                            "Drawing Sheet with ID {0} with ScheduleSheetNo {1} has not been issued." +
                            "Unissue operation can not be done.", drawingSheetId, schdSheetRow.SheetNo));
                    }
                }
                // Validation pass two: a revision row one level above a page's current level
                // counts as an edit made after the issue. For example, a page at level 2 with a
                // row at level 3 aborts the undo. Both passes finish before any row is changed, so
                // a refusal leaves the data set untouched.
                foreach (MaterialDataSet.ScheduleSheetRow schdSheetRow in schdSheetRows)
                {
                    if (MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                        drawingSheetId, schdSheetRow.JobNumber,
                        (short)(schdSheetRow.RevisionLevel + 1),
                        schdSheetRow.SheetNo) != null)
                    {
                        throw new MmException(string.Format(CultureInfo.InvariantCulture,
                            "Drawing Sheet with ID {0} with Schedule Sheet {1} has been edited after issue." +
                            "Unissue operation can not be done.", drawingSheetId, schdSheetRow.SheetNo));
                    }
                }
                // The pre-undo level is kept here. Later steps use it to find line barsets and
                // barset revision records that belong to the issue being undone.
                sheetIssueLevel = mmScheduleSheetRevision.RevisionLevel;
                issueType = new string[schdSheetRows.Length];
                revisionLevel = new Int16[schdSheetRows.Length];
                revisionState = new bool[schdSheetRows.Length];
                // Fallback pass: for each page, reads its revision rows and fills the arrays
                // without changing any row.
                for (int intCount = 0; intCount < schdSheetRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleSheetRow schdSheetRow = (MaterialDataSet.ScheduleSheetRow)schdSheetRows[intCount];
                    string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND SheetNo='{1}'", drawingSheetId, DoubleQuotes(schdSheetRow.SheetNo));

                    // This filter has no JobNumber, so revision rows of any job for this sheet and
                    // page are read, in ascending RevisionLevel order.
                    DataRow[] revisionRows = MmDataSet.ScheduleRevision.Select(filter, "RevisionLevel");
                    MaterialDataSet.ScheduleRevisionRow mmScheduleRevisionRow = (MaterialDataSet.ScheduleRevisionRow)MmDataSet.ScheduleRevision.NewRow();
                    // With several revisions, the second-to-last row is the previous issue. For
                    // example, with levels 0, 1 and 2, index Length-2 gives level 1 and that row's
                    // issue type. The current row is then kept and rewritten to the level after
                    // the previous one.
                    if (revisionRows != null && revisionRows.Length > 1)
                    {

                        mmScheduleRevisionRow = (MaterialDataSet.ScheduleRevisionRow)revisionRows[revisionRows.Length - 2];
                        revisionLevel[intCount] = mmScheduleRevisionRow.RevisionLevel;
                        issueType[intCount] = mmScheduleRevisionRow.IssueType;
                        revisionState[intCount] = true;
                    }
                    else if (revisionRows != null && revisionRows.Length == 1)
                    {
                        mmScheduleRevisionRow = (MaterialDataSet.ScheduleRevisionRow)revisionRows[0];
                        if (mmScheduleRevisionRow.RevisionLevel == 0)
                        {
                            issueType[intCount] = string.Empty;
                            revisionLevel[intCount] = 0;
                        }
                        else if (mmScheduleRevisionRow.RevisionLevel <= schdSheetRow.RevisionLevel &&
                            mmScheduleRevisionRow.RevisionLevel > 0)
                        {
                            // The level is compared as a quoted literal against revisions of any
                            // page of the sheet. The descending sort puts the highest lower
                            // revision first.
                            string str = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel<'{1}'", drawingSheetId, mmScheduleRevisionRow.RevisionLevel);
                            DataRow[] mlRows = MmDataSet.ScheduleRevision.Select(str, "JobNumber,RevisionLevel DESC");
                            if (mlRows != null && mlRows.Length != 0)
                            {
                                // Only the first page reads mlRows. Each later page copies the
                                // fallback already chosen for the page before it. For example, if
                                // mlRows holds levels 2 and 1, page 0 falls back to level 2 and
                                // its issue type.
                                if (intCount != 0)
                                {
                                    issueType[intCount] = issueType[intCount - 1];
                                    revisionLevel[intCount] = revisionLevel[intCount - 1];
                                }
                                else
                                {
                                    MaterialDataSet.ScheduleRevisionRow sttr = (MaterialDataSet.ScheduleRevisionRow)mlRows[0];
                                    issueType[intCount] = sttr.IssueType;
                                    revisionLevel[intCount] = sttr.RevisionLevel;
                                }
                            }
                            else
                            {
                                issueType[intCount] = string.Empty;
                                revisionLevel[intCount] = 0;
                            }
                        }
                        // False marks the page's single revision row for deletion in the next
                        // pass.
                        revisionState[intCount] = false;
                    }
                    // Because the comparison is <=, ties replace the held values. The last page
                    // with the highest fallback level sets sheetIssueType, and if every level is
                    // 0, the last page's type wins.
                    if (highestIssueLevel <= revisionLevel[intCount])
                    {
                        highestIssueLevel = revisionLevel[intCount];
                        sheetIssueType = issueType[intCount];
                    }
                }
                // Apply pass: rewrites or deletes the revision row of each page, unlocks lines if
                // the page was issued, then lowers the page's status, type and level.
                for (int intCount = 0; intCount < schdSheetRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleSheetRow schdSheetRow = (MaterialDataSet.ScheduleSheetRow)schdSheetRows[intCount];
                    // Finds the revision row at the page's current, still unchanged level. The
                    // delete branch checks it for null; the rewrite branch uses it directly.
                    MaterialDataSet.ScheduleRevisionRow schdRevRow = MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                                    drawingSheetId, Constants.StrJobNumber, (short)schdSheetRow.RevisionLevel, schdSheetRow.SheetNo);
                    if (revisionState[intCount] == true)
                    {
                        // The kept row moves to the previous level plus one, and its stage and
                        // mark are recomputed for the previous issue type. For example, with a
                        // previous level of 1 and type A, the row becomes level 2 with the stage
                        // and mark for level 2 of type A.
                        schdRevRow.RevisionStage = GetSchduleRevisionStage(drawingSheetId, issueType[intCount],
                           revisionLevel[intCount] + 1);
                        schdRevRow.RevisionLevel = (short)(revisionLevel[intCount] + 1);
                        string strRevisionMark = string.Empty;
                        strRevisionMark = GetScheduleRevisionMark(drawingSheetId,
                            (int)schdRevRow.RevisionLevel,
                            issueType[intCount]);
                        schdRevRow.RevisionMark = strRevisionMark;
                        schdRevRow.IssueType = issueType[intCount];
                    }
                    else if (schdRevRow != null)
                    {
                        // Delete only marks the row. It is removed from storage by the Update
                        // calls at the end.
                        schdRevRow.Delete();
                    }
                    // Only pages whose status is ISSUED or higher carry issue locks to undo.
                    if (schdSheetRow.IssueStatus >= (short)EstimateIssueStatus.ISSUED)
                    {
                        string nodePath = null;
                        string attribName = "UserVal";
                        // The lock mode comes from the UserVal attribute of the
                        // IssueRevision/LockIssue configuration node. If no value is found,
                        // nothing is unlocked.
                        nodePath = MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
                        string lockType = MmConfigManager.GetAttribConfigValue(nodePath, attribName);

                        if (lockType != null)
                        {
                            // In page-lock mode, only a page with exactly the ISSUED status is
                            // unlocked. Other statuses at or above it keep IsLocked.
                            if (lockType.Equals("Lock issued pages"))
                            {
                                if (schdSheetRow.IssueStatus ==
                                    (short)EstimateIssueStatus.ISSUED)
                                {
                                    schdSheetRow.IsLocked = false;
                                }
                            }
                            else if (lockType.Equals("Lock issued lines"))
                            {

                                // In line-lock mode, this selects the page's line barsets at the
                                // page's current level. That level is lowered only at the end of
                                // this iteration, so this filter must run first.
                                string scheduleLineFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND SheetNo='{2}' AND RevisionLevel='{3}'",
                                                               drawingSheetId, schdSheetRow.JobNumber, schdSheetRow.SheetNo, schdSheetRow.RevisionLevel);
                                DataRow[] schdLBbarsetRows = MmDataSet.ScheduleLineBarset.Select(scheduleLineFilter);
                                ArrayList scheduleLines = null;
                                if (schdLBbarsetRows != null && schdLBbarsetRows.Length >= 1)
                                {//To get the page number and increment the page number with the unissued lines.
                                    // GetFirstandLastScheduleLineNo fills scheduleLines with
                                    // ordered line numbers. Numbers whose barsets stay in other
                                    // revisions are removed below, and what is left bounds the
                                    // range query after the loop.
                                    GetFirstandLastScheduleLineNo(schdLBbarsetRows, ref scheduleLines);
                                }
                                foreach (MaterialDataSet.ScheduleLineBarsetRow schdLBrow in schdLBbarsetRows)
                                {
                                    bool blnIsNewBarmark = false;
                                    string barsetId = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND BarsetId='{1}'", drawingSheetId, schdLBrow.BarsetId);
                                    // A barset with more than one BarsetScheduleSheetRevision row
                                    // on this sheet is still part of another revision. Its lines
                                    // stay locked, and its ordered line number is removed from
                                    // scheduleLines in the else branch.
                                    DataRow[] bssrRows = MmDataSet.BarsetScheduleSheetRevision.Select(barsetId);
                                    if (!(bssrRows != null && bssrRows.Length > 1))
                                    {
                                        StringBuilder deleteScheduleLineQry = new StringBuilder();
                                        // The placeholders are reversed: {1} is the sheet id and
                                        // {0} the line number. The query matches the line itself
                                        // and any line pinned to it.
                                        deleteScheduleLineQry.AppendFormat(CultureInfo.InvariantCulture, "DrawingSheetId='{1}' AND (LineNo='{0}' OR PinnedLineNo='{0}')", schdLBrow.LineNo, drawingSheetId);
                                        DataRow[] dataRows = MmDataSet.ScheduleLine.Select(deleteScheduleLineQry.ToString());
                                        if (dataRows != null && dataRows.Length != 0)
                                        {

                                            foreach (MaterialDataSet.ScheduleLineRow drow in dataRows)
                                            {
                                                // Range types "3", "12" and "13" unlock diagram
                                                // blocks and, further down, tapered lines. All other
                                                // types take the branch at the else, which unlocks
                                                // only the matched lines.
                                                if (schdLBrow.TypeOfRange == "3"
                                                    || schdLBrow.TypeOfRange == "12" || schdLBrow.TypeOfRange == "13")
                                                {

                                                    if (drow.IsDiagramLine == true)
                                                    {
                                                        // A diagram line unlocks a block running from its
                                                        // ordered line through its extended rows plus 3 more
                                                        // lines. For example, OrderedLineNo 40 with 2
                                                        // extended rows unlocks 40 to 45.
                                                        int lastDiagramLineNo = drow.OrderedLineNo + ExtendedBarmarkUtility.ExtdRowsCountValue(drow) + 3;
                                                        for (int lineNo = drow.OrderedLineNo; lineNo <= lastDiagramLineNo; lineNo++)
                                                        {
                                                            StringBuilder delFilterQry = new StringBuilder();
                                                            delFilterQry.AppendFormat(CultureInfo.InvariantCulture, "OrderedLineNo='{0}' AND DrawingSheetId='{1}'",
                                                                                        lineNo, drow.DrawingSheetId);
                                                            DataRow[] mlRows = MmDataSet.ScheduleLine.Select(delFilterQry.ToString());
                                                            if (mlRows != null && mlRows.Length != 0)
                                                            {
                                                                foreach (MaterialDataSet.ScheduleLineRow mlRow in mlRows)
                                                                {
                                                                    mlRow.IsLockedLine = false;
                                                                    lineNo = mlRow.OrderedLineNo;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (drow.IsDiagramLine == false)
                                                    {
                                                        //Check if previous ScheduleLineBarset has revision level less than current schedule line revision level.
                                                        string deleteSLBarsetQry = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{1}' AND LineNo='{0}'", drow.LineNo, drawingSheetId);
                                                        // Rows of this line with different revision levels
                                                        // set blnIsNewBarmark, and the line then stays
                                                        // locked. The flag is not reset between lines, so
                                                        // once it is set, later lines of the same barset
                                                        // also stay locked.
                                                        DataRow[] slbRows = MmDataSet.ScheduleLineBarset.Select(deleteSLBarsetQry);
                                                        if (slbRows != null && slbRows.Length != 0)
                                                        {
                                                            foreach (MaterialDataSet.ScheduleLineBarsetRow slbrow in slbRows)
                                                            {
                                                                if (((MaterialDataSet.ScheduleLineBarsetRow)slbRows[0]).RevisionLevel != slbrow.RevisionLevel)
                                                                {
                                                                    blnIsNewBarmark = true;
                                                                }
                                                            }
                                                        }
                                                        if (!blnIsNewBarmark)
                                                        {
                                                            // Extended rows are unlocked by
                                                            // RemoveLockedLinesForExtdRows before the line's own
                                                            // IsLockedLine is cleared.
                                                            if (ExtendedBarmarkUtility.ExtdRowsCountValue(drow) > 0)
                                                            {
                                                                RemoveLockedLinesForExtdRows(drow.ExtdRowsCount, drow.OrderedLineNo, drow.DrawingSheetId);
                                                            }
                                                            drow.IsLockedLine = false;
                                                        }
                                                    }
                                                }
                                                if (schdLBrow.TypeOfRange == "3" || schdLBrow.TypeOfRange == "12"
                                                    || schdLBrow.TypeOfRange == "13")
                                                {
                                                    // For these range types, each tapered barset of the
                                                    // barset whose base line (BarsetLineNo) is unlocked
                                                    // gets its own lines and pinned lines unlocked,
                                                    // along with their extended rows. The base line
                                                    // lookup result is used without a null check.
                                                    string barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", schdLBrow.BarsetId);
                                                    DataRow[] taperedRows = MmDataSet.TaperedBarset.Select(barsetFilter);
                                                    if (taperedRows != null && taperedRows.Length != 0)
                                                    {
                                                        foreach (MaterialDataSet.TaperedBarsetRow taperedRow in taperedRows)
                                                        {
                                                            if (!MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, taperedRow.JobNumber, taperedRow.BarsetLineNo).IsLockedLine)
                                                            {
                                                                StringBuilder deleteTaperedQry = new StringBuilder();
                                                                deleteTaperedQry.AppendFormat(CultureInfo.InvariantCulture, "DrawingSheetId='{1}' AND (LineNo='{0}' OR PinnedLineNo='{0}')", taperedRow.LineNo, taperedRow.DrawingSheetId);
                                                                DataRow[] drows = MmDataSet.ScheduleLine.Select(deleteTaperedQry.ToString());
                                                                if (drows != null && drows.Length != 0)
                                                                {

                                                                    foreach (MaterialDataSet.ScheduleLineRow taperRow in drows)
                                                                    {
                                                                        if (ExtendedBarmarkUtility.ExtdRowsCountValue(taperRow) > 0)
                                                                        {
                                                                            RemoveLockedLinesForExtdRows(taperRow.ExtdRowsCount, taperRow.OrderedLineNo, taperRow.DrawingSheetId);
                                                                        }
                                                                        taperRow.IsLockedLine = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This reruns the same line query as above. The
                                                    // diagram and non-diagram handling matches the range
                                                    // branch, except that the barset check filters on
                                                    // schdLBrow.LineNo instead of the matched line's
                                                    // LineNo.
                                                    DataRow[] scRows = MmDataSet.ScheduleLine.Select(deleteScheduleLineQry.ToString());
                                                    if (scRows != null && scRows.Length != 0)
                                                    {

                                                        foreach (MaterialDataSet.ScheduleLineRow sscRow in scRows)
                                                        {
                                                            if (sscRow.IsDiagramLine == true)
                                                            {
                                                                int lastDiagramLineNo = sscRow.OrderedLineNo + ExtendedBarmarkUtility.ExtdRowsCountValue(sscRow) + 3;
                                                                for (int lineNo = sscRow.OrderedLineNo; lineNo <= lastDiagramLineNo; lineNo++)
                                                                {
                                                                    StringBuilder delFilterQry = new StringBuilder();
                                                                    delFilterQry.AppendFormat(CultureInfo.InvariantCulture, "OrderedLineNo='{0}' AND DrawingSheetId='{1}'",
                                                                                lineNo, sscRow.DrawingSheetId);
                                                                    DataRow[] mlRows = MmDataSet.ScheduleLine.Select(delFilterQry.ToString());
                                                                    if (mlRows != null && mlRows.Length != 0)
                                                                    {

                                                                        foreach (MaterialDataSet.ScheduleLineRow mlRow in mlRows)
                                                                        {
                                                                            mlRow.IsLockedLine = false;
                                                                            lineNo = mlRow.OrderedLineNo;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (sscRow.IsDiagramLine == false)
                                                            {
                                                                //Check if previous ScheduleLineBarset has revision level less than current schedule line revision level.
                                                                string deleteScheduleLineBarsetQry = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{1}' AND LineNo='{0}'", schdLBrow.LineNo, drawingSheetId);
                                                                DataRow[] linesRow = MmDataSet.ScheduleLineBarset.Select(deleteScheduleLineBarsetQry.ToString());
                                                                if (linesRow != null && linesRow.Length != 0)
                                                                {
                                                                    foreach (MaterialDataSet.ScheduleLineBarsetRow linesRowSlb in linesRow)
                                                                    {
                                                                        if (((MaterialDataSet.ScheduleLineBarsetRow)linesRow[0]).RevisionLevel != linesRowSlb.RevisionLevel)
                                                                        {
                                                                            blnIsNewBarmark = true;
                                                                        }
                                                                    }
                                                                }
                                                                if (!blnIsNewBarmark)
                                                                {
                                                                    if (ExtendedBarmarkUtility.ExtdRowsCountValue(sscRow) > 0)
                                                                    {
                                                                        RemoveLockedLinesForExtdRows(sscRow.ExtdRowsCount, sscRow.OrderedLineNo, sscRow.DrawingSheetId);
                                                                    }
                                                                    sscRow.IsLockedLine = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a barset still in another revision, its line's
                                        // ordered number comes out of scheduleLines.
                                        // ArrayList.Remove drops the first equal entry and does
                                        // nothing if there is none.
                                        MaterialDataSet.ScheduleLineRow scheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, schdLBrow.JobNumber, schdLBrow.LineNo);
                                        scheduleLines.Remove(scheduleLineRow.OrderedLineNo);
                                    }
                                }
                                //To delete unused page numbers after unissue.
                                if (schdLBbarsetRows.Length >= 1 && scheduleLines.Count > 0)
                                {
                                    // Builds a range filter from the remaining numbers. The first
                                    // number becomes a lower bound and each later one an upper
                                    // bound. For example, [12, 30] gives "OrderedLineNo>='12' AND
                                    // OrderedLineNo<='30'". PageNo is matched against the page's
                                    // sheet number.
                                    int[] asscheduleLines = new int[scheduleLines.Count];
                                    scheduleLines.CopyTo(asscheduleLines);

                                    string deleteUnasuedPagesQry = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND PageNo='{2}' AND OrderedLineNo>=",
                                        drawingSheetId, schdSheetRow.JobNumber, schdSheetRow.SheetNo);
                                    for (int five = 0; five < asscheduleLines.Length; five++)
                                    {
                                        deleteUnasuedPagesQry += string.Format(CultureInfo.InvariantCulture, "'{0}'", asscheduleLines[five]);
                                        if (five != asscheduleLines.Length - 1)
                                        {
                                            deleteUnasuedPagesQry += " AND OrderedLineNo<=";
                                        }
                                    }
                                    deleteUnasuedPagesQry = deleteUnasuedPagesQry.TrimEnd(",".ToCharArray());
                                    // Selects the page's lines that fall inside the range.
                                    DataRow[] unusedPages = MmDataSet.ScheduleLine.Select(deleteUnasuedPagesQry.ToString());
                                    if (unusedPages != null && unusedPages.Length != 0)
                                    {
                                        foreach (MaterialDataSet.ScheduleLineRow schdLnRow in unusedPages)
                                        {
                                            // A line in the range is unlocked only when all its
                                            // line barset rows share one revision level and that
                                            // level equals sheetIssueLevel, the issue being
                                            // undone. Its extended rows are unlocked with it.
                                            string slbFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{1}' AND LineNo='{0}'", schdLnRow.LineNo, drawingSheetId);
                                            DataRow[] slbRows = MmDataSet.ScheduleLineBarset.Select(slbFilter);
                                            bool blnSlbFilter = false;
                                            if (slbRows != null && slbRows.Length != 0)
                                            {
                                                foreach (MaterialDataSet.ScheduleLineBarsetRow slbRow in slbRows)
                                                {
                                                    if (((MaterialDataSet.ScheduleLineBarsetRow)slbRows[0]).RevisionLevel != slbRow.RevisionLevel)
                                                    {
                                                        blnSlbFilter = true;
                                                    }
                                                }
                                                if (!blnSlbFilter && ((MaterialDataSet.ScheduleLineBarsetRow)slbRows[0]).RevisionLevel == sheetIssueLevel)
                                                {
                                                    if (ExtendedBarmarkUtility.ExtdRowsCountValue(schdLnRow) > 0)
                                                    {
                                                        RemoveLockedLinesForExtdRows(schdLnRow.ExtdRowsCount, schdLnRow.OrderedLineNo, schdLnRow.DrawingSheetId);
                                                    }
                                                    schdLnRow.IsLockedLine = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Status steps back: ISSUED becomes NOT_ISSUED and ISSUED_WITH_ADDITIONS
                    // becomes ADDITIONS; other statuses stay. The page then takes its fallback
                    // type and level. This comes after the lock handling because that step filters
                    // on the old level.
                    if (schdSheetRow.IssueStatus == (short)EstimateIssueStatus.ISSUED)
                    {
                        schdSheetRow.IssueStatus = (short)EstimateIssueStatus.NOT_ISSUED;
                    }
                    else if (schdSheetRow.IssueStatus == (short)EstimateIssueStatus.ISSUED_WITH_ADDITIONS)
                    {
                        schdSheetRow.IssueStatus = (short)EstimateIssueStatus.ADDITIONS;
                    }
                    schdSheetRow.IssueType = issueType[intCount];
                    schdSheetRow.RevisionLevel = revisionLevel[intCount];
                }

                try
                {
                    // Re-reads the current revision after the rows above were rewritten or
                    // deleted. If none is left (empty JobNumber) or the read throws MmException,
                    // the highest page fallback supplies the issue type and level used for
                    // barsets.
                    GetScheduleSheetCurrentRevision(drawingSheetId, ref mmScheduleSheetRevision);
                    if (string.IsNullOrEmpty(mmScheduleSheetRevision.JobNumber))
                    {
                        mmScheduleSheetRevision.IssueType = sheetIssueType;
                        mmScheduleSheetRevision.RevisionLevel = highestIssueLevel;
                    }
                }
                catch (MmException)
                {
                    mmScheduleSheetRevision.IssueType = sheetIssueType;
                    mmScheduleSheetRevision.RevisionLevel = highestIssueLevel;
                }

                // For each barset of the sheet, finds its BarsetScheduleSheetRevision row at the
                // undone level and the line barset on its line.
                string scheduleRevisionFilter = string.Format(CultureInfo.InvariantCulture,
                               "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
                foreach (MaterialDataSet.BarsetRow barsetRow in MmDataSet.Barset.Select(scheduleRevisionFilter))
                {
                    //look for the barset revision at the match pair
                    MaterialDataSet.BarsetScheduleSheetRevisionRow barsetSSRRow = null;
                    string filterBSSR = string.Format(CultureInfo.InvariantCulture,
                      "BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND RevisionLevel='{3}'",
                      DoubleQuotes(barsetRow.BarsetId), barsetRow.DrawingSheetId, barsetRow.JobNumber, sheetIssueLevel);
                    DataRow[] bssrRows = MmDataSet.BarsetScheduleSheetRevision.Select(filterBSSR);
                    if (bssrRows != null && bssrRows.Length != 0)
                    {
                        barsetSSRRow = (MaterialDataSet.BarsetScheduleSheetRevisionRow)bssrRows[0];
                    }
                    //Look for the schedule Line Bar Barset at the match pair
                    MaterialDataSet.ScheduleLineBarsetRow schLinebarsetRow =
                        MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetRow.BarsetId, barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);

                    // If the barset has a record at the undone level and no revision remains, the
                    // record is deleted. Otherwise it moves to the remaining level plus one with
                    // that revision's type, and the barset takes the remaining level and type. For
                    // example, with remaining level 1 type B, the record becomes level 2 and the
                    // barset level 1.
                    if (barsetSSRRow != null && barsetSSRRow.RevisionLevel == sheetIssueLevel) //match pair found
                    {
                        if (string.IsNullOrEmpty(mmScheduleSheetRevision.JobNumber))
                        {
                            barsetSSRRow.Delete();
                        }
                        else
                        {
                            barsetSSRRow.IssueType = mmScheduleSheetRevision.IssueType;
                            barsetSSRRow.RevisionLevel = mmScheduleSheetRevision.RevisionLevel + 1;
                        }
                        barsetRow.IssueType = mmScheduleSheetRevision.IssueType;
                        barsetRow.RevisionLevel = mmScheduleSheetRevision.RevisionLevel;

                        // The matching line barset is cleared to level 0 with no type or mark. If
                        // a revision remains, it instead gets the remaining level plus one, that
                        // revision's type, and a mark recomputed for that level.
                        if (schLinebarsetRow != null)
                        {
                            if (string.IsNullOrEmpty(mmScheduleSheetRevision.JobNumber))
                            {
                                schLinebarsetRow.IssueType = string.Empty;
                                schLinebarsetRow.RevisionLevel = 0;
                                schLinebarsetRow.RevisionMark = string.Empty;
                            }
                            else
                            {
                                schLinebarsetRow.RevisionLevel = (short)(mmScheduleSheetRevision.RevisionLevel + 1);

                                string strRevisionMark = string.Empty;
                                strRevisionMark = GetScheduleRevisionMark(schLinebarsetRow.DrawingSheetId,
                                    (int)schLinebarsetRow.RevisionLevel,
                                    mmScheduleSheetRevision.IssueType);

                                schLinebarsetRow.IssueType = mmScheduleSheetRevision.IssueType;
                                schLinebarsetRow.RevisionMark = strRevisionMark;
                            }
                        }
                    }
                    else
                    {
                        // If no record exists at the undone level, a barset whose only record sits
                        // exactly one level above the barset's own level loses that record. For
                        // example, a barset at level 1 with a lone record at level 2 has it
                        // deleted.
                        string filterBarsetSSR = string.Format(CultureInfo.InvariantCulture,
                        "BarsetId='{0}' AND DrawingSheetId='{1}'", DoubleQuotes(barsetRow.BarsetId), barsetRow.DrawingSheetId);
                        DataRow[] bssRows = MmDataSet.BarsetScheduleSheetRevision.Select(filterBarsetSSR);
                        if (bssRows != null && bssRows.Length == 1)
                        {
                            MaterialDataSet.BarsetScheduleSheetRevisionRow barScheduleSheetRevRow =
                                (MaterialDataSet.BarsetScheduleSheetRevisionRow)bssRows[0];
                            if (barScheduleSheetRevRow.RevisionLevel == (barsetRow.RevisionLevel + 1))
                            {
                                barScheduleSheetRevRow.Delete();
                            }
                        }
                    }
                }
            }
            // This runs even when the sheet had no pages. Once the sheet no longer counts as
            // issued, its report header revision lines are removed.
            if (!IsScheduleSheetIssued(drawingSheetId))
            {
                DeleteReportHeaderRevisionLines(drawingSheetId);
            }
            // When a batch update is running, the changes stay in MmDataSet for the caller to
            // save. Otherwise each touched table is written back.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleRevisionTable();
                MmDataSet.UpdateScheduleSheetTable();
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// To Delete all unissued revision lines from all DrawingSheet and all DrawingSheet History
        /// </summary>
        /// <param name="drawingSheetId">Drawing sheet Id</param>
        /// <param name="deleteStrikeOuts">bool value to determine the strike lines deletion</param>
        public void DeleteScheduleRevisionHistory(int drawingSheetId, bool deleteStrikeOuts)
        {
            // Removes struck-out lines when deleteStrikeOuts is set, and clears every revision
            // mark, level and issue type of the unstruck ones for the drawing sheet. Then it tidies
            // blank lines and page layout and saves, unless a batch update is running.
            MaterialDataSet.ScheduleLineBarsetDataTable schLineBarsetTable = MmDataSet.ScheduleLineBarset;
            // Local aliases of the shared MmDataSet tables. All changes below go into MmDataSet.
            MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
            MaterialDataSet.TaperedBarsetDataTable taperedTable = MmDataSet.TaperedBarset;
            MaterialDataSet.BarsetScheduleSheetRevisionDataTable barsetSchdSheetRevTable = MmDataSet.BarsetScheduleSheetRevision;

            MaterialDataSet.ScheduleRevisionDataTable schdRevisionTable = MmDataSet.ScheduleRevision;
            MaterialDataSet.ScheduleSheetDataTable schdSheetTable = MmDataSet.ScheduleSheet;

            // The bool is formatted as True, so the filter matches rows with IsStriked set. Struck
            // line barsets and tapered rows are selected before any row changes.
            string strikeFilterExpr = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND IsStriked='{2}'",
                drawingSheetId, Constants.StrJobNumber, true);
            DataRow[] scheduleLinesBarsetRows = schLineBarsetTable.Select(strikeFilterExpr);
            DataRow[] taperedRows = taperedTable.Select(strikeFilterExpr);
            // The line number is read before Delete because a deleted DataRow's current values can
            // no longer be read. DeleteStrikedScheduleLineBarset then gets that line number.
            if (deleteStrikeOuts && taperedRows != null && taperedRows.Length != 0)
            {
                for (int intCount = 0; intCount < taperedRows.Length; intCount++)
                {
                    MaterialDataSet.TaperedBarsetRow taperedRow = (MaterialDataSet.TaperedBarsetRow)taperedRows[intCount];
                    Int32 lineNumber = taperedRow.LineNo;
                    taperedRow.Delete();
                    DeleteStrikedScheduleLineBarset(drawingSheetId, lineNumber);
                }
            }
            // Struck line barsets get the same treatment: the line number is saved, the row is
            // deleted, and the struck line is removed by line number.
            if (deleteStrikeOuts && scheduleLinesBarsetRows != null && scheduleLinesBarsetRows.Length != 0)
            {

                for (int intCount = 0; intCount < scheduleLinesBarsetRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleLineBarsetRow schLine = (MaterialDataSet.ScheduleLineBarsetRow)scheduleLinesBarsetRows[intCount];
                    Int32 lineNumber = schLine.LineNo;
                    schLine.Delete();
                    DeleteStrikedScheduleLineBarset(drawingSheetId, lineNumber);
                }
            }
            //Removes  barsetScheduleSheetRevision for  all DrawingSheet unissue operation.
            string barsetScheduleSheetRevQFilter = string.Format(CultureInfo.InvariantCulture,
                          "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            // Every barset revision record of the sheet is deleted, whatever the deleteStrikeOuts
            // flag is.
            DataRow[] barsetSchdSheetRevRows = barsetSchdSheetRevTable.Select(barsetScheduleSheetRevQFilter);
            if (barsetSchdSheetRevRows != null && barsetSchdSheetRevRows.Length != 0)
            {
                for (int intCount = 0; intCount < barsetSchdSheetRevRows.Length; intCount++)
                {
                    MaterialDataSet.BarsetScheduleSheetRevisionRow barsetSchdSheetRevRow
                        = (MaterialDataSet.BarsetScheduleSheetRevisionRow)barsetSchdSheetRevRows[intCount];
                    barsetSchdSheetRevRow.Delete();
                }
            }
            //All ScheduleLineBarset unissue operation
            string scheduleLinesBarsetQFilter = string.Format(CultureInfo.InvariantCulture,
                          "DrawingSheetId='{0}' AND JobNumber='{1}'",
                          drawingSheetId, Constants.StrJobNumber);
            DataRow[] scheduleLineBarsetRows = schLineBarsetTable.Select(scheduleLinesBarsetQFilter);
            // With deleteStrikeOuts set, these selects run after the struck rows above are
            // deleted. By default DataTable.Select skips deleted rows, so those rows are not met
            // again here.
            DataRow[] taperedBarsetRows = taperedTable.Select(scheduleLinesBarsetQFilter);
            DataRow[] barsetRows = barsetTable.Select(scheduleLinesBarsetQFilter);
            if (taperedBarsetRows != null && taperedBarsetRows.Length != 0)
            {
                for (int intCount = 0; intCount < taperedBarsetRows.Length; intCount++)
                {
                    MaterialDataSet.TaperedBarsetRow taperedRow = (MaterialDataSet.TaperedBarsetRow)taperedBarsetRows[intCount];
                    if (taperedRow.IsStriked == false)
                    {
                        // Non-struck tapered rows only lose their mark. Struck ones are deleted
                        // along with their line barset when deleteStrikeOuts is set.
                        taperedRow.RevisionMark = string.Empty;
                    }
                    else if (deleteStrikeOuts)
                    {
                        Int32 lineNumber = taperedRow.LineNo;
                        taperedRow.Delete();
                        DeleteStrikedScheduleLineBarset(drawingSheetId, lineNumber);
                    }
                }
            }
            // Unstruck line barsets go back to level 0 with no mark or type. Struck ones are
            // deleted only when deleteStrikeOuts is set and are otherwise left as they are.
            if (scheduleLineBarsetRows != null && scheduleLineBarsetRows.Length != 0)
            {
                for (int intCount = 0; intCount < scheduleLineBarsetRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)scheduleLineBarsetRows[intCount];
                    if (scheduleLineBarsetRow.IsStriked == false)
                    {
                        scheduleLineBarsetRow.RevisionLevel = 0;
                        scheduleLineBarsetRow.RevisionMark = string.Empty;
                        scheduleLineBarsetRow.IssueType = string.Empty;
                    }
                    else if (deleteStrikeOuts)
                    {
                        Int32 lineNumber = scheduleLineBarsetRow.LineNo;
                        scheduleLineBarsetRow.Delete();
                        DeleteStrikedScheduleLineBarset(drawingSheetId, lineNumber);
                    }
                }
            }
            // Unstruck barsets get level 0 and no issue type. A struck barset, when
            // deleteStrikeOuts is set, first loses its ReleasedBarset rows for the same barset and
            // job, then is deleted itself.
            if (barsetRows != null && barsetRows.Length != 0)
            {
                for (int intCount = 0; intCount < barsetRows.Length; intCount++)
                {
                    MaterialDataSet.BarsetRow barsetRow = (MaterialDataSet.BarsetRow)barsetRows[intCount];
                    if (barsetRow.IsStriked == false)
                    {
                        barsetRow.RevisionLevel = 0;
                        barsetRow.IssueType = string.Empty;
                    }
                    else if (deleteStrikeOuts)
                    {
                        //Updates ReleasedBarset table if it has Striked barsets
                        string releaseFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'", DoubleQuotes(barsetRow.BarsetId), barsetRow.JobNumber);
                        DataRow[] releasedRows = MmDataSet.ReleasedBarset.Select(releaseFilter);
                        if (releasedRows != null && releasedRows.Length != 0)
                        {
                            for (int intCount1 = 0; intCount1 < releasedRows.Length; intCount1++)
                            {
                                MaterialDataSet.ReleasedBarsetRow releasedBarset
                                    = (MaterialDataSet.ReleasedBarsetRow)releasedRows[intCount1];
                                releasedBarset.Delete();
                            }
                        }
                        barsetRow.Delete();
                    }
                }
            }
            string scheduleRevisionFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'",
               drawingSheetId, Constants.StrJobNumber);
            // Deleting every ScheduleRevision row of the sheet removes all issue records. Later
            // checks then treat the sheet as never issued.
            DataRow[] removeScheduleRevRows = schdRevisionTable.Select(scheduleRevisionFilter);
            if (removeScheduleRevRows != null && removeScheduleRevRows.Length != 0)
            {
                for (int intCount = 0; intCount < removeScheduleRevRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleRevisionRow scheduleRevRow =
                        (MaterialDataSet.ScheduleRevisionRow)removeScheduleRevRows[intCount];
                    scheduleRevRow.Delete();
                }
            }
            //Unissue for Schedule Sheet
            string scheduleSheetFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'",
                drawingSheetId, Constants.StrJobNumber);
            // Each page is reset to level 0 with no type or locked reason and status 0. When
            // locked-lines mode is off, the page is unlocked. When it is on, every line on the
            // page (PageNo equal to SheetNo) is unlocked and the page's IsLocked is left
            // unchanged.
            DataRow[] scheduleSheetRows = schdSheetTable.Select(scheduleSheetFilter);
            if (scheduleSheetRows != null && scheduleSheetRows.Length != 0)
            {
                for (int intCount = 0; intCount < scheduleSheetRows.Length; intCount++)
                {
                    MaterialDataSet.ScheduleSheetRow scheduleSheetRow =
                        (MaterialDataSet.ScheduleSheetRow)scheduleSheetRows[intCount];
                    scheduleSheetRow.RevisionLevel = 0;
                    scheduleSheetRow.IssueType = string.Empty;
                    scheduleSheetRow.LockedReason = string.Empty;
                    scheduleSheetRow.IssueStatus = 0; //for undo issue
                    if (!IsLockedIssuedLinesEnabled())
                    {
                        scheduleSheetRow.IsLocked = false;
                    }
                    else
                    {
                        string schdLineFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo='{1}'",
                           drawingSheetId, scheduleSheetRow.SheetNo);
                        DataRow[] dataRows = MmDataSet.ScheduleLine.Select(schdLineFilter);
                        foreach (MaterialDataSet.ScheduleLineRow scheduleLineRow in dataRows)
                        {
                            scheduleLineRow.IsLockedLine = false;
                        }
                    }
                }
            }

            //Call myMM blank line delete functions and presets (68973)
            DeleteReportHeaderRevisionLines(drawingSheetId);
            // Blank-line cleanup runs before the presets and the page fit, so layout is worked out
            // on the cleaned set of lines.
            DeleteBlankDummyLines(drawingSheetId);
            DeleteAllBlankScheduleLines(drawingSheetId);
            InvokePresetFormatOptions(drawingSheetId);

            //Adjust ScheduleSheet lines
            AdjustDiagramLinesToFitInPage(drawingSheetId, ConfigLinesPerPage);
            // Diagram lines are first fitted to ConfigLinesPerPage. Then pages are added or
            // removed so the page count matches the lines.
            this.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, ConfigLinesPerPage);

            // The page view is refreshed from the changed rows before the optional save.
            MmDataSet.RefreshSchedulePageView();
            // Under a batch update, changes stay in MmDataSet. Otherwise the line barset, tapered,
            // line, barset revision, schedule revision, sheet and barset tables are saved.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateTaperedBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
                MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                MmDataSet.UpdateScheduleRevisionTable();
                MmDataSet.UpdateScheduleSheetTable();
                MmDataSet.UpdateBarsetTable();
            }
        }

        /// <summary>
        /// To Delete DrawingSheet Revision history
        /// </summary>
        /// <param name="drawingSheetId">Drawing sheet Id</param>
        public void DeleteDrawingSheetRevisionHistory(int drawingSheetId)
        {
            // Deletes every DrawingSheetRevision row of the sheet and job, then resets the
            // DrawingSheet row to level 0 with no type or locked reason and NOT_ISSUED status. If
            // no DrawingSheet row is found, only the revision rows are removed.
            MaterialDataSet.DrawingSheetRevisionDataTable drawingRevisionTable = MmDataSet.DrawingSheetRevision;
            MaterialDataSet.DrawingSheetRow drawingSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber
                                                    (drawingSheetId, Constants.StrJobNumber);
            string drawingSheetFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'",
                                            drawingSheetId, Constants.StrJobNumber);
            DataRow[] drawingRevisionRows = drawingRevisionTable.Select(drawingSheetFilter);
            if (drawingRevisionRows != null && drawingRevisionRows.Length != 0)
            {
                for (int intCount = 0; intCount < drawingRevisionRows.Length; intCount++)
                {
                    MaterialDataSet.DrawingSheetRevisionRow drawingRevisionRow
                        = (MaterialDataSet.DrawingSheetRevisionRow)drawingRevisionRows[intCount];
                    drawingRevisionRow.Delete();
                }

            }
            if (drawingSheetRow != null)
            {
                drawingSheetRow.RevisionLevel = 0;
                drawingSheetRow.IssueType = string.Empty;
                drawingSheetRow.LockedReason = string.Empty;
                drawingSheetRow.IssueStatus = (byte)EstimateIssueStatus.NOT_ISSUED;
            }
            // Under a batch update, the deletions and reset stay in MmDataSet for the caller to
            // save.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetRevisionTable();
                MmDataSet.UpdateDrawingSheetTable();
            }
        }

        /// <summary>
        /// To Delete all Schedule Revision history
        /// </summary>
        /// <param name="drawingFileId">Drawing File Id</param>
        /// <param name="deleteStrikeOuts">bool value to determine the strike lines deletion</param>
        public void DeleteAllScheduleRevisionHistory(int drawingFileId, bool deleteStrikeOuts)
        {
            // This applies to every drawing sheet of job "2000" in the given drawing file. The
            // job number is compared without regard to case.
            var drawingSheets = MmDataSet.DrawingSheet.Where(drawingSheet =>
            drawingSheet != null && !drawingSheet.IsDrawingFileIdNull()
            && drawingSheet.DrawingFileId == drawingFileId
            && drawingSheet.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase));
            // Where is evaluated lazily, so Count() runs the filter once and the foreach below
            // runs it again. If no sheet matches, the method returns without changing anything.
            // Sheets with a null DrawingFileId are excluded by IsDrawingFileIdNull before the id
            // is read.
            if (drawingSheets == null || drawingSheets.Count() == 0)
            {
                return;
            }
            foreach (var drawingSheetRow in drawingSheets)
            {
                // Each sheet is processed in full in turn and saves its own tables, unless
                // IsUpdateInAction defers saving to the caller.
                DeleteScheduleRevisionHistory(drawingSheetRow.DrawingSheetId, deleteStrikeOuts);
            }
        }
    }
}
