/*
 * Loads a material-data XML file, or the XML file beside a .dwg of the same name, into a scratch
 * DataSet and merges its tables into the shared MmDataSet. It then moves that data up through a
 * ladder of per-version upgrade steps until it matches the current schema. ExtractDataFromXml
 * reads the file's schema version once and passes that one number to each
 * UpdateDatasetForSchemaVersionN method; each method returns at once when the source is already at
 * or above its version, and otherwise fills the columns it covers with defaults. The steps run in
 * ascending order and several overwrite DatabaseVersion[0].VersionNo with interim values, so the
 * final assignment of the current version number has to come after all of them. Data at schema 3
 * or below also gets a locked-line pass and a schedule revision cleanup before the ladder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Replaces the rows of MmDataSet with the data in the given file and upgrades them in
        /// place. The path is lowercased, and a trailing ".dwg" becomes ".xml", so "C:\Jobs\A.DWG"
        /// turns into "c:\jobs\a.xml". Throws MmException when the file is missing, cannot be read
        /// as XML with an inline schema, or cannot be merged. The lowercased, possibly rewritten
        /// path is also what step 15 receives later.
        /// </summary>
        public void ExtractDataFromXml(string xmlFilename)
        {
            DataSet dataSet = new DataSet();

            // The length is captured here and used after lowercasing to cut the last three
            // characters, "dwg", which keeps the dot before "xml" is appended.
            int len = xmlFilename.Length;
            xmlFilename = xmlFilename.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            // The test runs on the lowercased name, so ".DWG" and ".Dwg" are rewritten as well.
            if (xmlFilename.EndsWith(@".dwg"))
            {
                xmlFilename = xmlFilename.Remove(len - 3, 3);
                xmlFilename += @"xml";
            }

            // Existence is checked before the stream is opened, so a missing file raises
            // MmException with the resolved path in its message.
            if (!File.Exists(xmlFilename))
            {
                throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Xml File {0} does not exist.", xmlFilename));
            }

            FileStream fileStreamIn = new FileStream(@xmlFilename, FileMode.Open, FileAccess.Read);
            XmlTextReader xTextReader = new XmlTextReader(fileStreamIn);
            // With no resolver, the reader does not fetch external resources such as DTDs or
            // entities referenced from the file.
            xTextReader.XmlResolver = null;

            string DatabaseVersionNo = string.Empty;
            GetDatabaseVersion(ref DatabaseVersionNo);

            try
            {
                // ReadSchema loads the schema embedded in the file, so the scratch tables carry
                // the file's own columns rather than MmDataSet's current ones; the DisplaySpacing
                // check below depends on that.
                dataSet.ReadXml(xTextReader, XmlReadMode.ReadSchema);
                xTextReader.Close();
                fileStreamIn.Close();
            }
            catch (Exception ex)
            {
                // Any read failure is rewrapped as MmException with the original exception kept as
                // the inner exception.
                throw new MmException(ex.Message, ex);
            }

            // This value is read from the file's data before any step runs, and every later
            // comparison uses it, not the VersionNo that the steps overwrite.
            double DatabaseSchemaVersion = GetDatasetSchemaVersion(dataSet); // retrieves the dataset schema version

            // A file that reports schema 8 or higher but whose Barset table has no DisplaySpacing
            // column sets this flag, which makes steps 9 and 11 run anyway. Example: version 10
            // without that column gives true, so DisplaySpacing and BarsetNumber are both blanked
            // even though 10 is at least 9.
            bool forceUpdateToSchema9 = false;
            if (DatabaseSchemaVersion >= 8)
            {
                bool columnFound = false;
                // The column name is matched case-insensitively under the invariant culture, and
                // the loop stops at the first match.
                foreach (DataColumn dc in dataSet.Tables["Barset"].Columns)
                {
                    if (String.Compare("DisplaySpacing", dc.ColumnName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        columnFound = true;
                        break;
                    }
                }
                if (!columnFound)
                {
                    forceUpdateToSchema9 = true;
                }
            }


            // Clear removes every row from every table of MmDataSet while keeping its schema, so
            // the merge below replaces the data instead of appending to it.
            MmDataSet.Clear();
            try
            {
                // The loop runs over MmDataSet's tables, not the file's, so a table present only
                // in the file is never brought in.
                for (int i = 0; i < MmDataSet.Tables.Count; i++)
                {
                    // For these old files, step 4 later adds default rows to the three bid tables
                    // when they are absent.
                    if ((DatabaseSchemaVersion <= 3) &&
                        (MmDataSet.Tables[i].TableName.Equals("BidItem", StringComparison.InvariantCultureIgnoreCase) ||
                         MmDataSet.Tables[i].TableName.Equals("BidStructure", StringComparison.InvariantCultureIgnoreCase) ||
                         MmDataSet.Tables[i].TableName.Equals("BillingCode", StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Ignore merging of Bid-related tables when upgrading from older schema
                        continue;
                    }

                    if (null == dataSet.Tables[MmDataSet.Tables[i].TableName])
                    {
                        // If Dataset does not contain a particular DataTable, skip it.  
                        continue;
                    }

                    // MissingSchemaAction.Ignore drops file columns that MmDataSet does not
                    // define. Columns that MmDataSet has but the file lacks are left at their
                    // column default or DBNull, and the version steps below then fill them in.
                    MmDataSet.Tables[i].Merge(dataSet.Tables[MmDataSet.Tables[i].TableName], false, MissingSchemaAction.Ignore);
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }

            // These calls run on the merged data before any upgrade step; the same pair of update
            // calls runs again after the ladder so rows changed by the steps are handled too.
            ValidateDatabaseVersionTable();
            MmDataSet.UpdateModifiedData();
            MmDataSet.UpdateAddedData();

            // Only data at schema 3 or below goes through the locking pass, the schedule revision
            // cleanup and step 4, in that order.
            if (DatabaseSchemaVersion <= 3)
            {
                // Appending or opening a drawing with DatabaseSchemaVersion 3.0 
                int drawingFileId = 0;

                // The locking pass runs only when IsLockedIssuedLinesEnabled returns true; the
                // revision cleanup after it runs either way.
                if (IsLockedIssuedLinesEnabled())
                {
                    // drawingFileId stays 0 unless exactly one DrawingFile row exists; with none
                    // or several, IsAnyScheduleIssued is asked about id 0.
                    DataRow[] drawingFileRows = MmDataSet.DrawingFile.Select();
                    if (null != drawingFileRows && drawingFileRows.Length == 1)
                    {
                        drawingFileId = ((MaterialDataSet.DrawingFileRow)drawingFileRows[0]).DrawingFileId;
                    }
                    if (IsAnyScheduleIssued(drawingFileId))
                    {
                        DataRow[] drawingSheetRows = MmDataSet.DrawingSheet.Select();
                        if (null != drawingSheetRows && drawingSheetRows.Length > 0)
                        {
                            foreach (MaterialDataSet.DrawingSheetRow currentDrawingSheetRow in drawingSheetRows)
                            {
                                // Drawing sheets whose id equals UNASSIGNED are skipped, so their
                                // schedule sheets keep their lock state.
                                if (currentDrawingSheetRow.DrawingSheetId != UNASSIGNED)
                                {
                                    // Each assigned drawing sheet's ScheduleSheet rows are found
                                    // by matching DrawingSheetId.
                                    string selectExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture,"DrawingSheetId='{0}'", currentDrawingSheetRow.DrawingSheetId);
                                    DataRow[] scheduleSheetRows = MmDataSet.ScheduleSheet.Select(selectExpression);
                                    if (null != scheduleSheetRows && scheduleSheetRows.Length > 0)
                                    {
                                        foreach (MaterialDataSet.ScheduleSheetRow currentScheduleSheetRow in scheduleSheetRows)
                                        {
                                            // Every schedule sheet under an assigned drawing sheet
                                            // is unlocked first; locking is then applied line by
                                            // line below.
                                            if (currentScheduleSheetRow.IsLocked)
                                            {
                                                currentScheduleSheetRow.IsLocked = false;
                                            }
                                            // Selects the barset entries on this schedule sheet
                                            // whose RevisionLevel differs from the drawing sheet's
                                            // highest schedule revision level. Example: if the
                                            // highest level is "C", rows at "A" or "B" are picked
                                            // and rows at "C" are not.
                                            string selectScheduleLineBarsetExpression = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SheetNo='{0}' AND RevisionLevel NOT IN ('{1}')", currentScheduleSheetRow.SheetNo, GetDrawingSheetHighestScheduleRevisionLevel(currentScheduleSheetRow.DrawingSheetId));
                                            DataRow[] scheduleLineBarsetRows = MmDataSet.ScheduleLineBarset.Select(selectScheduleLineBarsetExpression);
                                            if (null != scheduleLineBarsetRows && scheduleLineBarsetRows.Length > 0)
                                            {
                                                foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow in scheduleLineBarsetRows)
                                                {
                                                    //Get the ScheduleLine Row
                                                    string selectExpressionScheduleLine = string.Format(System.Globalization.CultureInfo.InvariantCulture, "LineNo='{0}' OR PinnedLineNo='{0}'", scheduleLineBarsetRow.LineNo);
                                                    // A schedule line matches either by its own LineNo
                                                    // or by PinnedLineNo, so lines pinned to this line
                                                    // number are locked with it.
                                                    DataRow[] scheduleLineRows = MmDataSet.ScheduleLine.Select(selectExpressionScheduleLine);
                                                    if (null != scheduleLineRows && scheduleLineRows.Length > 0)
                                                    {
                                                        foreach (MaterialDataSet.ScheduleLineRow currentRow in scheduleLineRows)
                                                        {
                                                            // Mark That schedule line as locked
                                                            if (currentRow.IsDiagramLine)
                                                            {
                                                                for (int index = currentRow.OrderedLineNo; index <= (currentRow.OrderedLineNo + 3); ++index)
                                                                {
                                                                    currentRow.IsLockedLine = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                currentRow.IsLockedLine = true;
                                                            }

                                                            //For Tapered check for entry in TaperedBarset and mark 
                                                            //If TypeOfRange is other than Normal, check for entry in 
                                                            //TaperedBarset and mark locked lines there
                                                            if (scheduleLineBarsetRow.TypeOfRange == "3" || //Special Rebar Table
                           scheduleLineBarsetRow.TypeOfRange == "12" || //Common Formula
                           scheduleLineBarsetRow.TypeOfRange == "13")  //Formula Method
                                                            {
                                                                // For those range types, each TaperedBarset row of
                                                                // the same barset supplies its own LineNo, and the
                                                                // schedule lines matching that number by LineNo or
                                                                // PinnedLineNo are locked as well.
                                                                string selectExpressionTaperedBarset = string.Format(System.Globalization.CultureInfo.InvariantCulture, "BarsetId='{0}'", scheduleLineBarsetRow.BarsetId);
                                                                DataRow[] taperedBarsetRows = MmDataSet.TaperedBarset.Select(selectExpressionTaperedBarset);
                                                                if (null != taperedBarsetRows && taperedBarsetRows.Length > 0)
                                                                {
                                                                    foreach (MaterialDataSet.TaperedBarsetRow currentTaperdBarsetRow in taperedBarsetRows)
                                                                    {                                                                        

                                                                        //Select respective ScheduleLine Row
                                                                        string selectScheduleLineBarsetExpressionTapered = string.Format(System.Globalization.CultureInfo.InvariantCulture, "LineNo='{0}' OR PinnedLineNo='{0}'", currentTaperdBarsetRow.LineNo);
                                                                        DataRow[] scheduleLineTaperedRows = MmDataSet.ScheduleLine.Select(selectScheduleLineBarsetExpressionTapered);
                                                                        if (null != scheduleLineTaperedRows && scheduleLineTaperedRows.Length > 0)
                                                                        {
                                                                            // Mark That schedule line as locked
                                                                            foreach (DataRow nextRow in scheduleLineTaperedRows)
                                                                            {
                                                                                if (((MaterialDataSet.ScheduleLineRow)nextRow).IsDiagramLine)
                                                                                {
                                                                                    ((MaterialDataSet.ScheduleLineRow)nextRow).IsLockedLine = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    ((MaterialDataSet.ScheduleLineRow)nextRow).IsLockedLine = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Zero is written into RevisionStage whenever the stored stage is missing or
                // cannot be read as the column type.
                short defaultDra;
                defaultDra = 0;
                // The cleanup runs for every ScheduleRevision row, whether or not the locking pass
                // above ran.
                foreach (MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow in MmDataSet.ScheduleRevision)
                {
                    MaterialDataSet.ScheduleRevisionRow currentScheduleRevRow = scheduleRevisionRow as MaterialDataSet.ScheduleRevisionRow;
                    // Reading a typed column that holds DBNull throws StrongTypingException, and one
                    // holding a value of the wrong type throws InvalidCastException. In either case
                    // the stage is reset to the default.
                    try
                    {
                        if (Convert.IsDBNull(currentScheduleRevRow.RevisionStage))
                        {
                            currentScheduleRevRow.RevisionStage = defaultDra;
                        }
                    }
                    catch (StrongTypingException)
                    {
                        // The RevisionStage column is null.
                        currentScheduleRevRow.RevisionStage = defaultDra;
                    }
                    catch (InvalidCastException)
                    {
                        // The RevisionStage column is not null, but 1 or something similar.
                        currentScheduleRevRow.RevisionStage = defaultDra;
                    }

                    // A missing issue date becomes today's date. A present date is replaced by the
                    // IssuedDate of a matching DrawingSheetRevision row when one exists, and left
                    // unchanged otherwise.
                    if (currentScheduleRevRow.IsIssuedDateNull())
                    {
                        currentScheduleRevRow.IssuedDate =  DateTime.Today;
                    }
                    else
                    {
                        ValidateSchedRevIssueDate(currentScheduleRevRow);
                    }
                }
                // Step 4 is called only from inside this branch, after the revision rows have been
                // cleaned.
                UpdateDatasetForSchemaVersion4(DatabaseSchemaVersion);
            }

            // From here on, each step is guarded by its own comparison with the original version
            // and checks it again internally, and the steps run in ascending order. Example: a
            // file at 7 runs steps 8, 9 and 11, then 12 through 21 and 23.
            if (DatabaseSchemaVersion < 5)
            {
                UpdateDatasetForSchemaVersion5(DatabaseSchemaVersion);
            }
            if (DatabaseSchemaVersion < 6)
            {
                UpdateDatasetForSchemaVersion6(DatabaseSchemaVersion);
            }
            if (DatabaseSchemaVersion < 7)
            {
                UpdateDatasetForSchemaVersion7(DatabaseSchemaVersion);
            }
            if (DatabaseSchemaVersion < 8)
            {
                UpdateDatasetForSchemaVersion8(DatabaseSchemaVersion);
            }
            // The force flag lets step 9 run for a file at 9 or above that lacks the
            // DisplaySpacing column.
            if (forceUpdateToSchema9 || DatabaseSchemaVersion < 9)
            {
                UpdateDatasetForSchemaVersion9(DatabaseSchemaVersion, forceUpdateToSchema9);
            }

            // Step 11 is called without an outer guard; its own check, using the same force flag,
            // decides whether it runs.
            UpdateDatasetForSchemaVersion11(DatabaseSchemaVersion, forceUpdateToSchema9);

            //Audit for Missing UI Indexes
            AuditUiIndex();


            if (DatabaseSchemaVersion < 12)
            {
                UpdateDatasetForSchemaVersion12(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 13)
            {
                UpdateDatasetForSchemaVersion13(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 14)
            {
                UpdateDatasetForSchemaVersion14(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 15)
            {
                // At this point the path is lowercased and may have had ".dwg" rewritten to
                // ".xml"; step 15 compares its base name with "TemplateData".
                UpdateDatasetForSchemaVersion15(DatabaseSchemaVersion, ref xmlFilename);
            }

            if (DatabaseSchemaVersion < 16)
            {
                UpdateDatasetForSchemaVersion16(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 17)
            {
                UpdateDatasetForSchemaVersion17(DatabaseSchemaVersion);
            }
            if (DatabaseSchemaVersion < 18)
            {
                UpdateDatasetForSchemaVersion18(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 19)
            {
                UpdateDatasetForSchemaVersion19(DatabaseSchemaVersion);
            }

            if (DatabaseSchemaVersion < 20)
            {
                UpdateDatasetForSchemaVersion20(DatabaseSchemaVersion);
            }
            
            if (DatabaseSchemaVersion < 21)
            {
                UpdateDatasetForSchemaVersion21(DatabaseSchemaVersion);
            }
			
			if (DatabaseSchemaVersion < 23)
            {
                UpdateDatasetForSchemaVersion23(DatabaseSchemaVersion);
            }

            // After all steps, the version row is set to the current version from resources,
            // replacing any interim "4.0" to "9.0" values written by the steps; this assumes
            // DatabaseVersion has a row at index 0.
            MmDataSet.DatabaseVersion[0].VersionNo = MaterialManager.DataManager.Properties.Resources.CurrentDatabaseSchemaVersionNo;
            MmDataSet.UpdateModifiedData();
            MmDataSet.UpdateAddedData();

            // Read back from MmDataSet after the version row has been set.
            double ModifiedDatasetSchemaVersion = GetDatasetSchemaVersion(MmDataSet);

            // Keeps the version the file reported before any upgrade.
            _InitialDatasetSchemaVersion = DatabaseSchemaVersion;

            // Stores the larger of the two. Example: if the file reports 25 and the dataset reads
            // back 23, the field holds 25; if the file reports 7 and the dataset reads back 23, it
            // holds 23.
            if (ModifiedDatasetSchemaVersion >= DatabaseSchemaVersion)
            {
                _ModifiedDatasetSchemaVersion = ModifiedDatasetSchemaVersion;
            }
            else
            {
                _ModifiedDatasetSchemaVersion = DatabaseSchemaVersion;
            }
        }

        /// <summary>
        /// Every step method follows the same pattern: return when the source version is at or
        /// above its own number, otherwise write defaults into the columns that version covers on
        /// every row. This one sets GrossLength and NetLength to 0.0 on each BarmarkTable and
        /// SchedulePageView row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion12(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 12)
            {
                return;
            }

            foreach (MaterialDataSet.BarmarkTableRow currentRow in MmDataSet.BarmarkTable)
            {
                currentRow.GrossLength = 0.0;
                currentRow.NetLength = 0.0;
            }

            foreach (MaterialDataSet.SchedulePageViewRow currentRow in MmDataSet.SchedulePageView)
            {
                currentRow.GrossLength = 0.0;
                currentRow.NetLength = 0.0;
            }
        }

        /// <summary>
        /// Sets Grade to an empty string on every Coupler row when the source is below 13.
        /// </summary>
        private void UpdateDatasetForSchemaVersion13(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 13)
            {
                return;
            }

            foreach (MaterialDataSet.CouplerRow currentRow in MmDataSet.Coupler)
            {
                currentRow.Grade = string.Empty;
            }
        }

        /// <summary>
        /// Calls GetDrawingFileLocation once per DrawingFile row, each time starting from an empty
        /// string, and stores the result as that row's DrawingFileLocation.
        /// </summary>
        private void UpdateDatasetForSchemaVersion14(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 14)
            {
                return;
            }

            foreach (MaterialDataSet.DrawingFileRow currentRow in MmDataSet.DrawingFile)
            {
                string defaultStandardPath = string.Empty;
                GetDrawingFileLocation(ref defaultStandardPath);
                currentRow.DrawingFileLocation = defaultStandardPath;
            }
        }

        /// <summary>
        /// Sets ColorIndex on every MaterialRelease row to 0 when the file's base name is
        /// "TemplateData", compared case-insensitively, and to -1 otherwise. A blank path or blank
        /// base name leaves the flag true, so 0 is used. Example: "c:\jobs\templatedata.xml" gives
        /// 0, and "c:\jobs\a.xml" gives -1.
        /// </summary>
        private void UpdateDatasetForSchemaVersion15(double DatabaseSchemaVersion, ref string xmlFilename)
        {
            if (DatabaseSchemaVersion >= 15)
            {
                return;
            }

            bool setToTemplateData = true;
            if (!string.IsNullOrWhiteSpace(xmlFilename))
            {
                string filename = Path.GetFileNameWithoutExtension(xmlFilename);
                if(!string.IsNullOrWhiteSpace(filename))
                {
                    setToTemplateData = filename.Equals("TemplateData", StringComparison.OrdinalIgnoreCase);
                }
            }

            foreach (MaterialDataSet.MaterialReleaseRow currentRow in MmDataSet.MaterialRelease)
            {
                if (setToTemplateData)
                {
                    currentRow.ColorIndex = 0;
                }
                else
                {
                    currentRow.ColorIndex = -1;
                }
            }
        }

        /// <summary>
        /// Zeroes ExtdRowNo and ExtdRowsCount on every ScheduleLine row and sets Coating to "Black"
        /// on every BarmarkTable row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion16(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 16)
            {
                return;
            }

            foreach (MaterialDataSet.ScheduleLineRow currentRow in MmDataSet.ScheduleLine)
            {
                currentRow.ExtdRowNo = 0;
                currentRow.ExtdRowsCount = 0;
            }

            foreach (MaterialDataSet.BarmarkTableRow currentRow in MmDataSet.BarmarkTable)
            {
                currentRow.Coating = "Black";
            }
        }

        /// <summary>
        /// Clears both coupler end dimension names on every BarmarkCoupler row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion17(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 17)
            {
                return;
            }

            foreach (MaterialDataSet.BarmarkCouplerRow currentRow in MmDataSet.BarmarkCoupler)
            {
                currentRow.CouplerEnd1DimName = string.Empty;
                currentRow.CouplerEnd2DimName = string.Empty;
            }
        }

        /// <summary>
        /// Clears EndPrepCode on every Coupler row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion18(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 18)
            {
                return;
            }

            foreach (MaterialDataSet.CouplerRow currentRow in MmDataSet.Coupler)
            {
                currentRow.EndPrepCode = string.Empty;
            }
        }

        /// <summary>
        /// Clears ProductCode and ProductDescription on every Coupler row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion19(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 19)
            {
                return;
            }

            foreach (MaterialDataSet.CouplerRow currentRow in MmDataSet.Coupler)
            {
                currentRow.ProductCode = string.Empty;
                currentRow.ProductDescription = string.Empty;
            }

        }

        /// <summary>
        /// Clears the six text fields Code, Originator, Zone, Level, Type and Role on every
        /// DrawingSheet row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion20(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 20)
            {
                return;
            }

            foreach (MaterialDataSet.DrawingSheetRow currentRow in MmDataSet.DrawingSheet)
            {
                currentRow.Code = string.Empty;
                currentRow.Originator = string.Empty;
                currentRow.Zone = string.Empty;
                currentRow.Level = string.Empty;
                currentRow.Type = string.Empty;
                currentRow.Role = string.Empty;
            }
        }

        /// <summary>
        /// Clears SubRelease on every MaterialRelease row and every SchedulePageView row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion21(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 21)
            {
                return;
            }
            foreach (MaterialDataSet.MaterialReleaseRow currentRow in MmDataSet.MaterialRelease)
            {
                currentRow.SubRelease = string.Empty;
            }
            foreach (MaterialDataSet.SchedulePageViewRow currentRow in MmDataSet.SchedulePageView)
            {
                currentRow.SubRelease = string.Empty;
            }
        }

        /// <summary>
        /// Sets DrawnDia to 0.0 on every BarSizeMapping row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion23(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 23)
            {
                return;
            }
            foreach (MaterialDataSet.BarSizeMappingRow currentRow in MmDataSet.BarSizeMapping)
            {
                currentRow.DrawnDia = 0.0;
            }
        }

        /// <summary>
        /// Copies IssuedDate from the first DrawingSheetRevision row with the same
        /// ScheduleRevisionId and returns true. When no row matches, it returns false and leaves
        /// the date unchanged. With several matches, only the first in enumeration order is used.
        /// </summary>
        private bool ValidateSchedRevIssueDate(MaterialDataSet.ScheduleRevisionRow schedRevRow)
        {
            foreach (MaterialDataSet.DrawingSheetRevisionRow drwSheetRevRow in MmDataSet.DrawingSheetRevision.Where(p => p.ScheduleRevisionId == schedRevRow.ScheduleRevisionId))
            {
                schedRevRow.IssuedDate = drwSheetRevRow.IssuedDate;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs when the source is below 9 or when forced. It sets VersionNo to "9.0" and clears
        /// DisplaySpacing on all rows of Barset, ScheduleLineBarset, TaperedBarset and
        /// SchedulePageView.
        /// </summary>
        private void UpdateDatasetForSchemaVersion9(double DatabaseSchemaVersion, bool forceUpdate)
        {
            if (!forceUpdate && DatabaseSchemaVersion >= 9)
            {
                return;
            }

            // This interim value holds until ExtractDataFromXml writes the current version after
            // the last step; when forced for a file at 9 or above, it temporarily lowers
            // VersionNo.
            MmDataSet.DatabaseVersion[0].VersionNo = "9.0";

            DataRow[] barsetCollection = MmDataSet.Barset.Select();
            DataRow[] scheduleLineBarsetCollection = MmDataSet.ScheduleLineBarset.Select();
            DataRow[] taperedBarsetCollection = MmDataSet.TaperedBarset.Select();
            DataRow[] schedulePageViewCollection = MmDataSet.SchedulePageView.Select();

            if (null != barsetCollection && barsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in barsetCollection)
                {
                    ((MaterialDataSet.BarsetRow)currentRow).DisplaySpacing = string.Empty;
                }
            }

            if (null != scheduleLineBarsetCollection && scheduleLineBarsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in scheduleLineBarsetCollection)
                {
                    ((MaterialDataSet.ScheduleLineBarsetRow)currentRow).DisplaySpacing = string.Empty;
                }
            }

            if (null != taperedBarsetCollection && taperedBarsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in taperedBarsetCollection)
                {
                    ((MaterialDataSet.TaperedBarsetRow)currentRow).DisplaySpacing = string.Empty;
                }
            }

            if (null != schedulePageViewCollection && schedulePageViewCollection.Length > 0)
            {
                foreach (DataRow currentRow in schedulePageViewCollection)
                {
                    ((MaterialDataSet.SchedulePageViewRow)currentRow).DisplaySpacing = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clears BarsetNumber on the same four tables as step 9 under the same force rule, but
        /// unlike step 9 it leaves VersionNo alone.
        /// </summary>
        private void UpdateDatasetForSchemaVersion11(double DatabaseSchemaVersion, bool forceUpdate)
        {
            if (!forceUpdate && DatabaseSchemaVersion >= 11)
            {
                return;
            }

            foreach (DataRow currentRow in MmDataSet.Barset.Select())
            {
                ((MaterialDataSet.BarsetRow)currentRow).BarsetNumber = string.Empty;
            }

            foreach (DataRow currentRow in MmDataSet.ScheduleLineBarset.Select())
            {
                ((MaterialDataSet.ScheduleLineBarsetRow)currentRow).BarsetNumber = string.Empty;
            }

            foreach (DataRow currentRow in MmDataSet.TaperedBarset.Select())
            {
                ((MaterialDataSet.TaperedBarsetRow)currentRow).BarsetNumber = string.Empty;
            }

            foreach (DataRow currentRow in MmDataSet.SchedulePageView.Select())
            {
                ((MaterialDataSet.SchedulePageViewRow)currentRow).BarsetNumber = string.Empty;
            }
        }

        /// <summary>
        /// Sets VersionNo to "8.0" and clears BarLabelNotes and ExtraLabelNotes1 to 4 on every row
        /// of the four barset-related tables.
        /// </summary>
        private void UpdateDatasetForSchemaVersion8(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 8)
            {
                return;
            }

            MmDataSet.DatabaseVersion[0].VersionNo = "8.0";

            DataRow[] barsetCollection = MmDataSet.Barset.Select();
            DataRow[] scheduleLineBarsetCollection = MmDataSet.ScheduleLineBarset.Select();
            DataRow[] taperedBarsetCollection = MmDataSet.TaperedBarset.Select();
            DataRow[] schedulePageViewCollection = MmDataSet.SchedulePageView.Select();

            if (barsetCollection != null && barsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in barsetCollection)
                {
                    MaterialDataSet.BarsetRow currentBarsetRow = (MaterialDataSet.BarsetRow)currentRow;
                    currentBarsetRow.BarLabelNotes = string.Empty;
                    currentBarsetRow.ExtraLabelNotes1 = string.Empty;
                    currentBarsetRow.ExtraLabelNotes2 = string.Empty;
                    currentBarsetRow.ExtraLabelNotes3 = string.Empty;
                    currentBarsetRow.ExtraLabelNotes4 = string.Empty;
                }
            }

            if (scheduleLineBarsetCollection != null && scheduleLineBarsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in scheduleLineBarsetCollection)
                {
                    MaterialDataSet.ScheduleLineBarsetRow currentScheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)currentRow;
                    currentScheduleLineBarsetRow.BarLabelNotes = string.Empty;
                    currentScheduleLineBarsetRow.ExtraLabelNotes1 = string.Empty;
                    currentScheduleLineBarsetRow.ExtraLabelNotes2 = string.Empty;
                    currentScheduleLineBarsetRow.ExtraLabelNotes3 = string.Empty;
                    currentScheduleLineBarsetRow.ExtraLabelNotes4 = string.Empty;
                }
            }

            if (taperedBarsetCollection != null && taperedBarsetCollection.Length > 0)
            {
                foreach (DataRow currentRow in taperedBarsetCollection)
                {
                    MaterialDataSet.TaperedBarsetRow currentTaperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)currentRow;
                    currentTaperedBarsetRow.BarLabelNotes = string.Empty;
                    currentTaperedBarsetRow.ExtraLabelNotes1 = string.Empty;
                    currentTaperedBarsetRow.ExtraLabelNotes2 = string.Empty;
                    currentTaperedBarsetRow.ExtraLabelNotes3 = string.Empty;
                    currentTaperedBarsetRow.ExtraLabelNotes4 = string.Empty;
                }
            }

            if (schedulePageViewCollection != null && schedulePageViewCollection.Length > 0)
            {
                foreach (DataRow currentRow in schedulePageViewCollection)
                {
                    MaterialDataSet.SchedulePageViewRow currentSchedulePageViewRow = (MaterialDataSet.SchedulePageViewRow)currentRow;
                    currentSchedulePageViewRow.BarLabelNotes = string.Empty;
                    currentSchedulePageViewRow.ExtraLabelNotes1 = string.Empty;
                    currentSchedulePageViewRow.ExtraLabelNotes2 = string.Empty;
                    currentSchedulePageViewRow.ExtraLabelNotes3 = string.Empty;
                    currentSchedulePageViewRow.ExtraLabelNotes4 = string.Empty;
                }
            }
        }

        private void UpdateDatasetForSchemaVersion7(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion >= 7)
            {
                return;
            }

            // VersionNo is set before the empty check, so it changes to "7.0" even when there are
            // no ScheduleSheet rows to fill.
            MmDataSet.DatabaseVersion[0].VersionNo = "7.0";

            DataRow[] scheduleSheetCollection = MmDataSet.ScheduleSheet.Select();
            if (null == scheduleSheetCollection || scheduleSheetCollection.Length == 0)
            {
                return;
            }

            // Every ScheduleSheet row gets UserField6 through UserField20 set to an empty string.
            foreach (DataRow currentRow in scheduleSheetCollection)
            {
                MaterialDataSet.ScheduleSheetRow currentScheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)currentRow;
                currentScheduleSheetRow.UserField6 = string.Empty;

                currentScheduleSheetRow.UserField7 = string.Empty;
                currentScheduleSheetRow.UserField8 = string.Empty;
                currentScheduleSheetRow.UserField9 = string.Empty;

                currentScheduleSheetRow.UserField10 = string.Empty;

                currentScheduleSheetRow.UserField11 = string.Empty;
                currentScheduleSheetRow.UserField12 = string.Empty;

                currentScheduleSheetRow.UserField13 = string.Empty;
                currentScheduleSheetRow.UserField14 = string.Empty;

                currentScheduleSheetRow.UserField15 = string.Empty;
                currentScheduleSheetRow.UserField16 = string.Empty;
                currentScheduleSheetRow.UserField17 = string.Empty;
                currentScheduleSheetRow.UserField18 = string.Empty;
                currentScheduleSheetRow.UserField19 = string.Empty;
                currentScheduleSheetRow.UserField20 = string.Empty;
            }
        }

        /// <summary>
        /// For sources below 4, this sets the interim version and the bid-related next-id counters.
        /// It puts unassigned bid and billing ids and a hidden multiplier of 1 on all
        /// barset-related rows, clears barmark end treatments and length formulas, renumbers UI
        /// indexes, and adds default bid and billing rows.
        /// </summary>
        private void UpdateDatasetForSchemaVersion4(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion < 4)
            {
                MmDataSet.DatabaseVersion[0].VersionNo = "4.0";
                MmDataSet.NextId[0].BidItemId = 2;
                MmDataSet.NextId[0].BidStructureId = 2;
                MmDataSet.NextId[0].BillingCodeId = 2;

                DataRow[] barsetCollection = MmDataSet.Barset.Select();
                if (barsetCollection != null && barsetCollection.Length > 0)
                {
                    foreach (DataRow currentRow in barsetCollection)
                    {
                        MaterialDataSet.BarsetRow currentBarsetRow = (MaterialDataSet.BarsetRow)currentRow;
                        currentBarsetRow.BidItemId = UNASSIGNED;
                        currentBarsetRow.BidStructureId = UNASSIGNED;
                        currentBarsetRow.Coupler1BidItemId = UNASSIGNED;
                        currentBarsetRow.Coupler2BidItemId = UNASSIGNED;
                        currentBarsetRow.Coupler1BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.Coupler2BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.HiddenMultiplier = 1;
                    }
                }

                DataRow[] barmarkCollection = MmDataSet.BarmarkTable.Select();
                if (barmarkCollection != null && barmarkCollection.Length > 0)
                {
                    foreach (DataRow currentRow in barmarkCollection)
                    {
                        MaterialDataSet.BarmarkTableRow currentBarmarkRow = (MaterialDataSet.BarmarkTableRow)currentRow;
                        currentBarmarkRow.EndTreatment1 = "";
                        currentBarmarkRow.EndTreatment2 = "";
                        currentBarmarkRow.EndAdjustmentValue1 = 0;
                        currentBarmarkRow.EndAdjustmentValue2 = 0;
                        currentBarmarkRow.LengthFormula = string.Empty;
                    }
                }

                DataRow[] shapeCodeCollection = MmDataSet.ShapeCode.Select();
                if (shapeCodeCollection != null && shapeCodeCollection.Length > 0)
                {
                    foreach (DataRow currentRow in shapeCodeCollection)
                    {
                        ((MaterialDataSet.ShapeCodeRow)currentRow).LengthFormula = string.Empty;
                    }
                }

                DataRow[] scheduleLineBarsetCollection = MmDataSet.ScheduleLineBarset.Select();
                if (scheduleLineBarsetCollection != null && scheduleLineBarsetCollection.Length > 0)
                {
                    foreach (DataRow currentRow in scheduleLineBarsetCollection)
                    {
                        MaterialDataSet.ScheduleLineBarsetRow currentBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)currentRow;
                        currentBarsetRow.BidItemId = UNASSIGNED;
                        currentBarsetRow.BidStructureId = UNASSIGNED;
                        currentBarsetRow.BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.Coupler1BidItemId = UNASSIGNED;
                        currentBarsetRow.Coupler2BidItemId = UNASSIGNED;
                        currentBarsetRow.Coupler1BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.Coupler2BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentBarsetRow.HiddenMultiplier = 1;
                    }
                }

                DataRow[] taperedBarsetCollection = MmDataSet.TaperedBarset.Select();
                if (taperedBarsetCollection != null && taperedBarsetCollection.Length > 0)
                {
                    foreach (DataRow currentRow in taperedBarsetCollection)
                    {
                        MaterialDataSet.TaperedBarsetRow currentTaperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)currentRow;
                        currentTaperedBarsetRow.BidItemId = UNASSIGNED;
                        currentTaperedBarsetRow.Coupler1BidItemId = UNASSIGNED;
                        currentTaperedBarsetRow.Coupler2BidItemId = UNASSIGNED;
                        currentTaperedBarsetRow.BidStructureId = UNASSIGNED;
                        currentTaperedBarsetRow.BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentTaperedBarsetRow.Coupler1BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentTaperedBarsetRow.Coupler2BillingCodeId = UNASSIGNEDBILLINGCODE;
                        currentTaperedBarsetRow.HiddenMultiplier = 1;
                    }
                }

                // MaterialRelease rows are sorted by their existing UIIndex and renumbered from 0
                // in that order, which keeps their relative order but closes gaps. Example:
                // indexes 2, 5 and 9 become 0, 1 and 2.
                DataRow[] materialReleaseCollection = MmDataSet.MaterialRelease.Select("", "UIIndex ASC");
                int uiIndex = 0;
                if (materialReleaseCollection != null && materialReleaseCollection.Length > 0)
                {
                    foreach (DataRow currentRow in materialReleaseCollection)
                    {
                        MaterialDataSet.MaterialReleaseRow currentMaterialReleaseRow = (MaterialDataSet.MaterialReleaseRow)currentRow;
                        currentMaterialReleaseRow.UIIndex = uiIndex++;
                        currentMaterialReleaseRow.DisplayJobNumber = string.Empty;
                        currentMaterialReleaseRow.Description1 = string.Empty;
                        currentMaterialReleaseRow.Description2 = string.Empty;
                        currentMaterialReleaseRow.PlacingTag = string.Empty;
                        currentMaterialReleaseRow.SheetNumber = string.Empty;
                        currentMaterialReleaseRow.PreparedBy = string.Empty;
                        currentMaterialReleaseRow.TagCode = string.Empty;
                        currentMaterialReleaseRow.TagColor = string.Empty;
                        currentMaterialReleaseRow.BarPaintColor = string.Empty;
                        currentMaterialReleaseRow.ReleaseGroupCode = string.Empty;
                        currentMaterialReleaseRow.FabricationLocationCode = string.Empty;
                        currentMaterialReleaseRow.RequestedShipDate = DateTime.MinValue;
                        currentMaterialReleaseRow.RequestedFabricationDate = DateTime.MinValue;
                        currentMaterialReleaseRow.LocationOnTruck = string.Empty;
                        currentMaterialReleaseRow.FootNotes1 = string.Empty;
                        currentMaterialReleaseRow.FootNotes2 = string.Empty;
                        currentMaterialReleaseRow.FootNotes3 = string.Empty;
                        currentMaterialReleaseRow.FootNotes4 = string.Empty;
                        currentMaterialReleaseRow.SubContract = false;
                        currentMaterialReleaseRow.ShippedFromJobInventory = false;
                        currentMaterialReleaseRow.DrawingSetNumber = string.Empty;
                    }
                }

                // The first Member row is given index 0 before the sort; this line needs at least
                // one Member row to exist. All Member rows are then renumbered from 0 in sorted
                // order.
                MmDataSet.Member[0].UIIndex = 0;
                DataRow[] memberCollection = MmDataSet.Member.Select("", "UIIndex ASC");
                uiIndex = 0;
                if (memberCollection != null && memberCollection.Length > 0)
                {
                    foreach (DataRow currentRow in memberCollection)
                    {
                        ((MaterialDataSet.MemberRow)currentRow).UIIndex = uiIndex++;
                    }
                }

                // Create Default Bid and Billing for Schema Version 3 or below
                if (!IsBidItemExist(Constants.StrJobNumber, "UNASSIGNED"))
                {
                    // Each default row is added only when the matching existence check fails for
                    // Constants.StrJobNumber.
                    MmDataSet.BidItem.AddBidItemRow("UNASSIGNED", "Default BidItem", Constants.StrJobNumber, 1, -1, 0.0, 0.0, 0, true, 0, 1);
                }
                if (!IsBidStructureExist(Constants.StrJobNumber, "UNASSIGNED"))
                {
                    MmDataSet.BidStructure.AddBidStructureRow(Constants.StrJobNumber, 1, "UNASSIGNED", "Default BidStructure", 0.0, 0.0, 0, true, 0, 1);
                }
                // The five billing codes are added only when the table has no rows at all; a table
                // that already has some rows is left as it is.
                if (MmDataSet.BillingCode.Rows.Count == 0)
                {
                    MmDataSet.BillingCode.AddBillingCodeRow(Constants.StrJobNumber, -1, "UNASSIGNED", -1);
                    MmDataSet.BillingCode.AddBillingCodeRow(Constants.StrJobNumber, 0, "Billable", 1);
                    MmDataSet.BillingCode.AddBillingCodeRow(Constants.StrJobNumber, 1, "Billable - Material Only", 2);
                    MmDataSet.BillingCode.AddBillingCodeRow(Constants.StrJobNumber, 2, "Billable - Labour Only", 3);
                    MmDataSet.BillingCode.AddBillingCodeRow(Constants.StrJobNumber, 3, "Non - Billable", 4);
                }
            }
        }

        /// <summary>
        /// Sets VersionNo to "5.0", then clears SheetNumber on every MaterialRelease row; when
        /// there are no such rows, only the version changes.
        /// </summary>
        private void UpdateDatasetForSchemaVersion5(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion < 5)
            {
                MmDataSet.DatabaseVersion[0].VersionNo = "5.0";
                DataRow[] materialReleaseCollection = MmDataSet.MaterialRelease.Select("", "UIIndex ASC");
                if (null == materialReleaseCollection || materialReleaseCollection.Length == 0)
                {
                    return;
                }

                foreach (DataRow currentRow in materialReleaseCollection)
                {
                    ((MaterialDataSet.MaterialReleaseRow)currentRow).SheetNumber = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets VersionNo to "6.0" and clears DrawingSetNumber on every Project row.
        /// </summary>
        private void UpdateDatasetForSchemaVersion6(double DatabaseSchemaVersion)
        {
            if (DatabaseSchemaVersion < 6)
            {
                MmDataSet.DatabaseVersion[0].VersionNo = "6.0";
                foreach (DataRow currentRow in MmDataSet.Project.Select())
                {
                    ((MaterialDataSet.ProjectRow)currentRow).DrawingSetNumber = string.Empty;
                }
            }
        }

        public void SyncBarset(MmBarset barset, MmBarmark barmark, MmMember member, int tapperedId, ref string barsetId, ref string bm)
        {
        }
    }
}
