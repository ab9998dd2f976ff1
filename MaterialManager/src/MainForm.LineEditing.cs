/*
 * Edits the schedule lines shown in gridViewSchedulePage: it inserts and removes page breaks,
 * writes notes text from a popup editor, and moves lines by cut and paste. Each action reads the
 * grid's focused or selected rows and changes data through MmDataManager, often between
 * BeginUpdate and EndUpdate. It then refreshes the schedule view and restores the top row, focus
 * and a single selected row, ending with gridViewSchedulePage_customMouseup. Cut only records line
 * numbers and row handles in selScheduleLineNosForPaste and selGridRowsForPaste; paste reads those
 * fields, moves the lines, and clears them. Before moving, paste compares sort-column values of
 * the pasted lines and their new neighbours, and may turn off sort options that the move would
 * break. Any MmException is shown to the user in an error message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MaterialManager.DataManager;

namespace MaterialManager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs NewPage with showSearchBarOnEditingSchedule raised for the whole call.
        /// </summary>
        private void InsertNewPageBreak()
        {
            try 
            {
                // The flag is set to true before NewPage runs and back to false after it returns
                // normally.
                showSearchBarOnEditingSchedule = true;

                NewPage();

                showSearchBarOnEditingSchedule = false;
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flags the main-segment line of the focused row as a page break. It returns early with
        /// nothing changed when no data row is focused, when the row cannot be read, or when the
        /// schedule is locked. The grid's scroll position and focus are kept across the data
        /// refresh.
        /// </summary>
        private void NewPage()
        {
            try 
            {
                // The current cursor is saved so it can be put back after the wait cursor.
                Cursor cr = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // DevExpress uses negative handles for group rows and for "no row", so only a
                // focused data row can take a page break.
                if (gridViewSchedulePage.FocusedRowHandle < 0)
                    return;

                int rHandle = gridViewSchedulePage.FocusedRowHandle;
                // TopRowIndex is read before the refresh so the same scroll position can be
                // restored afterwards.
                int topRowToBeFocused = gridViewSchedulePage.TopRowIndex;//Keep the handle of the refocus row
                // This first read only confirms that the focused handle maps to a schedule row;
                // the row that is actually used is read again below from the main-segment handle.
                MaterialDataSet.SchedulePageViewRow selScheduleViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(gridViewSchedulePage.FocusedRowHandle);

                if (selScheduleViewRow == null)
                {
                    return;
                }

                //Get main-segement schedule line for page-break
                rHandle = GetMainRowHandleOfGridViewSchedulePage(gridViewSchedulePage.FocusedRowHandle);

                // The lock check uses the main-segment handle, not the focused handle, because
                // that is the line that gets flagged.
                if (CheckIfScheduleIsLocked(rHandle))
                    return;

                // The row is re-read at the main-segment handle, so sheetId and lineNo below
                // belong to the main line.
                selScheduleViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(rHandle);

                if (selScheduleViewRow == null)
                {
                    return;
                }

                // Data-manager calls identify a line by sheet id and LineNo; grid handles are only
                // positions and change after a refresh.
                int sheetId = selScheduleViewRow.DrawingSheetId;
                
                int lineNo = selScheduleViewRow.LineNo;

                // All data changes in both branches happen between this BeginUpdate and the
                // EndUpdate below.
                MmDataManager.BeginUpdate();

                // In fixed-length mode the sheet's blank lines are deleted before the line is
                // flagged, and AdjustSchedule(true) runs afterwards. Otherwise only the page-break
                // flag changes.
                if (fixedScheduleLength)
                {
                    MmDataManager.DeleteAllBlankScheduleLines(sheetId);
                    MmDataManager.FlagScheduleLineAsPageBreak(sheetId, lineNo);
                    MmDataManager.FindMaximumScheduleLineNo(sheetId);
                    AdjustSchedule(true);
                }
                else
                {
                    MmDataManager.FlagScheduleLineAsPageBreak(sheetId, lineNo);
                }

                MmDataManager.EndUpdate();

                // The view is refreshed only after EndUpdate, so the grid reads the finished set
                // of changes.
                MmDataManager.RefreshScheduleView();

                UpdateScheduleForFormatOptionChanges(true, sheetId);
                int refocusedRowIndex = MmDataManager.GetOrderedLineNo(sheetId, lineNo);

                //set refocused row.
                gridViewSchedulePage.TopRowIndex = topRowToBeFocused; 
                // If the ordered position is past the end, the code falls back to the main-segment
                // handle. If that is also out of range, focus is left where the grid put it.
                if (refocusedRowIndex - 1 < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.FocusedRowHandle = refocusedRowIndex - 1;
                }
                else if (rHandle < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.FocusedRowHandle = rHandle;
                }
                // Selection is reduced to the focused row, and the custom mouse-up step runs, as
                // at the end of every edit here.
                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
                gridViewSchedulePage_customMouseup();

                //Update Cursor
                Cursor.Current = cr;
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        /// <summary>
        /// Removes the page break from the topmost selected row, or from the focused row when
        /// nothing is selected. In fixed-length mode it also deletes blank lines around the former
        /// break and realigns the schedule. If the line has no break, a warning is shown instead.
        /// </summary>
        private void RemovePageBreak()
        {
            try
            {
                showSearchBarOnEditingSchedule = true;

                Cursor cr = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (gridViewSchedulePage.FocusedRowHandle < 0)
                    return;
                // Sorting a clone leaves the array returned by the grid untouched.
                int[] indices = (int[])gridViewSchedulePage.GetSelectedRows().Clone();
                int rhandle;
                int topRowToBeFocused;//Keep the handle of the refocus row
                // With no selection the focused row is used.
                if (indices == null || indices.Length == 0)
                {
                    rhandle = gridViewSchedulePage.FocusedRowHandle;
                }
                else
                {
                    // After an ascending sort the first entry is the topmost selected row: a
                    // selection of {7, 3, 5} gives rhandle 3.
                    System.Array.Sort(indices);
                    rhandle = indices[0];
                }

                topRowToBeFocused = gridViewSchedulePage.TopRowIndex;

                MaterialDataSet.SchedulePageViewRow selectedScheduleRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(rhandle);
                if (selectedScheduleRow == null)
                {
                    return;
                }
                int sheetId = selectedScheduleRow.DrawingSheetId;
                
                // Every path below sets exactly one of these two flags: a flagged line sets
                // pageBreakRemoved, an unflagged one sets noPageBreakOnLine.
                bool noPageBreakOnLine = false, pageBreakRemoved = false;


                if (fixedScheduleLength)
                {
                    // ordNo is the line's display position, which the blank-line deletions take;
                    // LineNo is its data key.
                    int ordNo = selectedScheduleRow.OrderedLineNo;
                    if (MmDataManager.IsLineFlaggedAsPageBreak(sheetId, selectedScheduleRow.LineNo))
                    {
                        //1-Get the nearest page break line above the target line
                        //2-If there is a line above target line, delete blank lines
                        //  between the page break line and target line
                        //3-Otherwise, if there's not a page break line above the target line, delete all blank lines above the target line
                        //4-Delete page break flag of target line
                        //5-Delete all remaining blank lines in a page
                        //6-Align the bar list lines

                        int prevPgBreakOrdLineNo = 0;
                        // GetPreviousPageBreakLine fills both values by ref. A LineNo of 0 after
                        // the call is read as "no page break above this line".
                        int prevPgBreakLineNo = 0;

                        MmDataManager.BeginUpdate();

                        MmDataManager.GetPreviousPageBreakLine(sheetId, selectedScheduleRow.LineNo, ref prevPgBreakOrdLineNo, ref prevPgBreakLineNo);

                        // The flag is cleared first; the blank-line cleanup and
                        // AdjustSchedule(false) then run on a sheet that no longer has this break.
                        MmDataManager.UnflagScheduleLineAsPageBreak(sheetId, selectedScheduleRow.LineNo);

                        // With no earlier break, every blank line above the target is removed.
                        // Otherwise only the blank lines between the earlier break and the target
                        // are removed.
                        if (prevPgBreakLineNo == 0)
                        {
                            MmDataManager.DeleteBlankLinesAboveGivenOrderedLineNo(sheetId, ordNo);
                        }
                        else
                        {
                            MmDataManager.DeleteBlankLinesBetweenGivenOrderedLineNos(sheetId, prevPgBreakLineNo, ordNo);
                        }

                        // A final pass removes any blank lines left on the sheet, before the
                        // layout is realigned.
                        MmDataManager.DeleteAllBlankScheduleLines(sheetId);

                        // The false argument differs from NewPage, which passes true after adding
                        // a break.
                        AdjustSchedule(false);

                        
                        MmDataManager.EndUpdate();

                        MmDataManager.RefreshScheduleView();

                        pageBreakRemoved = true;
                    }
                    else
                    {
                        noPageBreakOnLine = true;
                    }
                }
                else if (MmDataManager.IsLineFlaggedAsPageBreak(sheetId, selectedScheduleRow.LineNo))
                {
                    // In variable-length mode only the flag is cleared, still inside a
                    // BeginUpdate/EndUpdate pair and followed by a refresh.
                    MmDataManager.BeginUpdate();
                    MmDataManager.UnflagScheduleLineAsPageBreak(sheetId, selectedScheduleRow.LineNo);
                    MmDataManager.EndUpdate();
                    MmDataManager.RefreshScheduleView();

                    pageBreakRemoved = true;
                }
                else
                {
                    noPageBreakOnLine = true;
                }

                if (noPageBreakOnLine)
                {
                    // The message shows OrderedLineNo, the display position, rather than the
                    // internal LineNo.
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture,
                        "Selected line {0} does not have a page break.", selectedScheduleRow.OrderedLineNo),
                        MmDataManager.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }

                // Focus is restored only after a real removal; when no break was found, the grid
                // is left as it was.
                if (pageBreakRemoved)
                {
                    //After removing page break
                    //Set focused row
                    if (topRowToBeFocused < gridViewSchedulePage.RowCount)
                    {
                        gridViewSchedulePage.TopRowIndex = topRowToBeFocused;
                    }
                    if (rhandle < gridViewSchedulePage.RowCount)
                    {
                        gridViewSchedulePage.FocusedRowHandle = rhandle;
                    }
                    else
                    {
                        // Removing a break can shorten the grid, so focus moves to the last row.
                        // With zero rows this sets handle -1.
                        gridViewSchedulePage.FocusedRowHandle = gridViewSchedulePage.RowCount - 1;
                    }
                    gridViewSchedulePage.ClearSelection();
                    gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
                    gridViewSchedulePage_customMouseup();
                }

                Cursor.Current = cr;

                showSearchBarOnEditingSchedule = false;

                // This runs on both outcomes, including when the line had no page break.
                UpdateScheduleForFormatOptionChanges(true, sheetId);
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }





        /// <summary>
        /// Stores the popup editor's value as the notes text of the focused schedule line, then
        /// refreshes and restores scroll, focus and selection. Nothing is saved when there is no
        /// selection, when the popup was cancelled, or when an empty value is given for a line
        /// whose PinnedLineNo is -1.
        /// </summary>
        private void EditNotesLine(CloseUpEventArgs e)
        {
           
            try 
            {
                //getting the drawingsheetid & lineno
                showSearchBarOnEditingSchedule = true;
                // The first selected handle is only used to restore focus later; the data written
                // comes from the focused row.
                int[] indices = gridViewSchedulePage.GetSelectedRows();

                int rhandle;
                int topRowToBeFocused;//Keep the handle of the refocus row
                if (indices.Length == 0)
                {
                    return;
                }
                else
                {
                    rhandle = indices[0];
                }

                topRowToBeFocused = gridViewSchedulePage.TopRowIndex;

                // The edit is dropped only when the value was not accepted and the popup closed
                // through Cancel; any other close mode goes on to save.
                if (!e.AcceptValue && e.CloseMode == PopupCloseMode.Cancel)
                {
                    return;
                }
                

                MaterialDataSet.SchedulePageViewRow selScheduleViewRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(gridViewSchedulePage.FocusedRowHandle);

                if (selScheduleViewRow == null)
                {
                    return;
                }

                // Trace: PinnedLineNo -1 with value "" returns here unchanged. PinnedLineNo -1
                // with a null value gets past this check, because e.Value != null fails. Any other
                // pinned value also continues with empty text.
                if (selScheduleViewRow.PinnedLineNo == -1 && e.Value != null && String.IsNullOrEmpty((string)e.Value))
                    return;

                int sheetId = selScheduleViewRow.DrawingSheetId;
                int rlineNo = selScheduleViewRow.LineNo;
                string editLine = (string)e.Value;
                // Empty or null text is stored as a single space, so AddNotes never receives an
                // empty string.
                if (String.IsNullOrEmpty(editLine))
                    editLine = " ";

                MmDataManager.AddNotes(sheetId, rlineNo, editLine);

                // Grid and control are invalidated and the view refreshed so the new notes text is
                // redrawn.
                gridViewSchedulePage.Invalidate();
                gridCtrlSchedulePage.Invalidate();
                MmDataManager.RefreshScheduleView();
                if (topRowToBeFocused < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.TopRowIndex = topRowToBeFocused;
                }
                //set refocused row.
                if (rhandle < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.FocusedRowHandle = rhandle;
                }
                else
                {
                    gridViewSchedulePage.FocusedRowHandle = gridViewSchedulePage.RowCount - 1;
                }

                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
                gridViewSchedulePage_customMouseup();
                // The focused row is repainted once more after selection and focus are reset.
                gridViewSchedulePage.InvalidateRow(gridViewSchedulePage.FocusedRowHandle);
                showSearchBarOnEditingSchedule = false;
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Cut Line

        /// <summary>
        /// Records the selected lines for a later paste; no data changes here. If any selected row
        /// is dropped by FilterSelectedRows, the whole cut is refused with a warning and any
        /// earlier cut is kept.
        /// </summary>
        private void CutScheduleLine()
        {
            try
            {
                int[] selectedGridRows = gridViewSchedulePage.GetSelectedRows();

                //We will ignore schedule lines that are grouped together due to analysis options. We will cut the rows that correspond to
                //the lines that a customer has actually selected.
                RemoveExtendedBarDimensionsDependantRows(ref selectedGridRows);

                // After dependent rows are removed, an empty selection ends the cut without
                // clearing an earlier one.
                if (selectedGridRows == null || selectedGridRows.Length == 0)
                    return;

                // The focus handle is taken before sorting, so it is the grid's first selected
                // entry, not necessarily the topmost.
                int focusedRowHandle = selectedGridRows[0];
                int topRowToBeFocused = gridViewSchedulePage.TopRowIndex;

                System.Array.Sort(selectedGridRows);

                int[] filteredArray = null;
                // Passing true makes FilterSelectedRows fill filteredArray. A shorter result means
                // rows were filtered out, and the message treats each such row as one on a locked
                // schedule.
                FilterSelectedRows(selectedGridRows, ref filteredArray, true);
                if (selectedGridRows.Length > filteredArray.Length)
                {
                    string msg = String.Empty;
                    // The wording depends on MmDataManager.Country: eUK gets "bar list", every
                    // other country gets "schedule".
                    if (MmDataManager.Country == ECountry.eUK)
                        msg = "Selected bar list lines are on a locked bar list. The bar list lines cannot be cut/moved.";
                    else
                        msg = "Selected schedule lines are on a locked schedule. The schedule lines cannot be cut/moved.";

                    MessageBox.Show(msg, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only one pending cut is held; starting a new one discards the previous line
                // numbers and handles.
                if (selScheduleLineNosForPaste != null)
                {
                    selScheduleLineNosForPaste = null;
                }
                if (selGridRowsForPaste != null)
                {
                    selGridRowsForPaste = null;
                }

                // Both lists are filled in sorted handle order, so the same index refers to the
                // same row in each.
                ArrayList rowHandlesOfSelectedLines = new ArrayList();
                ArrayList lineNumbersOfSelectedLines = new ArrayList();
                for (int i = 0; i < selectedGridRows.Length; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selectedGridRows[i]);
                    rowHandlesOfSelectedLines.Add(selectedGridRows[i]);
                    lineNumbersOfSelectedLines.Add(row.LineNo);
                }

                // The two fields are parallel arrays: selScheduleLineNosForPaste[i] is the LineNo
                // of the row at selGridRowsForPaste[i].
                selScheduleLineNosForPaste = new int[rowHandlesOfSelectedLines.Count];
                selGridRowsForPaste = new int[rowHandlesOfSelectedLines.Count];
                for (int i = 0; i < rowHandlesOfSelectedLines.Count; ++i)
                {
                    selScheduleLineNosForPaste[i] = (int)lineNumbersOfSelectedLines[i];
                    selGridRowsForPaste[i] = (int)rowHandlesOfSelectedLines[i];
                }

                // No data has changed; the grid is repainted and the view refreshed, then focus
                // and scroll are restored as in the other edits.
                gridViewSchedulePage.Invalidate();
                gridCtrlSchedulePage.Invalidate();
                MmDataManager.RefreshScheduleView();

                //set refocused row.
                if (topRowToBeFocused < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.TopRowIndex = topRowToBeFocused;
                }
                if (focusedRowHandle < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.FocusedRowHandle = focusedRowHandle;
                }
                else
                {
                    gridViewSchedulePage.FocusedRowHandle = gridViewSchedulePage.RowCount - 1;
                }

                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
                gridViewSchedulePage_customMouseup();
                gridViewSchedulePage.InvalidateRow(gridViewSchedulePage.FocusedRowHandle);
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Paste Line

        /// <summary>
        /// Moves the cut lines to the topmost selected row. Target line numbers and lines pinned to
        /// the target are dropped from the move first, and a locked target schedule refuses it.
        /// Blank lines around moved page breaks are cleaned, and sort options the move would break
        /// are reset before MoveScheduleLines runs. Afterwards the pending cut is cleared, so one
        /// cut pastes at most once.
        /// </summary>
        private void PasteScheduleLine()
        {
            try
            {
                bool isBarLinePasted = false;

                // A paste needs a pending cut from CutScheduleLine.
                if (selScheduleLineNosForPaste == null)
                {
                    MessageBox.Show("No rows have been selected for the Paste operation", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                int[] selectedGridRows = gridViewSchedulePage.GetSelectedRows();
                if (selectedGridRows == null || selectedGridRows.Length == 0)
                    return;

                // After sorting, index 0 is the topmost selected row, which is the paste target.
                System.Array.Sort(selectedGridRows);

                int focusedRowHandle = 0;
                int topRowToBeFocused = 0;
                focusedRowHandle = selectedGridRows[0];
                topRowToBeFocused = gridViewSchedulePage.TopRowIndex;

                
                // The target's LineNo is read from the grid cell and unboxed as int.
                int lineNoOfFocusedRow = (int)gridViewSchedulePage.GetRowCellValue(focusedRowHandle, gridViewSchedulePage.Columns["LineNo"]);

                // Pasting onto one of the cut lines quietly cancels the pending line numbers.
                if (selScheduleLineNosForPaste.Contains(lineNoOfFocusedRow))
                {
                    selScheduleLineNosForPaste = null;
                    return;
                }

                // The query is lazy and is evaluated while the Where below runs, then fixed by
                // ToArray.
                EnumerableRowCollection<int> dependentLineNumbers = MmDataManager.MmDataSet.ScheduleLine
                       .Where(r => r != null && r.PinnedLineNo == lineNoOfFocusedRow)
                       .Select(r => r.LineNo);
                selScheduleLineNosForPaste = selScheduleLineNosForPaste
                    .Where(lineNo => !dependentLineNumbers.Contains(lineNo)).ToArray();
                // If every cut line was filtered out, the cut is cancelled and nothing moves.
                if (selScheduleLineNosForPaste.Length == 0)
                {
                    selScheduleLineNosForPaste = null;
                    return;
                }

                // A locked target schedule stops the paste but keeps the pending cut, so it can be
                // pasted elsewhere.
                if (CheckIfScheduleIsLocked(selectedGridRows[0]))
                {
                    string msg = String.Empty;
                    if (MmDataManager.Country == ECountry.eUK)
                        msg = "Selected bar list line is on a locked bar list. The bar list line(s) cannot be moved.";
                    else
                        msg = "Selected schedule line is on a locked schedule. The schedule line(s) cannot be moved.";

                    MessageBox.Show(msg, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MaterialDataSet.SchedulePageViewRow typedRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selectedGridRows[0]);
                if (typedRow == null)
                {
                    return;
                }
                string wallTypeColumn = null;
                bool hasWallSegmentedSchedule = false;
                bool segregateFormatOption = false;
                // The helper fills three values by ref; only segregateFormatOption is read below.
                GetSegregatedColumnAndDisplayFirstLineFlag(typedRow.DrawingSheetId, ref wallTypeColumn, ref hasWallSegmentedSchedule, ref segregateFormatOption);
                

                // isBarLinePasted becomes true as soon as one pasted line passes IsNormalBar; the
                // loop stops at the first such line.
                foreach (int selectedScheduleLineNoForPaste in selScheduleLineNosForPaste)
                {
                    isBarLinePasted = MmDataManager.IsNormalBar(typedRow.DrawingSheetId, selectedScheduleLineNoForPaste, 0);
                    if (isBarLinePasted)
                        break;
                }

                // With segregation on, all blank lines on the target sheet are deleted. Otherwise
                // only the blank lines above each pasted page-break line are removed.
                if (segregateFormatOption)
                {
                    MmDataManager.DeleteAllBlankScheduleLines(typedRow.DrawingSheetId);
                }
                else
                {
                    int[] pageBreakLineNos = null;
                    MmDataManager.GetAllExplicitPageBreakLineNos(typedRow.DrawingSheetId, ref pageBreakLineNos); // get page break line nos in raw lines
                    // The explicit page-break list only decides whether to scan; each pasted line
                    // is then checked on its own.
                    if (pageBreakLineNos != null)
                    {
                        foreach (int scheduleLineNoForPaste in selScheduleLineNosForPaste)
                        {
                            if (MmDataManager.IsLineFlaggedAsPageBreak(typedRow.DrawingSheetId, scheduleLineNoForPaste))
                            {
                                int prevPgBreakOrdLineNo = 0;
                                int prevPgBreakLineNo = 0;
                                MmDataManager.GetPreviousPageBreakLine(typedRow.DrawingSheetId,
                                    scheduleLineNoForPaste, ref prevPgBreakOrdLineNo, ref prevPgBreakLineNo);

                                // The same cleanup as RemovePageBreak: with no break above, all
                                // blank lines above the line are removed; otherwise those between
                                // the earlier break and the line. The ordered number is looked up
                                // here.
                                if (prevPgBreakLineNo == 0)
                                {
                                    MmDataManager.DeleteBlankLinesAboveGivenOrderedLineNo(typedRow.DrawingSheetId,
                                        MmDataManager.GetOrderedLineNo(typedRow.DrawingSheetId, scheduleLineNoForPaste));
                                }
                                else
                                {
                                    MmDataManager.DeleteBlankLinesBetweenGivenOrderedLineNos(typedRow.DrawingSheetId, prevPgBreakLineNo,
                                        MmDataManager.GetOrderedLineNo(typedRow.DrawingSheetId, scheduleLineNoForPaste));
                                }
                            }
                        }
                    }
                    
                }

                int lineNoOfBeforeSelectedRow = 0;
                int lineNoOfAfterSelectedRow = 0;
                // Neighbour line numbers are read from the grid before the move. Note the order:
                // the "after" value comes first, then the "before" value.
                GetLineNumbersOfSelectedAndBeforeSelectedRow(ref lineNoOfAfterSelectedRow, ref lineNoOfBeforeSelectedRow, focusedRowHandle);
                // Sort options are checked against the neighbours at the target before
                // MoveScheduleLines changes the order.
                ResetFormatingOptions(focusedRowHandle, lineNoOfAfterSelectedRow, lineNoOfBeforeSelectedRow);

                int sheetId = typedRow.DrawingSheetId;
                MmDataManager.MoveScheduleLines(typedRow.DrawingSheetId, typedRow.LineNo, selScheduleLineNosForPaste);
                // When no pasted line is a normal bar, every pasted line loses its pin and
                // segregation is reapplied. Otherwise the format options are reapplied to the
                // sheet from GetDrawingSheetId.
                if (!isBarLinePasted)//if the line being pasted is a plain text, need to removepin
                {
                    foreach (int scheduleLineNoForPaste in selScheduleLineNosForPaste)
                        MmDataManager.RemovePinFromNotes(sheetId, scheduleLineNoForPaste);

                    SetSegregation();
                }
                else
                {
                    UpdateScheduleForFormatOptionChanges(false, GetDrawingSheetId());
                }

                MmDataManager.RefreshScheduleView();
                // Both pending fields are cleared, so the same cut cannot be pasted twice.
                selScheduleLineNosForPaste = null;
                selGridRowsForPaste = null;

                // set refocused row.
                if (topRowToBeFocused < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.TopRowIndex = topRowToBeFocused;
                }

                if (focusedRowHandle < gridViewSchedulePage.RowCount)
                {
                    gridViewSchedulePage.FocusedRowHandle = focusedRowHandle;
                }
                else
                {
                    gridViewSchedulePage.FocusedRowHandle = gridViewSchedulePage.RowCount - 1;
                }
                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
                gridViewSchedulePage_customMouseup();
            }
            catch (MmException me)
            {
                MessageBox.Show(me.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 1. Check if focused row or selected row has a colapsed sorting option.
        ///    Colapsed grouping means two rows not having an common value of the grouped column.
        ///    For each row selected for copy, after pasting, if the selected row has a colapsed sorting, then we reset that sorting option.
        /// 2. Then if there's more than one sort option, pasting will respect the sorting rules taking the boundaries into consideration.
        ///    These functions are used to determine wheather the sort options have changed.
        /// </summary>
        /// <param name="focusedRowHandle">Focused row of the grid</param>
        private void ResetFormatingOptions(int focusedRowHandle,int lineNoOfAfterSelectedRow,int lineNoOfBeforeSelectedRow)
        {
            // The format option string of the current drawing sheet is read once, and the three
            // sort settings are parsed from it.
            string formatOptionForDrawingSheetScheduleForDrawingSheet = String.Empty;
            MmDataManager.GetScheduleFormatOption(GetDrawingSheet(), ref formatOptionForDrawingSheetScheduleForDrawingSheet);
            String firstSortOption = string.Empty;
            String secondSortOption = string.Empty;
            String secondSortOrder = string.Empty;
            String thirdSortOption = string.Empty;
            String thirdSortOrder = string.Empty;
            MmDataManager.GetFormatFirstSortColumn(formatOptionForDrawingSheetScheduleForDrawingSheet, ref firstSortOption);
            MmDataManager.GetFormatSecondSort(formatOptionForDrawingSheetScheduleForDrawingSheet, ref secondSortOption, ref secondSortOrder);
            MmDataManager.GetFormatThirdSort(formatOptionForDrawingSheetScheduleForDrawingSheet, ref thirdSortOption, ref thirdSortOrder);
            // A sort counts as disabled when its text contains "None". An empty value counts as
            // enabled here, which is why the checks below also test for String.Empty.
            bool isFirstSortOptionEnabled = !(firstSortOption.IndexOf("None") >= 0);
            bool isSecondSortOptionEnabled = !(secondSortOption.IndexOf("None") >= 0);
            bool isThirdSortOptionEnabled = !(thirdSortOption.IndexOf("None") >= 0);

            // With no first sort, the order of lines is free and no option is reset.
            if (!isFirstSortOptionEnabled)
                return;

            // Each pasted line is checked in turn; lines judged empty by IsCopiedRowEmpty are
            // skipped.
            for (int i = 0; i < selScheduleLineNosForPaste.Count(); i++)
            {
                // if copied row was last row of the group, copied row doesn't have grouped value.
                // therefore we don't have to worry about copied row specifically.
                // we just check if previous & next row have ay common grouping elements.
                if (IsCopiedRowEmpty(selScheduleLineNosForPaste[i])) { continue; }

                // A break in the first sort resets the sheet's schedule format options through
                // ResetFormatScheduleOptions and stops checking any further lines.
                if (firstSortOption != String.Empty)
                {
                    object valueBeforeCopiedRow = GetSelectedRowSortColumnValue(firstSortOption, lineNoOfBeforeSelectedRow);
                    object valueAfterCopiedRow = GetSelectedRowSortColumnValue(firstSortOption, lineNoOfAfterSelectedRow);
                    object selectedRowCellValue = GetSelectedRowSortColumnValue(firstSortOption, selScheduleLineNosForPaste[i]);

                    if (IsSortingOrderColapsedInSchedule(valueBeforeCopiedRow, valueAfterCopiedRow, selectedRowCellValue))
                    {
                        MmDataManager.ResetFormatScheduleOptions(GetDrawingSheet(), true, false, false, false);
                        return;
                    }
                }

                // A break in the second sort rewrites Sortcol2 to "None" and saves the option
                // string. The local flag turns off, so later lines skip both the second and the
                // third checks.
                if ((secondSortOption != String.Empty) && isSecondSortOptionEnabled)
                {
                    object valueBeforeCopiedRow = GetSelectedRowSortColumnValue(secondSortOption, lineNoOfBeforeSelectedRow);
                    object valueAfterCopiedRow = GetSelectedRowSortColumnValue(secondSortOption, lineNoOfAfterSelectedRow);
                    object selectedRowCellValue = GetSelectedRowSortColumnValue(secondSortOption, selScheduleLineNosForPaste[i]);

                    if (IsSortingOrderColapsedInSchedule(valueBeforeCopiedRow, valueAfterCopiedRow, selectedRowCellValue))
                    {
                        MaterialDataManager.ReplaceFormatOption(ref formatOptionForDrawingSheetScheduleForDrawingSheet, "Sortcol2", "None");
                        MmDataManager.UpdateScheduleFormatOption(GetDrawingSheet(), formatOptionForDrawingSheetScheduleForDrawingSheet);
                        isSecondSortOptionEnabled = false;
                    }
                }

                // The third sort is checked only while the second is still enabled; breaking it
                // rewrites Sortcol3 to "None".
                if ((thirdSortOption != String.Empty) && isSecondSortOptionEnabled && isThirdSortOptionEnabled)
                {
                    object valueBeforeCopiedRow = GetSelectedRowSortColumnValue(thirdSortOption, lineNoOfBeforeSelectedRow);
                    object valueAfterCopiedRow = GetSelectedRowSortColumnValue(thirdSortOption, lineNoOfAfterSelectedRow);
                    object selectedRowCellValue = GetSelectedRowSortColumnValue(thirdSortOption, selScheduleLineNosForPaste[i]);

                    if (IsSortingOrderColapsedInSchedule(valueBeforeCopiedRow, valueAfterCopiedRow, selectedRowCellValue))
                    {
                        MaterialDataManager.ReplaceFormatOption(ref formatOptionForDrawingSheetScheduleForDrawingSheet, "Sortcol3", "None");
                        MmDataManager.UpdateScheduleFormatOption(GetDrawingSheet(), formatOptionForDrawingSheetScheduleForDrawingSheet);
                        isThirdSortOptionEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Trace: IsDiagramLine null gives true. IsDiagramLine false gives true unless LineType is
        /// 0. IsDiagramLine true with a null or empty BarsetNumber gives true. IsDiagramLine true
        /// with a BarsetNumber gives true unless LineType is 0. So a line counts as non-empty only
        /// when LineType is 0 and it is either not a diagram line or has a bar set number.
        /// </summary>
        private bool IsCopiedRowEmpty(int lineNo)
        {
            object isDiagramLine = GetSelectedRowSortColumnValue("IsDiagramLine", lineNo);
            object selectedRowCellValue = GetSelectedRowSortColumnValue("BarsetNumber", lineNo);
            object lineType = GetSelectedRowSortColumnValue("LineType", lineNo);

            // empty row is a row without a barno (barsetname), but line type is 1 which represents a diagram line.
            // therfore we need to check this scenario.
            if (isDiagramLine != null && (!(bool)isDiagramLine || ((bool)isDiagramLine && selectedRowCellValue != null && !String.IsNullOrEmpty((string)selectedRowCellValue))))
            {
                return lineType != null && Convert.ToInt32(lineType) == 0;
            }

            return true;
        }

        /// <summary>
        /// A break means the pasted value matches neither neighbour. Example: before "A", after
        /// "B", pasted "C" gives true; pasted "A" gives false. If any of the three values is null,
        /// the result is false.
        /// </summary>
        private bool IsSortingOrderColapsedInSchedule(object valueBeforeCopiedRow, object valueAfterCopiedRow, object selectedRowCellValue)
        {
            if ((valueBeforeCopiedRow != null) && (valueAfterCopiedRow != null) && (selectedRowCellValue != null))
            {
                // Object.Equals compares boxed values by type and value.
                if (!selectedRowCellValue.Equals(valueBeforeCopiedRow) && !selectedRowCellValue.Equals(valueAfterCopiedRow))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Finds the LineNo values that bracket the paste target. "After" is the focused row, or
        /// the first row below it with a non-empty BarsetNumber. "Before" is the row above it, or
        /// the nearest non-empty row further up.
        /// </summary>
        private void GetLineNumbersOfSelectedAndBeforeSelectedRow(ref int lineNoOfAfterSelectedRow, ref int lineNoOfBeforeSelectedRow, int focusedRowHandle)
        {
            int rowHandleBeforeFocused = 0;

            int rowCount = gridViewSchedulePage.RowCount;
            bool isRowEmptyBeforeFocused = false;
            bool isRowEmptyAfterFocused = false;
            GetLineNumberOfARow(focusedRowHandle, ref lineNoOfAfterSelectedRow, ref isRowEmptyAfterFocused);

            // At handle 0 the "before" row stays 0, so both neighbours start from the same row.
            if (focusedRowHandle != 0)
            {
                rowHandleBeforeFocused = focusedRowHandle - 1;
            }

            // if focused row is empty, get another row after focused row and assign to the lineNoOfAfterSelectedRow
            while (isRowEmptyAfterFocused)
            {
                // Example: focused 5, rows 5 and 6 empty, row 7 not, so "after" is row 7's LineNo.
                // Reaching the end keeps the last empty row's number.
                focusedRowHandle++;
                if (focusedRowHandle < rowCount)
                {
                    GetLineNumberOfARow(focusedRowHandle, ref lineNoOfAfterSelectedRow, ref isRowEmptyAfterFocused);
                }
                else break;
            }

            GetLineNumberOfARow(rowHandleBeforeFocused, ref lineNoOfBeforeSelectedRow, ref isRowEmptyBeforeFocused);
            while (isRowEmptyBeforeFocused)
            {
                rowHandleBeforeFocused--;
                // The upward search stops at the first visible row. "Before" then keeps the LineNo
                // of the last empty row it read.
                if (rowHandleBeforeFocused < gridViewSchedulePage.TopRowIndex)
                {
                    return;
                }
                GetLineNumberOfARow(rowHandleBeforeFocused, ref lineNoOfBeforeSelectedRow, ref isRowEmptyBeforeFocused);
            }
        }

        /// <summary>
        /// Reads the row's LineNo from the grid and marks the row empty only when its BarsetNumber
        /// is a string of length zero. A null or non-string value does not count as empty.
        /// </summary>
        private void GetLineNumberOfARow(int rowHandle, ref int lineNumber, ref bool isRowEmpty)
        {
            lineNumber = (int)(gridViewSchedulePage.GetRowCellValue(rowHandle, gridViewSchedulePage.Columns["LineNo"]));

            object selectedRowCellValue = GetSelectedRowSortColumnValue("BarsetNumber", lineNumber);
            isRowEmpty = (selectedRowCellValue is string && (String.IsNullOrEmpty((string)selectedRowCellValue)));
        }

        /// <summary>
        /// Looks up the first SchedulePageView row whose LineNo matches and returns the value of
        /// the named column. "TypeSize" is built by joining Type and BarSize, for example "T" and
        /// "12" give "T12".
        /// </summary>
        private object GetSelectedRowSortColumnValue(string sortColumn, int lineNo)
        {
            object selectedRowCellValue = null;
            // The value is written in quotes; DataTable.Select converts it to the LineNo column's
            // type for the comparison.
            string filter = String.Format(CultureInfo.InvariantCulture, "LineNo='{0}'", lineNo);
            DataRow selectedRow = ((DataTable)MmDataManager.MmDataSet.SchedulePageView).Select(filter).FirstOrDefault();

            // when sorting option is Sort by type in segment analysis.
            if (sortColumn.Equals("TypeSize"))
            {
                string type = (string)selectedRow["Type"];
                string dim = (string)selectedRow["BarSize"];
                selectedRowCellValue = (type + dim);
            }
            else
            {
                selectedRowCellValue = selectedRow[sortColumn];
            }

            return selectedRowCellValue;
        }
        #endregion
    }
}
