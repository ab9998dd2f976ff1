/*
 * Keeps the ScheduleLine rows of MmDataSet in order for one drawing sheet, by inserting blank,
 * note or diagram lines, deleting lines, and giving every affected row a new OrderedLineNo and
 * PageNo. An edit shifts the OrderedLineNo of the rows after it, then recomputes PageNo through
 * CalculatePageNo, which uses ConfigLinesPerPage when it is positive. InsertOrAdjustBlankLine
 * works out whether the lines can come from empty rows already on the page before a page break, or
 * whether the six-argument InsertBlankLine must add new rows. The
 * GetScheduleLinesWithDifferentColumnValues pair finds a start position and then reports each row
 * where a chosen column's value changes. Changes are written back through the MmDataSet Update
 * methods only when IsUpdateInAction is false, so a caller that batches several edits can save
 * once at the end.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace MaterialManager.DataManager
{
	#region Class: MaterialDataManager

	public partial class MaterialDataManager: IMaterialDataManager
	{
		#region IMaterialDataManager Members

		/// <summary>
		/// Delete diagram lines.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		/// <param name="lineNo"></param>
		/// <param name="iNoOfLines"></param>
		public void DeleteDiagramLines(int drawingSheetId, int lineNo, int iNoOfLines)
		{
			MaterialDataSet.ScheduleLineDataTable schedLineTable = this.MmDataSet.ScheduleLine;

			// lineNo is the row's LineNo key, looked up with the constant job number; the position
			// on the schedule is OrderedLineNo, read below.
			MaterialDataSet.ScheduleLineRow schedRow =
				schedLineTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);

			if (schedRow != null)
			{
				// The rows removed are the ones that directly follow this row in schedule order,
				// not the row itself.
				int atLineNo = schedRow.OrderedLineNo;

				// Builds an IN list of the positions after the anchor; for example, atLineNo 10
				// with iNoOfLines 3 gives "IN (11,12,13)".
				string strFilter = string.Format(
					CultureInfo.InvariantCulture,"DrawingSheetId = '{0}' AND [OrderedLineNo] IN (", drawingSheetId);

				for (int i = 0; i < iNoOfLines; i++)
				{
					strFilter += string.Format(CultureInfo.InvariantCulture,
						"{0},", atLineNo + i + 1);
				}
				
				strFilter = strFilter.TrimEnd(",".ToCharArray());

				strFilter += ")";

				// Rows may match on DrawingSheetId alone, so rows from other jobs that share the
				// sheet id are also caught by this filter.
				DataRow[] rowArray = schedLineTable.Select(strFilter);	    

				if (rowArray != null && rowArray.Length > 0)
				{
					// Delete marks each row as deleted, so the next Select skips it and the
					// database delete happens at the next update.
					for (int nCount = 0; nCount < rowArray.Length; nCount++)
					{
						((MaterialDataSet.ScheduleLineRow)rowArray[nCount]).Delete();
					}
				}

				string strFilter2 = string.Format(CultureInfo.InvariantCulture,
					"DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'", drawingSheetId, atLineNo);
				
				// Sorting by OrderedLineNo lets the loop below hand out consecutive positions in
				// the same relative order.
				DataRow[] rowArray2 = schedLineTable.Select(strFilter2, "OrderedLineNo");

				if (rowArray2 != null && rowArray2.Length > 0)
				{
					for (int nCount = 0; nCount < rowArray2.Length; nCount++)
					{
						// Closes the gap. With atLineNo 10 and three rows deleted, the rows at 14
						// and 15 become 11 and 12, and each row's page is recomputed for its new
						// position.
						int iOrderedLineNo = atLineNo + nCount + 1;
						
						MaterialDataSet.ScheduleLineRow currRow =
							(MaterialDataSet.ScheduleLineRow)rowArray2[nCount];
						
						currRow.OrderedLineNo = iOrderedLineNo;
						int iPageNo = CalculatePageNo(iOrderedLineNo, drawingSheetId);
						
						currRow.PageNo = iPageNo;
					}
				}

				// When a batch update is running, the save is left to the code that began it.
				if (!IsUpdateInAction)
				{
					this.MmDataSet.UpdateScheduleLineTable();
				}
			}
		}

		public	void MoveToNewPage(int lineNo)
		{}

		/// <summary>
		/// Calls a method that retrieves information about lines that does not have
		/// common column value with previous line.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		/// <param name="columnName"></param>
		/// <param name="sortOrder"></param>
		/// <param name="schedPageLines"></param>
		public	void GetScheduleLinesWithDifferentColumnValues(int drawingSheetId,
			string columnName, string sortOrder, ref MmSchedulePageLine[] schedPageLines)
		{
			MaterialDataSet.SchedulePageViewDataTable schedPageView = this.MmDataSet.SchedulePageView;
			
			// Stays -1 for "TypeSize", which is not a real column but Type and BarSize joined
			// together.
			int nColumnIndex = -1;

			if (columnName != null && !columnName.Equals("TypeSize"))
			{
				// An unknown column name ends the call early and leaves schedPageLines as the
				// caller passed it.
				nColumnIndex = schedPageView.Columns.IndexOf(columnName);

				if (nColumnIndex == -1)
				{
					return;
				}
			}

			string strFilter = string.Format(CultureInfo.InvariantCulture,
				"DrawingSheetId = '{0}'", drawingSheetId);

			string strSortExpr = "OrderedLineNo ASC";

			DataRow[] rowArray = schedPageView.Select(strFilter, strSortExpr);

			if (rowArray == null)
			{
				return;
			}

			if (rowArray.Length == 0)
			{
				return;
			}
			
			// The OrderedLineNo where the scan starts; if it stays at zero or below, nothing is
			// returned.
			int iOrderedLineNo = 0;

			ArrayList lineList = new ArrayList();

			// With the locked-issued-lines option on, the helper sets the start from the sheet's
			// auto page break setting. Otherwise the start is the first line, in schedule order,
			// on a page that is not locked.
			if (this.IsLockedIssuedLinesEnabled() == true)
			{
				GetScheduleLinesWithDifferentColumnValuesforLockIssuedLines(drawingSheetId, columnName, sortOrder, ref iOrderedLineNo);
			}
			else
			{
				for (int nCount = 0; nCount < rowArray.Length; nCount++)
				{
					MaterialDataSet.SchedulePageViewRow currLine =
						(MaterialDataSet.SchedulePageViewRow)rowArray[nCount];

					if (this.IsScheduleSheetLocked(drawingSheetId, currLine.PageNo) == false)
					{
						iOrderedLineNo = currLine.OrderedLineNo;
						break;
					}
				}
			}

			if (iOrderedLineNo <= 0)
			{
				return;
			}

			// The TypeSize and string filters start one position before the start line, so the
			// line before it becomes the comparison baseline; for example, a start of 5 gives
			// OrderedLineNo >= 4. The numeric filter starts at the start line itself and needs the
			// column value to be zero or more. The two single-column filters also need LineType >
			// 0.
			if (columnName.Equals("TypeSize"))
			{
				strFilter = string.Format(CultureInfo.InvariantCulture,
					"{1} <> 'null' AND {2} <> 'null' AND OrderedLineNo >= {3}  AND DrawingSheetId = '{0}'",
					drawingSheetId,"Type","BarSize", iOrderedLineNo - 1);
			}
			else if (Type.GetTypeCode(schedPageView.Columns[nColumnIndex].DataType)
				== TypeCode.String)
			{
				strFilter = string.Format(CultureInfo.InvariantCulture,
					"{1} <> 'null' AND OrderedLineNo >= {2}  AND DrawingSheetId = '{0}' AND LineType > 0",
					drawingSheetId, columnName, iOrderedLineNo - 1);
			}
			else
			{
				strFilter = string.Format(CultureInfo.InvariantCulture,
					"OrderedLineNo >= {1} AND {2}>=0 AND DrawingSheetId = '{0}' AND LineType > 0",
					drawingSheetId, iOrderedLineNo, columnName);
			}

			strSortExpr = "OrderedLineNo ASC";

			DataRow[] rows = schedPageView.Select(strFilter, strSortExpr);

			if (rows == null)
			{
				return;
			}

			if (rows.Length == 0)
			{
				return;
			}

			MaterialDataSet.SchedulePageViewRow firstRow = null;

			// The first matching row is the baseline and is always the first entry in the result.
			if (iOrderedLineNo == 1 || iOrderedLineNo >= rows.Length)
			{
				firstRow = (MaterialDataSet.SchedulePageViewRow)rows[0];
			}
			else
			{
				firstRow = (MaterialDataSet.SchedulePageViewRow)rows[0];
			}

			// This first entry carries only LineNo, OrderedLineNo and PageNo; later entries carry
			// the full line data.
			MmSchedulePageLine mmSchedLine = new MmSchedulePageLine();

			mmSchedLine.LineNo = firstRow.LineNo;
			mmSchedLine.OrderedLineNo = firstRow.OrderedLineNo;
			mmSchedLine.PageNo = firstRow.PageNo;
			lineList.Add(mmSchedLine);

			object objFirst = null;

			if (columnName.Equals("TypeSize"))
			{
				// For TypeSize, the two values are joined as text, so a change in either one
				// counts as a change.
				objFirst = firstRow.Type + firstRow.BarSize;
			}
			else
			{
				objFirst = firstRow.ItemArray.GetValue(nColumnIndex);
			}

			// The loop starts at index 0, so the baseline row is compared with itself, finds no
			// difference, and is not added twice.
			for (int nCount = 0; nCount < rows.Length; nCount++)
			{
				MaterialDataSet.SchedulePageViewRow currRow =
					(MaterialDataSet.SchedulePageViewRow)rows[nCount];

				// Rows with a positive TaperedId are skipped completely: they are neither reported
				// nor used as the new baseline.
				if (currRow.TaperedId > 0)
					continue;

				object objCurr = null;

				if (columnName.Equals("TypeSize"))
				{
					objCurr = currRow.Type + currRow.BarSize;
				}
				else
				{
					objCurr = currRow.ItemArray.GetValue(nColumnIndex);
				}

				if (objFirst != null && objCurr != null)
				{
					// Values are compared as text, so a DBNull and an empty string match. For
					// example, values A, A, B, B, C add the first row, the third row and the fifth
					// row.
					if (objCurr.ToString() != objFirst.ToString())
					{
						mmSchedLine = new MmSchedulePageLine();

						mmSchedLine.LineNo = currRow.LineNo;
						mmSchedLine.OrderedLineNo = currRow.OrderedLineNo;
						mmSchedLine.PageNo = currRow.PageNo;
						mmSchedLine.DimA = currRow.A;
						mmSchedLine.DimB = currRow.B;
						mmSchedLine.DimC = currRow.C;
						mmSchedLine.DimD = currRow.D;
						mmSchedLine.DimE = currRow.E;
						mmSchedLine.DimF = currRow.F;
						mmSchedLine.DimG = currRow.G;
						mmSchedLine.DimH = currRow.H;
						mmSchedLine.DimI = currRow.I;
						mmSchedLine.DimJ = currRow.J;
						mmSchedLine.DimK = currRow.K;
						mmSchedLine.DimO = currRow.O;
						mmSchedLine.DimR = currRow.R;
						mmSchedLine.Barmark = currRow["Barmark"].ToString();
						mmSchedLine.BarSize = currRow["BarSize"].ToString();
						mmSchedLine.Diameter = currRow.Diameter;
						mmSchedLine.DrawingSheetNo = currRow["DrawingSheetNo"].ToString();
						mmSchedLine.IsDiagramLine = currRow.IsDiagramLine;
						mmSchedLine.IsStriked = currRow.IsStriked;
						mmSchedLine.Length = currRow.Length;
						mmSchedLine.GrossLength = currRow.GrossLength;
						mmSchedLine.NetLength = currRow.NetLength;
						mmSchedLine.MemberMultiplier = currRow.Multiplier;
						mmSchedLine.MemberTitle = currRow["MemberTitle"].ToString();

						if (currRow.IsNotesNull())
						{
							mmSchedLine.Notes = "";
						}
						else
						{
							mmSchedLine.Notes = currRow["Notes"].ToString();
						}

						// The typed ReleaseNumber getter throws when the column is DBNull, so that
						// case and any other failure give an empty string.
						try
						{
							if (string.IsNullOrEmpty(currRow.ReleaseNumber))
							{
								mmSchedLine.ReleaseNumber = "";
							}
							else
							{
								mmSchedLine.ReleaseNumber = currRow["ReleaseNumber"].ToString();
							}
						}
						catch (Exception)
						{
							mmSchedLine.ReleaseNumber = "";
						}

						mmSchedLine.QuantityDisplay = currRow["QuantityDisplay"].ToString();
						mmSchedLine.ShapeCode = currRow["ShapeCode"].ToString();
						mmSchedLine.ShapeCodeDisplay = currRow["ShapeCodeDisplay"].ToString();
						// These direct casts need the columns to hold doubles; a DBNull value in
						// any of them throws InvalidCastException.
						mmSchedLine.TotalQuantity = (double)currRow["TotalQuantity"];
						mmSchedLine.Type = currRow["Type"].ToString();
						mmSchedLine.UnitWeight = (double)currRow["UnitWeight"];
						mmSchedLine.TotQtyPerMember = (double)currRow["TotQtyPerMember"];
						mmSchedLine.DrawingSheetId = currRow.DrawingSheetId;
						mmSchedLine.MemberId = currRow.MemberId;
						mmSchedLine.ReleaseId = currRow.ReleaseId;

						lineList.Add(mmSchedLine);

						// The baseline moves to each new value, so every later change is measured
						// against the line just before it.
						objFirst = objCurr;
					}
					else
					{
						firstRow = currRow;
						objFirst = objCurr;
					}
				}
			}

			// The caller's array is replaced only when the scan reaches this point; every early
			// return leaves it as it was.
			schedPageLines = new MmSchedulePageLine[lineList.Count];
		
			for (int nCount = 0; nCount < lineList.Count; nCount++)
			{
				schedPageLines[nCount] = (MmSchedulePageLine)lineList[nCount];
			}
		}

		/// <summary>
		/// Calls a method that retrieves information about lines that does not have
		/// common column value with previous line for lock issued lines option.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		/// <param name="columnName"></param>
		/// <param name="sortOrder"></param>
		/// <param name="iCount"></param>
		public	void GetScheduleLinesWithDifferentColumnValuesforLockIssuedLines(
			int drawingSheetId, string columnName, string sortOrder, ref int iCount)
		{
			MaterialDataSet.SchedulePageViewDataTable schedPageView =
				this.MmDataSet.SchedulePageView;

			// Same column check as the caller; an unknown column leaves iCount unchanged.
			if (columnName != null && !columnName.Equals("TypeSize") &&
				schedPageView.Columns.IndexOf(columnName) == -1)
			{
				return;
			}

			string strFilter = string.Format(CultureInfo.InvariantCulture,
				"DrawingSheetId = '{0}'", drawingSheetId);

			string strSortExpr = "OrderedLineNo ASC";

			DataRow[] rowArray = schedPageView.Select(strFilter, strSortExpr);

			if (rowArray == null || rowArray.Length == 0)
			{
				return;
			}

			// With the option off, iCount is not set, so the caller's start stays at 0 and it
			// returns nothing.
			if (this.IsLockedIssuedLinesEnabled() == true)
			{
				string strDrawingSheetNumber = null;
				this.GetDrawingSheetNo(drawingSheetId, ref strDrawingSheetNumber);
				string strScheduleFormatXML = null;
				// The setting is found by searching the schedule format XML text for the AutoPB
				// tags, not by parsing the XML.
				this.GetScheduleFormatOption(strDrawingSheetNumber, ref strScheduleFormatXML);
				string autoScript="";
				int iAutoScript =-1;
				int eAutoScript=-1;

				iAutoScript = strScheduleFormatXML.IndexOf("<AutoPB>");
				eAutoScript = strScheduleFormatXML.IndexOf("</AutoPB>");

				string temp=null;
				if (iAutoScript>=0&&eAutoScript>=0)
				{
					// Adds 8, the length of "<AutoPB>", so the Substring starts just after the
					// opening tag.
					iAutoScript = iAutoScript+8;
					temp = strScheduleFormatXML.Substring(iAutoScript,eAutoScript-iAutoScript);
					
					// "Pagebreak" and "Blankline" are mapped to the spellings checked below; any
					// other text, such as "None", is kept as it is. If the tags are missing,
					// autoScript stays empty and iCount is not changed.
					if (temp.CompareTo("Pagebreak")==0)
					{
						autoScript = "PageBreak";
					}
					else if (temp.CompareTo("Blankline")==0)
					{
						autoScript = "BlankLine";
					}
					else
					{
						autoScript = temp;
					}
				}


				if (autoScript=="PageBreak")
				{
					// PageBreak and None both start the scan at the first line.
					iCount = 1;
					return;
				}
				else if (autoScript=="BlankLine")
				{
					// BlankLine starts at the first line, in schedule order, that is not locked;
					// if every line is locked, iCount is left unchanged.
					for (int nCount = 0; nCount < rowArray.Length; nCount++)
					{
						MaterialDataSet.SchedulePageViewRow currLine =
							(MaterialDataSet.SchedulePageViewRow)rowArray[nCount];

						if (!currLine.IsLockedLine)
						{
							iCount = currLine.OrderedLineNo;
							return;
						}
					}
					return;
				}
				else if (autoScript=="None")
				{
					iCount = 1;
					return;
				}
			}
			else
			{
				return;
			}
		}
		
		/// <summary>
		/// Moves rows down to make room for iNoOfLines new rows starting at position atLineNo, and
		/// can drop "*CADSDUMMY*" filler rows that the shift pushes past the first page length.
		/// Nothing happens when the sheet has no rows yet, because the first row supplies the
		/// JobNumber for the new rows.
		/// </summary>
		public	void InsertBlankLine(int drawingSheetId, int atLineNo,
			int iNoOfLines, bool bIsDiagramLine)
		{
			MaterialDataSet.ScheduleLineDataTable schedLineTable =
				this.MmDataSet.ScheduleLine;

			string strFilter3 = string.Format(CultureInfo.InvariantCulture,
				"DrawingSheetId = '{0}'", drawingSheetId);

			DataRow[] rows = schedLineTable.Select(strFilter3);

			if (rows != null && rows.Length != 0)
			{
				// New rows get LineNo values above _iMaxScheduleLineNo, and the field is raised by
				// iNoOfLines afterwards so LineNo keys stay unique.
				int iMaxSchedLineNo = this._iMaxScheduleLineNo;
				int iVarLineNo = atLineNo;
				
				string strFilter1 = string.Format(CultureInfo.InvariantCulture,
					"DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}'", drawingSheetId, iVarLineNo);
				
				string strSortExpr = string.Format(CultureInfo.InvariantCulture,
					"OrderedLineNo ASC");

				DataRow[] rowArray =
					schedLineTable.Select(strFilter1, strSortExpr);
					
				int count = 0;

				int atLineOrderedNumber;
                
				if (rowArray != null && rowArray.Length != 0)
				{
					for (int nCount = 0; nCount < rowArray.Length; nCount++)
					{
						MaterialDataSet.ScheduleLineRow currRow =
							(MaterialDataSet.ScheduleLineRow)rowArray[nCount];
						
						// count holds the most recently shifted position. Once it reaches
						// ConfigLinesPerPage, later rows whose Notes are "*CADSDUMMY*" are deleted
						// rather than shifted.
						if ((count >= ConfigLinesPerPage) && !currRow.IsNotesNull() && (currRow.Notes == "*CADSDUMMY*"))
						{
							currRow.Delete();
						}
						else
						{
							// For example, inserting 2 at position 5 moves the rows at 5, 6 and 7
							// to 7, 8 and 9; the new rows then take positions 5 and 6.
							currRow.OrderedLineNo = currRow.OrderedLineNo + iNoOfLines;
							count = currRow.OrderedLineNo;
							currRow.PageNo = CalculatePageNo(
								currRow.OrderedLineNo, drawingSheetId);
						}
						
					}
				}

				for (int i=0;i< iNoOfLines ;i++)
				{
					atLineOrderedNumber = iVarLineNo+i;
					int atPageNo = this.CalculatePageNo(atLineOrderedNumber,drawingSheetId);
					int atLineNumber = iMaxSchedLineNo+1+i;

					// The -1 sits where the six-argument overload passes iPinnedLineNo, and the
					// empty string sits where it passes the note text.
					schedLineTable.AddScheduleLineRow(
						drawingSheetId, bIsDiagramLine, false,
						((MaterialDataSet.ScheduleLineRow)rows[0]).JobNumber,
						atLineNumber, 0, "", atLineOrderedNumber, atPageNo, -1, 0, 0);
				}

				this._iMaxScheduleLineNo = _iMaxScheduleLineNo+iNoOfLines;

				if (!this.IsUpdateInAction)
				{
					this.MmDataSet.UpdateScheduleLineTable();
				}
			}
			else
			{
				return; 
			}
		}

		/// <summary>
		/// Same insertion as the four-argument overload, without the filler-row deletion. When
		/// bNotesLine is set, the new rows get a single-space note and are pinned to the LineNo of
		/// the row that was at atLineNo.
		/// </summary>
		public void InsertBlankLine(int drawingSheetId, int atLineNo,
			int iNoOfLines, bool bIsDiagramLine, bool bNotesLine, bool bPageBreak)
		{
			MaterialDataSet.ScheduleLineDataTable schedLineTable =
				this.MmDataSet.ScheduleLine;

			string strFilter3 = string.Format(CultureInfo.InvariantCulture,
				"DrawingSheetId = '{0}'", drawingSheetId);

			DataRow[] rows = schedLineTable.Select(strFilter3);

			if (rows != null && rows.Length != 0)
			{
				int iMaxSchedLineNo = this._iMaxScheduleLineNo;
				int iVarLineNo = atLineNo;
				// -1 means the new rows are pinned to no line.
				int iPinnedLineNo = -1;
				if (bNotesLine)
				{
					string strFilter11 = string.Format(CultureInfo.InvariantCulture,
						"DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", drawingSheetId, atLineNo);
					DataRow[] rowArray11 = schedLineTable.Select(strFilter11);
					if ((rowArray11 != null) && (rowArray11.Length == 1))
					{
						MaterialDataSet.ScheduleLineRow currRow = (MaterialDataSet.ScheduleLineRow)rowArray11[0];
						if ((currRow.IsNotesNull()) || ((currRow.IsNotesNull() != true) && (string.IsNullOrEmpty(currRow.Notes))))
						{
							// An empty note becomes a single space so the anchor row counts as
							// occupied by the emptiness checks in InsertOrAdjustBlankLine; its
							// LineNo becomes the pin either way.
							currRow.Notes = " ";
							iPinnedLineNo = currRow.LineNo;
						}
						else
						{
							iPinnedLineNo = currRow.LineNo;
						}
					}

					string strFilter12 = string.Format(CultureInfo.InvariantCulture,
						"DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", drawingSheetId, iVarLineNo);
					DataRow[] rowArray12 = schedLineTable.Select(strFilter12);
					if ((rowArray12 != null) && (rowArray12.Length == 1))
					{
						MaterialDataSet.ScheduleLineRow currRow = (MaterialDataSet.ScheduleLineRow)rowArray12[0];
						if (!this.IsLineTypeBitSet(drawingSheetId, currRow.LineNo, 1)
							&& (currRow.IsDiagramLine == false))
						{
							if ((currRow.IsNotesNull()) || ((currRow.IsNotesNull() != true) && (string.IsNullOrEmpty(currRow.Notes))))
							{
								currRow.Notes = " ";
								currRow.PinnedLineNo = iPinnedLineNo;

								if (!this.IsUpdateInAction)
								{
									this.MmDataSet.UpdateScheduleLineTable();
								}
								return;
							}
						}
					}
				} 
				string strFilter1 = string.Format(CultureInfo.InvariantCulture,
					"DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}'", drawingSheetId, iVarLineNo);
				
				DataRow[] rowArray =
					schedLineTable.Select(strFilter1, "OrderedLineNo");
				if (rowArray != null && rowArray.Length != 0)
				{
					for (int nCount = 0; nCount < rowArray.Length; nCount++)
					{
						MaterialDataSet.ScheduleLineRow currRow =
							(MaterialDataSet.ScheduleLineRow)rowArray[nCount];

						// Rows at or after the insertion position move down by iNoOfLines, and
						// their pages are recomputed.
						currRow.OrderedLineNo = currRow.OrderedLineNo + iNoOfLines;
						currRow.PageNo = CalculatePageNo(currRow.OrderedLineNo, drawingSheetId);
					}
				}

				for (int i=0;i< iNoOfLines ;i++)
				{
					int atLineOrderedNumber = iVarLineNo + i;
					int atPageNo = this.CalculatePageNo(atLineOrderedNumber, drawingSheetId);
					int atLineNumber = iMaxSchedLineNo + 1 + i;

					string strNote="";
					if (bNotesLine)
							{
						// A single space, not an empty string, so a note line is not treated as an
						// empty row that can be reused.
						strNote=" ";
							}


					schedLineTable.AddScheduleLineRow(
						drawingSheetId, bIsDiagramLine, false,
						((MaterialDataSet.ScheduleLineRow)rows[0]).JobNumber,
						atLineNumber, 0, strNote, atLineOrderedNumber, atPageNo, iPinnedLineNo, 0, 0);
				} // End for
				// Keeps the next LineNo issued above the rows just added.
				this._iMaxScheduleLineNo = _iMaxScheduleLineNo + iNoOfLines;

				if (!this.IsUpdateInAction)
				{
					this.MmDataSet.UpdateScheduleLineTable();
				}
			}
			else
			{
				return; 
			}
		}

		/// <summary>
		/// Returns true when lines were added through InsertBlankLine. Returns false when existing
		/// empty rows were moved into place instead, or when atLineNo is not positive. With neither
		/// the "Pagebreak" auto option nor any explicit page breaks, or with no fixed lines per
		/// page, it always falls through to a plain insertion.
		/// </summary>
		public bool InsertOrAdjustBlankLine(int drawingSheetId, int atLineNo,
			int iNoOfLines, bool bIsDiagramLine, bool bNotesLine, bool bPageBreak)
		{
			string strPhysicalAUTOPageBreak = null;
			string strLockedIssuedLines = null;
			string strSegregationColumnName = null;
			string strOptionBasedInsertion = null;
			string strDraftingSheetNo = null;

			this.GetSegregateColumnAndLockOption(drawingSheetId, ref strSegregationColumnName,
				ref strLockedIssuedLines, ref strPhysicalAUTOPageBreak , ref strOptionBasedInsertion,ref strDraftingSheetNo);

			int[] arrExpPBLineNos = null;
			// The array holds LineNo keys; each is turned into its current OrderedLineNo below.
			this.GetAllExplicitPageBreakLineNos(drawingSheetId, ref arrExpPBLineNos);

			if ((strPhysicalAUTOPageBreak != null && 
				strPhysicalAUTOPageBreak.Equals("Pagebreak"))
				|| (arrExpPBLineNos != null))
			{
				if (ConfigLinesPerPage > 0)
				{
					MaterialDataSet.ScheduleLineDataTable schedLineTable = this.MmDataSet.ScheduleLine;

					string strFilter3 = string.Format(CultureInfo.InvariantCulture,
						"DrawingSheetId = '{0}'", drawingSheetId);

					DataRow[] rows = schedLineTable.Select(strFilter3);

					int iVarLineNo = atLineNo;

					int iPinnedLineNo = -1;

					if (rows != null && rows.Length != 0)
					{
						if (bNotesLine)
						{
							string strFilter11 = string.Format(CultureInfo.InvariantCulture,
								"DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", drawingSheetId, iVarLineNo);
							
							DataRow[] rowArray11 = schedLineTable.Select(strFilter11);
							
							if ((rowArray11 != null) && (rowArray11.Length == 1))
							{
								MaterialDataSet.ScheduleLineRow currRow = (MaterialDataSet.ScheduleLineRow)rowArray11[0];
								// A note inserted on a diagram line is pinned to the row whose
								// OrderedLineNo is four less, and the diagram row's note is left
								// alone.
								if (currRow.IsDiagramLine)
								{
									string strFilter14 = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", drawingSheetId, iVarLineNo - 4);
									DataRow[] rowArray14 = schedLineTable.Select(strFilter14);
									
									if ((rowArray14 != null) && (rowArray14.Length == 1))
									{
										MaterialDataSet.ScheduleLineRow currRow1 = (MaterialDataSet.ScheduleLineRow)rowArray14[0];
										iPinnedLineNo = currRow1.LineNo;
									}
								}
								else if (currRow.IsNotesNull() || ((currRow.IsNotesNull() != true) && (string.IsNullOrEmpty(currRow.Notes))))
								{
									currRow.Notes = " ";
									iPinnedLineNo = currRow.LineNo;
								}
								else
								{
									iPinnedLineNo = currRow.LineNo;
								}
							}

							string strFilter12 = string.Format(CultureInfo.InvariantCulture,
								"DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", drawingSheetId, iVarLineNo);
							
							DataRow[] rowArray12 = schedLineTable.Select(strFilter12);
							
							if ((rowArray12 != null) && (rowArray12.Length == 1))
							{
								MaterialDataSet.ScheduleLineRow currRow = (MaterialDataSet.ScheduleLineRow)rowArray12[0];
								if (!this.IsLineTypeBitSet(drawingSheetId, currRow.LineNo, 1)
									&& (currRow.IsDiagramLine == false))
								{
									if ((currRow.IsNotesNull()) || ((currRow.IsNotesNull() != true) && (string.IsNullOrEmpty(currRow.Notes))))
									{
										currRow.Notes = " ";
										currRow.PinnedLineNo = iPinnedLineNo;

										if (!this.IsUpdateInAction)
										{
											this.MmDataSet.UpdateScheduleLineTable();
										}
										return false;
									}
								}
							}
						}
					}

					if (atLineNo > 0)
					{
						int iPB = 0;
						
						int eBCPB = 0;

						int iPBLineNos = 0;

						bool bPB = false;
						
						// Get the nearest explicit page break at or after the selected line number
						if (arrExpPBLineNos != null)
						{
							// iPB becomes the smallest break position at or after atLineNo, and
							// stays 0 when no break follows.
							foreach (int iLineNo in arrExpPBLineNos)
							{
								MaterialDataSet.ScheduleLineRow schedLRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, iLineNo);

								if (schedLRow.OrderedLineNo >= atLineNo)
								{
									if (iPB >= schedLRow.OrderedLineNo || iPB == 0)
									{
										iPB = schedLRow.OrderedLineNo;
									}
								}
							}
							// With no later break, or with the insertion on the break line itself,
							// there is no region to fill, so the lines are inserted normally.
							if ((iPB != 0 && (atLineNo == iPB)) || iPB == 0)
							{
								this.InsertBlankLine(drawingSheetId, atLineNo,
									iNoOfLines, bIsDiagramLine, bNotesLine, bPageBreak);

								return true;
							}

							// When the break is the first line of a page, the region ends just
							// before it; for example, with 20 lines per page a break at 41 gives
							// an end of 40.
							if (atLineNo < iPB && (iPB % ConfigLinesPerPage == 1))
							{
								iPBLineNos = iPB - 1;
								bPB = true;
							}
						}
						// Otherwise the region runs to the end of the current page. With 20 lines
						// per page, atLineNo 15 gives 15 + (20 - 15) = 20; atLineNo 20 gives 20 %
						// 20 = 0, so the end is 40.
						int rowToFill = atLineNo % ConfigLinesPerPage;
						rowToFill = ConfigLinesPerPage - rowToFill;

						if (!bPB)
							iPBLineNos = atLineNo + rowToFill;

						string strFilter11 = null;

						if (atLineNo != iPBLineNos)
						{
							strFilter11 = string.Format(CultureInfo.InvariantCulture,
								"JobNumber='{0}' AND DrawingSheetId='{1}' AND OrderedLineNo>='{2}' AND OrderedLineNo<='{3}'",
								Constants.StrJobNumber, drawingSheetId, atLineNo, iPBLineNos);
						}
						else
						{
							strFilter11 = string.Format(CultureInfo.InvariantCulture,
								"JobNumber='{0}' AND DrawingSheetId='{1}' AND OrderedLineNo='{2}'", 
								Constants.StrJobNumber, drawingSheetId, atLineNo);
						}

						// Descending order lets the loop count the run of empty rows at the end of
						// the region, stopping at the first occupied row.
						DataRow[] rowArray =
							this.MmDataSet.ScheduleLine.Select(strFilter11, "OrderedLineNo DESC");

						ArrayList rowList = new ArrayList();

						int iNoOfEmptyLines=0;
						int iNoOfEmptyLinesOrderedLineNo = 0;

						if (rowArray != null && rowArray.Length != 0)
						{
							for (int nCount = 0; nCount < rowArray.Length; nCount++)
							{
								MaterialDataSet.ScheduleLineRow currLine =
									(MaterialDataSet.ScheduleLineRow)rowArray[nCount];

								// A row is empty when line-type bit 1 is not set, it is not a
								// diagram line, and its Notes is null or empty.
								if (!this.IsLineTypeBitSet(drawingSheetId, currLine.LineNo, 1)
									&& (currLine.IsDiagramLine == false)
									&& (currLine.IsNotesNull() || (currLine.IsNotesNull() != true && string.IsNullOrEmpty(currLine.Notes))))
								{
									iNoOfEmptyLines = iNoOfEmptyLines + 1;
									// Ends as the lowest position in that trailing empty run.
									iNoOfEmptyLinesOrderedLineNo = currLine.OrderedLineNo;
									rowList.Add(currLine);
								}
								else
								{
									break;
								}
							}

							if (iNoOfLines <= iNoOfEmptyLines)
							{
								// Example: region 15 to 20 with 15 to 17 occupied and 18 to 20
								// empty, inserting 2 at 15. iConfigDiff is 18 - 15 = 3; the
								// empties at 18 and 19 move up to 15 and 16, and the occupied rows
								// at 15, 16 and 17 move down to 17, 18 and 19. Row 20 stays empty,
								// so no later page changes.
								int iConfigDiff = iNoOfEmptyLinesOrderedLineNo - atLineNo;

								for (int iCountNewRow2 = rowList.Count - 1; iCountNewRow2 >= (iNoOfEmptyLines - iNoOfLines); iCountNewRow2--)
								{
									MaterialDataSet.ScheduleLineRow nextCurrMoveRow = (MaterialDataSet.ScheduleLineRow)rowList[iCountNewRow2];
									// The reused rows get a single-space note and the pin, so they
									// no longer count as empty.
									nextCurrMoveRow.Notes = " ";
									nextCurrMoveRow.PinnedLineNo = iPinnedLineNo;
									nextCurrMoveRow.OrderedLineNo = nextCurrMoveRow.OrderedLineNo - iConfigDiff;
									nextCurrMoveRow.PageNo = CalculatePageNo(nextCurrMoveRow.OrderedLineNo, drawingSheetId);
								}

								// rowArray is in descending order, so its last iConfigDiff entries
								// are the occupied rows between atLineNo and the empty run.
								for (int iCount = rowArray.Length - 1; iCount >= (rowArray.Length - iConfigDiff); iCount--)
								{
									MaterialDataSet.ScheduleLineRow currLine =
										(MaterialDataSet.ScheduleLineRow)rowArray[iCount];

									currLine.OrderedLineNo = currLine.OrderedLineNo + iNoOfLines;
									currLine.PageNo = CalculatePageNo(currLine.OrderedLineNo, drawingSheetId);
								}

								if (!this.IsUpdateInAction)
								{
									this.MmDataSet.UpdateScheduleLineTable();
								}
								return false;
							}
							else
							{
								// Too few empty rows before the break, so the lines are inserted
								// and the following rows shift as usual.
								this.InsertBlankLine(drawingSheetId, atLineNo,
									iNoOfLines, bIsDiagramLine, bNotesLine, bPageBreak);

								return true;
							}
						}
						else
						{
							this.InsertBlankLine(drawingSheetId, atLineNo,
								iNoOfLines, bIsDiagramLine, bNotesLine, bPageBreak);

							return true; 
						}
					}
					else
					{
						// Non-positive positions change nothing.
						return false;
					}
				}
			}

			this.InsertBlankLine(drawingSheetId, atLineNo,
				iNoOfLines, bIsDiagramLine, bNotesLine, bPageBreak);

			return true;
		}

		/// <summary>
		/// Calculates Page No for a Schedule Line.
		/// </summary>
		/// <param name="iOrderedLineNo"></param>
		/// <param name="drawingSheetId"></param>
		/// <returns></returns>
		private int CalculatePageNo(int iOrderedLineNo, int drawingSheetId)
		{
			// With a fixed page length, the page is the ceiling of position over lines per page;
			// with 20 lines, positions 1 to 20 give page 1, 21 gives 2 and 41 gives 3, while
			// position 0 gives page 0.
			double dLines = (double)iOrderedLineNo;
			double dLinesPerPage = (double)this.ConfigLinesPerPage;

			int iPageNo = 0;

			if (ConfigLinesPerPage > 0)
			{
				iPageNo = (int)Math.Ceiling(dLines / dLinesPerPage);
			}
			else
			{
				string strFilter = string.Format(CultureInfo.InvariantCulture,
					"JobNumber='{0}' AND DrawingSheetId='{1}'", Constants.StrJobNumber, drawingSheetId);

				// With no fixed page length, every line goes on the page whose number equals the
				// sheet's count of ScheduleSheet rows, or on page 1 when the sheet has no such
				// rows.
				int iRows = this.MmDataSet.ScheduleSheet.Select(strFilter).Length;

				if (iRows > 0)
				{
					iPageNo = iRows;
				}
				else if (iRows <= 0)
				{
					iPageNo = 1;
				}

			}
			return iPageNo;
		}

		/// <summary>
		/// Deletes a Schedule Line that has no barsets.
		/// </summary>
		/// <param name="drawingSheetId"></param>
		/// <param name="lineNo"></param>
		public	void DeleteScheduleLine(int drawingSheetId, int lineNo)
		{
			string strFilter = string.Format(CultureInfo.InvariantCulture,
				"LineNo='{0}' AND DrawingSheetId='{1}'", lineNo, drawingSheetId);

			// A line is removed only when no ScheduleLineBarset row refers to its LineNo on this
			// sheet. The positions of the other lines are not closed up here.
			if (this.MmDataSet.ScheduleLineBarset.Select(strFilter).Length == 0)
			{
				MaterialDataSet.ScheduleLineRow schedLine =
					this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
					drawingSheetId, Constants.StrJobNumber, lineNo);

				if (schedLine != null)
				{
					schedLine.Delete();
				}
			}

			if (!this.IsUpdateInAction)
			{
				// The barset table is saved before the line table, and both saves run even when
				// nothing was deleted.
				this.MmDataSet.UpdateScheduleLineBarsetTable();
				this.MmDataSet.UpdateScheduleLineTable();
			}
		}
		
		/// <summary>
		/// Reorders schedule sheets for each schedule line.
		/// </summary>
		/// <param name="drawingSheetId"></param>
        public void OrderScheduleLines(int drawingSheetId)
    {
              // Recomputes every line's page and makes sure a ScheduleSheet row exists for each
              // page used. The sheet's DrawingSheet row must exist, because a new sheet row copies
              // its checker, drawer and dates.
              string strFilter = string.Format(CultureInfo.InvariantCulture,
                   "DrawingSheetId = '{0}'", drawingSheetId);

              DataRow[] rowArray =
                    this.MmDataSet.ScheduleLine.Select(strFilter);

              if (rowArray == null)
              {
                    return;
              }

              MaterialDataSet.DrawingSheetRow drwSheetRow =
                    MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(
                         drawingSheetId, DoubleQuotes(this.JobFilter));

              if (drwSheetRow == null)
              {
                    return;
              }

              if (rowArray.Length == 0)
              {
                    return;
              }

              for (int nCount = 0; nCount < rowArray.Length; nCount++)
              {
                   MaterialDataSet.ScheduleLineRow currRow =
                         (MaterialDataSet.ScheduleLineRow)rowArray[nCount];

                   int iPageNo = CalculatePageNo(currRow.OrderedLineNo, drawingSheetId);

                   // The key lookup uses DoubleQuotes(JobFilter), while a newly created sheet row
                   // stores JobFilter itself.
                   MaterialDataSet.ScheduleSheetRow schedSheetRow =
                         MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                         drawingSheetId, DoubleQuotes(this.JobFilter),
                         iPageNo.ToString(CultureInfo.InvariantCulture));

                   if (schedSheetRow == null)
                   {
                         schedSheetRow = (MaterialDataSet.ScheduleSheetRow)MmDataSet.ScheduleSheet.NewRow();
                   
                         string strCompanyName = "";
                         string strRemarks = "";
                         string strReason = "No reason";
                   
                         // The value order must match the ScheduleSheet column order exactly,
                         // since ItemArray assigns by position.
                         schedSheetRow.ItemArray = new object[]{
                              drwSheetRow.CheckedBy,
                              System.Convert.ToDateTime(drwSheetRow.CheckedDate),
                              drawingSheetId,
                              strCompanyName,
                              strRemarks,
                              false,
                              0,
                              "",
                              this.JobFilter,
                              strReason,
                              drwSheetRow.DrawnBy,
                              System.Convert.ToDateTime(drwSheetRow.PreparedDate),
                              0,
                              iPageNo.ToString(CultureInfo.InvariantCulture),
                              "", "", "", "", ""};

                         MmDataSet.ScheduleSheet.AddScheduleSheetRow(schedSheetRow);
                   }

                   currRow.PageNo = iPageNo;
              }

              if (!this.IsUpdateInAction)
              {
                    // Sheets are saved before barsets and lines.
                    this.MmDataSet.UpdateScheduleSheetTable();
                    this.MmDataSet.UpdateScheduleLineBarsetTable();
                    this.MmDataSet.UpdateScheduleLineTable();
              }
        }

		/// <summary>
		/// Puts every line of the sheet on page 1 and leaves OrderedLineNo and ScheduleSheet rows
		/// as they are.
		/// </summary>
		public void OrderScheduleLinesForVariableLength(int drawingSheetId)
		{
			string strFilter = string.Format(CultureInfo.InvariantCulture,
				"DrawingSheetId = '{0}'", drawingSheetId);

			DataRow[] rowArray =  this.MmDataSet.ScheduleLine.Select(strFilter);

			if (rowArray == null)
			{
				return;
			}

			if (rowArray.Length == 0)
			{
				return;
			}

			for (int nCount = 0; nCount < rowArray.Length; nCount++)
			{
				MaterialDataSet.ScheduleLineRow currRow =
					(MaterialDataSet.ScheduleLineRow)rowArray[nCount];
				int iPageNo=1;
				currRow.PageNo = iPageNo;
			}

			if (!this.IsUpdateInAction)
			{
				this.MmDataSet.UpdateScheduleLineBarsetTable();
				this.MmDataSet.UpdateScheduleLineTable();
			}
		}

		#endregion
	}
	#endregion
}
