using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {

        /// <summary>
		/// This method will Delete all revision histories of all sheets of specified drawing file.
		///Note:This method will be called only for Ms-Access.
		/// </summary>
		/// <param name="drawingFileId">Drawing File Id of which drawing sheet(s) revision(s) should be deleted</param>
        public void DeleteAllDrawingSheetRevisionHistory(int drawingFileId)
		{
            // Rows are kept only if their DrawingFileId is not null, so the comparison below never
            // reads a null column. JobNumber must equal "2000", compared without regard to case.
            MaterialDataSet.DrawingSheetRow[] mmDrawingSheets = MmDataSet.DrawingSheet.Where(drawingSheet => drawingSheet != null && !drawingSheet.IsDrawingFileIdNull()
                && drawingSheet.DrawingFileId == drawingFileId
                && drawingSheet.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase)).ToArray();

            //if there is no drawings.
            if (mmDrawingSheets == null || mmDrawingSheets.Count() == 0)
                return;

            //get all pages
            foreach(MaterialDataSet.DrawingSheetRow drawingSheet in mmDrawingSheets)
            {
                // The revision history is deleted one sheet at a time. A drawing file with three
                // matching sheets makes three calls.
                this.DeleteDrawingSheetRevisionHistory(drawingSheet.DrawingSheetId);
            }

		}

        /// <summary>
        /// Function returns true or false based on whether issued lines are locked or not
        /// </summary>
        public bool IsLockedIssuedLinesEnabled()
        {
            string sConfigTokenPath = null;
            string sUserValText = "UserVal";
            // The lock setting is read from the "UserVal" attribute of the IssueRevision/LockIssue
            // configuration token.
            sConfigTokenPath = MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
            string sConfigUserVal = MmConfigManager.GetAttribConfigValue(sConfigTokenPath, sUserValText);
            // Only the exact, case-sensitive text "Lock issued lines" turns locking on. A missing
            // value, an empty value or any other text gives false.
            if (!string.IsNullOrEmpty(sConfigUserVal) && sConfigUserVal.Equals("Lock issued lines"))
                return true;
            return false;
        }


		/// <summary>
		/// Determine whether any schedule sheet of the specified drawing sheet has a revision.
		/// </summary>
		/// <param name="drawingSheetId">Drawing sheet id</param>
		/// <returns>True is returned if one of schedule sheets has a revision at least, otherwise false is returned</returns>
		public bool IsScheduleSheetIssued(int drawingSheetId)
		{
			//Schedule Sheet matching the jobnumber and the drawing sheet number
			string sCriteria;
            int iCount = 0;
			// DrawingSheetId and JobNumber are both written as quoted literals, so the DataTable
			// filter compares them as text values. This criteria string is used again below
			// against ScheduleRevision, so both tables must have columns with these names.
			sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND JobNumber='{1}'",drawingSheetId, Constants.StrJobNumber);
			DataRow[] drSheets= MmDataSet.ScheduleSheet.Select(sCriteria);

			if (drSheets != null)
            {
                iCount = drSheets.Length;
            }

            // ScheduleRevision is searched only when at least one schedule sheet exists. A
            // revision row that has no schedule sheet therefore never makes this method return
            // true.
            if (iCount > 0)
            {
                // The same criteria string is applied to the revision table, so any revision row
                // of this drawing sheet under job "2000" counts as issued.
                drSheets = MmDataSet.ScheduleRevision.Select(sCriteria);
                if (drSheets.Length > 0)
                    return true;
            }
			return false;
		}

        /// <summary>
        /// This method will return info whether any Schedule pdfs are issued with the given
        /// DrawingFileId.
        /// </summary>
        /// <param name="DrawingFileId">Id to the Drawing File that consists of sheets that are to be marked issued.</param>
        /// <returns>if True, conveys that atleast one of its sheets is already marked issued, or if False, conveys that none of its sheets is marked issued</returns>
        public bool IsAnyScheduleIssued(int DrawingFileId)
        {
            bool bIssued = false;
            // Only drawing sheets of job "2000" in the given drawing file are candidates. No
            // matching sheet gives false.
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingFileId = '{1}'", Constants.StrJobNumber, DrawingFileId);
            DataRow[] drSheets = MmDataSet.DrawingSheet.Select(sCriteria);
            if (drSheets == null || drSheets.Length == 0)
                return false;

            //find in Schedule equivalent drawings
            foreach (MaterialDataSet.DrawingSheetRow drawingSheet in drSheets)
            {
                // The schedule sheets are looked up one drawing sheet at a time. An IssueStatus
                // greater than zero marks a sheet as issued.
                sCriteria = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}'  AND DrawingSheetId='{1}'", Constants.StrJobNumber, drawingSheet.DrawingSheetId);
                DataRow[] drSchSheets = MmDataSet.ScheduleSheet.Select(sCriteria);
                if (drSchSheets != null && drSchSheets.Length > 0)
                {
                    foreach (MaterialDataSet.ScheduleSheetRow dr in drSchSheets)
                    {
                        MaterialDataSet.ScheduleSheetRow drSchSheet = dr;
                        if (drSchSheet.IssueStatus > 0)
                        {
                            bIssued = true;
                            // The inner break only leaves the loop over schedule sheets. The check
                            // below stops the outer loop as well, so the search ends at the first
                            // issued sheet.
                            break;
                        }
                    }

                    if (bIssued)
                        break;
                }
            }

            return bIssued;
        }

        /// <summary>
        /// This method will return info whether any drawing sheet of the given drawing file is issued.
        /// </summary>
        /// <param name="drawingFileId">Id of the drawing file whose sheets are checked</param>
        /// <returns>True if a sheet is already issued, else false</returns>
        public bool IsAnyDrawingSheetIssued(int drawingFileId)
        {
            bool bIssued = false;

            string sCriteria = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingFileId = '{1}'", Constants.StrJobNumber, drawingFileId);
            DataRow[] drSheets = MmDataSet.DrawingSheet.Select(sCriteria);

            if (drSheets == null || drSheets.Length == 0)
                return false;

            foreach (DataRow dr in drSheets)
            {
                MaterialDataSet.DrawingSheetRow drawingSheet = (MaterialDataSet.DrawingSheetRow)dr;
                // Any IssueStatus above zero counts as issued. Zero and negative values count as
                // not issued.
                if (drawingSheet.IssueStatus > 0)
                {
                    bIssued = true;
                    break;
                }
            }

            return bIssued;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        public bool IsScheduleSheetUnissued(int drawingSheetId)
        {
            return false;
        }

        /// <summary>
        /// This method returns the currently  issued stage of the schedule sheet.It returns the 
        /// topmost revision stage which is actually issued.If no rows are selected then blank strings are returned.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet whoes ISsued stage has to be obtained.</param>
        /// <param name="revision">Collects the current revision</param>
		public void GetScheduleSheetCurrentRevision(int drawingSheetId, ref MmScheduleSheetRevision revision)
		{
            MaterialDataSet.ScheduleSheetDataTable scheduleSheetTable = MmDataSet.ScheduleSheet;
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            // Sorting puts the highest RevisionLevel first, and SheetNo breaks ties. Element [0]
            // is therefore the schedule sheet with the most recent revision level. For example,
            // sheets at levels 2 and 3 give the level-3 sheet.
            string sSortExpression = "RevisionLevel DESC,SheetNo";
            DataRow[] drSchSheets = scheduleSheetTable.Select(sCriteria, sSortExpression);

            // An empty result throws an MmException instead of returning a blank revision.
            if (drSchSheets!=null && drSchSheets.Length==0)
			{
				throw (new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) are selected with DrawingSheetNo with ID {0}.", drawingSheetId)));
            }

            MaterialDataSet.ScheduleSheetRow dr = (MaterialDataSet.ScheduleSheetRow)drSchSheets[0];

            // The revision row is found by its full key: DrawingSheetId, job "2000", the sheet's
            // RevisionLevel cast to short, and SheetNo. A level outside the short range would not
            // survive this cast unchanged.
            MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow= MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(dr.DrawingSheetId, Constants.StrJobNumber,(short)dr.RevisionLevel,dr.SheetNo);

			if (scheduleRevisionRow!=null)
			{
                revision.DrawingSheetId = scheduleRevisionRow.DrawingSheetId;
                revision.JobNumber = scheduleRevisionRow.JobNumber;
                revision.SheetNo= scheduleRevisionRow.SheetNo;
                revision.IssueType = scheduleRevisionRow.IssueType;
                revision.RevisionLevel = scheduleRevisionRow.RevisionLevel;
                revision.RevisionEvent = scheduleRevisionRow.RevisionEvent;
                revision.Description = scheduleRevisionRow.Description;
                revision.RevisionStage = scheduleRevisionRow.RevisionStage;
                revision.IssueType = scheduleRevisionRow.IssueType;
                // A null IssuedBy becomes an empty string so that callers never receive DBNull.
                if (scheduleRevisionRow.IsIssuedByNull())
                    revision.IssuedBy = "";
                else
                    revision.IssuedBy = scheduleRevisionRow.IssuedBy;
                // Convert.ToString formats IssuedDate with the current culture, so the text
                // depends on the machine's regional settings.
                revision.IssuedDate = Convert.ToString(scheduleRevisionRow.IssuedDate);
                revision.RevisionMark = scheduleRevisionRow.RevisionMark; 
			}
			else
			{
                // When no revision row matches, every field is blanked: strings become "", numbers
                // become 0 and IssuedDate becomes null. RevisionStage is not reset here.
                revision.DrawingSheetId = 0;
                revision.JobNumber = "";
                revision.SheetNo = "";
                revision.IssueType = "";
                revision.RevisionLevel = 0;
                revision.RevisionEvent = "";
                revision.Description = "";
                revision.IssuedBy  = "";
                revision.IssuedDate=null;
                revision.RevisionMark = "";
			}
		}

        /// <summary>
        /// This method returns the currently  issued stage of the schedule sheet.It returns the 
        /// topmost revision stage which is actually issued.If no rows are selected then blank strings are returned.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet whoes ISsued stage has to be obtained.</param>
        /// <param name="sheetNo">SheetNo of the schedule sheet</param>
        public void GetScheduleSheetCurrentRevision(int drawingSheetId, string sheetNo, ref MmScheduleSheetRevision revision)
        {
            bool noRecordsFound = false;
            // The schedule sheet is looked up directly by its key: drawing sheet, job "2000" and
            // sheet number.
            MaterialDataSet.ScheduleSheetRow dr = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drawingSheetId, Constants.StrJobNumber, sheetNo);
            if (dr == null)
            {
                noRecordsFound = true;
                // If no schedule sheet matches, the method returns at once and the revision passed
                // in keeps its previous values.
                return;
            }

            MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow = MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(dr.DrawingSheetId, Constants.StrJobNumber, (short)dr.RevisionLevel, dr.SheetNo);

            if (scheduleRevisionRow != null)
            {
                revision.DrawingSheetId = scheduleRevisionRow.DrawingSheetId;
                revision.JobNumber = scheduleRevisionRow.JobNumber;
                revision.SheetNo = scheduleRevisionRow.SheetNo;
                // Reading columns by name and calling ToString turns DBNull into an empty string
                // instead of throwing.
                revision.IssueType = scheduleRevisionRow["IssueType"].ToString();
                revision.RevisionLevel = scheduleRevisionRow.RevisionLevel;
                revision.RevisionEvent = scheduleRevisionRow["RevisionEvent"].ToString();
                revision.Description = scheduleRevisionRow["Description"].ToString();
                if (scheduleRevisionRow.IsIssuedByNull())
                    revision.IssuedBy = "";
                else
                    revision.IssuedBy = scheduleRevisionRow.IssuedBy;
                revision.IssuedDate = Convert.ToString(scheduleRevisionRow.IssuedDate);
                revision.RevisionMark = scheduleRevisionRow["RevisionMark"].ToString();
            }
            else
            {
                noRecordsFound = true;
            }

            // This branch runs only when the schedule sheet exists but has no revision row at its
            // current level.
            if (noRecordsFound)
            {
                revision.DrawingSheetId = 0;
                revision.JobNumber = "";
                revision.SheetNo = "";
                revision.IssueType = "";
                revision.RevisionLevel = 0;
                revision.RevisionEvent = "";
                revision.Description = "";
                revision.IssuedBy = "";
                revision.IssuedDate = null;
                revision.RevisionMark = "";
            }
        }

        /// <summary>
        /// Get the highest revision level present in the schedule revision history for the the specified DrawingSheetId.
        /// When there is no schedule revision history for the DrawingSheetId, returns 0;
        /// </summary>
        /// <param name="DrawingSheetId">Id of the DrawingSheet which revision level is to find</param>
        /// <returns>Highest Schedule Revision Level</returns>
        public int GetDrawingSheetHighestScheduleRevisionLevel(int DrawingSheetId)
        {
            int revisionLevel = 0;
            // Only DrawingSheetId is filtered, so revisions of every job are considered here.
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId={0}", DrawingSheetId);
            MaterialDataSet.ScheduleRevisionRow[] drRevisions = (MaterialDataSet.ScheduleRevisionRow[])MmDataSet.ScheduleRevision.Select(sCriteria);
            if (drRevisions != null)
            {
                foreach (MaterialDataSet.ScheduleRevisionRow drRevision in drRevisions)
                {
                    // Starting from 0 means that no rows, or only levels of 0 or below, both give
                    // 0.
                    if (drRevision.RevisionLevel > revisionLevel)
                        revisionLevel = drRevision.RevisionLevel;
                }
            }

            return revisionLevel;
        }

        /// <summary>
        /// This method returns the revision mark corresponding to the revision stage and drawingsheetid.
        /// If revision mark is not found for the current stage then it takes the previous stage revision mark and
        /// returns the last element * revision mark.
        /// </summary>
        /// <param name="DrawingSheetId">DrawingSheet id</param>
        /// <param name="RevisionLevel">Revision level</param>
        /// <param name="RevisionMark">out param returns the Revision mark</param>
        public void GetDrawingSheetRevisionMark(int DrawingSheetId, int RevisionLevel, ref string RevisionMark)
        {
            RevisionMark = string.Empty;
            // The exact level is tried first. If a revision row exists at that level, its stored
            // mark is returned as is.
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'", DrawingSheetId, RevisionLevel);
            DataRow[] drRevisionSheets = MmDataSet.DrawingSheetRevision.Select(sCriteria);
            MaterialDataSet.DrawingSheetRevisionRow drSheetRev=null;
            if (drRevisionSheets != null && drRevisionSheets.Length != 0)
            {
                drSheetRev=(MaterialDataSet.DrawingSheetRevisionRow)drRevisionSheets[0];
                RevisionMark = drSheetRev.RevisionMark;
                return;
            }

            // Otherwise the row one level below supplies the issue type, and the mark for the
            // requested level is derived from it. For example, a request for level 3 with no
            // level-3 row uses the issue type of level 2. If neither level matches, RevisionMark
            // stays empty.
            sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'", DrawingSheetId, (RevisionLevel-1));
            drRevisionSheets = MmDataSet.DrawingSheetRevision.Select(sCriteria);
            if (drRevisionSheets.Length != 0 && drRevisionSheets != null)
            {
                drSheetRev=(MaterialDataSet.DrawingSheetRevisionRow)drRevisionSheets[0];
                RevisionMark = GetDrawingRevisionMark(DrawingSheetId,RevisionLevel, drSheetRev.IssueType);
            }

        }

        /// <summary>
        /// This method sets the revision mark corresponding to the revision level and drawingsheetid.
        /// If revision mark is not found for the current level then it takes the previous level issue type
        /// to obtain the revision mark.
        /// </summary>
        /// <param name="drawingSheetId">Drawingsheet id</param>
        /// <param name="revision">Revision whose revision level is used and whose revision mark is set</param>
        public void GetScheduleSheetNextRevision(int drawingSheetId, ref MmScheduleSheetRevision revision)
        {
            // This mirrors the drawing-sheet mark lookup on the ScheduleRevision table, using
            // revision.RevisionLevel as the level.
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'", drawingSheetId, revision.RevisionLevel);
            DataRow[] drRevisionSheets = MmDataSet.ScheduleRevision.Select(sCriteria);
            MaterialDataSet.ScheduleRevisionRow drSheetRev = null;
            if (drRevisionSheets != null && drRevisionSheets.Length != 0)
            {
                drSheetRev = (MaterialDataSet.ScheduleRevisionRow) drRevisionSheets[0];
                revision.RevisionMark = drSheetRev.RevisionMark;
                return;
            }

            // The row one level below supplies the issue type. When neither level has a row,
            // RevisionMark is left unchanged.
            sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'", drawingSheetId, (revision.RevisionLevel - 1));
            drRevisionSheets = MmDataSet.ScheduleRevision.Select(sCriteria);
            if (drRevisionSheets != null && drRevisionSheets.Length != 0)
            {
                drSheetRev = (MaterialDataSet.ScheduleRevisionRow)drRevisionSheets[0];
                revision.RevisionMark = GetScheduleRevisionMark(drawingSheetId,(int)revision.RevisionLevel, drSheetRev.IssueType);
            }

        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <param name="revision">Left unchanged</param>
        public void GetScheduleSheetRevisionHistory(int drawingSheetId, ref MmScheduleSheetRevision[] revision)
        {
        }

        /// <summary>
        /// This method checks whether anyone sheet of schedule is locked.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <returns>true if locked else false</returns>
        public bool IsScheduleSheetLocked(int drawingSheetId)
        {
            MaterialDataSet.ScheduleSheetDataTable datatable = MmDataSet.ScheduleSheet;
            // No JobNumber filter is applied here, so schedule sheets of every job for this
            // drawing sheet are checked.
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'", drawingSheetId);
            string sSortExpression = "SheetNo ASC";
            DataRow[] drSchSheets = datatable.Select(sCriteria,sSortExpression);

            // Finding no schedule sheets throws an MmException, so an empty selection is treated
            // as an error rather than as unlocked.
            if (drSchSheets != null && drSchSheets.Length!=0)
            {
                for (int i = 0; i < drSchSheets.Length; i++)
                {
                    // The loop returns true at the first locked sheet.
                    if (((MaterialDataSet.ScheduleSheetRow)drSchSheets[i]).IsLocked)
                        return true;
                }
            }
            else
            {
                throw(new MmException(string.Format(CultureInfo.InvariantCulture, "No rows are selected with DrawingSheetId {0}.",drawingSheetId)));
            }

            return false;
        }

        /// <summary>
        /// This mehtod checks if a particular schedule sheet is locked
        /// </summary>
        public bool IsScheduleSheetLocked(int drawingSheetId, int PageNo)
        {
            // The page number is turned into invariant-culture text because SheetNo is a string
            // key.
            MaterialDataSet.ScheduleSheetRow dr = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drawingSheetId, Constants.StrJobNumber, PageNo.ToString(CultureInfo.InvariantCulture));
            if (dr != null && dr.IsLocked)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <param name="reason">Not used</param>
        public void GetScheduleSheetLockedReason(int drawingSheetId, ref string reason)
        {
        }

        /// <summary>
        /// This method returns an array of schedule sheets belonging to a drawing sheet.
        /// </summary>
        /// <param name="drawingSheetId">Id of the corresponding drawing sheet</param>
        /// <param name="schSheets">Array of MmScheduleSheet to collect schedule data.</param>
        public void GetAllScheduleSheets(int drawingSheetId, ref MmScheduleSheet[] schSheets)
        {
            // The drawing sheet itself must exist under job "2000", otherwise an MmException is
            // thrown before any schedule lookup.
            if (MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber) == null)
            {
                throw (new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) selected with DrawingSheetId {0}.", drawingSheetId)));
            }

            MaterialDataSet.ScheduleSheetDataTable scheduleSheetTable = MmDataSet.ScheduleSheet;
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            string sSortExpression = "SheetNo ASC";
            DataRow[] drSchSheets = scheduleSheetTable.Select(sCriteria, sSortExpression);

            if (drSchSheets != null && drSchSheets.Length != 0)
            {
                
                    // The array is replaced with a new one sized to the rows found, sorted by
                    // SheetNo as text. With text sorting, "10" comes before "2".
                    schSheets = new MmScheduleSheet[drSchSheets.Length];
                for (int i = 0; i < drSchSheets.Length; i++)
                {
                    MaterialDataSet.ScheduleSheetRow dr = (MaterialDataSet.ScheduleSheetRow)drSchSheets[i];
                    schSheets[i] = new MmScheduleSheet();
                    schSheets[i].DrawingSheetId = dr.DrawingSheetId;
                    schSheets[i].SheetNo = dr.SheetNo;
                    schSheets[i].IssueType = dr.IssueType;
                    schSheets[i].RevisionLevel = dr.RevisionLevel;
                    schSheets[i].PreparedBy = dr.PreparedBy;
                    schSheets[i].PreparedDate = Convert.ToString(dr.PreparedDate);
                    schSheets[i].CheckedBy = dr.CheckedBy;
                    schSheets[i].CheckedDate = Convert.ToString(dr.CheckedDate);
                    schSheets[i].FootNote1 = dr.FootNote1;
                    schSheets[i].FootNote2 = dr.FootNote2;
                    schSheets[i].IsLocked = dr.IsLocked;
                    schSheets[i].LockedReason = dr.LockedReason;
                }
                return;
            }
            // This throws when the drawing sheet exists but has no schedule sheets.
            throw (new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) are selected with DrawingSheetId {0}.", drawingSheetId)));
        }

        /// <summary>
        /// This method returns a particular schedule sheet belonging to a drawing sheet.
        /// </summary>
        /// <param name="drawingSheetId">Id of the corresponding drawing sheet</param>
        /// <param name="sheetNo">SheetNo of the schedule sheet</param>
        /// <param name="scheduleSheet">out param collects schedule data</param>
        public void GetScheduleSheet(int drawingSheetId, int sheetNo, ref MmScheduleSheet scheduleSheet)
        {

            // If no row matches, scheduleSheet is left unchanged and no exception is raised.
            MaterialDataSet.ScheduleSheetRow dr = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drawingSheetId, Constants.StrJobNumber, sheetNo.ToString(CultureInfo.InvariantCulture));
            if (dr != null)
            {
                scheduleSheet.CheckedBy = dr.CheckedBy;
                scheduleSheet.CheckedDate = Convert.ToString(dr.CheckedDate);
                scheduleSheet.FootNote1 = dr.FootNote1;
                scheduleSheet.FootNote2 = dr.FootNote2;
                scheduleSheet.PreparedBy = dr.PreparedBy;
                scheduleSheet.PreparedDate = Convert.ToString(dr.PreparedDate);
                scheduleSheet.JobNumber = dr.JobNumber;
                string sDrawingSheetNo = string.Empty;
                // DrawingSheetNo is not stored on the schedule row, so it is fetched separately
                // for the drawing sheet.
                GetDrawingSheetNo(drawingSheetId, ref sDrawingSheetNo);
                scheduleSheet.DrawingSheetNo = sDrawingSheetNo;
                scheduleSheet.DrawingSheetId = dr.DrawingSheetId;
                scheduleSheet.RevisionLevel = dr.RevisionLevel;
                scheduleSheet.IssueType = dr.IssueType;
                scheduleSheet.SheetNo = dr.SheetNo;
                scheduleSheet.IssueStatus = dr.IssueStatus;
            }
        }

        /// <summary>
        /// This method will verify the revision names and will get the details of the corresponding project revision
        /// </summary>
        /// <param name="revisionLevel">Index of the revision item</param>
        /// <param name="issueType">Type of issue assigned to the drawing sheet</param>
        /// <param name="projectRevision">out parameter thats provides the project revision details that is created with the following parameters.</param>
        public void GetProjectRevision(short revisionLevel, string issueType, ref MmProjectRevision projectRevision)
        {
            string sCriteria;
            // The issue type is passed through DoubleQuotes before being placed inside the quoted
            // filter literal.
            sCriteria = string.Format(CultureInfo.InvariantCulture, "IssueType='{0}' AND RevisionLevel='{1}' AND JobNumber='{2}'", DoubleQuotes(issueType), revisionLevel, Constants.StrJobNumber);
            DataRow[] datarows = MmDataSet.ProjectRevision.Select(sCriteria);

            // Project revision fields are copied only when exactly one row matches. No match
            // blanks them.
            if (datarows != null && datarows.Length == 1)
            {
                MaterialDataSet.ProjectRevisionRow dr = (MaterialDataSet.ProjectRevisionRow)datarows[0];
                projectRevision.IssueType = dr.IssueType;
                projectRevision.RevisionLevel = dr.RevisionLevel;
                projectRevision.RevisionMark = dr.RevisionMark;
                projectRevision.ColorCode = dr.ColorCode;
                projectRevision.JobNumber = dr.JobNumber;
            }
            else if (datarows.Length == 0)
            {
                projectRevision.IssueType = "";
                projectRevision.RevisionLevel = 0;
                projectRevision.RevisionMark = "";
                projectRevision.ColorCode = 0;
                projectRevision.JobNumber = "";
            }
        }

        /// <summary>
        /// This method returns the revision mark of the currenlty revision level of the drawing sheet.
        /// </summary>
        /// <param name="DrawingSheetId">DrawingsheetId</param>
        /// <returns>revision mark of the currenlty revision level of the drawing sheet</returns>
        public string GetDrawingSheetCurrentRevisionMark(int drawingSheetId)
        {
            MmDrawingSheetRevision revision = new MmDrawingSheetRevision();
            GetDrawingSheetCurrentRevision(drawingSheetId, ref revision);

            return revision.RevisionMark;
        }
        /// <summary>
        /// this function returns the Revision mark from the config file when geiven the index of the revision mark
        /// </summary>
        /// <param name="drawingSheetId">Id of the DrawingSheet</param>
        /// <param name="iRevLevel">Index of the revision mark.</param>
        /// <param name="revisionMark">out param to obtain the corresponding revision mark based on input parameters</param>
        public void GetRevisionMark(int drawingSheetId, int iRevLevel, ref string revisionMark)
        {
            // The mark starts empty, so a negative level, an unknown issue type or a level beyond
            // the configured list all give "".
            revisionMark = "";
            string issueType = "";
            if (iRevLevel < 0)
                return;

            string sConfigTokenPath = string.Empty;
            string[] revMarksInConfig = null;
            // In issue-type mode, the issue type of the previous level picks the list of marks
            // from configuration, and the level is turned into a stage within that issue type.
            // Otherwise one flat list of marks from the RevisionMark token is indexed by the level
            // directly.
            if (IssueTypeRevision)
            {
                string sCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND RevisionLevel='{1}'", drawingSheetId, (iRevLevel-1));
                DataRow[] drSheetRevs = MmDataSet.DrawingSheetRevision.Select(sCriteria);
                if (drSheetRevs != null && drSheetRevs.Length != 0)
                {
                    issueType = ((MaterialDataSet.DrawingSheetRevisionRow)drSheetRevs[0]).IssueType;
                    // After this line iRevLevel holds the stage, not the level, and it is the
                    // index used below.
                    iRevLevel = GetDrawingRevisionStage(drawingSheetId, issueType, iRevLevel);
                }

                sConfigTokenPath = MmConfigManager.GetXmlTokenPath("IssueRevision/IssueTypeRevision");
                revMarksInConfig = MmConfigManager.GetIssueTypeRevMarkInConfig(sConfigTokenPath, issueType);
            }
            else
            {
                sConfigTokenPath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
                revMarksInConfig = MmConfigManager.GetListConfigValue(sConfigTokenPath);
            }
            
            // The mark list is zero-based. For example, with marks {"A","B","C"}, level 1 gives
            // "B", and level 3 gives "" because it is outside the list.
            if (revMarksInConfig.Length != 0 && iRevLevel < revMarksInConfig.Length)
            {
                revisionMark = (revMarksInConfig)[iRevLevel];
            }
        }

        /// <summary>
        /// This method returns the issue status of the drawing sheet.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <param name="issueStatus">out param collects issue status of the drawing sheet.</param>
        public void GetIssueStatusOfDrawingSheet(int drawingSheetId, ref int issueStatus)
        {
            MaterialDataSet.DrawingSheetRow dr = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (dr != null)
            {
                issueStatus = dr.IssueStatus;
                return;
            }
            // A missing drawing sheet throws, unlike the schedule-sheet version below, which
            // returns false.
            throw (new MmException(string.Format(CultureInfo.InvariantCulture, "No DrawingSheet with ID {0} is found", drawingSheetId)));
        }

        /// <summary>
        /// This method returns the issue status of the schedule sheet.
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <param name="sheetNo">SheetNo of the drawing sheet</param>
        /// <param name="issueStatus">out param collects issue status of the schedule sheet.</param>
        public bool GetIssueStatusOfScheduleSheet(int drawingSheetId, string sheetNo, ref int issueStatus)
        {
            MaterialDataSet.ScheduleSheetRow dr = MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drawingSheetId, Constants.StrJobNumber, sheetNo);
            if (dr != null)
            {
                issueStatus = dr.IssueStatus;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns the issue status of a schedule.It gives the highest issestatus of all schedule sheets (pages)
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet whoes schedule status has to be obtained.</param>
        /// <param name="issueStatus">Out param with the highest issue status, or -1 if there are no schedule sheets.</param>
        public void GetIssueStatusOfSchedule(int drawingSheetId, ref int issueStatus)
        {
            // -1 means there are no schedule sheets. Callers can tell this apart from a real
            // status of 0.
            issueStatus = -1;

            int iHighestStatus = -1;
            string sCriteria = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}'", Constants.StrJobNumber, drawingSheetId);
            DataRow[] drSchedPdfs = MmDataSet.ScheduleSheet.Select(sCriteria);
            if (drSchedPdfs == null || drSchedPdfs.Length == 0)
                return;

            foreach (MaterialDataSet.ScheduleSheetRow drSchedPdf in drSchedPdfs)
            {
                // The highest status over all pages is kept. For example, pages with statuses 0, 2
                // and 1 give 2.
                if (drSchedPdf.IssueStatus > iHighestStatus)
                    iHighestStatus = drSchedPdf.IssueStatus;
            }

            issueStatus = iHighestStatus;
        }

        /// <summary>
        /// This returns a registry subkey path under HKLM, not a value. With false, it returns the
        /// path keyed by assembly version and ProductName without checking that it exists.
        /// </summary>
        private string GetRegistryKeyValue(bool isLocalMachine)
        {
            if (isLocalMachine)
            {
                // When the base software key is missing, the user is warned and null is returned.
                if (Registry.LocalMachine.OpenSubKey(@"software\CADS") == null)
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "RALNELIX Software needs to be installed properly. Some features may not work"));
                    return null;
                }
                
                string retVal = string.Empty;
                string aecPlusPlusROOT = string.Empty;
                string productVer = ProductVersionNumber;

                // The path keyed by assembly version is preferred. The path built for the CAD
                // version and country is the fallback.
                retVal = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\Folders",GetAssemblyVersion());

                // Each CAD version and country selects its own install path. A country that none
                // of the branches matches leaves the fallback as an empty string.
                if (ACADVersion == "ACAD_2005")
                {
                    if (Country == ECountry.Country_US)
                    { //AEC_PlusPlus
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RebarCAD\AutoCAD 2005\RebarCAD {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_IND)
                    { // PlusPlusRCIND
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC(I)\AutoCAD 2005\RALNELIX RC(I) {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_UK)
                    { // PlusPlusRC
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\AutoCAD 2005\RALNELIX RC {0}\Folders", productVer);

                    }
                    else if (Country == ECountry.Country_UK_BS4466)
                    {
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\AutoCAD 2005\RALNELIX RC {0}\Folders", productVer);

                    }
                }
                else if (ACADVersion == "ACAD_2006")
                {
                    if (Country == ECountry.Country_US)
                    { //AEC_PlusPlus
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RebarCAD\AutoCAD 2006\RebarCAD {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_IND)
                    { // PlusPlusRCIND
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC(I)\AutoCAD 2006\RALNELIX RC(I) {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_UK)
                    { // PlusPlusRC
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\AutoCAD 2006\RALNELIX RC {0}\Folders", productVer);

                    }
                    else if (Country == ECountry.Country_UK_BS4466)
                    {
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\AutoCAD 2006\RALNELIX RC {0}\Folders", productVer);

                    }
                }
                else if (ACADVersion == "ADT_2005")
                {
                    if (Country == ECountry.Country_US)
                    { //AEC_PlusPlus
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RebarCAD\Autodesk Architectural Desktop 2005\RebarCAD {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_IND)
                    { // PlusPlusRCIND
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC(I)\Autodesk Architectural Desktop 2005\RALNELIX RC(I) {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_UK)
                    { // PlusPlusRC
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\Autodesk Architectural Desktop 2005\RALNELIX RC {0}\Folders", productVer);

                    }
                    else if (Country == ECountry.Country_UK_BS4466)
                    {
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\Autodesk Architectural Desktop 2005\RALNELIX RC {0}\Folders", productVer);

                    }
                }
                else if (ACADVersion == "ADT_2006")
                {
                    if (Country == ECountry.Country_US)
                    { //AEC_PlusPlus
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RebarCAD\Autodesk Architectural Desktop 2006\RebarCAD {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_IND)
                    { // PlusPlusRCIND
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC(I)\Autodesk Architectural Desktop 2006\RALNELIX RC(I) {0}\Folders", productVer);
                    }
                    else if (Country == ECountry.Country_UK)
                    { // PlusPlusRC
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\Autodesk Architectural Desktop 2006\RALNELIX RC {0}\Folders", productVer);

                    }
                    else if (Country == ECountry.Country_UK_BS4466)
                    {
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\Autodesk Architectural Desktop 2006\RALNELIX RC {0}\Folders", productVer);

                    }
                }
                else
                {
                    // Any other CAD version uses the ACADVersion text itself as a segment of the
                    // path.
                    if (Country == ECountry.Country_US)
                    { //AEC_PlusPlus
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RebarCAD\{0}\RebarCAD {1}\Folders", ACADVersion, productVer);
                    }
                    else if (Country == ECountry.Country_IND)
                    { // PlusPlusRCIND
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC(I)\{0}\CADS RC(I) {1}\Folders", ACADVersion, productVer);
                    }
                    else if (Country == ECountry.Country_UK)
                    { // PlusPlusRC
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\{0}\CADS RC {1}\Folders", ACADVersion, productVer);

                    }
                    else if (Country == ECountry.Country_UK_BS4466)
                    {
                        aecPlusPlusROOT = string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\RALNELIX\RALNELIX RC\{0}\CADS RC {1}\Folders", ACADVersion, productVer);

                    }

                }

                // The version-keyed path is returned only if it exists. The fallback is returned
                // without checking that it exists.
                if (Registry.LocalMachine.OpenSubKey(retVal) != null)
                {
                    return retVal;
                }
                else
                {
                    return aecPlusPlusROOT;
                }
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\{1}\Folders", GetAssemblyVersion(), ProductName);
            }
        }

        /// <summary>
        /// This function opens the HKLM registry key for the appropriate ACAD and country and returns the working directory
        /// </summary>
        /// <returns>running exe directory</returns>
        private string SetHkcuRegistryKey()
        {
            RegistryKey localKey = null;
            string returnString=null;
            
            try
            {
                // Passing a null path to OpenSubKey throws. The catch below reports that to the
                // user, and null is returned.
                localKey = Registry.LocalMachine.OpenSubKey(GetRegistryKeyValue(true));
                if (localKey == null)
                    return returnString;

                // A non-empty working directory wins, with a trailing backslash added. When it is
                // null or empty, this gives just "\".
                returnString = ClientWorkingDirectory + @"\";
				// If no working directory is set, default to the installation path given by the setup.
				if(string.IsNullOrEmpty(ClientWorkingDirectory) && !string.IsNullOrEmpty((string)localKey.GetValue("ExeDir")))
                    returnString = (string)localKey.GetValue("ExeDir") + @"\" + "RALNELIX-RC";

                if (returnString == null)
                    return returnString;

            }
            catch (Exception exp)
            {
                // Any failure is shown in a message box and not rethrown, so the caller receives
                // whatever returnString held when the failure happened.
                MessageBox.Show(exp.Message, "Error");
            }

            return returnString;

        }
    }
}
