/*
 * Lays out the schedule lines of one drawing sheet in the shared MmDataSet so that segregation
 * groups, page breaks and bar-mark diagrams fall sensibly on fixed-size pages. The segregation and
 * page-break methods ask GetScheduleLinesWithDifferentColumnValues for the lines where a column's
 * value changes. They record those line numbers in the shared linesNosForSegregation list, and
 * then either flag page breaks or insert blank separator lines; the overloads taking a ref
 * ArrayList copy that list out afterwards. The AdjustDiagramLinesToFitInPage overloads re-read the
 * sorted lines after each insertion or deletion and stop when a pass changes nothing or an early
 * return is hit. CheckAndAddOrRemoveScheduleSheets then matches the ScheduleSheet rows to the line
 * count. Table saves happen only while IsUpdateInAction is false, so a caller running several
 * steps as a batch can save once at the end.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region IMaterialDataManager Members
		
		/// <summary>
        /// Include diagram for standard shape code.
        /// </summary>
        /// <param name="dwgSheetId">Drawing sheet id.</param>
        public void IncludeDiagramsForStdShapeCode(int dwgSheetId)
        {
            // A zero id is treated as no sheet, so nothing is read or changed.
            if (dwgSheetId == 0)
                return;

            string dwgSheetNo = "";
            // The schedule-line lookup below is keyed by sheet number rather than id, so the
            // number is resolved first through the ref argument.
            GetDrawingSheetNo(dwgSheetId, ref dwgSheetNo);

            MmSchedulePageLine[] lines = null;

            GetScheduleLinesWithStdShapeCode(dwgSheetNo, ref lines);

            if (lines == null || lines.Length == 0)
                return;

            MmSchedulePageLine[] filteredLines = null;
            // Passing false keeps struck-out lines and drops only lines on locked pages, so no
            // diagram is attached on a locked page.
            FilterSchedulePageLines(lines, ref filteredLines, false);

            if (filteredLines == null || filteredLines.Length == 0)
                return;

            for (int i = 0; i < filteredLines.Length; i++)
            {
                MmSchedulePageLine line = (MmSchedulePageLine)filteredLines[i];
                // A line that is itself a diagram line is skipped, so no diagram is attached to a
                // diagram.
                if (!line.IsDiagramLine)
                {
                    int lineNo = line.LineNo;
                    // The ordered position is read on each pass rather than before the loop,
                    // because each earlier insertion can shift the positions of later lines.
                    int orderedLineNo = GetOrderedLineNo(dwgSheetId, lineNo);

                    AttachDiagram(dwgSheetId, lineNo);

                    // Asks for three blank lines at the position just after the bar-mark line; for
                    // example, a line at ordered position 7 gives an insert position of 8.
                    InsertBlankLine(dwgSheetId, (orderedLineNo + 1), 3, true);
                }
            }
		}

        /// <summary>
        /// Include diagram for special shape code.
        /// </summary>
        /// <param name="dwgSheetId">Drawing sheet id.</param>
        public void IncludeDiagramsForSpecialShapeCode(int dwgSheetId)
        {
            // A zero id means no sheet, so the method does nothing.
            if (dwgSheetId == 0)
                return;

            string dwgSheetNo = "";
            GetDrawingSheetNo(dwgSheetId, ref dwgSheetNo);

            MmSchedulePageLine[] lines = null;

            // Follows the same flow as the standard-shape method; only the source of candidate
            // lines differs.
            GetScheduleLinesWithSpecialShapeCode(dwgSheetNo, ref lines);

            if (lines == null || lines.Length == 0)
                return;

            MmSchedulePageLine[] filteredLines = null;
            // Struck-out lines are kept; only lines on locked pages are removed before diagrams
            // are attached.
            FilterSchedulePageLines(lines, ref filteredLines, false);

            if (filteredLines == null || filteredLines.Length == 0)
                return;

            for (int i = 0; i < filteredLines.Length; i++)
            {
                MmSchedulePageLine line = (MmSchedulePageLine)filteredLines[i];
                if (!line.IsDiagramLine)
                {
                    int lineNo = line.LineNo;
                    // Re-read for every line because earlier insertions in this loop move later
                    // lines down.
                    int orderedLineNo = GetOrderedLineNo(dwgSheetId, lineNo);

                    AttachDiagram(dwgSheetId, lineNo);

                    // Three blank lines are requested just below the line, so a line at position
                    // 12 gets an insert position of 13.
                    InsertBlankLine(dwgSheetId, (orderedLineNo + 1), 3, true);
                }
            }
        }

        /// <summary>
        /// Filters the selected lines in Schedule Sheet and returns only selected lines which were not part of the locked pages.
        /// </summary>
        /// <param name="selLines">Selected lines in Schedule Sheet.</param>
        /// <param name="filteredLines"> lines which were not part of the locked pages.</param>
        public void FilterSchedulePageLines(MmSchedulePageLine[] selLines, ref MmSchedulePageLine[] filteredLines, bool bCheckForStruckoutLines)
        {
            // Survivors are collected in input order, and the output array keeps that order.
            List<MmSchedulePageLine> filteredLinesList = new List<MmSchedulePageLine>();

            //Checking whether the selected lines were from the locked page
            for (int iIndex = 0; iIndex < selLines.Length; iIndex++)
            {
                MmSchedulePageLine tempLine = selLines[iIndex];
                // Each line is checked against its own sheet id and page, so input that mixes
                // sheets is handled line by line; selLines must not be null, and an empty array
                // gives an empty result.
                if (!IsScheduleSheetLocked(tempLine.DrawingSheetId,tempLine.PageNo))
                {
                    // When the strike-out check is requested, only lines whose IsStriked equals 0
                    // pass; any other value drops the line.
                    if (bCheckForStruckoutLines)
                    {
                        if (tempLine.IsStriked == 0)
                        {
                            filteredLinesList.Add(selLines[iIndex]);
                        }
                    }
                    else
                    {
                        filteredLinesList.Add(selLines[iIndex]);
                    }
                }
            }

            // filteredLines is always replaced by a new array, so it is never left null, even when
            // every line is filtered out.
            filteredLines = new MmSchedulePageLine[filteredLinesList.Count];
            for (int iIndex = 0; iIndex < filteredLinesList.Count; iIndex++)
            {
                filteredLines[iIndex] = filteredLinesList[iIndex];
            }
        }

        /// <summary>
        /// Insert page break where diff column values are present
        /// </summary>
        /// <param name="dwgSheetId">Drawing Sheet ID.</param>
        /// <param name="pageBreakFor">Column Name.</param>
        /// <param name="sortOrder">Sort Order (Filter).</param>
        /// <param name="linesNosForSeg">Array list of Line nos for which page break was set.</param>
        public void InsertPageBreakForVariableLength(int dwgSheetId, string pageBreakFor,
            string sortOrder, ref System.Collections.ArrayList linesNosForSeg)
        {
            // The three-argument overload fills the shared linesNosForSegregation list. Copying it
            // afterwards lets the caller keep the line numbers even though later calls clear and
            // reuse that field.
            InsertPageBreakForVariableLength(dwgSheetId, pageBreakFor, sortOrder);

            // The caller receives a new list instead of a reference to the shared field.
            linesNosForSeg = new ArrayList();
            for (int i = 0; i < linesNosForSegregation.Count; i++)
            {
                linesNosForSeg.Add(linesNosForSegregation[i]);
            }
        }

        /// <summary>
        /// Insert page break where diff column values are present
        /// </summary>
        /// <param name="dwgSheetId">Drawing Sheet ID.</param>
        /// <param name="pageBreakFor">Column Name.</param>
        /// <param name="sortOrder">Sort Order (Filter).</param>
        public void InsertPageBreakForVariableLength(int dwgSheetId, string pageBreakFor,
            string sortOrder)
        {
            // Zero is treated as no sheet, and the previous segregation list is left untouched.
            if (dwgSheetId == 0)
                return;

            //Clear the array 
            if (linesNosForSegregation != null)
            {
                // Page-break flags set by the previous run are removed one line at a time before
                // the list is emptied. Without this, breaks from an earlier column choice would
                // remain.
                foreach (int lineNo in linesNosForSegregation)
                {
                    UnflagScheduleLineAsPageBreak(dwgSheetId, lineNo);
                }
                linesNosForSegregation.Clear();
            }
            else
            {
                linesNosForSegregation = new ArrayList();
            }

            //This function checks the changes in the column value and gives the details
            //of the lines where the change has occured
            MmSchedulePageLine[] lines = null;
            // Returns, through the ref array, the lines at which the value of pageBreakFor changes
            // when the sheet is read in sortOrder.
            GetScheduleLinesWithDifferentColumnValues(dwgSheetId,
                pageBreakFor, sortOrder, ref lines);

            if (lines == null || lines.Length == 0)
                return;

            string criteria = null;
            for (int i = 0; i < lines.Length; i++)
            {
                #region Added to avoid considering Merged Records

                // The line is first looked up by LineNo alone to learn its drawing sheet id, which
                // the pinned-row query below needs.
                MaterialDataSet.ScheduleLineDataTable table = MmDataSet.ScheduleLine;
                criteria =
                    string.Format(CultureInfo.InvariantCulture, "LineNo ={0}",
                    lines[i].LineNo);

                DataRow[] rows = table.Select(criteria);

                // At least one matching row is needed before rows[0] can supply the sheet id.
                if (rows.Length > 0 && rows != null)
                {
                    // Looks for a row on the same sheet that is pinned to this line and sits at
                    // ordered position 1.
                    criteria =
                    string.Format(CultureInfo.InvariantCulture, "DrawingSheetId ={0} AND PinnedLineNo={1} AND OrderedLineNo={2} ",
                    ((MaterialDataSet.ScheduleLineRow)rows[0]).DrawingSheetId, lines[i].LineNo, 1);

                    DataRow[] pinnedRows = table.Select(criteria);

                    if (pinnedRows != null && pinnedRows.Length > 0)
                    {
                        // Such a line is skipped completely: it is neither recorded in the
                        // segregation list nor flagged as a break.
                        continue;
                    }
                }
                #endregion
                int lineNo = lines[i].LineNo;
                //Ordered Line No
                int orderedLineNo = GetOrderedLineNo(dwgSheetId, lineNo);

                // Recorded even when no flag is set below, so the list holds every change point
                // that passed the pinned-row check.
                linesNosForSegregation.Add(lineNo);

                //Inserting page break is done only if
                //1) Page is Locked OR
                //2) OrderedLineNo is not the first line of the page
                if (!IsScheduleSheetLocked(dwgSheetId, lines[i].PageNo) && orderedLineNo == 1)
                {
                    //No need ot insert the page break
                }
                else
                {
                    // Flagged when the page is locked or the line is not at ordered position 1. An
                    // unlocked line at position 1 already starts the sheet and needs no break.
                    FlagScheduleLineAsPageBreak(dwgSheetId, lineNo);
                }
            }
        }

        /// <summary>
        /// Collects the lines where different values are present for the specified column
        /// in the schedule page
        /// </summary>
        /// <param name="dwgSheetId">Drawing Sheet ID.</param>
        /// <param name="sPageBreakFor">Column Name.</param>
        /// <param name="sSortOrder">Sort Order (Filter).</param>
        public void InsertPageBreak(int dwgSheetId, string sPageBreakFor, string sSortOrder)
        {
            if (dwgSheetId == 0)
                return;

            //Clear the array 
            if (linesNosForSegregation != null)
            {
                // Unlike the variable-length method, this one removes no earlier page-break flags;
                // only the list is emptied.
                linesNosForSegregation.Clear();
            }
            else
            {
                linesNosForSegregation = new ArrayList();
            }

            //This function checks the changes in the column value and gives the details
            //of the lines where the change has occured
            MmSchedulePageLine[] lines = null;
            // Supplies the lines where sPageBreakFor changes value under sSortOrder.
            GetScheduleLinesWithDifferentColumnValues(dwgSheetId,
                sPageBreakFor, sSortOrder, ref lines);

            if (lines == null || lines.Length == 0)
                return;

            for (int i = 0; i < lines.Length; i++)
            {
                int iLineNo = lines[i].LineNo;
                int iOrderedLineNo = GetOrderedLineNo(dwgSheetId, iLineNo);

                // Each change point is recorded in the shared list in the order it was returned.
                linesNosForSegregation.Add(iLineNo);

                int iBlankLineToAddCount = 0;

                // A zero page size is skipped, which avoids a modulo by zero.
                if (ConfigLinesPerPage > 0)
                {
                    // With 20 lines per page, ordered position 45 gives 45 % 20 - 1 = 4, and
                    // position 20 gives -1.
                    iBlankLineToAddCount = (iOrderedLineNo % ConfigLinesPerPage) - 1;
                }
            }
        }

        /// <summary>
        /// Insert blank line where diff column values are present.
        /// It also returns the list of lines for which blank 
        /// lines are inserted in the case of varible length
        /// segregation
        /// </summary>
        /// <param name="dwgSheetId">DrawingSheetId.</param>
        /// <param name="segregateFor">column name.</param>
        /// <param name="sortOrder">Sort order.</param>
        /// <param name="linesNosForSeg">Array list to have
        /// lines nso for which blank lines are inserted for varible
        /// length segregation.</param>
        public void InsertSegregationBlankLine(int dwgSheetId, string segregateFor,
            string sortOrder, ref System.Collections.ArrayList linesNosForSeg)
        {
            // Fills linesNosForSegregation, which is then copied for the caller.
            InsertSegregationBlankLine(dwgSheetId, segregateFor, sortOrder);

            // A separate list is handed back, so the caller's copy survives the next clear of the
            // shared field.
            linesNosForSeg = new ArrayList();
            for (int i = 0; i < linesNosForSegregation.Count; i++)
            {
                linesNosForSeg.Add(linesNosForSegregation[i]);
            }
        }

        /// <summary>
        /// Insert blank line where diff column values are present.
        /// </summary>
        /// <param name="dwgSheetId">DrawingSheetId.</param>
        /// <param name="sSegregateFor">column name.</param>
        /// <param name="sSortOrder">Sort order.</param>
        public void InsertSegregationBlankLine(int dwgSheetId, string sSegregateFor,
            string sSortOrder)
        {
            // Zero means no sheet, and the cursor is not changed.
            if (dwgSheetId == 0)
                return;

            Cursor crs = Cursor.Current;
            // The wait cursor is shown while blank lines are being worked out and inserted.
            Cursor.Current = Cursors.WaitCursor;

            //Clear the array 
            if (linesNosForSegregation != null)
            {
                linesNosForSegregation.Clear();
            }
            else
            {
                linesNosForSegregation = new ArrayList();
            }

            //This function checks the changes in the column value and gives the details
            //of the lines where the change has occured
            MmSchedulePageLine[] lines = null;
            // Provides the lines where sSegregateFor changes value when the sheet is read in
            // sSortOrder.
            GetScheduleLinesWithDifferentColumnValues(dwgSheetId,
                sSegregateFor, sSortOrder, ref lines);

            if (lines == null || lines.Length == 0)
                return;

            for (int i = 0; i < lines.Length; i++)
            {
                MmSchedulePageLine line = lines[i];
                int iLineNo = line.LineNo;

                //Ordered Line No
                int iOrderedLineNo = GetOrderedLineNo(dwgSheetId, iLineNo);

                // Starts true and is cleared only when an ordinary bar line turns up in the
                // positions checked below.
                bool bInsertBlankLine = true;
                int iHowManyBlankLinesToAdd = 0;

                // Added before the checks. The else branch near the end removes it when a
                // qualifying line gets no blank line. The first change found, a line at ordered
                // position 1, and a line skipped by the continue below all stay in the list.
                linesNosForSegregation.Add(iLineNo);

                //Inserting blank line is done only if OrderedLineNo 
                //is not the first line of Drawing Sheet and
                //this is not the first line found
                if (iOrderedLineNo != 1 && i != 0)
                {
                    #region Blank Line Requirement

                    // Only lines after the first change and not at ordered position 1 reach this
                    // point. Here the nearest earlier line not pinned to another line is found,
                    // with its line number and ordered position returned through out parameters.
                    int prevNonPinnedLineNo = 0;
                    int prevNonPinnedOrderedLineNo = 0;
                    //Get last nonpinned ordered line no
                    GetPreviousNonPinnedLineInfo(dwgSheetId, iLineNo,
                        out prevNonPinnedLineNo, out prevNonPinnedOrderedLineNo);

                    //Chk ordered line no of white line is not first line of page
                    if (prevNonPinnedOrderedLineNo > 1 &&
                        IsBlankLine(dwgSheetId, prevNonPinnedOrderedLineNo))
                    {
                        // If that earlier unpinned line is already a blank line and is not at
                        // position 1, the group counts as separated: nothing is inserted and the
                        // line stays in the list.
                        continue;
                    }

                    // The gap is counted only when the lines are not adjacent. For example,
                    // ordered 12 after 8 gives 4, while 9 after 8 leaves the count at 0 and skips
                    // the walk below.
                    if (iOrderedLineNo - prevNonPinnedOrderedLineNo > 1)
                    {
                        iHowManyBlankLinesToAdd = iOrderedLineNo - prevNonPinnedOrderedLineNo;
                    }

                    //In the previous argument iHowManyBlankLinesToAdd should not
                    //any value less than or equal to zero
                    if (iHowManyBlankLinesToAdd > 0)
                    {
                        int i1 = 0;
                        // The row at iOrderedLineNo - i1 is fetched for i1 from 0 up to the gap
                        // minus 1, so the first row checked is the current line itself. Deleted
                        // rows are ignored.
                        while (i1 < iHowManyBlankLinesToAdd)
                        {
                            // An exception while reading a row is swallowed, and the walk moves to
                            // the next position.
                            try
                            {
                                //Getting line of type white

                                MaterialDataSet.ScheduleLineRow MmRow = (from o in MmDataSet.ScheduleLine
                                                                         .Where(line1 => line1.RowState != DataRowState.Deleted && line1.DrawingSheetId == dwgSheetId && line1.OrderedLineNo == iOrderedLineNo - i1)
                                                                         select o).FirstOrDefault();
                                // A row counts as an ordinary bar when it is not a diagram line,
                                // has line type 0, is not pinned (PinnedLineNo -1) and is not an
                                // extended bar-mark line; finding one stops the walk and cancels
                                // the blank line.
                                if (MmRow != null && MmRow.IsDiagramLine == false && MmRow.LineType == 0 && MmRow.PinnedLineNo == -1 && !ExtendedBarmarkUtility.IsExtendedBarmarkLine(MmRow))
                                {
                                    bInsertBlankLine = false;
                                }

                                if (!bInsertBlankLine)
                                {
                                    break;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                //Do nothing
                            }

                            // Advances one position upward.
                            i1++;
                        }
                    }

                    //this checks whether blank line needs to be added + 
                    //it is not the first line when configlinesperpage is not zero  
                    if (bInsertBlankLine &&
                        ((ConfigLinesPerPage != 0 && ((iOrderedLineNo - 1) % ConfigLinesPerPage) != 0) ||
                        ConfigLinesPerPage == 0))
                    {
                        // Inserted only if no ordinary bar was found and, when the page size is
                        // nonzero, the line is not at the top of a page: with 20 lines per page,
                        // position 21 gives (21-1) % 20 = 0 and is skipped, while position 25
                        // proceeds. The insert position is the ordered position minus the number
                        // of undeleted rows in the whole table pinned to this line; for example,
                        // position 15 with 2 pinned rows gives 13.
                        int howManyLinesToAdd = iOrderedLineNo -
                            MmDataSet.ScheduleLine.
                            Where(o => o != null && o.RowState != DataRowState.Deleted &&
                                o.PinnedLineNo == iLineNo).Count();

                        // Exactly one blank line is requested at the computed position.
                        InsertBlankLine(dwgSheetId, howManyLinesToAdd, 1, false, false, false);
                    }
                    else
                    {
                        // No separator was inserted, so the entry added at the start of this
                        // iteration is removed, leaving the list with the lines that were
                        // separated.
                        linesNosForSegregation.RemoveAt(linesNosForSegregation.Count - 1);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Add notes.
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet Id.</param>
        /// <param name="lineNo">Line No.</param>
        /// <param name="notes">Notes.</param>
        public void AddNotes(int drawingSheetId, int lineNo, string notes)
        {
            string sSegregateFor = null;
            bool displayFirstLine = false;
            bool isSegregated = false;

            // Stays -1 unless a later row supplies a target line to pin to.
            int diagOrOrderedLineNo = -1;

            // The row is looked up by sheet id, the job number constant and line number. An
            // unknown line changes nothing, and no save happens.
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo
                (drawingSheetId, Constants.StrJobNumber, lineNo);


            if (row != null)
            {
                string criteria = null;
                // The note is stored before any pinning decision, so it is kept even when no pin
                // is set.
                row.Notes = notes;
                // Fills the segregation details through ref arguments; the branch below depends on
                // isSegregated.
                GetSegregatedColumnAndDisplayFirstLineFlag(drawingSheetId, ref sSegregateFor,
                    ref displayFirstLine, ref isSegregated);

                //for pinned line moved to top
                if (isSegregated && row.PinnedLineNo == -1)
                {
                    // For a segregated sheet and an unpinned line, every later row on the sheet is
                    // fetched in ordered sequence to find the bar this line should be pinned to.
                    criteria =
                        string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'",
                        drawingSheetId, row.OrderedLineNo);

                    DataRow[] rowsList = MmDataSet.ScheduleLine.Select(criteria, "OrderedLineNo");
                    //If bar mark diagram is not avail show only barmark
                    if (rowsList != null && rowsList.Length > 0)
                    {
                        for (int i = 0; i < rowsList.Length; i++)
                        {
                            MaterialDataSet.ScheduleLineRow retrievedRow = (MaterialDataSet.ScheduleLineRow)rowsList[i];

                            if (IsNormalBar(retrievedRow.DrawingSheetId,
                                0, retrievedRow.LineType))
                            {
                                diagOrOrderedLineNo = retrievedRow.LineNo;
                                break;
                            }
                            else if (retrievedRow.PinnedLineNo > 0)
                            {
                                diagOrOrderedLineNo = retrievedRow.PinnedLineNo;
                                break;
                            }
                        }
                    }
                }

                if (diagOrOrderedLineNo > 0)
                {
                    // Only a positive target is written, so a line with no later bar or pinned row
                    // keeps its existing PinnedLineNo.
                    row.PinnedLineNo = diagOrOrderedLineNo;
                }

                if (!IsUpdateInAction)
                {
                    // Saved immediately only when no batched update is in progress.
                    MmDataSet.UpdateScheduleLineTable();
                }
            }
        }

        /// <summary>
        /// Remove notes.
        /// </summary>
        /// <param name="lineNo">Line No.</param>
        public void RemoveNotes(int lineNo)
        {

        }

        /// <summary>
        /// Get the ordered line number associated with the passed line number
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID.</param>
        /// <param name="lineNo">Actual Line No.</param>
        /// <returns>The ordered line number associated with the actual line number.</returns>
        public int GetOrderedLineNo(int drawingSheetId, int lineNo)
        {
            // The lookup uses the fixed job number constant together with the sheet id and line
            // number.
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo
                (drawingSheetId, Constants.StrJobNumber, lineNo);

            // -1 is returned when the line is not found for this sheet and job number.
            int orderedLineNo = -1;

            if (row != null)
            {
                orderedLineNo = row.OrderedLineNo;
            }

            return orderedLineNo;
        }


        /// <summary>
        /// Enables us to have diagram or notes white line along with bar mark diagram
        /// ex. I can have only diagram below bar mark, or, I can have diagram and add
        /// a notes white line below diagram.
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID.</param>
        /// <param name="linesPerPage">Configuration Lines per page.</param>
        public void AdjustDiagramLinesToFitInPage(int drawingSheetId, int linesPerPage)
        {
            // Zero lines per page means no pagination. This check also protects the stepping loop
            // below, which advances by linesPerPage and would otherwise never move.
            if (linesPerPage == 0)
                return;

            // Each pass re-reads and re-sorts the rows because InsertBlankLine changes ordered
            // positions. A pass that inserts breaks out and starts again; the loop ends when a
            // pass inserts nothing or a return is reached.
            while (true)
            {
                MaterialDataSet.ScheduleLineDataTable table =
                    MmDataSet.ScheduleLine;

                String criteria =
                    string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId = '{0}'", drawingSheetId);

                String sort =
                    string.Format(CultureInfo.InvariantCulture,
                    "OrderedLineNo ASC");

                // Only current rows are returned, in ascending ordered position.
                DataRow[] rows = table.Select(criteria, sort);

                if (rows == null || rows.Length == 0)
                {
                    break;
                }

                int count = rows.Length;
                bool loop = false;

                // Visits the first row of each page after the first. With 20 lines per page these
                // are indexes 20, 40 and 60, which are ordered positions 21, 41 and 61 when
                // positions run from 1 without gaps.
                for (int i = linesPerPage; i < count; i += linesPerPage)
                {
                    MaterialDataSet.ScheduleLineRow row =
                        (MaterialDataSet.ScheduleLineRow)rows[i];

                    bool bWhiteLine = false;

                    // Set when the row's page is unlocked and bit 1 of its line type is clear.
                    if (!IsScheduleSheetLocked(drawingSheetId, row.PageNo) &&
                        !(IsLineTypeBitSet(drawingSheetId, row.LineNo, 1)))

                    {
                        bWhiteLine = true;
                    }

                    // With extended leg dimensions shown on several rows, extended bar-mark lines
                    // are treated like diagram lines and up to 13 rows above are examined;
                    // otherwise only diagram lines count and at most 3 rows are checked.
                    if (DisplayExtendedLegDimsInMultipleRows)
                    {
                        if ((row.IsDiagramLine || ExtendedBarmarkUtility.IsExtendedBarmarkLine(row)) && bWhiteLine)
                        {
                            bool bIsWhiteLineFound = false;
                            MaterialDataSet.ScheduleLineRow rowToRetrieve = null;

                            int k = 1;
                            for (; k <= 13; k++)
                            {
                                // Walks upward from the row just above the page top, one row per
                                // step.
                                rowToRetrieve = (MaterialDataSet.ScheduleLineRow)rows[i - k];

                                // A row with bit 1 set is noted first, but it must still pass the
                                // diagram or extended bar-mark check below before the walk can
                                // stop on it.
                                if (IsLineTypeBitSet(drawingSheetId, rowToRetrieve.LineNo, 1))
                                {
                                    bIsWhiteLineFound = true;
                                }

                                if (!(rowToRetrieve.IsDiagramLine || ExtendedBarmarkUtility.IsExtendedBarmarkLine(rowToRetrieve)))
                                {
                                    // A row that is neither a diagram nor an extended bar-mark
                                    // line ends the whole method. This return also skips the table
                                    // save at the end.
                                    return;
                                }

                                if (bIsWhiteLineFound)
                                {
                                    bIsWhiteLineFound = true;
                                    break;
                                }
                            }

                            // When no bit-set row appears within 13 rows, nothing is inserted and
                            // the method ends.
                            if (!bIsWhiteLineFound)
                            {
                                return;
                            }

                            // k blank lines are inserted at the ordered position of the bit-set
                            // row, where k is how many rows above the page top it was found; for
                            // example, found at k = 2 gives 2 blank lines.
                            InsertBlankLine(drawingSheetId, rowToRetrieve.OrderedLineNo, k, false);
                            // A change was made, so the while loop re-reads the rows and scans
                            // again from the start.
                            loop = true;

                            break;
                        }
                    }
                    else
                    {
                        if ((row.IsDiagramLine) && bWhiteLine)
                        {
                            bool bIsWhiteLineFound = false;
                            MaterialDataSet.ScheduleLineRow rowToRetrieve = null;

                            int k = 1;
                            for (; k <= 3; k++)
                            {
                                // Here a row counts as white when bit 1 of its line type is clear.
                                bool lineTypeWhite = false;
                                rowToRetrieve =
                                    (MaterialDataSet.ScheduleLineRow)rows[i - k];

                                if (!(IsLineTypeBitSet(drawingSheetId, rowToRetrieve.LineNo, 1)))
                                {
                                    lineTypeWhite = true;
                                }

                                // A non-diagram row within the three rows above ends the method
                                // without inserting or saving.
                                if (!(rowToRetrieve.IsDiagramLine))
                                {
                                    return;
                                }

                                if (lineTypeWhite)
                                {
                                    bIsWhiteLineFound = true;
                                }
                                else
                                {
                                    bIsWhiteLineFound = false;
                                    break;
                                }
                            }
                            // All three rows above being white diagram rows ends the method with
                            // no insertion.
                            if (bIsWhiteLineFound)
                            {
                                return;
                            }

                            // Reached only when a bit-set diagram row stopped the walk k rows up;
                            // for example, at k = 2, two blank lines go in at that row's ordered
                            // position.
                            InsertBlankLine(drawingSheetId,
                                rowToRetrieve.OrderedLineNo, k, false);
                            loop = true;

                            break;
                        }
                    }
                }

                // A pass that made no change leaves the layout stable, so the loop ends.
                if (!loop)
                {
                    break;
                }

                loop = false;
            }
            // Saved only when no batched update is running.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Add blank lines so that page break lines start on a new page
        /// and diagram lines are not split across a page boundary.
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID.</param>
        /// <param name="linesPerPage">Configuration Lines per page.</param>
        /// <param name="pageBreakLineNos">Line nos flagged as page break.</param>
        public void AdjustDiagramLinesToFitInPage(
            int drawingSheetId, int linesPerPage, int[] pageBreakLineNos)
        {
            // Zero lines per page means no pagination, so no rows are adjusted.
            if (linesPerPage == 0)
                return;

            while (true)
            {
                MaterialDataSet.ScheduleLineDataTable table =
                    MmDataSet.ScheduleLine;

                String criteria =
                    string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId = '{0}'", drawingSheetId);

                String sort =
                    string.Format(CultureInfo.InvariantCulture,
                    "OrderedLineNo ASC");

                // Current rows of the sheet, sorted by ordered position, re-read on every pass.
                DataRow[] rows = table.Select(criteria, sort);

                if (rows == null)
                    return;

                if (rows.Length == 0)
                    return;

                int count = rows.Length;
                bool loop = false;

                // Scans every row in ordered sequence, skipping rows at ordered position 1. The
                // first change made breaks out, and the while loop restarts the scan with fresh
                // rows.
                for (int i = 0; i < count; i++)
                {
                    bool pageBreakFound = false;
                    MaterialDataSet.ScheduleLineRow row =
                        (MaterialDataSet.ScheduleLineRow)rows[i];

                    //The Ordered Line Number of the Row
                    int orderedLine = row.OrderedLineNo;

                    // There is no need to add to ordered line no 1
                    // since that's new page
                    if (orderedLine != 1)
                    {
                        //Check whether Ordered Row is a Page Break
                        if (pageBreakLineNos != null)
                        {
                            pageBreakFound = false;
                            // A row is treated as a break only if its LineNo is in
                            // pageBreakLineNos. A null array means no breaks are handled here, and
                            // only the page-top diagram checks below apply.
                            pageBreakFound = pageBreakLineNos.Contains(row.LineNo);
                        }

                        //Process Page Break for diagaram and notes lines
                        if (pageBreakFound)
                        {
                            // The row's offset within its page. With 20 lines per page, position
                            // 45 gives 44 % 20 = 4, the fifth row of page 3, and position 41 gives
                            // 0, the page top.
                            int inndex = (orderedLine - 1) % ConfigLinesPerPage;
                            //Ex 1)0, 2)10, 3)20..so on
                            int linesNeeded = inndex;
                            // The rows left on the page from this row: 20 - 4 = 16 in that
                            // example. It is forced to 0 when the row already starts a page.
                            int lastLinesNeeded = ConfigLinesPerPage - inndex;

                            if (inndex == 0)
                            {
                                lastLinesNeeded = 0;
                            }

                            //This check is needed if line has diagram
                            String pinCriteria = "";
                            int pinCount = 0;
                            if (orderedLine > 1)
                            {
                                pinCriteria =
                                    string.Format(CultureInfo.InvariantCulture,
                                    "PinnedLineNo = {0}", row.LineNo);
                                // Counts rows in the table pinned to this line, such as its
                                // diagram and notes rows.
                                pinCount = table.Select(pinCriteria, "").Count();
                            }

                            //Logic
                            //1) Negative Case: If line has diagram AND Line has notes white line because automation
                            //2) Negative Case: If line has diagram
                            //3) Negative Case: If line has notes white line because of automation
                            //4) Positive Case: Regular line

                            bool loopNode1 = false;
                            // The number of rows directly above to inspect: the page offset plus
                            // the pinned rows, for example 4 + 2 = 6.
                            linesNeeded += pinCount;

                            #region Negative Case: If line has diagram AND Line has notes white line because automation

                            //In case the diagram comes later, we do not want to loose space
                            //between the bar mark and diagram just because Notes White line was automatically added
                            //before bar mark
                            //So we delete the notes white line

                            if (linesNeeded > 0)
                            {
                                // Scans those rows upward from the row just above, ignoring
                                // indexes before the start. The result ends true only if every row
                                // inspected is an unlocked, bit-clear, non-diagram row with no
                                // notes; the first other row stops the scan with false.
                                int prevLine = i - 1;
                                for (int j = 0; j < linesNeeded; prevLine--, j++)
                                {
                                    if (prevLine >= 0)
                                    {
                                        MaterialDataSet.ScheduleLineRow tempRow =
                                            (MaterialDataSet.ScheduleLineRow)rows[prevLine];
                                        int tempLineNo = tempRow.LineNo;

                                        if (!IsScheduleSheetLocked(drawingSheetId, tempRow.PageNo) &&
                                            !(IsLineTypeBitSet(drawingSheetId, tempLineNo, 1)) &&
                                            !(tempRow.IsDiagramLine))
                                        {
                                            if (tempRow.IsNotesNull() || string.IsNullOrEmpty(tempRow.Notes))
                                            {
                                                loopNode1 = true;
                                                continue;
                                            }
                                        }

                                        loopNode1 = false;
                                        break;
                                    }
                                }
                            }

                            //Found notes white line usually added after diagram below bar mark
                            if (loopNode1)
                            {
                                // When every row inspected is such an empty white row, those rows
                                // are removed so the break does not carry blank space from above
                                // onto the new page.
                                int nextOrdLine = 0;
                                int nextOrderedLine = 0;
                                bool deleted = false;
                                int prevLine = i - 1;
                                // Walks the same rows again and deletes each empty white row.
                                // nextOrderedLine ends as the position of the last row visited,
                                // which is the earliest of them.
                                for (int j = 0; j < linesNeeded; j++)
                                {
                                    if (prevLine >= 0)
                                    {
                                        MaterialDataSet.ScheduleLineRow tempRow =
                                            (MaterialDataSet.ScheduleLineRow)rows[prevLine];
                                        nextOrdLine = tempRow.LineNo;
                                        nextOrderedLine = tempRow.OrderedLineNo;

                                        if (!IsScheduleSheetLocked(drawingSheetId, tempRow.PageNo) &&
                                            !(IsLineTypeBitSet(drawingSheetId, nextOrdLine, 1)) &&
                                            !(tempRow.IsDiagramLine))
                                        {
                                            if (tempRow.IsNotesNull() || string.IsNullOrEmpty(tempRow.Notes))
                                            {
                                                // Delete marks the row as deleted, so the Select
                                                // calls below no longer return it.
                                                tempRow.Delete();
                                                deleted = true;
                                            }
                                        }
                                    }

                                    prevLine--;
                                }

                                //Update the foll also!
                                if (deleted)
                                {
                                    // Renumbers every current row after the earliest visited
                                    // position, moving each one up to fill the gap. For example,
                                    // if rows at 41 to 44 were deleted, the row at 45 becomes 41,
                                    // the top of page 3, and the rows after it follow on.
                                    String folCriteria =
                                        string.Format(CultureInfo.InvariantCulture,
                                        "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'",
                                        drawingSheetId, nextOrderedLine);

                                    DataRow[] folRows =
                                        table.Select(folCriteria, "OrderedLineNo");

                                    if (folRows != null && folRows.Length > 0)
                                    {
                                        for (int count1 = 0; count1 < folRows.Length;
                                            count1++)
                                        {
                                            int newOrdLine = nextOrderedLine + count1;

                                            MaterialDataSet.ScheduleLineRow newRow =
                                                (MaterialDataSet.ScheduleLineRow)folRows[count1];

                                            newRow.OrderedLineNo = newOrdLine;

                                            // Each renumbered row gets its page recomputed from
                                            // its new ordered position.
                                            int setPageNo = CalculatePageNo(newOrdLine, drawingSheetId);
                                            newRow.PageNo = setPageNo;
                                        }
                                    }

                                    // The row array is now stale, so the scan restarts.
                                    loop = true;
                                    //Exit the check for now
                                    break;
                                }
                            }

                            #endregion

                            #region Positive Case: Regular Line

                            // Blank lines are added when the row is not at a page top, or has
                            // pinned rows, and its first pinned row, at orderedLine - pinCount,
                            // does not already start a page. For example, position 45 with 2
                            // pinned rows and 20 per page gives 43 % 20 = 3, so blank lines are
                            // added.
                            if ((inndex > 0 || pinCount > 0) &&
                                (orderedLine - pinCount) % ConfigLinesPerPage != 1)
                            {
                                // Fills the rest of the page plus room for the pinned rows: (16 +
                                // 2) % 20 = 18 blank lines at position 43. If the insertion shifts
                                // later rows down, the row at 43 moves to 61, the top of page 4.
                                int iHowManyBlankLinesToAdd =
                                    (lastLinesNeeded + pinCount) % ConfigLinesPerPage;

                                InsertBlankLine(drawingSheetId, orderedLine - pinCount, iHowManyBlankLinesToAdd, false, false, false);
                                // The insertion shifted positions, so the scan restarts on fresh
                                // rows.
                                loop = true;
                                //Exit the check for now
                                break;
                            }

                            #endregion
                        }
                        else if (i > 0 && i % ConfigLinesPerPage == 0)
                        {
                            // Rows that are not breaks are checked only when their index starts a
                            // page, for example indexes 20 and 40 with 20 lines per page. The flag
                            // is set when the page is unlocked and bit 1 of the line type is
                            // clear.
                            bool bWhiteLine = false;

                            if (!IsScheduleSheetLocked(drawingSheetId, row.PageNo) &&
                                !(IsLineTypeBitSet(drawingSheetId, row.LineNo, 1)))

                            {
                                bWhiteLine = true;
                            }

                            if (DisplayExtendedLegDimsInMultipleRows)
                            {
                                // In this mode a diagram row or an extended bar-mark child row at
                                // the page top triggers an upward walk with no fixed bound.
                                if ((row.IsDiagramLine || ExtendedBarmarkUtility.IsExtendedBarmarkChildLine(row)) && bWhiteLine)
                                {
                                    bool bIsWhiteLineFound = false;
                                    MaterialDataSet.ScheduleLineRow rowToRetrieve = null;

                                    short k = 0;
                                    while (true)
                                    {
                                        k++;
                                        // More than 25 steps upward shows an error message and
                                        // ends the method without saving.
                                        if (k > 25)
                                        {
                                            MessageBox.Show("Error in AdjustDiagramLinesToFitInPage", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                        int kIndex = i - k;
                                        // Reaching the first row ends the walk, and the found flag
                                        // keeps its value from the last row checked.
                                        if (kIndex < 0)
                                        {
                                            break;
                                        }

                                        bool iWhiteLineFound = false;
                                        rowToRetrieve = (MaterialDataSet.ScheduleLineRow)rows[kIndex];

                                        if (!(IsLineTypeBitSet(drawingSheetId, rowToRetrieve.LineNo, 1)))
                                        {
                                            iWhiteLineFound = true;
                                        }

                                        // A row that is neither a diagram nor an extended bar-mark
                                        // line ends the method without inserting or saving.
                                        if (!(rowToRetrieve.IsDiagramLine || ExtendedBarmarkUtility.IsExtendedBarmarkLine(rowToRetrieve)))
                                        {
                                            return;
                                        }

                                        // A row with bit 1 set stops the walk, and the found flag
                                        // is cleared.
                                        if (!iWhiteLineFound)
                                        {
                                            bIsWhiteLineFound = false;
                                            break;
                                        }

                                        bIsWhiteLineFound = true;
                                    }

                                    // A bit-set row above stopped the walk. k blank lines are
                                    // inserted at its ordered position, looked up again by line
                                    // number; for example, found 3 rows up gives 3 blank lines.
                                    if (!bIsWhiteLineFound)
                                    {
                                        InsertBlankLine(drawingSheetId, GetOrderedLineNo(drawingSheetId, rowToRetrieve.LineNo), k, false);
                                        loop = true;

                                        break;
                                    }
                                }
                            }
                            else
                            {

                                // Without the extended-row display, only diagram rows count and at
                                // most three rows above are checked.
                                if ((row.IsDiagramLine) && bWhiteLine)
                                {
                                    bool bIsWhiteLineFound = false;
                                    MaterialDataSet.ScheduleLineRow rowToRetrieve = null;

                                    short k = 1;
                                    for (; k <= 3; k++)
                                    {
                                        bool lineTypeWhite = false;
                                        // i is at least ConfigLinesPerPage here, so at least three
                                        // rows lie above when the page size is three or more.
                                        rowToRetrieve =
                                            (MaterialDataSet.ScheduleLineRow)rows[i - k];

                                        if (!(IsLineTypeBitSet(drawingSheetId, rowToRetrieve.LineNo, 1)))
                                        {
                                            lineTypeWhite = true;
                                        }

                                        // A non-diagram row within reach ends the method without
                                        // inserting or saving.
                                        if (!(rowToRetrieve.IsDiagramLine))
                                        {
                                            return;
                                        }

                                        if (lineTypeWhite)
                                        {
                                            bIsWhiteLineFound = true;
                                        }
                                        else
                                        {
                                            bIsWhiteLineFound = false;
                                            break;
                                        }
                                    }
                                    // When a bit-set diagram row stopped the walk at k rows up, k
                                    // blank lines go in at its position. If all three rows are
                                    // white diagrams, nothing is inserted and the scan continues.
                                    if (!bIsWhiteLineFound)
                                    {
                                        InsertBlankLine(drawingSheetId, GetOrderedLineNo(drawingSheetId, rowToRetrieve.LineNo), k, false);
                                        loop = true;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // No change on this pass means the layout is settled.
                if (!loop)
                {
                    break;
                }

                loop = false;
            }

            // Saved only when no batched update is running.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Add or remove schedule pages according to the number of
        /// lines present in the Drawing Sheet
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID.</param>
        /// <param name="linesPerPage">Configuration Lines per page.</param>
        public void CheckAndAddOrRemoveScheduleSheets(int drawingSheetId, int linesPerPage)
        {
            // Zero lines per page means the page count cannot be computed, so sheets are left as
            // they are.
            if (linesPerPage == 0)
                return;

            MaterialDataSet.ScheduleLineDataTable table =
                    MmDataSet.ScheduleLine;

            String criteria =
                string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}'", drawingSheetId);

            // Counts every current line on the drawing sheet, blank and diagram lines included.
            DataRow[] rows = table.Select(criteria);

            if (rows == null || rows.Length == 0)
                return;

            // Pages needed, rounded up: 45 lines at 20 per page gives ceiling(2.25) = 3.
            int schedSheetCount = (int)Math.Ceiling((double)rows.Length / linesPerPage);

            MaterialDataSet.ScheduleSheetDataTable scheduleTable =
                MmDataSet.ScheduleSheet;

            criteria =
                string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}'", drawingSheetId);

            DataRow[] scheduleRows = scheduleTable.Select(criteria);

            int scheduleRowsCount = 0;

            if (scheduleRows != null && scheduleRows.Length > 0)
            {
                scheduleRowsCount = scheduleRows.Length;
            }

            // Missing sheets are appended, numbered from the existing count plus 1. For example, 1
            // existing and 3 needed adds SheetNo "2" and "3".
            if (schedSheetCount > scheduleRowsCount)
            {
                for (int count = scheduleRowsCount + 1; count <= schedSheetCount; count++)
                {
                    MmHeader header = new MmHeader();
                    GetHeaderData(ref header, scheduleRowsCount, drawingSheetId);

                    MmFooter footer = new MmFooter();
                    GetFooterData(ref footer, scheduleRowsCount, drawingSheetId);

                    // The sheet number is written as the invariant-culture string of count, and
                    // the user fields are copied from the fetched header.
                    scheduleTable.AddScheduleSheetRow(header.CheckedBy, Convert.ToDateTime(header.CheckedDate),
                        header.DrawingSheetId, footer.FootNote1, footer.FootNote2, false,
                        0, "", header.JobNumber, "Reason", header.DrawnBy, Convert.ToDateTime(header.DrawnDate), 0,
                        count.ToString(CultureInfo.InvariantCulture), header.UserField1,
                        header.UserField2, header.UserField3, header.UserField4,
                        header.UserField5, header.UserField6,
                        header.UserField7, header.UserField8,
                        header.UserField9, header.UserField10, header.UserField11,
                        header.UserField12, header.UserField13,
                        header.UserField14, header.UserField15,
                        header.UserField16, header.UserField17, header.UserField18,
                        header.UserField19, header.UserField20);
                }
            }
            else if (schedSheetCount < scheduleRowsCount)
            {
                // Builds a NOT IN list of the sheet numbers still needed, so 2 needed gives
                // SheetNo NOT IN (1,2). schedSheetCount is at least 1 here because the sheet has
                // rows, so the list is never empty.
                criteria =
                    string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId = '{0}' AND SheetNo NOT IN (", drawingSheetId);

                for (int count = 1; count <= schedSheetCount; count++)
                {
                    criteria +=
                        string.Format(CultureInfo.InvariantCulture,
                        "{0},", count);
                }

                // Removes the trailing comma left by the loop before the list is closed.
                criteria =
                    criteria.TrimEnd(",".ToCharArray());

                criteria += ")";

                DataRow[] extraRows = scheduleTable.Select(criteria);

                if (extraRows != null && extraRows.Length > 0)
                {
                    // Every sheet row outside the needed numbers is marked deleted; the deletion
                    // is saved by the update below.
                    for (int i = 0; i < extraRows.Length; i++)
                    {
                        ((MaterialDataSet.ScheduleSheetRow)extraRows[i]).Delete();
                    }
                }
            }

            // Sheet changes are saved only when no batched update is in progress.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleSheetTable();
            }
        }

        #endregion
    }
}
