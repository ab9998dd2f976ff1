/*
 * Reads and records revision data for drawing sheets and their schedule-sheet pages, working on
 * the in-memory MaterialDataSet tables for the job in Constants.StrJobNumber.
 * GetDrawingSheetCurrentRevision copies the DrawingSheetRevision row that matches a sheet's
 * current IssueType and RevisionLevel into an object the caller supplies. IssueScheduleSheet walks
 * every ScheduleSheet page of a drawing sheet and passes each page to IssueScheduleSheetR.
 * IssueScheduleSheetR works out the page's new revision level, adds or updates its
 * ScheduleRevision row, and locks the page or its lines according to the LockIssue configuration.
 * It then advances the page's IssueStatus and stamps the new issue type and level onto the linked
 * barset, barset-revision and schedule-line-barset rows. The shared state is MmDataSet, the
 * DisplayExtendedLegDimsInMultipleRows flag and IsUpdateInAction, and the six touched tables are
 * written back at the end of each page unless IsUpdateInAction is set.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Xml.Schema;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Methods

        /// <summary>
        /// To Get the object from DataManager for current Revision
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="revision"></param>
        public void GetDrawingSheetCurrentRevision(
                    int drawingSheetId, ref MmDrawingSheetRevision revision)
        {
            // Find the drawing sheet by its id within the current job; the sheet row's own
            // IssueType and RevisionLevel are what identify its current revision in
            // DrawingSheetRevision.
            MaterialDataSet.DrawingSheetRow drawingSheetRow =
                MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(
                                                  drawingSheetId, Constants.StrJobNumber);
            // A drawing sheet that is not in the table is treated as an error and thrown as
            // MmException at the end, rather than filled with default values.
            if (drawingSheetRow != null)
            {
                //Fetching record from DrawingSheetRevision according to drawingSheetId and IssueType and RevisionLevel
                string filterExpression = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IssueType='{1}' AND RevisionLevel='{2}'", drawingSheetRow.DrawingSheetId, DoubleQuotes(drawingSheetRow.IssueType), drawingSheetRow.RevisionLevel);
                // This selects the revision rows whose id, issue type and level all match the
                // values held on the drawing sheet row.
                DataRow[] rows = this.MmDataSet.DrawingSheetRevision.Select(filterExpression);
                // Only exactly one match is copied out; with two or more matches the revision
                // object keeps whatever values the caller passed in.
                if (rows != null && rows.Length == 1)
                {
                    // Select on the typed DrawingSheetRevision table yields
                    // DrawingSheetRevisionRow instances, so this cast holds.
                    MaterialDataSet.DrawingSheetRevisionRow rowDrawingSheetRevision = (MaterialDataSet.DrawingSheetRevisionRow)rows[0];

                    revision.DrawingSheetId = rowDrawingSheetRevision.DrawingSheetId;

                    // The text columns are read through the column indexer and ToString, so a
                    // DBNull value becomes an empty string instead of the exception the typed
                    // property getter raises for a null column.
                    revision.JobNumber = rowDrawingSheetRevision["JobNumber"].ToString();
                    revision.IssuedBy = rowDrawingSheetRevision["IssuedBy"].ToString();
                    revision.TotalWeight = rowDrawingSheetRevision.TotalWeight;
                    revision.RevisionLevel = rowDrawingSheetRevision.RevisionLevel;
                    revision.IssueType = rowDrawingSheetRevision["IssueType"].ToString();
                    // Convert.ToString on the DateTime formats it with the current culture, so the
                    // text the caller receives depends on the machine's regional settings.
                    revision.IssuedDate = Convert.ToString(rowDrawingSheetRevision.IssuedDate);
                    revision.RevisionEvent = rowDrawingSheetRevision["RevisionEvent"].ToString();
                    revision.Description = rowDrawingSheetRevision["Description"].ToString();
                    revision.RevisionMark = rowDrawingSheetRevision["RevisionMark"].ToString();
                }
                else
                {
                    // When no revision row matches, every field of the output object is reset, so
                    // the caller can recognise the case by the zero id and empty JobNumber.
                    if (rows.Length == 0)
                    {
                        string appExceptionMessage = string.Format(CultureInfo.InvariantCulture, "No rows selected with DrawingSheetId {0}, IssueType {1} and RevisionLevel {2}.", drawingSheetRow.DrawingSheetId, drawingSheetRow.IssueType, drawingSheetRow.RevisionLevel);

                        //Assigning default values to the output parameter called revision.
                        revision.DrawingSheetId = 0;
                        // DrawingSheetNo is cleared here, although the success path above leaves
                        // it as the caller passed it in.
                        revision.DrawingSheetNo = "";
                        revision.JobNumber = "";
                        revision.IssuedBy = "";
                        revision.TotalWeight = 0;
                        revision.RevisionLevel = 0;
                        revision.IssueType = "";
                        // IssuedDate is set to null instead of an empty string, unlike the other
                        // text fields, so callers must check it for null before using it.
                        revision.IssuedDate = null;
                        revision.RevisionEvent = "";
                        revision.Description = "";
                        revision.RevisionMark = "";
                    }
                }
            }
            else
            {
                // The error message uses the requested id, because no row exists to read one from.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheet with ID {0} does not exist.", drawingSheetId));
            }
        }


        /// <summary>
        /// To Get the DrawingSheet next Revision object from DataManager.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="revision"></param>
        public void GetDrawingSheetNextRevision(
                          int drawingSheetId, ref MmDrawingSheetRevision revision)
        {
        }


        /// <summary>
        /// To Get the DrawingSheet revision history from DataManager.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="revision"></param>
        public void GetDrawingSheetRevisionHistory(
                          int drawingSheetId, ref MmDrawingSheetRevision[] revision)
        {
        }


        /// <summary>
        ///  To check whether the schedule sheet is locked or not
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <returns></returns>
        public bool IsDrawingSheetLocked(int drawingSheetId)
        {
            return false;
        }


        /// <summary>
        /// To get the reason for locking of schedule sheet
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="reason"></param>
        public void GetDrawingSheetLockedReason(int drawingSheetId, ref string reason)
        {
        }

        /// <summary>
        /// To get reference to schedule sheet header schema.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="pageNo"></param>
        /// <param name="xmlSchema"></param>
        public void GetHeaderSchema(int drawingSheetId, int pageNo, ref string xmlSchema)
        {
        }


        /// <summary>
        /// To set reference to schedule sheet header schema.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="pageNo"></param>
        /// <param name="xmlSchema"></param>
        public void SetHeaderSchema(int drawingSheetId, int pageNo, string xmlSchema)
        {
        }


        /// <summary>
        /// To get reference to schedule sheet footer schema.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="pageNo"></param>
        /// <param name="xmlSchema"></param>
        public void GetFooterSchema(int drawingSheetId, int pageNo, ref string xmlSchema)
        {
        }


        /// <summary>
        /// To set reference to schedule sheet footer schema.
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="pageNo"></param>
        /// <param name="xmlSchema"></param>
        public void SetFooterSchema(int drawingSheetId, int pageNo, string xmlSchema)
        {
        }

        /// <summary>
        /// To issue a schedule sheet 
        /// </summary>
        /// <param name="drawingSheetId"></param> 
        /// <param name="revision"></param>
        public void IssueScheduleSheet(int drawingSheetId, MmScheduleSheetRevision revision)
        {
            // In the multi-row extended-leg layout, the schedule lines are refreshed in that
            // layout and autocombine segregation is reapplied inside a BeginUpdate/EndUpdate
            // bracket, and the view is redrawn, all before any page is issued.
            if (DisplayExtendedLegDimsInMultipleRows == true)
            {
                RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);

                this.BeginUpdate();

                SetSegregationForAutocombine(drawingSheetId);

                this.EndUpdate();
                // The view is refreshed only after EndUpdate, so it shows the segregation applied
                // in the bracket above.
                RefreshScheduleView();
            }

            // This selects every ScheduleSheet page of the drawing sheet for the current job; each
            // selected row is issued once below.
            string filterExpression =
                    string.Format(
                    CultureInfo.InvariantCulture,
                    "JobNumber='{0}' AND DrawingSheetId='{1}'",
                    Constants.StrJobNumber,
                    drawingSheetId);

            DataRow[] rows = this.MmDataSet.ScheduleSheet.Select(filterExpression);
            if (rows == null)
            {
                return;
            }

            // The same revision object is reused for every page and only SheetNo is changed
            // between calls; IssueScheduleSheetR also reassigns RevisionStage on it for each page.
            foreach (MaterialDataSet.ScheduleSheetRow row in rows)
            {
                revision.SheetNo = row.SheetNo;

                // IssueScheduleSheetR looks the page up with revision.JobNumber, while the pages
                // here were selected with Constants.StrJobNumber, so the two values must match or
                // the call throws.
                IssueScheduleSheetR(drawingSheetId, revision);
            }

            // After issuing, the flag is cleared just long enough to refresh the lines back into
            // the single-row layout, then set again so the stored setting is unchanged for later
            // calls.
            if (DisplayExtendedLegDimsInMultipleRows == true)
            {
                DisplayExtendedLegDimsInMultipleRows = false;

                RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);

                // reset back
                DisplayExtendedLegDimsInMultipleRows = true;
            }
        }


        /// <summary>
        /// Issues a particular schedule sheet
        /// </summary>
        /// <param name="drawingSheetId"></param> 
        /// <param name="revision"></param>
        public void IssueScheduleSheetR(int drawingSheetId, MmScheduleSheetRevision revision)
        {
            // A new level of 0 is kept for a page whose drawing sheet has no revision rows yet,
            // and also for a page with a negative IssueStatus.
            short newRevLevel = 0;
            // The page is found by its full key of drawing sheet, job and sheet number; a missing
            // page stops the method with MmException before anything is changed.
            MaterialDataSet.ScheduleSheetRow row =
                this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                        drawingSheetId, revision.JobNumber, revision.SheetNo);
            MaterialDataSet.ScheduleRevisionRow rowScheduleRevision =
                                            (MaterialDataSet.ScheduleRevisionRow)
                                                this.MmDataSet.ScheduleRevision.NewRow();

            if (row == null)
            {
                throw new MmException(
                            string.Format(
                            CultureInfo.InvariantCulture,
                            "No row(s) are selected with DrawingSheetId {0},JobNumber {1},SheetNo {2} from ScheduleSheet.",
                            drawingSheetId,
                            revision.JobNumber,
                            revision.SheetNo));
            }

            // This selects all revision rows of the drawing sheet for the job, across every page,
            // to decide the new level below.
            string filterExpression = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, revision.JobNumber);

            DataRow[] rowsScheduleRevision =
                this.MmDataSet.ScheduleRevision.Select(filterExpression);

            // The new level is chosen as follows. With no revisions for the drawing sheet it is 0.
            // If this page was issued before (IssueStatus above 0) at level 2, it becomes 3. If
            // this page was never issued while other pages hold revisions at levels 0 and 1, it
            // becomes 1, so a first-time page joins the sheet's highest existing level.
            if (rowsScheduleRevision == null || rowsScheduleRevision.Length == 0)
            {
                newRevLevel = 0;
            }
            else if (row.IssueStatus > 0)
            {
                newRevLevel = (short)(row.RevisionLevel + 1);
            }
            else if (row.IssueStatus == 0)
            {
                short inBarsetrevLevel = 0;

                // This is a plain maximum search over RevisionLevel, starting from 0.
                foreach (MaterialDataSet.ScheduleRevisionRow r in rowsScheduleRevision)
                {
                    if (inBarsetrevLevel < r.RevisionLevel)
                        inBarsetrevLevel = r.RevisionLevel;
                }

                newRevLevel = inBarsetrevLevel;
            }

            // barsetRevCurrent stays a default object, with an empty JobNumber, unless the current
            // revision is fetched below; prevRevLevel later depends on which of these holds.
            MmScheduleSheetRevision barsetRevCurrent = new MmScheduleSheetRevision();

            // Look for an existing revision row of this page at the new level; this decides
            // between adding a row and updating one further down.
            rowScheduleRevision =
                this.MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                                            drawingSheetId,
                                            Constants.StrJobNumber,
                                            newRevLevel,
                                            revision.SheetNo);

            // This filter uses revision.DrawingSheetId rather than the drawingSheetId parameter,
            // so the caller must keep the two equal.
            filterExpression =
                string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId='{0}' AND JobNumber='{1}'",
                revision.DrawingSheetId,
                revision.JobNumber);

            DataRow[] rows = this.MmDataSet.ScheduleRevision.Select(filterExpression);

            // The current revision is read before this page's revision row is added or changed, so
            // barsetRevCurrent describes the state before this issue.
            if (rows.Length != 0)
            {
                GetScheduleSheetCurrentRevision(drawingSheetId, ref barsetRevCurrent);
            }

            // The stage is derived from the issue type and the new level and stored on revision,
            // so the row written below carries it.
            revision.RevisionStage = GetSchduleRevisionStage(drawingSheetId, revision.IssueType, newRevLevel);

            if (rowScheduleRevision == null)
            {
                // LoadDataRow with acceptChanges false adds the row, or updates a row with a
                // matching primary key, and leaves it pending for the later table update. The
                // value order must follow the ScheduleRevision column order, and DateTime.Parse
                // reads IssuedDate with the current culture and throws FormatException on
                // unreadable text.
                MmDataSet.ScheduleRevision.LoadDataRow(
                                    new object[] {
                                            revision.Description,
                                            revision.DrawingSheetId,
                                            revision.IssuedBy,
                                            DateTime.Parse(revision.IssuedDate),
                                            revision.IssueType,
                                            revision.JobNumber,
                                            revision.RevisionEvent,
                                            newRevLevel,
                                            revision.RevisionStage,
                                            revision.RevisionMark,
                                            revision.SheetNo},
                                    false);
            }
            else
            {
                // The key columns DrawingSheetId, JobNumber and SheetNo are left as found; only
                // the descriptive fields and the level are overwritten, and the level already
                // equals newRevLevel because the row was found by it.
                rowScheduleRevision.Description = revision.Description;
                rowScheduleRevision.IssuedBy = revision.IssuedBy;
                rowScheduleRevision.IssuedDate = DateTime.Parse(revision.IssuedDate);
                rowScheduleRevision.IssueType = revision.IssueType;
                rowScheduleRevision.RevisionEvent = revision.RevisionEvent;
                rowScheduleRevision.RevisionLevel = newRevLevel;
                rowScheduleRevision.RevisionMark = revision.RevisionMark;
                rowScheduleRevision.RevisionStage = revision.RevisionStage;
            }

            string xpath = null;
            string attribName = "UserVal";

            // The LockIssue setting's UserVal attribute selects the lock mode; when it is null, or
            // matches neither known text, no page or line is locked.
            xpath = MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
            string attribValue = MmConfigManager.GetAttribConfigValue(xpath, attribName);

            if (attribValue != null)
            {
                if (attribValue.Equals("Lock issued pages"))
                {
                    // Whole-page mode locks only the page row; its lines are left as they are.
                    row.IsLocked = true;
                }
                else if (attribValue.Equals("Lock issued lines"))
                {
                    // For Issuing schedule
                    if (row.IssueStatus == 0)
                    {
                        //Fetching the records from ScheduleLine for the page being issued

                        string filterLinesExpression =
                            string.Format(CultureInfo.InvariantCulture,
                            "JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}'",
                            row.JobNumber,
                            row.DrawingSheetId,
                            int.Parse(row.SheetNo, CultureInfo.InvariantCulture));

                        // ScheduleLine stores pages as numeric PageNo, so the text SheetNo is
                        // parsed with the invariant culture; a non-numeric SheetNo throws here.
                        DataRow[] lineRows = this.MmDataSet.ScheduleLine.Select(filterLinesExpression);

                        if (lineRows != null && lineRows.Length != 0)
                        {
                            foreach (MaterialDataSet.ScheduleLineRow scheduleLineRow in lineRows)
                            {
                                string strAutoCombineWithSegregation=string.Empty;
                                string strAutoCombineWithEvAndSections=string.Empty;
                                string strSegregateBy=string.Empty;
                                string strLockIssueOption = string.Empty;
                                string stringleOrAutocombinedRectBarDiagram = string.Empty;

                                // The segregation options are read for each line's drawing sheet,
                                // but only strSegregateBy decides the lock rule below.
                                GetSegregateColumnAndLockOption(scheduleLineRow.DrawingSheetId,
                                ref strAutoCombineWithSegregation, ref strAutoCombineWithEvAndSections,
                                ref strSegregateBy, ref strLockIssueOption, ref stringleOrAutocombinedRectBarDiagram);

                                // When segregating by Pagebreak, an ordinary unpinned line
                                // (LineType 0 and PinnedLineNo below 0) is locked only if it is a
                                // diagram line, or an extended barmark line when the multi-row
                                // layout is on. Pinned lines and lines of any other type are
                                // always locked, and without Pagebreak every line on the page is
                                // locked.
                                if (strSegregateBy == "Pagebreak")
                                {
                                    if (scheduleLineRow.LineType == 0 && scheduleLineRow.PinnedLineNo < 0)
                                    {
                                        if (DisplayExtendedLegDimsInMultipleRows == true)
                                        {
                                            scheduleLineRow.IsLockedLine = scheduleLineRow.IsDiagramLine ||
                                                                           ExtendedBarmarkUtility.IsExtendedBarmarkLine(scheduleLineRow);
                                        }
                                        else if (scheduleLineRow.IsDiagramLine)
                                        {
                                            scheduleLineRow.IsLockedLine = true;
                                        }
                                        else
                                        {
                                            scheduleLineRow.IsLockedLine = false;
                                        }
                                    }
                                    else
                                    {
                                        scheduleLineRow.IsLockedLine = true;
                                    }
                                }
                                else
                                {
                                    scheduleLineRow.IsLockedLine = true;
                                }

                            }
                        }
                    }
                    else if (row.IssueStatus > 0)
                    {
                        //Fetching the record from ScheduleLine with respect to IsLockedLine is False

                        string filterLinesExpression =
                            string.Format(CultureInfo.InvariantCulture,
                            "JobNumber='{0}' AND DrawingSheetId='{1}' AND PageNo='{2}' AND IsLockedLine='{3}'",
                            row.JobNumber,
                            row.DrawingSheetId,
                            int.Parse(row.SheetNo, CultureInfo.InvariantCulture),
                            false);

                        // On a reissue, only lines that are still unlocked are selected, so lines
                        // locked by an earlier issue stay locked; the rules applied to them are
                        // the same as for a first issue.
                        DataRow[] lineRows = this.MmDataSet.ScheduleLine.Select(filterLinesExpression);

                        if (lineRows != null && lineRows.Length != 0)
                        {
                            foreach (MaterialDataSet.ScheduleLineRow scheduleLineRow in lineRows)
                            {
                                string strAutoCombineWithSegregation = string.Empty;
                                string strAutoCombineWithEvAndSections = string.Empty;
                                string strSegregateBy = string.Empty;
                                string strLockIssueOption = string.Empty;
                                string stringleOrAutocombinedRectBarDiagram = string.Empty;

                                GetSegregateColumnAndLockOption(scheduleLineRow.DrawingSheetId,
                                ref strAutoCombineWithSegregation, ref strAutoCombineWithEvAndSections,
                                ref strSegregateBy, ref strLockIssueOption, ref stringleOrAutocombinedRectBarDiagram);

                                // This applies the same Pagebreak rule as for a first issue, so a
                                // line that was left unlocked then is judged again against the
                                // current flag and line type.
                                if (strSegregateBy == "Pagebreak")
                                {
                                    if (scheduleLineRow.LineType == 0 && scheduleLineRow.PinnedLineNo < 0)
                                    {
                                        if (DisplayExtendedLegDimsInMultipleRows == true)
                                        {
                                            scheduleLineRow.IsLockedLine = scheduleLineRow.IsDiagramLine ||
                                                                           ExtendedBarmarkUtility.IsExtendedBarmarkLine(scheduleLineRow);
                                        }
                                        else if (scheduleLineRow.IsDiagramLine)
                                        {
                                            scheduleLineRow.IsLockedLine = true;
                                        }
                                        else
                                        {
                                            scheduleLineRow.IsLockedLine = false;
                                        }
                                    }
                                    else
                                    {
                                        scheduleLineRow.IsLockedLine = true;
                                    }
                                }
                                else
                                {
                                    scheduleLineRow.IsLockedLine = true;
                                }
                            }
                        }
                    }
                }
            }

            // This step comes after the locking above because those branches read the old status.
            // The mapping is 0 to 1 for a first issue and any value of 1 or more to 3 for a
            // reissue; negative values are left unchanged.
            if (row.IssueStatus >= 1)
            {
                row.IssueStatus = 3;
            }
            else if (row.IssueStatus == 0)
            {
                row.IssueStatus = 1;
            }
            
            // The page row records the issue type and the level chosen above, so the next issue of
            // this page counts up from this level.
            row.IssueType = revision.IssueType;
            row.RevisionLevel = newRevLevel;

            short prevRevLevel = 0;

            // An empty JobNumber means no current revision was fetched earlier, so the barset
            // links are looked for at level 0. Otherwise they are looked for one above the earlier
            // current level; for example, a current level of 1 gives 2.
            if (string.IsNullOrEmpty(barsetRevCurrent.JobNumber))
            {
                prevRevLevel = 0;
            }
            else
            {
                prevRevLevel = (short)(barsetRevCurrent.RevisionLevel + 1);
            }

            MmScheduleSheetRevision barsetRevNew = new MmScheduleSheetRevision();

            // This is fetched after the ScheduleRevision and ScheduleSheet rows were changed
            // above, so whatever it reads from those tables reflects this issue. Its IssueType,
            // RevisionLevel and JobNumber are the values stamped onto the barset rows below.
            GetScheduleSheetCurrentRevision(drawingSheetId, ref barsetRevNew);

            filterExpression = string.Format(
                                    CultureInfo.InvariantCulture,
                                    "DrawingSheetId='{0}' AND RevisionLevel='{1}'",
                                    revision.DrawingSheetId,
                                    prevRevLevel);

            // This selects every line-to-barset link of the drawing sheet at prevRevLevel, on any
            // page; each link is then matched to its barset and its barset revision.
            DataRow[] rowsLinesBarset =
                this.MmDataSet.ScheduleLineBarset.Select(filterExpression);

            if (rowsLinesBarset != null && rowsLinesBarset.Length != 0)
            {
                foreach (MaterialDataSet.ScheduleLineBarsetRow rowLine in rowsLinesBarset)
                {
                    // The link's page comes from its schedule line, or from the barset's own
                    // SheetNo when the line cannot be found.
                    int sheetNo = 0;

                    MaterialDataSet.BarsetRow rowBarset = MmDataSet.Barset.FindByBarsetIdJobNumber(rowLine.BarsetId, revision.JobNumber);
                    MaterialDataSet.ScheduleLineRow rowScheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(rowLine.DrawingSheetId, revision.JobNumber, rowLine.LineNo);

                    if (rowScheduleLine != null)
                    {
                        sheetNo = rowScheduleLine.PageNo;
                    }
                    else
                    {
                        sheetNo = rowBarset.SheetNo;
                    }

                    MaterialDataSet.BarsetScheduleSheetRevisionRow rowBarsetRevision = null;

                    // This looks for the barset's revision row at prevRevLevel for this drawing
                    // sheet and job; when several match, the first is used.
                    string barsetQuery = string.Format(
                                           CultureInfo.InvariantCulture,
                                           "BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND RevisionLevel='{3}'",
                                           DoubleQuotes(rowLine.BarsetId),
                                           drawingSheetId,
                                           Constants.StrJobNumber,
                                           prevRevLevel);

                    DataRow[] rowsBarsetRevision = MmDataSet.BarsetScheduleSheetRevision.Select(barsetQuery);

                    if (rowsBarsetRevision != null && rowsBarsetRevision.Length != 0)
                    {
                        rowBarsetRevision = (MaterialDataSet.BarsetScheduleSheetRevisionRow)rowsBarsetRevision[0];
                    }


                    // When a barset revision exists at prevRevLevel, the same update is made
                    // whatever the page. That revision, the barset and the link all take the new
                    // issue type and level, and the link also takes the revision mark.
                    if ( rowBarsetRevision != null && sheetNo == int.Parse(revision.SheetNo, CultureInfo.InvariantCulture))
                    {
                        rowBarsetRevision.IssueType = barsetRevNew.IssueType;
                        rowBarsetRevision.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowBarset.IssueType = barsetRevNew.IssueType;
                        rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowLine.IssueType = barsetRevNew.IssueType;
                        rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowLine.RevisionMark = revision.RevisionMark;
                    }
                    else if (rowBarsetRevision != null && sheetNo != int.Parse(revision.SheetNo, CultureInfo.InvariantCulture))
                    {
                        rowBarsetRevision.IssueType = barsetRevNew.IssueType;
                        rowBarsetRevision.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowBarset.IssueType = barsetRevNew.IssueType;
                        rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowLine.IssueType = barsetRevNew.IssueType;
                        rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                        rowLine.RevisionMark = revision.RevisionMark;
                    }
                    else if (rowBarsetRevision == null &&
                             sheetNo != int.Parse(revision.SheetNo, CultureInfo.InvariantCulture))
                    {
                        // In this case no revision exists at prevRevLevel and the line is on
                        // another page, so the code falls back to the barset's revision at the
                        // earlier current level.
                        MaterialDataSet.BarsetScheduleSheetRevisionRow rowBarsetScheduleSheetRevision = null;

                        string barsetQuery1 = string.Format(
                                              CultureInfo.InvariantCulture,
                                              "BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND RevisionLevel='{3}'",
                                              DoubleQuotes(rowLine.BarsetId),
                                              drawingSheetId,
                                              Constants.StrJobNumber,
                                              barsetRevCurrent.RevisionLevel);

                        DataRow[] rowsBarsetScheduleSheetRevision = MmDataSet.BarsetScheduleSheetRevision.Select(barsetQuery1);

                        if (rowsBarsetScheduleSheetRevision != null && rowsBarsetScheduleSheetRevision.Length != 0)
                        {
                            rowBarsetScheduleSheetRevision = (MaterialDataSet.BarsetScheduleSheetRevisionRow)rowsBarsetScheduleSheetRevision[0];
                        }

                        if (rowBarsetScheduleSheetRevision != null)
                        {
                            // The fallback revision row is stamped like the branches above, but
                            // the link's RevisionMark is left unchanged.
                            rowBarsetScheduleSheetRevision.IssueType = barsetRevNew.IssueType;
                            rowBarsetScheduleSheetRevision.RevisionLevel = barsetRevNew.RevisionLevel;
                            rowBarset.IssueType = barsetRevNew.IssueType;
                            rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                            rowLine.IssueType = barsetRevNew.IssueType;
                            rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                        }
                        else
                        {
                            // With no revision row at either level, the link is set one level
                            // above the barset. For example, a new level of 2 gives the link 3 and
                            // the barset 2.
                            rowLine.IssueType = barsetRevNew.IssueType;
                            rowLine.RevisionLevel = (short)(barsetRevNew.RevisionLevel + 1);
                            rowBarset.IssueType = barsetRevNew.IssueType;
                            rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                        }
                    }


                    else 
                    {
                        // In the remaining case there is no revision at prevRevLevel and the line
                        // is on the issued page. The schedule line is looked up again under the
                        // drawingSheetId parameter, and every revision of this barset on the
                        // drawing sheet is collected, at any level.
                        MaterialDataSet.ScheduleLineRow scheduleLine = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, revision.JobNumber, rowLine.LineNo);
                        string barsetQuery1 =
                            string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND DrawingSheetId='{1}'",
                            DoubleQuotes(rowLine.BarsetId), drawingSheetId);

                        DataRow[] rowsBarsetV = MmDataSet.BarsetScheduleSheetRevision.Select(barsetQuery1);

                        // When the line sits on the page being issued, the barset's revisions
                        // already on that page are counted. With either count, a revision row for
                        // this barset and page is added with the new issue type, job and level,
                        // and the barset and link are stamped as well.
                        if (scheduleLine.PageNo == int.Parse(revision.SheetNo, CultureInfo.InvariantCulture))
                        {
                            int barsetInPrevRev = 0;
                            int page = int.Parse(revision.SheetNo, CultureInfo.InvariantCulture);

                            if (rowsBarsetV != null)
                            {
                                foreach (DataRow dr in rowsBarsetV)
                                {
                                    if (((MaterialDataSet.BarsetScheduleSheetRevisionRow)dr).SheetNo == page)
                                    {
                                        barsetInPrevRev = barsetInPrevRev + 1;
                                    }
                                }

                                if (barsetInPrevRev < 1)
                                {
                                    MmDataSet.BarsetScheduleSheetRevision.AddBarsetScheduleSheetRevisionRow(rowLine.BarsetId,
                                        drawingSheetId, barsetRevNew.IssueType, barsetRevNew.JobNumber, barsetRevNew.RevisionLevel,
                                        int.Parse(revision.SheetNo, CultureInfo.InvariantCulture));
                                    rowBarset.IssueType = barsetRevNew.IssueType;
                                    rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                                    rowLine.IssueType = barsetRevNew.IssueType;
                                    rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                                    rowLine.RevisionMark = revision.RevisionMark;
                                }
                                else
                                {
                                    MmDataSet.BarsetScheduleSheetRevision.AddBarsetScheduleSheetRevisionRow(rowLine.BarsetId,
                                       drawingSheetId, barsetRevNew.IssueType, barsetRevNew.JobNumber, barsetRevNew.RevisionLevel, int.Parse(revision.SheetNo, CultureInfo.InvariantCulture));
                                    rowBarset.IssueType = barsetRevNew.IssueType;
                                    rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                                    rowLine.IssueType = barsetRevNew.IssueType;
                                    rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                                    rowLine.RevisionMark = revision.RevisionMark;
                                }

                            }
                        }
                        else
                            if (rowsBarsetV == null || rowsBarsetV.Length == 0)
                        {
                            // When the line is on another page and the barset has no revision on
                            // this drawing sheet at all, the new row is recorded against the
                            // issued page number rather than the line's page. If such revisions
                            // exist, nothing is changed for this link.
                            MmDataSet.BarsetScheduleSheetRevision.AddBarsetScheduleSheetRevisionRow(rowLine.BarsetId,
                                drawingSheetId, barsetRevNew.IssueType, barsetRevNew.JobNumber, barsetRevNew.RevisionLevel, int.Parse(revision.SheetNo, CultureInfo.InvariantCulture));
                            rowBarset.IssueType = barsetRevNew.IssueType;
                            rowBarset.RevisionLevel = barsetRevNew.RevisionLevel;
                            rowLine.IssueType = barsetRevNew.IssueType;
                            rowLine.RevisionLevel = barsetRevNew.RevisionLevel;
                            rowLine.RevisionMark = revision.RevisionMark;
                        }
                    }
                }
            }

            // The six tables are pushed through MmDataSet's Update methods, in this order, only
            // when IsUpdateInAction is false; otherwise the edits stay pending in the dataset.
            if (!this.IsUpdateInAction)
            {
                this.MmDataSet.UpdateScheduleRevisionTable();
                this.MmDataSet.UpdateScheduleSheetTable();
                this.MmDataSet.UpdateScheduleLineBarsetTable();
                this.MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                this.MmDataSet.UpdateBarsetTable();
                this.MmDataSet.UpdateScheduleLineTable();
            }

        }


        /// <summary>
        /// Un-issues the schedule sheet(s) previously issued
        /// </summary>
        /// <param name="drawingSheetId"></param>
        public void UnissueScheduleSheet(int drawingSheetId)
        {
        }

        #endregion // Methods
    }
}
