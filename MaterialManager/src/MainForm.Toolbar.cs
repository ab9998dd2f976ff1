/*
 * Toolbar, context-menu and tree handlers for the schedule page grid, plus the row filters and
 * electronic-output code they rely on. Most editing handlers follow the same order: delete the
 * blank lines added for extended barmarks, run the edit, then redisplay the extended leg
 * dimensions and reset the focused line. Selected grid rows are mapped back to schedule-page rows
 * and then to bar set ids, which are raised through the SelectBarset and EditBarsinPropertyPalette
 * events. Electronic output opens a dialog for format, sheets and path, optionally auto-combines
 * each sheet, and then sends the work to a format-specific writer chosen by the format string.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using CommonDialogsLibrary;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

using UserInfoDialogSystems;
using MaterialManager.ProductionOutput;
using MaterialManager.DataManager;
using MaterialManager.ScheduledElectronicFiles;
using DevExpress.XtraBars;
using Cads.Rebar.ProductionOutputDataModel;

namespace MaterialManager
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region CADSApplicationSupport

        /// <summary>
        /// Re-paginates the current drawing sheet, but only when fixedScheduleLength is set;
        /// bRefresh alone controls whether the schedule view is redrawn afterwards.
        /// </summary>
        void AdjustSchedule(bool bRefresh)
        {
            if (fixedScheduleLength)
            {
                // A null sheet number means no drawing sheet is current, so nothing is paginated
                // and the optional refresh is skipped as well.
                String drawingSheetNo = GetDrawingSheet();
                int drawingSheetId = 0;
                if (drawingSheetNo == null)
                    return;

                MmDataManager.GetDrawingSheetId(drawingSheetNo, ref drawingSheetId);

                int[] explicitBreaks = null;
                MmDataManager.GetAllExplicitPageBreakLineNos(drawingSheetId, ref explicitBreaks);

                // Explicit page breaks take precedence: when the sheet has any, segregation
                // follows those breaks and the diagram lines are not refitted automatically.
                if (explicitBreaks != null)
                {
                    SetSegregationForDefinedPageBreaks(drawingSheetId, explicitBreaks);
                }
                else
                {
                    AdjustDiagramLinesToFitInPage(ProjectID, drawingSheetNo);

                }
                // Runs after either layout path so the number of schedule sheets matches the page
                // count that was just produced.
                CheckAndAddOrRemoveScheduleSheets(ProjectID, drawingSheetNo);
            }
            if (bRefresh)
            {
                MmDataManager.RefreshScheduleView();
            }
        }
        #endregion

        #region Toolbar Events
        /// <summary>
        /// Combines bars in one of two ways, depending on which control has focus: the tree
        /// combines every line with the same bar mark on the sheet, and the grid combines only the
        /// selected rows.
        /// </summary>
        private void btnCombineBars_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnCombineBars_Clicked", "");

            // Extended-barmark blank lines are removed first so that row handles and line numbers
            // refer only to real schedule lines while combining; the call at the end puts them
            // back.
            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();

            Cursor.Current = Cursors.WaitCursor;

            int selRowHandle = 0;
            int topRowIndex = 0;

            int[] selRows = gridViewSchedulePage.GetSelectedRows();
            // An empty selection is rejected here only when the grid has focus, because a
            // tree-focused combine works on the whole sheet and does not need selected rows.
            if (selRows == null || (selRows.Length == 0 && gridCtrlSchedulePage.Focused))
            {
                MessageBox.Show("No bars have been selected for combining operation to be performed.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
                return;
            }

            if (selRows != null && selRows.Length != 0)
            {
                // The first selected handle and the grid's scroll position are saved so the same
                // row can be focused and scrolled into view after the schedule is rebuilt.
                selRowHandle = selRows[0];
                // retain the scroll position in the grid control - to locate the firstselected row properly if, schedule sheets splits into multiple rows            
                topRowIndex = gridViewSchedulePage.TopRowIndex;
            }

            String drawingSheetNo = GetDrawingSheet();
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;

            bool bCombined = false;
            if (treeScheduleSheets.Focused)
            {
                // Blank lines are cleared from the whole sheet before a sheet-wide combine, so
                // they cannot sit between lines that would otherwise be merged.
                MmDataManager.DeleteAllBlankScheduleLines(drawingSheetId);
                if (CombineScheduleLinesWithSameBarMark())
                    bCombined = true;
            }
            else if (gridCtrlSchedulePage.Focused)
            {
                // Combining needs at least two grid rows; a single row is rejected with a warning
                // before CombineBarMark runs.
                if (selRows.Length == 1 || selRows.Length == 0)
                {
                    MessageBox.Show("Please select more than one line for combining bars.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
                    return;
                }
                if (CombineBarMark())
                {
                    bCombined = true;
                }
            }

            if (bCombined)
            {
                // When the schedule is segregated by a quantity column, combining changes the
                // values it is grouped by, so the format options are reset before segregation is
                // applied again.
                if (SegregatedColumnName != null)
                {
                    if (SegregatedColumnName.Equals("TotalQuantity") || SegregatedColumnName.Equals("TotQtyPerMember"))
                    {
                        MmDataManager.ResetFormatScheduleOptions(drawingSheetNo, true, false, true, true);

                    }
                }
                SetSegregation();
            }

            // Restores the saved scroll position and selects only the first originally selected
            // row. gridViewSchedulePage_customMouseup then refreshes whatever depends on the grid
            // selection.
            if (gridCtrlSchedulePage.Focused)
            {
                gridViewSchedulePage.TopRowIndex = topRowIndex;
                gridViewSchedulePage.FocusedRowHandle = selRowHandle;
                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);

                gridViewSchedulePage_customMouseup();

            }

            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();

        }

        /// <summary>
        /// The toolbar Cut and Paste buttons forward to the same logic as the context-menu items,
        /// so both paths behave the same.
        /// </summary>
        private void btnCut_Clicked(object sender, ItemClickEventArgs e)
        {
            menuItemCut_Clicked(sender, e);
        }

        private void btnPaste_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnPaste_Clicked", "");

            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            PasteScheduleLine();
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();

        }
        #endregion
        /// <summary>
        /// Raises SelectBarset only when there are subscribers and the selection produced a bar set
        /// id array.
        /// </summary>
        void FireSelectionEvent()
        {
            BarSetIdArray bsIdArray = GetSelectedBarSetIds();
            if (bsIdArray != null && SelectBarset != null) { SelectBarset(bsIdArray); }

        }

        /// <summary>
        /// Gets the selected bar set ids.
        /// </summary>
        /// <returns>BarSetIdArray.</returns>
        BarSetIdArray GetSelectedBarSetIds()
        {
            // While m_bSelctingRows is set, no ids are returned, so selection changes made by code
            // do not raise selection events part-way through.
            if (m_bSelctingRows)
                return null;
            int[] selRows = gridViewSchedulePage.GetSelectedRows();
            if (selRows == null)
                return null;
            List<String> bsIds = new List<string>();
            for (int i = 0; i < selRows.Length; i++)
            {
                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i]);

                bool isTapered = false;
                bool isTaperMain = false;
                int taperMainRowHandle = 0;
                int minusGap = 0;
                MmDataManager.GetTaperedBarInfo(schedulePageRow.DrawingSheetId, schedulePageRow.LineNo, ref isTapered, ref isTaperMain, ref taperMainRowHandle, ref minusGap);

                // A tapered line that is not the main taper line is redirected to the main line
                // minusGap rows above it, so its bar set ids come from the main line. For example,
                // a selected child at handle 7 with minusGap 2 reads handle 5.
                if (isTapered && !isTaperMain)
                {
                    schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i] - minusGap);
                }
                string[] rowBarSetIds;
                MmDataManager.GetBarSetIDs(schedulePageRow.DrawingSheetId, schedulePageRow.LineNo, out rowBarSetIds);

                // Ids are appended in selection order and are not de-duplicated, so selecting a
                // main taper line together with one of its children can add the same ids twice.
                if (rowBarSetIds != null)
                {
                    bsIds.AddRange(rowBarSetIds);
                }
            }

            // A non-empty selection always yields an array, even an empty one when no row had bar
            // sets. Only an empty selection yields null.
            if (selRows.Length != 0)
            {
                string[] selbsIds = bsIds.ToArray();
                BarSetIdArray bsIdArray = new BarSetIdArray();
                bsIdArray.CopyFrom(selbsIds);
                return bsIdArray;
            }
            return null;

        }

        /// <summary>
        /// Sends the selected bar set ids to EditBarsinPropertyPalette subscribers, using the same
        /// lookup as the selection event.
        /// </summary>
        void EditbarsinPalette()
        {
            BarSetIdArray bsIdArray = GetSelectedBarSetIds();

            if (bsIdArray != null && EditBarsinPropertyPalette != null)
            {
                EditBarsinPropertyPalette(bsIdArray);
            }
        }

        /// <summary>
        /// Styles each grid cell in three passes: it highlights lines pending paste, uses the
        /// strike-out font for struck lines, and tints locked lines. The locked tint is applied
        /// last, so it replaces the paste highlight on a locked line.
        /// </summary>
        private void gridViewSchedulePage_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            MaterialDataSet.SchedulePageViewRow tmpRow;
            // Rows whose LineNo is in selScheduleLineNosForPaste are shown in lime green to mark
            // what the next paste will move.
            if (selScheduleLineNosForPaste != null && selScheduleLineNosForPaste.Length > 0)
            {
                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle);
                for (int i = 0; i < selScheduleLineNosForPaste.Length; i++)
                {
                    if (schedulePageRow != null && selScheduleLineNosForPaste[i] == schedulePageRow.LineNo)
                    {
                        e.Appearance.BackColor = Color.LimeGreen;
                        break;
                    }
                }
            }

            tmpRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle);
            if (tmpRow != null)
            {
                MaterialDataSet.SchedulePageViewRow parentLine = tmpRow;
                // An extended-barmark child row has no barmark of its own, so its struck state is
                // read from its parent row, found by subtracting the child's extended row number
                // from its handle. For example, a child at handle 10 with value 2 uses row 8.
                if (tmpRow.IsBarmarkNull() && ExtendedBarmarkUtility.IsExtendedBarmarkChildLine(tmpRow))
                {
                    int parentRowHandle = e.RowHandle - ExtendedBarmarkUtility.ExtdRowNoValue(tmpRow);
                    if (parentRowHandle >= 0)
                    {
                        parentLine = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(parentRowHandle);
                        // If the parent handle gives no data row, the child is styled from its own
                        // data.
                        if (parentLine == null) // Missing Parent line...
                            parentLine = tmpRow;
                    }
                }
                // A null barmark on the resolved line means no strike-out font, even when
                // IsStriked is set.
                if (!parentLine.IsBarmarkNull() && parentLine.IsStriked != 0)
                {
                    e.Appearance.Font = this.strikeOutFont;
                }

            }
            if (tmpRow != null)
            {
                if (CheckIfScheduleIsLocked(e.RowHandle) || tmpRow.IsLockedLine)
                {
                    // Uses a half-transparent (alpha 127) BlanchedAlmond background with black
                    // text for any row that is locked on its own or whose sheet page is locked.
                    e.Appearance.BackColor = Color.FromArgb(127, Color.BlanchedAlmond);
                    e.Appearance.ForeColor = Color.Black;
                }

            }
        }

        #region Custom Menu Events
        private void menuItemCut_Clicked(object sender, System.EventArgs e)
        {
            MmDataManager.MmLog_Info("menuItemCut_Clicked", "");

            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            CutScheduleLine();
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
        }

        private void menuItemPaste_Clicked(object sender, System.EventArgs e)
        {
            MmDataManager.MmLog_Info("menuItemPaste_Clicked", "");

            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            PasteScheduleLine();
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the coupler1 and coupler2 for a barmark.
        /// </summary>
        /// <param name="barmark">The barmark.</param>
        /// <param name="str1">The string1.</param>
        /// <param name="str2">The string2.</param>
        /// <returns>Always true.</returns>
        private bool GetCouplerText(string barmark, ref string str1, ref string str2)
        {
            // Both couplers for the barmark are looked up through MmDataManager into local
            // objects. The method returns true in every case, and str1 and str2 are not assigned
            // here.
            MmBarmarkCoupler tmpcoupler1 = new MmBarmarkCoupler();
            MmDataManager.GetCoupler1(barmark, ref tmpcoupler1);

            MmBarmarkCoupler tmpcoupler2 = new MmBarmarkCoupler();
            MmDataManager.GetCoupler2(barmark, ref tmpcoupler2);

            return true;

        }

        /// <summary>
        /// Returns true when either the line is locked or its drawing sheet page is locked. A
        /// locked line returns before the sheet lock is queried, and a handle with no data row
        /// counts as unlocked.
        /// </summary>
        private bool CheckIfScheduleIsLocked(int rowHandle)
        {
            MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(rowHandle);

            if (schedulePageRow == null)
                return false;
            if (schedulePageRow.IsLockedLine)
                return true;
            return MmDataManager.IsScheduleSheetLocked(schedulePageRow.DrawingSheetId, schedulePageRow.PageNo);
        }
        /// <summary>
        /// Filters the selected rows.
        /// </summary>
        /// <param name="selRows">The selRows.</param>
        /// <param name="filteredRows">The filteredRows.</param>
        /// <param name="bCheckForStruckoutLines">if set to <c>true</c> [b check for struckout lines].</param>
        private void FilterSelectedRows(int[] selRows, ref int[] filteredRows, bool bCheckForStruckoutLines)
        {

            // Keeps the selected handles that can be edited: the sheet page is not locked, the
            // line is not locked, and the row is not an extended-barmark child (ExtdRowNo is 0).
            // Kept handles stay in selection order.
            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selRows.Length; i++)
            {



                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i]);

                //filter out the locked lines and drawing sheets
                if (!MmDataManager.IsScheduleSheetLocked(schedulePageRow.DrawingSheetId, schedulePageRow.PageNo) &&
                    !schedulePageRow.IsLockedLine && schedulePageRow.ExtdRowNo == 0)
                {
                    // When struck-out lines are checked, a null IsStriked counts as not struck, so
                    // such rows are kept; only rows with a non-zero IsStriked are dropped.
                    if (bCheckForStruckoutLines)
                    {
                        if (!schedulePageRow.IsIsStrikedNull())
                        {
                            if (schedulePageRow.IsStriked == 0) //not deleted lines..
                            {
                                alrowHandles.Add(selRows[i]);
                            }
                        }
                        else
                        {
                            alrowHandles.Add(selRows[i]);
                        }
                    }
                    else
                    {
                        alrowHandles.Add(selRows[i]);
                    }
                }

            }
            // The ArrayList of boxed handles is copied into a new int array, so filteredRows
            // always holds a fresh array, which is empty when nothing passes.
            filteredRows = new int[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredRows[i] = (int)alrowHandles[i];
            }
        }
        /// <summary>
        /// Filters the selected rows for combined bars.
        /// </summary>
        /// <param name="selRows">The selRows.</param>
        /// <param name="filteredRows">The filteredRows.</param>
        /// <param name="bCheckForStruckoutLines">if set to <c>true</c> [b check for struckout lines].</param>
        private void FilterSelectedRowsForCombinedBars(int[] selRows, ref int[] filteredRows, bool bCheckForStruckoutLines)
        {

            // Same as FilterSelectedRows but without the lock and extended-row checks: the only
            // filter is the optional struck-out test, with a null IsStriked treated as not struck.
            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selRows.Length; i++)
            {



                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i]);

                if (bCheckForStruckoutLines)
                {
                    if (!schedulePageRow.IsIsStrikedNull())
                    {
                        if (schedulePageRow.IsStriked == 0) //not deleted lines..
                        {
                            alrowHandles.Add(selRows[i]);
                        }
                    }
                    else
                    {
                        alrowHandles.Add(selRows[i]);
                    }
                }
                else
                {
                    alrowHandles.Add(selRows[i]);
                }


            }
            filteredRows = new int[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredRows[i] = (int)alrowHandles[i];
            }
        }

        /// <summary>
        /// Like FilterSelectedRows, except that it also skips handles with no data row and blank
        /// lines (looked up by OrderedLineNo), and it does not drop extended-barmark child rows.
        /// </summary>
        private void SelectValidRows(int[] selRows, ref int[] filteredRows, bool bCheckForStruckoutLines)
        {

            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selRows.Length; i++)
            {
                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i]);

                if (schedulePageRow != null && !MmDataManager.IsScheduleSheetLocked(schedulePageRow.DrawingSheetId, schedulePageRow.PageNo) &&
                    !MmDataManager.IsBlankLine(schedulePageRow.DrawingSheetId, schedulePageRow.OrderedLineNo) && !schedulePageRow.IsLockedLine)
                {
                    if (bCheckForStruckoutLines)
                    {
                        if (!schedulePageRow.IsIsStrikedNull())
                        {
                            if (schedulePageRow.IsStriked == 0) //not deleted lines..
                            {
                                alrowHandles.Add(selRows[i]);
                            }
                        }
                        else
                        {
                            alrowHandles.Add(selRows[i]);
                        }
                    }
                    else
                    {
                        alrowHandles.Add(selRows[i]);
                    }
                }

            }
            filteredRows = new int[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredRows[i] = (int)alrowHandles[i];
            }
        }
        //To exclude main tapered lines out of the selected rows so as not to select them since it has no diagram..
        private void ExcludeTaperedLines(int[] selRows, ref int[] filteredRows)
        {
            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selRows.Length; i++)
            {
                MaterialDataSet.SchedulePageViewRow schedulePageRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRows[i]);


                // A row is kept only when TypeOfRange is set and TaperedId is 0; rows with a null
                // TypeOfRange are always dropped.
                if (!schedulePageRow.IsTypeOfRangeNull())
                {
                    if (schedulePageRow.TaperedId == 0)
                    {
                        alrowHandles.Add(selRows[i]);
                    }
                }


            }
            filteredRows = new int[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredRows[i] = (int)alrowHandles[i];
            }
        }


        /// <summary>
        /// To extract all the schedule lines ,which are not locked .
        /// </summary>
        /// <param name="selLines">The selLines.</param>
        /// <param name="filteredLines">The filteredLines.</param>
        /// <param name="bCheckForStruckoutLines">if set to <c>true</c> [b check for struckout lines].</param>
        private void FilterSchedulePageLines(MmSchedulePageLine[] selLines, ref MmSchedulePageLine[] filteredLines, bool bCheckForStruckoutLines)
        {

            // Filters MmSchedulePageLine objects rather than grid rows, so the line lock is looked
            // up through MmDataManager by sheet and line number instead of being read from a row
            // flag.
            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selLines.Length; i++)
            {
                MmSchedulePageLine schedulePageLine = selLines[i];

                //filter out the locked lines and drawing sheets
                if (!MmDataManager.IsScheduleSheetLocked(schedulePageLine.DrawingSheetId, schedulePageLine.PageNo) &&
                    !MmDataManager.IsLineLocked(schedulePageLine.DrawingSheetId, schedulePageLine.LineNo))
                {
                    if (bCheckForStruckoutLines)
                    {
                        // The struck-out test compares IsStriked with 0 directly; these line
                        // objects have no separate null check.
                        if (schedulePageLine.IsStriked == 0) //not deleted lines..
                        {
                            alrowHandles.Add(selLines[i]);
                        }

                    }
                    else
                    {
                        alrowHandles.Add(selLines[i]);
                    }
                }

            }
            filteredLines = new MmSchedulePageLine[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredLines[i] = (MmSchedulePageLine)alrowHandles[i];
            }
        }
        /// <summary>
        /// To extract all the schedule lines, optionally leaving out struck-out lines.
        /// </summary>
        /// <param name="selLines">The selLines.</param>
        /// <param name="filteredLines">The filteredLines.</param>
        /// <param name="bCheckForStruckoutLines">if set to <c>true</c> [b check for struckout lines].</param>
        private static void FilterSchedulePageLinesForCombinedBars(MmSchedulePageLine[] selLines, ref MmSchedulePageLine[] filteredLines, bool bCheckForStruckoutLines)
        {

            // Keeps lines regardless of sheet or line locks; only the optional struck-out filter
            // applies. Lines are kept in their input order.
            ArrayList alrowHandles = new ArrayList();
            for (int i = 0; i < selLines.Length; i++)
            {
                MmSchedulePageLine schedulePageLine = selLines[i];

                if (bCheckForStruckoutLines)
                {
                    if (schedulePageLine.IsStriked == 0) //not deleted lines..
                    {
                        alrowHandles.Add(selLines[i]);
                    }

                }
                else
                {
                    alrowHandles.Add(selLines[i]);
                }
            }

            filteredLines = new MmSchedulePageLine[alrowHandles.Count];
            for (int i = 0; i < alrowHandles.Count; i++)
            {
                filteredLines[i] = (MmSchedulePageLine)alrowHandles[i];
            }
        }



        #endregion

        #region TreeScheduleEvents
        /// <summary>
        /// Ignores focus changes until the tree control has been created.
        /// </summary>
        private void treeScheduleSheets_AfterFocusNode(object sender, NodeEventArgs e)
        {
            if (!treeScheduleSheets.Created)
                return;

            if (treeScheduleSheets.Created)
            {
                // On the first focus, only the node is recorded and refocused, without touching
                // the grid. Later focus changes select the first grid row and run the mouse-up
                // logic so that selection-driven views follow the new sheet.
                if (DrawingFocusedNode == null)
                {
                    DrawingFocusedNode = e.Node;
                    treeScheduleSheets.FocusedNode = e.Node;
                    return;

                }

                if (gridViewSchedulePage.RowCount > 0)
                {
                    gridViewSchedulePage.FocusedRowHandle = 0;
                    gridViewSchedulePage.SelectRow(0);
                    gridViewSchedulePage_customMouseup();
                }

            }
        }
        #endregion

        /// <summary>
        /// These toolbar buttons reuse the matching context-menu handlers, so both paths share one
        /// implementation.
        /// </summary>
        private void btnAttachDiagram_Click(object sender, ItemClickEventArgs e)
        {
            this.menuAttachDiagram_Click(sender, e);
        }

        private void btnDetachDiagram_Clicked(object sender, ItemClickEventArgs e)
        {
            this.menuDetachDiagram_Click(sender, e);
        }

        private void btnInsertLine_Clicked(object sender, ItemClickEventArgs e)
        {
            menuItemInsertLines_Click(sender, e);
        }

        private void btnNewpage_Clicked(object sender, ItemClickEventArgs e)
        {
            menuNewPage_Click(sender, e);
        }

        private void btnDelete_Clicked(object sender, ItemClickEventArgs e)
        {
            menuItemDelete_Click(sender, e);
        }

        #region Electronic Output Generation

        /// <summary>
        /// Extended-barmark blank lines are deleted from the current sheet before any output is
        /// written, so they do not reach the output file. The grid display is rebuilt after the
        /// export.
        /// </summary>
        private void btnCreateElectronicFile_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnCreateElectronicFile_Clicked", "");

            MmDataManager.DeleteAllExtendedBarmarkBlankScheduleLines(GetDrawingSheetId());

            btnCreateElectronicFileClicked(sender, e);
            RefreshDisplayExtendedLegDimensionsInMultipleRows(false);

        }


        /// <summary>
        /// Handles the Click event of the btnCreateElectronicFile_Clicked menu item .. 
        /// the functionality depends on the selected tree node and/or grid row.....
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCreateElectronicFileClicked(object sender, ItemClickEventArgs e)
        {
            // The whole export runs only when GetWeightDiffInMMAndRc returns false. The
            // unassigned-bars warning returns false to cancel.
            if (!GetWeightDiffInMMAndRc())
            {
                bool selectFilesuccess = false;
                if (!MmDataManager.WarnForBarsinUnassginedDrawingSheet())
                    return;

                // The focused row and the selection are saved before the modal dialog and restored
                // after the export, whichever way the dialog closed.
                int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
                int[] selectedRowHandles = gridViewSchedulePage.GetSelectedRows();

                CreateElectronicScheduleFileDialogManager createFileDlgManager = new CreateElectronicScheduleFileDialogManager();
                _mCommonDialogs.SetCreateElectronicFileDialog(createFileDlgManager);
                InvokeSpecificInfoDialog(null, (int)CommonDlg.CreateElectronicFileDialog);
                createFileDlgManager.DisplayDialog();

                if (createFileDlgManager.GetDialogStatus())
                {
                    MmDataManager.SynchronizeReleaseStatusFromFile();
                    String[] selDSNos = null;
                    createFileDlgManager.GetSelectedDrawingSheetNos(ref selDSNos);

                    // Harris output works from releases rather than from the selected sheets, so
                    // it needs more than one release record. A count of 0 or 1 stops with a
                    // warning.
                    if (createFileDlgManager.ScheduleFileFormat.Equals("Harris (TSV)", StringComparison.InvariantCultureIgnoreCase))
                    {
                        MmMaterialRelease[] allReleases = null;
                        MmDataManager.GetAllReleases(ref allReleases);
                        if (allReleases.GetLength(0) <= 1)
                        {
                            MessageBox.Show("No releases are available.", MmDataManager.ProductName,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // Other formats need at least one selected sheet. Only the first selected
                        // sheet is checked for assigned bar sets, and if it has none the user is
                        // asked whether to continue, with No as the default.
                        if (selDSNos == null || selDSNos.Length == 0)
                        {
                            MessageBox.Show("No drawing sheets are selected.", MmDataManager.ProductName,
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }

                        int drawingSheetId = 0;
                        MmDataManager.GetDrawingSheetId(selDSNos[0], ref drawingSheetId);

                        MmBarmark[] barmarks = null;
                        MmBarset[] barsets = null;

                        MmDataManager.GetAllBarMarksAndBarsetsOfDrawingSheet(drawingSheetId, ref barmarks, ref barsets);
                        if (barsets == null || barsets.Length == 0)
                        {
                            if (MessageBox.Show("The selected drawing sheet is not having any bars assigned to it. Do you want to continue?",
                                            MmDataManager.ProductName, MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                return;
                        }
                    }

                    String sPath = string.Empty;
                    createFileDlgManager.GetOutputPath(ref sPath);

                    String[] selDrawingNos = null;
                    createFileDlgManager.GetSelectedDrawingSheetNos(ref selDrawingNos);

                    // When electronic output is enabled, each selected sheet is auto-combined with
                    // the STANDARD rule and the view is refreshed after each one, before any
                    // writer reads the data.
                    for (int i = 0; i < selDrawingNos.Length; i++)
                    {
                        if (MmDataManager.ElectronicOutput)
                        {
                            MmDataManager.AutoCombine(EAutocombine.STANDARD, selDrawingNos[i]);
                            MmDataManager.RefreshScheduleView();
                        }
                    }

                    //Production Output Generation is done based on Schedule File Format
                    String sScheduleFileFormat = createFileDlgManager.ScheduleFileFormat;

                    // The writer is chosen by exact, case-sensitive comparison with the dialog's
                    // format string (the Pinnacle string includes its internal spaces); only the
                    // Schnell format is matched case-insensitively against a resource string.
                    if (sScheduleFileFormat == "SteelPAC (SDI)")
                    {
                        selectFilesuccess = WriteSteelPACOutputData(selDSNos, sPath);
                    }
                    else if (sScheduleFileFormat == "Pinnacle   (PIN)")
                    {
                        SEFPinnacle seFReportScroll = new SEFPinnacle();
                        seFReportScroll.MmDataManager = MmDataManager;
                        seFReportScroll.SetDrawing(selDSNos);
                        seFReportScroll.SetPath(sPath);
                        InvokeSpecificInfoDialog(null, (int)CommonDlg.CreateElectronicFileDialog);
                        // For Pinnacle, success means the scroll dialog closed with OK.
                        if (MaterialManagerLib.ShowAcadModalDialog(seFReportScroll) == System.Windows.Forms.DialogResult.OK)
                            selectFilesuccess = true;
                    }
                    else if (sScheduleFileFormat == "Ariadis (SDI)")
                    {
                        bool isSteelPac = false;
                        // Ariadis uses the SteelPAC writer with isSteelPac set to false.
                        selectFilesuccess = WriteSteelPACOutputData(selDSNos, sPath, isSteelPac);
                    }
                    else if (sScheduleFileFormat == "CADS-RC Standard Output (CSF)" || sScheduleFileFormat == "RebarCAD Standard Output (CSF)")
                    {
                        // For the CSF formats, success is set as soon as ShowFile returns; no
                        // result from ShowFile is checked.
                        SEFCSF seFReportScroll = new SEFCSF();
                        seFReportScroll.MmDataManager = MmDataManager;
                        seFReportScroll.SetDataBase(DataBaseName);
                        seFReportScroll.SetDrawing(selDSNos);
                        seFReportScroll.SetPath(sPath);
                        seFReportScroll.ShowFile();

                        selectFilesuccess = true;

                    }
                    else if (sScheduleFileFormat == "Harris (TSV)")
                    {
                        HarrisProductionSystem harrisPoThread = new HarrisProductionSystem();
                        harrisPoThread.DataManager = MmDataManager;
                        harrisPoThread.OutPutLocation = sPath;
                        // Harris output does not set selectFilesuccess, so the success message is
                        // not shown for it; a successful write instead creates the release
                        // register file from the releases the writer produced.
                        if(harrisPoThread.CreateElectronicOutPutFile())
                        {
                            MmDataManager.CreateReleaseRegisterFile(harrisPoThread.OutputReleases);

                        }
                    }
                    else if (sScheduleFileFormat.Equals(Properties.Resources.SchnellOutput, StringComparison.InvariantCultureIgnoreCase))
                    {
                        try
                        {
                            SEOSchnell seoSchnell = new SEOSchnell();
                            seoSchnell.MmDataManager = this.MmDataManager;
                            seoSchnell.OutputPath = sPath;
                            // Schnell output covers only the first selected sheet, with the sheet
                            // number passed through DoubleQuotes. An empty result writes nothing.
                            seoSchnell.DrawingSheetNumber = DoubleQuotes(selDSNos[0]);
                            if (!String.IsNullOrEmpty(seoSchnell.DrawingSheetNumber))
                            {
                                // OnSchnellOutputCalled relays each shape geometry the writer
                                // reports to this form's SchnellOutput subscribers.
                                seoSchnell.SchnellOutput += OnSchnellOutputCalled;
                                if (seoSchnell.WriteSchnellOutputToFile())
                                    selectFilesuccess = true;
                            }
                        }
                        catch (System.Runtime.InteropServices.COMException) { }
                        catch (Exception) { }
                    }
                }

                // Restores the saved focus and reselects each saved handle on top of the current
                // selection, then invalidates the grid so the row styles are drawn again.
                gridViewSchedulePage.FocusedRowHandle = focusedHandle;

                if (selectedRowHandles != null)
                {
                    for (int i = 0; i < selectedRowHandles.Length; i++)
                    {
                        gridViewSchedulePage.SelectRow(selectedRowHandles[i]);
                    }
                }

                this.gridViewSchedulePage.Invalidate();

                if (selectFilesuccess)
                {
                    // The success message takes the directory part of the dialog's output path and
                    // joins it with OutputFileName, the file name recorded by the writer that ran.
                    string sPath = " ";
                    createFileDlgManager.GetOutputPath(ref sPath);

                    String outputFileName = string.Empty;
                    outputFileName = MmDataManager.OutputFileName;

                    String OutputFilePath = Path.Combine(Path.GetDirectoryName(sPath), outputFileName);
                    System.Windows.Forms.MessageBox.Show(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The Electronic output file '{0}'" +
                                                                                                          " has been successfully generated in the location '{1}'.",
                                         outputFileName, OutputFilePath), MmDataManager.ProductName,
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        /// <summary>
        /// Writes SteelPAC output, or Ariadis output when isSteelPac is false. The
        /// production-output config file is resolved from the drawing configuration through the
        /// three XPaths, and the settings are written back to that configuration only after a
        /// successful write.
        /// </summary>
        internal bool WriteSteelPACOutputData(String[] selDSNos, String sPath, bool isSteelPac = true)
        {
            //To get SteelPAC Config XML file..            
            string poConfigXMLAttributeName = @"Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACPOConfigFileName";
            string poXPath = @"Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACData";
            string uiXPath = @"SteelPACData/SteelPACUiData/ProdOutputSettings";
            // UpdateAndGetPoConfigFileName reads the config file name from the attribute path; the
            // same paths are passed back to UpdatePoConfigToDrawingConfig after writing.
            string poConfigFileName = MmDataManager.UpdateAndGetPoConfigFileName(poConfigXMLAttributeName, poXPath, uiXPath);

            PoUnitsManager poUnitsManager = new PoUnitsManager();
            // The same PoUnitsManager goes to both the data provider and the writer, so values are
            // read and written with the same units handling.
            ProductionOutputData outputData = new ProductionOutputData(new ProductionOutputDataProvider(this.MmDataManager, poUnitsManager), selDSNos, sPath, poConfigFileName);
            // The collected output data is passed through
            // ClearRDimFromProductionOutputDataIfUkAndNoExtendedLicense before it is written.
            ClearRDimFromProductionOutputDataIfUkAndNoExtendedLicense(MmDataManager, outputData);

            Cads.Rebar.ProductionOutput.SteelPAC.SteelPACOutputWriter writer = new Cads.Rebar.ProductionOutput.SteelPAC.SteelPACOutputWriter(outputData, poUnitsManager);
            // sPath is passed by reference, and its file name part is stored as OutputFileName
            // only when WriteData returns true. That name is what the success message reports.
            if (writer.WriteData(ref sPath, isSteelPac))
            {
                MmDataManager.OutputFileName = System.IO.Path.GetFileName(sPath);
                MmDataManager.UpdatePoConfigToDrawingConfig(poConfigFileName, "SteelPACData", poXPath, uiXPath, poConfigXMLAttributeName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forwards shape geometry from the Schnell writer to SchnellOutput subscribers. Exceptions
        /// from subscribers, COM ones included, are caught and discarded so the writer keeps
        /// running.
        /// </summary>
        private void OnSchnellOutputCalled(IShapeGeometry shapeGeometry)
        {
            if (null != SchnellOutput)
            {
                try
                {
                    SchnellOutput(shapeGeometry);
                }
                catch (System.Runtime.InteropServices.COMException) { }
                catch (Exception) { }
            }
        }
        #endregion
    }
}
