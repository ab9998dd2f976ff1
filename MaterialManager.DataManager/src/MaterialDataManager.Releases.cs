//-----------------------------------------------------------------------------
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialManager.DataManager.Properties;
using System.Globalization;
//-----------------------------------------------------------------------------
namespace MaterialManager.DataManager
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Material Manager Data Manager Implementation
    /// </summary>
    //-----------------------------------------------------------------------------
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
		/// Adds Release.
		/// </summary>
		/// <param name="release">Release to be added.</param>
		/// <param name="releaseId">Release Id of the released added out parameter.</param>
		//-----------------------------------------------------------------------------
		public void AddRelease(MmMaterialRelease release, ref int releaseId, ref bool isReleaseUpdated, ref bool isOrderedDateMismatchWarningDisplayed)
        {
            // The lookup key depends on IsSubReleaseEnabled. Without sub-releases, JobNumber and
            // ReleaseNumber must be unique together. With sub-releases, SubRelease joins the key,
            // so one release number can appear once for each sub-release. The text values pass
            // through DoubleQuotes before they go into the DataTable filter expression.
            string filter = string.Empty;
            if(IsSubReleaseEnabled==false){
                filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND ReleaseNumber='{1}'", release.JobNumber, DoubleQuotes(release.ReleaseNumber)); 
            }else{
                filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND ReleaseNumber='{1}' AND SubRelease='{2}'", release.JobNumber, DoubleQuotes(release.ReleaseNumber), DoubleQuotes(release.SubRelease)); 
            }

            // The existing rows are searched before any id is taken. A duplicate therefore throws
            // before GetNextId or SetNextId is reached, and no row is created.
            MaterialDataSet.MaterialReleaseRow insertedRelease = null;
            MaterialDataSet.MaterialReleaseDataTable matReleaseDataTable = MmDataSet.MaterialRelease;
            DataRow[] releases = matReleaseDataTable.Select(filter);

            // Select returns every row that matches the filter. One match is enough to reject the
            // new release, and the message names the columns of the key that was used.
            if ((releases != null) && (releases.Length >= 1))
            {
                string errorMessage = string.Empty;
                if(IsSubReleaseEnabled==false){
                    errorMessage = string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, ReleaseNumber' is constrained to be unique.  Value '{0}, {1}' is already present.", release.JobNumber, release.ReleaseNumber);    
                }else{
                    errorMessage = string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, ReleaseNumber, SubRelease' is constrained to be unique.  Value '{0}, {1}, {2}' is already present.", release.JobNumber, release.ReleaseNumber, release.SubRelease);
                }
                throw new MmException(errorMessage);
            }

            //Geting releaseId
            long tempReleaseId = this.GetNextId("ReleaseId");

            //Set the release proper value
            int insertingRowNum = MmDataSet.MaterialRelease.Rows.Count + 1;
            int releaseUIIndex = MmDataSet.MaterialRelease.Rows.Count + 1;

            // Add Date Format Validation Before Inserting Date value
            DateTime orderedDateInCurrentLocaleFormat = DateTime.MinValue;
            // An ordered date that cannot be read does not stop the insert. The row is still added
            // with DateTime.MinValue as its ordered date, because the out value keeps that value
            // when conversion fails.
            bool isInvalidDate = false;
            if (!string.IsNullOrEmpty(release.OrderedDate))
            {
                if (!GetDateInCurrentLocaleFormat(release.OrderedDate, out orderedDateInCurrentLocaleFormat))
                {
                    // isOrderedDateMismatchWarningDisplayed is passed by reference. A caller that
                    // adds many releases with the same flag sees the warning box at most once, and
                    // the flag stays true for the later calls.
                    if (!isOrderedDateMismatchWarningDisplayed)
                    {
                        MessageBox.Show(DataManager.Properties.Resources.Warning_Releases_Mismatch_In_Ordered_Date_Format,
                            ProductName + " - Warning",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);
                        isOrderedDateMismatchWarningDisplayed = true;
                    }
                    isInvalidDate = true;
                }

                // After a successful parse, the date is written back through
                // GetFormattedOrderedDate. If that text differs from the input, ignoring case,
                // release.OrderedDate is replaced and isReleaseUpdated tells the caller that the
                // release passed in was changed.
                if (isInvalidDate == false)
                {
                    string orderedDateInCommonFormat = GetFormattedOrderedDate(orderedDateInCurrentLocaleFormat);
                    if (!release.OrderedDate.Equals(orderedDateInCommonFormat, StringComparison.InvariantCultureIgnoreCase))
                    {
                        release.OrderedDate = orderedDateInCommonFormat;
                        isReleaseUpdated = true;
                    }
                }
            }

            // A UIIndex of 0 counts as not set, and the count-based default from above is kept.
            if (release.UIIndex != 0)
                releaseUIIndex = release.UIIndex;

            // Only the core release fields come from the argument. All other columns are filled
            // with empty strings, DateTime.MinValue dates and false flags. The new id is cast from
            // the long returned by GetNextId to int.
            insertedRelease = matReleaseDataTable.AddMaterialReleaseRow(release.BidItem, release.ColorCode,
                release.CompanyId, insertingRowNum, release.IsOrdered, release.JobNumber, release.Name, orderedDateInCurrentLocaleFormat, (int)tempReleaseId,
                release.ReleaseNumber, release.SAC, release.UON, releaseUIIndex, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue,
                string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, false, false, string.Empty, release.ColorIndex, release.SubRelease);

            // The id counter is advanced, and the new id is handed back through the releaseId
            // reference, only when the typed add returned a row.
            if (insertedRelease != null)
            {
                this.SetNextId("ReleaseId");
                releaseId = insertedRelease.ReleaseId;
            }
            // While IsUpdateInAction is set, the table is not written here. The new row exists
            // only in the in-memory dataset until something else saves it.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
            }
        }


        /// <summary>
        /// /Method to get Date from string input of any format
        /// </summary>
        /// <param name="dateInDefaultFormat">date value as entered by user.</param>
        /// <param name="dateinCurrentFormat">Date value in the currentlocale format.</param>
        /// <returns>returns the conersion status.</returns>
        //-----------------------------------------------------------------------------
        private bool GetDateInCurrentLocaleFormat(string dateInDefaultFormat, out DateTime dateinCurrentFormat)
        {
            // The result is chosen from two readings of the text. The first is a manual
            // day/month/year split on '/'. The second is DateTime.TryParse under the current
            // culture. The day-first split wins whenever it gives a valid date.
            try
            {
                // The out value is set to MinValue first. Every path that returns false therefore
                // leaves the caller with DateTime.MinValue.
                dateinCurrentFormat = DateTime.MinValue;
                bool isConversionDone = false;
                if (string.IsNullOrEmpty(dateInDefaultFormat))
                {
                    return isConversionDone;
                }

                DateTime shortDateFormat = DateTime.MinValue;
                // The manual reading is tried only for exactly three '/' segments. A last segment
                // holding a time or a space, such as "15/03/2024 10:00", is left entirely to
                // TryParse.
                string[] dateSegments = dateInDefaultFormat.Split('/');
                if (dateSegments != null && dateSegments.Length == 3)
                {
                    string year = dateSegments[2];
                    if (!year.Contains(':') && !year.Contains(' '))
                    {
                        int date = Convert.ToInt32(dateSegments[0]);
                        int month = Convert.ToInt32(dateSegments[1]);
                        // Each segment is converted with Convert.ToInt32. DaysInMonth also needs a
                        // year from 1 to 9999. Text such as "1/2/0" makes DaysInMonth throw, and
                        // the catch below turns that into an MmException.
                        int yearInInt = Convert.ToInt32(year);
                        // A split that is no day-first date, such as a month-first date with its
                        // day above 12, is left to DateTime.TryParse below.
                        if (month >= 1 && month <= 12 && date >= 1 && date <= DateTime.DaysInMonth(yearInInt, month))
                        {
                            shortDateFormat = new DateTime(yearInInt, month, date);
                            isConversionDone = true;
                        }
                    }
                }

                DateTime longDateFormat = DateTime.MinValue;
                bool isLongDateConversionSuccess = false;
                // TryParse follows the current culture. The same text can therefore parse
                // differently, or not at all, on machines with different regional settings.
                if (DateTime.TryParse(dateInDefaultFormat, out longDateFormat))
                {
                    isLongDateConversionSuccess = true;
                }

                // Case with both readings valid. For "03/04/2024" under a month-first culture, the
                // split gives 3 April and TryParse gives 4 March. They differ, so the split's 3
                // April is returned. When both agree, the same date comes back either way.
                if (isConversionDone)
                {
                    if(isLongDateConversionSuccess)
                    {
                        if (shortDateFormat == longDateFormat)
                            dateinCurrentFormat = longDateFormat;
                        else
                            dateinCurrentFormat = shortDateFormat;
                        return true;
                    }
                }

                // Case with only the split valid. For "15/03/2024" under a month-first culture,
                // TryParse fails because 15 is no month, and the split's 15 March 2024 is
                // returned.
                if (isConversionDone && !isLongDateConversionSuccess)
                {
                    dateinCurrentFormat = shortDateFormat;
                    return true;
                }

                // Case with only TryParse valid. This covers text such as "March 15, 2024" or a
                // date with a time part, and TryParse's value is returned.
                if (!isConversionDone)
                {
                    if (isLongDateConversionSuccess)
                    {
                        dateinCurrentFormat = longDateFormat;
                        return true;
                    }
                }
                
                // False is reached only when neither reading produced a date.
                return false;
            }
            catch (Exception ex)
            {
                // Conversion errors, such as a non-numeric segment, are rethrown as MmException,
                // so callers see one exception type.
                throw new MmException(ex.Message, ex.InnerException);
            }
        }

      
        /// <summary>
        /// Updates the specified Release.
        /// </summary>
        /// <param name="release">Release to be updated.</param>
        /// <param name="releaseId">Release Id of the Release.</param>
        //-----------------------------------------------------------------------------
        public void UpdateRelease(MmMaterialRelease release, ref int releaseId)
        {
            try
            {
                // The row is found by the release's JobNumber and the releaseId passed in. If no
                // row exists, the release is added instead, further down.
                MaterialDataSet.MaterialReleaseRow Updatedrelease =MmDataSet.MaterialRelease.FindByJobNumberReleaseId(release.JobNumber, releaseId);

                // Null text fields are replaced with fixed placeholder strings before the row
                // lookup result is used. The placeholders are stored in the row, and they also
                // reach AddRelease when no row is found.
                if (release.Name == null) { release.Name = "ReleaseDescription"; }
                if (release.UON == null) { release.UON = "UniqueOrderNumber"; }
                if (release.SAC == null) { release.SAC = "SAC"; }
                if (release.BidItem == null) { release.BidItem = "BidItem"; }
                if (release.CompanyId == null) { release.CompanyId = "CompanyId"; }
                if (release.SubRelease == null) { release.SubRelease = "SubRelease"; }
                if (Updatedrelease != null)
                {
                    // The uniqueness check runs only when the release number really changes,
                    // compared without regard to case, and the new number is not empty. A change
                    // that affects only SubRelease is not checked here.
                    if (!Updatedrelease.ReleaseNumber.Equals(release.ReleaseNumber, StringComparison.InvariantCultureIgnoreCase)
                        && !string.IsNullOrEmpty(release.ReleaseNumber))
                    {
                        string filter = string.Empty;
                        if (IsSubReleaseEnabled == false)
                        {
                            filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND ReleaseNumber='{1}'", release.JobNumber, DoubleQuotes(release.ReleaseNumber));
                        }
                        else
                        {
                            filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND ReleaseNumber='{1}' AND SubRelease='{2}'", release.JobNumber, DoubleQuotes(release.ReleaseNumber), DoubleQuotes(release.SubRelease));
                        }

                        DataRow[] releases = MmDataSet.MaterialRelease.Select(filter);
                        // Any existing row with the new key blocks the update. The message shows
                        // both the old key and the requested key, and no field of the row has been
                        // changed at this point.
                        if ((releases != null) && (releases.Length >= 1))
                        {
                            string errorMessage = string.Empty;
                            if (IsSubReleaseEnabled == false)
                            {
                                errorMessage = string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, ReleaseNumber' is constrained to be unique.  Value '{0}, {1}' can not be updated to '{2} , {3}'.", Updatedrelease.JobNumber, Updatedrelease.ReleaseNumber, release.JobNumber, release.ReleaseNumber);
                            }
                            else
                            {
                                errorMessage = string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, ReleaseNumber, SubRelease' is constrained to be unique.  Value '{0}, {1}, {2}' can not be updated to '{3} , {4}, {5}'.", Updatedrelease.JobNumber, Updatedrelease.ReleaseNumber, Updatedrelease.SubRelease, release.JobNumber, release.ReleaseNumber, release.SubRelease);
                            }
                            throw new MmException(errorMessage);
                        }
                    }
                    // Fields are copied one by one into the found row. This includes JobNumber and
                    // ReleaseNumber, so the row can move to a new key.
                    Updatedrelease.Name = release.Name;
                    Updatedrelease.UON = release.UON;
                    Updatedrelease.SAC = release.SAC;
                    Updatedrelease.BidItem = release.BidItem;
                    Updatedrelease.SubRelease = release.SubRelease;
                    DateTime orderedDateInCurrentLocaleFormat = DateTime.MinValue;
                    // The return value of the conversion is not checked. A blank or unreadable
                    // ordered date stores DateTime.MinValue, which replaces any date the row held
                    // before.
                    if (!string.IsNullOrWhiteSpace(release.OrderedDate))
                    {
                        GetDateInCurrentLocaleFormat(release.OrderedDate, out orderedDateInCurrentLocaleFormat);
                    }
                   
                    Updatedrelease.OrderedDate = orderedDateInCurrentLocaleFormat;
                    Updatedrelease.ColorCode = release.ColorCode;
                    Updatedrelease.CompanyId = release.CompanyId;
                    Updatedrelease.IsOrdered = release.IsOrdered;
                    Updatedrelease.JobNumber = release.JobNumber;
                    Updatedrelease.ReleaseNumber = release.ReleaseNumber;

                    // A UIIndex of 0 keeps the row's current UI position, as in AddRelease.
                    if (release.UIIndex != 0)
                        Updatedrelease.UIIndex = release.UIIndex;

                    Updatedrelease.ColorIndex = release.ColorIndex;

                    if (IsSubReleaseEnabled == true)
                    {
                        Updatedrelease.SubRelease = release.SubRelease;
                    }
                }
                else
                {
                    // A release with no matching row goes to AddRelease with the same id
                    // reference. The method returns at once, so the save step below is not run
                    // from this path.
                    this.AddRelease(release, ref releaseId);
                    return;
                }

                // The table is written only when no batch update is in progress.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateMaterialReleaseTable();
                }
            }
            catch (Exception)
            {
                // Every exception, including the uniqueness MmException thrown above, is passed
                // on to the caller. No row is changed past the point of failure.
                throw;
            }
        }
        
        /// <summary>
        /// Sets additional properties of the release
        /// </summary>
        /// <param name="releaseId">Releaseid of the release</param>
        /// <param name="release">Release whose properties have added or changed.</param>
        //-----------------------------------------------------------------------------
        public void SetReleaseProperties(int releaseId, MmMaterialRelease release)
        {
            try
            {
                // The row is used without a null check. An unknown JobNumber or releaseId causes a
                // NullReferenceException, which the catch wraps in an MmException.
                MaterialDataSet.MaterialReleaseRow updateRelease = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(release.JobNumber, releaseId);

                // BidItem, ShippedFromJobInventory and SubContract are always overwritten. Every
                // other text property is copied only when it is not null, so a null in the release
                // keeps the value already stored in the row.
                updateRelease.BidItem = release.BidItem;
                if (release.Description1 != null) { updateRelease.Description1 = release.Description1; }
                if (release.Description2 != null) { updateRelease.Description2 = release.Description2; }
                if (release.SheetNumber != null) { updateRelease.SheetNumber = release.SheetNumber; }
                if (release.DisplayJobNumber != null) { updateRelease.DisplayJobNumber = release.DisplayJobNumber; }
                if (release.FabricationLocationCode != null) { updateRelease.FabricationLocationCode = release.FabricationLocationCode; }
                if (release.TagCode != null) { updateRelease.TagCode = release.TagCode; }
                if (release.TagColor != null) { updateRelease.TagColor = release.TagColor; }
                if (release.BarPaintColor != null) { updateRelease.BarPaintColor = release.BarPaintColor; }
                if (release.LocationOnTruck != null) { updateRelease.LocationOnTruck = release.LocationOnTruck; }
                if (release.PlacingTag != null) { updateRelease.PlacingTag = release.PlacingTag; }
                if (release.PreparedBy != null) { updateRelease.PreparedBy = release.PreparedBy; }
                if (release.ReleaseGroupCode != null) { updateRelease.ReleaseGroupCode = release.ReleaseGroupCode; }
                // The two requested dates go through Convert.ToDateTime before they are stored in
                // the row's date columns.
                if (release.RequestedFabricationDate != null) { DateTime dm = release.RequestedFabricationDate; updateRelease.RequestedFabricationDate = Convert.ToDateTime(release.RequestedFabricationDate); }
                if (release.RequestedShipDate != null) { DateTime dd = release.RequestedShipDate; updateRelease.RequestedShipDate = Convert.ToDateTime(release.RequestedShipDate); }
                updateRelease.ShippedFromJobInventory = release.ShippedFromJobInventory;
                updateRelease.SubContract = release.SubContract;
                if (release.FootNotes1 != null) { updateRelease.FootNotes1 = release.FootNotes1; }
                if (release.FootNotes2 != null) { updateRelease.FootNotes2 = release.FootNotes2; }
                if (release.FootNotes3 != null) { updateRelease.FootNotes3 = release.FootNotes3; }
                if (release.FootNotes4 != null) { updateRelease.FootNotes4 = release.FootNotes4; }
                if (release.DrawingSetNumber != null) { updateRelease.DrawingSetNumber = release.DrawingSetNumber; }
                // The table is saved at once only outside a batch update.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateMaterialReleaseTable();
                }
            }
            catch (Exception exp)
            {
                // Every failure, including a missing row, reaches the caller as an MmException
                // with the original exception as its inner exception.
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// Gets Release Properties of a release
        /// </summary>
        /// <param name="releaseId">releaseId of the release</param>
        /// <param name="release">Release Properties updtated for that release</param>
        //-----------------------------------------------------------------------------
        public void GetReleaseProperties(int releaseId, ref MmMaterialRelease release)
        {
            try
            {
                // The release is filled from the row with the same JobNumber and releaseId. It
                // must already carry its JobNumber, and a missing row ends up as an MmException
                // from the catch below.
                MaterialDataSet.MaterialReleaseRow updateRelease = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(release.JobNumber, releaseId);

                // Text properties are copied unconditionally, so values in the row overwrite
                // whatever the release held.
                release.BidItem = updateRelease.BidItem;
                release.Description1 = updateRelease.Description1;
                release.Description2 = updateRelease.Description2;
                release.SheetNumber = updateRelease.SheetNumber;
                release.DisplayJobNumber = updateRelease.DisplayJobNumber;
                release.FabricationLocationCode = updateRelease.FabricationLocationCode;
                release.TagCode = updateRelease.TagCode;
                release.TagColor = updateRelease.TagColor;
                release.BarPaintColor = updateRelease.BarPaintColor;
                release.LocationOnTruck = updateRelease.LocationOnTruck;
                release.PlacingTag = updateRelease.PlacingTag;
                release.PreparedBy = updateRelease.PreparedBy;
                release.ReleaseGroupCode = updateRelease.ReleaseGroupCode;
                // DateTime.MinValue in the row means no date was set. In that case the release
                // keeps its own requested fabrication and ship dates instead of receiving
                // MinValue.
                if (updateRelease.RequestedFabricationDate != DateTime.MinValue)
                    release.RequestedFabricationDate = updateRelease.RequestedFabricationDate;
                if (updateRelease.RequestedShipDate != DateTime.MinValue)
                    release.RequestedShipDate = updateRelease.RequestedShipDate;
                release.ShippedFromJobInventory = updateRelease.ShippedFromJobInventory;
                release.SubContract = updateRelease.SubContract;
                release.FootNotes1 = updateRelease.FootNotes1;
                release.FootNotes2 = updateRelease.FootNotes2;
                release.FootNotes3 = updateRelease.FootNotes3;
                release.FootNotes4 = updateRelease.FootNotes4;
                release.DrawingSetNumber = updateRelease.DrawingSetNumber;
            }
            catch (Exception exp)
            {
                // Errors are wrapped so that callers always see MmException from this method.
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// Deletes a release.
        /// </summary>
        /// <remarks>Set all the barsets of this release to removed release as well.</remarks>
        /// <param name="releaseId">ReleaseId of the release to be deleted.</param>
        //-----------------------------------------------------------------------------
        public void DeleteRelease(int releaseId)
        {
            try
            {
                // Deletion always looks in the current job given by Constants.StrJobNumber. An id
                // with no row in that job returns quietly without changing anything.
                MaterialDataSet.MaterialReleaseRow release = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId); 
                if (release == null)
                    return;

                // The UNASSIGNED release collects the bar sets of deleted releases, so it can
                // never be deleted itself. The check ignores case. This exception is passed on to
                // the caller.
                if (release.ReleaseNumber.ToLower(CultureInfo.InvariantCulture) == "unassigned")
                {
                    throw new MmException("Release with ReleaseNumber UNASSIGNED can not be deleted.");
                }

                // The matching rows of all three barset tables are collected before any change.
                // The same filter, on ReleaseId and the current job, selects from each table.
                MaterialDataSet.ReleasedBarsetDataTable releasedBarsetTable = MmDataSet.ReleasedBarset;
                string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId='{0}' AND JobNumber='{1}'", releaseId, Constants.StrJobNumber);
                DataRow[] matchingScheduleLineBarsets = MmDataSet.ScheduleLineBarset.Select(filter);
                DataRow[] matchingTaperedBarsets = MmDataSet.TaperedBarset.Select(filter);
                DataRow[] matchingReleasedBarsets = releasedBarsetTable.Select(filter);

                // DrawingFileIdFilter is converted to an int, and a non-numeric value throws. Only
                // when a schedule has been issued for that drawing file is each released barset
                // reloaded and saved through UpdateBarset with its release set to UNASSIGNED.
                if(IsAnyScheduleIssued(Convert.ToInt32(DrawingFileIdFilter, CultureInfo.InvariantCulture)) == true)
                {
                    MmBarset barset = null;
                    string[] tbarMarks = null;
                    int[] tbarLengths = null;
                    string newBarsetId = "";
                    if (matchingReleasedBarsets != null && matchingReleasedBarsets.Length != 0)
                    {
                        foreach (MaterialDataSet.ReleasedBarsetRow releasedBarsetRow in matchingReleasedBarsets)
                        {
                            // Each pass starts from a fresh barset and cleared tapered arrays.
                            // GetTaperedBarmarks therefore fills them only for the current barset.
                            barset = new MmBarset();
                            tbarMarks = null;
                            tbarLengths = null;
                            this.GetBarset(releasedBarsetRow.BarsetId, ref barset);
                            barset.ReleaseId = DataManager.MaterialDataManager.UNASSIGNED;
                            newBarsetId = barset.BarsetId;
                            this.GetTaperedBarmarks(newBarsetId, ref tbarMarks, ref tbarLengths);
                            // newBarsetId is passed by reference. Any id that UpdateBarset hands
                            // back is kept only until the next pass.
                            UpdateBarset(ref newBarsetId, barset, true, tbarMarks, tbarLengths);
                        }
                    }
                }

                // The reassignment is done directly in the rows whether or not a schedule was
                // issued. Every schedule-line, tapered and released barset row of the release
                // moves to UNASSIGNED, so none is left pointing at the deleted release.
                if (matchingScheduleLineBarsets != null && matchingScheduleLineBarsets.Length != 0)
                {
                    foreach (DataRow row in matchingScheduleLineBarsets)
                    {
                        ((MaterialDataSet.ScheduleLineBarsetRow)row).ReleaseId = DataManager.MaterialDataManager.UNASSIGNED;
                    }
                }

                if (matchingTaperedBarsets != null && matchingTaperedBarsets.Length != 0)
                {
                    foreach (DataRow row in matchingTaperedBarsets)
                    {
                        ((MaterialDataSet.TaperedBarsetRow)row).ReleaseId = DataManager.MaterialDataManager.UNASSIGNED;
                    }
                }


                if (matchingReleasedBarsets != null && matchingReleasedBarsets.Length != 0)
                {
                    foreach (DataRow row in matchingReleasedBarsets)
                    {
                        ((MaterialDataSet.ReleasedBarsetRow)row).ReleaseId = DataManager.MaterialDataManager.UNASSIGNED;
                    }
                }

                // The release row is marked deleted only after its barset rows have been
                // reassigned.
                release.Delete();
                if (!IsUpdateInAction)
                {
                    // The barset tables are written before the release table, so the rows already
                    // point at UNASSIGNED when the deletion is written. When IsUpdateInAction is
                    // set, all four changes stay in memory.
                    MmDataSet.UpdateTaperedBarsetTable();
                    MmDataSet.UpdateScheduleLineBarsetTable();
                    MmDataSet.UpdateReleasedBarsetTable();
                    MmDataSet.UpdateMaterialReleaseTable();
                }
            }
            catch (Exception)
            {
                // Every exception, including the refusal to delete UNASSIGNED, is passed on to
                // the caller. Any in-memory edits made before the failure remain.
                throw;
            }
        }

        /// <summary>
        /// Gets all the releases
        /// </summary>
        /// <param name="releases">Array of Release objects.</param>
        ///<param name="sortByUIIndex">Bool value for UI Index</param>
        //-----------------------------------------------------------------------------
        public void GetAllReleases([MarshalAs(UnmanagedType.SafeArray)] ref MmMaterialRelease[] releases, bool sortByUIIndex)
        {
            // OrderBy keeps table order for equal keys. Releases that share a UIIndex, or an unset
            // index, come back in the order of their rows.
            OrderedEnumerableRowCollection<MaterialDataSet.MaterialReleaseRow> orderedReleaseRows;
            if(sortByUIIndex==true)
            {
                // Here order by release id alone is not sufficient. For  the counter drawing, the release ids will be in the same order.
                // Counter drawing releases order has to follow the default order. Hence releaseid could not be a unique way for ordering
                orderedReleaseRows = MmDataSet.MaterialRelease.OrderBy((MaterialDataSet.MaterialReleaseRow releaseRow) => { return releaseRow.UIIndex; });
            }
            else
            {
                orderedReleaseRows = MmDataSet.MaterialRelease.OrderBy((MaterialDataSet.MaterialReleaseRow releaseRow) => { return releaseRow.ReleaseId; });
            }
            // The array is sized from the ordered sequence. An empty table gives an empty array,
            // not null.
            releases = new MmMaterialRelease[orderedReleaseRows.Count()];

            int index = 0;
            foreach (MaterialDataSet.MaterialReleaseRow row in orderedReleaseRows)
            {
                releases[index] = new MmMaterialRelease();
                releases[index].ReleaseNumber = row.ReleaseNumber;
                releases[index].Name = row.Name;
                releases[index].ColorCode = row.ColorCode;
                releases[index].UON = row.UON;
                releases[index].BidItem = row.BidItem;
                releases[index].CompanyId = row.CompanyId;
                // The stored ordered date is turned into text by GetFormattedOrderedDate, the same
                // helper AddRelease uses to normalize input.
                releases[index].OrderedDate = GetFormattedOrderedDate(row.OrderedDate);                 
                releases[index].SAC = row.SAC;
                releases[index].ReleaseId = row.ReleaseId;
                releases[index].JobNumber = row.JobNumber;
                releases[index].UIIndex = row.UIIndex;
               
                // The UNASSIGNED release gets only the core fields. The other releases also get
                // their extra properties from GetReleaseProperties, which relies on JobNumber
                // being set just above.
                if (row.ReleaseId != UNASSIGNED)
                {
                    this.GetReleaseProperties(row.ReleaseId, ref releases[index]);
                }
                // IsOrdered, ColorIndex and SubRelease are set after GetReleaseProperties, so that
                // call does not affect them.
                releases[index].IsOrdered = row.IsOrdered;
                releases[index].ColorIndex = row.ColorIndex;
                releases[index].SubRelease = row.SubRelease;

                index = index + 1;
            }
        }

        /// <summary>
        /// Gets all the releases
        /// </summary>
        /// <param name="releases">Array of Release objects.</param>
        //-----------------------------------------------------------------------------
        public void GetAllReleases([MarshalAs(UnmanagedType.SafeArray)] ref MmMaterialRelease[] releases)
        {
            // Without a sort choice, releases come back in ReleaseId order.
            GetAllReleases(ref releases, false);
        }

        /// <summary>
        /// This function is more of duplicate and is a duplicate of a code which is not updated.
        /// This function fetches all the releases which are ordered.
        /// </summary>
        /// <param name="orderedReleases">All the Released fetched </param>
        public void GetAllOrderedReleases(ref MmMaterialRelease[] orderedReleases)
        {
            // This overload sorts by ReleaseId, because it passes false for sortByUIIndex.
            GetAllOrderedReleases(ref orderedReleases, false);
        }

        /// <summary>
        /// This function is more of duplicate and is a duplicate of a code which is not updated.
        /// This function fetches all the releases which are ordered.
        /// </summary>
        /// <param name="orderedReleases">All the Released fetched </param>
        public void GetAllOrderedReleases(ref MmMaterialRelease[] orderedReleases, bool sortByUIIndex)
        {
            // All releases are loaded in the chosen order and then filtered. The ordered subset
            // keeps that order.
            MmMaterialRelease[] releases = null;
            this.GetAllReleases(ref releases, sortByUIIndex);
            ArrayList orderedReleaseList = new ArrayList();

            foreach (MmMaterialRelease release in releases)
            {
                if (release.IsOrdered)
                {
                    orderedReleaseList.Add(release);
                }
            }

            // When no release is ordered, orderedReleases is not assigned and keeps whatever the
            // caller passed in, for example null.
            if (orderedReleaseList.Count > 0)
            {
                orderedReleases = new MmMaterialRelease[orderedReleaseList.Count];
                for (int i = 0; i < orderedReleaseList.Count; i++)
                {
                    orderedReleases[i] = (MmMaterialRelease)orderedReleaseList[i];
                }
            }
        }

        /// <summary>
        ///  This function is more of duplicate and is a duplicate of a code which is not updated.
        ///  This function fetches all the releases which are unordered.
        /// </summary>
        /// <param name="unorderedReleases"></param>
        /// <returns>All the UnReleased fetched </returns>
        public void GetAllUnorderedReleases(ref MmMaterialRelease[] unorderedReleases)
        {
            // Unordered releases are always taken in UIIndex order, because true is passed for
            // sortByUIIndex.
            ArrayList unorderedReleaseList = new ArrayList();
            MmMaterialRelease[] releases = null;
            this.GetAllReleases(ref releases,true);
            
            foreach (MmMaterialRelease release in releases)
            {
                if (!(release.IsOrdered))
                {
                    unorderedReleaseList.Add(release);
                }
            }
            // When every release is ordered, unorderedReleases keeps its incoming value.
            if (unorderedReleaseList.Count > 0)
            {
                unorderedReleases = new MmMaterialRelease[unorderedReleaseList.Count];
                for (int i = 0; i < unorderedReleaseList.Count; i++)
                {
                    unorderedReleases[i] = (MmMaterialRelease)unorderedReleaseList[i];
                }
            }
        }

        /// <summary>
        /// Orders a release
        /// </summary>
        /// <param name="releaseId">releaseId of the release.</param>
        /// <param name="BidItem">Paramter BidItem of release.</param>
        /// <param name="UON">Parameter UniqueOrderNumber of release.</param>
        /// <param name="SAC">Parameter SAC of release.</param>
        //-----------------------------------------------------------------------------
        public void OrderRelease(int releaseId, string UON, [Optional] string productionSystem, [Optional] string outputFile, [Optional] string BidItem, [Optional] string SAC)
        {
            //update the material release records
            MaterialDataSet.MaterialReleaseRow updateRelease = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);
            // allRowsUpdated decides whether anything is saved. It turns false when the release is
            // missing or has no released barsets.
            bool allRowsUpdated = true;

            if (updateRelease != null)
            {
                // Ordering stamps the new UON and today's date, without a time, on the row, and
                // marks it ordered.
                updateRelease.UON = UON;
                updateRelease.OrderedDate = DateTime.Today;
                updateRelease.IsOrdered = true;

                // ReleaseStatus is set as soon as the release row exists, even if nothing is saved
                // afterwards.
                ReleaseStatus = true;
              
                MmReleasedBarset[] releaseBarsets = null;
                // The release's barsets are read from the ReleasedBarset table of the current job.
                this.GetAllReleasedBarsets(releaseId, ref releaseBarsets);

                if (releaseBarsets != null && releaseBarsets.Length != 0)
                {
                    DataRow[] matchingBarsets = null;
                    MaterialDataSet.BarsetDataTable barsetDataTable = this.MmDataSet.Barset;
                    string barsetFilter = "";

                    foreach (MmReleasedBarset releasedBarset in releaseBarsets)
                    {
                        // Each barset is looked up by id alone. Only the first match is locked,
                        // with the reason text "Release ordered".
                        barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", DoubleQuotes(releasedBarset.BarsetId));
                        matchingBarsets = barsetDataTable.Select(barsetFilter);
                        if (matchingBarsets != null && matchingBarsets.Length != 0)
                        {
                            MaterialDataSet.BarsetRow updateBarset = (MaterialDataSet.BarsetRow)matchingBarsets[0];
                            updateBarset.IsLocked = true;
                            updateBarset.LockedReason = "Release ordered";
                        }
                    }
                }
                else
                {
                    // A release without released barsets still has its row changed in memory. It
                    // is not written to the tables here.
                    allRowsUpdated = false;
                }

            }
            else
            {
                allRowsUpdated = false;
            }

            // Both tables are saved together, and only when the release and at least one barset
            // were found outside a batch update.
            if (allRowsUpdated && !IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
                MmDataSet.UpdateBarsetTable();
            }
        }

        //-----------------------------------------------------------------------------
		/// <summary>
        /// Orders a release
		/// </summary>
		/// <param name="releaseId">releaseId of the release.</param>
        /// <param name="release">MmMaterialRelease study.</param>
		/// <param name="BidItem">Paramter BidItem of release.</param>
		/// <param name="UON">Parameter UniqueOrderNumber of release.</param>
		/// <param name="SAC">Parameter SAC of release.</param>
		//-----------------------------------------------------------------------------
        public void OrderRelease(int releaseId, MmMaterialRelease release, string UON, [Optional] string productionSystem, [Optional] string outputFile, [Optional] string BidItem, [Optional] string SAC)
        {
            // This overload matches the one above, except that the ordered date comes from the
            // release argument.
            MaterialDataSet.MaterialReleaseRow updateRelease = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);
            bool allRowsUpdated = true;

            if (updateRelease != null)
            {
                updateRelease.UON = UON;

                // An empty OrderedDate falls back to today. Otherwise the text is parsed with the
                // short date pattern taken from resources.
                if (string.IsNullOrEmpty(release.OrderedDate))
                {
                    updateRelease.OrderedDate = DateTime.Today;
                }
                else
                {
                    var dateInfo = new DateTimeFormatInfo
                    {
                        ShortDatePattern = DataManager.Properties.Resources.Default_Date_Format_Release_Ordered
                    };

                    // DateTime.Parse throws on text that does not fit. Nothing here catches it, so
                    // the exception reaches the caller after UON has already been set on the row.
                    updateRelease.OrderedDate = DateTime.Parse(release.OrderedDate, dateInfo);
                }
                
                updateRelease.IsOrdered = true;

                // As in the other overload, ReleaseStatus is set whenever the release row exists.
                ReleaseStatus = true;

                MmReleasedBarset[] releaseBarsets = null;
                this.GetAllReleasedBarsets(releaseId, ref releaseBarsets);

                if (releaseBarsets != null && releaseBarsets.Length != 0)
                {
                    DataRow[] matchingBarsets = null;
                    MaterialDataSet.BarsetDataTable barsetDataTable = this.MmDataSet.Barset;
                    string barsetFilter = "";

                    foreach (MmReleasedBarset releasedBarset in releaseBarsets)
                    {
                        // Every released barset's Barset row is locked with the reason "Release
                        // ordered", again only the first match by id.
                        barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", DoubleQuotes(releasedBarset.BarsetId));
                        matchingBarsets = barsetDataTable.Select(barsetFilter);

                        if (matchingBarsets != null && matchingBarsets.Length != 0)
                        {
                            MaterialDataSet.BarsetRow updateBarset = (MaterialDataSet.BarsetRow)matchingBarsets[0];
                            updateBarset.IsLocked = true;
                            updateBarset.LockedReason = "Release ordered";
                        }
                    }
                }
                else
                {
                    // With no released barsets, the in-memory edits above are not saved by this
                    // call.
                    allRowsUpdated = false;
                }

            }
            else
            {
                allRowsUpdated = false;
            }

            // Saving follows the same rule as the first overload.
            if (allRowsUpdated && !IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
                MmDataSet.UpdateBarsetTable();
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// This method shoud be deprecated from Interface itself.
        /// </summary>
        /// <param name="releaseId"> release Id</param>
        /// <param name="outputFile"> out put file name</param>
        /// <param name="BidItem"> Bid item name</param>
        /// <param name="SAC">SAC name</param>
        public void OrderReleaseAuto(int releaseId, string outputFile, [Optional] string BidItem, [Optional] string SAC)
        {
        }


        /// <summary>
        /// Un orders a release.
        /// </summary>
        /// <param name="releaseId">ReleaseId of the release.</param>
        //-----------------------------------------------------------------------------
        public void UnorderRelease(int releaseId)
        {
            // Un-ordering clears only IsOrdered. UON and the ordered date stay on the row.
            MaterialDataSet.MaterialReleaseRow updateRelease = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);
            bool allRowsUpdated = true;

            if (updateRelease != null)
            {
                updateRelease.IsOrdered = false;
                ReleaseStatus = true;

                MmReleasedBarset[] releaseBarsets = null;
                this.GetAllReleasedBarsets(releaseId, ref releaseBarsets);

                // Every barset of the release is unlocked and given the reason "Release
                // un-ordered". A release with no barsets does not stop the save here.
                if (releaseBarsets != null && releaseBarsets.Length != 0)
                {
                    DataRow[] matchingBarsets = null;
                    MaterialDataSet.BarsetDataTable barsetDataTable = this.MmDataSet.Barset;
                    string barsetFilter = "";

                    foreach (MmReleasedBarset releasedBarset in releaseBarsets)
                    {
                        barsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", DoubleQuotes(releasedBarset.BarsetId));
                        matchingBarsets = barsetDataTable.Select(barsetFilter);
                        if (matchingBarsets != null && matchingBarsets.Length != 0)
                        {
                            MaterialDataSet.BarsetRow updateBarset = (MaterialDataSet.BarsetRow)matchingBarsets[0];
                            updateBarset.IsLocked = false;
                            updateBarset.LockedReason = "Release un-ordered";
                        }
                    }
                }
            }
            else
            {
                // Only a missing release row prevents the save.
                allRowsUpdated = false;
            }

            // The release and barset tables are written together when no batch update is active.
            if (allRowsUpdated && !IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
                MmDataSet.UpdateBarsetTable();
            }
        }

        /// <summary>
        /// Gets all the barsets under a release.
        /// </summary>
        /// <param name="releaseId">ReleaseId of the release.</param>
        /// <param name="releaseBarsets">Array of released barset objects.</param>
        //-----------------------------------------------------------------------------
        public void GetAllReleasedBarsets(int releaseId, ref MmReleasedBarset[] releaseBarsets)
        {
            // Only rows of the current job with the given ReleaseId are returned.
            MaterialDataSet.ReleasedBarsetDataTable releasedBarsetTable = MmDataSet.ReleasedBarset;

            string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId='{0}' AND JobNumber='{1}'", releaseId, Constants.StrJobNumber);

            DataRow[] rows = releasedBarsetTable.Select(filter);
            // When nothing matches, releaseBarsets is not assigned and keeps the value the caller
            // passed.
            if (rows != null && rows.Length != 0)
            {
                int index = 0;
                releaseBarsets = new MmReleasedBarset[rows.Length];

                foreach (MaterialDataSet.ReleasedBarsetRow row in rows)
                {
                    releaseBarsets[index] = new MmReleasedBarset();
                    releaseBarsets[index].ReleaseId = row.ReleaseId;
                    releaseBarsets[index].ReleaseNumber = row.ReleaseNumber;
                    releaseBarsets[index].BarsetId = row.BarsetId;
                    // The index is advanced on the last field set, so each row fills the next
                    // array slot in Select order.
                    releaseBarsets[index++].Quantity = row.Quantity;
                }
            }
        }

        /// <summary>
        /// Gets the Barset Schedule Revision for a particular BarsetId
        /// </summary>
        /// <param name="barsetId">BarsetId of the barset</param>
        /// <param name="barsetScheduleRevision">ScheduleRevision of the barset</param>
        //-----------------------------------------------------------------------------
        public void GetBarsetScheduleRevision(string barsetId, ref MmBarsetScheduleRevision barsetScheduleRevision)
        {
            MaterialDataSet.BarsetScheduleSheetRevisionDataTable revisionTable = MmDataSet.BarsetScheduleSheetRevision;
            // The barset id goes through DoubleQuotes before it is placed in the filter text.
            string filter = string.Format(CultureInfo.InvariantCulture, "BarsetId = '{0}'", DoubleQuotes(barsetId));

            DataRow[] rows = revisionTable.Select(filter);
            // The revision is filled only when exactly one row matches. Zero or several matches
            // leave barsetScheduleRevision as it was.
            if (rows != null && rows.Length == 1)
            {
                MaterialDataSet.BarsetScheduleSheetRevisionRow row = (MaterialDataSet.BarsetScheduleSheetRevisionRow)rows[0];
                barsetScheduleRevision.BarsetId = row.BarsetId;
                barsetScheduleRevision.DrawingSheetId = row.DrawingSheetId;
                barsetScheduleRevision.RevisionLevel = row.RevisionLevel;
                barsetScheduleRevision.IssueType = row.IssueType;
                barsetScheduleRevision.SheetNo = row.SheetNo;
            }
        }

        /// <summary>
        /// Checks whether any incomplete barset is under release.
        /// </summary>
        /// <param name="releaseId">Release to be checked.</param>
        /// <param name="dimFlag">flag to check for incomplete dim.</param>
        /// <param name="qtyFlag">flag to check for incomplete Qty.</param>
        //-----------------------------------------------------------------------------
        public void IsAnyIncompleteBarsetAtRelease(int releaseId, ref bool dimFlag, ref bool qtyFlag)
        {
            // Both flags start false, so a release without barsets reports no incomplete barset.
            dimFlag = false;
            qtyFlag = false;

            bool isAnaIncompleteBarset = false;

            // The released barsets of the release in the current job are the candidates.
            string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND ReleaseId='{1}'", Constants.StrJobNumber, releaseId);
            DataRow[] matchingReleasedBarsets = MmDataSet.ReleasedBarset.Select(filter);

            if (matchingReleasedBarsets != null && matchingReleasedBarsets.Length != 0)
            {
                for (int index = 0; index < matchingReleasedBarsets.Length; index++)
                {
                    MaterialDataSet.ReleasedBarsetRow releasedBarset = (MaterialDataSet.ReleasedBarsetRow)matchingReleasedBarsets[index];
                    // Rows with an empty BarsetId, and ids without a Barset row, are skipped.
                    if (!string.IsNullOrEmpty(releasedBarset.BarsetId))
                    {
                        MaterialDataSet.BarsetRow barset = MmDataSet.Barset.FindByBarsetIdJobNumber(releasedBarset.BarsetId, Constants.StrJobNumber);
                        // A barset counts only when it is incomplete and not striked. The first
                        // such barset ends the search.
                        if (barset != null && barset.IsIncomplete && !barset.IsStriked)
                        {
                            isAnaIncompleteBarset = true;
                            break;
                        }
                    }
                }
            }
            // The two flags always receive the same value. The check does not tell a dimension
            // problem apart from a quantity problem.
            dimFlag = qtyFlag = isAnaIncompleteBarset;
        }


        #region
        /// <summary>
        /// Gets All Release numbers of a job based on CustomSortID.
        /// </summary>
        /// <param name="releaseNumbers">Array of Release Number.</param>
        //-----------------------------------------------------------------------------
        public void GetReleaseNumbersByCustomOrder(out string[] releaseNumbers)
        {
            // releaseNumbers is always assigned. It starts as null and becomes an array once
            // Select returns.
            releaseNumbers = null;

            MaterialDataSet.MaterialReleaseDataTable materialReleaseDataTable = MmDataSet.MaterialRelease;
            string filter = null;
            string sortExpression = "CustomSortId";
            // A null filter selects every row, and the sort expression orders them by CustomSortId
            // ascending. The result can be cast to the typed row array.
            MaterialDataSet.MaterialReleaseRow[] rows = (MaterialDataSet.MaterialReleaseRow[])materialReleaseDataTable.Select(filter, sortExpression);
            if (rows != null)
            {
                // The array holds one release number for each row, in sort order. An empty table
                // gives an empty array.
                releaseNumbers = new string[rows.Length];
                for (int i = 0; i < rows.Length; ++i)
                {
                    MaterialDataSet.MaterialReleaseRow row = rows[i];
                    releaseNumbers[i] = row.ReleaseNumber;
                }
            }
        }

        /// <summary>
        /// Sets CustomOrderIds for Release Numbers of a job.
        /// </summary>
        /// <param name="releaseNumbers">Array of Release Number.</param>
        //-----------------------------------------------------------------------------
        public void SetCustomOrderIdsForReleaseNumbers(string[] releaseNumbers)
        {
            // A null array returns without saving. An empty array skips the loop but still reaches
            // the save step.
            if (releaseNumbers == null)
                return;

            if (releaseNumbers.Length != 0)
            {
                for (int index = 0; index < releaseNumbers.Length; index++)
                {
                    // Each name is matched within the current job. The name goes through
                    // DoubleQuotes, and the comparison follows the DataTable's case rules.
                    string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseNumber='{0}' AND JobNumber='{1}'", DoubleQuotes(releaseNumbers[index]), Constants.StrJobNumber);
                    MaterialDataSet.MaterialReleaseRow[] rows
                        = (MaterialDataSet.MaterialReleaseRow[])MmDataSet.MaterialRelease.Select(filter);

                    // Names that match no row, or several rows, get no sort id and keep their old
                    // one.
                    if (rows.Length == 1)
                    {
                        // The sort id is the array position plus one. For ["R2", "R1"], R2 gets 1
                        // and R1 gets 2, which GetReleaseNumbersByCustomOrder then returns in that
                        // order.
                        rows[0].CustomSortId = index + 1; // index will start from 0, sort id will be 1 for the first release
                    }
                }
            }

            // All the new sort ids are written in one save when no batch update is in progress.
            if (!IsUpdateInAction)
            {
                this.MmDataSet.UpdateMaterialReleaseTable();
            }
        }
        #endregion

        /// <summary>
        /// Updates drawing file properties for any drawing and loaction
        /// </summary>
        /// <param name="drawingFileId">DrawingFileId</param>
        /// <param name="drawingFile">DrawingFile whose properties have changed.</param>
        //-----------------------------------------------------------------------------
        public void UpdateDrawingFile(int drawingFileId, MmDrawingFile drawingFile)
        {
            // The drawing file is found by its id within the current job.
            MaterialDataSet.DrawingFileRow drawingFileRow = MmDataSet.DrawingFile.FindByDrawingFileIdJobNumber(drawingFileId, Constants.StrJobNumber);
            DateTimeFormatInfo dateInfo = new DateTimeFormatInfo();
            // RecentlyUpdated is read with a day-first short date pattern, not the machine's
            // culture. "05/03/2024" becomes 5 March 2024.
            dateInfo.ShortDatePattern = "dd/MM/yyyy";
            if (drawingFileRow != null)
            {
                drawingFileRow.DrawingFileName = drawingFile.DrawingFileName;
                // DateTime.Parse throws on text that cannot be read. That exception is not caught
                // here, and it reaches the caller after DrawingFileName has already been changed
                // in the row.
                drawingFileRow.RecentlyUpdated = DateTime.Parse(drawingFile.RecentlyUpdated, dateInfo);
                drawingFileRow.UpdatedBy = drawingFile.UpdatedBy;
                drawingFileRow.DrawingFileLocation = drawingFile.DrawingFileLocation;
            }
            else
            {
                // An unknown drawing file id is reported as an MmException, and no table is saved.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Drawing File with FileID {0} does not exist.", drawingFileId));
            }

            // The drawing file table is saved at once only outside a batch update.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingFileTable();
            }
        }
    }
    
}
