/*
 * Drives the schedule-page grid's context menu and the schedule-line edits behind it. The popup
 * handler filters the selected rows through SelectValidRows and sets each menu item and highlight
 * button from the rows' barmark, diagram, strike-off and page-break state. The focus and selection
 * handlers re-run it so the ribbon stays in step. Most helpers turn a drawing sheet number into
 * its id through MmDataManager and hand the work to it, loading the shared linesNosForSegregation
 * list with GetSegregatedLineNos, refilling it and storing it back with SetSegregatedLineNos. Menu
 * click handlers usually strip extended barmark blank lines first, run the edit, then rebuild the
 * multi-row leg dimension display.
 */
#region using



#endregion

namespace MaterialManager
{
	using System;
	using System.Diagnostics;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Linq;
	using System.Runtime.InteropServices;
	using DevExpress.XtraTreeList.Nodes;
	using MaterialManager.DataManager;

	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows or hides each context-menu item and enables the two highlight buttons from the
		/// current grid selection. The focus and selection handlers also call it with null
		/// arguments, so it refreshes ribbon state as well as the popup.
		/// </summary>
		private void schedViewContextMenu_Popup(object sender, System.EventArgs e)
		{
			// As the drawing diagram tab page is active,
			//  event will be ignored
			if (xtraTabControl1.SelectedTabPageIndex == 1)
				return;

			bool toAddDiagram			= false;
			bool toRemoveDiagram		= false;
			bool toDelete				= true;

			// validRows stays null when nothing is selected, so an empty selection always takes
			// the hide-all branch below.
			int[] selRows = gridViewSchedulePage.GetSelectedRows();
			int[] validRows = null;
			if (selRows != null && selRows.Length > 0)
				SelectValidRows(selRows, ref validRows, false);

			// In the hide-all branch every item is hidden; only Highlight comes back, and only
			// when the first selected row has a barmark and is not struck off.
			if(selRows== null || selRows.Length == 0 || validRows == null || validRows.Length == 0)
			{
				menuNewPage.Visible			= false;
				menuItemInsertLines.Visible = false;
                menuItemInsertLineBelow.Visible = false;
                menuItemCut.Visible			= false;
				menuItemPaste.Visible		= false;
				menuAttachDiagram.Visible	= false;
				menuDetachDiagram.Visible	= false;
				menuItemDelete.Visible		= false;
				menuRemovePageBreak.Visible	= false;
				menuHighLightBar.Visible	= false;
				menuEditBarsInPropertyPalette.Visible = false;
				btnRibbonHighlightinDrawing.Enabled= false;
				btnHighlightinDrawing.Enabled = false;

				// If no line is selected, but clicked on valid
				//  	grid lines, enable both commands
				if(selRows != null && selRows.Length > 0)
				{
					MaterialDataSet.SchedulePageViewRow	row;
					row = (MaterialDataSet.SchedulePageViewRow) 
						gridViewSchedulePage.GetDataRow(selRows[0]);

					if(row != null && !row.IsBarmarkNull() && row.IsStriked == 0)
					{
						menuHighLightBar.Visible	= true;
						btnRibbonHighlightinDrawing.Enabled		= true;
						btnHighlightinDrawing.Enabled		= true;
					}					
				}

				return;
			}

			// Sorting makes selRows[0] the topmost selected row, so the New Page and page-break
			// choices below depend on the first line in grid order.
			System.Array.Sort(selRows);

			MaterialDataSet.SchedulePageViewRow	rowU;

			rowU = (MaterialDataSet.SchedulePageViewRow) 
				gridViewSchedulePage.GetDataRow(selRows[0]);

			if(rowU == null)
				return;

            if (!rowU.IsBarmarkNull())
			{
				menuNewPage.Visible			= true;
			}
			else
			{
				menuNewPage.Visible			= false;
			}

			menuItemInsertLines.Visible = true;
            menuItemInsertLineBelow.Visible = true;
            menuItemCut.Visible			= true;
			
			// A line already flagged as a page break offers Remove Page Break in place of New
			// Page, so the two items are never shown together here.
			if (MmDataManager.IsLineFlaggedAsPageBreak(rowU.DrawingSheetId, rowU.LineNo)) 
			{
				menuRemovePageBreak.Visible = true;
				menuNewPage.Visible			= false;
			}
			else
			{
				menuRemovePageBreak.Visible = false;
			}

			// Attach is offered when any selected barmark row is neither a diagram line nor
			// tapered (TaperedId 0), and Detach when any barmark row is a diagram line. Delete
			// survives only if every row has neither a barmark nor a diagram, so selecting one
			// barmark line plus one blank line hides Delete. When the loop ends, rowU holds the
			// last selected row, which the checks below use.
			for (int ind = 0; ind < gridViewSchedulePage.SelectedRowsCount; ind ++)
			{
				rowU = (MaterialDataSet.SchedulePageViewRow) 
					gridViewSchedulePage.GetDataRow(selRows[ind]);

				// A missing data row ends the handler with the items already set during this call
				// left as they are.
				if(rowU == null)
					return;

				if (!rowU.IsBarmarkNull())
				{
					// In case of Tapered lines, if the mid lines and/or
					//		lower lines are of same BLKQty, as the drawing diagram, they
					//		are flagged as having diagram.

					if(!rowU.IsDiagramLine && rowU.TaperedId == 0)
						toAddDiagram = true;

					else if(rowU.IsDiagramLine)
						toRemoveDiagram = true;
				}

				if(!rowU.IsBarmarkNull() || rowU.IsDiagramLine)
					toDelete = false;
			}

			// Paste is offered only while selGridRowsForPaste holds rows from an earlier cut.
			if(selGridRowsForPaste != null && selGridRowsForPaste.Length > 0)
				menuItemPaste.Visible		= true;
			else
				menuItemPaste.Visible		= false;

			menuAttachDiagram.Visible	= toAddDiagram;
			menuDetachDiagram.Visible	= toRemoveDiagram;
			menuItemDelete.Visible		= toDelete;

			// Highlight Bar in Drawing
			menuHighLightBar.Visible	= true;
			btnRibbonHighlightinDrawing.Enabled		= true;
			btnHighlightinDrawing.Enabled		= true;

			// Greyout ribbon highlight bar option if the 
			//  last selected row is struck off row.
			if(!rowU.IsBarmarkNull() && rowU.IsStriked != 0)
			{
				menuHighLightBar.Visible = false;
				menuEditBarsInPropertyPalette.Visible = false;
				btnRibbonHighlightinDrawing.Enabled = false;
				btnHighlightinDrawing.Enabled = false;
			}

			// If on the 2nd column of non-highlightable lines 
			//  (if the option of Display Bar Dimension in multiple rows is checked), 
			//  menu item should not be highlighted
			bool	bBreak =	false;
            // With extended leg dimensions shown in multiple rows, a barmark-less row that belongs
            // to an extended barmark still counts as highlightable. Otherwise any barmark-less,
            // non-diagram row hides Highlight and Edit Bars, while the two buttons keep the state
            // set above.
            if (MmDataManager.DisplayExtendedLegDimsInMultipleRows)
			    bBreak= rowU.IsBarmarkNull() && 
				(!rowU.IsDiagramLine && 
				 !MaterialManager.DataManager.ExtendedBarmarkUtility.IsExtendedBarmarkLine(rowU));
            else
                bBreak = rowU.IsBarmarkNull() && !rowU.IsDiagramLine;

			if(bBreak) 
			{
				menuHighLightBar.Visible = false;
				menuEditBarsInPropertyPalette.Visible = false;
			}
		}

		/// <summary>
		/// Reads the highest line number before inserting and reports one past it as the first
		/// inserted line. For example, a maximum of 40 and three inserted lines gives 41. It
		/// reports 0 when nothing was asked for or the insert failed.
		/// </summary>
		private bool InsertSchedPageLinesAt(string projectId, string drawingNo, int atLine, 
			int linesCount, bool isDiagramLine, bool notes, bool pageBreak, ref int firstInsertedLineNo)
		{
			int dwgSheetId = 0;
			
			MmDataManager.GetDrawingSheetId(drawingNo, ref dwgSheetId);

            int maxLineNo = 0;
            MmDataManager.FindMaximumScheduleLineNo(dwgSheetId, ref maxLineNo);
            bool bSuccess = MmDataManager.InsertOrAdjustBlankLine(dwgSheetId, atLine, linesCount, isDiagramLine, notes, pageBreak);
            // To adjust the selected grid to highlight the newly inserted rows
            if (linesCount > 0 & bSuccess)
                firstInsertedLineNo = maxLineNo + 1;
            else
                firstInsertedLineNo = 0;

			return bSuccess;
		}

		/// <summary>
		/// An empty array returns before the sheet lookup; otherwise the lines are deleted one at a
		/// time and the view is refreshed once at the end.
		/// </summary>
		public void DeleteSchedPageLines(string projectId, string drawingNo, int[] lineNumbers)
		{
			if(lineNumbers.Length == 0)
				return;
			int dwgSheetId = 0;

			MmDataManager.GetDrawingSheetId(drawingNo, ref dwgSheetId);
			for(int ind = 0; ind < lineNumbers.Length; ++ind)
			{
				MmDataManager.DeleteBlankLine(dwgSheetId, lineNumbers[ind]); 
			}

			MmDataManager.RefreshScheduleView();
		}

		/// <summary>
		/// Only fixed-length schedules are paginated, so variable-length sheets return without
		/// touching diagram lines.
		/// </summary>
		public void AdjustDiagramLinesToFitInPage(string projectId, string drawingNo)
		{
			if(!fixedScheduleLength)
			{
				return;
			}
			
			int dwgSheetId = 0;
			MmDataManager.GetDrawingSheetId(drawingNo, ref dwgSheetId);
			MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, linesPerPage);
		}

		/// <summary>
		/// Adds or removes schedule sheets so the line count fits linesPerPage; skipped for
		/// variable-length schedules.
		/// </summary>
		public void CheckAndAddOrRemoveScheduleSheets(string projectId, string drawingNo)
		{
			if(!fixedScheduleLength)
				return;

			int dwgSheetId = 0;
			MmDataManager.GetDrawingSheetId(drawingNo, ref dwgSheetId);
			MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, linesPerPage);
		}

		/// <summary>
		/// Loads the segregation list for this sheet, clears it and refills it with the lines where
		/// the sort column value changes, then stores it back. Unlike the overload below, it does
		/// not unflag existing page breaks first.
		/// </summary>
		private void InsertPageBreak(string drawingSheetNo, string sPageBreakFor, string sSortOrder)
		{
			int dwgSheetId = 0;
			MmDataManager.GetDrawingSheetId(drawingSheetNo, ref dwgSheetId);

			if(dwgSheetId == 0)
				return;

				Cursor cs = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				GetSegregatedLineNos(dwgSheetId, ref linesNosForSegregation);
				linesNosForSegregation.Clear();
				MaterialManager.DataManager.MmSchedulePageLine[] lines = null;

				MmDataManager.GetScheduleLinesWithDifferentColumnValues(dwgSheetId, sPageBreakFor, 
					sSortOrder, ref lines);
				
				// With no change lines it returns before SetSegregatedLineNos, leaving the shared
				// list cleared.
				if(lines == null || lines.Length == 0)
					return;
			
				// Flag a line as page break corresponding to column change
				for(int ind = 0; ind < lines.Length; ++ind)
				{
					int lineNo = lines[ind].LineNo;
					MmDataManager.GetOrderedLineNo(dwgSheetId, lineNo);

					linesNosForSegregation.Add(lineNo);
				}

				SetSegregatedLineNos(dwgSheetId, linesNosForSegregation);
				Cursor.Current = cs;
		}

		/// <summary>
		/// Works on the sheet from GetDrawingSheetId and clears every existing page-break flag
		/// before recording the new break lines.
		/// </summary>
		private void InsertPageBreak(string sPageBreakFor, string sSortOrder)
		{
			int dwgSheetId = GetDrawingSheetId();
			
			if(dwgSheetId == 0)
				return;

			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			GetSegregatedLineNos(dwgSheetId, ref linesNosForSegregation);
			linesNosForSegregation.Clear();
			MaterialManager.DataManager.MmSchedulePageLine[] lines = null;

			MmDataManager.GetScheduleLinesWithDifferentColumnValues(dwgSheetId, sPageBreakFor, 
				sSortOrder, ref lines);
				
			if(lines == null || lines.Length == 0)
				return;
			
			// Unflag all lines as page break
			MmDataManager.UnflagAllScheduleLinesAsPageBreak(dwgSheetId);

			// Flag a line as page break corresponding to column change
			for(int ind = 0; ind < lines.Length; ++ind)
			{
				int lineNo = lines[ind].LineNo;
				MmDataManager.GetOrderedLineNo(dwgSheetId, lineNo);
				linesNosForSegregation.Add(lineNo);
			}

			SetSegregatedLineNos(dwgSheetId, linesNosForSegregation);
			Cursor.Current = cs;
		}

		// Inserts Page break for Variable length runout dimension
		private void InsertPageBreakForVariableLength(string drawingSheetNo, string pageBreakFor, string sortOrder)
		{
			int dwgSheetId = 0;
			MmDataManager.GetDrawingSheetId(drawingSheetNo, ref dwgSheetId);

			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
				
			MmDataManager.InsertPageBreakForVariableLength(dwgSheetId, pageBreakFor, 
				sortOrder, ref linesNosForSegregation);

			SetSegregatedLineNos(dwgSheetId, linesNosForSegregation);
			Cursor.Current = cs;
		}

		/// <summary>
		/// Loads the current segregation list before the data manager inserts blank lines, because
		/// InsertSegregationBlankLine reads and updates that list through the ref argument.
		/// </summary>
		private void InsertSegregationBlankLine(string drawingSheetNo, 
			string sSegregateFor, string sSortOrder)
		{
			int dwgSheetId = 0;
			int maxLineNo = 0;

			MmDataManager.GetDrawingSheetId(drawingSheetNo, ref dwgSheetId);

			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Load the segregated line numbers before they are updated
			GetSegregatedLineNos(dwgSheetId, ref linesNosForSegregation);

			MmDataManager.FindMaximumScheduleLineNo(dwgSheetId, ref maxLineNo);

			MmDataManager.InsertSegregationBlankLine(dwgSheetId, sSegregateFor, sSortOrder, 
				ref linesNosForSegregation);

			SetSegregatedLineNos(dwgSheetId, linesNosForSegregation);
			Cursor.Current = cs;
		}

		/// <summary>
		/// Records the change lines as segregation points without inserting blank lines or page
		/// breaks, and without calling GetOrderedLineNo as the page-break variants do.
		/// </summary>
		private void SetSegregationLineNosForNoneOption(string drawingSheetNo, 
			string sSegregateFor, string sSortOrder)
		{
			int dwgSheetId = 0;

			MmDataManager.GetDrawingSheetId(drawingSheetNo, ref dwgSheetId);
			
			if(dwgSheetId == 0)
				return;

			GetSegregatedLineNos(dwgSheetId, ref linesNosForSegregation);
			linesNosForSegregation.Clear();
			MaterialManager.DataManager.MmSchedulePageLine[] lines = null;

			MmDataManager.GetScheduleLinesWithDifferentColumnValues(dwgSheetId, sSegregateFor, 
				sSortOrder, ref lines);
				
			if(lines == null || lines.Length == 0)
				return;

			for(int ind = 0; ind < lines.Length; ++ind)
			{
				int lineNo = lines[ind].LineNo;
				linesNosForSegregation.Add(lineNo);
			}

			SetSegregatedLineNos(dwgSheetId, linesNosForSegregation);
		}

		/// <summary>
		/// Like the other menu handlers, this removes extended barmark blank lines before the edit
		/// and rebuilds the multi-row display afterwards, so line numbers refer to the plain
		/// schedule during the change.
		/// </summary>
		private void menuNewPage_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuNewPage_Click", "");			
			DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
			InsertNewPageBreak();
			
			RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
		}

		/// <summary>
		/// Negative row handles and a missing tree focus are ignored; otherwise the ribbon options
		/// and menu state are recomputed for the new focus.
		/// </summary>
		private void schedPageGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if (e.FocusedRowHandle < 0)
				return;
			if (treeScheduleSheets.FocusedNode == null) 
				return;

			EnableDisableOptions();
			schedViewContextMenu_Popup(null, null);

			TreeListNode node = treeScheduleSheets.FocusedNode;

			if (fixedScheduleLength) 
			{
                if(node.Level == 1)
				{
					int currentPage = 
						(int)Math.Ceiling(((double)e.FocusedRowHandle)/linesPerPage);
				}
			}
		}

		/// <summary>
		/// Makes the first selected row the focused one and remembers its handle. Focus is stepped
		/// one row up while extended barmark blank lines are removed, then set back to rowRef so
		/// DeleteScheduleLine acts on that handle.
		/// </summary>
		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuItemDelete_Click", "");			
			SetFirstRowAsFucusedFromSelectedForGridViewSchedulePage();
			int rowRef = gridViewSchedulePage.FocusedRowHandle;
			if(gridViewSchedulePage.FocusedRowHandle > 0)
			{
				--gridViewSchedulePage.FocusedRowHandle;
			}

			DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
			gridViewSchedulePage.FocusedRowHandle = rowRef;
			DeleteScheduleLine();
			RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
		}

		private void menuAttachDiagram_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuAttachDiagram_Click", "");			
			DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
			AttachDiagramToScheduleLine();
			RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
		}

		/// <summary>
		/// Applies the format style's segregation to the current sheet. It inserts blank lines or
		/// page breaks at changes in the first sort column, refits diagram lines and then restores
		/// the grid's scroll and focus.
		/// </summary>
		private void SetSegregation()
		{
			// Set Line And Page Numbers
			// Instead of the focused line, use the 
			// Selected Lines
			string	drawingSheetNo = GetDrawingSheet();
			if(drawingSheetNo == null)	return;

			int	 dwgSheetId = 0;
			MmDataManager.GetDrawingSheetId(drawingSheetNo, ref dwgSheetId);

			if(dwgSheetId == 0)	return;

			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			int[]	selRows = gridViewSchedulePage.GetSelectedRows();
			
			int	focusRow = 0;
			int topRow = 0;

			// Focus row needs to be reset when all blank lines are inserted. 
			// It will be the last selected row if the the blank line is inserted at bottom and 
			// first selected row if the the blank line is inserted at top.
			if(selRows == null || selRows.Length == 0)
			{
				focusRow = gridViewSchedulePage.FocusedRowHandle;
			}
			else 
			{
				System.Array.Sort(selRows);
				focusRow    = selRows[0];

				if(isInsertScheduleLineBelow)
					focusRow    = selRows[selRows.Length - 1];
			}
			topRow         = gridViewSchedulePage.TopRowIndex;

			string	scheduleSettingStyle = string.Empty;
			MmDataManager.GetScheduleFormatOption(drawingSheetNo, ref scheduleSettingStyle);

			bool	segregateFlag = false;
			string	sbarmarkColumn = string.Empty;

			// Segregation runs only when the style defines a first sort column, and that column is
			// kept in segregateColumn.
			if(MmDataManager.GetFormatFirstSortColumn(scheduleSettingStyle, 
				ref sbarmarkColumn))
			{
				segregateColumn = sbarmarkColumn;
				segregateFlag = true;
			}

			// Option of Blank line can be used with for Next option
			bool	bSegregateWith		= false;
			string	sSegregationOption	= string.Empty;
			string	sSortOrder			= string.Empty;
			MaterialManager.DataManager.MaterialDataManager.GetFormatSegregateWith(scheduleSettingStyle, 
				ref bSegregateWith, ref sSegregationOption, ref sSortOrder);

			bool bPageBreak = false;
			if(segregateFlag)
			{
				if(bSegregateWith)
				{
					// Only "Blankline" and "Pagebreak" have an effect; the sort order is always
					// "ASC". Fixed-length sheets flag page breaks, and variable-length sheets use
					// the variable-length variant.
					if(fixedScheduleLength)
					{
						// Segregation style is used for 
						// pagination purpose
						if(sSegregationOption == "Blankline")
							InsertSegregationBlankLine(drawingSheetNo, segregateColumn, "ASC");
                        else if(sSegregationOption == "Pagebreak")
						{
							bPageBreak = true;
							InsertPageBreak(drawingSheetNo, segregateColumn, "ASC");
						}
					}
					else
					{
						if(sSegregationOption == "Blankline")
							InsertSegregationBlankLine(drawingSheetNo, segregateColumn, "ASC");
                        else if(sSegregationOption == "Pagebreak")
                            InsertPageBreakForVariableLength(drawingSheetNo, segregateColumn, "ASC");
					}

					// Combines the segregation lines and the style's explicit page-break lines
					// into one array, with segregation lines first. For example, three segregation
					// lines and two explicit ones give five entries, with the explicit ones at
					// indexes 3 and 4.
					if(bPageBreak)
					{
						// Get all explicit page break line numbers defined in format style
						int	[] definedPageBreakLines = null;
						MmDataManager.GetAllExplicitPageBreakLineNos(dwgSheetId, ref definedPageBreakLines);

						// Adjust diagram lines only on segregated line numbers and defined
						// page break lines
						int	len1 = 0, len2 = this.linesNosForSegregation.Count;
						if(definedPageBreakLines != null)
						{
							len1 = definedPageBreakLines.Count();
						}

						int [] lineNosForAdjustPageBreak = new int[len1 + len2];

						//copy
						this.linesNosForSegregation.CopyTo(lineNosForAdjustPageBreak);
						if(definedPageBreakLines != null)
						{
							definedPageBreakLines.CopyTo(lineNosForAdjustPageBreak, len2);
						}

						MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, linesPerPage, lineNosForAdjustPageBreak);
	

						MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, linesPerPage);
						MmDataManager.RefreshScheduleView();

					}
					else
					{
						AdjustSchedule(true); // to adjust diagram lines to fit in page						
					}
				}
			}

			// AdjustSchedule(true) runs on every path here, even after the page-break branch has
			// already adjusted it.
			if(!bSegregateWith)
			{
				MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
				AdjustSchedule(true);
			}
			else
			{
				AdjustSchedule(true); // to adjust diagram lines to fit in page
			}
			

		
			// Saved positions are restored only when they still fit. A focus row past the end goes
			// to the last row, so with focusRow 25 and 20 rows the focus becomes 19.
			if(topRow < gridViewSchedulePage.RowCount)
				gridViewSchedulePage.TopRowIndex = topRow;
			if(focusRow <  gridViewSchedulePage.RowCount)
				gridViewSchedulePage.FocusedRowHandle = focusRow;
			else
				gridViewSchedulePage.FocusedRowHandle = 
					gridViewSchedulePage.RowCount - 1;

			// Only the focused row stays selected, then the mouse-up handler updates the UI state
			// from it.
			gridViewSchedulePage.ClearSelection();
			gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);

			//UpdateUI and Store to local module scoped variable
			gridViewSchedulePage_customMouseup();

			Cursor.Current = cs;
		}


		/// <summary>
		/// Inserts Page Break and Segregaton Blank Lines where user has manually inserted
		/// Page Break Lines and Blank Lines for facilitating Vertical Pagination
		/// </summary>
		/// <param name="drawingSheetId"></param>
		/// <param name="lineNosForPageBreak"></param>
		private void SetSegregationForDefinedPageBreaks(int drawingSheetId,
			int [] lineNosForPageBreak)
		{
			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			MmDataManager.AdjustDiagramLinesToFitInPage(drawingSheetId, linesPerPage,
				lineNosForPageBreak);
	
			MmDataManager.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, linesPerPage);
			MmDataManager.RefreshScheduleView();

			Cursor.Current = cs;
		}


		private void menuDetachDiagram_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuDetachDiagram_Click", "");			
			DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
			DetachDiagramFromScheduleLine();
			RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
		}

		/// <summary>
		/// Removes extended barmark blank lines through the data manager directly rather than the
		/// variant that also updates the focused line number.
		/// </summary>
		private void menuItemInsertLines_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuItemInsertLines_Click", "");			
			MmDataManager.DeleteAllExtendedBarmarkBlankScheduleLines(GetDrawingSheetId());
			InsertNewScheduleLine();
			RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
		}

		/// <summary>
		/// Refreshes first so deleted lines are gone from the view, then sorts inside
		/// BeginUpdate/EndUpdate with pins kept in place, using linesPerPage for the layout.
		/// </summary>
		private void Resort(int dwgSheetId, bool DefaultSortOrder, string sFormattedSortOrder, bool bHandlePins)
		{
			Cursor	cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			
			// To solve the delete issue. 
			// After Deleting the lines, the schedule page is not refreshed
			MmDataManager.RefreshScheduleView();
			MmDataManager.BeginUpdate();

            MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);

            // Resort will also consider the pins
			MmDataManager.SortSchedulePageViewHandlingPins(dwgSheetId, 
				sFormattedSortOrder, 3, linesPerPage);

			MmDataManager.EndUpdate();
			Cursor.Current = cs;		
		}

		/// <summary>
		/// Takes the sheet from the focused row, so it does nothing when no row is focused or the
		/// row has no data.
		/// </summary>
		private void Resort(bool defaultSortOrder, string formattedSortOrder, bool handlePins)
		{
			Cursor	cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			
			if(gridViewSchedulePage.FocusedRowHandle < 0)
				return;

			MaterialDataSet.SchedulePageViewRow rowU;

			rowU = (MaterialDataSet.SchedulePageViewRow) 
				gridViewSchedulePage.GetDataRow(gridViewSchedulePage.FocusedRowHandle);
			
			if(rowU == null)
				return;

			int dwgSheetId = rowU.DrawingSheetId; 
			MmDataManager.BeginUpdate();

            MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);

            // Resort will also consider the pins
			MmDataManager.SortSchedulePageViewHandlingPins(dwgSheetId, 
				formattedSortOrder, 3, linesPerPage);

			MmDataManager.EndUpdate();

			MmDataManager.RefreshScheduleView();

			Cursor.Current = cs;
		}

		/// <summary>
		/// Sorts by the form's formatted sort order after removing extended blank lines, then
		/// rebuilds the multi-row display.
		/// </summary>
		private void menuItemResort_Click(object sender, System.EventArgs e)
		{
			MmDataManager.DeleteAllExtendedBarmarkBlankScheduleLines(GetDrawingSheetId());
			Resort(false, this.FormattedSortOrder, false);
			RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
		}


		/// <summary>
		/// Recomputes the menu before the ribbon options so both reflect the new selection.
		/// </summary>
		private void schedPageGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			schedViewContextMenu_Popup(null, null);

			// To enable the formatting ribbon/Edit Bars in property palette options 
			// when the selected grid rows are barsets/not to for other grid rows
			EnableDisableOptions();
		}

		private void repositoryItemMemoExEdit1_CloseUp(object sender, 
			DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			EditNotesLine(e);
		}

		/// <summary>
		/// A registry flag suppresses the dialog. With a key, the dialog is shown only while the
		/// flag is false, and the flag is then set to true, so it appears once. With a null key it
		/// is always shown, with false passed. Any exception is swallowed.
		/// </summary>
		public void InvokeSpecificInfoDialog(string regKeyName, int infoId)
		{
			try
			{
				bool bDoNotShow = false;
				object regEntryObj = MmDataManager.GetMmCurrentUserRegistryEntry(regKeyName);
				if(regEntryObj != null)
				{
					bDoNotShow = Convert.ToBoolean(regEntryObj, System.Globalization.CultureInfo.InvariantCulture);
				}

				if(!bDoNotShow || regKeyName == null)
				{
					// The info system is pointed at the product name, working directory and
					// UserInfoData.xml before any dialog is shown.
					if(userInfoSys != null)
					{
                        userInfoSys.ProductName = MmDataManager.ProductName;
						userInfoSys.WorkingDirectory = MmDataManager.ClientWorkingDirectory;
						userInfoSys.XmlDocumentName = MmDataManager.ClientInstalledWorkingDirectory +
							"\\UserInfoData.xml";
					}
				}

				if(regKeyName != null)
				{
					if(!bDoNotShow)
						userInfoSys.InvokeSpecificInfoDialog(infoId, true);
					MmDataManager.SetMmCurrentUserRegistryEntry(regKeyName, true);
				}
				else
				{
					userInfoSys.InvokeSpecificInfoDialog(infoId, false);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// For the focused row's sheet, sheets are added or removed to fit the fixed length; the
		/// view is refreshed either way.
		/// </summary>
		private void RefreshData()
		{
			if(gridViewSchedulePage.FocusedRowHandle >= 0)
			{
				MaterialDataSet.SchedulePageViewRow row;
				row = (MaterialDataSet.SchedulePageViewRow) 
					gridViewSchedulePage.GetDataRow(gridViewSchedulePage.FocusedRowHandle);
				
				if(row == null)
					return;

				string projectId =  row.JobNumber;
				string drawingSheetNo	 =  row.DrawingSheetNo;
	
			// Check and add schedule line as per fixed row count
				CheckAndAddOrRemoveScheduleSheets(projectId, drawingSheetNo);
			}
			MmDataManager.RefreshScheduleView();
		}

	//function to call the Print Preview Ribbon 
		private void PrintPreview()
		{
			try
			{
				System.Windows.Forms.Cursor cs = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				if(barsetViewsGridControl.Visible && barsetViewsGridControl.IsPrintingAvailable == true)
				{
					if(MmDataManager.ExporttoExcel == true || MmDataManager.ExporttoPdf == true)
					{
						SaveFileDialog sfd= new SaveFileDialog();
						
						String filename = string.Empty;
						MmDataManager.GetDrawingFileName(ref filename);
						// The suggested name is the drawing file name with ".dwg" removed, so
						// "A100.dwg" becomes "A100".
						filename = filename.Replace(".dwg","");
						sfd.FileName = filename;
					
						sfd.Filter =  (MmDataManager.ExporttoExcel ? "Excel Files (*.xls)|*.xls" : "PDF Document (*.pdf)|*.pdf");
						if(sfd.ShowDialog() == DialogResult.OK)
						{
							if(MmDataManager.ExporttoExcel == true)
								
							{
								DevExpress.XtraPrinting.XlsExportOptions opt = 
									new DevExpress.XtraPrinting.XlsExportOptions(DevExpress.XtraPrinting.TextExportMode.Text, false);
								barsetViewsGridControl.ExportToXls(sfd.FileName,opt);
							}
							else if(MmDataManager.ExporttoPdf == true)
							{
								barsetViewsGridControl.ExportToPdf(sfd.FileName);
							}
							if(MessageBox.Show("Do you want to open this file?",MmDataManager.ProductName,
								MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)== DialogResult.Yes)
							{
								Process proc = new Process();
								proc.StartInfo.FileName =sfd.FileName;
								proc.Start();
							}
						}
						sfd.Dispose();
						sfd = null;
					}
					else
					{
						DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
						link.Component = barsetViewsGridControl;
						link.ShowPreviewDialog();	
					}
				}
				System.Windows.Forms.Cursor.Current = cs;
				return;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Both export flags are cleared even on cancel or error, so each export request
				// applies to one call only.
				MmDataManager.ExporttoExcel= false;
				MmDataManager.ExporttoPdf = false;
			}
		}
		//functionality to be called on select of Print Preview
		private void menuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			MmDataManager.MmLog_Info("menuItemPrintPreview_Click", "");			
			if (!GetWeightDiffInMMAndRc())
				PrintPreview();
		}

		/// <summary>
		/// Merges lines that share barmark, member title, release, bid item, bid structure and
		/// billing code into the first of them. It returns false when there is no sheet or nothing
		/// to combine, and true once the loop has run, even if no group had a second line.
		/// </summary>
		private bool CombineScheduleLinesWithSameBarMark()
		{
			string drawingSheetNo = GetDrawingSheet();
			int dwgSheetId = GetDrawingSheetId();

			if(dwgSheetId == 0)
				return false;

			MaterialManager.DataManager.MmSchedulePageLine [] lines = null;
			MmDataManager.GetScheduleLinesWithUniqueBarmarkMemberRelease(drawingSheetNo, 
				ref lines);

			if(lines == null || lines.Length == 0)
				return false;

			// Filtered unique combine lines to avoid duplicate combine lines between top,
			// middle and base bars
			MaterialManager.DataManager.MmSchedulePageLine [] combineLines = null;
			// Filtering keeps one entry per group so top, middle and base bars of one barmark are
			// not combined twice.
			FilterSchedulePageLinesForCombinedBars(lines, ref combineLines, true);
			
			if(combineLines == null || combineLines.Length == 0)
				return false;

			Cursor cs = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			MmDataManager.BeginUpdate();

            MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);

			for(int ind = 0; ind < combineLines.Length; ++ind)
			{
				MaterialManager.DataManager.MmSchedulePageLine cl = combineLines[ind];

				// Get all lines with same barmark and in same member release
				MaterialManager.DataManager.MmSchedulePageLine [] sameLines = null;
				MmDataManager.GetScheduleLinesWithSameBarmarkMemberRelease(drawingSheetNo, 
					cl.Barmark,	cl.MemberTitle, cl.ReleaseId, cl.BidItem, cl.BidStructure, 
					cl.BillingCode, ref sameLines);

				if(sameLines == null || sameLines.Length == 0 || sameLines.Length <= 1)
					continue;

				// Get the lineNo of the first combined line
				int firstLineNo = sameLines[0].LineNo;

				// Create LineNo array and remove the first combined line
				System.Collections.ArrayList	alineNos = new System.Collections.ArrayList();

				for(int i = 1; i < sameLines.Length; ++i)
				{
					MaterialManager.DataManager.MmSchedulePageLine sl = sameLines[i];
					alineNos.Add(sl.LineNo);
				}

				int[] lineNos = new int[alineNos.Count];
				for(int c = 0; c < alineNos.Count; ++c)
					lineNos[c] = (int) alineNos[c];

				bool bHasTaperedBar = false;
				bool bIsMainBarset = false;
				MmDataManager.IsMainTaperedBar(dwgSheetId, firstLineNo, 
					ref bHasTaperedBar, ref bIsMainBarset);

				// Tapered groups that are not the main barset use the tapered merge; all others
				// use the plain one.
				if((bHasTaperedBar && bIsMainBarset) || (!bHasTaperedBar))
				{
					MmDataManager.CombineBarsets(dwgSheetId, firstLineNo, lineNos);
				}
				else
				{
					MmDataManager.CombineTaperedBarsets(dwgSheetId, firstLineNo, lineNos);
				}
			}

			// Modified data is written before EndUpdate closes the batch, then the view is
			// refreshed.
			MmDataManager.MmDataSet.UpdateModifiedData();
			MmDataManager.EndUpdate();

			MmDataManager.RefreshScheduleView();

			Cursor.Current = cs;
			return true;
		}
	}
}
