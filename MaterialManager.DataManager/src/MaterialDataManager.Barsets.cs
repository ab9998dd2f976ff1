/*
 * Reads and edits bar sets held in the shared MmDataSet, always scoped to the current JobFilter.
 * UpdateBarsetInfo compares the new MmBarset with the stored rows and then takes one of four
 * paths. It passes the work to UpdateBarset when a revision is needed or when only billing fields
 * of a combined bar changed. It passes the work to AddBarset when the id is unknown. Otherwise it
 * overwrites the Barset, ScheduleLineBarset, TaperedBarset and ReleasedBarset rows in place and
 * pushes those four tables through the dataset's Update methods. The retrieval methods go the
 * other way: they fill MmBarset objects from the Barset row, take ReleaseId from the matching
 * ScheduleLineBarset row, and, for tapered range types, list tapered rows after the standard
 * barset at index 0.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using MaterialManager.DataManager;


namespace MaterialManager.DataManager {
    public partial class MaterialDataManager
    {
        #region Bar set

        /// <summary>
        /// Method to update the bar set according to certain properties
        /// </summary>
        /// <param name="BarsetId">Id of the barset to bee updated</param>
        /// <param name="barset">New bar set</param>
        /// <param name="taperedbms">If bar set is a tapered bar, barmarks of the tapered bars.</param>
        /// <param name="taperedQtys">If bar set is a tapered bar, quantities of the tapered bars.</param>
        /// <param name="updateRevision">If revision should be updated, true, otherwise false</param>
        public void UpdateBarsetInfo(ref string BarsetId, MmBarset barset, string[] taperedbms, int[] taperedQtys, bool updateRevision)
        {
            // These two flags pick the outcome. revisionNeeded sends the whole update to
            // UpdateBarset as a revision. needToUpdateReceiptDetail sends it to the UpdateBarset
            // overload whose last argument is false. With neither set, the rows are edited in
            // place.
            bool revisionNeeded = false;
            bool needToUpdateReceiptDetail = false;
            // When the caller asks for a revision, no comparison is done: everything goes to
            // UpdateBarset with the revision flag set, and nothing below runs.
            if (updateRevision)
            {
                UpdateBarset(ref BarsetId, barset, true, taperedbms, taperedQtys);
                return;
            }
            // This holds the number of non-struck tapered rows found. It stays 0 unless the
            // tapered check below runs, and it later decides whether the passed tapered quantities
            // are added into the released quantity.
            int taperedQty = 0;
            // The lookup is by id within the current job. A missing row means the id is new, and
            // the final else branch adds the barset instead of updating it.
            MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(BarsetId, JobFilter);
            if (barsetRow != null)
            {
                // Validation runs only for existing rows. A missing drawing sheet, barmark, member
                // or release throws before any row is touched.
                if (!AreBarsetPropertiesValid(barset))
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "One or more properties assigned to the bar set are not correct.Bar set can not be updated this time."));
                }
                // A change of range type or drawing sheet forces a revision, and either one skips
                // both the combined-bar check and the tapered check below.
                if (barsetRow.TypeOfRange != barset.TypeOfRange)
                {
                    revisionNeeded = true;
                }
                #region Check revision for type of range

                if (barsetRow.DrawingSheetId != barset.DrawingSheetId)
                {
                    revisionNeeded = true;
                }
                if (!revisionNeeded)
                {
                    #region Check revision for combined bars
                    // The schedule line is found with the stored row's sheet, job and line number,
                    // so it is the line the barset currently sits on.
                    MaterialDataSet.ScheduleLineRow scheduleLineRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);
                    // IsCombinedBar gets the new DrawingSheetId. That equals the stored one here,
                    // because a sheet change would already have set revisionNeeded.
                    if (scheduleLineRow != null && this.IsCombinedBar(barset.DrawingSheetId, scheduleLineRow.LineNo, scheduleLineRow.LineType))
                    {
                        // The link row is needed for its ReleaseId. Without it, the combined-bar
                        // checks are skipped and the update carries on toward the in-place path.
                        MaterialDataSet.ScheduleLineBarsetRow scbsrow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetRow.BarsetId, barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);
                        if (scbsrow != null)
                        {
                            // On a combined bar, a new barmark, member or release needs a
                            // revision; the release is compared with the link row's value.
                            // Otherwise, a change in any bid, structure or billing code field
                            // (including both couplers) needs only the receipt detail path.
                            // Changes to any other field fall through to the in-place update.
                            if (barsetRow.Barmark != barset.Barmark || barsetRow.MemberId != barset.MemberId || scbsrow.ReleaseId != barset.ReleaseId)
                            {
                                revisionNeeded = true;
                            }
                            else if(barsetRow.BidItemId!=barset.BidItemId || barsetRow.BidStructureId!=barset.BidStructureId ||
                            barsetRow.BillingCodeId!=barset.BillingCodeId || barsetRow.Coupler1BidItemId!=barset.Coupler1BidItemId ||
                            barsetRow.Coupler2BidItemId!=barset.Coupler2BidItemId || barsetRow.Coupler1BillingCodeId!=barset.Coupler1BillingCodeId ||
                            barsetRow.Coupler2BillingCodeId!=barset.Coupler2BillingCodeId )
                            {
                                needToUpdateReceiptDetail = true;
                            }
                        }
                    }
                    #endregion
                    #region Check revision for taper bars
                    // For the three range codes that carry tapered rows, and only while no
                    // revision is pending, the non-struck tapered rows of this barset are
                    // rewritten in place.
                    if ((barset.TypeOfRange == "3" || barset.TypeOfRange=="12" ||barset.TypeOfRange=="13") && !revisionNeeded)
                    {
                        // The job and id pass through DoubleQuotes before being placed inside
                        // single quotes. IsStriked is compared with the text form of false.
                        string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BarsetId='{1}' AND IsStriked='{2}'", DoubleQuotes(JobFilter), DoubleQuotes(BarsetId), false);
                        MaterialDataSet.TaperedBarsetRow[] taperedbars = (MaterialDataSet.TaperedBarsetRow[])MmDataSet.TaperedBarset.Select(filter);
                        // Recorded before the count check, so it is nonzero whenever stored
                        // tapered rows exist, even if the counts then differ.
                        taperedQty = taperedbars.Length;
                        try
                        {
                            // New barmarks are matched to stored rows by position, so the counts
                            // must be equal. For example, two stored rows and three barmarks set
                            // revisionNeeded and leave the rows unchanged. taperedQtys must be at
                            // least as long as taperedbms, or the indexing throws and is wrapped
                            // below.
                            if (taperedbms.Length == taperedbars.Length)
                            {
                                int j = 0;
                                // Which barmark and quantity land on which row depends on the
                                // order in which Select returns the rows; j walks both arrays in
                                // step.
                                foreach (MaterialDataSet.TaperedBarsetRow trow in taperedbars)
                                {
                                    trow.Barmark = taperedbms[j];
                                    trow.Quantity = taperedQtys[j++];
                                    // Each tapered row also takes the parent's sheet, job, range
                                    // type, billing fields and label notes, so the tapered rows
                                    // keep matching the barset they belong to.
                                    trow.DrawingSheetId = barset.DrawingSheetId;
                                    trow.JobNumber = barset.JobNumber;
                                    //Update release id.
                                    trow.ReleaseId = barset.ReleaseId;
                                    trow.TypeOfRange = barset.TypeOfRange;
                                    trow.BidItemId = barset.BidItemId;
                                    trow.BidStructureId = barset.BidStructureId;
                                    trow.BillingCodeId = barset.BillingCodeId;
                                    trow.Coupler1BidItemId = barset.Coupler1BidItemId;
                                    trow.Coupler2BidItemId = barset.Coupler2BidItemId;
                                    trow.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
                                    trow.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
                                    trow.HiddenMultiplier = barset.HiddenMultiplier;
                                    trow.BarLabelNotes = barset.BarLabelNotes;
                                    trow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
                                    trow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
                                    trow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
                                    trow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
                                    trow.DisplaySpacing = trow.DisplaySpacing;
                                    trow.BarsetNumber = trow.BarsetNumber;
                                }
                            }
                            else
                            {
                                // A count mismatch only sets the flag. The tapered rows stay
                                // untouched, and UpdateBarset handles the change as a revision.
                                revisionNeeded = true;
                            }
                        }
                        catch (System.Exception e)
                        {
                            // Any failure while writing the tapered rows, including a null array
                            // or an index past the end of taperedQtys, is rethrown as MmException
                            // with the original as the inner exception.
                            throw new MmException(string.Format(CultureInfo.InvariantCulture, "Error in updating bar set to the schedule."), e);
                        }
                    }
                    #endregion

                }
                #endregion
                // Reached only when neither flag is set. The existing rows are overwritten in
                // place, and no revision is made.
                if (!revisionNeeded &&!needToUpdateReceiptDetail)//Update barset, schedule line and release
                {
                    // The link row is found with the new sheet and the stored LineNo. If no link
                    // exists, the method throws instead of updating the Barset row alone.
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(BarsetId, barset.DrawingSheetId, JobFilter, barsetRow.LineNo);
                    if (scheduleLineBarsetRow != null)
                    {
                        try
                        {
                           
                            #region Barset Data Table
                            // These writes happen before the released-row part. If a later step
                            // throws, these changes remain in the in-memory rows, but the four
                            // table updates at the end do not run.
                            barsetRow.Barmark = barset.Barmark;
                            barsetRow.BarsetId = barset.BarsetId;
                            barsetRow.BarSupportSymbol = barset.BarSupportSymbol;
                            barsetRow.Description = barset.Description;
                            barsetRow.DrawingSheetId = barset.DrawingSheetId;
                            barsetRow.GroupId = barset.GroupId;
                            barsetRow.JobNumber = barset.JobNumber;
                            barsetRow.LockedReason = barset.LockedReason;
                            barsetRow.MemberId = barset.MemberId;
                            barsetRow.ModelName = barset.ModelName;
                            barsetRow.Multiplier = barset.Multiplier;
                            barsetRow.NoOfSupports = barset.NoOfSupports;
                            barsetRow.Quantity = barset.Quantity;
                            barsetRow.TypeOfRange = barset.TypeOfRange;
                            barsetRow.StageNo = barset.StageNo;
                            barsetRow.UniqueId = barset.UniqueId;
                            barsetRow.IsIncomplete = barset.IsIncomplete;
                            barsetRow.BidItemId = barset.BidItemId;
                            barsetRow.BidStructureId = barset.BidStructureId;
                            barsetRow.BillingCodeId = barset.BillingCodeId;
                            barsetRow.Coupler1BidItemId = barset.Coupler1BidItemId;
                            barsetRow.Coupler2BidItemId = barset.Coupler2BidItemId;
                            barsetRow.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
                            barsetRow.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
                            barsetRow.HiddenMultiplier = barset.HiddenMultiplier;
                            barsetRow.BarLabelNotes = barset.BarLabelNotes;
                            barsetRow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
                            barsetRow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
                            barsetRow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
                            barsetRow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
                            barsetRow.DisplaySpacing = barset.DisplaySpacing;
                            barsetRow.BarsetNumber = barset.BarsetNumber;
                            #endregion

                            #region Scheduleline Barsets Table
                            // The schedule-line link keeps its own copy of the same fields plus
                            // ReleaseId. GetBarset and GetTaperedBarsets read the barset's release
                            // from here.
                            scheduleLineBarsetRow.Barmark = barset.Barmark;
                            scheduleLineBarsetRow.BarsetId = barset.BarsetId;
                            scheduleLineBarsetRow.BarSupportSymbol = barset.BarSupportSymbol;
                            scheduleLineBarsetRow.Description = barset.Description;
                            scheduleLineBarsetRow.DrawingSheetId = barset.DrawingSheetId;
                            scheduleLineBarsetRow.GroupId = barset.GroupId;
                            scheduleLineBarsetRow.MemberId = barset.MemberId;
                            scheduleLineBarsetRow.ModelName = barset.ModelName;
                            scheduleLineBarsetRow.Multiplier = barset.Multiplier;
                            scheduleLineBarsetRow.NoOfSupports = barset.NoOfSupports;
                            scheduleLineBarsetRow.Quantity = barset.Quantity;
                            scheduleLineBarsetRow.ReleaseId = barset.ReleaseId;
                            scheduleLineBarsetRow.StageNo = barset.StageNo;
                            scheduleLineBarsetRow.TypeOfRange = barset.TypeOfRange;
                            scheduleLineBarsetRow.BidItemId = barset.BidItemId;
                            scheduleLineBarsetRow.BidStructureId = barset.BidStructureId;
                            scheduleLineBarsetRow.BillingCodeId = barset.BillingCodeId;
                            scheduleLineBarsetRow.Coupler1BidItemId = barset.Coupler1BidItemId;
                            scheduleLineBarsetRow.Coupler2BidItemId = barset.Coupler2BidItemId;
                            scheduleLineBarsetRow.Coupler1BillingCodeId = barset.Coupler1BillingCodeId;
                            scheduleLineBarsetRow.Coupler2BillingCodeId = barset.Coupler2BillingCodeId;
                            scheduleLineBarsetRow.HiddenMultiplier = barset.HiddenMultiplier;
                            scheduleLineBarsetRow.BarLabelNotes = barset.BarLabelNotes;
                            scheduleLineBarsetRow.ExtraLabelNotes1 = barset.ExtraLabelNotes1;
                            scheduleLineBarsetRow.ExtraLabelNotes2 = barset.ExtraLabelNotes2;
                            scheduleLineBarsetRow.ExtraLabelNotes3 = barset.ExtraLabelNotes3;
                            scheduleLineBarsetRow.ExtraLabelNotes4 = barset.ExtraLabelNotes4;
                            scheduleLineBarsetRow.DisplaySpacing = barset.DisplaySpacing;
                            scheduleLineBarsetRow.BarsetNumber = barset.BarsetNumber;
                            #endregion
                            #region ReceiptDetail Table
                            // The released row is looked up by job and the original BarsetId. It
                            // is changed only when exactly one row matches; zero or several
                            // matches leave released data alone.
                            string bsFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BarsetId='{1}'", DoubleQuotes(barset.JobNumber), DoubleQuotes(BarsetId));
                            DataRow[] releaseRows = MmDataSet.ReleasedBarset.Select(bsFilter);
                            MaterialDataSet.ReleasedBarsetRow releaseRow = null;
                            if (releaseRows != null && releaseRows.Length == 1)
                            {
                               releaseRow = (MaterialDataSet.ReleasedBarsetRow) releaseRows[0];
                            }
                            // GetMember fills this object by reference for the new MemberId, and
                            // its Multiplier scales the released total.
                            MmMember member = new MmMember();
                            GetMember(ref member, barset.MemberId);
                            // Total = (barset quantity + each tapered quantity) × barset
                            // multiplier × member multiplier. Example: quantity 4, tapered
                            // quantities 2 and 3, barset multiplier 2 and member multiplier 5 give
                            // (4+2+3)×2×5 = 90. With no tapered rows the same figures give 4×2×5 =
                            // 40.
                            int mult = barset.Multiplier * member.Multiplier;
                            int occ = barset.Quantity;
                            // Tapered quantities are added only when stored non-struck tapered
                            // rows were found, so for other range types the passed quantities are
                            // ignored.
                            if (taperedQty > 0)
                            {
                                foreach (int i in taperedQtys)
                                {
                                    occ = i + occ;
                                }
                            }
                            occ = occ * mult;
                            if (releaseRow != null)
                            {
                                // The quantity is written whether or not the release changes.
                                releaseRow.Quantity = occ;
                            }
                            //Update release id.
                            if (releaseRow != null && releaseRow.ReleaseId != barset.ReleaseId)
                            {
                                // The release number and id are copied only when the new release
                                // differs from the released row's and GetRelease finds it. A
                                // ReleaseId of 0 after the call is taken as not found, and the old
                                // release is kept.
                                MmMaterialRelease release = new MmMaterialRelease();
                                GetRelease(barset.ReleaseId, ref release);
                                if (release.ReleaseId != 0)
                                {
                                    releaseRow.ReleaseNumber = release.ReleaseNumber;
                                    releaseRow.ReleaseId = release.ReleaseId;
                                }
                            }
                            #endregion


                        }
                        catch (System.Exception e)
                        {
                            throw new MmException(string.Format(CultureInfo.InvariantCulture, "Error in updating bar set to the schedule."), e);
                        }
                    }
                    else
                    {
                        throw new MmException(string.Format(CultureInfo.InvariantCulture, "Can't update the schedule for Bar set with Barmark {0}.", barset.Barmark));
                    }
                }
                else if (revisionNeeded)
                {
                    // The revision path hands everything, including table writes, to UpdateBarset
                    // and returns before the update block at the end.
                    UpdateBarset(ref BarsetId, barset, true, taperedbms, taperedQtys);
                    return;
                }
                else if (needToUpdateReceiptDetail) 
                {
                    // A billing-only change on a combined bar skips all of the in-place writes
                    // above and goes to the overload whose last argument is false.
                    UpdateBarset(ref BarsetId, barset, true, taperedbms, taperedQtys,false); //No need to update release as it is updated already
                    return;
                }

            }
            else
            {
                // An unknown id adds a new barset. AddBarset receives BarsetId by reference, so
                // the caller's variable may come back changed.
                AddBarset(barset, ref BarsetId, taperedbms, taperedQtys);
                return;
            }
            // While IsUpdateInAction is true, the edits stay only in the in-memory tables and none
            // of the four Update methods is called. Otherwise the tables are written in the order
            // Barset, ScheduleLineBarset, TaperedBarset, ReleasedBarset.
            if (!IsUpdateInAction)
            {
                if (!revisionNeeded)
                {
                    // update all data tables of singleton dataset with new record collection
                    this.MmDataSet.UpdateBarsetTable();
                    this.MmDataSet.UpdateScheduleLineBarsetTable();
                    this.MmDataSet.UpdateTaperedBarsetTable();
                    this.MmDataSet.UpdateReleasedBarsetTable();
                }
            }
        }

        /// <summary>
        /// Returns false if the barmark, member or release cannot be found for the current job, or
        /// if IsDrawingSheetExisting sets result to false. Every check runs even after one fails,
        /// and the last three can only turn result to false, never back to true.
        /// </summary>
        private bool AreBarsetPropertiesValid(MmBarset barset)
        {
            bool result = true;
            this.IsDrawingSheetExisting(barset.DrawingSheetId, ref result);
            MaterialDataSet.BarmarkTableRow barmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barset.Barmark, this.JobFilter);
            if (barmarkRow == null)
            {
                result = false;
            }
            MaterialDataSet.MemberRow memberRow = MmDataSet.Member.FindByJobNumberMemberIdModelNameUniqueId(this.JobFilter, barset.MemberId, barset.ModelName,"uniqueid");
            if (memberRow == null)
            {
                result = false;
            }
            MaterialDataSet.MaterialReleaseRow releaseRow = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(this.JobFilter, barset.ReleaseId);
            if (releaseRow == null)
            {
                result = false;
            }
            return result;
        }

        #endregion 

        #region Barset retrieval

        /// <summary>
        /// This method Gets barset for the specified id
        /// </summary>
        /// <param name="barsetId">Barset Id</param>
        /// <param name="barset">Barset</param>
        public void GetBarset(string barsetId, ref MmBarset barset)
        {
            // Fills the caller's MmBarset field by field from the Barset row, and throws
            // MmException when the id is not in the current job.
            MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, this.JobFilter);
            if (barsetRow != null)
            {
                // ReleaseId is not taken from the Barset row. It comes from the schedule-line link
                // found with the row's own sheet, job and line, and it is left as it was on the
                // passed object when no link exists.
                MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);
                if (scheduleLineBarsetRow != null)
                {
                    barset.ReleaseId = scheduleLineBarsetRow.ReleaseId;
                }
                barset.Barmark = barsetRow.Barmark;
                barset.BarsetId = barsetRow.BarsetId;
                barset.BarSupportSymbol = barsetRow.BarSupportSymbol;
                barset.Description = barsetRow.Description;
                barset.DrawingSheetId = barsetRow.DrawingSheetId;
                barset.GroupId = barsetRow.GroupId;
                barset.IsLocked = barsetRow.IsLocked;
                barset.IsStriked = barsetRow.IsStriked;
                barset.IssueType = barsetRow.IssueType;
                barset.JobNumber = barsetRow.JobNumber;
                barset.LockedReason = barsetRow.LockedReason;
                barset.MemberId = barsetRow.MemberId;
                barset.ModelName = barsetRow.ModelName;
                barset.Multiplier = barsetRow.Multiplier;
                barset.NoOfSupports = barsetRow.NoOfSupports;
                barset.Quantity = barsetRow.Quantity;
                barset.RevisionLevel = barsetRow.RevisionLevel;
                barset.StageNo = barsetRow.StageNo;
                barset.SheetNo = barsetRow.SheetNo;
                barset.UniqueId = barsetRow.UniqueId;
                barset.TypeOfRange = barsetRow.TypeOfRange;
                barset.LineNo = barsetRow.LineNo;
                barset.BidItemId = barsetRow.BidItemId;
                barset.BidStructureId = barsetRow.BidStructureId;
                barset.BillingCodeId = barsetRow.BillingCodeId;
                barset.Coupler1BidItemId = barsetRow.Coupler1BidItemId;
                barset.Coupler1BillingCodeId = barsetRow.Coupler1BillingCodeId;
                barset.Coupler2BidItemId = barsetRow.Coupler2BidItemId;
                barset.Coupler2BillingCodeId = barsetRow.Coupler2BillingCodeId;
                barset.HiddenMultiplier = barsetRow.HiddenMultiplier;
                barset.BarLabelNotes = barsetRow.BarLabelNotes;
                barset.ExtraLabelNotes1 = barsetRow.ExtraLabelNotes1;
                barset.ExtraLabelNotes2 = barsetRow.ExtraLabelNotes2;
                barset.ExtraLabelNotes3 = barsetRow.ExtraLabelNotes3;
                barset.ExtraLabelNotes4 = barsetRow.ExtraLabelNotes4;
                barset.DisplaySpacing = barsetRow.DisplaySpacing;
                barset.BarsetNumber = barsetRow.BarsetNumber;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Barset with ID {0} does not exist.", barsetId));
            }
        }

        /// <summary>
        /// This method checks for existence of the barset id
        /// </summary>
        /// <param name="bsId">Barset Id</param>
        public void IsBarsetExisting(string bsId, ref bool bsExists)
        {
            // bsExists is reset first, so a lookup miss always yields false whatever value the
            // caller passed in.
            bsExists = false;
            //Validate the barset in schedule
            MaterialDataSet.BarsetRow barsetRow = this.MmDataSet.Barset.FindByBarsetIdJobNumber(bsId, this.JobFilter);
            if (barsetRow != null)
            {
                bsExists = true;
            }
        }

        /// <summary>
        /// This method gets the first combined barset profile for the list
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet</param>
        /// <param name="lineNo">Line Number</param>
        /// <param name="barsetId">Barset Id</param>
        /// <param name="barset">Barset</param>
        public void GetFirstCombinedBarset(int drawingSheetId, int lineNo, string barsetId, ref MmBarset barset)
        {
            // barset is cleared at once, so callers get null whenever the link is missing or
            // struck, or this barset is not the first of its combined group.
            barset = null;
            MaterialDataSet.ScheduleLineBarsetRow firstbarsetrow = null;
            MaterialDataSet.ScheduleLineBarsetRow scBarsetRow = this.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, drawingSheetId, JobFilter, lineNo);
            if (scBarsetRow != null && !scBarsetRow.IsStriked)
            {
                // Siblings are the non-struck link rows that share job, sheet, member, release and
                // line with this one. Sorting by BarsetId makes "first" mean the lowest id in
                // string order.
                string filterBarsets = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND MemberId='{2}' AND ReleaseId='{3}' AND LineNo='{4}'  AND IsStriked = '{5}'", JobFilter, drawingSheetId, scBarsetRow.MemberId,
                    scBarsetRow.ReleaseId, scBarsetRow.LineNo, false);
                DataRow[] rows = this.MmDataSet.ScheduleLineBarset.Select(filterBarsets, "BarsetId");
                if (rows != null && rows.Length > 0)
                {
                    foreach (MaterialDataSet.ScheduleLineBarsetRow scBarset in rows)
                    {
                        // Every sibling shares sheet and line, so IsCombinedBar gets the same
                        // arguments each time: either the lowest BarsetId is taken or none is.
                        if (this.IsCombinedBar(scBarset.DrawingSheetId, scBarset.LineNo, 0))
                        {
                            firstbarsetrow = scBarset;
                            break;
                        }
                    }
                }
                // Only the first barset of a combined group gets a profile; the later members of
                // the group stay null.
                if (firstbarsetrow != null && firstbarsetrow.BarsetId == barsetId)
                {
                    // Quantity and multiplier come from the SchedulePageView row for the same job,
                    // sheet and line, and they override what GetBarset read.
                    string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'", firstbarsetrow.JobNumber, firstbarsetrow.DrawingSheetId, firstbarsetrow.LineNo);
                    DataRow[] combrows = this.MmDataSet.SchedulePageView.Select(filter);
                    if (combrows != null && combrows.Length == 1)
                    {
                        barset = new MmBarset();
                        MaterialDataSet.SchedulePageViewRow requiredRow = (MaterialDataSet.SchedulePageViewRow)combrows[0];
                        GetBarset(barsetId, ref barset);
                        barset.Quantity = (int)requiredRow.Qty;
                        // A Multi of "*" counts as multiplier 1. Any other text must parse as an
                        // invariant-culture integer, for example "3" gives 3, or int.Parse throws.
                        if (requiredRow.Multi == "*")
                        {
                            barset.Multiplier = 1;
                        }
                        else
                        {
                            barset.Multiplier = int.Parse(requiredRow.Multi, CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        // With zero or several view rows, GetBarset runs again for each row and
                        // the last row's quantity and multiplier win. With no rows, the result is
                        // an empty MmBarset, not null.
                        barset = new MmBarset();
                        foreach (MaterialDataSet.SchedulePageViewRow acrow in combrows)
                        {
                            GetBarset(barsetId, ref barset);
                            barset.Quantity = (int)acrow.Qty;
                            if (acrow.Multi == "*")
                            {
                                barset.Multiplier = 1;
                            }
                            else
                            {
                                barset.Multiplier = int.Parse(acrow.Multi, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Gets the taper barsets for the specified id. First element is always the standard barset,
        /// the rest are taper barsets (if exist)
        /// </summary>
        /// <param name="barsetId">Barset Id</param>
        /// <param name="taperedbars">Array containing the standard and tapered barsets.</param>
        public void GetTaperedBarsets(string barsetId, ref MmBarset[] taperedbars)
        {
            // Throws MmException, as GetBarset does, when the id is not in the current job.
            MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, JobFilter);
            if (barsetRow != null)
            {
                // rId stays 0 when no schedule-line link exists. Only the standard entry at index
                // 0 uses it; tapered entries take ReleaseId from their own rows.
                int rId = 0;
                MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);
                if (scheduleLineBarsetRow != null)
                {
                    rId = scheduleLineBarsetRow.ReleaseId;
                }
                // Only the three tapered range codes read TaperedBarset. Any other type gets a
                // one-element array that holds just the standard barset.
                if (barsetRow.TypeOfRange.Equals("3") || barsetRow.TypeOfRange.Equals("12") || barsetRow.TypeOfRange.Equals("13"))
                {
                    string filter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}' AND IsStriked='{2}'", DoubleQuotes(barsetId), JobFilter, false);
                    DataRow[] taperedRows = MmDataSet.TaperedBarset.Select(filter);
                    // Slot 0 is kept for the standard barset, so the array is one longer than the
                    // row count. For example, two tapered rows give length 3, with those rows at
                    // indices 1 and 2; no tapered rows give length 1.
                    taperedbars = new MmBarset[taperedRows.Length + 1];
                    if (taperedRows != null && taperedRows.Length > 0)
                    {
                        taperedbars = new MmBarset[taperedRows.Length + 1];
                        int i = 1;
                        foreach (MaterialDataSet.TaperedBarsetRow tbr in taperedRows)
                        {
                            // Per-bar fields such as barmark, line, release, quantity, billing,
                            // notes, spacing and number come from the tapered row. Shared fields
                            // such as member, sheet, multiplier and range type are copied from the
                            // parent Barset row.
                            taperedbars[i] = new MmBarset();
                            taperedbars[i].Barmark = tbr.Barmark;
                            taperedbars[i].BarsetId = tbr.BarsetId;
                            taperedbars[i].LineNo = tbr.LineNo;
                            taperedbars[i].ReleaseId = tbr.ReleaseId;
                            taperedbars[i].IsStriked = tbr.IsStriked;
                            taperedbars[i].Quantity = tbr.Quantity;
                            taperedbars[i].BidItemId = tbr.BidItemId;
                            taperedbars[i].BidStructureId = tbr.BidStructureId;
                            taperedbars[i].BillingCodeId = tbr.BillingCodeId;
                            taperedbars[i].Coupler1BidItemId = tbr.Coupler1BidItemId;
                            taperedbars[i].Coupler1BillingCodeId = tbr.Coupler1BillingCodeId;
                            taperedbars[i].Coupler2BidItemId = tbr.Coupler2BidItemId;
                            taperedbars[i].Coupler2BillingCodeId = tbr.Coupler2BillingCodeId;
                            taperedbars[i].HiddenMultiplier = tbr.HiddenMultiplier;
                            taperedbars[i].BarLabelNotes = tbr.BarLabelNotes;
                            taperedbars[i].ExtraLabelNotes1 = tbr.ExtraLabelNotes1;
                            taperedbars[i].ExtraLabelNotes2 = tbr.ExtraLabelNotes2;
                            taperedbars[i].ExtraLabelNotes3 = tbr.ExtraLabelNotes3;
                            taperedbars[i].ExtraLabelNotes4 = tbr.ExtraLabelNotes4;
                            taperedbars[i].DisplaySpacing = tbr.DisplaySpacing;
                            taperedbars[i].BarsetNumber = tbr.BarsetNumber;
                            taperedbars[i].BarSupportSymbol = barsetRow.BarSupportSymbol;
                            taperedbars[i].Description = barsetRow.Description;
                            taperedbars[i].DrawingSheetId = barsetRow.DrawingSheetId;
                            taperedbars[i].GroupId = barsetRow.GroupId;
                            taperedbars[i].IsLocked = barsetRow.IsLocked;
                            taperedbars[i].IssueType = barsetRow.IssueType;
                            taperedbars[i].JobNumber = barsetRow.JobNumber;
                            taperedbars[i].LockedReason = barsetRow.LockedReason;
                            taperedbars[i].MemberId = barsetRow.MemberId;
                            taperedbars[i].ModelName = barsetRow.ModelName;
                            taperedbars[i].Multiplier = barsetRow.Multiplier;
                            taperedbars[i].NoOfSupports = barsetRow.NoOfSupports;
                            taperedbars[i].RevisionLevel = barsetRow.RevisionLevel;
                            taperedbars[i].StageNo = barsetRow.StageNo;
                            taperedbars[i].TypeOfRange = barsetRow.TypeOfRange;
                            taperedbars[i++].UniqueId = barsetRow.UniqueId;
                        }
                    }
                }
                else
                {
                    taperedbars = new MmBarset[1];
                }

                if (taperedbars == null)
                {
                    return;
                }
                // Index 0 is filled last, from the Barset row itself, with the release taken from
                // the link row.
                taperedbars[0] = new MmBarset();
                taperedbars[0].Barmark = barsetRow.Barmark;
                taperedbars[0].BarsetId = barsetRow.BarsetId;
                taperedbars[0].LineNo = barsetRow.LineNo;
                taperedbars[0].ReleaseId = rId;
                taperedbars[0].IsStriked = barsetRow.IsStriked;
                taperedbars[0].BidItemId = barsetRow.BidItemId;
                taperedbars[0].BidStructureId = barsetRow.BidStructureId;
                taperedbars[0].BillingCodeId = barsetRow.BillingCodeId;
                taperedbars[0].Coupler1BidItemId = barsetRow.Coupler1BidItemId;
                taperedbars[0].Coupler1BillingCodeId = barsetRow.Coupler1BillingCodeId;
                taperedbars[0].Coupler2BidItemId = barsetRow.Coupler2BidItemId;
                taperedbars[0].Coupler2BillingCodeId = barsetRow.Coupler2BillingCodeId;
                taperedbars[0].HiddenMultiplier = barsetRow.HiddenMultiplier;
                taperedbars[0].BarLabelNotes = barsetRow.BarLabelNotes;
                taperedbars[0].ExtraLabelNotes1 = barsetRow.ExtraLabelNotes1;
                taperedbars[0].ExtraLabelNotes2 = barsetRow.ExtraLabelNotes2;
                taperedbars[0].ExtraLabelNotes3 = barsetRow.ExtraLabelNotes3;
                taperedbars[0].ExtraLabelNotes4 = barsetRow.ExtraLabelNotes4;
                taperedbars[0].DisplaySpacing = barsetRow.DisplaySpacing;
                taperedbars[0].BarsetNumber = barsetRow.BarsetNumber;
                taperedbars[0].BarSupportSymbol = barsetRow.BarSupportSymbol;
                taperedbars[0].Description = barsetRow.Description;
                taperedbars[0].DrawingSheetId = barsetRow.DrawingSheetId;
                taperedbars[0].GroupId = barsetRow.GroupId;
                taperedbars[0].IsLocked = barsetRow.IsLocked;
                taperedbars[0].IssueType = barsetRow.IssueType;
                taperedbars[0].JobNumber = barsetRow.JobNumber;
                taperedbars[0].LockedReason = barsetRow.LockedReason;
                taperedbars[0].MemberId = barsetRow.MemberId;
                taperedbars[0].ModelName = barsetRow.ModelName;
                taperedbars[0].Multiplier = barsetRow.Multiplier;
                taperedbars[0].NoOfSupports = barsetRow.NoOfSupports;
                taperedbars[0].Quantity = barsetRow.Quantity;
                taperedbars[0].RevisionLevel = barsetRow.RevisionLevel;
                taperedbars[0].StageNo = barsetRow.StageNo;
                taperedbars[0].TypeOfRange = barsetRow.TypeOfRange;
                taperedbars[0].UniqueId = barsetRow.UniqueId;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Barset with ID {0} does not exist.", barsetId));
            }
        }

        #endregion
    }
}
