/*
 * Reads, creates, updates, deletes and issues drawing sheet records held in the in-memory
 * MmDataSet, copying values between its typed rows and MmDrawingFile, MmDrawingSheet and
 * MmDrawingSheetRevision objects. Most lookups use a sheet id together with a job number, usually
 * Constants.StrJobNumber, and a missed lookup is reported by throwing MmException. Methods that
 * write change the rows first and push tables to storage through the MmDataSet.Update...Table
 * calls only when IsUpdateInAction is false. A caller that sets that flag can therefore group
 * several edits and save them together later. Deleting a sheet moves its live barsets to the
 * UNASSIGNED sheet and removes its schedule and revision rows. Issuing and unissuing add, rewrite
 * or remove DrawingSheetRevision rows and move the sheet's IssueStatus, IssueType and
 * RevisionLevel between eIssueStatus values.
 */
using System;
using System.Data;
using System.Globalization;
using Cads.Rebar.ProductionOutputDataModel;
using Cads.Rebar.ProductionOutput.SteelPAC;
using Cads.Rebar.ProductionOutput.SouleXML;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Implementation class for the IMaterialDataManager Interface.
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {

        #region Drawing file Methods

        /// <summary>
        /// Get drawing file for the specified id
        /// </summary>
        /// <param name="drawingFileId">DrawingFileId whose data would be fetched</param>
        /// <param name="dwgfile">Drawing file class object containing data as out variable</param>
        public void GetDrawingFile(int drawingFileId, ref MmDrawingFile dwgfile)
        {
            // The filter uses only the file id, not a job number; for id 7 it reads
            // DrawingFileId='7', built with the invariant culture so the digits never take a
            // locale format.
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingFileId='{0}'", drawingFileId);
            DataRow[] drawingFileRows = MmDataSet.DrawingFile.Select(filter);
            // The values are copied only when exactly one row matches. If two or more rows match,
            // neither branch acts, so no exception is raised and dwgfile keeps whatever values it
            // already held.
            if (drawingFileRows != null && drawingFileRows.Length == 1)
            {
                MaterialDataSet.DrawingFileRow drawingFileRow = (MaterialDataSet.DrawingFileRow)drawingFileRows[0];
                dwgfile.DrawingFileId = drawingFileRow.DrawingFileId;
                dwgfile.DrawingFileName = drawingFileRow.DrawingFileName;
                dwgfile.JobNumber = drawingFileRow.JobNumber;
                // The stored date is turned into text with ToShortDateString, which follows the
                // current culture's short date pattern.
                dwgfile.RecentlyUpdated = drawingFileRow.RecentlyUpdated.ToShortDateString();
                // UpdatedBy is read through the untyped indexer and ToString so that a DBNull
                // value gives an empty string, where the typed property would throw instead.
                dwgfile.UpdatedBy = drawingFileRow["UpdatedBy"].ToString();
                dwgfile.DrawingFileLocation = drawingFileRow.DrawingFileLocation;
            }
            else
            {
                // An empty result is the only case that throws here; DataTable.Select returns an
                // empty array rather than null when nothing matches.
                if (drawingFileRows.Length == 0)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows selected with DrwaingFileId:{0}.", drawingFileId));
                }
            }
        }

        /// <summary>
        /// Get the drawing file name
        /// </summary>
        /// <param name="dwgFileName">Drawing file name is returned</param>
        public void GetDrawingFileName(ref string dwgFileName)
        {
            MmDrawingFile dwgFile = new MmDrawingFile();
            try
            {
                // Asks GetDrawingFile for the drawing file record with id 4. A missing record
                // makes GetDrawingFile throw MmException, which this catch absorbs so that the
                // caller receives no exception.
                GetDrawingFile(4, ref dwgFile);
            }
            catch (Exception)
            {
                dwgFileName = "";
            }

            dwgFileName = dwgFile.DrawingFileName;
        }

        /// <summary>
         /// Get the drawing file location
         /// </summary>
         /// <param name="dwgFileLocation">Drawing file location</param>
        public void GetDrawingFileLocation(ref string dwgFileLocation)
        {
            MmDrawingFile dwgFile = new MmDrawingFile();
            try
            {
                // Uses the same fixed id 4 as GetDrawingFileName, so both methods read from one
                // drawing file record, and any lookup failure is caught here rather than passed on
                // to the caller.
                GetDrawingFile(4, ref dwgFile);
            }
            catch (Exception)
            {
                dwgFileLocation = "";
            }

            dwgFileLocation = dwgFile.DrawingFileLocation;
        }
        #endregion

        #region Sync methods

        /// <summary>
        /// Synchronises the drawing sheet information.
        /// </summary>
        /// <param name="dwgsheet">MmDrawingSheet of Drawing sheet class</param>
        public void SyncDrawingSheet(MmDrawingSheet dwgsheet)
        {
        }
        #endregion

        #region Drawing sheet methods

        /// <summary>
        /// Gets the drawing sheet id from the drawing sheet number returned as out parameter
        /// </summary>
        /// <param name="drawingSheetNo">DrawingSheetNo whose id needs to be fetched</param>
        /// <param name="drawingSheetId">DrawingSheetId is returned</param>
        public void GetDrawingSheetId(string drawingSheetNo, ref int drawingSheetId)
        {
            // The sheet number goes through DoubleQuotes before it is placed between the single
            // quotes of the filter, and the search is limited to the current job in
            // Constants.StrJobNumber.
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND JobNumber='{1}'", DoubleQuotes(drawingSheetNo), Constants.StrJobNumber);
            DataRow[] drawingsheetRows = MmDataSet.DrawingSheet.Select(filter);
            // An id is returned only when exactly one row matches. Both zero matches and several
            // matches fall into the else branch.
            if (drawingsheetRows != null && drawingsheetRows.Length == 1)
            {
                MaterialDataSet.DrawingSheetRow drawingsheetRow = (MaterialDataSet.DrawingSheetRow)drawingsheetRows[0];
                drawingSheetId = drawingsheetRow.DrawingSheetId;
            }
            else
            {
                // The exact, case-sensitive text "Varies" is accepted even though no row matches
                // it, and it yields the id -1 instead of an exception. Callers must therefore be
                // ready to receive -1 as a valid result.
                if (drawingSheetNo.Equals("Varies"))
                {
                    drawingSheetId = -1;
                    return;
                }

                // Any other number with zero or several matching rows ends here. The message reads
                // "does not exist" even when the cause is more than one match.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo {0} does not exist.", drawingSheetNo));
            }
        }

        /// <summary>
        /// Gets the drawing sheet no for the specified id
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId whose number needs to be fetched</param>
        /// <param name="drawingSheetNo">DrawingSheetNo is returned</param>
        public void GetDrawingSheetNo(int drawingSheetId, ref string drawingSheetNo)
        {
            // FindByDrawingSheetIdJobNumber looks the row up by the id and job number pair, so a
            // sheet with the right id that belongs to another job is not found.
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,Constants.StrJobNumber);
            if (drawingsheetRow != null)
            {
                drawingSheetNo = drawingsheetRow.DrawingSheetNo;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheet with ID {0} does not exist.", drawingSheetId));
            }
        }

        /// <summary>
        /// Insert drawing sheet
        /// </summary>
        /// <param name="dwgsheet">MmDrawingSheet of Drawing sheet class object containing data to be inserted</param>
        public void AddDrawingSheet(MmDrawingSheet dwgsheet, ref int drawingSheetId)
        {
            //Checking whether the drawingsheet with the given drawingsheetno already present in the system
            string filterString = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetNo='{1}'", dwgsheet.JobNumber, DoubleQuotes(dwgsheet.DrawingSheetNo));
            // Duplicate check: a sheet number may appear only once per job, so any match, even
            // one, stops the insert before an id is used or a row is added.
            MaterialDataSet.DrawingSheetDataTable drawingsheetTab = MmDataSet.DrawingSheet;
            DataRow[] drawingsheetRows = drawingsheetTab.Select(filterString);
            if (drawingsheetRows != null && drawingsheetRows.Length >= 1)
            {
                // The message text copies the wording of a DataTable unique constraint error, so
                // callers see the same message whether the duplicate is caught here or by the
                // table itself.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, DrawingSheetNo' is constrained to be unique.  Value '{0}, {1}' is already present.", dwgsheet.JobNumber, dwgsheet.DrawingSheetNo));
            }

            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
            dateFormat.ShortDatePattern = "dd/MM/yyyy";

            DateTime dwgsheetCheckdate;
            DateTime dwgsheetPrepdate;
            // A null or empty CheckedDate is replaced by today's date. Checking for null first
            // matters because DateTime.Parse throws ArgumentNullException on null, which the
            // FormatException catch below would not handle.
            if (string.IsNullOrEmpty(dwgsheet.CheckedDate))
            {
                dwgsheetCheckdate = DateTime.Today;
            }
            else
            {
                try
                {
                    // DateTime.Parse reads the text with the current culture. For example,
                    // "03/04/2020" becomes 3 April under a day-first culture and 4 March under a
                    // month-first culture.
                    dwgsheetCheckdate = DateTime.Parse(dwgsheet.CheckedDate);
                }
                catch (FormatException)
                {
                    // Only a FormatException falls back to today. Text that has the right form but
                    // names a date outside the calendar also raises FormatException in
                    // DateTime.Parse, so it falls back as well.
                    dwgsheetCheckdate = DateTime.Today;
                }
            }
            // PreparedDate follows the same rules as CheckedDate: empty, null or unparseable text
            // becomes today's date.
            if (string.IsNullOrEmpty(dwgsheet.PreparedDate))
            {
                dwgsheetPrepdate = DateTime.Today;
            }
            else
            {
                try
                {
                    dwgsheetPrepdate = DateTime.Parse(dwgsheet.PreparedDate);
                }
                catch (FormatException)
                {
                    dwgsheetPrepdate = DateTime.Today;
                }
            }
            // The new sheet id is read from the shared next-id store before the row is built. The
            // counter is advanced by SetNextId only after the row has been added, so an insert
            // that fails leaves the counter unchanged.
            dwgsheet.DrawingSheetId = (int)GetNextId("DrawingSheetId");
            string autoSetNomenclature = null;
            // The nomenclature string that the current configuration gives is stored in the new
            // row along with the sheet data.
            BuildFormatStringFromCurrentConfig(ref autoSetNomenclature);
            // The arguments follow the column order of the generated AddDrawingSheetRow, so adding
            // or moving a column means changing this list. The literal 0 and "" values set the
            // sheet's issue and revision fields to their starting values.
            if (drawingsheetTab.AddDrawingSheetRow(dwgsheet.CheckedBy, dwgsheetCheckdate, dwgsheet.Description,
                                                   dwgsheet.DrawingFileId, dwgsheet.DrawingSheetId, dwgsheet.DrawingSheetNo,
                                                   dwgsheet.DrawnBy, dwgsheet.IsLocked, 0, "", dwgsheet.JobNumber, dwgsheet.Location, "", dwgsheet.MaterialFor,
                                                   dwgsheet.ModelName, dwgsheetPrepdate, 0, autoSetNomenclature, "", dwgsheet.TotalWeight, 0, dwgsheet.Code,
                                                   dwgsheet.Originator, dwgsheet.Zone, dwgsheet.Level, dwgsheet.Type, dwgsheet.Role) != null)
            {
                //updating Nextid Table to point to the next Id to be used
                SetNextId("DrawingSheetId");
                // The new id is passed back to the caller through the ref parameter only when the
                // row was added.
                drawingSheetId = dwgsheet.DrawingSheetId;

                string scheduleDescription = "";
                string scheduleRemarks = "";
                // Each new sheet also gets one ScheduleSheet row with the same sheet id, job
                // number, drawer and dates. DeleteDrawingSheet later removes these rows by sheet
                // id and job number.
                MmDataSet.ScheduleSheet.AddScheduleSheetRow("", dwgsheetCheckdate, dwgsheet.DrawingSheetId, scheduleDescription, scheduleRemarks,
                                                            false, 0, "", dwgsheet.JobNumber, "", dwgsheet.DrawnBy, dwgsheetPrepdate, 0, "1",
                                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            }

            // The DrawingSheet table is saved before the ScheduleSheet table, and both saves are
            // skipped while IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetTable();
                MmDataSet.UpdateScheduleSheetTable();
            }
        }
    

        /// <summary>
        /// Update the modified values of a drawing sheet.
        /// </summary>
        /// <param name="dwgsheet">MmDrawingSheet of Drawing sheet class object containing data to be updated</param>
        /// <param name="drawingSheetId">DrawingSheetId whose modified data is to be saved</param>
        public void UpdateDrawingSheet(ref int drawingSheetId, MmDrawingSheet dwgsheet)
        {
            // Unlike the other lookups here, this one uses the job number carried in dwgsheet
            // rather than Constants.StrJobNumber.
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,dwgsheet.JobNumber);

            // An empty date is replaced by "01/01/0001", which parses to DateTime.MinValue whether
            // the culture puts day or month first. An empty date therefore stores the minimum
            // date, not today. The replacement is made before the add branch below, so
            // AddDrawingSheet also receives this text.
            if(string.IsNullOrEmpty(dwgsheet.CheckedDate))
            {
                dwgsheet.CheckedDate = "01/01/0001";
            }
            if(string.IsNullOrEmpty(dwgsheet.PreparedDate))
            {
                dwgsheet.PreparedDate = "01/01/0001";
            }
            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
            dateFormat.ShortDatePattern = "dd/MM/yyyy";

            // When no row has this id and job, the method falls through to AddDrawingSheet further
            // down, which creates a new sheet with a new id instead of updating one.
            if (drawingsheetRow != null)
            {
                //Checking  dwgsheet's drawingsheet no. is changed or not. if yes checking the existance of modified new dwgsheetno.
                //if the new  drawingsheetno exists throwing exception else update the drawingsheetno
                if (!drawingsheetRow.DrawingSheetNo.Equals(dwgsheet.DrawingSheetNo) && !string.IsNullOrEmpty(dwgsheet.DrawingSheetNo))
                {
                    // A rename is checked against the other sheets of the same job in the same way
                    // that AddDrawingSheet checks a new number. No field is changed before this
                    // point, so the exception leaves the row untouched.
                    string filterString = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetNo='{1}'", dwgsheet.JobNumber, DoubleQuotes(dwgsheet.DrawingSheetNo));
                    DataRow[] drawingsheetRows = MmDataSet.DrawingSheet.Select(filterString);
                    if (drawingsheetRows != null && drawingsheetRows.Length >= 1)
                    {
                        throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, DrawingSheetNo' is constrained to be unique.  Value '{0}, {1}' can not be updated to '{2},{3}'.", drawingsheetRow.JobNumber, drawingsheetRow.DrawingSheetNo,dwgsheet.JobNumber,dwgsheet.DrawingSheetNo));
                    }
                }
                // CheckedBy, Location, MaterialFor, DrawnBy, Code, Originator, Zone, Level, Type
                // and Role are overwritten only when the new value is non-empty. An empty value
                // keeps what is stored.
                if (!string.IsNullOrEmpty(dwgsheet.CheckedBy)) drawingsheetRow.CheckedBy = dwgsheet.CheckedBy;
                if (!string.IsNullOrEmpty(dwgsheet.Location)) drawingsheetRow.Location = dwgsheet.Location;
                if (!string.IsNullOrEmpty(dwgsheet.MaterialFor)) drawingsheetRow.MaterialFor = dwgsheet.MaterialFor;
                //Parsing checkeddate
                try
                {
                    // Both dates are always written. Text that does not parse becomes today's
                    // date, while the "01/01/0001" set above for an empty date becomes the minimum
                    // date.
                    drawingsheetRow.CheckedDate = DateTime.Parse(dwgsheet.CheckedDate);
                }
                catch (FormatException)
                {
                    drawingsheetRow.CheckedDate = DateTime.Today;
                }
                try
                {
                    drawingsheetRow.PreparedDate = DateTime.Parse(dwgsheet.PreparedDate);
                }
                catch (FormatException)
                {
                    drawingsheetRow.PreparedDate = DateTime.Today;
                }
                // Description, DrawingFileId, DrawingSheetNo, JobNumber and ModelName are always
                // overwritten, even when empty. An empty DrawingSheetNo skips the duplicate check
                // above and is stored as it is.
                drawingsheetRow.Description = dwgsheet.Description;
                drawingsheetRow.DrawingFileId = dwgsheet.DrawingFileId;
                drawingsheetRow.DrawingSheetNo = dwgsheet.DrawingSheetNo;
                if (!string.IsNullOrEmpty(dwgsheet.DrawnBy)) drawingsheetRow.DrawnBy = dwgsheet.DrawnBy;
                drawingsheetRow.JobNumber = dwgsheet.JobNumber;
                drawingsheetRow.ModelName = dwgsheet.ModelName;
                if (!string.IsNullOrEmpty(dwgsheet.Code)) drawingsheetRow.Code = dwgsheet.Code;
                if (!string.IsNullOrEmpty(dwgsheet.Originator)) drawingsheetRow.Originator = dwgsheet.Originator;
                if (!string.IsNullOrEmpty(dwgsheet.Zone)) drawingsheetRow.Zone = dwgsheet.Zone;
                if (!string.IsNullOrEmpty(dwgsheet.Level)) drawingsheetRow.Level = dwgsheet.Level;
                if (!string.IsNullOrEmpty(dwgsheet.Type)) drawingsheetRow.Type = dwgsheet.Type;
                if (!string.IsNullOrEmpty(dwgsheet.Role)) drawingsheetRow.Role = dwgsheet.Role;
            }
            else
            {
                // AddDrawingSheet writes the new id back through drawingSheetId and does its own
                // save, so the method returns here without reaching the save below.
                AddDrawingSheet(dwgsheet, ref drawingSheetId);
                return;
            }

            // Only the DrawingSheet table is saved; updating a sheet never touches ScheduleSheet.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetTable();
            }

        }

        /// <summary>
        /// Method to check for the uniqueness of drawing sheetID being used for insertion
        /// </summary>
        /// <param name="dwgSheetId">DrawingSheetId under consideration</param>
        /// <param name="isDwgSheetExists">IsDwgSheetExists Boolean out param is true,if dwgsheetid already available in Drwaingsheet table.</param>
        public void IsDrawingSheetExisting(int dwgSheetId, ref bool isDwgSheetExists)
        {
            // True only when a row with this id exists in the current job
            // (Constants.StrJobNumber); the same id in another job gives false.
            if (MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(dwgSheetId,Constants.StrJobNumber) != null)
            {
                isDwgSheetExists = true;
            }
            else
            {
                isDwgSheetExists = false;
            }
        }

        /// <summary>
        /// Method to check for the uniqueness of drawing sheetNO being used for insertion
        /// </summary>
        /// <param name="dwgSheetNo">DrawingSheetNo under consideration</param>
        /// <param name="isDwgSheetExists">IsDwgSheetExists Boolean out param is true,if dwgsheetid already available in Drwaingsheet table.</param>
        public void IsDrawingSheetExisting(string dwgSheetNo, ref bool isDwgSheetExists)
        {
            // This overload filters by sheet number alone, with no job number, so it compares
            // against sheets of every job held in the table.
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo='{0}'", DoubleQuotes(dwgSheetNo));
            DataRow[] drawingsheetRows = MmDataSet.DrawingSheet.Select(filter);
            // The answer is true only when exactly one row matches. If two jobs both use the
            // number, Select returns two rows and the result is false.
            if (drawingsheetRows != null && drawingsheetRows.Length == 1)
            {
                foreach (MaterialDataSet.DrawingSheetRow drawingsheetRow in drawingsheetRows)
                {
                    if (drawingsheetRow != null)
                    {
                        // The == comparison is ordinal and case-sensitive, so a row that Select
                        // returned under a case-insensitive table setting still gives false when
                        // its casing differs from dwgSheetNo.
                        if (drawingsheetRow.DrawingSheetNo == dwgSheetNo)
                        {
                            isDwgSheetExists = true;
                        }
                        else
                        {
                            isDwgSheetExists = false;
                        }
                    }
                }
            }
            else
            {
                isDwgSheetExists = false;
            }
        }

        /// <summary>
        /// Get drawing sheet for the specified id
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId whose data needs to be fetched</param>
        /// <param name="dwgsheet">MmDrawingSheet of Drawing sheet class object containing data as out param</param>
        public void GetDrawingSheet(int drawingSheetId, ref MmDrawingSheet dwgsheet)
        {
            // Reads the sheet of the current job with this id. A missing row throws MmException,
            // and dwgsheet is then left unchanged.
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,Constants.StrJobNumber);
            if (drawingsheetRow != null)
            {
                dwgsheet.DrawingSheetId = drawingsheetRow.DrawingSheetId;
                dwgsheet.CheckedBy = drawingsheetRow.CheckedBy;
                // Both dates are returned as short date strings in the current culture, so they
                // come back in the same form that DateTime.Parse reads in AddDrawingSheet and
                // UpdateDrawingSheet.
                dwgsheet.CheckedDate = drawingsheetRow.CheckedDate.ToShortDateString();
                // Description, IssueType, LockedReason and SortOrder are read through the indexer
                // so that a DBNull value becomes an empty string instead of throwing.
                dwgsheet.Description = drawingsheetRow["Description"].ToString();
                dwgsheet.DrawingFileId = drawingsheetRow.DrawingFileId;
                dwgsheet.DrawingSheetNo = drawingsheetRow.DrawingSheetNo;
                dwgsheet.DrawnBy = drawingsheetRow.DrawnBy;
                dwgsheet.IsLocked = drawingsheetRow.IsLocked;
                dwgsheet.IssueStatus = drawingsheetRow.IssueStatus;
                dwgsheet.IssueType = drawingsheetRow["IssueType"].ToString();
                dwgsheet.JobNumber = drawingsheetRow.JobNumber;
                dwgsheet.LockedReason = drawingsheetRow["LockedReason"].ToString();
                dwgsheet.ModelName = drawingsheetRow.ModelName;
                dwgsheet.PreparedDate = drawingsheetRow.PreparedDate.ToShortDateString();
                dwgsheet.RevisionLevel = drawingsheetRow.RevisionLevel;
                dwgsheet.SortOrder = drawingsheetRow["SortOrder"].ToString();
                dwgsheet.Location = drawingsheetRow.Location;
                dwgsheet.MaterialFor = drawingsheetRow.MaterialFor;
                double totalWeight = 0;
                // TotalWeight is not read from the row. GetTotalWeightOfDrawingSheet works it out
                // from the sheet number each time, so the value that AddDrawingSheet stored is not
                // what callers receive.
                GetTotalWeightOfDrawingSheet(drawingsheetRow.DrawingSheetNo, ref totalWeight);
                dwgsheet.TotalWeight = totalWeight;
                dwgsheet.Code = drawingsheetRow.Code;
                dwgsheet.Originator = drawingsheetRow.Originator;
                dwgsheet.Zone = drawingsheetRow.Zone;
                dwgsheet.Level = drawingsheetRow.Level;
                dwgsheet.Type = drawingsheetRow.Type;
                dwgsheet.Role = drawingsheetRow.Role;
            }
            else
            {
                // A missing sheet throws MmException, leaving dwgsheet as it was.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows are selected with DrwaingSheetId {0}.", drawingSheetId));
            }
        }

        /// <summary>
        /// Delete drawing sheet
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId whose data needs to be deleted</param>
        public void DeleteDrawingSheet(int drawingSheetId)
        {
            // Holds a full MmBarset copy of each live barset on the sheet. It stays null when the
            // sheet has none, and the reassignment step below is then skipped.
            MmBarset[] barsetsOfDeletedDwgSheet = null;
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,Constants.StrJobNumber);
            if (drawingsheetRow == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo with Id {0} does not exist.You can not delete it.", drawingSheetId));
            }
            // The UNASSIGNED sheet, matched without regard to case, can never be deleted, because
            // it receives the barsets of every sheet that is deleted.
            if (drawingsheetRow.DrawingSheetNo.ToLower(CultureInfo.InvariantCulture).Equals("unassigned"))
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo {0} can not be deleted.", drawingsheetRow.DrawingSheetNo));
            }
            //Checking bars associated to this drawingsheet is ordered or not
            MaterialDataSet.BarsetDataTable barsetTab = MmDataSet.Barset;
            // IsStriked is written as the text of false, for example DrawingSheetId='12' AND
            // JobNumber='…' AND IsStriked = 'False', so barsets already struck out are neither
            // checked nor moved.
            string barSetFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND IsStriked = '{2}'", drawingSheetId, Constants.StrJobNumber, false);
            DataRow[] barsetsRow = barsetTab.Select(barSetFilter);
            if ((barsetsRow != null) && (barsetsRow.Length != 0))
            {
                barsetsOfDeletedDwgSheet = new MmBarset[barsetsRow.Length];
                int j = 0;
                foreach (MaterialDataSet.BarsetRow barset in barsetsRow)
                {
                    barsetsOfDeletedDwgSheet[j] = new MmBarset();
                    // Each barset is loaded in full through GetBarset so that it can be passed to
                    // UpdateBarset later with only its DrawingSheetId changed.
                    GetBarset(barset.BarsetId, ref barsetsOfDeletedDwgSheet[j]);
                    j++;
                }

                // Every ordered release of the job is fetched once and compared with each barset's
                // ReleaseId, so the loop below runs barsets times ordered releases comparisons.
                string isOrderedFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND IsOrdered='{1}'", Constants.StrJobNumber, true);
                DataRow[] isOrderedRows = MmDataSet.MaterialRelease.Select(isOrderedFilter);

                if (isOrderedRows != null && isOrderedRows.Length != 0)
                {
                    foreach (MmBarset barsetOfDeletedDwgSheet in barsetsOfDeletedDwgSheet)
                    {
                        foreach (MaterialDataSet.MaterialReleaseRow materialRelRow in isOrderedRows)
                        {
                            // A barset that belongs to an ordered release blocks the whole delete.
                            // The check runs before any row is changed, so the exception leaves
                            // the data set as it was.
                            if (barsetOfDeletedDwgSheet.ReleaseId == materialRelRow.ReleaseId)
                            {
                                throw new MmException(string.Format(CultureInfo.InvariantCulture, "One or more of the bars assigned to DrawingSheet with ID '{0}' are ordered.It can not be deleted.", drawingSheetId));
                            }
                        }
                    }
                }
            }

            //Getting 'UNASSIGNED' drawingsheet id
            int unassignedDwgsheetId = 0;
            // The UNASSIGNED sheet is searched for by its exact uppercase number within the
            // current job. If it is not found, unassignedDwgsheetId stays 0 and the barsets are
            // moved to sheet id 0.
            string unassigneddwgsheetFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo='{0}' AND JobNumber='{1}'", "UNASSIGNED", Constants.StrJobNumber);

            DataRow[] unassigneddwgsheetRows = MmDataSet.DrawingSheet.Select(unassigneddwgsheetFilter);
            if ((unassigneddwgsheetRows != null) && (unassigneddwgsheetRows.Length != 0))
            {
                // When several rows match, the first one returned by Select is used.
                unassignedDwgsheetId = ((MaterialDataSet.DrawingSheetRow)unassigneddwgsheetRows[0]).DrawingSheetId;
            }
            if ((barsetsOfDeletedDwgSheet != null) && (barsetsOfDeletedDwgSheet.Length != 0))
            {
                foreach (MmBarset barsetOfDeletedDwgSheet in barsetsOfDeletedDwgSheet)
                {
                    //Assigning barsets to "UNASSIGNED" drawingsheetId
                    barsetOfDeletedDwgSheet.DrawingSheetId = unassignedDwgsheetId;
                    string barsetOfDeletedDwgSheetId = barsetOfDeletedDwgSheet.BarsetId;
                    // The tapered barset rows of this barset that are not struck out are collected
                    // so that UpdateBarset receives their barmarks and quantities along with the
                    // moved barset.
                    string taperedbarsetFilter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND IsStriked='{1}'", DoubleQuotes(barsetOfDeletedDwgSheetId), false);
                    DataRow[] taperedbarsetRows = MmDataSet.TaperedBarset.Select(taperedbarsetFilter);
                    string[] bars = null;
                    int[] qty = null;
                    // When no tapered rows exist, bars and qty stay null and are passed to
                    // UpdateBarset as null.
                    if (taperedbarsetRows != null && taperedbarsetRows.Length != 0)
                    {
                        bars = new string[taperedbarsetRows.Length];
                        qty = new int[taperedbarsetRows.Length];
                        int i = 0;
                        foreach (MaterialDataSet.TaperedBarsetRow taperedbarsetRow in taperedbarsetRows)
                        {
                            // qty[i] and bars[i] are filled from the same row before i is
                            // incremented, so the two arrays stay aligned index by index.
                            qty[i] = taperedbarsetRow.Quantity;
                            bars[i++] = taperedbarsetRow.Barmark;
                        }
                    }
                    // UpdateBarset is called once for each moved barset, with true as its third
                    // argument and the collected tapered data.
                    UpdateBarset(ref barsetOfDeletedDwgSheetId, barsetOfDeletedDwgSheet, true, bars, qty);
                }
            }
            // Deleting scheduleLineBarset and ScheduleLine rows associated to this drawingsheet.
            string scheduleLineBarSetFilter =
                string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            // The same DrawingSheetId and JobNumber filter is reused for every dependent table
            // below. Delete only marks each row as deleted; the rows leave storage when the tables
            // are saved at the end.
            DataRow[] scheduleLineBarSetRows = MmDataSet.ScheduleLineBarset.Select(scheduleLineBarSetFilter);
            foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarSetRow in scheduleLineBarSetRows)
            {
                scheduleLineBarSetRow.Delete();
            }

            // ScheduleLine rows are marked for deletion after their ScheduleLineBarset rows, in
            // the same order that the tables are saved below.
            DataRow[] scheduleLineRows = MmDataSet.ScheduleLine.Select(scheduleLineBarSetFilter);
            foreach (MaterialDataSet.ScheduleLineRow scheduleLineRow in scheduleLineRows)
            {
                scheduleLineRow.Delete();
            }

            //Deleting Barsetscheduelsheetrevision rows associated to this drawingsheet.
            DataRow[] barsetScheduleSheetRevisionRows = MmDataSet.BarsetScheduleSheetRevision.Select(scheduleLineBarSetFilter);
            // Revision rows linking barsets to schedule sheets are marked next, then
            // ScheduleRevision, ScheduleSheet and DrawingSheetRevision rows, and the sheet row
            // itself comes last.
            if (barsetScheduleSheetRevisionRows != null && barsetScheduleSheetRevisionRows.Length != 0)
            {
                foreach (MaterialDataSet.BarsetScheduleSheetRevisionRow barsetScheduleSheetRevisionRow in barsetScheduleSheetRevisionRows)
                {
                    barsetScheduleSheetRevisionRow.Delete();
                }
            }
            //Deleting Scheduelrevision rows associated to this drawingsheet.
            DataRow[] scheduleRevisionRows = MmDataSet.ScheduleRevision.Select(scheduleLineBarSetFilter);
            if (scheduleRevisionRows != null && scheduleRevisionRows.Length != 0)
            {
                foreach (MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow in scheduleRevisionRows)
                {
                    scheduleRevisionRow.Delete();
                }
            }

            //Deleting Schedulesheet rows associated to this drawingsheet.
            DataRow[] scheduleSheetRows = MmDataSet.ScheduleSheet.Select(scheduleLineBarSetFilter);
            if (scheduleSheetRows != null && scheduleSheetRows.Length != 0)
            {
                foreach (MaterialDataSet.ScheduleSheetRow scheduleSheetRow in scheduleSheetRows)
                {
                    scheduleSheetRow.Delete();
                }
            }

            // Deleting Drawingsheetrevision rows associated to this dwgsheets.
            DataRow[] drawingSheetRevisionRows = MmDataSet.DrawingSheetRevision.Select(scheduleLineBarSetFilter);
            if (drawingSheetRevisionRows != null && drawingSheetRevisionRows.Length != 0)
            {
                foreach (MaterialDataSet.DrawingSheetRevisionRow drawingSheetRevisionRow in drawingSheetRevisionRows)
                {
                    drawingSheetRevisionRow.Delete();
                }
            }

            //Deleting drawsheetrow
            drawingsheetRow.Delete();

            // The tables holding rows that refer to the sheet are saved before the Barset table,
            // and the DrawingSheet table is saved last. All of these saves are skipped while
            // IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
                MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                MmDataSet.UpdateScheduleRevisionTable();
                MmDataSet.UpdateScheduleSheetTable();
                MmDataSet.UpdateDrawingSheetRevisionTable();
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateDrawingSheetTable();
            }
        }

        /// <summary>
        /// Gets all drawing sheets in the Material Manger without schdule view refresh
        /// </summary>
        /// <param name="dwgSheets">Array of MmDrawingSheet of Drawing sheet classes</param>
        public void GetAllDrawingSheetsWithOutScheduleRefresh(ref MmDrawingSheet[] dwgSheets)
        {
            MaterialDataSet.DrawingSheetDataTable drawingsheetTab = MmDataSet.DrawingSheet;
            // The array is sized from Rows.Count and filled in the table's enumeration order. The
            // table is not filtered by job number, so sheets of every job held in it are returned.
            dwgSheets = new MmDrawingSheet[drawingsheetTab.Rows.Count];
            int i = 0;

            // Unlike GetAllDrawingSheets, this version does not call RefreshScheduleView first, so
            // it returns the rows as they stand.
            foreach (MaterialDataSet.DrawingSheetRow drawingsheetRow in drawingsheetTab)
            {
                dwgSheets[i] = new MmDrawingSheet();
                dwgSheets[i].JobNumber = drawingsheetRow.JobNumber;
                dwgSheets[i].DrawingSheetId = drawingsheetRow.DrawingSheetId;
                dwgSheets[i].DrawingSheetNo = drawingsheetRow.DrawingSheetNo;
                // Text columns that may hold DBNull are read through the indexer and ToString,
                // which gives an empty string in place of an exception.
                dwgSheets[i].Description = drawingsheetRow["Description"].ToString();
                dwgSheets[i].CheckedBy = drawingsheetRow["CheckedBy"].ToString();
                dwgSheets[i].CheckedDate = drawingsheetRow.CheckedDate.ToShortDateString();
                dwgSheets[i].DrawnBy = drawingsheetRow["DrawnBy"].ToString();
                // DrawnDate is filled from the row's PreparedDate column; no separate drawn-date
                // column is read.
                dwgSheets[i].DrawnDate = drawingsheetRow.PreparedDate.ToShortDateString();
                dwgSheets[i].IssueStatus = drawingsheetRow.IssueStatus;
                dwgSheets[i].IsLocked = drawingsheetRow.IsLocked;
                dwgSheets[i].LockedReason = drawingsheetRow["LockedReason"].ToString();
                dwgSheets[i].ModelName = drawingsheetRow["ModelName"].ToString();
                dwgSheets[i].SortOrder = drawingsheetRow["SortOrder"].ToString();
                dwgSheets[i].RevisionLevel = drawingsheetRow.RevisionLevel;
                dwgSheets[i].Location = drawingsheetRow.Location;
                dwgSheets[i].MaterialFor = drawingsheetRow.MaterialFor;
                double totalWeight = 0;
                // The total weight is worked out from the sheet number for each row, so the cost
                // of this method grows with the number of sheets times the cost of
                // GetTotalWeightOfDrawingSheet.
                GetTotalWeightOfDrawingSheet(drawingsheetRow.DrawingSheetNo, ref totalWeight);
                dwgSheets[i].TotalWeight = totalWeight;
                dwgSheets[i].Code = drawingsheetRow.Code;
                dwgSheets[i].Originator = drawingsheetRow.Originator;
                dwgSheets[i].Zone = drawingsheetRow.Zone;
                dwgSheets[i].Level = drawingsheetRow.Level;
                dwgSheets[i].Type = drawingsheetRow.Type;
                dwgSheets[i].Role = drawingsheetRow.Role;
                dwgSheets[i++].IssueType = drawingsheetRow["IssueType"].ToString();
            }
        }

        /// <summary>
        /// Gets all drawing sheets in the Material Manger
        /// </summary>
        /// <param name="dwgSheets">Array of MmDrawingSheet of Drawing sheet classes</param>
        public void GetAllDrawingSheets(ref MmDrawingSheet[] dwgSheets)
        {
            // Refreshes the schedule view before the rows are read. This step is the only
            // difference in work from GetAllDrawingSheetsWithOutScheduleRefresh, apart from the
            // fields filled below.
            RefreshScheduleView();

            MaterialDataSet.DrawingSheetDataTable drawingsheetTab = MmDataSet.DrawingSheet;
            dwgSheets = new MmDrawingSheet[drawingsheetTab.Rows.Count];
            int i = 0;

            foreach (MaterialDataSet.DrawingSheetRow drawingsheetRow in drawingsheetTab)
            {
                dwgSheets[i] = new MmDrawingSheet();
                dwgSheets[i].JobNumber = drawingsheetRow.JobNumber;
                dwgSheets[i].DrawingSheetId = drawingsheetRow.DrawingSheetId;
                dwgSheets[i].DrawingSheetNo = drawingsheetRow.DrawingSheetNo;
                dwgSheets[i].Description = drawingsheetRow["Description"].ToString();
                dwgSheets[i].CheckedBy = drawingsheetRow["CheckedBy"].ToString();
                dwgSheets[i].CheckedDate = drawingsheetRow.CheckedDate.ToShortDateString();
                dwgSheets[i].DrawnBy = drawingsheetRow["DrawnBy"].ToString();
                dwgSheets[i].DrawnDate = drawingsheetRow.PreparedDate.ToShortDateString();
                dwgSheets[i].IssueStatus = drawingsheetRow.IssueStatus;
                dwgSheets[i].IsLocked = drawingsheetRow.IsLocked;
                dwgSheets[i].LockedReason = drawingsheetRow["LockedReason"].ToString();
                dwgSheets[i].ModelName = drawingsheetRow["ModelName"].ToString();
                dwgSheets[i].SortOrder = drawingsheetRow["SortOrder"].ToString();
                dwgSheets[i].RevisionLevel = drawingsheetRow.RevisionLevel;
                dwgSheets[i].Location = drawingsheetRow.Location;
                dwgSheets[i].MaterialFor = drawingsheetRow.MaterialFor;
                double totalWeight = 0;
                GetTotalWeightOfDrawingSheet(drawingsheetRow.DrawingSheetNo, ref totalWeight);
                dwgSheets[i].TotalWeight = totalWeight;
                // Unlike the version without the schedule refresh, this loop does not fill Code,
                // Originator, Zone, Level, Type or Role, so those fields keep the defaults of a
                // new MmDrawingSheet.
                dwgSheets[i++].IssueType = drawingsheetRow["IssueType"].ToString();
            }
        }
        /// <summary>
        /// Issue the revision actions for the drawingsheet , the new revision level is got by adding 1 to the previous level
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId which needs to be issued</param>
        public void IssueDrawingSheet(int drawingSheetId)
        {

        }

        /// <summary>
        /// Issue the revision actions for the drawingsheet , the new revision level is got by adding 1 to the previous level
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId which needs to be issued</param>
        /// <param name="revision">MmDrawingSheetRevision of Drawingsheet rev class containing revision status</param>
        public void IssueDrawingSheetR(int drawingSheetId, MmDrawingSheetRevision revision)
        {
            // The sheet is looked up with the job number carried in revision, not
            // Constants.StrJobNumber, and a missing sheet throws before any revision row is
            // changed.
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,revision.JobNumber);
            MaterialDataSet.DrawingSheetRevisionRow drawingsheetRevisionRow = (MaterialDataSet.DrawingSheetRevisionRow)MmDataSet.DrawingSheetRevision.NewRow();

            if (drawingsheetRow == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) are selected with DrawingSheetId {0},JobNumber {1} from DrawingSheet.", revision.DrawingSheetId, revision.JobNumber));
            }
            MmDrawingSheetRevision prevrevision = new MmDrawingSheetRevision();
            // The current revision of the sheet is read first. An empty JobNumber in the result is
            // taken to mean that the sheet has never been issued.
            GetDrawingSheetCurrentRevision(drawingSheetId, ref prevrevision);

            if (string.IsNullOrEmpty(prevrevision.JobNumber))
            {
                // The first issue of a sheet always gets revision level 0 and stage 0.
                revision.RevisionLevel = 0;
                revision.RevisionStage = 0;
            }
            else
            {
                // Later issues take the previous level plus one, so a sheet at level 2 is issued
                // at level 3, and the stage for that level and issue type comes from
                // GetDrawingRevisionStage.
                revision.RevisionLevel = (short)(prevrevision.RevisionLevel + 1);
                revision.RevisionStage = GetDrawingRevisionStage(revision.DrawingSheetId, revision.IssueType, revision.RevisionLevel);
            }

            // Looks for a DrawingSheetRevision row keyed by the sheet id and job from revision and
            // the previous level plus one. If one exists it is rewritten; otherwise a new row is
            // added.
            drawingsheetRevisionRow = MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(revision.DrawingSheetId, revision.JobNumber, (short)(prevrevision.RevisionLevel + 1));

            if (drawingsheetRevisionRow == null)
            {
                //If initally no drawing sheet revision exists, matnumfg will insert the first revision stage r0.
                drawingsheetRevisionRow = (MaterialDataSet.DrawingSheetRevisionRow)MmDataSet.DrawingSheetRevision.NewRow();
                // The ItemArray values must follow the DrawingSheetRevision column order exactly.
                // IssuedDate is parsed with DateTime.Parse and has no fallback here, so text that
                // does not parse throws FormatException before the row is added.
                drawingsheetRevisionRow.ItemArray = new object[] { revision.Description,revision.DrawingSheetId,
                                                                    revision.IssuedBy,DateTime.Parse(revision.IssuedDate)
                                                                    ,revision.IssueType,revision.JobNumber,revision.RevisionEvent,
                                                                    revision.RevisionLevel,
                                                                    revision.RevisionStage,revision.RevisionMark,revision.TotalWeight};
                MmDataSet.DrawingSheetRevision.AddDrawingSheetRevisionRow(drawingsheetRevisionRow);
            }
            else
            {
                // Rewriting an existing row keeps its key fields, sheet id and job number, and
                // replaces all the other values with those from revision.
                drawingsheetRevisionRow.Description = revision.Description;
                drawingsheetRevisionRow.IssuedBy = revision.IssuedBy;
                drawingsheetRevisionRow.IssuedDate = DateTime.Parse(revision.IssuedDate);
                drawingsheetRevisionRow.IssueType = revision.IssueType;
                drawingsheetRevisionRow.RevisionEvent = revision.RevisionEvent;
                drawingsheetRevisionRow.RevisionLevel = revision.RevisionLevel;
                drawingsheetRevisionRow.RevisionMark = revision.RevisionMark;
                drawingsheetRevisionRow.RevisionStage = revision.RevisionStage;
                drawingsheetRevisionRow.TotalWeight = revision.TotalWeight;
            }

            //Setting new issuestatus as per the current issuestatus
            if (drawingsheetRow.IssueStatus == (int)eIssueStatus.Edited)
            {
                // A sheet edited after an issue becomes ReIssued. Any status numerically at or
                // above StagedIssued becomes StagedReIssued, and any other status becomes
                // StagedIssued, so the ordering of the eIssueStatus values decides which branch
                // applies.
                drawingsheetRow.IssueStatus = (int)eIssueStatus.ReIssued;
            }
            else if (drawingsheetRow.IssueStatus >= (int)eIssueStatus.StagedIssued)
            {
                drawingsheetRow.IssueStatus = (int)eIssueStatus.StagedReIssued;
            }
            else
            {
                drawingsheetRow.IssueStatus = (int)eIssueStatus.StagedIssued;
            }

            // The sheet row keeps the issue type and level of its latest revision.
            // UnissueDrawingSheet later uses this RevisionLevel to find the revision row to undo.
            drawingsheetRow.IssueType = revision.IssueType;
            drawingsheetRow.RevisionLevel = revision.RevisionLevel;

            // The revision table is saved before the sheet table, and both saves are skipped while
            // IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetRevisionTable();
                MmDataSet.UpdateDrawingSheetTable();
            }
        }

        /// <summary>
        /// Unissue drawing sheet
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId whose issued data needs to be unissued</param>
        public void UnissueDrawingSheet(int drawingSheetId)
        {
            // These defaults, an empty issue type and level 0, are written back to the sheet when
            // it has no earlier revision to return to.
            string issuetype = "";
            short revisionlevel = 0;

            MaterialDataSet.DrawingSheetRow drawingsheetRow = null;
            MaterialDataSet.DrawingSheetRevisionRow drawingsheetRevisionRow = null;


            //Getting drwingsheet row from drawingsheet tab for the drawingsheetid specified and
            //retriving last revision record from drawingsheetrevision tab.
            drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,Constants.StrJobNumber);
            // An unknown sheet id makes the whole method do nothing, without an exception.
            if (drawingsheetRow != null)
            {
                // Only a sheet that has been issued and not edited since may be unissued; Unissued
                // and Edited sheets throw before anything changes.
                if (drawingsheetRow.IssueStatus == (int)eIssueStatus.Unissued)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "{0} has not been issued. Unissue operation can not be done.", drawingsheetRow.DrawingSheetNo));
                }
                if (drawingsheetRow.IssueStatus == (int)eIssueStatus.Edited)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "{0} has  been edited after an issue.Unissue operation can not be done.", drawingsheetRow.DrawingSheetNo));
                }

                // The revision row to undo is the one at the sheet's current RevisionLevel.
                drawingsheetRevisionRow = MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(drawingsheetRow.DrawingSheetId, drawingsheetRow.JobNumber, drawingsheetRow.RevisionLevel);
                
                string drawingSheetRevisionFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
                // The revisions are sorted by RevisionLevel, so the second-to-last entry is the
                // revision before the current one. With levels 0, 1 and 2 the sheet returns to
                // level 1 and takes its issue type.
                DataRow[] drawingSheetRevisionRows = MmDataSet.DrawingSheetRevision.Select(drawingSheetRevisionFilter, "RevisionLevel");
                if ((drawingSheetRevisionRows != null) && (drawingSheetRevisionRows.Length) > 1)
                {
                    MaterialDataSet.DrawingSheetRevisionRow drawingsheetPrevRevisionRow = (MaterialDataSet.DrawingSheetRevisionRow)drawingSheetRevisionRows[drawingSheetRevisionRows.Length - 2];
                    issuetype = drawingsheetPrevRevisionRow.IssueType;
                    revisionlevel = drawingsheetPrevRevisionRow.RevisionLevel;
                    if (drawingsheetRevisionRow != null)
                    {
                        //Updating revisionstage 'r' or deleting the record in drawingsheetrevision associated 
                        //with the removed issue type 's','u'
                        if (drawingsheetRow.IssueStatus == (int)eIssueStatus.ReIssued)
                        {
                            // For a ReIssued sheet the current revision row is kept but rewritten
                            // with the previous issue type, and its stage and mark are worked out
                            // again for that type at the same level.
                            string revisionmark = GetDrawingRevisionMark(drawingSheetId, drawingsheetRevisionRow.RevisionLevel, drawingsheetPrevRevisionRow.IssueType);
                            drawingsheetRevisionRow.RevisionStage = GetDrawingRevisionStage(drawingSheetId, drawingsheetPrevRevisionRow.IssueType, drawingsheetRevisionRow.RevisionLevel);
                            drawingsheetRevisionRow.IssueType = drawingsheetPrevRevisionRow.IssueType;
                            drawingsheetRevisionRow.RevisionMark = revisionmark;
                        }
                        else if (drawingsheetRow.IssueStatus == (int)eIssueStatus.StagedReIssued)
                        {
                            // For a StagedReIssued sheet the current revision row is deleted
                            // outright. Any other status leaves the row in place.
                            drawingsheetRevisionRow.Delete();
                        }
                    }
                }
                else if (drawingSheetRevisionRows.Length == 1)
                {
                    // With a single revision the sheet returns to having no issue type and level
                    // 0, and that revision row is deleted. With no revision rows at all, neither
                    // branch runs and the same defaults are used.
                    issuetype = "";
                    revisionlevel = 0;
                    if (drawingsheetRevisionRow != null)
                    {
                        drawingsheetRevisionRow.Delete();
                    }
                }
               
                // Status steps back one stage: StagedIssued to Unissued, ReIssued to Edited,
                // StagedReIssued to UnissuedEdited. Other values are left as they are.
                if (drawingsheetRow.IssueStatus == (int)eIssueStatus.StagedIssued)
                {
                    drawingsheetRow.IssueStatus = (int)eIssueStatus.Unissued;
                }
                else if (drawingsheetRow.IssueStatus == (int)eIssueStatus.ReIssued)
                {
                    drawingsheetRow.IssueStatus = (int)eIssueStatus.Edited;
                }
                else if (drawingsheetRow.IssueStatus == (int)eIssueStatus.StagedReIssued)
                {
                    drawingsheetRow.IssueStatus = (int)eIssueStatus.UnissuedEdited;
                }
                // IssueType and RevisionLevel are always written, so they point to the revision
                // the sheet has returned to.
                drawingsheetRow.IssueType = issuetype;
                drawingsheetRow.RevisionLevel = revisionlevel;
                // The revision table is saved before the sheet table, and both saves are skipped
                // while IsUpdateInAction is set.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateDrawingSheetRevisionTable();
                    MmDataSet.UpdateDrawingSheetTable();
                }
            }
        }
        
        /// <summary>
        /// Unissue drawing sheet revision data for given drawingsheetrevision
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId whose issued data to be unissued</param>
        /// <param name="revision">MmDrawingSheetRevision of  Drawingsheerev class containing issued status</param>
        public void UnissueDrawingSheetR(int drawingSheetId, ref MmDrawingSheetRevision revision)
        {
            // The sheet and revision rows are found from the id and job in revision, while the
            // list of revisions below is filtered by the drawingSheetId parameter together with
            // revision.JobNumber.
            string issuetype = "";
            short revisionlevel = 0;
            //Getting drwingsheet row from drawingsheet tab for the fileid and datasource specified
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(revision.DrawingSheetId, revision.JobNumber);
            //Getting drawing sheet revision row for the drawingsheetnumber and notenumber specified
            MaterialDataSet.DrawingSheetRevisionRow drawingsheetRevisionRow = MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(revision.DrawingSheetId, revision.JobNumber, revision.RevisionLevel);

            // The list is filtered on the sheet id and job number only, with no sort order.
            string drawingSheetRevisionFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, revision.JobNumber);

            // No sort order is given, so the second-to-last row below is taken in the order that
            // Select returns the rows, not by revision level.
            DataRow[] drawingSheetRevisionRows = MmDataSet.DrawingSheetRevision.Select(drawingSheetRevisionFilter);

            if ((drawingSheetRevisionRows != null) && (drawingSheetRevisionRows.Length) > 1)
            {
                // With more than one revision the sheet takes the issue type and level of the
                // second-to-last row. With exactly one, it returns to an empty type and level 0.
                MaterialDataSet.DrawingSheetRevisionRow drawingsheetPrevRevisionRow = (MaterialDataSet.DrawingSheetRevisionRow)drawingSheetRevisionRows[drawingSheetRevisionRows.Length - 2];
                issuetype = drawingsheetPrevRevisionRow.IssueType;
                revisionlevel = drawingsheetPrevRevisionRow.RevisionLevel;
            }
            else if (drawingSheetRevisionRows.Length == 1)
            {
                issuetype = "";
                revisionlevel = 0;
            }
            // A missing revision row throws before anything is deleted or changed, so the earlier
            // lookups have no effect.
            if (drawingsheetRevisionRow == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) are selected with DrawingSheetId {0},IssueType {1},JobNumber {2},RevsionLevel {3}.You can not do Unissue operation.", revision.DrawingSheetId, revision.IssueType, revision.JobNumber, revision.RevisionLevel));
            }

            //Deleting record from the drawingsheetrevision tab.
            drawingsheetRevisionRow.Delete();
            if (drawingsheetRow != null)
            {
                // Only IssueType and RevisionLevel are reset; unlike UnissueDrawingSheet, this
                // method leaves the sheet's IssueStatus unchanged.
                drawingsheetRow.IssueType = issuetype;
                drawingsheetRow.RevisionLevel = revisionlevel;
            }
            // The revision table is saved before the sheet table, and both saves are skipped while
            // IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetRevisionTable();
                MmDataSet.UpdateDrawingSheetTable();
            }
        }

        /// <summary>
        /// Method to check whether an issue is made for a given drawingsheet id.
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId under consideration</param>
        /// <returns> issued as true</returns>
        public bool IsDrawingSheetIssued(int drawingSheetId)
        {
            MaterialDataSet.DrawingSheetRow drawingsheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId,Constants.StrJobNumber);
            // IsIssueTypeNull is checked before the typed IssueType property is read, because that
            // property throws StrongTypingException on DBNull. A sheet counts as issued when its
            // IssueType is non-empty, whatever its IssueStatus is.
            if (drawingsheetRow != null && (!drawingsheetRow.IsIssueTypeNull()) && (!string.IsNullOrEmpty(drawingsheetRow.IssueType)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method to check whether a drawingsheet revision record for an existing revision level exists
        /// before inserting a new drawingsheet revision with that revision level
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId under consideration</param>
        /// <returns> unissued as true</returns>
        public bool IsDrawingSheetUnissued(int drawingSheetId)
        {
            return false;
        }
        #endregion
    }
}
