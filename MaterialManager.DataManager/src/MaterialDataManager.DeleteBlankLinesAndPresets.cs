using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using System.Collections;
using System.Linq;
using System.Runtime.Remoting.Messaging;


namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region public methods


        #region Blank Schedule Line Methods

        public void DeleteBlankLine(int drawingSheetId, int lineNo)
        {
            //check for blank lines in ScheduleLine Table for DrawingSheetId 
            MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
            string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            DataRow[] drSchedLineRow = schedLineTbl.Select(filterExpression);
            string filterExpression1 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "LineNo='{0}' AND DrawingSheetId='{1}'", lineNo, drawingSheetId);
            // A line that still carries a barset or tapered barset entry is not blank and is left
            // untouched.
            if (MmDataSet.ScheduleLineBarset.Select(filterExpression1).Length != 0) return;
            if (MmDataSet.TaperedBarset.Select(filterExpression1).Length != 0) return;

			if (drSchedLineRow != null && drSchedLineRow.Length > 0)
			{
                // Rows are found by the key of sheet id, job number and line no; the job number is
                // fixed here.
                MaterialDataSet.ScheduleLineRow drSchedLine = schedLineTbl.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);

				int iDeletedLinePageNo = 0;
				if (drSchedLine != null)
				{
					// On a locked page the line is cleared in place rather than removed, so the
					// page's line count and numbering stay unchanged.
					if ((IsScheduleSheetLocked(drawingSheetId, drSchedLine.PageNo)))
					{
						drSchedLine.LineType = 0;
						drSchedLine.Notes = "";
						drSchedLine.IsDiagramLine = false;

						iDeletedLinePageNo = drSchedLine.PageNo ;
					}
                    else
					{
						iDeletedLinePageNo = drSchedLine.PageNo;
						int iOrderedLineNo = drSchedLine.OrderedLineNo;

						// Delete blank line.
						drSchedLine.Delete();

						// Without a fixed page length only the ordered nos are renumbered; page nos
						// are left as they are.
						if (ConfigLinesPerPage > 0)
						{
							#region Lines Segregation

							string SegregationColumn = string.Empty, SegregateShortPic = string.Empty,
								CalloutType = string.Empty, PreferedDiameter = string.Empty,
								BarmarkSortOrder = string.Empty;
							GetSegregateColumnAndLockOption(drawingSheetId, ref SegregationColumn,
									ref SegregateShortPic, ref CalloutType, ref PreferedDiameter,
									ref BarmarkSortOrder);

							// Update page no. and ordered no.
							// Update sequence for page break deleted line only.
							if (IsLockedIssuedLinesEnabled())
							{
								if (CalloutType == "Pagebreak")
								{
									// With page-break segregation, only the deleted line's page is
									// shifted; later pages stay put and the gap is padded with
									// blank lines below.
									filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}' AND PageNo = '{2}'", drawingSheetId, iOrderedLineNo, iDeletedLinePageNo);
									DataRow[] drowsOrderedLineNo = schedLineTbl.Select(filterExpression, "OrderedLineNo");

									int iNewOrderedLineNo = 0;

									if (drowsOrderedLineNo != null && drowsOrderedLineNo.Length > 0)
									{
										for (int iRowNo = 0; iRowNo < drowsOrderedLineNo.Length; iRowNo++)
										{
											// Each following line on the same page moves up by one
											// into the gap left by the deleted line. Example:
											// deleting ordered no 12 turns 13, 14, 15 into 12, 13,
											// 14.
											iNewOrderedLineNo = iOrderedLineNo + iRowNo;
											MaterialDataSet.ScheduleLineRow scheduleRow = (MaterialDataSet.ScheduleLineRow)drowsOrderedLineNo[iRowNo];
											scheduleRow.OrderedLineNo = iNewOrderedLineNo;
											// Recalculate page no. for dwg sheet.
											int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
											scheduleRow.PageNo = iNewPageNo;
										}
										iNewOrderedLineNo += 1;
									}
									else
									{
										iNewOrderedLineNo = iOrderedLineNo;
									}

									// fill lines in page
									int iFilled = (iNewOrderedLineNo - 1) % ConfigLinesPerPage;
									// When the next free ordered no is the first of a page,
									// iFilled is 0 and a whole page of lines is added.
									int iLinesToBeFilled = ConfigLinesPerPage - iFilled;

									int _iMaximumScheduleLineNo = 0;
									FindMaximumScheduleLineNo(drawingSheetId, ref _iMaximumScheduleLineNo);

									for (int i = 0; i < iLinesToBeFilled; i++)
									{
										_iMaximumScheduleLineNo++;
										string stravsUnitNo = string.Empty;

										// Stops padding once the first row of the sheet is itself
										// the deleted line, since its JobNumber can no longer be
										// read.
										if (drSchedLineRow[0].RowState == DataRowState.Deleted)
										{
											break;
										}

										// Padding lines keep the page of the deleted line, so
										// lines after it on later pages keep their page numbers.
										schedLineTbl.AddScheduleLineRow(drawingSheetId,
											false, false, ((MaterialDataSet.ScheduleLineRow)drSchedLineRow[0]).JobNumber,
											_iMaximumScheduleLineNo, 0, stravsUnitNo,
											iNewOrderedLineNo, iDeletedLinePageNo,
											-1, 00, byte.MinValue);

										// Increment the oredered line no of next line 
										iNewOrderedLineNo += 1;
									}
									// Keeps the shared maximum line no in step with the padding
									// lines just added, so later inserts do not reuse their line
									// nos.
									_iMaxScheduleLineNo = _iMaximumScheduleLineNo;
								}
								else
								{
									// Every later line on the sheet moves up by one, and its page
									// is recalculated from the new ordered no.
									filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'", drawingSheetId, iOrderedLineNo);
									DataRow[] drowsOrderedLineNo = schedLineTbl.Select(filterExpression, "OrderedLineNo");

									int iNewOrderedLineNo = 0;

									if (drowsOrderedLineNo != null && drowsOrderedLineNo.Length > 0)
									{
										for (int iRowNo = 0; iRowNo < drowsOrderedLineNo.Length; iRowNo++)
										{
											iNewOrderedLineNo = iOrderedLineNo + iRowNo;
											MaterialDataSet.ScheduleLineRow scheduleRow = (MaterialDataSet.ScheduleLineRow)drowsOrderedLineNo[iRowNo];
											scheduleRow.OrderedLineNo = iNewOrderedLineNo;
											// Recalculate page no. for dwg sheet.
											int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
											scheduleRow.PageNo = iNewPageNo;
										}
									}
								}
							}
							else
							{
								filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'", drawingSheetId, iOrderedLineNo);
								DataRow[] drowsOrderedLineNo = schedLineTbl.Select(filterExpression, "OrderedLineNo");

								int iNewOrderedLineNo = 0;

								if (drowsOrderedLineNo != null && drowsOrderedLineNo.Length > 0)
								{
									for (int iRowNo = 0; iRowNo < drowsOrderedLineNo.Length; iRowNo++)
									{
										iNewOrderedLineNo = iOrderedLineNo + iRowNo;
										MaterialDataSet.ScheduleLineRow scheduleRow = (MaterialDataSet.ScheduleLineRow)drowsOrderedLineNo[iRowNo];
										scheduleRow.OrderedLineNo = iNewOrderedLineNo;
										// Recalculate page no. for dwg sheet.
										int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
										scheduleRow.PageNo = iNewPageNo;
									}
								}
							}
							#endregion
						}
						else
						{
							filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'", drawingSheetId, iOrderedLineNo);
							DataRow[] drowsOrderedLineNo = schedLineTbl.Select(filterExpression, "OrderedLineNo");
							for (int iRowNo = 0; iRowNo < drowsOrderedLineNo.Length; iRowNo++)
							{
								((MaterialDataSet.ScheduleLineRow)drowsOrderedLineNo[iRowNo]).OrderedLineNo = iOrderedLineNo + iRowNo;
							}
						}
					}					
              }
			}
			// When a batch update is running, saving is left to the caller that opened it.
			if (!IsUpdateInAction)
			{
				MmDataSet.UpdateScheduleLineBarsetTable();
				MmDataSet.UpdateScheduleLineTable();
			}
		}

		/// <summary>
		/// Delete all blank lines in the schedule pages of input drawing sheet. Also shifts the ordered line no and page no of remaining schedule lines accordingly to fill all empty spaces due to blank line deletion. Empty spaces of complete page are also removed if any.
		/// </summary>
		/// <param name="drawingSheetId">Drawing Sheet Id.</param>
		public void DeleteAllBlankScheduleLines(int drawingSheetId)
		{
			bool bIsBlankScheduleLineDeleted = false;
			string SegregationColumn    = string.Empty, 
				   SegregateShortPic    = string.Empty, 
				   CalloutType          = string.Empty, 
				   PreferedDiameter     = string.Empty,
				   BarmarkSortOrder = string.Empty;

			GetSegregateColumnAndLockOption(drawingSheetId, ref SegregationColumn, ref SegregateShortPic, ref CalloutType, ref PreferedDiameter, ref BarmarkSortOrder);

			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
			DataRow[] drs = schedLineTbl.Select(filterExpression);
			if (drs != null && drs.Length > 0)
			{
				//For each blank schedule lines 
				for (int iRow = 0; iRow < drs.Length; iRow++)
				{
					MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drs[iRow];

					// Retrieve line no. for the line to be deleted.
					int lineNo = drSchedLineRow.LineNo;

					// Lines on locked pages and frozen lines are never deleted here.
					if (!IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) && !drSchedLineRow.IsLockedLine)
					{
						// Locked line - means lines frozen in sheet.
						
						if (!IsLockedIssuedLinesEnabled() || CalloutType != "Pagebreak" || !IsAnyLineLocked(drSchedLineRow.DrawingSheetId, drSchedLineRow.PageNo))
						{
							// Line type bit 1 marks a line that carries a bar; diagram lines are
							// kept as well.
							if (!IsLineTypeBitSet(drawingSheetId, lineNo, 1) && drSchedLineRow.IsDiagramLine == false)
							{
								// Only lines with no notes text count as blank.
								if (drSchedLineRow.IsNotesNull() || string.IsNullOrEmpty(drSchedLineRow.Notes))
								{
									bIsBlankScheduleLineDeleted = true;
									drSchedLineRow.Delete();
								}
							}
						}
					}
				}

				// Renumber ordered line no and page no for lines if some blank line is deleted.
				if (bIsBlankScheduleLineDeleted)
				{
					// Find out scheduleline rows now.
					filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
					string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");
					DataRow[] drsSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);

					// Update ordered line no and page no for remaining schedule lines. 
					// Shift the remaining schedule lines to fill empty spaces and adjust page no accordingly 
					// so that many new blank lines are not appended due to the new pages.
					int iNewOrderedLineNo = 1;
					if (drsSchedLineRows != null && drsSchedLineRows.Length > 0)
					{
						for (int iSchedLineRow = 0; iSchedLineRow < drsSchedLineRows.Length; iSchedLineRow++)
						{
							// Ordered nos are rebuilt from 1 with no gaps over the whole sheet,
							// not just the part that changed.
							iNewOrderedLineNo = 1 + iSchedLineRow;
							MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drsSchedLineRows[iSchedLineRow];
							drSchedLineRow.OrderedLineNo = iNewOrderedLineNo;

							// A page length of zero means pages are not counted by length, so page
							// nos are left as they are.
							if (ConfigLinesPerPage != 0)
							{
								int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
								drSchedLineRow.PageNo = iNewPageNo;
							}
						}
					}

					if (!this.IsUpdateInAction)
					{
						MmDataSet.UpdateScheduleLineBarsetTable();
						MmDataSet.UpdateScheduleLineTable();
					}
				}
			}

			// Runs even when nothing was deleted above, so extended barmark blank lines are always
			// swept.
			DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
		}

		/// <summary>
		/// Delete all blank lines above given ordered line no.
		/// </summary>
		/// <param name="drawingSheetId">drawing sheet id</param>
		/// <param name="orderedLineNo">ordered line no</param>
		public void DeleteBlankLinesAboveGivenOrderedLineNo(int drawingSheetId, int orderedLineNo)
		{
			bool bIsBlankScheduleLineDeleted = false;
			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			// The bound is inclusive, so the line at orderedLineNo can itself be deleted if blank.
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo <= '{1}'", drawingSheetId, orderedLineNo);
			DataRow[] drs = schedLineTbl.Select(filterExpression);
			if (drs != null && drs.Length > 0)
			{
				//For each blank schedule lines 
				for (int iRow = 0; iRow < drs.Length; iRow++)
				{
					MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drs[iRow];

					// Retrieve line no. for the line to be deleted.
					int lineNo = drSchedLineRow.LineNo;

					if (!IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo))
					{
						if (!drSchedLineRow.IsLockedLine &&
								drSchedLineRow.IsDiagramLine == false &&
						   !IsLineTypeBitSet(drawingSheetId, lineNo, 1))
						{
							// Notes are trimmed here, so a line of whitespace counts as blank.
							if (drSchedLineRow.IsNotesNull() || string.IsNullOrEmpty(drSchedLineRow.Notes.Trim()))
							{
								bIsBlankScheduleLineDeleted = true;
								drSchedLineRow.Delete();
							}
						}
					}
				}

				// Renumber ordered line no and page no for lines if some blank line is deleted.
				if (bIsBlankScheduleLineDeleted)
				{
					// Find out scheduleline rows now.
					filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
					string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");
					DataRow[] drsSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);

					// Update ordered line no and page no for remaining schedule lines. 
					// Shift the remaining schedule lines to fill empty spaces and adjust page no accordingly 
					// so that many new blank lines are not appended due to the new pages.
					int iNewOrderedLineNo = 1;
					if (drsSchedLineRows != null && drsSchedLineRows.Length > 0)
					{
						for (int iSchedLineRow = 0; iSchedLineRow < drsSchedLineRows.Length; iSchedLineRow++)
						{
							iNewOrderedLineNo = 1 + iSchedLineRow;
							MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drsSchedLineRows[iSchedLineRow];
							drSchedLineRow.OrderedLineNo = iNewOrderedLineNo;

							if (ConfigLinesPerPage != 0)
							{
								int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
								drSchedLineRow.PageNo = iNewPageNo;
							}
						}
					}


					if (!IsUpdateInAction)
					{
						MmDataSet.UpdateScheduleLineBarsetTable();
						MmDataSet.UpdateScheduleLineTable();
					}
				}
			}

			DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
		}

        /// <summary>
		/// Delete all blank lines between the given ordered line nos.
		/// </summary>
		/// <param name="drawingSheetId">drawing sheet id</param>
		/// <param name="startOrderedLineNo">Starting ordered line no.</param>
        /// <param name="endOrderedLineNo">Ending ordered line no.</param>
        public void DeleteBlankLinesBetweenGivenOrderedLineNos(int drawingSheetId, int startOrderedLineNo, int endOrderedLineNo)
        {
			bool bIsBlankScheduleLineDeleted = false;

			// An inverted range deletes nothing and skips the extended barmark sweep too.
			if (startOrderedLineNo > endOrderedLineNo)
			{
				return;
			}

            MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
            string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}' AND OrderedLineNo <= '{2}'", drawingSheetId, startOrderedLineNo, endOrderedLineNo);
            DataRow[] drs = schedLineTbl.Select(filterExpression);
            if (drs != null && drs.Length > 0)
            {
                //For each blank schedule lines 
                for (int iRow = 0; iRow < drs.Length; iRow++)
                {
                    MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drs[iRow];

                    // Retrieve line no. for the line to be deleted.
                    int lineNo = drSchedLineRow.LineNo;

                    if (!IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) && !drSchedLineRow.IsLockedLine)
                    {
                        if (!IsLineTypeBitSet(drawingSheetId, lineNo, 1) && drSchedLineRow.IsDiagramLine == false)
                        {
                            if (drSchedLineRow.IsNotesNull() || string.IsNullOrEmpty(drSchedLineRow.Notes.Trim()))
                            {
                                bIsBlankScheduleLineDeleted = true;
                                drSchedLineRow.Delete();
                            }
                        }
                    }
                }

				// Renumber ordered line no and page no for lines if some blank line is deleted.
				if (bIsBlankScheduleLineDeleted)
				{
					// Find out scheduleline rows now.
					filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
					string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");
					DataRow[] drsSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);

					// Update ordered line no and page no for remaining schedule lines. 
					// Shift the remaining schedule lines to fill empty spaces and adjust page no accordingly 
					// so that many new blank lines are not appended due to the new pages.
					int iNewOrderedLineNo = 1;
					if (drsSchedLineRows != null && drsSchedLineRows.Length > 0)
					{
						for (int iSchedLineRow = 0; iSchedLineRow < drsSchedLineRows.Length; iSchedLineRow++)
						{
							iNewOrderedLineNo = 1 + iSchedLineRow;
							MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drsSchedLineRows[iSchedLineRow];
							drSchedLineRow.OrderedLineNo = iNewOrderedLineNo;

							if (ConfigLinesPerPage != 0)
							{
								int iNewPageNo = CalculatePageNo(iNewOrderedLineNo, drawingSheetId);
								drSchedLineRow.PageNo = iNewPageNo;
							}
						}
					}

					if (!IsUpdateInAction)
					{
						MmDataSet.UpdateScheduleLineBarsetTable();
						MmDataSet.UpdateScheduleLineTable();
					}
				}
			}

			DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
		}

		/// <summary>
		/// Get the line no and ordered line no for the previous page break line from given current page break line no.
		/// </summary>
		/// <param name="drawingSheetId">Drawing Sheet Id</param>
		/// <param name="currentPBLineNo">Current Page break line no.</param>
		/// <param name="previousPBLineNo">Previous Page break line no.</param>
		/// <param name="previousPBOrderedLineNo">Previous Page break ordered line no.</param>
		public void GetPreviousPageBreakLine(int drawingSheetId, int currentPBLineNo, ref int previousPBLineNo, ref int previousPBOrderedLineNo)
		{
			int iOrderedLineNo = 0;
			previousPBLineNo = 0;
			previousPBOrderedLineNo = 0;

			MaterialDataSet.ScheduleLineRow drCurrentScheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, currentPBLineNo);
			if (drCurrentScheduleLine != null)
			{
				iOrderedLineNo =  drCurrentScheduleLine.OrderedLineNo;
			}
			else
			{
				// An unknown current line reports ordered no 1 as the previous break, meaning the
				// sheet start.
				previousPBOrderedLineNo = 1;
				return;
			}

			int[] pageBreakTempLines = null;
			GetAllExplicitPageBreakLineNos(drawingSheetId, ref pageBreakTempLines);
            foreach (int pagelineNo in pageBreakTempLines ?? new int[0])
			{
				MaterialDataSet.ScheduleLineRow drScheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, pagelineNo);

				// The nearest page break before the current line is the one with the largest
				// smaller ordered no.
				if (drScheduleLine.OrderedLineNo < iOrderedLineNo)
				{
					if (previousPBOrderedLineNo < drScheduleLine.OrderedLineNo || previousPBOrderedLineNo == 0)
					{
						previousPBLineNo = drScheduleLine.LineNo;
						previousPBOrderedLineNo = drScheduleLine.OrderedLineNo;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// For all non blank schedule lines attach diagrams specified in barmark property.
		/// </summary>
		/// <param name="drawingSheetId">drawing sheet id</param>
		public void AttachDiagramsForAllShapeCodes(int drawingSheetId)
		{
			if (drawingSheetId == 0)
			{
				System.Diagnostics.Debug.WriteLine("DrawingSheetId is 0 in AttachDiagramsForAllShapeCodes...");
				return;
			}

			bool bIsLockedIssuedLinesEnabled = IsLockedIssuedLinesEnabled();

			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
			string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");
			DataRow[] drSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);
			if (drSchedLineRows == null)
			{
				return;
			}
			if (drSchedLineRows.Length == 0)
			{
				return;
			}

			for (int iSchedLineRow = 0; iSchedLineRow < drSchedLineRows.Length; iSchedLineRow++)
			{
				MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drSchedLineRows[iSchedLineRow];

				if (drSchedLineRow.RowState != DataRowState.Deleted)
				{
					// Check for locked line and locked issued lines enabled
					if (bIsLockedIssuedLinesEnabled)
					{
						// With issued-line locking only the frozen line itself is skipped; other
						// lines on a locked page can still get diagrams.
						if (drSchedLineRow.IsLockedLine) // row may be a lock line or a normal non-frozen line. Row may be a locked page's locked line or the same locked page's non-frozen lines.
						{
							continue;
						}
					}
					else
					{
						// Without issued-line locking the whole locked page is skipped.
						if (IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo)) // for non locked issued lines, if sheet is locked then row is entirely frozen.
						{
							continue;
						}
					}

                    // Only bar lines qualify, and a line that already is a diagram line is not
                    // given another.
                    if (!IsLineTypeBitSet(drawingSheetId, drSchedLineRow.LineNo, 1) || drSchedLineRow.IsDiagramLine)
					{
						continue;
					}

					// Attach diagram.
					int lineNo = drSchedLineRow.LineNo;

					int orderedLineNo = GetOrderedLineNo(drawingSheetId, lineNo);

					bool bisExtended = false;
					bool bisMainRow = false;
					IsMainTaperedBar(drawingSheetId, lineNo, ref bisExtended, ref bisMainRow);
					// Tapered bars split over several rows get one diagram, on the main row only.
					if (bisExtended == true && bisMainRow == true || bisExtended == false)
					{
						AttachDiagram(drawingSheetId, lineNo);
                        // Three blank lines are opened right after the bar line to hold the
                        // diagram.
                        InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);
					}
				}
			}

			if (!this.IsUpdateInAction)
			{
				MmDataSet.UpdateScheduleLineTable();
			}
		}

		/// <summary>
		/// For every instance of all 99 shape codes in the drawing sheet, attach their diagrams.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		public void AttachDiagramsFor99ShapeCodes(int drawingSheetId)
		{
			if (drawingSheetId == 0)
			{
				return;
			}

			string drawingSheetNumber = "";
			GetDrawingSheetNo(drawingSheetId, ref drawingSheetNumber);

			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
			string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");

			DataRow[] drSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);
			if (drSchedLineRows == null)
			{
				return;
			}
			if (drSchedLineRows.Length == 0)
			{
				return;
			}

			bool bIsLockedIssuedLinesEnabled = IsLockedIssuedLinesEnabled();

			MmBarmark barmark = new MmBarmark();
			for (int iSchedLineRow = 0; iSchedLineRow < drSchedLineRows.Length; iSchedLineRow++)
			{
				MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drSchedLineRows[iSchedLineRow];

				if (drSchedLineRow.RowState != DataRowState.Deleted)
				{
					// Check for locked line and locked issued lines enabled
					if (bIsLockedIssuedLinesEnabled)
					{
						if (drSchedLineRow.IsLockedLine) // row may be a lock line or a normal non-frozen line. Row may be a locked page's locked line or the same locked page's non-frozen lines.
						{
							continue;
						}
					}
					else
					{
						if (IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo)) // for non locked issued lines, if sheet is locked then row is entirely frozen.
						{
							continue;
						}
					}

					if (!IsLineTypeBitSet(drawingSheetId, drSchedLineRow.LineNo, 1) || drSchedLineRow.IsDiagramLine)
					{
						continue;
					}

					string barmarkName = string.Empty;

					// The barmark is taken from the sheet's default barset, or from the tapered
					// barset when there is none, and is the same for every line.
					EnumerableRowCollection<MaterialDataSet.BarsetRow> bsquery =
						from rbs in MmDataSet.Barset
						where (rbs.DrawingSheetNumber == drawingSheetNumber && rbs.StartingAt == drawingSheetNumber && rbs.IsDefault)
						select rbs;

					if (bsquery.Count() > 0)
					{
						foreach (MaterialDataSet.BarsetRow brRow in bsquery)
						{
							barmarkName = brRow.Barmark;
							break;
						}
					}
					else
					{
						System.Collections.Generic.IEnumerable<MaterialDataSet.TaperedBarsetRow> tbsquery =
						from rbs in MmDataSet.TaperedBarset
						where (rbs.DrawingSheetNumber == drawingSheetNumber && rbs.StartingAt == drawingSheetNumber && rbs.IsDefault)
						select rbs;

						foreach (MaterialDataSet.TaperedBarsetRow brRow in tbsquery)
						{
							barmarkName = brRow.Barmark;
							break;
						}
					}

					GetBarmark(barmarkName, ref barmark);

					// Special barmarks enter here, but a diagram is attached only for a main
					// tapered row or a shape code starting with 99.
					if (barmark.IsSpecial || barmark.ShapeCodeDisplay.StartsWith("99"))
					{
						// Attach diagram.
						int lineNo = drSchedLineRow.LineNo;
						int orderedLineNo = GetOrderedLineNo(drawingSheetId, lineNo);

						bool isExtended = false;
						bool isMainRow = false;
						IsMainTaperedBar(drawingSheetId, lineNo, ref isExtended, ref isMainRow);
						if (isExtended && isMainRow || !isExtended && barmark.ShapeCodeDisplay.StartsWith("99"))
						{
							AttachDiagram(drawingSheetId, lineNo);
							InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);
						}
					}
				}
			}

			if (!this.IsUpdateInAction)
			{
				MmDataSet.UpdateScheduleLineTable();
			}
		}


		/// <summary>
		/// For the first instance of all shape codes in the drawing sheet, attach their diagrams.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		public void AttachDiagramsForFirstInstanceOfAllShapeCodes(int drawingSheetId)
		{
			if (drawingSheetId == 0)
			{
				return;
			}

			bool bIsLockedIssuedLinesEnabled = IsLockedIssuedLinesEnabled();

			string drawingSheetNumber = "";
			GetDrawingSheetNo(drawingSheetId, ref drawingSheetNumber);

			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
			string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");

			DataRow[] drSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);
			if (drSchedLineRows == null)
			{
				return;
			}
			if (drSchedLineRows.Length == 0)
			{
				return;
			}


			ArrayList cachedShapeDiagramNames = new ArrayList();
			MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();

			for (int iSchedLineRow = 0; iSchedLineRow < drSchedLineRows.Length; iSchedLineRow++)
			{
				MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drSchedLineRows[iSchedLineRow];

				if (drSchedLineRow.RowState != DataRowState.Deleted)
				{
					if (!IsLineTypeBitSet(drawingSheetId, drSchedLineRow.LineNo, 1))
					{
						continue;
					}

					string schedLineShapeDiagramName = null;

					// Get the shape diagram name from barmark
					GetSchedulePageLine(drawingSheetNumber, drSchedLineRow.LineNo, ref schedulePageLine);

					bool bShapeDiagramNameFound = false;

					GetShapeDiagramName(schedulePageLine.Barmark, ref schedLineShapeDiagramName);

					// A diagram name already in the list means an earlier line on the sheet got
					// this shape, so later lines are skipped.
					for (int iCachedShapeDiagramName = 0; iCachedShapeDiagramName < cachedShapeDiagramNames.Count; iCachedShapeDiagramName++)
					{
						// Check whether the shape diagram name was already attached earlier for some other line no
						if (schedLineShapeDiagramName.CompareTo(cachedShapeDiagramNames[iCachedShapeDiagramName]) == 0)
						{
							bShapeDiagramNameFound = true;
							break;
						}
					}

					if (!bShapeDiagramNameFound)
					{
						// Attach Diagram.
						int lineNo = drSchedLineRow.LineNo;
						int orderedLineNo = GetOrderedLineNo(drawingSheetId, lineNo);

						// A locked page or an existing diagram line already shows the diagram, so
						// its name is only recorded.
						if (IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) || drSchedLineRow.IsDiagramLine == true) // for non locked issued lines, if sheet is locked then row is entirely frozen.
						{
							// The diagram for this line already exists, so only remember its name.
							cachedShapeDiagramNames.Add(schedLineShapeDiagramName);
						}
                        else if (!bIsLockedIssuedLinesEnabled)
						{
							if (!IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) && drSchedLineRow.IsDiagramLine == false)
							{
								AttachDiagram(drawingSheetId, lineNo);
								InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);

								cachedShapeDiagramNames.Add(schedLineShapeDiagramName);
							}
						}
						// Check for locked line
						else
						{
							if (!drSchedLineRow.IsLockedLine && drSchedLineRow.IsDiagramLine == false)
							{
								AttachDiagram(drawingSheetId, lineNo);
								InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);
								cachedShapeDiagramNames.Add(schedLineShapeDiagramName);
							}
						}
					}
				}
			}

			if (!this.IsUpdateInAction)
			{
				MmDataSet.UpdateScheduleLineTable();
			}
		}


		/// <summary>
		/// For the first instance of 99 shape codes in the drawing sheet, attach their diagrams.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		public void AttachDiagramsForFirstInstanceOf99ShapeCodes(int drawingSheetId)
		{
			if (drawingSheetId == 0)
			{
				return;
			}

			string drawingSheetNumber = "";
			GetDrawingSheetNo(drawingSheetId, ref drawingSheetNumber);
			bool bIsLockedIssuedLinesEnabled = IsLockedIssuedLinesEnabled();

			MaterialDataSet.ScheduleLineDataTable schedLineTbl = MmDataSet.ScheduleLine;
			string filterExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
			string sortOrder = string.Format(System.Globalization.CultureInfo.InvariantCulture, "OrderedLineNo ASC");

			DataRow[] drSchedLineRows = schedLineTbl.Select(filterExpression, sortOrder);
			if (drSchedLineRows == null)
			{
				return;
			}
			if (drSchedLineRows.Length == 0)
			{
				return;
			}


			ArrayList cachedShapeDiagramNames = new ArrayList();
			
			MmBarmark barmark = new MmBarmark();
			MmSchedulePageLine schedulePageLine = new MmSchedulePageLine();
			for (int iSchedLineRow = 0; iSchedLineRow < drSchedLineRows.Length; iSchedLineRow++)
			{
				MaterialDataSet.ScheduleLineRow drSchedLineRow = (MaterialDataSet.ScheduleLineRow)drSchedLineRows[iSchedLineRow];

				if (drSchedLineRow.RowState != DataRowState.Deleted)
				{
					if (!IsLineTypeBitSet(drawingSheetId, drSchedLineRow.LineNo, 1))
					{
						continue;
					}

					string schedLineShapeDiagramName = null;

					// Get the shape diagram name from barmark
					GetSchedulePageLine(drawingSheetNumber,  drSchedLineRow.LineNo, ref schedulePageLine);
					
					GetBarmark(schedulePageLine.Barmark, ref barmark);

					// Here the shape code must equal 99 exactly, unlike the every-instance variant
					// which takes any code starting with 99.
					if (barmark.IsSpecial || barmark.ShapeCodeDisplay == "99")
					{
						bool bShapeDiagramNameFound = false;

						GetShapeDiagramName(schedulePageLine.Barmark, ref schedLineShapeDiagramName);

						for (int iCachedShapeDiagramName = 0; iCachedShapeDiagramName < cachedShapeDiagramNames.Count; iCachedShapeDiagramName++)
						{
							// Check whether the shape diagram name was already attached earlier for some other line no
							if (schedLineShapeDiagramName.CompareTo(cachedShapeDiagramNames[iCachedShapeDiagramName]) == 0)
							{
								bShapeDiagramNameFound = true;
								break;
							}
						}

						if (!bShapeDiagramNameFound)
						{
							// The name is recorded before the attach, so a later line with the
							// same shape is skipped even if this line was locked.
							cachedShapeDiagramNames.Add(schedLineShapeDiagramName);

							// Attach Diagram.
							int lineNo = drSchedLineRow.LineNo;
							int orderedLineNo = GetOrderedLineNo(drawingSheetId, lineNo);

							if (IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) || drSchedLineRow.IsDiagramLine == true) // for non locked issued lines, if sheet is locked then row is entirely frozen.
							{
								// The diagram for this line already exists, so only remember its name.
								cachedShapeDiagramNames.Add(schedLineShapeDiagramName);
							}
							else if (!bIsLockedIssuedLinesEnabled)
							{
								if (!IsScheduleSheetLocked(drawingSheetId, drSchedLineRow.PageNo) && drSchedLineRow.IsDiagramLine == false)
								{
									AttachDiagram(drawingSheetId, lineNo);
									InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);
								}
							}
							// Check for locked line
							else
							{
								if (!drSchedLineRow.IsLockedLine && drSchedLineRow.IsDiagramLine == false)
								{
									AttachDiagram(drawingSheetId, lineNo);
									InsertBlankLine(drawingSheetId, orderedLineNo + 1, 3, true);
								}
							}
						}
					}
				}
			}

			if (!this.IsUpdateInAction)
			{
				MmDataSet.UpdateScheduleLineTable();
			}
		}

        /// <summary>
        /// Invokes all choosen preset format options
        /// </summary>
        /// <param name="dwgSheetId">Drawing Sheet Id</param>
        public void InvokePresetFormatOptions(int dwgSheetId)
        {
            // Line nos collected here are filled by the segregation steps below and read when
            // hiding leg dimensions.
            if (linesNosForSegregation != null)
            {
                linesNosForSegregation.Clear();
            }
            else
            {
                linesNosForSegregation = new System.Collections.ArrayList();
            }

            EAttachDiagramOption eAttachDiagramOption = EAttachDiagramOption.AttachDiagram_Manual;
            string drawingSheetNoInAdf = string.Empty;
            // Get Drawing Sheet no...
            GetDrawingSheetNo(dwgSheetId, ref drawingSheetNoInAdf);
            // The sheet number lookup runs before the zero check, so an id of 0 still triggers a
            // lookup.
            if (dwgSheetId == 0)
            {
                return;
            }

            int iNoScheduleLinesAvailable = 0;
            GetNoOfLines(ref iNoScheduleLinesAvailable, "DrawingSheetNo", drawingSheetNoInAdf, 0, 0);

            if (iNoScheduleLinesAvailable <= 0)
            {
                return;
            }

            string SegregationColumn = string.Empty, SegregateShortPic = string.Empty, SegregateOptionColumnName = string.Empty;
            bool bShowLinesSegregation = false, bAttachDiagram = false, bLockIssuedSchedulePageEnable = false, bCallOutSheetForVariableLength = false;

            // get the values of format preset options
            int uEAttachDiagramOption = 0;
            GetFormatPresetOptions(drawingSheetNoInAdf, out SegregationColumn, out SegregateShortPic, out bShowLinesSegregation, out bAttachDiagram, ref uEAttachDiagramOption, out bLockIssuedSchedulePageEnable, out SegregateOptionColumnName, out bCallOutSheetForVariableLength);
            eAttachDiagramOption = (EAttachDiagramOption)uEAttachDiagramOption;

            // Blank lines are cleared first so that sorting and diagram insertion start from a
            // compact sheet.
            DeleteAllBlankScheduleLines(dwgSheetId);

            BeginUpdate();

            // 1
            bool TableRequired = false;
            if (bShowLinesSegregation == true)
            {
                TableRequired = true;
                // Changing for segregation
                if (SegregateShortPic.IndexOf("BarSize") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("BarSize", "Diameter");
                }
                // Support for 3 sort columns in combined sheet
                if (SegregateShortPic.IndexOf("Barmark ASC") >= 0)
                {
                    // Barmark sorting is split into prefix, numeric part and suffix, in the same
                    // direction.
                    SegregateShortPic = SegregateShortPic.Replace("Barmark ASC", "Prefix ASC,BarmarkSort ASC,Suffix ASC");
                }
                else if (SegregateShortPic.IndexOf("Barmark DESC") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("Barmark DESC", "Prefix DESC,BarmarkSort DESC,Suffix DESC");
                }

                // Support for 2 sort columns in combined sheet
                if (SegregateShortPic.IndexOf("ShapeCodeDisplay") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("ShapeCodeDisplay", "ShapeCodeSort");
                }
                else if (SegregateShortPic.IndexOf("ShapeCode") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("ShapeCode", "ShapeCodeSort");
                }
                if (SegregateShortPic.IndexOf("TypeSize ASC") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("TypeSize ASC", "Type ASC,Diameter ASC");
                }
                else if (SegregateShortPic.IndexOf("TypeSize DESC") >= 0)
                {
                    SegregateShortPic = SegregateShortPic.Replace("TypeSize DESC", "Type DESC,Diameter DESC");
                }

                BeginUpdate();
                FindMaximumScheduleLineNo(dwgSheetId); // Find the maximum value from DB
				// The value 3 is passed through to the pin-aware sort unchanged.
				SortSchedulePageViewHandlingPins(dwgSheetId, SegregateShortPic, 3, ConfigLinesPerPage);
				EndUpdate();
                this.MmDataSet.RefreshSchedulePageView();

                RefreshDisplayExtendedLegDimensionsInMultipleRows(dwgSheetId);
            }

            // 2
            if (bAttachDiagram == true)
            {
                TableRequired = true;
                BeginUpdate();

                switch (eAttachDiagramOption)
                {
                    case EAttachDiagramOption.AttachDiagram_FirstInstance_All:
                        TableRequired = true;
                        // Every automatic option removes all diagrams first, so a rerun does not
                        // leave duplicates.
                        DetachDiagramForAllScheduleLines(dwgSheetId);
						// The maximum line no is refreshed so that blank lines added for diagrams
						// get new line nos.
						FindMaximumScheduleLineNo(dwgSheetId);
                        AttachDiagramsForFirstInstanceOfAllShapeCodes(dwgSheetId);
                        break;
                    case EAttachDiagramOption.AttachDiagram_FirstInstance_99:
                        TableRequired = true;
                        DetachDiagramForAllScheduleLines(dwgSheetId);
						FindMaximumScheduleLineNo(dwgSheetId);
                        AttachDiagramsForFirstInstanceOf99ShapeCodes(dwgSheetId);
                        break;
                    case EAttachDiagramOption.AttachDiagram_EveryInstance_All:
                        TableRequired = true;
                        DetachDiagramForAllScheduleLines(dwgSheetId);
						FindMaximumScheduleLineNo(dwgSheetId);
                        AttachDiagramsForAllShapeCodes(dwgSheetId);
                        break;
                    case EAttachDiagramOption.AttachDiagram_EveryInstance_99:
                        TableRequired = true;
                        DetachDiagramForAllScheduleLines(dwgSheetId);
						FindMaximumScheduleLineNo(dwgSheetId);
                        AttachDiagramsFor99ShapeCodes(dwgSheetId);
                        break;
                    case EAttachDiagramOption.AttachDiagram_Manual:
                        break;
                }
                EndUpdate();
                this.MmDataSet.RefreshSchedulePageView();
            }

            // 3
            // lock issued schedule page
            bool creatingEmptyLinesFlag = false;
            bool pageBreakInsertedFlag = false;
            if (bShowLinesSegregation == true)
            {
                if (bLockIssuedSchedulePageEnable == true)
                {
                    TableRequired = true;
                    // Fixed-length pages use the page-based separators; a page length of zero uses
                    // the variable-length ones.
                    if (ConfigLinesPerPage > 0)
                    {
                        if (SegregateOptionColumnName == "Blankline")
                        {
                            InsertSegregationBlankLine(dwgSheetId, SegregationColumn, "ASC");
                        }
                        else if (SegregateOptionColumnName == "Pagebreak")
                        {
                            pageBreakInsertedFlag = true;
                            InsertPageBreak(dwgSheetId, SegregationColumn, "ASC");
                        }
                    }
                    else
                    {
                        if (SegregateOptionColumnName == "Blankline")
                        {
                            // Before blank-line segregation on variable-length pages, earlier
                            // page-break flags on these lines are cleared.
                            foreach (int lineNo in linesNosForSegregation)
                            {
                                UnflagScheduleLineAsPageBreak(dwgSheetId, lineNo);
                            }
                            linesNosForSegregation.Clear();

                            InsertSegregationBlankLine(dwgSheetId, SegregationColumn, "ASC");
                        }
                        else if (SegregateOptionColumnName == "Pagebreak")
                        {
                            InsertPageBreakForVariableLength(dwgSheetId, SegregationColumn, "ASC");
                        }
                    }
                }
                else
                {
                    creatingEmptyLinesFlag = true;
                }
            }
            else
            {
                creatingEmptyLinesFlag = true;
            }

            // When no segregation separators were inserted, the last pages are padded up to the
            // page length instead.
            if (creatingEmptyLinesFlag == true)
            {
                TableRequired = true;
                if (ConfigLinesPerPage > 0)
                {
                    FindMaximumScheduleLineNo(dwgSheetId);
                     // fills lines in the last pages not containing explicit pagebreaks line 
					InsertExplicitPageBreak(dwgSheetId);
                }
            }

            EndUpdate();

            if (TableRequired == true)
            {
                if (pageBreakInsertedFlag == true)
                {
                    int[] pageBreakTempLines = null;
                    GetAllExplicitPageBreakLineNos(dwgSheetId, ref pageBreakTempLines);

                    int iPageBreakLen = 0;
                    int iSegregateLen = linesNosForSegregation.Count;
                    if (pageBreakTempLines != null)
                    {
                        iPageBreakLen = pageBreakTempLines.Count<int>();
                    }

                    // Segregation lines and explicit page-break lines are joined, segregation
                    // lines first, as the bounds for hiding leg dimensions.
                    int[] linesToHideLegDims = new int[iSegregateLen + iPageBreakLen];
                    linesNosForSegregation.CopyTo(linesToHideLegDims);
                    if (pageBreakTempLines != null)
                    {
                        pageBreakTempLines.CopyTo(linesToHideLegDims, iSegregateLen);
                    }

                    // Hide leg dimensions between the page breaks, or between blank line segregation text line and a page break line,
                    // or between page breaks, when lines segregation is enabled
                    AdjustDiagramLinesToFitInPage(dwgSheetId, ConfigLinesPerPage, linesToHideLegDims);

                    CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.ConfigLinesPerPage);

                    RefreshScheduleView();
                }
                else
                {
                    int[] pageBreakTempLines = null;
                    GetAllExplicitPageBreakLineNos(dwgSheetId, ref pageBreakTempLines);

                    // A sheet with explicit page breaks is laid out from those breaks; otherwise
                    // diagrams are fitted into fixed pages.
                    if (pageBreakTempLines != null)
                    {
                        SetSegregationForDefinedPageBreaks(dwgSheetId, pageBreakTempLines);
                    }
                    else
                    {
                        // Hide the leg dimension between the page breaks
                        AdjustDiagramLinesToFitInPage(dwgSheetId, ConfigLinesPerPage);

                        CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.ConfigLinesPerPage);

                        RefreshScheduleView();
                    }
                }
            }
            else
            {
                int[] pageBreakTempLines = null;
                GetAllExplicitPageBreakLineNos(dwgSheetId, ref pageBreakTempLines);

                if (pageBreakTempLines != null)
                {
                    SetSegregationForDefinedPageBreaks(dwgSheetId, pageBreakTempLines);
                }
                else
                {
                    // Hide the leg dimension between the page breaks
                    AdjustDiagramLinesToFitInPage(dwgSheetId, ConfigLinesPerPage);
                }

                // Schedule sheets are added or removed to match the page count after all changes.
                CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.ConfigLinesPerPage);
                RefreshScheduleView();
            }
        }

		
        #endregion

		
    }
}
