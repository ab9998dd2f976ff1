/*
 * Applies each drawing sheet's preset schedule format: it sorts lines, re-attaches diagrams,
 * inserts segregation blank lines or page breaks, then fits diagram lines and schedule sheets to
 * the page length. InvokePresetFormatOptionsForAllDrawingSheets drives this pipeline for every
 * sheet that has schedule lines. It shares state with the rest of MainForm: linesPerPage (set by
 * SetScheduleLength), linesNosForSegregation, fixedScheduleLength, SegregatedColumnName and
 * AttachDiagramOption. The remaining helpers check whether a line is a segregation line, match a
 * segregation column to a grid column name, and rewrite imperial dimension text with dashes and
 * fraction symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;

namespace MaterialManager {
	public partial class MainForm : Form {
		#region Interface

		/// <summary>
		/// Derives linesPerPage from two config values. It is the FixedHeight number only when
		/// TableType is exactly "Fixed Length" (a case-sensitive match), and 0 in every other case.
		/// Convert.ToInt16 throws on text that is not an integer or lies outside -32768..32767.
		/// </summary>
		private void SetScheduleLength() {
			string p = this.MmDataManager.MmConfigManager.GetXmlTokenPath(@"SOD/TableType");
			string name = "UserVal";
			string val = this.MmDataManager.MmConfigManager.GetAttribConfigValue(p, name);
			if (val == "Fixed Length") {
				p = this.MmDataManager.MmConfigManager.GetXmlTokenPath(@"SOD/FixedHeight");
				name = "UserVal";
				val = this.MmDataManager.MmConfigManager.GetAttribConfigValue(p, name);
				this.linesPerPage = Convert.ToInt16(val, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
				this.linesPerPage = 0;
		}

		/// <summary>
		/// Resolves a sheet id to its sheet number, then to its format name, and fills the three
		/// ref outputs from that format. The first sort column becomes the segregation column. The
		/// parameter and value from GetFormatSegregateWith are read but not passed back.
		/// </summary>
		private void GetSegregatedColumnAndDisplayFirstLineFlag(int dwgSheetId, ref string sSegregateColumn, ref bool displayFirstLine, ref bool bSegregateWith) {
			// Get the Segregation Column and the Display Flag
			string sDrawingSheetNo = String.Empty;
			this.MmDataManager.GetDrawingSheetNo(dwgSheetId, ref sDrawingSheetNo);

			string format = String.Empty;
			this.MmDataManager.GetScheduleFormatOption(sDrawingSheetNo, ref format);
			
			this.MmDataManager.GetFormatFirstSortColumn(format, ref sSegregateColumn);
			DataManager.MaterialDataManager.GetFormatDisplayFirstLine(format, ref displayFirstLine);
			
			String parameter=string.Empty;
			String value=string.Empty;
			DataManager.MaterialDataManager.GetFormatSegregateWith(format, ref bSegregateWith, ref parameter, ref value);
		}

		/// <summary>
		/// For each sheet with a nonzero id and at least one schedule line, the steps run in order:
		/// delete blank lines, sort (01), attach diagrams (02), segregate (03), end the update,
		/// then check page breaks and add or remove schedule sheets. Two flags track this:
		/// bRefreshRequired and bNeednotCheckAndAddOrRemoveScheduleSheets choose which final
		/// sequence runs.
		/// </summary>
		public void InvokePresetFormatOptionsForAllDrawingSheets() {
			MaterialManager.DataManager.MmDrawingSheet[] mmDwgs = null;
			// Get All the Drawing Sheets in the model
			this.MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref mmDwgs);
			for(int i = 0; i < mmDwgs.Length; i++) {
				string dwgSheetNo = mmDwgs[i].DrawingSheetNo;
				int dwgSheetId = 0;
				this.MmDataManager.GetDrawingSheetId(mmDwgs[i].DrawingSheetNo, ref dwgSheetId);
				if(dwgSheetId != 0) {
					string filter = String.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = {0}", dwgSheetId);
					// DataTable.Select with a "DrawingSheetId = n" expression. Sheets with no
					// matching schedule lines are skipped entirely.
					if(this.MmDataManager.MmDataSet.ScheduleLine.Select(filter).Length > 0) {
						String format = String.Empty;
						this.MmDataManager.GetScheduleFormatOption(dwgSheetNo, ref format);
						
						string segregatedColumnName = String.Empty;
						string sortOption = String.Empty;
						string insertType = String.Empty;
						bool removeBlanks = false;
						bool displayFirstLineOfGroup = false;
						bool segregateWith = false;
						int diagramOption = 0;
						// removeBlanks gates both step 01 and step 03. displayFirstLineOfGroup
						// gates step 02. The separate displayFirstLine value later sets
						// DisplaySegregatedItemOnFirstLine.
						this.MmDataManager.GetFormatPresetOptions(dwgSheetNo, out segregatedColumnName, out sortOption, out removeBlanks, out displayFirstLineOfGroup, ref diagramOption, out segregateWith, out insertType, out bool displayFirstLine);
						this.SegregatedColumnName = segregatedColumnName;
						// The stored integer is cast straight to the enum. A value with no
						// matching case in the switch below leaves diagrams untouched.
						this.AttachDiagramOption = (DataManager.EAttachDiagramOption)diagramOption;
						
						//Delete all blank schedule lines
						this.MmDataManager.DeleteAllBlankScheduleLines(dwgSheetId);
						
						//01.Schedule Sort
						this.MmDataManager.BeginUpdate();
						// bFindMaxLineRequired is set on every path through step 03, but it only
						// triggers FindMaximumScheduleLineNo for fixed-length schedules.
						bool bRefreshRequired = false;
						bool bFindMaxLineRequired = false;
						if(removeBlanks) {
							bRefreshRequired = true;
							//Change the names of Barmark and Barsize columns to match with the Map Names
							//Barmark
							if(sortOption.IndexOf("BarSize") >= 0) {
								//Order By BarSize-->Diameter
								sortOption = sortOption.Replace("BarSize", "Diameter");
							}
							// BarSize is renamed first, so "BarSize ASC,Barmark DESC" ends up as
							// "Diameter ASC,Prefix DESC,BarmarkSort DESC,Suffix DESC". Only one
							// Barmark direction is expanded: when ASC is present, DESC is not
							// examined.
							if(sortOption.IndexOf("Barmark ASC") >= 0) {
								//Order By Barmark-->BarmarkSort,Suffix,Prefix
								sortOption = sortOption.Replace("Barmark ASC", "Prefix ASC,BarmarkSort ASC,Suffix ASC");
							} else if(sortOption.IndexOf("Barmark DESC") >= 0) {
								//Order By Barmark-->BarmarkSort,Suffix,Prefix
								sortOption = sortOption.Replace("Barmark DESC", "Prefix DESC,BarmarkSort DESC,Suffix DESC");
							}
							//Shape code
							if(sortOption.IndexOf("ShapeCodeDisplay") >= 0) {
								//Order By ShapeCodeDisplay-->ShapeCodeSort
								sortOption = sortOption.Replace("ShapeCodeDisplay", "ShapeCodeSort");
							} else if(sortOption.IndexOf("ShapeCode") >= 0) {
								//Order By ShapeCode-->ShapeCodeSort
								sortOption = sortOption.Replace("ShapeCode", "ShapeCodeSort");
							}
							//TypeSize Sorting
							if(sortOption.IndexOf("TypeSize ASC") >= 0) {
								// One display key expands into two sort keys, e.g. "TypeSize DESC"
								// becomes "Type DESC,Diameter DESC".
								sortOption = sortOption.Replace("TypeSize ASC", "Type ASC,Diameter ASC");
							} else if(sortOption.IndexOf("TypeSize DESC") >= 0) {
								sortOption = sortOption.Replace("TypeSize DESC", "Type DESC,Diameter DESC");
							}

							// The ShapeCodeDisplay test runs before the plain ShapeCode test
							// because "ShapeCode" is a substring of "ShapeCodeDisplay". Replacing
							// the shorter name first would yield "ShapeCodeSortDisplay".
							this.Resort(dwgSheetId, false, sortOption, true);
						}
						//02.Diagram Display
						if(displayFirstLineOfGroup) {
							// This nested BeginUpdate is paired with the EndUpdate closing this
							// block, inside the outer pair opened before sorting.
							this.MmDataManager.BeginUpdate();
							bRefreshRequired = true;
							// Each case other than Never runs the same detach, find-maximum,
							// attach sequence and differs only in which attach method it calls.
							// Never keeps whatever diagrams are already attached.
							switch(this.AttachDiagramOption) {
								case DataManager.EAttachDiagramOption.AllFirstInstanceOfAllShapeCodes:
									// Attach Diagrams for the First Instance of all the shapecodes
									bRefreshRequired = true;
									// Detach all the diagrams
									this.MmDataManager.DetachDiagramForAllScheduleLines(dwgSheetId);
									this.MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
									this.MmDataManager.AttachDiagramsForFirstInstanceOfAllShapeCodes(dwgSheetId);
									break;
								case DataManager.EAttachDiagramOption.First99InstanceOfAllShapeCodes:
									// Attach Diagrams for the First Instance of the 99 shapecodes
									bRefreshRequired = true;
									// Detach all the diagrams
									this.MmDataManager.DetachDiagramForAllScheduleLines(dwgSheetId);
									this.MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
									this.MmDataManager.AttachDiagramsForFirstInstanceOf99ShapeCodes(dwgSheetId);
									break;
								case DataManager.EAttachDiagramOption.FirstInstanceOfAllShapeCodes:
									// Attach Diagrams for all the shapecodes
									bRefreshRequired = true;
									// Detach all the diagrams
									this.MmDataManager.DetachDiagramForAllScheduleLines(dwgSheetId);
									this.MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
									this.MmDataManager.AttachDiagramsForAllShapeCodes(dwgSheetId);
									break;
								case DataManager.EAttachDiagramOption.First99InstanceOfShapeCodes:
									// Attach Diagrams for all the 99 shapecodes
									bRefreshRequired = true;
									// Detach all the diagrams
									this.MmDataManager.DetachDiagramForAllScheduleLines(dwgSheetId);
									this.MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
									this.MmDataManager.AttachDiagramsFor99ShapeCodes(dwgSheetId);
									break;
								case DataManager.EAttachDiagramOption.Never:
									//Do Nothing
									break;
							}
							this.MmDataManager.EndUpdate();
						}
						
						// Set only when page breaks are inserted. It routes the refresh to the
						// branch that merges segregation line numbers with the explicit page
						// breaks.
						bool bNeednotCheckAndAddOrRemoveScheduleSheets = false;
						//03.Segregate
						if(removeBlanks) {
							if(segregateWith) {
								bRefreshRequired = true;
								bFindMaxLineRequired = true;
								// An insertType other than "Blankline" or "Pagebreak" inserts
								// nothing, but still forces the refresh and maximum-line steps.
								if(this.fixedScheduleLength) {
									if(insertType == "Blankline") {
										InsertSegregationBlankLine(dwgSheetNo, segregatedColumnName, "ASC");
									} else if(insertType == "Pagebreak") {
										bNeednotCheckAndAddOrRemoveScheduleSheets = true;
										InsertPageBreak(dwgSheetNo, segregatedColumnName, "ASC");
									}
								} else {
									if(insertType == "Blankline") {
										// the modified behavior is explained in Story 3132:
										//	When user selects Blank Line option for FinalFormatOption and chooses variable length schedules, 
										//		an explicit page break must be created at page boundaries.  
										//	We wish to maintain this behavior in situations where the user makes modifications to layout.  
										//	These modifications may involve moving lines around or adding/deleting lines, et cetera.
										//	However, it is not always desirable to maintain a variable length schedule that leaves a lot of blank space at page breaks.  
										//	If the user wishes to get rid of the extra space, then we should remove all explicitly generated page breaks 
										//		and also the corresponding blank lines and replace them with group size adapted page breaks.  
										//	Note that this type of behavior will not occur automatically, i.e. the user must reapply 
										//		the format options from the preset menu.
										foreach(int lineToBeUnflagged in this.linesNosForSegregation) {
											// Only line numbers still held in the shared list are
											// unflagged. Clearing the list afterwards lets the
											// blank-line insertion start it afresh.
											MmDataManager.UnflagScheduleLineAsPageBreak(dwgSheetId, lineToBeUnflagged);
										}
										this.linesNosForSegregation.Clear();
										InsertSegregationBlankLine(dwgSheetNo, segregatedColumnName, "ASC");
									} else if(insertType == "Pagebreak") {    // new type of behavior: (1)
										bNeednotCheckAndAddOrRemoveScheduleSheets = true;
										InsertPageBreakForVariableLength(dwgSheetNo, segregatedColumnName, "ASC");
									}
								}
							} else {
								// With no segregate-with option, only the segregation line numbers
								// are recorded. The column name is kept only when the first line
								// of each group is to show the segregated value.
								bFindMaxLineRequired = true;
								this.SetSegregationLineNosForNoneOption(dwgSheetNo, segregatedColumnName, "ASC");
								if(!displayFirstLine) {
									SegregatedColumnName = String.Empty;
								}
							}
							this.DisplaySegregatedItemOnFirstLine = displayFirstLine;
						} else {
							bFindMaxLineRequired = true;
						}
						// Any path that reaches this point marks the sheet for refresh, but the
						// maximum line number is recomputed only for fixed-length schedules.
						if(bFindMaxLineRequired) {
							bRefreshRequired = true;
							if(this.fixedScheduleLength) {
								this.MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
							}
						}

						// Closes the outer update before page fitting, so the fitting and sheet
						// checks below run after the update has ended.
						this.MmDataManager.EndUpdate();
						if(bRefreshRequired) {
							//Check For explicit page-breaks, adjust the diagram lines and add/remove the 
							//:schedule sheets depending on the line count per page and the gap between the explicit page breaks
							if(bNeednotCheckAndAddOrRemoveScheduleSheets) {
								// Merges both sources into one array. With 3 segregation lines and
								// 2 explicit breaks, the array holds 5 entries: segregation
								// numbers at indexes 0-2 and explicit breaks at 3-4. If no
								// explicit breaks exist, the array holds only the segregation
								// numbers.
								int[] pExplicitPageBreakLines = null;
								MmDataManager.GetAllExplicitPageBreakLineNos(dwgSheetId, ref pExplicitPageBreakLines);
								int linesrequired = linesNosForSegregation.Count;
								int existinglines = 0;
								if(pExplicitPageBreakLines != null) {
									existinglines = pExplicitPageBreakLines.Count();
								}
								int[] iLinesNosForSegregation = new int[linesrequired + existinglines];
								linesNosForSegregation.CopyTo(iLinesNosForSegregation);
								if(pExplicitPageBreakLines != null) {
									pExplicitPageBreakLines.CopyTo(iLinesNosForSegregation, linesrequired);
								}
								MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, this.linesPerPage, iLinesNosForSegregation);
                                MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.linesPerPage);
								MmDataManager.RefreshScheduleView();
							}
							else {
								// When explicit page breaks exist, they drive segregation.
								// Otherwise diagram lines are fitted without a line list.
								int[] pExplicitPageBreakLines = null;
								MmDataManager.GetAllExplicitPageBreakLineNos(dwgSheetId, ref pExplicitPageBreakLines);
								if(pExplicitPageBreakLines != null) {
									SetSegregationForDefinedPageBreaks(dwgSheetId, pExplicitPageBreakLines);
								} else {
									MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, this.linesPerPage);
								}
                                MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.linesPerPage);
								MmDataManager.RefreshScheduleView();
							}
						}
						else {
							// The sequence here is identical to the non-page-break refresh branch,
							// so both paths fit pages and refresh the view the same way.
							int[] pExplicitPageBreakLines = null;
							MmDataManager.GetAllExplicitPageBreakLineNos(dwgSheetId, ref pExplicitPageBreakLines);
							if(pExplicitPageBreakLines != null) {
								SetSegregationForDefinedPageBreaks(dwgSheetId, pExplicitPageBreakLines);
                            } else {
                                MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, this.linesPerPage);
							}
                            MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, this.linesPerPage);
                            MmDataManager.RefreshScheduleView();
						}
						// Runs for every processed sheet, whichever refresh branch was taken.
						this.RefreshDisplayExtendedLegDimensionsInMultipleRows(dwgSheetId, false);
					}
				}
			}
		}

		/// <summary>
		/// Refills the shared linesNosForSegregation from the sheet on every call, replacing
		/// whatever it held before, then scans it linearly for iLineNo.
		/// </summary>
		private bool IsSegregatedLine(int dwgSheetId, int iLineNo) {
			this.GetSegregatedLineNos(dwgSheetId, ref this.linesNosForSegregation);
			for(int i = 0; i < this.linesNosForSegregation.Count; i++) {
				if((int)this.linesNosForSegregation[i] == iLineNo) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Translates a segregation column into its grid column name and tests it against
		/// gridColumnName. Several sources share a target: MemberSortId and MemberTitle both map to
		/// colMemberTitle1, and ShapeCode and ShapeCodeDisplay both map to colShapeCode. An
		/// unlisted segregation column leaves the target empty, so the result is true only when
		/// gridColumnName is also empty.
		/// </summary>
		private static bool MapSegregatedColumnWithScheduleView(String segregatedColumn, String gridColumnName) {
			string gridColumnToMap = string.Empty;

			switch(segregatedColumn) {
				case "Barmark":
					gridColumnToMap = "colBarmark";
					break;
				case "MemberSortId":
				case "MemberTitle":
					gridColumnToMap = "colMemberTitle1";
					break;
                case "BidItem":
                    gridColumnToMap = "colBidItemFormatted";
                    break;
                case "BidStructure":
                    gridColumnToMap = "colBidStructureFormatted";
                    break;
                case "Multiplier":
					gridColumnToMap = "colMultiplier";
					break;
				case "ShapeCode":
					gridColumnToMap = "colShapeCode";
					break;
				case "ShapeCodeDisplay":
					gridColumnToMap = "colShapeCode";
					break;
				case "TotalQuantity":
					gridColumnToMap = "colTotalQuantity";
					break;
				case "MemberDescription":
					gridColumnToMap = "colMemberDescription1";
					break;
				case "ReleaseDescription":
					gridColumnToMap = "colReleaseDescription1";
					break;
				case "TotQtyPerMember":
					gridColumnToMap = "colTotQtyPerMember";
					break;
				case "Type":
					gridColumnToMap = "colType";
					break;
				case "TypeSize":
					gridColumnToMap = "colTypeSize";
					break;
				case "Length":
					gridColumnToMap = "colDimLength";
					break;
				case "BarSize":
					gridColumnToMap = "colDisplayBarSize";
					break;
				case "RevisionMark":
					gridColumnToMap = "colRevisionMark";
					break;
				case "ReleaseSortId":
				case "ReleaseNumber":
					gridColumnToMap = "colReleaseNumber";
					break;
                case "UnitWeight":
                    gridColumnToMap = "colPerBarWeight";
                    break;
                case "TotalWeight":
					gridColumnToMap = "colTotWeight";
					break;
				case "SubRelease":
					gridColumnToMap = "colSubRelease";
					break;
			}
			if(gridColumnName.CompareTo(gridColumnToMap) == 0) {
				return true;
			}

			return false;
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Rewrites the text in place according to two unit settings. The feet-and-inches check and
		/// the fraction check both search the original string, not the partly edited builder.
		/// </summary>
		private void FormatImperialDimension(ref string dimension) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder(dimension);
			int inchIndex = -1;

			// if inches exists in the string:
			// dashOption
			if(MmDataManager.MmUnitsManager.UseDashForInches) {
				// Uses the first apostrophe. When it is neither the first nor the last character,
				// the character after it is overwritten (not inserted), so "5' 3" becomes "5'-3".
				inchIndex = dimension.IndexOf("'");
				if(inchIndex > 0) {
					// inch index
					if(inchIndex != (sb.Length - 1))
						sb[inchIndex + 1] = '-';
				}
			}

			// fractionOption
			if(MmDataManager.MmUnitsManager.UseFractionSymbols) {
				// Only these three fractions are tested, in this order, and the loop stops at the
				// first one found. In "2 1/4 3/4" only "1/4" is replaced. A fraction at index 0 is
				// never replaced, because the test requires an index above 0.
				string[] sarry = { "1/4", "1/2", "3/4" };

				for(int i = 0; i < 3; i++) {
					if(dimension.IndexOf(sarry[i]) > 0) {
						string replaceWith = sarry[i];
						switch(sarry[i]) {
							case "1/4":
								replaceWith = "\u00BC";
								break;
							case "1/2":
								replaceWith = "\u00BD";
								break;
							case "3/4":
								replaceWith = "\u00BE";
								break;
							case "1/3":
								replaceWith = "\u2153";
								break;
							case "2/3":
								replaceWith = "\u2154";
								break;
							case "1/8":
								replaceWith = "\u215B";
								break;
							case "3/8":
								replaceWith = "\u215C";
								break;
							case "5/8":
								replaceWith = "\u215D";
								break;
							case "7/8":
								replaceWith = "\u215E";
								break;

						}
						// Replaces every occurrence of the matched fraction in the builder, so
						// "5'-3 1/2" becomes "5'-3 ½" when both options are on.
						sb = sb.Replace(sarry[i], replaceWith);
						break;
					}
				}
			}
			dimension = sb.ToString();
		}
		#endregion
 	}
}
