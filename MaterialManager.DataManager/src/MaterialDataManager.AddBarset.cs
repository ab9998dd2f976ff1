/*
 * Adds a new barset to the in-memory MaterialDataSet and gives it a page, a line number and an
 * ordered position on its drawing sheet's schedule. It first checks that the drawing sheet,
 * barmark, member and release exist, then builds the barset id from the barmark and the next
 * counter value. The slot is chosen in one of two ways: by reusing free lines in a locked page
 * when lines per page is configured and the "Lock issued lines" option applies, or by appending
 * after the highest existing line. It then adds rows for the barset, an optional released
 * quantity, the schedule sheet, the schedule line and the schedule-line barset. For tapered range
 * types it also adds one schedule line and one TaperedBarset row per tapered barmark. Finally it
 * creates next-level revision rows, sets issue status to 2 on issued sheets, and writes the tables
 * back unless IsUpdateInAction is set, while UpdateBarset forwards to its six-argument overload
 * with a true flag.
 */
#region - Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using System.Globalization;
using Cads.Rebar.ProductionOutput.SteelPAC;
using Cads.Rebar.ProductionOutput.CSF;
using System.Xml;
using Cads.Rebar.ProductionOutput.SouleXML;
using System.ComponentModel.DataAnnotations;

#endregion

namespace MaterialManager.DataManager {
    /// <summary>  
    /// This class provides methods to perform DataBase operations on the  
    /// MaterialDataSet.  
    /// It uses LibrarayMaterialDataSet's helper functions and expands  
    /// their funtionality.  
    /// </summary>  
    public partial class MaterialDataManager : IMaterialDataManager {
        #region - Barset  Member Functions

        /// <summary>
        /// Add a new barset.
        /// </summary>
        /// <param name="barset">
        /// New Barset to be added.
        /// </param>
        /// <param name="barsetId">
        /// New Barset Id returned.
        /// </param>
        /// <param name="taperedbms">
        /// Tapered Barset barmarks.
        /// </param>
        /// <param name="taperedQtys">
        /// Tapered Barset quantities - each points to corresponding index in above array.
        /// </param>
        public void AddBarset(MmBarset barset, ref String barsetId,
                              String[] taperedbms, Int32[] taperedQtys) {
            //////////////////////////////////////////////////////////////////////////
            // Variable declarations
            //////////////////////////////////////////////////////////////////////////
            Int32 maxPageNoInDB               = 0;
            // countOfLinesInPage first counts the schedule lines already on the highest page in
            // the table; afterwards it tracks how full the current page is as the barset's line
            // and each tapered line are placed.
            Int32 countOfLinesInPage          = 0;
            // maximumScheduleLineNo and highestOrdredLineNo hold the largest LineNo and
            // OrderedLineNo among the sheet's schedule lines. LineNo is the number schedule lines
            // are found by, while OrderedLineNo is the position lines are sorted by, so the two
            // are advanced separately.
            Int32 maximumScheduleLineNo       = 0;
            Int32 highestOrdredLineNo         = 0;
            // These receive the LineNo and OrderedLineNo of the barset's own schedule line. Zero
            // means no slot has been chosen yet, and -1 values returned by the locked-page lookup
            // are handled where that lookup is made.
            Int32 newScheduleLineNo           = 0;
            Int32 newCurrentOrderedScheduleLineNo = 0;
            Int32 pageNo                      = 0;
            // typeOfRange is compared with MmEnums.RangeType values; only the three tapered
            // four-column types create tapered lines or need extra free lines.
            Int32 typeOfRange                 = 0;



            // isDrawingSheetEmpty becomes true when a usable slot inside a locked page was found.
            // When true, the append path further down is skipped and the existing line at
            // newScheduleLineNo is reused instead of a new one being added.
            Boolean isDrawingSheetEmpty       = false;
            // isSheetIsInDiagramFormat means the barset's line is followed by three more lines
            // marked as diagram lines, which is why diagram placement asks for at least four free
            // lines.
            Boolean isSheetIsInDiagramFormat  = false;
            // These strings are filled together by GetSegregateColumnAndLockOption.
            // barmarkSegregateColumn carries the lock option compared with "Lock issued lines",
            // diagramForm carries the diagram rule and barsetIssueType the issue type tested for
            // "None" and "Pagebreak".
            String barmarkSegregateColumn     = null;
            String barsetIssueType            = String.Empty;
            String drawingSheetSegregateColumn = null;
            String drawingSheetDocSegregateColumn = null;
            String diagramForm                = null;

            // The schedule sheet row for the chosen page; it is found or created in the
            // SCHEDULE_SHEET_ROW region and later read for IssueType and IssueStatus.
            MaterialDataSet.ScheduleSheetRow scheduleSheetRow = null;


            // Stays 0 when taperedbms is null, so the tapered loop and the tapered quantity sum
            // are both skipped for an ordinary barset.
            Int32 numberOfTaperedBarsToAdd = 0;
            // Int32.Parse throws if TypeOfRange is null or not an integer, and this happens before
            // any row is looked up or added.
            typeOfRange = Int32.Parse(barset.TypeOfRange,CultureInfo.InvariantCulture);
            if(taperedbms != null) {
                numberOfTaperedBarsToAdd = taperedbms.Length;
            }


            /////////////////////////////////////////////////////////////////////////
            // Initializations.
            // Initialize the revision structures.
            // Get CurrentRevision of the Schedule Sheet and Drawing Sheet.
            /////////////////////////////////////////////////////////////////////////
            var drawingSheetRevision    = new MmDrawingSheetRevision();
            // scheduleSheetRevision holds the drawing sheet's current schedule revision, while
            // oldScheduleSheetRevision is filled later for the one page number chosen for this
            // barset.
            var scheduleSheetRevision   = new MmScheduleSheetRevision();
            var oldScheduleSheetRevision = new MmScheduleSheetRevision();


            // The drawing sheet is found by id and the barset's JobNumber; its CheckedBy, DrawnBy
            // and dates are copied into any schedule sheet row created below.
            MaterialDataSet.DrawingSheetRow drawingSheetRow =
                this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(barset.DrawingSheetId,
                    barset.JobNumber);

            // Failing here throws before an id is taken from the counter or any row is added.
            if(drawingSheetRow == null) {
                throw new MmException(
                    string.Format(CultureInfo.InvariantCulture,
                        "DrawingSheet with ID {0} does not exist."
                        + "New Barset can not be assigned to this DrawingSheet.",
                        barset.DrawingSheetId));
            }
            /////////////////////////////////////////////////////////////////////////////
            // Get CurrentRevision of the Schedule Sheet and Drawing Sheet.
            /////////////////////////////////////////////////////////////////////////////
            this.GetScheduleSheetCurrentRevision(barset.DrawingSheetId,
                                                 ref scheduleSheetRevision);
            // Both revision objects are filled by reference; their RevisionLevel values are the
            // base for the next-level revision rows and the schedule line's revision mark further
            // down.
            this.GetDrawingSheetCurrentRevision(barset.DrawingSheetId,
                                                ref drawingSheetRevision);

            //////////////////////////////////////////////////////////////////////////
            // Check whether required information has been setup for barset
            //////////////////////////////////////////////////////////////////////////

            Int64 barsetIdCount = this.GetNextId("BarsetId");
            // The id is the barmark text followed by the counter value; for example barmark "B12"
            // and counter 7 give "B127". The counter itself is only advanced by SetNextId after
            // the barset row has been added.
            barset.BarsetId = barset.Barmark + barsetIdCount.ToString(CultureInfo.InvariantCulture);



            // All three lookups run before failing, so one exception covers any missing barmark,
            // member or release.
            Boolean allRequiredValuesPresent = true;

            // barmarkRow is read again later for IsSpecial and ShapeCode when deciding whether the
            // barset gets diagram lines.
            MaterialDataSet.BarmarkTableRow barmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barset.Barmark, Constants.StrJobNumber);
            if(barmarkRow == null) {
                allRequiredValuesPresent = false;
            }

            // The member is matched on job number, member id, model name and the fixed unique-id
            // value "uniqueid".
            if(MmDataSet.Member.FindByJobNumberMemberIdModelNameUniqueId(Constants.StrJobNumber,
                    barset.MemberId, barset.ModelName, "uniqueid") == null) {
                allRequiredValuesPresent = false;
            }

            if(MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber,  barset.ReleaseId) == null) {
                allRequiredValuesPresent = false;
            }

            // The message does not say which of the three references was missing.
            if(!allRequiredValuesPresent) {
                throw new MmException(
                    string.Format(CultureInfo.InvariantCulture,
                        "One or more properties assigned to the bar is not correct."
                        + "Bar can not be added this time."));
            }


            // A generated id that already exists for the job is reported here as an MmException
            // before any row is added.
            MaterialDataSet.BarsetRow barsetRow =
                this.MmDataSet.Barset.FindByBarsetIdJobNumber(barset.BarsetId,
                    barset.JobNumber);
            if(barsetRow != null) {
                throw new MmException(
                    string.Format(CultureInfo.InvariantCulture,
                        "Column 'BarsetId, JobNumber' is constrained to be unique.  "
                        + "Value '{0}, {1}' is already present.",
                        barset.BarsetId, barset.JobNumber));
            }

            /////////////////////////////////////////////////////////////
            // Sort tapered barsets so duplicate barmark with suffix 1 is added first.
            /////////////////////////////////////////////////////////////
            if(taperedbms != null && taperedbms.Length > 0) {
                // Both arrays are passed by reference and reordered together, so the tapered loop
                // below can still pair taperedbms[i] with taperedQtys[i].
                this.SortForBarmarkSuffix(ref taperedbms, ref taperedQtys);
            }


            /////////////////////////////////////////////////////////////////////////////
            // Finding the values to be inserted into the database.
            // pageNo, LineNo, OrderedLineNo
            /////////////////////////////////////////////////////////////////////////////
            if(this.ConfigLinesPerPage > 0) {
                // Reusing free lines needs a fixed page size, so with ConfigLinesPerPage of 0 or
                // less the barset always goes to the append path.
                this.GetSegregateColumnAndLockOption(barset.DrawingSheetId,
                    ref drawingSheetSegregateColumn, ref drawingSheetDocSegregateColumn, ref barsetIssueType,
                    ref diagramForm, ref barmarkSegregateColumn);

                // Only the "Lock issued lines" option searches for a free slot; with any other
                // option the slot stays unchosen and the append path runs.
                if(barmarkSegregateColumn == "Lock issued lines" && this.ConfigLinesPerPage > 0) {
                    Object segregateValue = null;
                    // segregateValue stays null when the sheet has no segregate column or the
                    // column is "None".
                    if(!string.IsNullOrEmpty(drawingSheetSegregateColumn) && drawingSheetSegregateColumn != "None") {
                        this.GetSegregatedValue(drawingSheetSegregateColumn, barset, null, ref segregateValue);
                    }

                    // A slot is searched when there is a segregate value, or when the issue type
                    // is empty or "None"; otherwise the numbers stay 0 and the barset is appended.
                    if(segregateValue != null || barsetIssueType == "None" || string.IsNullOrEmpty(barsetIssueType)) {
                        // Both numbers come back by reference. An ordered position of -1 means no
                        // slot was found, and a line number of -1 makes the code below create the
                        // missing lines itself.
                        this.GetNextScheduleLineInLockedPage(barset.DrawingSheetId, drawingSheetSegregateColumn, segregateValue,
                                             barsetIssueType, ref newScheduleLineNo, ref newCurrentOrderedScheduleLineNo);
                        if(newCurrentOrderedScheduleLineNo != -1) {
                            // Free lines left on the slot's page: with 25 lines per page and
                            // ordered position 23, remainder is 22 and 3 lines remain (23, 24,
                            // 25). Position 26 gives remainder 0 and 25 free lines, the first line
                            // of a page, which is dropped so the append path decides the page.
                            Int32 remainder = (newCurrentOrderedScheduleLineNo - 1) % this.ConfigLinesPerPage;
                            Int32 totalEmptyScheduleLines = this.ConfigLinesPerPage - remainder;
                            if(totalEmptyScheduleLines == this.ConfigLinesPerPage) {
                                // Resetting both numbers to 0 leaves isDrawingSheetEmpty false, so
                                // the append path picks the page and line.
                                newScheduleLineNo = 0;
                                newCurrentOrderedScheduleLineNo = 0;
                            } else if(totalEmptyScheduleLines >= 1) {
                                if(newScheduleLineNo == -1) {
                                    // New line numbers start after the current highest LineNo.
                                    // InsertScheduleLine then fills totalEmptyScheduleLines lines
                                    // from the ordered position, each with a dummy marker text and
                                    // the sheet's current revision level, so the slot lines exist
                                    // before one is taken.
                                    this.FindMaximumScheduleLineNo(barset.DrawingSheetId, ref newScheduleLineNo);
                                    newScheduleLineNo++;
                                    this.InsertScheduleLine(barset.DrawingSheetId, newCurrentOrderedScheduleLineNo, totalEmptyScheduleLines,
                                                            "*CADSDUMMY*", 0, scheduleSheetRevision.RevisionLevel);
                                }

                                // "EveryInstance All" gives every barset diagram lines, while
                                // "EveryInstance 99" does so only when the barmark IsSpecial.
                                if(diagramForm != null) {
                                    if(diagramForm.Equals("EveryInstance All") 
                                        || (diagramForm.Equals("EveryInstance 99") && barmarkRow.IsSpecial)) {
                                        isSheetIsInDiagramFormat = true;
                                    }
                                }

                                // The "FirstInstance" rules add diagram lines only when
                                // IsFirstBarOfShape reports the barmark's shape code as first at
                                // this ordered position; the "99" form also needs IsSpecial.
                                if(diagramForm != null && diagramForm.Equals("FirstInstance All")) {
                                    if(this.IsFirstBarOfShape(barset.DrawingSheetId,
                                                              newCurrentOrderedScheduleLineNo, barmarkRow.ShapeCode)) {
                                        isSheetIsInDiagramFormat = true;
                                    }
                                } else if(diagramForm != null && diagramForm.Equals("FirstInstance 99")) {
                                    if(barmarkRow.IsSpecial && this.IsFirstBarOfShape(barset.DrawingSheetId,
                                                              newCurrentOrderedScheduleLineNo, barmarkRow.ShapeCode)) {
                                        isSheetIsInDiagramFormat = true;
                                    }
                                }

                                // In diagram format the barset needs its own line plus three
                                // diagram lines, and tapered types need one more line per tapered
                                // barmark. Two tapered barmarks need 2 + 4 = 6 free lines, so a
                                // page with 5 left is rejected.
                                if(isSheetIsInDiagramFormat) {
                                    switch(typeOfRange) {
                                        case (int)MmEnums.RangeType.FourColBarLowerValTaperedDiffWithShort:
                                        case (int)MmEnums.RangeType.FourColBarHigherValTaperedDiffWithShort:
                                        case (int)MmEnums.RangeType.FourColBarValueQtyTaperedDiffWithShort: {

                                            if(totalEmptyScheduleLines >= numberOfTaperedBarsToAdd + 4) {
                                                isDrawingSheetEmpty = true;
                                                pageNo = this.CalculatePageNo(newCurrentOrderedScheduleLineNo,
                                                                              barset.DrawingSheetId);
                                            } else {
                                                // Not enough room: both numbers and diagram format
                                                // are reset, so the barset is appended as a plain
                                                // line.
                                                newScheduleLineNo = 0;
                                                newCurrentOrderedScheduleLineNo = 0;
                                                isSheetIsInDiagramFormat = false;
                                            }
                                        }
                                            break;
                                        default: {
                                            // A non-tapered barset in diagram format needs 4 free
                                            // lines: its own line and the three diagram lines.
                                            if(totalEmptyScheduleLines >= 4) {
                                                isDrawingSheetEmpty = true;
                                                pageNo = this.CalculatePageNo(newCurrentOrderedScheduleLineNo,
                                                                              barset.DrawingSheetId);
                                            } else {
                                                newScheduleLineNo = 0;
                                                newCurrentOrderedScheduleLineNo = 0;
                                                isSheetIsInDiagramFormat = false;
                                            }
                                        }
                                            break;
                                    }
                                } else {
                                    switch(typeOfRange) {
                                        case (int)MmEnums.RangeType.FourColBarLowerValTaperedDiffWithShort:
                                        case (int)MmEnums.RangeType.FourColBarHigherValTaperedDiffWithShort:
                                        case (int)MmEnums.RangeType.FourColBarValueQtyTaperedDiffWithShort: {
                                            // Without a diagram, a tapered barset still needs its own
                                            // line plus one free line for each tapered barmark on the same page.
                                            if(totalEmptyScheduleLines >= numberOfTaperedBarsToAdd + 1) {
                                                isDrawingSheetEmpty = true;
                                                pageNo = this.CalculatePageNo(newCurrentOrderedScheduleLineNo,
                                                                              barset.DrawingSheetId);
                                            } else {
                                                // Diagram format is already false in this branch, so
                                                // only the numbers are reset before the append path
                                                // runs.
                                                newScheduleLineNo = 0;
                                                newCurrentOrderedScheduleLineNo = 0;

                                            }
                                        }
                                            break;
                                        default: {
                                            // A plain barset without tapered barmarks fits in any
                                            // single free line, so every slot that reaches here is
                                            // accepted.
                                            isDrawingSheetEmpty = true;
                                            pageNo = this.CalculatePageNo(newCurrentOrderedScheduleLineNo,
                                                                          barset.DrawingSheetId);
                                        }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /////////////////////////////////////////////////////////////////////////////
            // Validate the label notes for the upper bays.
            /////////////////////////////////////////////////////////////////////////////
            this.ValidateLabelNotes(barset);

            // The row is added with LineNo, SheetNo, RevisionLevel and IssueType as passed in;
            // those four are overwritten in the SCHEDULE_REVISION region once the page and line
            // are known.
            barsetRow = this.MmDataSet.Barset.AddBarsetRow(
                barset.Barmark, barset.BarsetId, barset.BarSupportSymbol,
                barset.Description, barset.DrawingSheetId, barset.GroupId,
                barset.IsIncomplete, barset.IsLocked, false,
                barset.IssueType, barset.JobNumber, barset.LineNo,
                barset.LockedReason, barset.MemberId, barset.ModelName,
                barset.Multiplier, barset.NoOfSupports, barset.Quantity,
                barset.RevisionLevel, barset.SheetNo, barset.StageNo,
                barset.TypeOfRange, barset.UniqueId, barset.BidItemId, barset.BidStructureId,
                barset.BillingCodeId, barset.Coupler1BidItemId, barset.Coupler2BidItemId,
                barset.Coupler1BillingCodeId, barset.Coupler2BillingCodeId, barset.HiddenMultiplier,
                barset.BarLabelNotes, barset.ExtraLabelNotes1, barset.ExtraLabelNotes2,
                barset.ExtraLabelNotes3, barset.ExtraLabelNotes4, barset.DisplaySpacing, barset.BarsetNumber);
            if(barsetRow != null) {
                // barsetId is only returned, and the counter only advanced, once a row was added,
                // so a failed add does not use up an id.
                barsetId = barset.BarsetId;
                this.SetNextId("BarsetId");
            }


            /////////////////////////////////////////////////////////////////////////////
            // Find if released barset.
            /////////////////////////////////////////////////////////////////////////////
            var release = new MmMaterialRelease();
            // The barset counts as released when the release has both a JobNumber and a
            // ReleaseNumber, and then a ReleasedBarset row records its total bar count.
            this.GetRelease(barset.ReleaseId, ref release);
            if(release.JobNumber != null && release.ReleaseNumber != null) {
                //this barset is released.
                var member = new MmMember();
                this.GetMember(ref member, barset.MemberId);

                // Total bars = (quantity + all tapered quantities) × barset multiplier × member
                // multiplier. For example quantity 10, tapered quantities 4 and 5, multipliers 2
                // and 3 give 19 × 6 = 114.
                Int32 memberMultiplier = barset.Multiplier*member.Multiplier;
                Int32 memberNoOfBars = barset.Quantity;
                if(numberOfTaperedBarsToAdd > 0) {
                    // Every entry of taperedQtys is summed, which assumes it is non-null whenever
                    // tapered barmarks were passed.
                    foreach(Int32 qty in taperedQtys) {
                        memberNoOfBars += qty;
                    }
                }
                memberNoOfBars = memberNoOfBars*memberMultiplier;

                this.MmDataSet.ReleasedBarset.AddReleasedBarsetRow(barset.BarsetId, barset.JobNumber,
                                                               memberNoOfBars, release.ReleaseId,
                                                               release.ReleaseNumber);
            }


            /////////////////////////////////////////////////////////////////////////////
            // if Schedule Schedule exists, get the total lines.
            /////////////////////////////////////////////////////////////////////////////
            if(isDrawingSheetEmpty == false) {
                // Append path: every schedule line of this drawing sheet is read to find where the
                // next line goes.
                DataRow[] dr;
                String selectForLineNo =
                    string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", barset.DrawingSheetId, Constants.StrJobNumber);

                dr = this.MmDataSet.ScheduleLine.Select(selectForLineNo);
                if((dr != null) && (dr.Length >= 1)) {
                    foreach(MaterialDataSet.ScheduleLineRow scheduleLine in dr) {
                        // First pass: find the highest page number in use; it stays 0 when the
                        // sheet has no schedule lines.
                        if(maxPageNoInDB < scheduleLine.PageNo) {
                            maxPageNoInDB = scheduleLine.PageNo;
                        }
                    }
                }

                // if schedule Sheet has records get the total Lines.
                if(maxPageNoInDB > 0) {
                    // Second pass: find the highest LineNo and OrderedLineNo over all pages and
                    // count the lines on the highest page.
                    if(dr.Length != 0) {
                        foreach(MaterialDataSet.ScheduleLineRow scheduleLine in dr) {
                            if(maximumScheduleLineNo < scheduleLine.LineNo) {
                                maximumScheduleLineNo = scheduleLine.LineNo;
                            }

                            if(highestOrdredLineNo < scheduleLine.OrderedLineNo) {
                                highestOrdredLineNo = scheduleLine.OrderedLineNo;
                            }

                            if(maxPageNoInDB == scheduleLine.PageNo) {
                                countOfLinesInPage++;
                            }
                        }
                    }

                    // Decide in which page should the barset be added.
                    //       When lockschedulesheets is 1 and IsScheduleSheetLocked then create a new page
                    //       This is made if because the barsets backloading would take that long a time 
                    //       to detect which schedule sheet is locked &  decide which schedules sheet to
                    //       go in if the data is spread in many hundreds of schedule sheets.
                    if(IsAnyLineLocked(barset.DrawingSheetId, maxPageNoInDB)
                        && barsetIssueType == "Pagebreak"
                        || IsScheduleSheetLocked(barset.DrawingSheetId, maxPageNoInDB)
                        || (countOfLinesInPage >= this.ConfigLinesPerPage
                        && this.ConfigLinesPerPage != 0)) {
                        // Because && binds tighter than ||, a new page is started when the last
                        // page has a locked line and the issue type is "Pagebreak", when the last
                        // page's schedule sheet is locked, or when it already holds
                        // ConfigLinesPerPage lines. The count restarts at 1 for the barset's own
                        // line.
                        pageNo = maxPageNoInDB + 1;
                        countOfLinesInPage = 1;
                    } else if(countOfLinesInPage < this.ConfigLinesPerPage
                        || this.ConfigLinesPerPage == 0) {
                        // Otherwise the barset stays on the last page; with ConfigLinesPerPage 0
                        // pages never fill, so everything goes on the highest page.
                        pageNo = maxPageNoInDB;
                        countOfLinesInPage++;
                    }

                    // Numbers continue from the maxima over all pages; a highest LineNo of 40 and
                    // OrderedLineNo of 42 give 41 and 43.
                    newScheduleLineNo = maximumScheduleLineNo + 1;
                    newCurrentOrderedScheduleLineNo = highestOrdredLineNo + 1;
                } else {
                    pageNo = 1;
                    newScheduleLineNo = 1;
                    newCurrentOrderedScheduleLineNo = 1;
                }
            }
            #region SCHEDULE_SHEET_ROW
            // Schedule sheets are keyed by the page number written as invariant-culture text.
            scheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(barset.DrawingSheetId, barset.JobNumber, pageNo.ToString(CultureInfo.InvariantCulture));

            if(scheduleSheetRow == null) {
                // When a later page with a fixed size is started, any unused lines on the previous
                // page are padded with dummy lines so the new page starts on a page boundary.
                if(pageNo > 1 && ConfigLinesPerPage > 0) {

                    // Check for the scheduleline information of the previous page.
                    // Set the newScheduleLineNo to set the Position of the barset.

                    String selectForPageNo;
                    // The previous page's lines are sorted by OrderedLineNo, so the last element
                    // is the one with the highest ordered position.
                    selectForPageNo = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}'", barsetRow.JobNumber, barsetRow.DrawingSheetId, (pageNo - 1));

                    DataRow[] barsetsInScheduleSheetRows = this.MmDataSet.ScheduleLine.Select(selectForPageNo, "OrderedLineNo");
                    Int32 barsetsInScheduleSheetCount = 0;

                    if((barsetsInScheduleSheetRows != null) && (barsetsInScheduleSheetRows.Length != 0)) {
                        barsetsInScheduleSheetCount = barsetsInScheduleSheetRows.Length;

                        // With 25 lines per page and 20 lines on the previous page, 5 dummy lines
                        // go after its last ordered line. The line number is recomputed as the
                        // highest LineNo plus one, then both it and the ordered position move past
                        // the 5 inserted lines.
                        if((barsetsInScheduleSheetCount < this.ConfigLinesPerPage)
                            && barsetsInScheduleSheetCount > 0) {
                            var row = (MaterialDataSet.ScheduleLineRow)barsetsInScheduleSheetRows[barsetsInScheduleSheetCount - 1];

                            // Fix max line no in case scheduleline not available.
                            this.FindMaximumScheduleLineNo(barsetRow.DrawingSheetId, ref newScheduleLineNo);
                            newScheduleLineNo++;
                            this.InsertScheduleLine(barsetRow.DrawingSheetId, (row.OrderedLineNo + 1), (ConfigLinesPerPage - barsetsInScheduleSheetCount), "*CADSDUMMY*", 0, scheduleSheetRevision.RevisionLevel);

                            // Insert Dummy Schedule lines
                            newScheduleLineNo += (ConfigLinesPerPage - barsetsInScheduleSheetCount);
                            newCurrentOrderedScheduleLineNo += (ConfigLinesPerPage - barsetsInScheduleSheetCount);
                        }
                    }
                }
                // The new sheet row is filled positionally through ItemArray, so the values must
                // follow the ScheduleSheet column order exactly.
                scheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)this.MmDataSet.ScheduleSheet.NewRow();

                // Copy from the drawingSheet.
                String tempDrawingSheetUser = "";
                String tempDrawingSheetCheckedBy = "";

                String tempScheduleSheetDrawingSheetLockReason = "No reason";
                scheduleSheetRow.ItemArray = new Object[]{drawingSheetRow.CheckedBy,
                        Convert.ToDateTime(drawingSheetRow.CheckedDate),
                        barset.DrawingSheetId, tempDrawingSheetUser,
                        tempDrawingSheetCheckedBy, false, 0,
                        scheduleSheetRevision.IssueType, barset.JobNumber,
                        tempScheduleSheetDrawingSheetLockReason, drawingSheetRow.DrawnBy,
                        Convert.ToDateTime(drawingSheetRow.PreparedDate),
                        scheduleSheetRevision.RevisionLevel, pageNo.ToString(CultureInfo.InvariantCulture),
                        "", "", "", "", ""
                    };

                this.MmDataSet.ScheduleSheet.AddScheduleSheetRow(scheduleSheetRow);
            } else {
                // A sheet that already has a positive IssueStatus is set to 2 when a barset is
                // added to it; a status of 0 is left unchanged.
                if(scheduleSheetRow.IssueStatus > 0) {
                    scheduleSheetRow.IssueStatus = 2;
                }
            }
            #endregion
            #region SCHEDULE_LINE_ROW
            // Lines are found by LineNo. On the append path the number is new and a Barset line is
            // added at the chosen page and ordered position.
            MaterialDataSet.ScheduleLineRow scheduleLineRow = this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barset.DrawingSheetId, Constants.StrJobNumber, newScheduleLineNo);
            if(scheduleLineRow == null) {
                this.MmDataSet.ScheduleLine.AddScheduleLineRow(barset.DrawingSheetId, false, false, barset.JobNumber,
                    newScheduleLineNo,
                    (byte)ConstScheduleLineType.Barset, " ",
                    newCurrentOrderedScheduleLineNo, pageNo, -1, (byte)0, (byte)0);
            } else if(isDrawingSheetEmpty) {
                // In a reused locked-page slot the existing line is turned into a Barset line,
                // unpinned with -1 and its notes cleared.
                scheduleLineRow.LineType = (byte)ConstScheduleLineType.Barset;
                scheduleLineRow.PinnedLineNo = -1;
                scheduleLineRow.Notes = String.Empty;

                // Diagram lines are marked only when the found line sits at the ordered position
                // the slot search returned.
                if(newCurrentOrderedScheduleLineNo == scheduleLineRow.OrderedLineNo) {
                    if(isSheetIsInDiagramFormat) {
                        // Selects the three lines after the barset's position, e.g. 11 to 13 for
                        // position 10; only when all three exist are they marked as empty diagram
                        // lines.
                        String selectStatement = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND [OrderedLineNo] > {1} AND [OrderedLineNo] <= {2}", barset.DrawingSheetId, newCurrentOrderedScheduleLineNo, newCurrentOrderedScheduleLineNo + 3);
                        DataRow[] dataRows = this.MmDataSet.ScheduleLine.Select(selectStatement);
                        if((dataRows != null) && (dataRows.Length == 3)) {
                            scheduleLineRow.IsDiagramLine = true;
                            for(Int32 row = 0; row < 3; row++) {
                                var dataRow = (MaterialDataSet.ScheduleLineRow)dataRows[row];
                                dataRow.IsDiagramLine = true;
                                dataRow.LineType = (byte)ConstScheduleLineType.Empty;
                                dataRow.Notes = String.Empty;
                            }
                        }
                    }
                }
            }
            #endregion
            #region SCHEDULE_LINE_BARSET_ROW
            // The ScheduleLineBarset row ties the barset to its line and page; its revision fields
            // are set in the SCHEDULE_REVISION region.
            MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = this.MmDataSet.ScheduleLineBarset.AddScheduleLineBarsetRow(
                barset.Barmark, barset.BarsetId, barset.BarSupportSymbol,
                barset.Description, barset.DrawingSheetId, barset.GroupId,
                false, barset.IssueType,
                barset.JobNumber, newScheduleLineNo, barset.MemberId,
                barset.ModelName, barset.Multiplier, barset.NoOfSupports,
                barset.Quantity, barset.ReleaseId, barset.RevisionLevel,
                "", pageNo, barset.StageNo, barset.TypeOfRange, barset.BidItemId,
                barset.BidStructureId, barset.BillingCodeId, barset.Coupler1BidItemId,
                barset.Coupler2BidItemId, barset.Coupler1BillingCodeId,
                barset.Coupler2BillingCodeId, barset.HiddenMultiplier,
                barset.BarLabelNotes, barset.ExtraLabelNotes1, barset.ExtraLabelNotes2,
                barset.ExtraLabelNotes3, barset.ExtraLabelNotes4, barset.DisplaySpacing, barset.BarsetNumber);
            
            // Only the three tapered range types add further lines; every other type adds nothing
            // here.
            switch(typeOfRange) {
                case (int)MmEnums.RangeType.FourColBarLowerValTaperedDiffWithShort:
                case (int)MmEnums.RangeType.FourColBarHigherValTaperedDiffWithShort:
                case (int)MmEnums.RangeType.FourColBarValueQtyTaperedDiffWithShort: {


                    Int32 taperedBarCurrentNewLineNumber = 0;
                    if(numberOfTaperedBarsToAdd > 0) {
                        // With diagram lines the ordered position skips the three diagram
                        // positions and line numbers continue from the highest LineNo; otherwise
                        // tapered lines follow the barset's own line number.
                        if(isSheetIsInDiagramFormat) {
                            newCurrentOrderedScheduleLineNo += 3;
                            this.FindMaximumScheduleLineNo(barset.DrawingSheetId, ref taperedBarCurrentNewLineNumber);
                        } else {
                            taperedBarCurrentNewLineNumber = newScheduleLineNo;
                        }

                        // Each tapered barmark gets one schedule line and one TaperedBarset row,
                        // in the order left by SortForBarmarkSuffix.
                        for(Int32 taperedBarCount = 0; taperedBarCount < numberOfTaperedBarsToAdd; taperedBarCount++) {
                            // On the append path each tapered line counts toward page capacity.
                            // With 25 per page and the barset at count 24, the first tapered line
                            // makes 25 and the second moves to the next page with count 1.
                            if(isDrawingSheetEmpty == false) {
                                if(this.IsScheduleSheetLocked(barset.DrawingSheetId, pageNo) || (countOfLinesInPage >= this.ConfigLinesPerPage && this.ConfigLinesPerPage != 0)) {
                                    pageNo++;
                                    countOfLinesInPage = 1;
                                    // The next page's schedule sheet is found or created in the
                                    // same way as for the barset's own page.
                                    scheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(barset.DrawingSheetId, barset.JobNumber, pageNo.ToString(CultureInfo.InvariantCulture));
                                    if(scheduleSheetRow == null) {
                                        // This row must be added to the ScheduleSheet to denote
                                        // that this sheet is in use.
                                        scheduleSheetRow = (MaterialDataSet.ScheduleSheetRow) this.MmDataSet.ScheduleSheet.NewRow();
                                        //  Copy from the drawingSheet.
                                        const String tempDrawingSheetUser = "";
                                        const String tempDrawingSheetCheckedBy = "";

                                        const String tempScheduleSheetLockReason = "No reason";
                                        scheduleSheetRow.ItemArray = new Object[]{drawingSheetRow.CheckedBy,
                                            Convert.ToDateTime(drawingSheetRow.CheckedDate),
                                            barset.DrawingSheetId, tempDrawingSheetUser,
                                            tempDrawingSheetCheckedBy, false, 0,
                                            scheduleSheetRevision.IssueType, barset.JobNumber,
                                            tempScheduleSheetLockReason, drawingSheetRow.DrawnBy,
                                            Convert.ToDateTime(drawingSheetRow.PreparedDate),
                                            scheduleSheetRevision.RevisionLevel, pageNo.ToString(CultureInfo.InvariantCulture),
                                            "", "", "", "", ""
                                            };

                                        this.MmDataSet.ScheduleSheet.AddScheduleSheetRow(scheduleSheetRow);
                                    } else {
                                        if(scheduleSheetRow.IssueStatus > 0) {
                                            scheduleSheetRow.IssueStatus = 2;
                                        }
                                    }
                                } else if(countOfLinesInPage < this.ConfigLinesPerPage || this.ConfigLinesPerPage == 0) {
                                    countOfLinesInPage++;
                                }
                            }

                            Boolean fndSheetLineExistingInDb = false;
                            // In a reused slot the next ordered position may already have a line;
                            // its LineNo is taken over instead of a new number being allocated.
                            if(isDrawingSheetEmpty) {
                                String diagramLineWhereSelectStatement = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND OrderedLineNo='{2}'", barset.DrawingSheetId, Constants.StrJobNumber, (newCurrentOrderedScheduleLineNo + 1));
                                DataRow[] diagramDataRows = this.MmDataSet.ScheduleLine.Select(diagramLineWhereSelectStatement);
                                if((diagramDataRows != null) && (diagramDataRows.Length == 1)) {
                                    taperedBarCurrentNewLineNumber = ((MaterialDataSet.ScheduleLineRow)diagramDataRows[0]).LineNo;
                                    fndSheetLineExistingInDb = true;
                                }
                            }

                            if(!fndSheetLineExistingInDb) {
                                // With no existing line to reuse, the next line number is one past
                                // the previous tapered or barset line.
                                taperedBarCurrentNewLineNumber++;
                            }

                            // The ordered position moves on by one for each tapered barmark, so
                            // tapered lines follow the barset or its diagram lines.
                            newCurrentOrderedScheduleLineNo++;

                            MaterialDataSet.ScheduleLineRow scheduleLineRow1 = this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barset.DrawingSheetId, barset.JobNumber, taperedBarCurrentNewLineNumber);
                            // A missing line is added as a Barset line; an existing one is
                            // converted, unpinned and given a single-space note.
                            if(scheduleLineRow1 == null) {
                                this.MmDataSet.ScheduleLine.AddScheduleLineRow(barset.DrawingSheetId, false, false, barset.JobNumber, taperedBarCurrentNewLineNumber, (byte)ConstScheduleLineType.Barset, " ", newCurrentOrderedScheduleLineNo, pageNo, -1, (byte)0, (byte)0);
                            } else {
                                scheduleLineRow1.LineType = (byte)ConstScheduleLineType.Barset;
                                scheduleLineRow1.PinnedLineNo = -1;
                                scheduleLineRow1.Notes = " ";
                            }

                            // Quantity defaults to 1 when taperedQtys has fewer entries than
                            // taperedbms.
                            Int32 taperedQty = 1;
                            if((taperedQtys.Length - 1 >= taperedBarCount)) {
                                taperedQty = taperedQtys[taperedBarCount];
                            }

                            // Each TaperedBarset row links to the parent BarsetId and the barset's
                            // line, stores its own line number, and carries a 1-based sequence
                            // number.
                            this.MmDataSet.TaperedBarset.AddTaperedBarsetRow(taperedbms[taperedBarCount], barset.BarsetId, newScheduleLineNo, barset.DrawingSheetId, false, barset.JobNumber, taperedBarCurrentNewLineNumber, taperedQty, barset.ReleaseId, "", (taperedBarCount + 1), barset.TypeOfRange, barset.BidItemId, barset.BidStructureId, barset.BillingCodeId, barset.Coupler1BidItemId, barset.Coupler2BidItemId, barset.Coupler1BillingCodeId, barset.Coupler2BillingCodeId, barset.HiddenMultiplier, barset.BarLabelNotes, barset.ExtraLabelNotes1, barset.ExtraLabelNotes2, barset.ExtraLabelNotes3, barset.ExtraLabelNotes4, barset.DisplaySpacing, barset.BarsetNumber);
                        }
                    }
                }
                    break;
            }
            #endregion
            #region DRAWING_SHEET_REVISION
            // A next-level drawing sheet revision is only created when the sheet already has
            // revision rows. It is made once, and later barsets added at the same level find the
            // existing row.
            String selectDrawingSheetRevision = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", barset.DrawingSheetId, Constants.StrJobNumber);
            if(this.MmDataSet.DrawingSheetRevision.Select(selectDrawingSheetRevision).Length != 0) {

                // Get the existing drawing sheet revision
                MaterialDataSet.DrawingSheetRevisionRow drawingSheetRevisionRow =
                    this.MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(
                        drawingSheetRevision.DrawingSheetId,
                        drawingSheetRevision.JobNumber,
                        (Int16)(drawingSheetRevision.RevisionLevel + 1));


                if(drawingSheetRevisionRow == null) {
                    drawingSheetRevisionRow = (MaterialDataSet.DrawingSheetRevisionRow)this.MmDataSet.DrawingSheetRevision.NewRow();

                    // The revision mark and stage for the next level are worked out from the
                    // drawing sheet's IssueType.
                    drawingSheetRevision.RevisionMark = this.GetDrawingRevisionMark(drawingSheetRevision.DrawingSheetId, (drawingSheetRevision.RevisionLevel + 1), drawingSheetRow.IssueType);
                    drawingSheetRevision.RevisionStage = this.GetDrawingRevisionStage(drawingSheetRow.DrawingSheetId,
                                                                         drawingSheetRow.IssueType,
                                                                         (drawingSheetRevision.RevisionLevel + 1));

                    // Positional values must follow the DrawingSheetRevision column order; the
                    // revision level is the current level plus one and the date is today.
                    drawingSheetRevisionRow.ItemArray = new Object[]{null, drawingSheetRevision.DrawingSheetId,
                            "user", DateTime.Today,
                            drawingSheetRevision.IssueType, drawingSheetRevision.JobNumber,
                            null, (drawingSheetRevision.RevisionLevel + 1),
                            drawingSheetRevision.RevisionStage,
                            drawingSheetRevision.RevisionMark,
                            drawingSheetRevision.TotalWeight
                        };
                    this.MmDataSet.DrawingSheetRevision.AddDrawingSheetRevisionRow(drawingSheetRevisionRow);
                }
            }
            #endregion
            #region SCHEDULE_REVISION
            // Revision data is filled only when the schedule sheet has a current revision with a
            // non-empty JobNumber; otherwise the else branch leaves the barset unrevised.
            if(scheduleSheetRevision.JobNumber != null && scheduleSheetRevision.JobNumber.Length > 0) {
                // The current revision is read again for the chosen page only, because a
                // next-level row is kept per page.
                this.GetScheduleSheetCurrentRevision(barset.DrawingSheetId, pageNo.ToString(CultureInfo.InvariantCulture),
                                                     ref oldScheduleSheetRevision);
                if(oldScheduleSheetRevision.JobNumber != null && oldScheduleSheetRevision.JobNumber.Length > 0) {
                    MaterialDataSet.ScheduleRevisionRow scheduleSheetRevisionRow =
                        this.MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                            oldScheduleSheetRevision.DrawingSheetId,
                            oldScheduleSheetRevision.JobNumber,
                            (Int16)(oldScheduleSheetRevision.RevisionLevel + 1),
                            pageNo.ToString(CultureInfo.InvariantCulture));

                    // The next-level row for this page is created only once; barsets added later
                    // at the same level reuse it.
                    if(scheduleSheetRevisionRow == null) {
                        const String txtDescription = "Desc";
                        string txtEventCode = GetScheduleRevisionMark(oldScheduleSheetRevision.DrawingSheetId,
                                                                     (oldScheduleSheetRevision.RevisionLevel + 1), scheduleSheetRow.IssueType);
                        Int16 revisionStage  = GetSchduleRevisionStage(
                                oldScheduleSheetRevision.DrawingSheetId,
                                scheduleSheetRow.IssueType,
                                (oldScheduleSheetRevision.RevisionLevel + 1));

                        scheduleSheetRevisionRow = (MaterialDataSet.ScheduleRevisionRow)this.MmDataSet.ScheduleRevision.NewRow();
                        scheduleSheetRevisionRow.ItemArray = new Object[]{txtDescription, oldScheduleSheetRevision.DrawingSheetId,
                                "user", DateTime.Today, oldScheduleSheetRevision.IssueType,
                                oldScheduleSheetRevision.JobNumber, "RevEvent",
                                (Int16)(oldScheduleSheetRevision.RevisionLevel + 1),
                                revisionStage, txtEventCode,
                                pageNo.ToString(CultureInfo.InvariantCulture)
                            };
                        this.MmDataSet.ScheduleRevision.AddScheduleRevisionRow(scheduleSheetRevisionRow);
                    }
                }

                // Now that the page and line are known they are written onto the barset row,
                // replacing the values it was added with.
                barsetRow.IssueType = scheduleSheetRevision.IssueType;
                barsetRow.RevisionLevel = scheduleSheetRevision.RevisionLevel;
                barsetRow.SheetNo = pageNo;
                barsetRow.LineNo = newScheduleLineNo;

                scheduleLineBarsetRow.IssueType = scheduleSheetRevision.IssueType;
                // The schedule-line barset is marked at the next level; a current level of 2 gives
                // level 3 and the mark for level 3.
                scheduleLineBarsetRow.RevisionLevel = (Int16)(scheduleSheetRevision.RevisionLevel + 1);

                scheduleLineBarsetRow.RevisionMark =
                    this.GetScheduleRevisionMark(scheduleSheetRevision.DrawingSheetId,
                                                        (scheduleSheetRevision.RevisionLevel + 1),
                                                        scheduleSheetRow.IssueType);
            } else {
                // Unrevised sheet: the level is 0 and the issue type and mark are empty, while
                // page and line are still recorded.
                barsetRow.RevisionLevel = 0;
                barsetRow.IssueType = "";
                barsetRow.SheetNo = pageNo;
                barsetRow.LineNo = newScheduleLineNo;

                scheduleLineBarsetRow.IssueType = "";
                scheduleLineBarsetRow.RevisionLevel = 0;
                scheduleLineBarsetRow.RevisionMark = "";
            }
            #endregion
            //////////////////////////////////////////////////////////////////////////
            // Update issuestatus - DrawingSheet and ScheduleSheet(only if Changed)
            //////////////////////////////////////////////////////////////////////////
            if(drawingSheetRow != null) {
                // drawingSheetRow cannot be null here because a missing sheet threw at the start;
                // issued sheets are set to status 2.
                if(drawingSheetRow.IssueStatus > 0) {
                    drawingSheetRow.IssueStatus = 2;
                }

                if(scheduleSheetRow.IssueStatus > 0) {
                    scheduleSheetRow.IssueStatus = 2;
                }
            }

            // While IsUpdateInAction is true the changes stay only in the in-memory tables;
            // otherwise each changed table is written back in this order.
            if(this.IsUpdateInAction == false) {

                this.MmDataSet.UpdateDrawingSheetTable();

                this.MmDataSet.UpdateBarsetTable();

                this.MmDataSet.UpdateScheduleSheetTable();
                this.MmDataSet.UpdateScheduleRevisionTable();

                this.MmDataSet.UpdateScheduleLineTable();
                this.MmDataSet.UpdateScheduleLineBarsetTable();
                this.MmDataSet.UpdateTaperedBarsetTable();
                this.MmDataSet.UpdateBarsetScheduleSheetRevisionTable();

                this.MmDataSet.UpdateDrawingSheetRevisionTable();
                this.MmDataSet.UpdateReleasedBarsetTable();
            }
        }


        /////////////////////////////////////////////////////////////////////////////
        // Update the barset in the barsetTable of the MaterialDataSet.Both the
        // barsetTable and the scheduleLineBarset table are updated with new values.
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Update the barset in the barsetTable of the MaterialDataSet.Both the
        /// barsetTable and the scheduleLineBarset table are updated with new values.
        /// </summary>
        /// <param name="barsetId">
        /// The barset Id.
        /// </param>
        /// <param name="barset">
        /// The new barset to update.This barset has all the new values.
        /// </param>
        /// <param name="needsScheduleLine">
        /// To specify where the barset is moved to the history table, hence
        /// that current scheduleLine can be removed.
        /// </param>
        /// <param name="taperedbms">
        /// Tapered Barmarks
        /// </param>
        /// <param name="taperedQtys">
        /// Tapered qtys to go with the tapered barmarks
        /// </param>
        public void UpdateBarset(ref String barsetId, MmBarset barset,
                                 Boolean needsScheduleLine, String[] taperedbms, Int32[] taperedQtys) {
            // Forwards with true as the last argument; what that flag does is decided in the
            // six-parameter overload.
            UpdateBarset(ref barsetId, barset, needsScheduleLine, taperedbms, taperedQtys, true);
        }
        #endregion
    }
}
