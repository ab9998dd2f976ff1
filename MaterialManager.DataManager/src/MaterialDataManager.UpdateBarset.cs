/*
 * Updates one bar set inside the in-memory material data set and keeps its schedule layout
 * consistent with it. UpdateBarset first checks that the drawing sheet, barmark, member and
 * release exist, falls back to AddBarset when no stored bar set matches, and then decides whether
 * the bar set can stay on its schedule line or must be removed and placed again. A new placement
 * comes either from a locked-page slot found by GetNextScheduleLineInLockedPage or from the end of
 * the sheet, and it creates schedule sheets, placeholder lines and revision rows as needed.
 * Tapered bar rows are then rewritten, added or trimmed to match the given barmarks, and revision
 * rows are advanced. Unless IsUpdateInAction is set, the changed tables are then written back in a
 * fixed order.
 */
using Cads.Rebar.ProductionOutput.CSF;
using Cads.Rebar.ProductionOutput.SteelPAC;
using Cads.Rebar.ProductionOutput.SouleXML;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel.DataAnnotations;

using Cads.Detailing.ExtendedBdfEncryptor;

using Cads.Common.Math.FloatingPoint;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
    	/// <summary>
    	/// barsetId names the stored bar set to replace; it is reassigned only on the AddBarset
    	/// paths, where it returns the id AddBarset settled on. taperedbms and taperedQtys are
    	/// parallel arrays of tapered barmarks and their quantities, sorted together before use.
    	/// updateForRevision only affects the revision stamped on rows of a shared schedule line
    	/// when the bar set leaves that line.
    	/// </summary>
    	public void UpdateBarset(ref string barsetId, MmBarset barset, bool needsScheduleLine, string[] taperedbms, int[] taperedQtys, bool updateForRevision)
		{
			// These hold the last page, the number of lines on that page, and the highest LineNo
			// and OrderedLineNo of the sheet. They are filled only when the bar set is appended
			// after the sheet's existing lines.
			int oldLastPageNo = 0;
			int oldLastLine = 0;
			int oldMaxLastLine = 0;
			int oldMaxOrderLine = 0;
			
			// These are the target page, line number and ordered line number for the bar set's
			// schedule line. They start at zero and are set by whichever placement path runs.
			int newPageNo = 0;
			int newLineNo = 0;
			int newMaxOrderLine = 0;
			
			// needsInsert means a slot was reserved in a locked page. needsTaperedBarValidation
			// means a fresh schedule line was placed, so tapered lines must be placed too.
			// taperedBarsetsDeleted changes the order of the final table updates.
			bool needsInsert = false;
			bool needsTaperedBarValidation = false;
			bool taperedBarsetsDeleted = false;
			
			// This flag is set whenever the bar set loses its current schedule line association,
			// through DeleteBarset or by deleting its ScheduleLineBarset row. It selects the
			// re-placement path further down.
			bool someTaperedBarsetDeleted = false;

			int oldTaperedBarCount = 0;
			int newTaperedBarCount = 0;
			int oldSheetIssueStatus = 0;
			
			int providedLines = 0;
			bool specialInstance = false;
			
			// This is the number of tapered barmarks passed in, as opposed to oldTaperedBarCount,
			// which counts the unstruck tapered rows already stored.
			int taperedBarsetQty = 0;

			string lockType = null;
			string groupId = string.Empty;
			string barMarkId = null;
			string segregateValue = null;
			string segregateType = null;
			
			MmScheduleSheetRevision ssRevision = new MmScheduleSheetRevision();
			MmDrawingSheetRevision dsRevision = new MmDrawingSheetRevision();
			
			// The detached new row is only a placeholder until the lookup below replaces it with
			// the stored row.
			MaterialDataSet.BarsetRow oldBarset = (MaterialDataSet.BarsetRow)MmDataSet.Barset.NewRow();
			MaterialDataSet.ScheduleLineRow oldScheduleLine = null;

			
			MaterialDataSet.DrawingSheetRow dsRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(
								barset.DrawingSheetId,barset.JobNumber);
			
			// The target drawing sheet must exist. This check also guarantees that dsRow is
			// non-null for the rest of the method.
			if(dsRow == null)
					throw new MmException(String.Format(CultureInfo.InvariantCulture,
					"DrawingSheet with ID {0} does not exist." +
					"Barset with ID {1} can not be assigned to this DrawingSheet.",barset.DrawingSheetId,
					barset.BarsetId));
			
			// cIP gathers the three reference checks so that one exception covers a missing
			// barmark, member or release. The member lookup passes the literal "uniqueid". Because
			// the method throws when these checks fail, bmRow is non-null from here on.
			bool cIP = true;
			
			MaterialDataSet.BarmarkTableRow bmRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barset.Barmark,Constants.StrJobNumber);
			if(bmRow == null)
				cIP = false;
			
			if(MmDataSet.Member.FindByJobNumberMemberIdModelNameUniqueId(Constants.StrJobNumber,barset.MemberId,
										barset.ModelName,"uniqueid") == null)
				cIP = false;
			
			if (MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber,barset.ReleaseId) == null)
				cIP = false;
					
			if(cIP == false)
				throw new MmException(String.Format(CultureInfo.InvariantCulture,
						"One or more properties assigned to the bar set are not correct." +
						"Bar set can not be updated this time."));
			
			
			// barsetId passes through DoubleQuotes before it is embedded in the single-quoted
			// DataTable filter expression, and every filter on a bar set id below does the same.
			string oldBarsetFilter = String.Format(CultureInfo.InvariantCulture,
					"BarsetId='{0}'",DoubleQuotes(barsetId));
						   
			DataRow [] oldBarsetRows = MmDataSet.Barset.Select(oldBarsetFilter);
			
			// With no stored bar set, the update becomes an add, and barsetId returns the id that
			// AddBarset produced.
			if(oldBarsetRows == null || oldBarsetRows.Length == 0) 
			{
				//note: older barsetId not passes by reference to addbarset function to not generate a new barsetId that ref may return
				string newBarsetId = barset.BarsetId;
				AddBarset(barset,ref newBarsetId,taperedbms,taperedQtys);
				barsetId=newBarsetId;
				return;
			}
			oldBarset = (MaterialDataSet.BarsetRow)oldBarsetRows[0];
			// Struck bar sets are rejected rather than revived.
			if(oldBarset.IsStriked)
			{
				throw new MmException(String.Format(CultureInfo.InvariantCulture,
						"Deleted barset {0} can not be updated.",barsetId));
			}


         
			// This counts the tapered rows currently live for the stored bar set. IsStriked is
			// compared against the text form of false.
			string taperedBarFilter = String.Format(CultureInfo.InvariantCulture,
					"JobNumber='{0}' AND BarsetId='{1}' AND IsStriked='{2}'",Constants.StrJobNumber,
					DoubleQuotes(barsetId), false);
								
			DataRow [] statusOldTaperedBarset = MmDataSet.TaperedBarset.Select(taperedBarFilter);
			
			if(statusOldTaperedBarset != null)
				oldTaperedBarCount = statusOldTaperedBarset.Length;
			
			// TypeOfRange must be an integer string, or Int32.Parse throws FormatException. The
			// values 3, 12 and 13 are treated as tapered range types throughout this method.
			newTaperedBarCount = Int32.Parse(barset.TypeOfRange,CultureInfo.InvariantCulture);
			
			if(taperedbms != null)
				taperedBarsetQty = taperedbms.Length;
			
			// Sorting is skipped for null or empty arrays. Both arrays are passed by ref so their
			// entries stay aligned.
			if (taperedbms != null && taperedbms.Length > 0)
				SortForBarmarkSuffix(ref taperedbms,ref taperedQtys);
			
			// releaseLine is the release currently tied to the bar set. It comes from the
			// ReleasedBarset row when exactly one exists, otherwise from the ScheduleLineBarset
			// row on the old line, and stays 0 when neither is found. It is later compared with
			// barset.ReleaseId to detect a release change.
			int releaseLine = 0;
			string releaseFiltr = String.Format(CultureInfo.InvariantCulture,
					"JobNumber='{0}' AND BarsetId='{1}'", barset.JobNumber,
					DoubleQuotes(barsetId));
						   
			DataRow [] rbRows3 = MmDataSet.ReleasedBarset.Select(releaseFiltr);
			MaterialDataSet.ReleasedBarsetRow releasedBarsetrow = 
					(MaterialDataSet.ReleasedBarsetRow)MmDataSet.ReleasedBarset.NewRow();
			if(rbRows3 != null && rbRows3.Length == 1) 
			{
				releasedBarsetrow = (MaterialDataSet.ReleasedBarsetRow)rbRows3[0];
				releaseLine = releasedBarsetrow.ReleaseId;
			} 
			else 
			{
					MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(
						oldBarset.BarsetId, oldBarset.DrawingSheetId,
						oldBarset.JobNumber, oldBarset.LineNo);
					if (scheduleLineBarsetRow != null) 
					{
							releaseLine = scheduleLineBarsetRow.ReleaseId;
					}
			}

			// Both values are read only when the sheet has a segregation column. A null on either
			// side later counts as no change.
			object newSegregatedValue = null;
			object oldSegregatedValue = null;
			string segregatedColumnName = null;
			
			GetSegregateColumn(barset.DrawingSheetId, ref segregatedColumnName);
			
			if(segregatedColumnName != null)
			{
				GetSegregatedValue(segregatedColumnName, barset, null, ref newSegregatedValue);
				GetSegregatedValue(segregatedColumnName, null, oldBarset, ref oldSegregatedValue);
			}
			
			// confirm LockPage option is on and we have either all bars option as the LockType Check if Barmark in Database is Special 99
			GetSegregateColumnAndLockOption(barset.DrawingSheetId, ref segregateValue,
					ref segregateType, ref groupId, ref barMarkId, ref lockType);

			// string.Compare accepts null, so a missing lockType or barMarkId simply fails the
			// test. Because && binds tighter than ||, the EveryInstance 99 comparison also runs
			// when barMarkId is null.
			if (string.Compare(lockType, "Lock issued lines", StringComparison.OrdinalIgnoreCase) == 0 && 
					(barMarkId != null && string.Compare(barMarkId, "EveryInstance All", StringComparison.OrdinalIgnoreCase) == 0 || 
					string.Compare(barMarkId, "EveryInstance 99", StringComparison.OrdinalIgnoreCase) == 0) ) 
			{
				MaterialDataSet.ScheduleLineRow slRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
									oldBarset.DrawingSheetId, oldBarset.JobNumber, oldBarset.LineNo);
				// A non-special barmark whose shape displays as 99 and that sits on a locked,
				// non-diagram line is deleted and added afresh instead of being edited in place.
				// The method then returns with the new id.
				if (bmRow.ShapeCodeDisplay.Equals("99") && slRow != null && !slRow.IsDiagramLine && slRow.IsLockedLine && 
																							!bmRow.IsSpecial) 
				{
					DeleteBarset(barsetId, false);
					string newBarsetId = barset.BarsetId;
					AddBarset(barset, ref newBarsetId, taperedbms, taperedQtys);
					barsetId = newBarsetId;
					return;
				}
			}

			// here check for the delete and add barsets in any condition
			bool keepScheduleLine = false;
			// The line is kept only when the sheet is unchanged, the segregation value is
			// unchanged or unknown, and a tapered bar set (type 3, 12 or 13) keeps the same number
			// of tapered barmarks. For example, type 12 with 2 stored tapered rows and 3 new
			// barmarks forces deletion.
			if(oldBarset.DrawingSheetId==barset.DrawingSheetId)
			{
				if((segregatedColumnName == null) ||
					(oldSegregatedValue == null) ||
					(newSegregatedValue == null) ||
					(object.Equals(oldSegregatedValue,newSegregatedValue)) 
				  )
				{
					if( !( ( newTaperedBarCount == 3 || newTaperedBarCount == 12 || newTaperedBarCount == 13) &&
						oldTaperedBarCount != taperedBarsetQty ) )
					{
						keepScheduleLine = true;
					}
				}
			}
			
			// Otherwise the bar set's current placement is removed through DeleteBarset, and the
			// flag sends it through re-placement below.
			if(!keepScheduleLine)
			{
				DeleteBarset(barsetId, false);
				someTaperedBarsetDeleted = true;
			}
			else
			{
				oldScheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(oldBarset.DrawingSheetId,
									oldBarset.JobNumber,oldBarset.LineNo);
									
				if(oldScheduleLine != null)
				{
					// Keeping the line keeps its page. The page's IssueStatus is recorded so that
					// trimming tapered lines later can tell whether the sheet was never issued
					// (0).
					newPageNo = oldScheduleLine.PageNo;
					
					MaterialDataSet.ScheduleSheetRow oldSheetRow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(oldBarset.DrawingSheetId,
							oldBarset.JobNumber, newPageNo.ToString(CultureInfo.InvariantCulture));
					if(oldSheetRow != null)
					{
						oldSheetIssueStatus = oldSheetRow.IssueStatus;
					}
					
					// Bit 0x02 of LineType is handled as a shared-line flag: it is cleared below
					// when a line that holds exactly two rows is about to lose one.
					if((oldScheduleLine.LineType & 0x02) == 2)
					{
						MaterialDataSet.ScheduleLineBarsetRow barsetLineRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(oldBarset.BarsetId,
							oldBarset.DrawingSheetId, oldBarset.JobNumber, oldBarset.LineNo);
						// On a shared line, only a change in barmark, member, release, bid item,
						// bid structure or billing code detaches the bar set. Any other edit
						// leaves the shared line as it is.
						if(barsetLineRow != null && (oldBarset.Barmark != barset.Barmark || oldBarset.MemberId != barset.MemberId 
								|| releaseLine != barset.ReleaseId || oldBarset.BidItemId != barset.BidItemId ||
								 oldBarset.BidStructureId != barset.BidStructureId || oldBarset.BillingCodeId != barset.BillingCodeId))
						{
							MaterialDataSet.ScheduleLineBarsetRow [] sLineBarsets = null;
							string sLineBarFilter = String.Format(CultureInfo.InvariantCulture,
						"LineNo='{0}' AND DrawingSheetId='{1}'",oldScheduleLine.LineNo,
									oldScheduleLine.DrawingSheetId);
						
							sLineBarsets = (MaterialDataSet.ScheduleLineBarsetRow [])MmDataSet.ScheduleLineBarset.Select(sLineBarFilter);
							
							if(sLineBarsets != null && sLineBarsets.Length == 2)
								oldScheduleLine.LineType = (byte)(oldScheduleLine.LineType & ~0x02);
								
							// nextRevisionAfterUpdate is 0 when no schedule sheet revision exists,
							// the current level plus one when updateForRevision is set, and the
							// current level otherwise; level 2, for example, gives 3 or 2. It is
							// stamped on the line's rows only if the sheet has been issued.
							GetScheduleSheetCurrentRevision(oldBarset.DrawingSheetId,ref ssRevision);
						
							bool is_Revised = IsScheduleSheetIssued(ssRevision);
							short nextRevisionAfterUpdate=0;
							if(string.IsNullOrEmpty(ssRevision.JobNumber))
								nextRevisionAfterUpdate=0;
								//next revision would be zero if noscedulesheet exists
							else if (updateForRevision)
								nextRevisionAfterUpdate = (short)(ssRevision.RevisionLevel+1);
							else
								nextRevisionAfterUpdate = (short) ssRevision.RevisionLevel;
							
							if(sLineBarsets != null && sLineBarsets.Length > 0)
							{
								foreach(MaterialDataSet.ScheduleLineBarsetRow slbRow in sLineBarsets)
								{
									if (is_Revised) 
									{
										slbRow.RevisionLevel = (short) nextRevisionAfterUpdate;
										slbRow.RevisionMark =
											GetScheduleRevisionMark(slbRow.DrawingSheetId,nextRevisionAfterUpdate,dsRow.IssueType);
									}
								}
							}
							
							// The same shared-flag clearing is applied to every line that holds
							// one of the stored tapered rows.
							if(statusOldTaperedBarset != null && statusOldTaperedBarset.Length > 0)
							{
								foreach(MaterialDataSet.TaperedBarsetRow drow in statusOldTaperedBarset)
								{
									MaterialDataSet.ScheduleLineRow sLRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drow.DrawingSheetId,
										drow.JobNumber,drow.LineNo);
									if(sLRow != null)
									{
										string sLineBarFilter1 = String.Format(CultureInfo.InvariantCulture,
																	  "LineNo='{0}' AND DrawingSheetId='{1}'",drow.LineNo,
																	  drow.DrawingSheetId);								
										DataRow[] sLBarrows = MmDataSet.TaperedBarset.Select(sLineBarFilter1);
										if(sLBarrows.Length == 2)
											sLRow.LineType = (byte)(sLRow.LineType & ~0x02);
									}
								}
							}
							
							// Only the bar set's own ScheduleLineBarset row is deleted; the
							// schedule line itself stays for the remaining row.
							barsetLineRow.Delete();
							someTaperedBarsetDeleted = true;
						}
					}
					else
					{
						if( ( newTaperedBarCount == 3 || newTaperedBarCount == 12 || newTaperedBarCount == 13) &&
							oldSheetIssueStatus > 0 && oldTaperedBarCount != taperedBarsetQty )
						{
							DeleteBarset(barsetId, false);
							someTaperedBarsetDeleted = true;
						}
					}
				}
			}
			
			// This is captured before oldBarset.DrawingSheetId is overwritten, so the tapered
			// trimming below can tell whether the bar set stayed on the same sheet.
			int drawingSheetId = oldBarset.DrawingSheetId;
			

			// Locked-page placement applies only when pages have a fixed size and the lock type is
			// exactly "Lock issued lines". Unlike the earlier check, this comparison is case
			// sensitive.
			if(someTaperedBarsetDeleted && ConfigLinesPerPage > 0) 
			{
				// confirm LockPage option is on and we have either all bars option as the LockType Check if Barmark in Database is Special 99
				GetSegregateColumnAndLockOption(barset.DrawingSheetId, ref segregateValue,
						ref segregateType, ref groupId, ref barMarkId, ref lockType);

				if (lockType == "Lock issued lines" && ConfigLinesPerPage > 0) 
				{

					object segregatedValueForNewBarmark = null;
					// The new barmark's segregation value is read only when a segregation column
					// is configured and is not "None".
					if (!string.IsNullOrEmpty(segregateValue) && (segregateValue != "None")) 
					{
						GetSegregatedValue(segregateValue, barset, null, ref segregatedValueForNewBarmark);
					}

					if (segregatedValueForNewBarmark!=null || groupId =="None"|| string.IsNullOrEmpty(groupId))
					{
						// segregatedvalueForNewBarmark denotes a barmark in a particular file will be placed in file position 
						// unless the segregation column is None or Empty. In case of None or Empty the barmarks will be in locked page
						// added in any of the available page 

						GetNextScheduleLineInLockedPage(barset.DrawingSheetId, segregateValue, segregatedValueForNewBarmark,
							groupId, ref newLineNo, ref newMaxOrderLine);
						// A returned ordered line of -1 means there is no locked-page slot. The
						// numbers then stay as they were, and the append path runs later.
						if (newMaxOrderLine != -1)
						{
							providedLines = (newMaxOrderLine - 1) % ConfigLinesPerPage;
							int availablelines = ConfigLinesPerPage - providedLines;
							if (availablelines == ConfigLinesPerPage)
							{
								newLineNo = 0;
								newMaxOrderLine = 0;
							}
							else if (availablelines >= 1)
							{
								// A line number of -1 means no line exists at the slot. A fresh
								// line number is taken above the sheet maximum, and
								// InsertScheduleLine is asked for availablelines lines tagged
								// *CADSDUMMY* from the slot's ordered position.
								if (newLineNo == -1)
								{
									FindMaximumScheduleLineNo(barset.DrawingSheetId, ref newLineNo);
									newLineNo++;
									InsertScheduleLine(barset.DrawingSheetId, newMaxOrderLine, availablelines,
											"*CADSDUMMY*", 0,ssRevision.RevisionLevel);
								}
								if (barMarkId != null)
								{
									// EveryInstance All marks every bar as special, while
									// EveryInstance 99 marks only special barmarks, because &&
									// binds tighter than ||. The FirstInstance options mark a bar
									// only when IsFirstBarOfShape reports it for this sheet,
									// ordered position and shape.
									if (barMarkId.Equals("EveryInstance All") || barMarkId.Equals("EveryInstance 99") && bmRow.IsSpecial)
									{
										specialInstance = true;
									}
								}

								if (barMarkId != null && barMarkId.Equals("FirstInstance All"))
								{
									if (IsFirstBarOfShape(barset.DrawingSheetId, newMaxOrderLine, bmRow.ShapeCode))
									{
										specialInstance = true;
									}
								}
								else if (barMarkId != null && barMarkId.Equals("FirstInstance 99") && bmRow.IsSpecial)
								{
									if (IsFirstBarOfShape(barset.DrawingSheetId, newMaxOrderLine, bmRow.ShapeCode))
									{
										specialInstance = true;
									}
								}
								// A special instance needs its own line plus three diagram lines,
								// so at least 4 free lines, and a tapered one needs
								// taperedBarsetQty more; 3 tapered barmarks, for example, need 7.
								// A non-special tapered set needs taperedBarsetQty lines, and any
								// other set always fits. When room is short, the slot is dropped
								// (line and order reset to 0) and the bar set falls back to
								// appending.
								if (specialInstance)
								{
									// update newlinepageno, newlinenoordering, provided lines
									if (newTaperedBarCount == 3 || newTaperedBarCount == 12 || newTaperedBarCount == 13)
									{
										if (availablelines >= (taperedBarsetQty + 4))
										{
											needsInsert = true;
											providedLines++;
											newPageNo = CalculatePageNo(newMaxOrderLine, barset.DrawingSheetId);
										}
										else
										{
											newLineNo = 0;
											newMaxOrderLine = 0;
											specialInstance = false;
										}
									}
									else if (availablelines >= 4)
									{
										needsInsert = true;
										providedLines++;
										newPageNo = CalculatePageNo(newMaxOrderLine, barset.DrawingSheetId);
									}
									else
									{
										newLineNo = 0;
										newMaxOrderLine = 0;
										specialInstance = false;
									}
								}
								else
								{
									if (newTaperedBarCount == 3 || newTaperedBarCount == 12 || newTaperedBarCount == 13)
									{
										if (availablelines >= taperedBarsetQty)
										{
											needsInsert = true;
											providedLines++;
											newPageNo = CalculatePageNo(newMaxOrderLine, barset.DrawingSheetId);
										}
										else
										{
											newLineNo = 0;
											newMaxOrderLine = 0;
										}
									}
									else
									{
										needsInsert = true;
										providedLines++;
										newPageNo = CalculatePageNo(newMaxOrderLine, barset.DrawingSheetId);
									}
								}
							}
						}
					}
				}
			}
			
			
			// Label notes are validated before any field of the stored row is overwritten.
			ValidateLabelNotes(barset);
			
			// The stored row is edited in place with every field from barset. RevisionLevel,
			// IssueType, SheetNo and LineNo are set near the end, once the placement is known, and
			// from here on oldBarset carries the new ids.
			oldBarset.Barmark = barset.Barmark;
			oldBarset.BarsetId = barset.BarsetId;
			oldBarset.BarSupportSymbol = barset.BarSupportSymbol;
			oldBarset.Description = barset.Description;
			oldBarset.BidItemId = barset.BidItemId;
			oldBarset.BidStructureId = barset.BidStructureId;
			oldBarset.BillingCodeId = barset.BillingCodeId;
			oldBarset.Coupler1BidItemId = barset.Coupler1BidItemId;
			oldBarset.Coupler2BidItemId = barset.Coupler2BidItemId;
			oldBarset.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
			oldBarset.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
			oldBarset.DrawingSheetId = barset.DrawingSheetId;
			oldBarset.GroupId = barset.GroupId;
			oldBarset.IsLocked = barset.IsLocked;
			oldBarset.IsStriked = barset.IsStriked;
			oldBarset.JobNumber = barset.JobNumber;
			oldBarset.LockedReason = barset.LockedReason;
			oldBarset.MemberId = barset.MemberId;
			oldBarset.ModelName = barset.ModelName;
			oldBarset.Multiplier = barset.Multiplier;
			oldBarset.NoOfSupports = barset.NoOfSupports;
			oldBarset.Quantity = barset.Quantity;
			oldBarset.TypeOfRange = barset.TypeOfRange;
			oldBarset.StageNo = barset.StageNo;
			oldBarset.UniqueId = barset.UniqueId;
			oldBarset.IsIncomplete = barset.IsIncomplete;
			oldBarset.HiddenMultiplier = barset.HiddenMultiplier;
			oldBarset.BarLabelNotes = barset.BarLabelNotes;
			oldBarset.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
			oldBarset.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
			oldBarset.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
			oldBarset.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
			oldBarset.DisplaySpacing = barset.DisplaySpacing;
			oldBarset.BarsetNumber = barset.BarsetNumber;
			
			MmMember member = new MmMember();
			GetMember(ref member, barset.MemberId);
			
			// The released quantity is the bar set quantity plus all tapered quantities, times the
			// bar set and member multipliers. For example, quantity 2, tapered 3 and 4, and
			// multipliers 2 and 3 give (2+3+4)*6 = 54.
			int multiplier = barset.Multiplier * member.Multiplier;
			int qty = barset.Quantity;
			if(taperedBarsetQty > 0)
			{
				foreach(int q in taperedQtys)
				{
					qty = q+qty;
				}
			}
			qty = qty*multiplier ;
			releasedBarsetrow.Quantity = qty;
			
			// The release number and id are replaced only when GetRelease yields a nonzero
			// ReleaseId for the new release.
			if(releasedBarsetrow.ReleaseId != barset.ReleaseId)
			{
				MmMaterialRelease release = new MmMaterialRelease();
				GetRelease(barset.ReleaseId, ref release);
				
				if(release.ReleaseId != 0)
				{
					releasedBarsetrow.ReleaseNumber=release.ReleaseNumber;
					releasedBarsetrow.ReleaseId=release.ReleaseId;
				}
			}

			// A missing schedule sheet revision is not treated as an error here; the issue type
			// and level fall back to empty and 0.
			try
			{
				GetScheduleSheetCurrentRevision(barset.DrawingSheetId,ref ssRevision);
			}
			catch (MmException)
			{
				ssRevision.IssueType = "";
				ssRevision.RevisionLevel = 0;
			}

			// Rows written by this update carry the next schedule revision, which is the current
			// level plus one with its mark. When no revision exists (empty JobNumber), they carry
			// level 0 with an empty type and mark.
			short renewedRevisionLevel=0;
			string renewedIssueType="";
			string renewedRevisionMark="";
			if(string.IsNullOrEmpty(ssRevision.JobNumber))
			{
				renewedRevisionLevel=0;
				renewedIssueType="";
			}
			else 
			{
				renewedRevisionLevel=(short) (ssRevision.RevisionLevel+1);
				renewedIssueType=ssRevision.IssueType;
				renewedRevisionMark=GetScheduleRevisionMark(ssRevision.DrawingSheetId, renewedRevisionLevel, renewedIssueType);
			}
			
			// On the re-placement path, this looks for a live ScheduleLineBarset row already at
			// the renewed level. None means a new line must be placed; exactly one means only its
			// fields need refreshing.
			if(someTaperedBarsetDeleted) 
			{
				string barsetScheduleFilter =
						String.Format(CultureInfo.InvariantCulture,
						"RevisionLevel='{0}' AND BarsetId='{1}' AND DrawingSheetId='{2}' AND " +
						"JobNumber='{3}' AND IsStriked='{4}'",
						renewedRevisionLevel,
						DoubleQuotes(barsetId), barset.DrawingSheetId, barset.JobNumber, false);
												
				DataRow [] barsetScheduleLines = MmDataSet.ScheduleLineBarset.Select(barsetScheduleFilter);
				if(barsetScheduleLines == null || barsetScheduleLines.Length == 0)
				{
					needsTaperedBarValidation = true;
						
					// Without a locked-page slot, the bar set goes after the sheet's last line.
					// The last page is the highest PageNo; then the highest LineNo and
					// OrderedLineNo are found and the lines on that page counted.
					if (needsInsert != true)
					{
						string sheetFilter = String.Format(CultureInfo.InvariantCulture,
							"DrawingSheetId='{0}'", barset.DrawingSheetId);
						DataRow[] sheetLineFound = MmDataSet.ScheduleLine.Select(sheetFilter);
						if (sheetLineFound != null && sheetLineFound.Length >= 1)
						{
							foreach (MaterialDataSet.ScheduleLineRow row in sheetLineFound)
							{
								if (oldLastPageNo < row.PageNo)
									oldLastPageNo = row.PageNo;
							}
						}
						if (oldLastPageNo > 0)
						{
							if (sheetLineFound.Length != 0)
							{
								foreach (MaterialDataSet.ScheduleLineRow row in sheetLineFound)
								{
									if (oldMaxLastLine < row.LineNo)
										oldMaxLastLine = row.LineNo;
									if (oldMaxOrderLine < row.OrderedLineNo)
										oldMaxOrderLine = row.OrderedLineNo;
									if (oldLastPageNo == row.PageNo)
										oldLastLine++;
								}
							}
							if (IsScheduleSheetLocked(barset.DrawingSheetId, oldLastPageNo) || (oldLastLine >= ConfigLinesPerPage && ConfigLinesPerPage != 0))
							{
								newPageNo = oldLastPageNo + 1;
								oldLastLine = 1;
							}
							else if (oldLastLine < ConfigLinesPerPage || ConfigLinesPerPage == 0)
							{
								newPageNo = oldLastPageNo;
								oldLastLine++;
							}
							newLineNo = oldMaxLastLine + 1;
							newMaxOrderLine = oldMaxOrderLine + 1;
						}
						else
						{
							newPageNo = 1;
							newLineNo = 1;
							newMaxOrderLine = 1;
						}
					}
					
					
					MaterialDataSet.ScheduleSheetRow newSheetRow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
											barset.DrawingSheetId,barset.JobNumber,newPageNo.ToString(CultureInfo.InvariantCulture));
				
					// A page without a ScheduleSheet row gets one. Before that, a part-filled
					// previous page is padded to ConfigLinesPerPage with *CADSDUMMY* lines after
					// its last ordered line, and the new line and order numbers are pushed past
					// the padding. For example, 35 of 40 lines gives 5 dummy lines.
					if(newSheetRow == null)
					{
						if(newPageNo>1) 
						{
							string lineStatusQ = String.Format(CultureInfo.InvariantCulture,
										"JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}'", 
											oldBarset.JobNumber, oldBarset.DrawingSheetId, newPageNo - 1);
							DataRow [] linesInPrevReleasedSheet = MmDataSet.ScheduleLine.Select(lineStatusQ, "OrderedLineNo");
							int foundLines=0;
							if(linesInPrevReleasedSheet != null) 
							{
								foundLines = linesInPrevReleasedSheet.Length;
								if(foundLines<ConfigLinesPerPage && foundLines >0) 
								{
									MaterialDataSet.ScheduleLineRow foundrow = (MaterialDataSet.ScheduleLineRow)linesInPrevReleasedSheet[foundLines-1];
									FindMaximumScheduleLineNo(oldBarset.DrawingSheetId,ref newLineNo);
									newLineNo++;
									InsertScheduleLine(oldBarset.DrawingSheetId,
										foundrow.OrderedLineNo+1, ConfigLinesPerPage-foundLines,
										"*CADSDUMMY*", 0,ssRevision.RevisionLevel);
									newLineNo += (ConfigLinesPerPage-foundLines);
									newMaxOrderLine += (ConfigLinesPerPage-foundLines);
								}
							}
						}
						
						newSheetRow = (MaterialDataSet.ScheduleSheetRow) MmDataSet.ScheduleSheet.NewRow();
						
						string checkedBy = "";
						string checkedDate = "";
						string releaseStatus = "No reason";
						
						// ItemArray is positional and must follow the ScheduleSheet column order.
						// The new sheet takes the drawing sheet's checked and drawn details and
						// the current revision.
						newSheetRow.ItemArray = new object[]{dsRow.CheckedBy,dsRow.CheckedDate,barset.DrawingSheetId,checkedBy,
							checkedDate,false, 0,ssRevision.IssueType,barset.JobNumber,releaseStatus,
							dsRow.DrawnBy,dsRow.PreparedDate,ssRevision.RevisionLevel,newPageNo.ToString(CultureInfo.InvariantCulture),"","","","",""};
						MmDataSet.ScheduleSheet.AddScheduleSheetRow(newSheetRow);
					}
					else
					{
						// An existing sheet that has been issued (IssueStatus above 0) is set to
						// 2. The drawing sheet and the target sheet are treated the same way at
						// the end.
						if(newSheetRow.IssueStatus > 0)
						{
							newSheetRow.IssueStatus = 2;
						}
					}
					
					MaterialDataSet.ScheduleLineRow dsLineRow1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
														barset.DrawingSheetId,Constants.StrJobNumber,newLineNo);
					
					// With no line at the chosen number, a new line is added; a line reserved in a
					// locked page is reused and reset instead.
					if(dsLineRow1 == null)
					{
						MmDataSet.ScheduleLine.AddScheduleLineRow(barset.DrawingSheetId,false, false, barset.JobNumber,
							newLineNo, (byte)1, " ", newMaxOrderLine, newPageNo, -1, 0, 0);
					}
					else if (needsInsert)
					{
						dsLineRow1.LineType = 1;
						dsLineRow1.PinnedLineNo = -1;
						if (newMaxOrderLine == dsLineRow1.OrderedLineNo)
						{
							if (specialInstance)
							{
								string filterForSheetDiagramLines = String.Format(CultureInfo.InvariantCulture,
												"DrawingSheetId = '{0}' AND [OrderedLineNo] > {1} AND [OrderedLineNo] <= {2}", 
												barset.DrawingSheetId, newMaxOrderLine, newMaxOrderLine + 3);

								DataRow[] diagramLines = MmDataSet.ScheduleLine.Select(filterForSheetDiagramLines);

								if (diagramLines != null && diagramLines.Length == 3)
								{
									dsLineRow1.IsDiagramLine = true;

									for (int i = 0; i < 3; i++)
									{
										MaterialDataSet.ScheduleLineRow diagram = (MaterialDataSet.ScheduleLineRow)diagramLines[i];
										diagram.IsDiagramLine = true;
										diagram.LineType = 0;
										diagram.Notes = string.Empty;
									}
								}
							}
						}
					}

					// Any other live rows of this bar set on the sheet are struck, and a next
					// schedule revision is added for their sheets, before the new row is added, so
					// only the new row stays live.
					string barsetScheduleFilter1 = String.Format(CultureInfo.InvariantCulture,
					"BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND IsStriked='{3}'",
					DoubleQuotes(barsetId), barset.DrawingSheetId, barset.JobNumber, false);
				
					DataRow [] barsetScheduleLines1 = MmDataSet.ScheduleLineBarset.Select(barsetScheduleFilter1);
				
					if(barsetScheduleLines1 != null && barsetScheduleLines1.Length > 0)
					{
						foreach(MaterialDataSet.ScheduleLineBarsetRow slbRow in barsetScheduleLines1)
						{
							slbRow.IsStriked = true;
							AddNextScheduleRevision(slbRow.DrawingSheetId, slbRow.SheetNo);
						}
					}
						
					MmDataSet.ScheduleLineBarset.AddScheduleLineBarsetRow(barset.Barmark,barset.BarsetId,
							barset.BarSupportSymbol,barset.Description,barset.DrawingSheetId,
							barset.GroupId,false,renewedIssueType,barset.JobNumber,
							newLineNo,barset.MemberId,barset.ModelName,barset.Multiplier,
							barset.NoOfSupports,barset.Quantity,barset.ReleaseId,renewedRevisionLevel,
							renewedRevisionMark,newPageNo,barset.StageNo,barset.TypeOfRange,
							barset.BidItemId, barset.BidStructureId, barset.BillingCodeId,
							barset.Coupler1BidItemId,barset.Coupler2BidItemId,
							barset.Coupler1BillingCodeId, barset.Coupler2BillingCodeId,
							barset.HiddenMultiplier,
							barset.BarLabelNotes,barset.ExtraLabelNotes1,barset.ExtraLabelNotes2,barset.ExtraLabelNotes3,
							barset.ExtraLabelNotes4, barset.DisplaySpacing, barset.BarsetNumber );
				}
				else if(barsetScheduleLines.Length == 1)
				{
					// newPageNo and newLineNo come from the existing row's line, so the tapered
					// and revision steps below use its position.
					needsTaperedBarValidation = false;

					// case when no update is needed for the scheduleLineBarsetTable nor for the ScheduleLine table
					// only update the property values of the ScheduleLineBarsetTable
					
					MaterialDataSet.ScheduleLineBarsetRow slbRow = (MaterialDataSet.ScheduleLineBarsetRow)barsetScheduleLines[0];
                
					slbRow.Barmark = barset.Barmark;
					slbRow.BarsetId = barset.BarsetId;
					slbRow.BarSupportSymbol = barset.BarSupportSymbol;
					slbRow.Description = barset.Description;
					slbRow.DrawingSheetId = barset.DrawingSheetId;
					slbRow.GroupId = barset.GroupId;
					slbRow.IsStriked = false;
					slbRow.IssueType = renewedIssueType;
					slbRow.RevisionLevel = renewedRevisionLevel;
					slbRow.RevisionMark = renewedRevisionMark;
					slbRow.MemberId = barset.MemberId;
					slbRow.ModelName = barset.ModelName;
					slbRow.Multiplier = barset.Multiplier;
					slbRow.NoOfSupports = barset.NoOfSupports;
					slbRow.Quantity = barset.Quantity;
					slbRow.ReleaseId = barset.ReleaseId;
					slbRow.StageNo = barset.StageNo;
					slbRow.TypeOfRange = barset.TypeOfRange;
					slbRow.BidItemId = barset.BidItemId;
					slbRow.BidStructureId = barset.BidStructureId;
					slbRow.BillingCodeId = barset.BillingCodeId;
					slbRow.Coupler1BidItemId = barset.Coupler1BidItemId;
					slbRow.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
					slbRow.Coupler2BidItemId = barset.Coupler2BidItemId;
					slbRow.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
					slbRow.HiddenMultiplier = barset.HiddenMultiplier;
					slbRow.BarLabelNotes = barset.BarLabelNotes;
					slbRow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
					slbRow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
					slbRow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
					slbRow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
					slbRow.DisplaySpacing = barset.DisplaySpacing;
					slbRow.BarsetNumber = barset.BarsetNumber;
					MaterialDataSet.ScheduleLineRow schLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
											slbRow.DrawingSheetId,slbRow.JobNumber,slbRow.LineNo);
					if(schLine != null)
					{
						newPageNo = schLine.PageNo;
					}
					newLineNo = slbRow.LineNo;
				}
			}
			else
			{
				// The kept line is refreshed in place. The lookup uses oldBarset, which already
				// holds the new BarsetId and DrawingSheetId copied above; only its LineNo still
				// names the old line.
				needsTaperedBarValidation = false;
				MaterialDataSet.ScheduleLineBarsetRow slbRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(oldBarset.BarsetId,
										oldBarset.DrawingSheetId,oldBarset.JobNumber,oldBarset.LineNo);
				if(slbRow != null)
				{
					slbRow.Barmark = barset.Barmark;
					slbRow.BarsetId = barset.BarsetId;
					slbRow.BarSupportSymbol = barset.BarSupportSymbol;
					slbRow.Description = barset.Description;
					slbRow.DrawingSheetId = barset.DrawingSheetId;
					slbRow.GroupId = barset.GroupId;
					slbRow.IsStriked = false;
					slbRow.IssueType = renewedIssueType;
					slbRow.RevisionLevel = renewedRevisionLevel;
					slbRow.RevisionMark = renewedRevisionMark;
					slbRow.MemberId = barset.MemberId;
					slbRow.ModelName = barset.ModelName;
					slbRow.Multiplier = barset.Multiplier;
					slbRow.NoOfSupports = barset.NoOfSupports;
					slbRow.Quantity = barset.Quantity;
					slbRow.ReleaseId = barset.ReleaseId;
					slbRow.StageNo = barset.StageNo;
					slbRow.TypeOfRange = barset.TypeOfRange;
					slbRow.BidItemId = barset.BidItemId;
					slbRow.BidStructureId = barset.BidStructureId;
					slbRow.BillingCodeId = barset.BillingCodeId;
					slbRow.Coupler1BidItemId = barset.Coupler1BidItemId;
					slbRow.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
					slbRow.Coupler2BidItemId = barset.Coupler2BidItemId;
					slbRow.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
					slbRow.HiddenMultiplier = barset.HiddenMultiplier;
					slbRow.BarLabelNotes = barset.BarLabelNotes;
					slbRow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
					slbRow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
					slbRow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
					slbRow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
					slbRow.DisplaySpacing = barset.DisplaySpacing;
					slbRow.BarsetNumber = barset.BarsetNumber;
					MaterialDataSet.ScheduleLineRow schLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
											oldBarset.DrawingSheetId,oldBarset.JobNumber,oldBarset.LineNo);
					if(schLine != null)
    					newPageNo = schLine.PageNo;
					newLineNo = slbRow.LineNo;
				}
			}
			
			int taperedLineNo = 0;
			int barsetOrderedLineNo = 0;
			DataRow [] taperedChk = null;
			// The live tapered rows stored for the bar set, ordered by LineNo, are matched to
			// taperedbms by position.
			string taperedBarmarkFilter = String.Format(CultureInfo.InvariantCulture,
				"BarsetId = '{0}' AND JobNumber = '{1}' AND IsStriked='{2}'",
				DoubleQuotes(barset.BarsetId),barset.JobNumber, false);
			 
			taperedChk = MmDataSet.TaperedBarset.Select(taperedBarmarkFilter, "LineNo");

			// Only the tapered range types 3, 12 and 13 maintain tapered rows; other types skip
			// this block.
			switch(newTaperedBarCount)
			{
				case 3:
				case 12:
				case 13:
                    if(taperedBarsetQty >= 0) 
					{
						// For a special instance, the order counter skips the three diagram lines;
						// otherwise tapered line numbers count up from the bar set's own line.
						if (specialInstance)
							newMaxOrderLine = newMaxOrderLine+3;
						else
							taperedLineNo = newLineNo;
						MaterialDataSet.ScheduleLineRow scLRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barset.DrawingSheetId,barset.JobNumber,newLineNo);
						if(scLRow != null)
						{
							barsetOrderedLineNo = scLRow.OrderedLineNo;
						}
						
						// When a new line was placed, each tapered barmark gets a schedule line
						// too. On the append path it may spill onto a new page, just as the bar
						// set line did. In a reserved slot it reuses the line at the next ordered
						// position, and otherwise it takes the next line number.
						for(int count = 0; count < taperedBarsetQty; count++)
						{
							if (needsTaperedBarValidation)
							{
								if (!needsInsert)
								{
									if (IsScheduleSheetLocked(barset.DrawingSheetId, newPageNo) || (oldLastLine >= ConfigLinesPerPage && ConfigLinesPerPage != 0))
									{
										newPageNo++;
										oldLastLine = 1;

										MaterialDataSet.ScheduleSheetRow newSheetRow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
											barset.DrawingSheetId, barset.JobNumber, newPageNo.ToString(CultureInfo.InvariantCulture));

										if (newSheetRow == null)
										{
											newSheetRow = (MaterialDataSet.ScheduleSheetRow)MmDataSet.ScheduleSheet.NewRow();

											string checkedBy = "";
											string checkedDate = "";
											string releaseStatus = "No reason";

											newSheetRow.ItemArray = new object[] {dsRow.CheckedBy,dsRow.CheckedDate,barset.DrawingSheetId,checkedBy,
							checkedDate,false, 0,ssRevision.IssueType,barset.JobNumber,releaseStatus,
							dsRow.DrawnBy,dsRow.PreparedDate,ssRevision.RevisionLevel,newPageNo.ToString(CultureInfo.InvariantCulture),"","","","",""};
											MmDataSet.ScheduleSheet.AddScheduleSheetRow(newSheetRow);
										}
										else
										{
											if (newSheetRow.IssueStatus > 0)
											{
												newSheetRow.IssueStatus = 2;
											}
										}
									}
									else if (oldLastLine < ConfigLinesPerPage || ConfigLinesPerPage == 0)
									{
										oldLastLine++;
									}
								}

								bool diagramLinePresent = false;
								
								if(needsInsert)
								{
									
									string schedule = String.Format(CultureInfo.InvariantCulture,
													"DrawingSheetId='{0}' AND JobNumber='{1}' AND OrderedLineNo='{2}'", 
													barset.DrawingSheetId, Constants.StrJobNumber, newMaxOrderLine + 1);
									DataRow [] dvalue = MmDataSet.ScheduleLine.Select(schedule);
									if(dvalue != null && dvalue.Length == 1)
									{
										taperedLineNo = ((MaterialDataSet.ScheduleLineRow)dvalue[0]).LineNo;
										diagramLinePresent = true;
									}
								}
								if(!diagramLinePresent)
									taperedLineNo++;
								newMaxOrderLine++;
								MaterialDataSet.ScheduleLineRow dsLineRow1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
														barset.DrawingSheetId,barset.JobNumber,taperedLineNo);
					
								if(dsLineRow1 == null)
								{
									MmDataSet.ScheduleLine.AddScheduleLineRow(barset.DrawingSheetId,false, false, barset.JobNumber,
										taperedLineNo, (byte)1, " ", newMaxOrderLine, newPageNo, -1, 0, 0);
								}
								else
								{
									dsLineRow1.LineType = 1;
									dsLineRow1.PinnedLineNo = -1;
									dsLineRow1.Notes = " ";
								}
							}

							// When a new line was placed, every tapered barmark is written here.
							// Otherwise only the first oldTaperedBarCount are updated, and extra
							// ones are added after the loop.
							if((needsTaperedBarValidation && count+1 <= taperedBarsetQty) || !needsTaperedBarValidation
								&& ((count+1)<=oldTaperedBarCount))
							{

								int taperedqty = 1;
							
								// A missing quantity defaults to 1.
								if(taperedQtys != null && (taperedQtys.Length - 1) >= count)
									taperedqty = taperedQtys[count];
							
								// An existing tapered row at the same position is updated, and its
								// line numbers move only when a new line was placed. Otherwise a
								// new row is added with sequence number count+1.
								if(taperedChk != null && taperedChk.Length > 0 && count < taperedChk.Length)
								{
									MaterialDataSet.TaperedBarsetRow taperedRow = (MaterialDataSet.TaperedBarsetRow)taperedChk[count];
									taperedRow.Barmark = taperedbms[count];
									taperedRow.Quantity = taperedqty;
									if(needsTaperedBarValidation)
									{
										taperedRow.LineNo = taperedLineNo;
                                        taperedRow.BarsetLineNo = newLineNo;
                                    }
									
									taperedRow.BidItemId = barset.BidItemId;
									taperedRow.BidStructureId = barset.BidStructureId;
									taperedRow.BillingCodeId = barset.BillingCodeId;
									taperedRow.HiddenMultiplier = barset.HiddenMultiplier;
									taperedRow.BarLabelNotes = barset.BarLabelNotes;
									taperedRow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
									taperedRow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
									taperedRow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
									taperedRow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
									taperedRow.DisplaySpacing = barset.DisplaySpacing;
									taperedRow.BarsetNumber = barset.BarsetNumber;
									taperedRow.DrawingSheetId = barset.DrawingSheetId;
									taperedRow.JobNumber = barset.JobNumber;
									taperedRow.ReleaseId = barset.ReleaseId;
									taperedRow.RevisionMark = renewedRevisionMark;
									taperedRow.TypeOfRange = newTaperedBarCount.ToString(CultureInfo.InvariantCulture);
								}
								else
								{
									MmDataSet.TaperedBarset.AddTaperedBarsetRow(
										taperedbms[count],
										barset.BarsetId, 
										newLineNo,
										barset.DrawingSheetId,
										false, 
										barset.JobNumber,
										taperedLineNo,
										taperedqty,
										barset.ReleaseId,
										renewedRevisionMark,
										count+1,
										newTaperedBarCount.ToString(CultureInfo.InvariantCulture),
										barset.BidItemId,
										barset.BidStructureId,
										barset.BillingCodeId,
										barset.Coupler1BidItemId,
										barset.Coupler2BidItemId,
										barset.Coupler1BillingCodeId,
										barset.Coupler2BillingCodeId,
										barset.HiddenMultiplier,
										barset.BarLabelNotes,
										barset.ExtraLabelNotes1,
										barset.ExtraLabelNotes2,
										barset.ExtraLabelNotes3,
										barset.ExtraLabelNotes4,
										barset.DisplaySpacing,
										barset.BarsetNumber);
								}
							}
						}
						// When no new line was placed, the stored tapered rows are trimmed or
						// extended to the new count.
						if(!needsTaperedBarValidation)
						{
							int delCount = 0;
							// Trimming removes the rows with the highest LineNo; 4 stored and 2
							// new, for example, deletes rows 3 and 2 (zero based). If the bar set
							// stayed on a sheet that was never issued, the attached diagram lines
							// and the blank line at each freed line are removed as well.
							if(taperedBarsetQty < oldTaperedBarCount)
							{
								delCount = oldTaperedBarCount - taperedBarsetQty;
								
								int row = oldTaperedBarCount - 1;
								
								taperedBarsetsDeleted = true;
								
								while(delCount > 0)
								{
									MaterialDataSet.TaperedBarsetRow taperedRow = (MaterialDataSet.TaperedBarsetRow)taperedChk[row];

									int lineNoBefore = taperedRow.LineNo;
									
									taperedRow.Delete();

									if(!needsTaperedBarValidation && barset.DrawingSheetId == drawingSheetId 
													&& oldSheetIssueStatus == 0)
									{
										DeleteAttachedDiagramLines(barset.DrawingSheetId,lineNoBefore);
								       	DeleteBlankLine(barset.DrawingSheetId,lineNoBefore);
								    }
                                  		
									delCount--;
									row--;

								}
							}
							else if(taperedBarsetQty > oldTaperedBarCount)
							{
								// Extra barmarks get lines inserted right after the existing
								// tapered lines, at ordered position barsetOrderedLineNo +
								// oldTaperedBarCount + 1.
								delCount = taperedBarsetQty - oldTaperedBarCount;
								
								int newMaxOrderLineNoTemp = 0;
								int increasingNewMaxOrderLine = 0;
								
								if(!needsTaperedBarValidation)
								{
									FindMaximumScheduleLineNo(barset.DrawingSheetId,ref newMaxOrderLineNoTemp);
									
									InsertScheduleLine(barset.DrawingSheetId,
										barsetOrderedLineNo+oldTaperedBarCount+1, delCount,
										"*CADSDUMMY*", 1,ssRevision.RevisionLevel);
								}
								else
								{
									if (needsInsert)
									{
										MaterialDataSet.ScheduleLineRow barsetScheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barset.DrawingSheetId,barset.JobNumber,newLineNo);

										if (barsetScheduleLine != null)
										{
											if (specialInstance)
											{
												increasingNewMaxOrderLine = barsetScheduleLine.OrderedLineNo + 3 + oldTaperedBarCount;
											}
											else
											{
												increasingNewMaxOrderLine = barsetScheduleLine.OrderedLineNo + oldTaperedBarCount;
											}
										}
									}
									else
									{
										increasingNewMaxOrderLine = newMaxOrderLine;
										newMaxOrderLineNoTemp = newLineNo + oldTaperedBarCount;
									}
								}
								
								// Extra rows continue the sequence after the stored ones: 2 stored
								// and 4 new, for example, add barmarks taperedbms[2] and
								// taperedbms[3] with sequence 3 and 4. Without a reserved slot
								// they take line numbers past the sheet maximum read before the
								// insert, such as 58 and 59 after 57.
								for(int nmbrs = 0; nmbrs < delCount; nmbrs++)
								{
									if(needsInsert)
									{
										string schedule = String.Format(CultureInfo.InvariantCulture,
										"DrawingSheetId='{0}' AND JobNumber='{1}' AND OrderedLineNo='{2}'", 
										barset.DrawingSheetId, Constants.StrJobNumber, increasingNewMaxOrderLine + nmbrs + 1);
                                        
										DataRow [] dvalue = MmDataSet.ScheduleLine.Select(schedule);
										if(dvalue != null && dvalue.Length == 1)
										{
											newMaxOrderLineNoTemp = ((MaterialDataSet.ScheduleLineRow)dvalue[0]).LineNo;
										}
                                    }
									else
									{
										newMaxOrderLineNoTemp++;
									}
					
									int taperedqty = 1;
									if(taperedQtys.Length > (oldTaperedBarCount+nmbrs))
										taperedqty = taperedQtys[(oldTaperedBarCount+nmbrs)];
									
									MmDataSet.TaperedBarset.AddTaperedBarsetRow(
										taperedbms[(oldTaperedBarCount+nmbrs)],
										barset.BarsetId, 
										newLineNo, 
										barset.DrawingSheetId,
										false, 
										barset.JobNumber,
										newMaxOrderLineNoTemp, 
										taperedqty,
										barset.ReleaseId,
										renewedRevisionMark,
										(oldTaperedBarCount+nmbrs+1),
										newTaperedBarCount.ToString(CultureInfo.InvariantCulture),
										barset.BidItemId,
										barset.BidStructureId,
										barset.BillingCodeId,
										barset.Coupler1BidItemId,
										barset.Coupler2BidItemId,
										barset.Coupler1BillingCodeId,
										barset.Coupler2BillingCodeId,
										barset.HiddenMultiplier,
										barset.BarLabelNotes,
										barset.ExtraLabelNotes1,
										barset.ExtraLabelNotes2,
										barset.ExtraLabelNotes3,
										barset.ExtraLabelNotes4,
										barset.DisplaySpacing,
										barset.BarsetNumber);
								}
							}
						}
					}
					break;
			}
			
			// This makes sure the drawing sheet has a revision row for the level after its current
			// one, with the next mark and stage. Nothing is created when the drawing sheet has no
			// revision yet.
			GetDrawingSheetCurrentRevision(barset.DrawingSheetId, ref dsRevision);
			
			if(!string.IsNullOrEmpty(dsRevision.JobNumber))
			{
				MaterialDataSet.DrawingSheetRevisionRow dsRevRow = MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(
					dsRevision.DrawingSheetId, dsRevision.JobNumber, (short)(dsRevision.RevisionLevel+1));
				
				if(dsRevRow == null)
				{
					string dsRMark="";
					GetRevisionMark(dsRevision.DrawingSheetId, dsRevision.RevisionLevel+1, ref dsRMark);
					short dsStage= GetDrawingRevisionStage(dsRevision.DrawingSheetId,dsRevision.IssueType,dsRevision.RevisionLevel+1);
					dsRevRow = (MaterialDataSet.DrawingSheetRevisionRow)MmDataSet.DrawingSheetRevision.NewRow();
					// ItemArray is positional, so its order must match the DrawingSheetRevision
					// columns.
					dsRevRow.ItemArray = new object[] {null,dsRevision.DrawingSheetId,"user",DateTime.Today,
						dsRevision.IssueType,dsRevision.JobNumber,null,dsRevision.RevisionLevel+1,dsStage,dsRMark,dsRevision.TotalWeight};
					MmDataSet.DrawingSheetRevision.AddDrawingSheetRevisionRow(dsRevRow);
				}
			}
			
			MaterialDataSet.BarsetScheduleSheetRevisionRow barsetSheetRevRow =
					(MaterialDataSet.BarsetScheduleSheetRevisionRow)MmDataSet.BarsetScheduleSheetRevision.NewRow();
			
			string sheetRevisionFilter = String.Format(CultureInfo.InvariantCulture,
					"DrawingSheetId='{0}'",
					barset.DrawingSheetId);
			// A next schedule revision is added for the target page only if the sheet already has
			// schedule revisions.
			if(MmDataSet.ScheduleRevision.Select(sheetRevisionFilter).Length > 0)  
			{
				AddNextScheduleRevision(barset.DrawingSheetId, newPageNo);
			}
			
			// The revision is read again because AddNextScheduleRevision may have changed it. The
			// stored bar set takes this level and type along with its final page and line.
			GetScheduleSheetCurrentRevision(barset.DrawingSheetId,ref ssRevision);
			
			
			oldBarset.RevisionLevel = ssRevision.RevisionLevel;
			oldBarset.IssueType = ssRevision.IssueType;
				
			oldBarset.SheetNo = newPageNo;
			oldBarset.LineNo = newLineNo;
			
			string barsetSheetFilter = String.Format(CultureInfo.InvariantCulture,
					"JobNumber='{0}' AND BarsetId='{1}' AND DrawingSheetId='{2}'",Constants.StrJobNumber,
					DoubleQuotes(barset.BarsetId), barset.DrawingSheetId);
			
			// Only bar sets that already have schedule-sheet revision rows on this sheet get one
			// for the next level. It is created through LoadDataRow with false, which leaves it
			// pending for the table update, or updated if it already exists.
			DataRow [] barSheetRows = MmDataSet.BarsetScheduleSheetRevision.Select(barsetSheetFilter);
			if(barSheetRows != null && barSheetRows.Length != 0)
			{
				string filterForBarsetSheet = String.Format(CultureInfo.InvariantCulture,
						"BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND RevisionLevel='{3}'",
						DoubleQuotes(barset.BarsetId), barset.DrawingSheetId, barset.JobNumber,
						ssRevision.RevisionLevel + 1);
				
				DataRow [] filteredBarSheetRows = MmDataSet.BarsetScheduleSheetRevision.Select(filterForBarsetSheet);
				if(filteredBarSheetRows == null || filteredBarSheetRows.Length == 0)
				{
					MmDataSet.BarsetScheduleSheetRevision.LoadDataRow(new object[]{barset.BarsetId, barset.DrawingSheetId,
						ssRevision.IssueType, barset.JobNumber, ssRevision.RevisionLevel + 1, oldBarset.SheetNo},false);
				}
				else
				{
					MaterialDataSet.BarsetScheduleSheetRevisionRow barsetScheduleRevRow = (MaterialDataSet.BarsetScheduleSheetRevisionRow)filteredBarSheetRows[0];    	
					barsetScheduleRevRow.SheetNo = oldBarset.SheetNo;
					barsetScheduleRevRow.IssueType = ssRevision.IssueType;
					barsetScheduleRevRow.RevisionLevel = ssRevision.RevisionLevel + 1;
				}
			}

            if (dsRow != null)
            {
                // An issued drawing sheet, and the schedule sheet for the final page, have their
                // IssueStatus set to 2.
                if (dsRow.IssueStatus > 0)
                {
                    dsRow.IssueStatus = 2;
                }

                MaterialDataSet.ScheduleSheetRow ssRow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                            oldBarset.DrawingSheetId,oldBarset.JobNumber,newPageNo.ToString(CultureInfo.InvariantCulture));
                if(ssRow != null)
                {
                    if(ssRow.IssueStatus > 0)
                    {
                        ssRow.IssueStatus = 2;
                    }
                }
            }

			// Inside a batch (IsUpdateInAction), changes stay in the data set for a later flush.
			// Otherwise the tables are written in this order, and the tapered barset table goes
			// before the schedule lines when tapered rows were deleted and after them otherwise.
			if(!IsUpdateInAction)
			{
				MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateDrawingSheetTable();

				
					MmDataSet.UpdateScheduleSheetTable();
					MmDataSet.UpdateScheduleRevisionTable();
					
					if(taperedBarsetsDeleted == true)
						MmDataSet.UpdateTaperedBarsetTable();

					MmDataSet.UpdateScheduleLineTable();
				
					if(taperedBarsetsDeleted == false)
						MmDataSet.UpdateTaperedBarsetTable();

					MmDataSet.UpdateScheduleLineBarsetTable();

					MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
					MmDataSet.UpdateDrawingSheetRevisionTable();
				
				MmDataSet.UpdateReleasedBarsetTable();
                
            }

			
		}

    }
}
