/*
 * Keeps the schedule grid's Notes editing rules and the enabled and visible state of the menu,
 * toolbar and ribbon commands in step with what the user has open and selected. Two grid handlers
 * decide, row by row, whether the Notes cell may be edited and which editor it uses, based on
 * barmark, diagram line, extended barmark and lock checks answered by MmDataManager.
 * TogglePrintPreviewMenu swaps the free-form and formatted print and preview commands according to
 * the selected tab page and whether the schedule tree holds any sheets, which
 * IsScheduleSheetPresent reports. EnableDisableOptions recomputes the editing commands from the
 * tab index, the focused tree node, whether the tree or the grid has focus, and the current grid
 * selection, usually giving a toolbar command and its ribbon twin the same value.
 * EnableDisableOrderUnorderOptions reads two release settings through the configuration manager
 * and switches the six order and unorder commands together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using System.Xml.Xsl;
using System.Data.SqlClient;
using MaterialManager.DataManager;

namespace MaterialManager
{
    public partial class MainForm : Form
    {
        #region ==== SCHEDULE PAGE VIEWS EVENTS ====

        /// <summary>
        /// Handler when a cell is about to be edited.
        /// </summary>
        private void schedPageGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Negative row handles are not data rows, and with no focused column there is nothing
            // to decide, so the editor opens as usual.
            if (gridViewSchedulePage.FocusedRowHandle < 0 || gridViewSchedulePage.FocusedColumn == null)
                return;

            // The cast assumes the grid is bound to SchedulePageView rows, and GetDataRow can
            // return null for a handle without a data row, which is why the result is checked
            // next.
            MaterialDataSet.SchedulePageViewRow dr = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(gridViewSchedulePage.FocusedRowHandle);

            // Notes editing is blocked when the row carries a barmark, is a diagram line, or is a
            // child line of an extended barmark, when its sheet page is locked, or when any line
            // on that page is locked.
            if (dr != null && (!dr.IsBarmarkNull() || dr.IsDiagramLine || ExtendedBarmarkUtility.IsExtendedBarmarkChildLine(dr)
                               || MmDataManager.IsScheduleSheetLocked(dr.DrawingSheetId, dr.PageNo)) || MmDataManager.IsAnyLineLocked(dr.DrawingSheetId, dr.PageNo))
            {
                // Only the Notes column is blocked here, so every other column keeps whatever
                // editing rules apply to it elsewhere.
                if (gridViewSchedulePage.FocusedColumn.Name == "colNotes")
                {
                    // Setting Cancel stops the in-place editor from opening, and the return skips
                    // any further checks.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Event Handler to display Notes column as simple memo box without multi-line
        /// editing for the lines with non-standard shapes       
        /// </summary>        
        private void schedPageGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Group rows and other non-data rows have negative handles, so they keep the column's
            // default editor.
            if (e.RowHandle < 0)
                return;

            // A null row, for example a handle that has no data row behind it, leaves the default
            // editor in place.
            MaterialDataSet.SchedulePageViewRow dr = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(e.RowHandle);

            if (dr == null)
                return;

            // Only free-text lines, those with no barmark that are not diagram lines, can get the
            // memo editor, so barmark and diagram rows always keep the column's default editor.
            if (dr.IsBarmarkNull() && !dr.IsDiagramLine)
            {
                if (e.Column.Name == "colNotes")
                {
                    // When extended leg dimensions are shown across several rows, extended barmark
                    // lines are left out and keep the default editor. When that display mode is
                    // off, every free-text line gets the memo editor.
                    if (MmDataManager.DisplayExtendedLegDimsInMultipleRows)
                    {
                        if (!ExtendedBarmarkUtility.IsExtendedBarmarkLine(dr))
                        {
                            // The editor is chosen for this one cell only. The column's editor for
                            // other rows is not changed.
                            e.RepositoryItem = repositoryItemMemoExEdit1;
                        }
                    }
                    else
                    {
                        // With multi-row display off there is no extended barmark exception, so
                        // the memo editor applies to the Notes cell of every free-text line.
                        e.RepositoryItem = repositoryItemMemoExEdit1;
                    }
                }
            }
        }

        #endregion == ==== SCHEDULE PAGE VIEWS EVENTS ====

        #region ==== MENU AND TOOLBAR UPDATE METHODS ====

        #region ---- HELPER METHODS ----

        /// <summary>
        /// Check if a schedule sheet is open in Schedule Sheets tab.
        /// </summary>
        private bool IsScheduleSheetPresent()
        {
            // Only the first root node is checked, and a sheet counts as open only when that node
            // has children. An empty tree returns false.
            bool isSchedSheetPresent = false;
            if (treeScheduleSheets.Nodes.Count > 0)
            {
                if (treeScheduleSheets.Nodes[0].HasChildren)
                    isSchedSheetPresent = true;
            }
            return isSchedSheetPresent;
        }

        /// <summary>
        /// Show or hide Print Preview and Print menu based on the tab page selected.
        /// </summary>
        private void TogglePrintPreviewMenu()
        {
            //Hide sched sheet view
            if (xtraTabControl1.SelectedTabPageIndex == 1)
            {
                // Tab index 1 shows the free-form print and preview commands and hides the
                // formatted ones and the Excel export. Tab 0 does the reverse only when a sheet is
                // present. On tab 0 with no sheet, or on any other index, every item keeps its
                // current visibility.
                barSubItemNewPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedExcelPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedPdfPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                //Show others
                btnPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // The free-form print preview, Excel preview and PDF preview buttons are shown
                // together with btnPrintPreview, while the schedule print preview is hidden.
                btnRibbonFreeFormPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRibbonFreeFormExcelPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRibbonFreeFormPdfPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barButtonSchedPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                PrintMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRibbonFreeformPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                // The formatted print submenu, the bar schedule report and the Excel export are
                // hidden, so only the free-form print path stays visible on this tab.
                barSubItemPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonPrintBarScheduleReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonItemExcelExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else if (xtraTabControl1.SelectedTabPageIndex == 0 && IsScheduleSheetPresent())
            {
                // On tab 0 the formatted print preview becomes visible, but the formatted Excel
                // preview, PDF preview and print ribbon buttons stay hidden.
                barSubItemNewPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRibbonFormattedPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnRibbonFormattedExcelPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedPdfPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFormattedPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                // Excel export visibility on this tab is left to
                // SetVisibilityForExcelExportButton, whereas tab 1 hides that button outright.
                SetVisibilityForExcelExportButton();

                //Hide others
                btnPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                // The free-form preview buttons are hidden, mirroring the tab 1 branch, and the
                // schedule print preview is shown instead.
                btnRibbonFreeFormPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFreeFormExcelPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFreeFormPdfPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonSchedPrintPreview.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                PrintMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnRibbonFreeformPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                // The print submenu and the bar schedule report take over from the free-form print
                // items hidden just above.
                barSubItemPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barButtonPrintBarScheduleReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary> Enable or disable options based on the current tab page selection on the tree. </summary>
        private void EnableDisableOptions()
        {
            // These flags are filled in from the selected grid rows further down. Attach and
            // detach start off and are switched on by a qualifying row. Delete starts on and is
            // switched off by any row that has a barmark or is a diagram line.
            bool enableAttach = false;
            bool enableDettach = false;
            bool enableDelete = true;

            // If anything in this block throws, the catch disables only the project data pair. The
            // rest of the method still runs.
            try
            {
                // shows or hides the drop down button on toolbar and ribbon
                RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility();

                // An empty tree skips this block, so the project data, electronic file and Excel
                // export buttons keep their previous state.
                if (treeScheduleSheets.Nodes.Count > 0)
                {
                    //If any schedule sheet is present in the tree
                    if (treeScheduleSheets.Nodes[0].HasChildren)
                    {
                        // The project data, electronic file and Excel export commands are enabled
                        // only when the first root node has more than one child and the current
                        // drawing sheet is not "UNASSIGNED". With a single child, only the project
                        // data pair is disabled and the other two keep their state.
                        if (treeScheduleSheets.Nodes[0].Nodes.Count > 1)
                        {
                            if (MmDataManager.CurrentDrawingSheet != @"UNASSIGNED")
                            {
                                barButtonProjectData.Enabled = true;
                                btnRibbonProjectData.Enabled = true;
                                btnCreateElectronicFile.Enabled = true;
                                barButtonItemExcelExport.Enabled = true;
                            }
                            else
                            {
                                barButtonProjectData.Enabled = false;
                                btnRibbonProjectData.Enabled = false;
                                btnCreateElectronicFile.Enabled = false;
                                barButtonItemExcelExport.Enabled = false;
                            }
                        }
                        else
                        {
                            barButtonProjectData.Enabled = false;
                            btnRibbonProjectData.Enabled = false;
                        }
                    }
                    else//Schedule sheets are not open in the tree.
                    {
                        barButtonProjectData.Enabled = false;
                        btnRibbonProjectData.Enabled = false;
                    }
                }
            }
            catch
            {
                // This fallback matches the no-sheet branches: only the project data buttons are
                // disabled.
                barButtonProjectData.Enabled = false;
                btnRibbonProjectData.Enabled = false;
            }

            // The ID stays 0 unless a level-1 sheet node is focused. In that case
            // GetDrawingSheetId fills it by reference from the sheet name held in treeListColumn4.
            int drawingSheetId = 0;
            string currentSheetName = string.Empty;

            if (treeScheduleSheets.FocusedNode != null && treeScheduleSheets.FocusedNode.Level == 1)
            {
                currentSheetName = treeScheduleSheets.FocusedNode.GetValue(treeListColumn4).ToString();
                MmDataManager.GetDrawingSheetId(currentSheetName, ref drawingSheetId);
            }

            //default state
            if (xtraTabControl1.SelectedTabPageIndex == 1 || (treeScheduleSheets.FocusedNode != null && xtraTabControl1.SelectedTabPageIndex == 0
                && ((treeScheduleSheets.FocusedNode.Level == 1 && drawingSheetId == 1) || treeScheduleSheets.FocusedNode.Level == 0)))
            {
                // This restricted state applies on tab 1, or on tab 0 when a drawing file node at
                // level 0 or the sheet with ID 1 is focused. Editing commands are turned off and
                // print commands on, and then the method returns before any tree or grid selection
                // logic runs.
                FormattedViewWarningLabel.Visible = false;
                InfoIconLabel.Visible = false;

                barButtonAttachDiagram.Enabled = false;
                barButtonDetachDiagram.Enabled = false;
                barButtonDeleteLines.Enabled = false;
                barButtonNewPage.Enabled = false;
                barButtonInsertLines.Enabled = false;
                barButtonSort.Enabled = false;
                barButtonCombine.Enabled = false;
                barButtonUnCombine.Enabled = false;
                barButtonProjectData.Enabled = false;
                btnRibbonProjectData.Enabled = false;
                btnIssue.Enabled = false;
                btnRibbonIssue.Enabled = false;
                btnUnissue.Enabled = false;
                btnRibbonUnissue.Enabled = false;

                btnResetFreeFormView.Enabled = true;
                barSubItemNewPrintPreview.Enabled = true;
                btnRibbonFormattedPrintPreview.Enabled = true;
                barSubItemPrint.Enabled = true;
                btnRibbonFormattedPrint.Enabled = true;
                barButtonSchedPrintPreview.Enabled = true;
                barButtonPrintBarScheduleReport.Enabled = true;
                btnRibbonFormattedExcelPreview.Enabled = true;
                btnRibbonFormattedPdfPreview.Enabled = true;

                // The ribbon and toolbar editing commands are turned off as well, so no line-level
                // or sheet-level action is available in this state.
                btnCut.Enabled = false;
                btnRibbonCut.Enabled = false;
                btnPaste.Enabled = false;
                btnRibbonPaste.Enabled = false;
                btnDelete.Enabled = false;
                btnRibbonDelete.Enabled = false;
                btnAttachDiagram.Enabled = false;
                btnRibbonAttachDiagram.Enabled = false;
                btnDetachDiagram.Enabled = false;
                btnRibbonDetachDiagram.Enabled = false;
                btnInsertLine.Enabled = false;
                btnRibbonInsertLines.Enabled = false;
                btnRibbonInsertLineBelow.Enabled = false;
                btnNewpage.Enabled = false;
                btnRibbonNewPage.Enabled = false;
                btnCombineBars.Enabled = false;
                btnRibbonCombineBars.Enabled = false;
                barButtonFormatSchedule.Enabled = false;
                btnRibbonFormatSchedule.Enabled = false;
                btnRemovePageBreak.Enabled = false;
                btnRibbonRemovePageBreak.Enabled = false;
                btnHighlightinDrawing.Enabled = false;
                btnRibbonHighlightinDrawing.Enabled = false;

                // An ID of 0 or 1 means the focus is a file node, the sheet with ID 1, or no sheet
                // node at all. For example, on tab 1 with a sheet whose ID is 5 focused, this
                // block is skipped, printing stays enabled from the lines above, and no warning is
                // shown.
                if (drawingSheetId <= 1)
                {
                    // On tab 0 these nodes have no printable schedule, so printing, preview and
                    // Excel export are disabled. On tab 1 they are re-enabled, together with the
                    // Excel export.
                    if (xtraTabControl1.SelectedTabPageIndex == 0)
                    {
                        btnResetFreeFormView.Enabled = false;
                        barSubItemNewPrintPreview.Enabled = false;
                        btnRibbonFormattedPrintPreview.Enabled = false;
                        barSubItemPrint.Enabled = false;
                        btnRibbonFormattedPrint.Enabled = false;
                        barButtonSchedPrintPreview.Enabled = false;
                        barButtonPrintBarScheduleReport.Enabled = false;
                        btnRibbonFormattedExcelPreview.Enabled = false;
                        btnRibbonFormattedPdfPreview.Enabled = false;
                        barButtonItemExcelExport.Enabled = false;
                    }
                    else
                    {
                        btnResetFreeFormView.Enabled = true;
                        barSubItemNewPrintPreview.Enabled = true;
                        btnRibbonFormattedPrintPreview.Enabled = true;
                        barSubItemPrint.Enabled = true;
                        btnRibbonFormattedPrint.Enabled = true;
                        barButtonSchedPrintPreview.Enabled = true;
                        barButtonPrintBarScheduleReport.Enabled = true;
                        btnRibbonFormattedExcelPreview.Enabled = true;
                        btnRibbonFormattedPdfPreview.Enabled = true;
                        barButtonItemExcelExport.Enabled = true;
                    }

                    //Warning message bar will be shown only on certain nodes, beyond that is not required
                    string strWarning = null;
                    // The warning text depends on the node level: m_DwgFileNodeWarning for a file
                    // node at level 0 and m_UnassignedNodeWarning for a sheet at level 1. Any
                    // other level passes null to ShowWarningLable.
                    if (treeScheduleSheets.FocusedNode != null)
                    {
                        if (treeScheduleSheets.FocusedNode.Level == 0)//Drawing File         
                            strWarning = m_DwgFileNodeWarning;
                        else if (treeScheduleSheets.FocusedNode.Level == 1)//Sheet
                            strWarning = m_UnassignedNodeWarning;
                        ShowWarningLable(strWarning);
                    }
                }

                // Returning here keeps the tree-focus and grid-selection rules below from
                // overriding the restricted state.
                return;
            }

            // Reached in every other case, typically a sheet with an ID above 1 on tab 0. Here the
            // warning label, info icon and reset of the free-form view are always off.
            FormattedViewWarningLabel.Visible = false;
            btnResetFreeFormView.Enabled = false;
            InfoIconLabel.Visible = false;

            //If focus is on the tree meaning one of the drawing sheet/lines presentation selected by the user
            if (treeScheduleSheets.Focused)
            {
                // With the tree focused, sheet-wide actions (attach, detach, sort, combine, format
                // and highlight in drawing) are enabled. Line-level actions (delete, insert, new
                // page, cut, paste and remove page break) are disabled.
                barButtonAttachDiagram.Enabled = true;
                barButtonDetachDiagram.Enabled = true;
                barButtonDeleteLines.Enabled = false;
                barButtonNewPage.Enabled = false;
                barButtonInsertLines.Enabled = false;
                barButtonSort.Enabled = true;
                barButtonCombine.Enabled = true;
                barButtonUnCombine.Enabled = true;

                barSubItemNewPrintPreview.Enabled = true;
                btnRibbonFormattedPrintPreview.Enabled = true;
                barSubItemPrint.Enabled = true;
                btnRibbonFormattedPrint.Enabled = true;
                barButtonSchedPrintPreview.Enabled = true;
                barButtonPrintBarScheduleReport.Enabled = true;
                btnRibbonFormattedExcelPreview.Enabled = true;
                btnRibbonFormattedPdfPreview.Enabled = true;

                btnCut.Enabled = false;
                btnRibbonCut.Enabled = false;
                btnPaste.Enabled = false;
                btnRibbonPaste.Enabled = false;
                btnDelete.Enabled = false;
                btnRibbonDelete.Enabled = false;
                btnAttachDiagram.Enabled = true;
                btnRibbonAttachDiagram.Enabled = true;
                btnDetachDiagram.Enabled = true;
                btnRibbonDetachDiagram.Enabled = true;
                btnInsertLine.Enabled = false;
                btnRibbonInsertLines.Enabled = false;
                btnRibbonInsertLineBelow.Enabled = false;
                btnNewpage.Enabled = false;
                btnRibbonNewPage.Enabled = false;
                btnCombineBars.Enabled = true;
                btnRibbonCombineBars.Enabled = true;
                barButtonFormatSchedule.Enabled = true;
                btnRibbonFormatSchedule.Enabled = true;
                btnRemovePageBreak.Enabled = false;
                btnRibbonRemovePageBreak.Enabled = false;
                btnRibbonHighlightinDrawing.Enabled = true;
                btnHighlightinDrawing.Enabled = true;
            }
            else//Focus is on the grid.
            {
                // Grid focus: the selected handles are filtered through SelectValidRows, and this
                // happens only when something is selected. If no row survives the filter, the
                // selection is treated as empty.
                int[] selRowHandles = gridViewSchedulePage.GetSelectedRows();
                int[] validRowHandles = null;
                if (selRowHandles != null && selRowHandles.Length > 0)
                    SelectValidRows(selRowHandles, ref validRowHandles, false);

                //Nothing is selected in the grid.
                if (selRowHandles == null || selRowHandles.Length == 0 || validRowHandles == null || validRowHandles.Length == 0)
                {
                    // With no usable selection, only sort, format schedule and the print commands
                    // stay enabled.
                    barButtonAttachDiagram.Enabled = false;
                    barButtonDetachDiagram.Enabled = false;
                    barButtonDeleteLines.Enabled = false;
                    barButtonNewPage.Enabled = false;
                    barButtonInsertLines.Enabled = false;
                    barButtonSort.Enabled = true;
                    barButtonCombine.Enabled = false;
                    barButtonUnCombine.Enabled = false;
                    btnCut.Enabled = false;
                    btnRibbonCut.Enabled = false;
                    btnPaste.Enabled = false;
                    btnRibbonPaste.Enabled = false;
                    btnDelete.Enabled = false;
                    btnRibbonDelete.Enabled = false;
                    btnAttachDiagram.Enabled = false;
                    btnRibbonAttachDiagram.Enabled = false;
                    btnDetachDiagram.Enabled = false;
                    btnRibbonDetachDiagram.Enabled = false;
                    btnInsertLine.Enabled = false;
                    btnRibbonInsertLines.Enabled = false;
                    btnRibbonInsertLineBelow.Enabled = false;
                    btnNewpage.Enabled = false;
                    btnRibbonNewPage.Enabled = false;
                    btnCombineBars.Enabled = false;
                    btnRibbonCombineBars.Enabled = false;
                    barButtonFormatSchedule.Enabled = true;
                    btnRibbonFormatSchedule.Enabled = true;
                    btnRemovePageBreak.Enabled = false;
                    btnRibbonRemovePageBreak.Enabled = false;

                    barSubItemNewPrintPreview.Enabled = true;
                    btnRibbonFormattedPrintPreview.Enabled = true;
                    barSubItemPrint.Enabled = true;
                    btnRibbonFormattedPrint.Enabled = true;
                    barButtonSchedPrintPreview.Enabled = true;
                    barButtonPrintBarScheduleReport.Enabled = true;
                    btnRibbonFormattedExcelPreview.Enabled = true;
                    btnRibbonFormattedPdfPreview.Enabled = true;
                }
                else//One or more lines are selected 
                {
                    // Sorting in place puts the topmost selected handle first, so the new page and
                    // page break states are judged from the first selected row in grid order. The
                    // sorted array is reused by the loop below.
                    Array.Sort(selRowHandles);
                    MaterialDataSet.SchedulePageViewRow selRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRowHandles[0]);
                    if (selRow == null)
                        return;

                    // New page is offered only when the first selected row has a barmark. The page
                    // break check below can still turn it off.
                    if (!selRow.IsBarmarkNull()) //Its bar mark
                    {
                        barButtonNewPage.Enabled = true;
                        btnNewpage.Enabled = true;
                        btnRibbonNewPage.Enabled = true;
                    }
                    else
                    {
                        barButtonNewPage.Enabled = false;
                        btnNewpage.Enabled = false;
                        btnRibbonNewPage.Enabled = false;
                    }
                    // Insert and cut are enabled for any non-empty valid selection, whatever kind
                    // of rows are selected.
                    barButtonInsertLines.Enabled = true;
                    btnInsertLine.Enabled = true;
                    btnRibbonInsertLines.Enabled = true;
                    btnRibbonInsertLineBelow.Enabled = true;
                    btnCut.Enabled = true;
                    btnRibbonCut.Enabled = true;

                    // Because this runs after the barmark check, a page break on the first row
                    // overrides it: remove page break is enabled and every new page button is
                    // disabled.
                    if (MmDataManager.IsLineFlaggedAsPageBreak(selRow.DrawingSheetId, selRow.LineNo))
                    {
                        //If line is flagged as page break
                        btnRemovePageBreak.Enabled = true;
                        btnRibbonRemovePageBreak.Enabled = true;
                        btnNewpage.Enabled = false;
                        btnRibbonNewPage.Enabled = false;
                        barButtonNewPage.Enabled = false;
                    }
                    else
                    {
                        btnRemovePageBreak.Enabled = false;
                        btnRibbonRemovePageBreak.Enabled = false;
                    }

                    // Each selected handle in sorted order updates the flags. For example, a
                    // free-text line plus a barmark row that is not a diagram line and has
                    // TaperedId 0 gives attach on, detach off and delete off. A row with a barmark
                    // that is a diagram line turns detach on.
                    for (int i = 0; i < gridViewSchedulePage.SelectedRowsCount; i++)
                    {
                        selRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(selRowHandles[i]);
                        if (selRow != null && !selRow.IsBarmarkNull())
                        {
                            if (!selRow.IsDiagramLine && selRow.TaperedId == 0)
                                enableAttach = true;
                            else if (selRow.IsDiagramLine)
                                enableDettach = true;
                        }
                        if (!selRow.IsBarmarkNull() || selRow.IsDiagramLine)
                            enableDelete = false;
                    }

                    // Paste depends only on whether selGridRowsForPaste holds any entries, not on
                    // what is currently selected.
                    if (selGridRowsForPaste != null && selGridRowsForPaste.Length > 0)
                    {
                        btnPaste.Enabled = true;
                        btnRibbonPaste.Enabled = true;
                    }
                    else
                    {
                        btnPaste.Enabled = false;
                        btnRibbonPaste.Enabled = false;
                    }

                    // The accumulated flags are copied to the bar, toolbar and ribbon versions of
                    // attach, detach and delete, so all three stay consistent.
                    barButtonAttachDiagram.Enabled = enableAttach;
                    barButtonDetachDiagram.Enabled = enableDettach;

                    btnAttachDiagram.Enabled = enableAttach;
                    btnRibbonAttachDiagram.Enabled = enableAttach;
                    btnDetachDiagram.Enabled = enableDettach;
                    btnRibbonDetachDiagram.Enabled = enableDettach;

                    barButtonDeleteLines.Enabled = enableDelete;
                    btnDelete.Enabled = enableDelete;
                    btnRibbonDelete.Enabled = enableDelete;

                    // Format schedule and sort are always available for a non-empty valid
                    // selection.
                    barButtonFormatSchedule.Enabled = true;
                    btnRibbonFormatSchedule.Enabled = true;
                    barButtonSort.Enabled = true;
                    // After the loop, selRow is the last row in sorted order, so this check uses
                    // the last selected row. When that row has no barmark and is not a diagram
                    // line, these two buttons keep whatever state they already had.
                    if (!selRow.IsBarmarkNull() || selRow.IsDiagramLine)
                    {
                        barButtonUnCombine.Enabled = true;
                        btnRibbonCombineBars.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Enable or disable the order and unorder options based on the release configuration settings.
        /// </summary>
        public void EnableDisableOrderUnorderOptions()
        {
            // Ordering is disabled when the EnableReleasesFeature UserVal is "false". Otherwise it
            // is disabled when the ReleaseStatusFile UserVal is "true", and enabled in every other
            // case. For example, "true" with "false" enables ordering. The comparisons are exact
            // and case-sensitive, so a value such as "False" counts as enabled.
            bool isMmOrderSystemEnabled = false;
            // Both settings are located by XML token paths built from the ReleaseOrder keys, and
            // both are read from the same UserVal attribute.
            string strTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/EnableReleasesFeature");
            string attName = "UserVal";
            string strUserConfig = MmDataManager.MmConfigManager.GetAttribConfigValue(strTokenPath, attName);

            strTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile");
            string strDbConfig = MmDataManager.MmConfigManager.GetAttribConfigValue(strTokenPath, attName);
            if (strUserConfig.Equals("false"))
            {
                isMmOrderSystemEnabled = false;
            }
            else if (strDbConfig.Equals("true"))
            {
                isMmOrderSystemEnabled = false;
            }
            else
            {
                isMmOrderSystemEnabled = true;
            }
            // A single flag drives all six order and unorder commands on the toolbar and ribbon,
            // including partial unorder, so they are always enabled or disabled together.
            btnOrderMaterials.Enabled = isMmOrderSystemEnabled;
            btnRibbonOrderMaterials.Enabled = isMmOrderSystemEnabled;
            btnUnorderMaterials.Enabled = isMmOrderSystemEnabled;
            btnRibbonUnorderMaterials.Enabled = isMmOrderSystemEnabled;
            btnRibbonPartialUnorderMaterial.Enabled = isMmOrderSystemEnabled;
            btnRibbonUnorderMaterial.Enabled = isMmOrderSystemEnabled;
        }
        #endregion ---- HELPER METHODS ----

        #endregion ==== MENU AND TOOLBAR UPDATE METHODS ====
    }
}
