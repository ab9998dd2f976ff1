using Interop.CADSUnitCom;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cads.Rebar.ProductionOutput.CSF;
using System.Xml.XPath;
using Cads.Rebar.ProductionOutput.SteelPAC;
using MaterialManager;
using System.Linq;
using Cads.Detailing.ExtendedBdfEncryptor;
using MaterialManager.DataManager;


namespace MaterialManager.DataManager
{
    /// <summary>
    /// Material Manager Interface Class
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Template Report Outlet Data Formatter Methods

        /// <summary>
        /// Updates the Report Header Revision table.
        /// </summary>
        /// <param name="drawingsheet">int: DrawingSheet Id of the selected sheet.</param>
        /// <param name="HeaderRevision">DataTable: PageNo and RevisionMark stored in DataTable.</param>
        public void UpdateReportHeaderRev(int drawingsheet, DataTable HeaderRevision)
        {
            int NoofPages = 0;
            MaterialDataSet.ReportHeaderRevisionRow headerrevrow = null;
            GetNoOfPages(ref NoofPages, drawingsheet);
            for (int PageNo = 1; PageNo <= NoofPages; PageNo++)
            {
                // Pages are numbered from 1 to NoofPages. The sheet number key is the page number
                // as an invariant-culture string, for example page 3 becomes "3".
                headerrevrow = MmDataSet.ReportHeaderRevision.FindByJobNumberDrawingSheetIdSheetNo(Constants.StrJobNumber, drawingsheet, PageNo.ToString(CultureInfo.InvariantCulture));
                if (headerrevrow != null)
                {
                    foreach (DataRow row in HeaderRevision.Rows)
                    {
                        // Columns are read by position: 0 is the drawing sheet id, 1 is the page
                        // number, and 2 is the mark. A row whose first two columns are not
                        // convertible to Int32 throws here.
                        if ((Convert.ToInt32(row[1], System.Globalization.CultureInfo.InvariantCulture) == PageNo)
                            && (Convert.ToInt32(row[0], System.Globalization.CultureInfo.InvariantCulture) == drawingsheet)
                            && (headerrevrow.RevisionMark != row[2].ToString()))
                        {
                            headerrevrow.RevisionMark = row[2].ToString();
                            // A page whose mark is changed here is locked. Pages without an
                            // existing header row get no new row, because only rows found by the
                            // key above are updated.
                            headerrevrow.IsLocked = true;
                        }
                    }
                }
            }
            MmDataSet.UpdateReportHeaderRevisionTable();
        }

        /// <summary>
        /// Sets Barset Revision Mark to the given values.
        /// Also set the revision mark in SchedleLineBarset.
        /// </summary>
        /// <param name="barsetId">string</param>
        /// <param name="revMark">string</param>
        /// <param name="revmarkupdated">bool</param>
        public void UpdateBarsetRevisionMark(string barsetId, string revMark, ref bool revmarkupdated)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", barsetId);
            // This defaults to true and is cleared when the row already holds the same mark or
            // when the update throws. An early return for a barset with no rows therefore still
            // reports the mark as updated.
            revmarkupdated = true; //Setting default value to true.        

            DataRow[] barsetRows = null;
            barsetRows = MmDataSet.ScheduleLineBarset.Select(selectClause);

            if (barsetRows == null)
                return;
            if (barsetRows.Length == 0)
                return;

            try
            {
                MaterialDataSet.ScheduleLineBarsetRow lbRow = (MaterialDataSet.ScheduleLineBarsetRow)barsetRows[0];

                // The level is looked up before the equality check below, so a mark that is
                // neither stored nor configured throws here even when nothing would change. The
                // catch then swallows that exception and clears revmarkupdated.
                int RevLev = GetScheduleRevisionLevel(lbRow.DrawingSheetId, revMark);

                if (lbRow.RevisionMark == revMark)
                {
                    revmarkupdated = false;
                    return;
                }
                lbRow.RevisionMark = revMark;
                lbRow.RevisionLevel = (Int16)RevLev;

                (MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, lbRow.JobNumber)).RevisionLevel = (Int16)RevLev;
                MaterialDataSet.ScheduleSheetRow sheetrow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(lbRow.DrawingSheetId, lbRow.JobNumber, lbRow.SheetNo.ToString(CultureInfo.InvariantCulture));
                // Only sheets whose status is positive and not already Pending are reset to
                // Pending. A status of zero or below is left as it is.
                if ((sheetrow != null) && (sheetrow.IssueStatus != (Int16)IssueStatusTypes.Pending) && (sheetrow.IssueStatus > 0))
                {
                    sheetrow.IssueStatus = (Int16)IssueStatusTypes.Pending;
                }
                // While IsUpdateInAction is set, the edits stay in the in-memory DataSet and are
                // not written through. The caller that set the flag is then responsible for saving
                // these tables.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateBarsetTable();
                    MmDataSet.UpdateScheduleSheetTable();
                    MmDataSet.UpdateScheduleLineBarsetTable();
                }
            }
            catch (Exception)
            {
                revmarkupdated = false;
            }
        }

        /// <summary>
        /// Gets the schedule revision level from the table ScheduleRevision,
        /// else the position of the revision mark in the configured revision marks.
        /// </summary>
        /// <param name="drawingSheetId">drawingsheetid</param>
        /// <param name="revMark">revision mark</param>
        private int GetScheduleRevisionLevel(int drawingSheetId, string revMark)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionMark='{1}'", drawingSheetId, revMark);

            DataRow[] revRows = MmDataSet.ScheduleRevision.Select(selectClause);

            //check the revision level for the revision mark
            if (revRows != null && revRows.Length > 0)
                return ((MaterialDataSet.ScheduleRevisionRow)revRows[0]).RevisionLevel;

            //Get the Index of RevMark from Config sets
            string configToken = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
            string[] revisionMarks = MmConfigManager.GetListConfigValue(configToken);
            int index = 0;
            // The loop has no upper bound, so a mark missing from the configured list runs past
            // the end of the array and throws IndexOutOfRangeException. Callers therefore need
            // revMark to be present either in ScheduleRevision or in the configured revision
            // marks.
            while (revisionMarks[index] != revMark)
                index++;

            return index;
        }

        /// <summary>
        /// Gets the drawing revision level from the table DrawingSheetRevision,
        /// else the position of the revision mark in the configured revision marks (-1 if not found).
        /// </summary>
        public int GetDrawingSheetRevisionLevel(int drawingSheetId, string revMark)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionMark='{1}'", drawingSheetId, revMark);

            DataRow[] revRows = MmDataSet.DrawingSheetRevision.Select(selectClause);
            //check the revision level for the revision mark
            if (revRows != null && revRows.Length > 0)
                return ((MaterialDataSet.DrawingSheetRevisionRow)revRows[0]).RevisionLevel;          
            
            //Get the Index of RevMark from Config sets
            string configToken = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
            string[] revisionMarks = MmConfigManager.GetListConfigValue(configToken);
            // Unlike GetScheduleRevisionLevel, this search is bounded and returns -1 for an
            // unknown mark instead of throwing.
            int index = -1;
            for (int Counter = 0; Counter < revisionMarks.Length; Counter++)           
            {
                if (revisionMarks[Counter].CompareTo(revMark) == 0)               
                {
                    index = Counter;
                    break;               
                }           
            }

            return index;
        }

        /// <summary>
        /// Gets the highest revisionlevel form the table ScheduleLineBarset for the given barsets
        /// and also checks whether the barsets have different revision levels.
        /// </summary>
        /// <param name="barsetIds">barsetId</param>        
        public void GetScheduleSheetHighestRevLevel(string[] barsetIds, ref bool IsvariesRevLevel, ref int highestRevLev)
        {
            // The highest level starts at 0, so negative levels are never reported. With no
            // matching rows the result is 0 and not varied.
            highestRevLev = 0;
            IsvariesRevLevel = false;
            List<Int16> revList = new List<Int16>();

            for (int i = 0; i < barsetIds.Length; i++)
            {
                string selectClause = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", barsetIds[i]);

                DataRow[] rowarray = MmDataSet.ScheduleLineBarset.Select(selectClause);
                if (rowarray != null && rowarray.Length > 0)
                {
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)rowarray[0];

                    if (scheduleLineBarsetRow.RevisionLevel > highestRevLev)
                        highestRevLev = scheduleLineBarsetRow.RevisionLevel;

                    revList.Add(scheduleLineBarsetRow.RevisionLevel);
                }
            }
            // Every level is compared with the first one. An empty list leaves IsvariesRevLevel
            // false, and barset ids with no ScheduleLineBarset row are not counted. For levels {2,
            // 2, 3} the result is highestRevLev = 3 with varies = true.
            for (int i = 0; i < revList.Count; i++)
            {
                if (revList[0] != revList[i])
                {
                    IsvariesRevLevel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the shape diagram in bytearray format for particular barmark for template report.
        /// </summary>
        /// <param name="Barmark">barmark string</param>
        /// <param name="outbyte">ref parameter for the diagram in bytearray</param>
        public void GetShapeDiagram(string Barmark, ref Byte[] outbyte)
        {
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(Barmark, Constants.StrJobNumber);
            // There is no null check, so a barmark with no BarmarkTable row under job "2000"
            // throws NullReferenceException.
            outbyte = BarmarkRow.Diagram;
        }

        /// <summary>
        /// Sets the shape diagram for the barmark in BarmarkTable.
        /// </summary>
        /// <param name="Barmark">string barmark</param>
        /// <param name="outbyte">Byte array</param>
        public void SetShapeDiagram(string Barmark, Byte[] outbyte)
        {
            // The barmark is passed through BizUtility.DoubleQuote before it goes into the filter.
            // SetGrossLength and SetNetLength insert the barmark as is, so a quote in the mark can
            // make their Select expressions fail.
            string selectClause = string.Format(CultureInfo.InvariantCulture, "Barmark = '{0}'", BizUtility.DoubleQuote(Barmark));
            DataRow[] barmarkRows = MmDataSet.BarmarkTable.Select(selectClause);
            if (barmarkRows == null)
                return;
            foreach (DataRow barmarkRow in barmarkRows)
            {
                MaterialDataSet.BarmarkTableRow barmarkTableRow = (MaterialDataSet.BarmarkTableRow)barmarkRow;
                // Every row whose Barmark matches gets the same array instance. Nothing is written
                // to the database here.
                barmarkTableRow.Diagram = outbyte;
            }
        }


        /// <summary>
        /// Checks if all the shape diagram are constructed in BarmarkTable.
        /// </summary>        
        public bool IsShapeDiagramExist()
        {
            // Select() with no filter returns all rows in the table.
            DataRow[] barmarkRows = MmDataSet.BarmarkTable.Select();
            if (barmarkRows == null)
                return false;

            foreach (MaterialDataSet.BarmarkTableRow barmarkRow in barmarkRows)
            {
                // An empty table returns true. A single row with a null or zero-length diagram
                // returns false.
                if (barmarkRow.IsDiagramNull() || barmarkRow.Diagram.Length == 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Syncs data from barsets to DB if Barset is already created. Updates only those properties
        /// which are updated manually by the user which are
        ///  1) DisplaySpacing
        ///  2) BarsetNumber
        /// Only BarsetTable, ScheduleLineBarset and TaperedBarset are updated.
        /// </summary>
        /// <param name="barsetDict">IMmBarsetDictionary</param>
        public void SyncBarSetsPartially(IMmBarsetDictionary barsetDict)
        {
            try
            {
                //if barset dictionary is null return
                if (barsetDict == null) return;

                //convert it to MmBarsetDictionary
                MmBarsetDictionary barsets = (MmBarsetDictionary)barsetDict;
                // This is a cast rather than an as-conversion, so any other IMmBarsetDictionary
                // implementation throws InvalidCastException. The outer catch wraps that exception
                // in an MmException.
                if (barsets == null || barsets.List.Count <= 0) return;

                //update info in BarsetTable
                SyncBarsetsPartially(ref barsets);

                bool isTaperedBarsetFound = false;

                //update info in ScheduleLineBarsetTable
                SyncScheduleLineBarsetsPartially(ref barsets, out isTaperedBarsetFound);

                //update information in DB
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateScheduleLineBarsetTable();

                //if tapered barset is found then update Tapered barset Table
                if (isTaperedBarsetFound)
                {
                    MmDataSet.UpdateTaperedBarsetTable();
                }
            }
            catch (Exception e)
            {
                // Every failure, including a failed database update, is rethrown as an MmException
                // carrying the original exception as its inner exception.
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates BarsetTable data from barset dictionary. Only fields which have been updated
        /// by the user are synced partially. Fields are
        ///  1) DisplaySpacing
        ///  2) BarsetNumber
        /// </summary>
        /// <param name="barsets">input parameter for barset dictionary</param>
        private void SyncBarsetsPartially(ref MmBarsetDictionary barsets)
        {
            //get all barsets rows
            List<MaterialDataSet.BarsetRow> barsetRows = MmDataSet.Barset.ToList<MaterialDataSet.BarsetRow>();

            IMmBarsetPartialRow owner = null;
            //update fields in DataSet with respect to corresponding
            //fileds in Barset Dictionary.
            foreach (MaterialDataSet.BarsetRow row in barsetRows)
            {
                if (row != null && !string.IsNullOrEmpty(row.BarsetId))
                {
                    //barset row
                    if (barsets.List.TryGetValue(row.BarsetId, out owner) && owner != null)
                    {
                        row.DisplaySpacing = owner.DisplaySpacing;
                        row.BarsetNumber = owner.BarsetNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Updates ScheduleLineBarsetTable data from barset dictionary. Only fields which have been updated
        /// by the user are synced partially. Fields are
        ///  1) DisplaySpacing
        ///  2) BarsetNumber
        /// If TaperedBarset is found it is handled in different way. All tapered barsets should get updated
        /// respectively.
        /// </summary>
        /// <param name="barsets">input parameter for barset dictionary</param>      
        private void SyncScheduleLineBarsetsPartially(ref MmBarsetDictionary barsets, out bool isTaperedBarsetFound)
        {
            isTaperedBarsetFound = false;
            //get all barsets rows
            List<MaterialDataSet.ScheduleLineBarsetRow> schLineBarsetRows = MmDataSet.ScheduleLineBarset.ToList<MaterialDataSet.ScheduleLineBarsetRow>();

            IMmBarsetPartialRow owner = null;
            //update fields in DataSet with respect to corresponding
            //fileds in Barset Dictionary.
            foreach (MaterialDataSet.ScheduleLineBarsetRow schLineBarsetRow in schLineBarsetRows)
            {
                if (schLineBarsetRow != null && !string.IsNullOrEmpty(schLineBarsetRow.BarsetId))
                {
                    //barset row                    
                    if (barsets.List.TryGetValue(schLineBarsetRow.BarsetId, out owner) && owner != null)
                    {
                        schLineBarsetRow.DisplaySpacing = owner.DisplaySpacing;
                        schLineBarsetRow.BarsetNumber = owner.BarsetNumber;

                        // TypeOfRange is stored as text. Null, empty and "0" mean no range, and
                        // only "3", "12" and "13" are handled as tapered here.
                        if (!schLineBarsetRow.IsTypeOfRangeNull() && !string.IsNullOrEmpty(schLineBarsetRow.TypeOfRange)
                            && !schLineBarsetRow.TypeOfRange.Equals("0", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (schLineBarsetRow.TypeOfRange.Equals("3", StringComparison.InvariantCultureIgnoreCase)
                                || schLineBarsetRow.TypeOfRange.Equals("12", StringComparison.InvariantCultureIgnoreCase)
                                || schLineBarsetRow.TypeOfRange.Equals("13", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (!isTaperedBarsetFound) isTaperedBarsetFound = true;

                                //Tapered Barset found so update all tapered barset rows
                                List<MaterialDataSet.TaperedBarsetRow> taperedBarsets =
                                    MmDataSet.TaperedBarset.Where(x => x.BarsetId.Equals(schLineBarsetRow.BarsetId, StringComparison.InvariantCultureIgnoreCase)).ToList();

                                foreach (MaterialDataSet.TaperedBarsetRow taperedBarsetRow in taperedBarsets)
                                {
                                    taperedBarsetRow.DisplaySpacing = owner.DisplaySpacing;
                                    taperedBarsetRow.BarsetNumber = owner.BarsetNumber;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the gross length of tie in Barset Table.
        /// </summary>
        /// <param name="barMark">barmark</param>
        /// <param name="grossLength">tie length</param>
        public void SetGrossLength(string barMark, double grossLength)
        {
            try
            {
                // The barmark is inserted into the filter without quote escaping, so a barmark
                // containing ' makes Select throw. That exception is wrapped as an MmException.
                string selectExpression = string.Format(CultureInfo.InvariantCulture, "Barmark = '{0}'", barMark);
                DataRow[] barmarkRows = MmDataSet.BarmarkTable.Select(selectExpression);
                foreach (DataRow barmarkRow in barmarkRows)
                {
                    MaterialDataSet.BarmarkTableRow tempBarmarkRow = (MaterialDataSet.BarmarkTableRow)barmarkRow;
                    double convertedValue = 0.0;
                    // The input length is converted into base units before it is stored. A failed
                    // conversion leaves convertedValue at 0.0 unless the call throws.
                    RcUnitsManager.GetConvertedDimensionValueInBaseUnits(grossLength, ref convertedValue);
                    tempBarmarkRow.GrossLength = convertedValue;
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Sets the net length of tie in Barset Table.
        /// </summary>
        /// <param name="barMark">barmark</param>
        /// <param name="netLength">net length</param>
        public void SetNetLength(string barMark, double netLength)
        {
            try
            {
                string selectExpression = string.Format(CultureInfo.InvariantCulture, "Barmark = '{0}'", barMark);
                DataRow[] barmarkRows = MmDataSet.BarmarkTable.Select(selectExpression);
                foreach (DataRow barmarkRow in barmarkRows)
                {
                    MaterialDataSet.BarmarkTableRow tempBarmarkRow = (MaterialDataSet.BarmarkTableRow)barmarkRow;
                    double convertedValue = 0.0;
                    RcUnitsManager.GetConvertedDimensionValueInBaseUnits(netLength, ref convertedValue);
                    tempBarmarkRow.NetLength = convertedValue;
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the schema version of the MMDataSet in use.
        /// </summary>
        /// <param name="initialVersion">Schema version of the dataset before database merging</param>
        /// <param name="modifiedVersion">Schema version of the dataset after database merging</param>
        public void GetDatasetSchemaVersion(ref double initialVersion, ref double modifiedVersion)
        {
            try
            {
                initialVersion = this._InitialDatasetSchemaVersion;
                modifiedVersion = this._ModifiedDatasetSchemaVersion;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// This method gets the Config file values (UserVal attribute) depending upon the CSF token send.
        /// </summary>
        /// <param name="csfToken">sting: CSF token.</param>
        /// <returns>string: Config file value.</returns>
        public string GetCSFConfigValue(string csfToken)
        {
            string attribPath = null;
            const string attribName = "UserVal";
            string csfConfigVal = String.Empty;

            if (!string.IsNullOrEmpty(csfToken))
            {
                // The token is prefixed with the CSF path, so "X" is looked up as
                // "ProductionOutputConfig/RebarCAD/CSF_X".
                csfToken = "ProductionOutputConfig/RebarCAD/CSF_" + csfToken;
            }
            else
            {
                // A null or empty token is returned unchanged, so a caller passing null gets null
                // back rather than an empty string.
                return csfToken;
            }

            attribPath = MmConfigManager.GetXmlTokenPath(csfToken);
            // An unresolved token path yields an empty string rather than an exception.
            if (!string.IsNullOrEmpty(attribPath))
            {
                csfConfigVal = MmConfigManager.GetAttribConfigValue(attribPath, attribName);
            }

            return csfConfigVal;
        }

        /// <summary>
        /// Gets revision mark for the particular page.
        /// </summary>
        /// <param name="DrawingSheetId">int: Drawing Sheet ID of the selected sheet.</param>
        /// <param name="PageNo">int: Page Number.</param>
        /// <param name="IsLineLocked">bool: (out variable) returns TRUE if the line is locked.</param>
        /// <param name="HeaderRevMark">string: (out variable) returns revision mark for the page.</param>
        public void GetHeaderRevisionMark(int DrawingSheetId, int PageNo, ref bool IsLineLocked, ref string HeaderRevMark)
        {
            try
            {
                MaterialDataSet.ReportHeaderRevisionRow row = MmDataSet.ReportHeaderRevision.FindByJobNumberDrawingSheetIdSheetNo(Constants.StrJobNumber, DrawingSheetId, PageNo.ToString(CultureInfo.InvariantCulture));
                if (row != null)
                {
                    HeaderRevMark = row.RevisionMark;
                    IsLineLocked = row.IsLocked;
                }
                else
                {
                    HeaderRevMark = string.Empty;
                    IsLineLocked = false;
                }
            }
            catch (Exception)
            {
                IsLineLocked = false;
                HeaderRevMark = string.Empty;
            }
        }

        /// <summary>
        /// Will delete all reportHeaderRevision lines for the given drawing sheet.
        /// </summary>
        private void DeleteReportHeaderRevisionLines(int drawingSheetId)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);

            DataRow[] revRows = MmDataSet.ReportHeaderRevision.Select(selectClause);
            if (revRows == null || revRows.Length == 0)
                return;
            // The flag becomes true only if at least one row is deleted. With no matching rows the
            // method returns first and leaves the flag unchanged.
            InvalidFlagSOD = false;
            //delete all reportHeaderRevision lines for the drawingsheet id
            for (int i = 0; i < revRows.Length; i++)
            {
                MaterialDataSet.ReportHeaderRevisionRow row = (MaterialDataSet.ReportHeaderRevisionRow)revRows[i];
                if (row != null)
                {
                    row.Delete();

                    ////Setting the flag so that SOD does not get invalidated every time after the revision mark is updated.
                    ////First time when default revision mark is applied, this will accommodate the SOD invalidation.
                    ////Subsequent changes in revision will not invalidate the SOD.
                    InvalidFlagSOD = true;
                }
            }
            // The deletions are only written to the database when no batch update is in progress.
            // Otherwise they stay pending in the DataSet.
            if (!IsUpdateInAction)
                MmDataSet.UpdateReportHeaderRevisionTable();
        }

        /// <summary>
        /// gets the revision stage. under the condition of revlevel this will get updated.
        /// </summary>
        /// <param name="drawingSheetId">int</param>
        /// <param name="issueType">string</param>
		/// <param name="revlevel">int</param>
        public Int16 GetDrawingRevisionStage(int drawingSheetId, string issueType, int revlevel)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IssueType='{1}' AND RevisionLevel='{2}'",
                drawingSheetId, issueType, revlevel);

            DataRow[] revRows = MmDataSet.DrawingSheetRevision.Select(selectClause);

            //check the revision level for released issuetype
            Int16 RevStage = 0; //Setting the stage default to zero
            // When IssueTypeRevision is off, the stage is always 0 and the table is not consulted.
            if (IssueTypeRevision)
            {
                if (revRows != null && revRows.Length > 0)
                    RevStage = ((MaterialDataSet.DrawingSheetRevisionRow)revRows[0]).RevisionStage;
                else
                    RevStage = GetDrawingRevisionStage(drawingSheetId, issueType);
            }
            return RevStage;
        }

        /// <summary>
        /// Gets the revision stage. under the condition of revlevel this will get updated.
        /// </summary>
        /// <param name="drawingSheetId">int</param>
        /// <param name="issueType">string</param>
		/// <param name="revlevel">int</param>
        public Int16 GetSchduleRevisionStage(int drawingSheetId, string issueType, int revlevel)
        {
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IssueType='{1}' AND RevisionLevel='{2}'",
                 drawingSheetId, issueType, revlevel);
            Int16 RevStage = 0; //Setting the stage default to zero
            if (IssueTypeRevision)
            {
                DataRow[] revRows = MmDataSet.ScheduleRevision.Select(selectClause);

                //check the revision level for released issuetype
                if (revRows != null && revRows.Length > 0)
                    RevStage = ((MaterialDataSet.ScheduleRevisionRow)revRows[0]).RevisionStage;
                else
                    RevStage = GetSchduleRevisionStage(drawingSheetId, issueType);
            }
            return RevStage;
        }

        /// <summary>
        /// Gets the revision stage. In this method checks the highest revisionstage.
        /// </summary>
        /// <param name="drawingsheetid">drawingsheetid</param>
        /// <param name="issueType">string</param>
        public Int16 GetDrawingRevisionStage(int drawingsheetid, string issueType)
        {
            //Setting the stage default to zero
            Int16 RevStage = 0;
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IssueType='{1}'", drawingsheetid, issueType);

            DataRow[] revRows = MmDataSet.DrawingSheetRevision.Select(selectClause);

            //check the revision level for released issuetype
            if (revRows == null || revRows.Length == 0)
                return RevStage;

            // The highest stored stage for the sheet and issue type is taken, and the next one is
            // returned. Stages {1, 3} give 4, and no rows gives 0 rather than 1.
            for (int i = 0; i < revRows.Length; i++)
            {
                MaterialDataSet.DrawingSheetRevisionRow revRow = (MaterialDataSet.DrawingSheetRevisionRow)revRows[i];
                if (revRow.RevisionStage > RevStage)
                    RevStage = revRow.RevisionStage;
            }
            //increment the revisionstage
            RevStage++;
            return RevStage;
        }

        /// <summary>
        /// Gets the revision stage. In this method checks the highest revisionstage.
        /// </summary>
        /// <param name="drawingsheetid">drawingsheetid</param>
        /// <param name="issueType">string</param>
        public Int16 GetSchduleRevisionStage(int drawingsheetid, string issueType)
        {
            //Setting the stage default to zero
            Int16 RevStage = 0;
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IssueType='{1}'", drawingsheetid, issueType);

            DataRow[] revRows = MmDataSet.ScheduleRevision.Select(selectClause);

            //check the revision level for released issuetype
            if (revRows == null || revRows.Length == 0)
                return RevStage;

            // Stored stages {1, 3} give 4. With no rows the method returns 0 early, without the
            // increment.
            for (int i = 0; i < revRows.Length; i++)
            {
                MaterialDataSet.ScheduleRevisionRow revRow = (MaterialDataSet.ScheduleRevisionRow)revRows[i];
                if (revRow.RevisionStage > RevStage)
                    RevStage = revRow.RevisionStage;
            }
            //increment the revisionstage
            RevStage++;
            return RevStage;
        }

        /// <summary>
        /// retrieves revision mark for the specified drawingsheetid and revision level.
        /// </summary>
        /// <param name="DrawingSheetId"></param>
        /// <param name="RevisionLevel"></param>
        /// <returns></returns>
        public string GetScheduleRevisionMark(int DrawingSheetId, int RevisionLevel)
        {
            string revmark = string.Empty;
            string selectClause = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'",
                DrawingSheetId, RevisionLevel);

            DataRow[] revRows = MmDataSet.ScheduleRevision.Select(selectClause);

            //check the revision level for issuetype
            if (revRows != null && revRows.Length > 0)
                revmark = ((MaterialDataSet.ScheduleRevisionRow)revRows[0]).RevisionMark;
            return revmark;
        }

        /// <summary>
        /// checks whether the given issuetye is either final/preview.
        /// </summary>
        /// <param name="issuetype">string</param>
        /// <returns></returns>
        public bool Isissued(string issuetype)
        {
            bool issued = false;
            string selectClause = string.Format(CultureInfo.InvariantCulture, "IssueType='{0}'", issuetype);
            //Checks issueType for  ScheduleRevision Table too
            DataRow[] revRows = MmDataSet.ScheduleRevision.Select(selectClause);
            DataRow[] drawingRevRows = MmDataSet.DrawingSheetRevision.Select(selectClause);
            //Checks issueType for either ScheduleRevision or DrawingRevision Tables
            if ((revRows != null && revRows.Length > 0) || (drawingRevRows != null && drawingRevRows.Length > 0))
                issued = true;
            return issued;
        }

        /// <summary>
        /// gets whether the user wants to include barmark for straight bars.
        /// </summary>
        /// <returns></returns>
        public bool InclBarMarkForStraightBar()
        {
            const string XML_ATTRIB_NAME = "UserVal";
            try
            {
                //Get token for including barmark for straight bars
                string tokenpath = MmConfigManager.GetXmlTokenPath("SOD/InclBarMarkforStrBar");
                // Only the text "true", compared without regard to case, enables the option. A
                // missing value throws on ToLower, and the catch then returns the default of true.
                if (MmConfigManager.GetAttribConfigValue(tokenpath, XML_ATTRIB_NAME).ToLower(CultureInfo.InvariantCulture) == "true")
                    return true;

                return false;

            }
            catch (Exception)
            {
                //Default Value is true
                return true;
            }
        }

        /// <summary>
        /// gets whether the user wants to include barmark for coupled straight bars.
        /// </summary>
        /// <returns></returns>
        public bool InclBarMarkForCoupledStraightBar()
        {
            //get tge token for including barmark for coupled barsets
            try
            {
                string userval = GetConfigData("SOD/InclBarMarkforCouplStrBar");
                // If GetConfigData returns null, ToLower throws and the default of true is
                // returned.
                return userval.ToLower(CultureInfo.InvariantCulture) == "true";
            }
            catch (Exception)
            {
                return true; //default value is true as per the UI Spec.
            }
        }

        /// <summary>
        /// gets the footnote to be displayed in the reports.
        /// </summary>
        /// <returns></returns>
        public string ReportFooterNote()
        {
            string footnoteTxt = string.Empty;
            try
            {
                //return the Footnote token usertext value
                string tokenpath = MmConfigManager.GetXmlTokenPath("Reports/BarSchedRpt/FooterNoteText");
                // Any failure while reading the configuration returns an empty footnote.
                footnoteTxt = MmConfigManager.GetAttribConfigValue(tokenpath, "UserVal");
                return footnoteTxt;
            }
            catch (Exception)
            {
                return footnoteTxt;
            }

        }

        /// <summary>
        /// checks whether the barsets should be combined if the barmark has different assignments.
        /// </summary>
        /// <returns></returns>
        public bool CombineBarMarksWithDifferentAssignment()
        {
            try
            {
                //CombineBarsWithDifferentAssignments
                string tokenpath = MmConfigManager.GetXmlTokenPath("Schedules/CombineBarsWithDifferentAssignments");
                // Unlike the other settings, a failure here is not given a default value but is
                // rethrown as an MmException.
                if (MmConfigManager.GetAttribConfigValue(tokenpath, "UserVal").ToLower(CultureInfo.InvariantCulture) == "true")
                    return true;
                return false;
            }
            catch (Exception exx)
            {
                throw new MmException(exx.Message, exx);
            }
        }

        /// <summary>
        /// Method to extract and expands the full file path with environment variables.
        /// If the user has the same file in different network/user nodes,the configured path will dynamically 
        /// get re-config-ured according to the user and required data will be fetched from respected location
        /// </summary>
        /// <param name="configuredPath">configured path along with the attributre values in CLF</param>
        /// <param name="extractedPath">out parameter-path containing the attribute values(instead of original placeholder)</param>
        public bool ExtractFilePath(string configuredPath, out string extractedPath)
        {
            bool isResolved = true;
            string tempPath = configuredPath;

            List<string> attributeList = new List<string>();
            int firstIndex = 0;
            int nextIndex = -1;
            while (true)
            {
                // Placeholders are paired from left to right, each one going from one $ to the
                // next. A trailing unpaired $ is left in the path unchanged. For example "a$Job
                // Number$b$x" yields the single placeholder "$Job Number$".
                firstIndex = configuredPath.IndexOf("$", firstIndex);

                if (firstIndex == -1)
                    break;

                nextIndex = configuredPath.IndexOf("$", firstIndex + 1);

                if (nextIndex == -1)
                {
                    break;
                }

                string attribValue = configuredPath.Substring(firstIndex, ((nextIndex - firstIndex) + 1));
                attributeList.Add(attribValue);

                firstIndex = nextIndex + 1;
            }

            // For Every Attribute in $...$ format
            //parse and check if the value of attribute is valid
            //if so replace the $...$ as value,
            //else continue with other attributes
            foreach (string attribVal in attributeList)
            {
                string attribFldValue = "";

                //Get  the attribute from the fields
                attribFldValue = GetFieldValue(attribVal.Replace("$", ""));

                //if field is not empty then replace the value in the config path
                if (!string.IsNullOrEmpty(attribFldValue))
                    tempPath = tempPath.Replace(attribVal, attribFldValue);
                else
                {
                    //else mark the path as unresolved.
                    isResolved = false;
                }
            }

            //if the path is resolved, expands all environment variables
            //within the provided path
            if (isResolved)
                extractedPath = ExpandPathWithEnvironmentVariables(tempPath);
            else
                extractedPath = string.Empty;

            return isResolved;
        }

        /// <summary>
        /// Method to extract the full file path.
        /// </summary>
        /// <param name="configuredPath">configured path along with the attributre values in CLF</param>
        /// <returns></returns>
        public string ExtractFilePath(string configuredPath)
        {
            string extractedPath = string.Empty;

            // The success flag is discarded, so an unresolved path and a path that is itself empty
            // both come back as an empty string.
            ExtractFilePath(configuredPath, out extractedPath);

            return extractedPath;
        }

        /// <summary>
        /// Method to set the XPath keys to respective project specific values in JobFolder Config.
        /// </summary>
        /// <param name="fieldName">Name of the field for which value is to be assigned.</param>
        /// <returns>Returns the configured value for the key</returns>
        public string GetFieldValue(string fieldName)
        {
            string value = string.Empty;

            // Get the records from all the tables
            MaterialDataSet.ProjectRow prjrow = MmDataSet.Project.FindByJobNumber(Constants.StrJobNumber);
            // prjrow is used without a null check here. A missing project row for job "2000"
            // throws even though the cases below test prjrow for null.
            MaterialDataSet.CustomerRow controw = MmDataSet.Customer.FindByCompanyIdCustomerId(prjrow.CompanyId, prjrow.CustomerId);

            MaterialDataSet.DrawingSheetRow drwSheetRow = null;
            //get the first drawingsheet
            DataRow[] drawingsheetRows = MmDataSet.DrawingSheet.Select("DrawingsheetId<>1", "DrawingSheetNo Asc");
            if (drawingsheetRows == null)
                return string.Empty;
            if (drawingsheetRows.Length == 0)
                return string.Empty;

            drwSheetRow = (MaterialDataSet.DrawingSheetRow)drawingsheetRows[0];


            MaterialDataSet.DrawingSheetRevisionRow drwRevRow = MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(drwSheetRow.DrawingSheetId,
                                                                     drwSheetRow.JobNumber, drwSheetRow.RevisionLevel);
            // Schedule fields come from sheet number "1" of that drawing sheet only.
            MaterialDataSet.ScheduleSheetRow scRow = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drwSheetRow.DrawingSheetId, drwSheetRow.JobNumber, "1");

            // Field names are matched without regard to case, so "Job Number" and "JOB NUMBER"
            // select the same field.
            fieldName = fieldName.ToLower(CultureInfo.InvariantCulture);
            switch (fieldName)
            {
                case "job number":
                    if (prjrow != null)
                        return prjrow.DisplayJobNumber;
                    break;
                case "drawing number":
                    if (drwSheetRow != null)
                        return drwSheetRow.DrawingSheetNo;
                    break;
                case "date prepared":
                    // The dates are formatted with the current culture, so the same date can give
                    // a different path on a machine with different regional settings.
                    if (drwSheetRow != null)
                        return drwSheetRow.PreparedDate.ToString();
                    break;
                case "drawn by":
                    if (drwSheetRow != null)
                        return drwSheetRow.DrawnBy;
                    break;
                case "checked by":
                    if (drwSheetRow != null)
                        return drwSheetRow.CheckedBy;
                    break;
                case "footnote 1":
                    if (scRow != null)
                        return scRow.FootNote1;
                    break;
                case "footnote 2":
                    if (scRow != null)
                        return scRow.FootNote2;
                    break;
                case "user field 1":
                    if (scRow != null)
                    {
                        // value starts as empty and is changed only when the field contains "<>".
                        // A user field without the separator therefore returns empty, which makes
                        // its placeholder unresolved.
                        SplitUserField(scRow.UserField1, ref value);
                        return value;
                    }
                    break;
                case "user field 2":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField2, ref value);
                        return value;
                    }
                    break;
                case "user field 3":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField3, ref value);
                        return value;
                    }
                    break;
                case "user field 4":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField4, ref value);
                        return value;
                    }
                    break;
                case "user field 5":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField5, ref value);
                        return value;
                    }
                    break;
                case "user field 6":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField6, ref value);
                        return value;
                    }
                    break;
                case "user field 7":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField7, ref value);
                        return value;
                    }
                    break;
                case "user field 8":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField8, ref value);
                        return value;
                    }
                    break;
                case "user field 9":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField9, ref value);
                        return value;
                    }
                    break;
                case "user field 10":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField10, ref value);
                        return value;
                    }
                    break;
                case "user field 11":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField11, ref value);
                        return value;
                    }
                    break;
                case "user field 12":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField12, ref value);
                        return value;
                    }
                    break;
                case "user field 13":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField13, ref value);
                        return value;
                    }
                    break;
                case "user field 14":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField14, ref value);
                        return value;
                    }
                    break;
                case "user field 15":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField15, ref value);
                        return value;
                    }
                    break;
                case "user field 16":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField16, ref value);
                        return value;
                    }
                    break;
                case "user field 17":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField17, ref value);
                        return value;
                    }
                    break;
                case "user field 18":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField18, ref value);
                        return value;
                    }
                    break;
                case "user field 19":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField19, ref value);
                        return value;
                    }
                    break;
                case "user field 20":
                    if (scRow != null)
                    {
                        SplitUserField(scRow.UserField20, ref value);
                        return value;
                    }
                    break;
                case "address":
                    if (prjrow != null)
                        return prjrow.Address;
                    break;
                case "site reference 1":
                    if (prjrow != null)
                        return prjrow.SiteReference1;
                    break;
                case "site reference 2":
                    if (prjrow != null)
                        return prjrow.SiteReference2;
                    break;
                case "location":
                    if (drwSheetRow != null)
                        return drwSheetRow.Location;
                    break;
                case "material for":
                    if (drwSheetRow != null)
                        return drwSheetRow.MaterialFor;
                    break;
                case "client":
                    if (controw != null)
                        return controw.Name;
                    break;
                case "project name":
                    if (prjrow != null)
                        return prjrow.JobName;
                    break;
                case "revision mark":
                    if (drwRevRow != null)
                        return drwRevRow.RevisionMark;
                    break;
                case "date issued":
                    if (drwRevRow != null)
                        return drwRevRow.IssuedDate.ToString();
                    break;
                case "drawing set number":
                    if (prjrow != null)
                        return prjrow.DrawingSetNumber;
                    break;
                default:
                    return string.Empty;
            }
            return string.Empty;
        }

        #region Private Methods
        /// <summary>
        /// Deletes extra key and splits user field to get the real value.
        /// </summary>
        /// <param name="sUserField">string: User field.</param>
        /// /// <param name="sValue">string: (out variable).</param>
        private static void SplitUserField(string sUserField, ref string sValue)
        {
            if (string.IsNullOrEmpty(sUserField))
                return;

            // Only the first "<>" counts, and the value is everything after it. For example
            // "key<>Level 2" yields "Level 2", while "key<>" yields an empty string.
            int iStrPos = sUserField.IndexOf("<>");

            if (iStrPos >= 0)
            {
                if (iStrPos == sUserField.Length - 2)
                {
                    sValue = "";
                    return;
                }
                sValue = sUserField.Substring(iStrPos + 2, sUserField.Length - (iStrPos + 2));
            }
        }

        #endregion

        public string ExpandPathWithEnvironmentVariables(string filePath)
        {
            // Strings without any % are returned unchanged, as are null, empty and whitespace-only
            // strings. Names of undefined variables are left as they are by
            // ExpandEnvironmentVariables.
            if (string.IsNullOrWhiteSpace(filePath) || !filePath.Contains('%'))
                return filePath;

            return Environment.ExpandEnvironmentVariables(filePath);
        }

        /// <summary>
        /// Test method
        /// </summary>
        public void TestMethod()
        {

        }
        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Gets or sets TotalWeightInCadsRc
        /// </summary>
        public double TotalWeightInCadsRc
        {
            get
            {
                return _totalWeightInCadsRc;
            }
            set
            {
                _totalWeightInCadsRc = value;
            }
        }

        #endregion Proprties
    }
}
