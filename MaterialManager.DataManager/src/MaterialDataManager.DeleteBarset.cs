/*
 * Deletes a barset from the in-memory MaterialDataSet, either by striking its rows out or by
 * removing them. The choice depends on the line lock setting, the schedule sheet's issue status
 * and whether the barset has schedule-sheet revision rows. DeleteBarset2 does the work in two
 * phases: it first settles what happens to the schedule-line link and any tapered rows, then
 * either records a pending drawing and schedule revision or removes the barset outright.
 * DeleteBarset calls it with the ordered-barset flag off, and GetBarsetRevisionMark reads the mark
 * stored on the barset's schedule-line link. All of these work on the shared MmDataSet tables
 * through DataTable.Select filter strings and typed Find methods on composite keys, and changes
 * are pushed through MmDataSet's Update methods only when IsUpdateInAction is false.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Globalization;

using System.ComponentModel.Design;

// Interoperability
using Cads.Rebar.ProductionOutputDataModel;
using System.Diagnostics.Eventing.Reader;

#endregion


namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Private Method
        #endregion
        #region Public Methods
        #region BarmarkManager

        #region Delete Barset

        /// <summary>
        /// Throws MmException when no barset has this id or when it is already struck; both checks
        /// run before any row changes. toBeDeleted decides whether the barset row and its
        /// ReleasedBarset rows are removed or kept as struck. bDeleteOrderedBarset only matters for
        /// a locked barset, which it sends to the hard-delete phase. Tables are written back at the
        /// end only when IsUpdateInAction is false.
        /// </summary>
        public void DeleteBarset2(string barsetId, bool toBeDeleted,
                                    bool bDeleteOrderedBarset)
        {
            // When true, the second phase skips recording a revision and removes rows instead. It
            // is set for a locked barset when bDeleteOrderedBarset is passed, and for any barset
            // without BarsetScheduleSheetRevision rows.
            bool bDeleteForOrderErrorExist = false;
            // Takes the JobNumber of the current schedule sheet revision. It is only ever tested
            // for emptiness, as a sign that a current revision exists.
            string prevRevisionMark = string.Empty;
            short toBeRevLevel = 0;
            // Filled by GetIssueStatusOfScheduleSheet, and only in the branch where revision rows
            // exist. Zero against a positive value decides whether partner links on a tapered line
            // get the new revision level.
            int exist = 0;// not exist
            // Sheet number used for the issue-status update and the schedule revision lookup. It
            // comes from the schedule line's PageNo when a link exists, else from the barset's own
            // SheetNo.
            int nSheetNo = 0;
            bool isLockedLine = false;
            int typeOfRange = 0;
            int lineType = 0;
            bool bIsDiagramLine = false;
            // These start as detached rows made by the New...Row factories and are not in any
            // table. The lookups below replace most of them. scheduleLineRow keeps its placeholder
            // when the barset has no schedule-line link.
            MmScheduleSheetRevision currScheduleSheetRevision = new MmScheduleSheetRevision();
            MmScheduleSheetRevision latestScheduleSheetRevision = new MmScheduleSheetRevision();
            MmDrawingSheetRevision currDrawingSheetRevision = new MmDrawingSheetRevision();
            MaterialDataSet.BarsetRow barsetRow = MmDataSet.Barset.NewBarsetRow();
            MaterialDataSet.BarsetScheduleSheetRevisionRow newBarsetScheduleSheetRevisionRow =
                MmDataSet.BarsetScheduleSheetRevision.NewBarsetScheduleSheetRevisionRow();
            MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow =
                    MmDataSet.ScheduleLineBarset.NewScheduleLineBarsetRow();
            MaterialDataSet.ScheduleLineRow scheduleLineRow = MmDataSet.ScheduleLine.NewScheduleLineRow();
            MaterialDataSet.DrawingSheetRow drawingSheetRow = null;
            // barsetId passes through DoubleQuotes before it goes inside the single-quoted literal
            // of the DataTable.Select expression. The same pattern is used for every BarsetId
            // filter in this file.
            string selectCommand = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'", DoubleQuotes(barsetId));
            System.Data.DataRow[] newBarsetScheduleSheetRevisionRows = null;
            System.Data.DataRow[] barsetScheduleSheetRevisionRows = null;
            System.Data.DataRow[] isSectionEvaluatedRows = null;
            System.Data.DataRow[] barsetRows =
                MmDataSet.Barset.Select(selectCommand);

            // Only a single match continues into the deletion logic. Zero matches throw in the
            // else-if at the end of this block.
            if (barsetRows != null && barsetRows.Length == 1)
            {
                barsetRow = (MaterialDataSet.BarsetRow)barsetRows[0];
                // May be null. Its IssueType is used for partner revision marks, and the final
                // issue-status update checks it for null.
                drawingSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(barsetRow.DrawingSheetId,
                                                                            barsetRow.JobNumber);

                // A struck barset counts as deleted, so a second call fails here before anything
                // is modified.
                if (barsetRow.IsStriked)
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,"Barset with BarsetId {0} has already been deleted.", barsetId));

                // The link row joining the barset to its schedule line, found by barset, drawing
                // sheet, job and line number. Null means the barset is not placed on a schedule
                // line.
                scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(
                                                                                        barsetId,
                                                                                        barsetRow.DrawingSheetId,
                                                                                        barsetRow.JobNumber,
                                                                                        barsetRow.LineNo);

                if (scheduleLineBarsetRow != null)
                {
                    scheduleLineRow =
                        MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barsetRow.DrawingSheetId,
                                                                                   barsetRow.JobNumber,
                                                                                   barsetRow.LineNo);
                    if (scheduleLineRow != null)
                    {
                        // ScheduleSheet's SheetNo key is a string, so the numeric PageNo is
                        // converted with the invariant culture to match it.
                        MaterialDataSet.ScheduleSheetRow scheduleSheetRow =
                            MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                barsetRow.DrawingSheetId,
                                barsetRow.JobNumber,
                                scheduleLineRow.PageNo.ToString(CultureInfo.InvariantCulture)
                                );

                        #region - IssueRevision XSD
                        string configPath = null;
                        string attributeName = "UserVal";
                        string lockIssue = string.Empty;
                        // The LockIssue configuration attribute decides where the lock is read. If
                        // the path or attribute is missing, lockIssue stays empty and the
                        // sheet-level lock applies.
                        configPath = MmConfigManager.GetXmlTokenPath("Configuration/IssueRevision/LockIssue");
                        if (!string.IsNullOrEmpty(configPath))
                        {
                            lockIssue = MmConfigManager.GetAttribConfigValue(configPath, attributeName);
                        }
                        #endregion

                        // With the setting "Lock issued lines", each schedule line carries its own
                        // lock. Any other value uses the whole sheet's IsLocked, and isLockedLine
                        // stays false when the sheet row is not found.
                        if (lockIssue == "Lock issued lines")
                        {
                            isLockedLine = scheduleLineRow.IsLockedLine;
                        }
                        else
                        {
                            if (scheduleSheetRow != null)
                                isLockedLine = scheduleSheetRow.IsLocked;
                        }

                        // The page and line attributes are copied here, because the link row may
                        // be deleted later and these values are still needed after that.
                        nSheetNo = scheduleLineRow.PageNo;
                        lineType = scheduleLineRow.LineType;
                        bIsDiagramLine = scheduleLineRow.IsDiagramLine;
                    }
                }
                else
                {
                    nSheetNo = barsetRow.SheetNo;
                }


                // A locked barset only changes the flow when the caller asked to delete ordered
                // barsets. Otherwise the lock has no effect in this method.
                if (barsetRow.IsLocked)
                {
                    if (bDeleteOrderedBarset == true)
                        bDeleteForOrderErrorExist = true;
                }
                // TypeOfRange is stored as text. A non-numeric value makes Int32.Parse throw
                // FormatException, and no row has been changed at that point.
                typeOfRange = Int32.Parse(barsetRow.TypeOfRange, CultureInfo.InvariantCulture);
                // Only the three panel range types collect the barset's unstruck TaperedBarset
                // rows. For every other type isSectionEvaluatedRows stays null, so every later
                // tapered block is skipped.
                switch (typeOfRange)
                {
                    case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                    case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                    case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13
                        string selectCommand1 = string.Format(CultureInfo.InvariantCulture,
                        "JobNumber='{0}' AND BarsetId='{1}' AND DrawingSheetId='{2}' AND IsStriked='{3}'",
                        barsetRow.JobNumber, DoubleQuotes(barsetRow.BarsetId), barsetRow.DrawingSheetId, false);
                        isSectionEvaluatedRows = MmDataSet.TaperedBarset.Select(selectCommand1);
                        break;
                }


                selectCommand = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'",
                    DoubleQuotes(barsetId));
                // Whether the barset has any BarsetScheduleSheetRevision row decides between the
                // revision-tracking branch and the branch that forces a hard delete.
                newBarsetScheduleSheetRevisionRows = MmDataSet.BarsetScheduleSheetRevision.Select(selectCommand);

                if (newBarsetScheduleSheetRevisionRows != null && newBarsetScheduleSheetRevisionRows.Length > 0)
                {
                    // The current schedule sheet revision and the sheet's issue status are read
                    // once here. The later branches compare against the values computed from them.
                    GetScheduleSheetCurrentRevision(barsetRow.DrawingSheetId, ref currScheduleSheetRevision);
                    prevRevisionMark = currScheduleSheetRevision.JobNumber;
                    toBeRevLevel = currScheduleSheetRevision.RevisionLevel;
                    GetIssueStatusOfScheduleSheet(barsetRow.DrawingSheetId, nSheetNo.ToString(CultureInfo.InvariantCulture), ref exist);
                    // newRevLevel is the level the next revision will carry. With a current
                    // revision at level 3 it becomes 4. With no current revision, meaning an empty
                    // JobNumber, it is 0.
                    int newRevLevel = 0;
                    if (string.IsNullOrEmpty(currScheduleSheetRevision.JobNumber))
                        newRevLevel = 0;
                    else
                    {
                        newRevLevel = currScheduleSheetRevision.RevisionLevel + 1;
                    }
                    // The barset is struck before any branch runs. The hard-delete phase may still
                    // remove the row entirely later.
                    barsetRow.IsStriked = true;

                        // For panel barsets, each tapered row's schedule line loses its tapered
                        // flag when exactly two TaperedBarset rows sit on that line. The count is
                        // taken before this barset's tapered rows are changed, so it includes
                        // them.
                        switch (typeOfRange)
                        {
                            case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                            case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                            case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                {
                                    foreach (MaterialDataSet.TaperedBarsetRow taperedBarsetRow in isSectionEvaluatedRows)
                                    {
                                        MaterialDataSet.ScheduleLineRow scheduleLineRow1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
                                                        taperedBarsetRow.DrawingSheetId,
                                                        taperedBarsetRow.JobNumber,
                                                        taperedBarsetRow.LineNo);
                                        if (scheduleLineRow1 != null)
                                        {
                                            // Bit 2 of LineType marks a tapered line. For example,
                                            // LineType 6 gives 6 & 2 = 2 and is treated as
                                            // tapered, while 4 gives 0.
                                            if ((scheduleLineRow1.LineType & 2) == 2)
                                            {
                                                string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                                        "LineNo='{0}' AND DrawingSheetId='{1}'",
                                                        taperedBarsetRow.LineNo, taperedBarsetRow.DrawingSheetId);
                                                System.Data.DataRow[] taperedLineRows = MmDataSet.TaperedBarset.Select(selectCommand2);
                                                // Masking with the complement of TAPERED_LINE clears
                                                // only that flag and leaves the other LineType bits
                                                // as they were. The result is cast back to byte to
                                                // fit the column.
                                                if (taperedLineRows != null && taperedLineRows.Length == 2)
                                                    scheduleLineRow1.LineType = (byte)(scheduleLineRow1.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));
                                            }
                                        }

                                    }
                                }
                                break;
                        }
                    #region For Locked barsets

                    // On an unlocked line nothing is struck: the tapered rows and the
                    // schedule-line link are removed outright, along with their blank lines.
                    if (isLockedLine == false)
                    {
                        switch (typeOfRange)
                        {
                            case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                            case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                            case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                {
                                    foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                    {
                                        MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;

                                        int lineNo = taperedBarsetRow.LineNo;

                                        // Attached diagram lines are removed for each tapered line
                                        // only when the barset's own schedule line is a diagram
                                        // line.
                                        if (bIsDiagramLine == true)
                                        {
                                            DeleteAttachedDiagramLines(barsetRow.DrawingSheetId, lineNo);
                                        }

                                        // The line number is read before Delete because field
                                        // reads on a deleted DataRow throw. DeleteBlankLine then
                                        // runs on the saved value.
                                        taperedBarsetRow.Delete();
                                        DeleteBlankLine(barsetRow.DrawingSheetId, lineNo);

                                    }
                                }
                                break;
                        }


                        // Sheet id and line number are saved before the link row is deleted, since
                        // its values cannot be read afterwards.
                        int deleteDrawingSheetId = scheduleLineBarsetRow.DrawingSheetId;
                        int deleteLineNo = scheduleLineBarsetRow.LineNo;

                        // On a tapered line, the ScheduleLineBarset rows sharing the line are
                        // counted. If there are exactly two, the line's tapered flag is cleared.
                        // If the sheet is issued, every other barset on the line is moved to
                        // newRevLevel.
                        if ((scheduleLineRow.LineType & 2) == 2)
                        {

                            lineType = scheduleLineRow.LineType;

                            string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                    "LineNo='{0}' AND DrawingSheetId='{1}'",
                                    scheduleLineRow.LineNo, scheduleLineRow.DrawingSheetId);
                            System.Data.DataRow[] taperedLineRows = MmDataSet.ScheduleLineBarset.Select(selectCommand2);
                            if (taperedLineRows != null && taperedLineRows.Length == 2)
                                scheduleLineRow.LineType = (byte)(scheduleLineRow.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));

                            if (exist > 0)
                            {
                                foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow1 in taperedLineRows)
                                {
                                    if (scheduleLineBarsetRow1.BarsetId != scheduleLineBarsetRow.BarsetId)
                                    {
                                        // The partner's mark comes from GetScheduleRevisionMark
                                        // using the new level and the drawing sheet's IssueType,
                                        // so it matches the revision being opened.
                                        scheduleLineBarsetRow1.RevisionLevel = (short)newRevLevel;
                                        scheduleLineBarsetRow1.RevisionMark = GetScheduleRevisionMark(
                                                                                scheduleLineBarsetRow1.DrawingSheetId,
                                                                                newRevLevel,
                                                                                drawingSheetRow.IssueType);
                                    }
                                }
                            }
                        }

                        // Unlike the tapered loop above, the diagram lines attached to the link's
                        // own line are removed whatever bIsDiagramLine says.
                        DeleteAttachedDiagramLines(scheduleLineBarsetRow.DrawingSheetId, scheduleLineBarsetRow.LineNo);
                        scheduleLineBarsetRow.Delete();

                        DeleteBlankLine(deleteDrawingSheetId, deleteLineNo);


                    }
                    else
                    {
                        // For a locked line, the link's RevisionLevel is compared with
                        // newRevLevel. For example, if the current level is 2, a link already at 3
                        // carries the pending level. When the sheet is also not issued, the link
                        // and tapered rows are removed just as on an unlocked line.
                        if (scheduleLineBarsetRow.RevisionLevel == newRevLevel &&
                            exist == 0)
                        {

                            switch (typeOfRange)
                            {
                                case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                    if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                    {
                                        foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                        {
                                            MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;

                                            int lineNo = taperedBarsetRow.LineNo;

                                            if (bIsDiagramLine == true)
                                            {
                                                DeleteAttachedDiagramLines(barsetRow.DrawingSheetId, lineNo);
                                            }

                                            taperedBarsetRow.Delete();
                                            DeleteBlankLine(barsetRow.DrawingSheetId, lineNo);

                                        }
                                    }

                                    break;
                            }

                            int deleteDrawingSheetId = scheduleLineBarsetRow.DrawingSheetId;
                            int deleteLineNo = scheduleLineBarsetRow.LineNo;

                            // Here only the tapered flag is cleared. Partner revision levels are
                            // not touched, because the sheet is not issued.
                            if ((scheduleLineRow.LineType & 2) == 2)
                            {

                                lineType = scheduleLineRow.LineType;

                                string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                        "LineNo='{0}' AND DrawingSheetId='{1}'",
                                        scheduleLineRow.LineNo, scheduleLineRow.DrawingSheetId);
                                System.Data.DataRow[] taperedLineRows = MmDataSet.ScheduleLineBarset.Select(selectCommand2);
                                if (taperedLineRows != null && taperedLineRows.Length == 2)
                                    scheduleLineRow.LineType = (byte)(scheduleLineRow.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));
                            }

                            DeleteAttachedDiagramLines(scheduleLineBarsetRow.DrawingSheetId, scheduleLineBarsetRow.LineNo);
                            scheduleLineBarsetRow.Delete();

                            DeleteBlankLine(deleteDrawingSheetId, deleteLineNo);


                        }
                        else if (scheduleLineBarsetRow.RevisionLevel == newRevLevel &&
                            exist > 0)
                        {


                            // The link is at the pending level and the sheet is issued. This looks
                            // for struck link rows of the same barset at that level on this
                            // drawing sheet.
                            string selectCommand2 = string.Format(
                            CultureInfo.InvariantCulture, "BarsetId='{0}' AND DrawingSheetId='{1}' AND RevisionLevel='{2}' AND IsStriked='{3}'",
                            DoubleQuotes(barsetRow.BarsetId), barsetRow.DrawingSheetId, scheduleLineBarsetRow.RevisionLevel,
                            true);
                            DataRow[] IsExistStricken = MmDataSet.ScheduleLineBarset.Select(selectCommand2);
                            // If such a struck row exists, the tapered rows and the link are
                            // deleted outright together with their diagram and blank lines, with
                            // no further striking.
                            if (IsExistStricken != null && IsExistStricken.Length > 0)
                            {
                                switch (typeOfRange)
                                {
                                    case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                    case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                    case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                        if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                        {
                                            foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                            {
                                                MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;

                                                int lineNo = taperedBarsetRow.LineNo;

                                                if (bIsDiagramLine == true)
                                                {
                                                    DeleteAttachedDiagramLines(barsetRow.DrawingSheetId, lineNo);
                                                }
                                                taperedBarsetRow.Delete();
                                                DeleteBlankLine(barsetRow.DrawingSheetId, lineNo);

                                            }
                                        }
                                        break;
                                }

                                int deleteDrawingSheetId = scheduleLineBarsetRow.DrawingSheetId;
                                int deleteLineNo = scheduleLineBarsetRow.LineNo;

                                DeleteAttachedDiagramLines(scheduleLineBarsetRow.DrawingSheetId, scheduleLineBarsetRow.LineNo);
                                scheduleLineBarsetRow.Delete();

                                DeleteBlankLine(deleteDrawingSheetId, deleteLineNo);


                            }
                            else
                            {
                                // Otherwise a tapered line has its partners moved to newRevLevel,
                                // and its tapered rows and link deleted. A non-tapered line has
                                // them struck instead, so they remain as struck rows.
                                if ((scheduleLineRow.LineType & 2) == 2)
                                {

                                    lineType = scheduleLineRow.LineType;

                                    string selectCommand3 = string.Format(CultureInfo.InvariantCulture,
                                            "LineNo='{0}' AND DrawingSheetId='{1}'",
                                            scheduleLineRow.LineNo, scheduleLineRow.DrawingSheetId);
                                    System.Data.DataRow[] taperedLineRows = MmDataSet.ScheduleLineBarset.Select(selectCommand3);
                                    if (taperedLineRows != null && taperedLineRows.Length == 2)
                                        scheduleLineRow.LineType = (byte)(scheduleLineRow.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));

                                    // Every other link on the line is updated even when the count
                                    // was not two. Only the tapered-flag clearing depends on the
                                    // count.
                                    if (taperedLineRows != null)
                                    {
                                        foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow1 in taperedLineRows)
                                        {
                                            if (scheduleLineBarsetRow1.BarsetId != scheduleLineBarsetRow.BarsetId)
                                            {
                                                scheduleLineBarsetRow1.RevisionLevel = (short)newRevLevel;
                                                scheduleLineBarsetRow1.RevisionMark = GetScheduleRevisionMark(
                                                                                        scheduleLineBarsetRow1.DrawingSheetId,
                                                                                        newRevLevel,
                                                                                        drawingSheetRow.IssueType);
                                            }
                                        }
                                    }

                                    switch (typeOfRange)
                                    {
                                        case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                        case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                        case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                            if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                            {
                                                foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                                {
                                                    MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;
                                                    taperedBarsetRow.Delete();
                                                }
                                            }

                                            break;
                                    }

                                    // In this branch the link is deleted without
                                    // DeleteAttachedDiagramLines or DeleteBlankLine, so the
                                    // schedule line itself is left in place.
                                    scheduleLineBarsetRow.Delete();
                                }
                                else
                                {
                                    switch (typeOfRange)
                                    {
                                        case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                        case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                        case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                            if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                            {
                                                foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                                {
                                                    MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;
                                                    // Striking keeps the tapered rows in their table,
                                                    // flagged by IsStriked, instead of removing them.
                                                    taperedBarsetRow.IsStriked = true;
                                                }
                                            }

                                            break;
                                    }

                                    scheduleLineBarsetRow.IsStriked = true;
                                }

                            }
                        }
                        else
                        {
                            // The link's level differs from newRevLevel. The handling is the same
                            // as the previous else: partners are moved to the new level and rows
                            // deleted on a tapered line, and rows are struck otherwise.
                            if ((scheduleLineRow.LineType & 2) == 2)
                            {

                                lineType = scheduleLineRow.LineType;

                                string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                        "LineNo='{0}' AND DrawingSheetId='{1}'",
                                        scheduleLineRow.LineNo, scheduleLineRow.DrawingSheetId);
                                System.Data.DataRow[] taperedLineRows = MmDataSet.ScheduleLineBarset.Select(selectCommand2);
                                if (taperedLineRows != null && taperedLineRows.Length == 2)
                                    scheduleLineRow.LineType = (byte)(scheduleLineRow.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));

                                if (taperedLineRows != null)
                                {
                                    foreach (MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow1 in taperedLineRows)
                                    {
                                        if (scheduleLineBarsetRow1.BarsetId != scheduleLineBarsetRow.BarsetId)
                                        {
                                            scheduleLineBarsetRow1.RevisionLevel = (short)newRevLevel;
                                            scheduleLineBarsetRow1.RevisionMark = GetScheduleRevisionMark(
                                                                                    scheduleLineBarsetRow1.DrawingSheetId,
                                                                                    newRevLevel,
                                                                                    drawingSheetRow.IssueType);
                                        }
                                    }
                                }

                                switch (typeOfRange)
                                {
                                    case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                    case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                    case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                        if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                        {
                                            foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                            {
                                                MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;
                                                taperedBarsetRow.Delete();
                                            }
                                        }

                                        break;
                                }

                                scheduleLineBarsetRow.Delete();

                            }
                            else
                            {
                                switch (typeOfRange)
                                {
                                    case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                                    case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                                    case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                        if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                        {
                                            foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                            {
                                                MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;
                                                taperedBarsetRow.IsStriked = true;
                                            }
                                        }

                                        break;
                                }

                                scheduleLineBarsetRow.IsStriked = true;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // Reached only when the barset has no revision rows, so the first clause
                    // already holds and the tapered-flag clearing below always runs here.
                    if (newBarsetScheduleSheetRevisionRows == null || newBarsetScheduleSheetRevisionRows.Length == 0
                        || (scheduleLineRow.LineType & 2) == 2)
                    {

                        switch (typeOfRange)
                        {
                            case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                            case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                            case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                {
                                    foreach (MaterialDataSet.TaperedBarsetRow taperedBarsetRow in isSectionEvaluatedRows)
                                    {
                                        MaterialDataSet.ScheduleLineRow scheduleLineRow1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(
                                                        taperedBarsetRow.DrawingSheetId,
                                                        taperedBarsetRow.JobNumber,
                                                        taperedBarsetRow.LineNo);
                                        if (scheduleLineRow1 != null)
                                        {
                                            if ((scheduleLineRow1.LineType & 2) == 2)
                                            {
                                                string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                                        "LineNo='{0}' AND DrawingSheetId='{1}'",
                                                        taperedBarsetRow.LineNo, taperedBarsetRow.DrawingSheetId);
                                                System.Data.DataRow[] taperedLineRows = MmDataSet.TaperedBarset.Select(selectCommand2);
                                                if (taperedLineRows != null && taperedLineRows.Length == 2)
                                                    scheduleLineRow1.LineType = (byte)(scheduleLineRow1.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));
                                            }
                                        }

                                    }
                                }
                                break;
                        }

                        // Without revision history nothing is recorded as a revision. The flag
                        // sends the second phase to the hard-delete branch, and the revision
                        // tracking values are reset.
                        bDeleteForOrderErrorExist = true;
                        prevRevisionMark = "";
                        toBeRevLevel = 0;

                    }
                }
            }
            else if (barsetRows == null || barsetRows.Length == 0)
                throw new MmException(
                    string.Format(CultureInfo.InvariantCulture,
                    "No rows are selected with BarsetId {0}.You can not delete any row.",
                    barsetId)
                );



            if (toBeRevLevel == 0 && string.IsNullOrEmpty(prevRevisionMark)) toBeRevLevel = 0;
            else toBeRevLevel++;


            // Revision-recording phase: the barset stays struck, and pending drawing and schedule
            // revision rows are made sure to exist.
            if (!bDeleteForOrderErrorExist)
            {
                // Only the ReleasedBarset rows for this barset and job are removed here. The
                // barset row itself is kept as struck.
                if (toBeDeleted == true)
                {
                    selectCommand = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'",
                        DoubleQuotes(barsetId), barsetRow.JobNumber);
                    System.Data.DataRow[] deletedBarsetRows = MmDataSet.ReleasedBarset.Select(selectCommand);

                    if (deletedBarsetRows != null && deletedBarsetRows.Length > 0)
                    {
                        foreach (System.Data.DataRow row in deletedBarsetRows)
                        {
                            MaterialDataSet.ReleasedBarsetRow releasedBarsetRow = (MaterialDataSet.ReleasedBarsetRow)row;
                            releasedBarsetRow.Delete();
                        }
                    }

                }

                // The drawing sheet's next revision row is created only if it is missing. For
                // example, with the current level at 4, the row at level 5 is looked for and added
                // only when Find returns null, which avoids a duplicate-key add.
                GetDrawingSheetCurrentRevision(barsetRow.DrawingSheetId, ref currDrawingSheetRevision);

                if (!string.IsNullOrEmpty(currDrawingSheetRevision.JobNumber))
                {
                    MaterialDataSet.DrawingSheetRevisionRow drawingSheetRevisionRow =
                                MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(
                                                                            currDrawingSheetRevision.DrawingSheetId,
                                                                            currDrawingSheetRevision.JobNumber,
                                                                            (short)(currDrawingSheetRevision.RevisionLevel + 1));
                    if (drawingSheetRevisionRow == null)
                    {
                        String drawingRevisionMark = "";
                        GetRevisionMark(currDrawingSheetRevision.DrawingSheetId, currDrawingSheetRevision.RevisionLevel + 1,
                        ref drawingRevisionMark);
                        short drawingRevisionStage =
                            GetDrawingRevisionStage(currDrawingSheetRevision.DrawingSheetId,
                                                    currDrawingSheetRevision.IssueType,
                                                    currDrawingSheetRevision.RevisionLevel + 1);

                        drawingSheetRevisionRow = MmDataSet.DrawingSheetRevision.NewDrawingSheetRevisionRow();
                        // The values must follow the table's column order. A null entry means no
                        // value is supplied for that column, and the revision starts at today's
                        // date under the literal user "user".
                        drawingSheetRevisionRow.ItemArray = new object[] { null, currDrawingSheetRevision.DrawingSheetId, "user", 
                                                DateTime.Today, currDrawingSheetRevision.IssueType, 
                                                currDrawingSheetRevision.JobNumber,null,currDrawingSheetRevision.RevisionLevel + 1,
                                                drawingRevisionStage, drawingRevisionMark,
                                                currDrawingSheetRevision.TotalWeight};
                        MmDataSet.DrawingSheetRevision.AddDrawingSheetRevisionRow(drawingSheetRevisionRow);
                    }
                }

                // Starts as a detached placeholder. It is replaced below by the barset's
                // highest-level revision row when one exists.
                MaterialDataSet.BarsetScheduleSheetRevisionRow oldSheetRevisionRow =
                (MaterialDataSet.BarsetScheduleSheetRevisionRow)
                    MmDataSet.BarsetScheduleSheetRevision.NewBarsetScheduleSheetRevisionRow();

                {

                    // The current schedule sheet revision is read again. An empty JobNumber means
                    // there is no revision, and then the whole update block is skipped.
                    GetScheduleSheetCurrentRevision(barsetRow.DrawingSheetId, ref currScheduleSheetRevision);
                    if (currScheduleSheetRevision.JobNumber != null &&
                        currScheduleSheetRevision.JobNumber.Length > 0)
                    {
                        // This overload takes a sheet number and returns the latest revision of
                        // that one schedule sheet. It is used for the per-sheet ScheduleRevision
                        // row.
                        GetScheduleSheetCurrentRevision(barsetRow.DrawingSheetId, barsetRow.SheetNo.ToString(CultureInfo.InvariantCulture), ref latestScheduleSheetRevision);
                        if (latestScheduleSheetRevision.JobNumber != null &&
                            latestScheduleSheetRevision.JobNumber.Length > 0)
                        {
                            // Same find-then-create pattern as for the drawing sheet, keyed
                            // additionally on nSheetNo as an invariant string, at the latest level
                            // plus one.
                            MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow =
                                        MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                                                                            latestScheduleSheetRevision.DrawingSheetId,
                                                                            latestScheduleSheetRevision.JobNumber,
                                                                            (short)(latestScheduleSheetRevision.RevisionLevel + 1),
                                                                            nSheetNo.ToString(CultureInfo.InvariantCulture));
                            if (scheduleRevisionRow == null)
                            {
                                String scheduleRevisionMark = "";
                                scheduleRevisionMark = GetScheduleRevisionMark(latestScheduleSheetRevision.DrawingSheetId,
                                                                         latestScheduleSheetRevision.RevisionLevel + 1,
                                                                        latestScheduleSheetRevision.IssueType);
                                short scheduleRevisionStage =
                                    GetSchduleRevisionStage(latestScheduleSheetRevision.DrawingSheetId,
                                                            latestScheduleSheetRevision.IssueType,
                                                            latestScheduleSheetRevision.RevisionLevel + 1);

                                scheduleRevisionRow = MmDataSet.ScheduleRevision.NewScheduleRevisionRow();
                                scheduleRevisionRow.ItemArray = new object[] { null, latestScheduleSheetRevision.DrawingSheetId, "User",
                                                DateTime.Today, latestScheduleSheetRevision.IssueType,
                                                latestScheduleSheetRevision.JobNumber,null,latestScheduleSheetRevision.RevisionLevel + 1,
                                                scheduleRevisionStage, scheduleRevisionMark,nSheetNo};
                                MmDataSet.ScheduleRevision.AddScheduleRevisionRow(scheduleRevisionRow);
                            }
                        }

                        // The sort string orders the rows by RevisionLevel ascending, so the last
                        // element is the barset's highest revision row.
                        string selectCommand1 = string.Format(CultureInfo.InvariantCulture,
                              "JobNumber='{0}'AND BarsetId='{1}' AND DrawingSheetId = '{2}'",
                              barsetRow.JobNumber, DoubleQuotes(barsetId), barsetRow.DrawingSheetId);
                        barsetScheduleSheetRevisionRows =
                            MmDataSet.BarsetScheduleSheetRevision.Select(selectCommand1, "RevisionLevel");
                        if (barsetScheduleSheetRevisionRows != null && barsetScheduleSheetRevisionRows.Length > 0)
                        {
                            oldSheetRevisionRow =
                            (MaterialDataSet.BarsetScheduleSheetRevisionRow)
                                barsetScheduleSheetRevisionRows[
                                    barsetScheduleSheetRevisionRows.Length - 1];
                        }



                        // These updates run only when the schedule sheet has been issued. On an
                        // unissued sheet the barset keeps its existing revision data.
                        if (exist != 0)
                        {
                            barsetRow.RevisionLevel = currScheduleSheetRevision.RevisionLevel;
                            barsetRow.IssueType = currScheduleSheetRevision.IssueType;
                            // A non-tapered link that survived phase one is moved to current level
                            // + 1. The RowState check comes first because reading a deleted row's
                            // fields throws.
                            if ((lineType & 2) != 2)
                            {
                                if (scheduleLineBarsetRow.RowState != DataRowState.Deleted)
                                {
                                    scheduleLineBarsetRow.RevisionLevel =
                                        (short)(currScheduleSheetRevision.RevisionLevel + 1);
                                    // The mark is computed with the link's existing IssueType,
                                    // before the next statement replaces it with the current
                                    // revision's issue type.
                                    scheduleLineBarsetRow.RevisionMark =
                                        GetScheduleRevisionMark(scheduleLineBarsetRow.DrawingSheetId,
                                                                scheduleLineBarsetRow.RevisionLevel,
                                                                scheduleLineBarsetRow.IssueType);
                                    scheduleLineBarsetRow.IssueType = currScheduleSheetRevision.IssueType;
                                }
                            }
                            if (barsetScheduleSheetRevisionRows != null &&
                                barsetScheduleSheetRevisionRows.Length > 0)
                            {

                                // If the highest stored level does not pass current + 1,
                                // LoadDataRow updates the row with the matching primary key or
                                // adds one. For example, with the highest level at 3 and the
                                // current at 2, the row at level 3 is loaded. Passing false leaves
                                // the change pending for the Update calls.
                                if (oldSheetRevisionRow.RevisionLevel <=
                                    (currScheduleSheetRevision.RevisionLevel + 1))
                                {
                                    MmDataSet.BarsetScheduleSheetRevision.LoadDataRow(
                                        new object[] {barsetRow.BarsetId, 
                                      barsetRow.DrawingSheetId,
                                      currScheduleSheetRevision.IssueType, 
                                      barsetRow.JobNumber,
                                      (currScheduleSheetRevision.RevisionLevel + 1), 
                                      barsetRow.SheetNo}, false);


                                }
                                else
                                {
                                    newBarsetScheduleSheetRevisionRow.IssueType = currScheduleSheetRevision.IssueType;
                                    newBarsetScheduleSheetRevisionRow.RevisionLevel =
                                        currScheduleSheetRevision.RevisionLevel + 1;
                                }
                            }

                        }


                    }
                }
            }
            else
            {
                // Hard-delete phase. On a tapered line, all of the barset's revision rows on this
                // drawing sheet are removed, and the line's tapered flag is rechecked against the
                // remaining link count.
                if ((lineType & 2) == 2)
                {
                    selectCommand = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND DrawingSheetId = '{1}'",
                               DoubleQuotes(barsetId), barsetRow.DrawingSheetId);
                    barsetScheduleSheetRevisionRows = MmDataSet.BarsetScheduleSheetRevision.Select(selectCommand);

                    if (barsetScheduleSheetRevisionRows != null &&
                        barsetScheduleSheetRevisionRows.Length > 0)
                    {
                        foreach (DataRow newBarsetScheduleSheetRevisionRow1 in barsetScheduleSheetRevisionRows)
                        {
                            ((MaterialDataSet.BarsetScheduleSheetRevisionRow)newBarsetScheduleSheetRevisionRow1).Delete();
                        }
                    }

                    {
                        string selectCommand2 = string.Format(CultureInfo.InvariantCulture,
                                           "LineNo='{0}' AND DrawingSheetId='{1}'",
                                           scheduleLineRow.LineNo, scheduleLineRow.DrawingSheetId);
                        System.Data.DataRow[] taperedLineRows = MmDataSet.ScheduleLineBarset.Select(selectCommand2);
                        if (taperedLineRows != null && taperedLineRows.Length == 2)
                            scheduleLineRow.LineType = (byte)(scheduleLineRow.LineType & (~((byte)LINE_TYPE.TAPERED_LINE)));
                    }

                }

                {
                    // The link may already have been deleted in phase one. Skipping it then avoids
                    // reading fields of a deleted row.
                    if (scheduleLineBarsetRow != null && scheduleLineBarsetRow.RowState != DataRowState.Deleted)
                    {
                        int deleteDrawingSheetId = barsetRow.DrawingSheetId;
                        int deleteLineNo = scheduleLineBarsetRow.LineNo;

                        DeleteAttachedDiagramLines(scheduleLineBarsetRow.DrawingSheetId, scheduleLineBarsetRow.LineNo);
                        scheduleLineBarsetRow.Delete();

                        DeleteBlankLine(deleteDrawingSheetId, deleteLineNo);
                    }

                    // With toBeDeleted, the barset, its ReleasedBarset rows and its tapered rows
                    // are all removed. Without it, the tapered rows are still removed but the
                    // barset row is only struck.
                    if (toBeDeleted == true)
                    {
                        #region - Delete ReleaseBarset Table
                        string SelectReleaseBarsetCmd = string.Format(
                            CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'",
                            DoubleQuotes(barsetId), barsetRow.JobNumber);
                        DataRow[] releasedBarsets = MmDataSet.ReleasedBarset.Select(SelectReleaseBarsetCmd);
                        if (releasedBarsets != null && releasedBarsets.Length > 0)
                        {
                            foreach (DataRow rleasebarset in releasedBarsets)
                            {
                                ((MaterialDataSet.ReleasedBarsetRow)rleasebarset).Delete();
                            }
                        }
                        #endregion

                        switch (typeOfRange)
                        {
                            case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                            case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                            case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                {
                                    foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                    {
                                        MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;

                                        int lineNo = taperedBarsetRow.LineNo;

                                        if (bIsDiagramLine == true)
                                        {
                                            DeleteAttachedDiagramLines(barsetRow.DrawingSheetId, lineNo);
                                        }

                                        taperedBarsetRow.Delete();
                                        DeleteBlankLine(barsetRow.DrawingSheetId, lineNo);

                                    }
                                }
                                break;
                        }

                        barsetRow.Delete();
                    }
                    else
                    {
                        switch (typeOfRange)
                        {
                            case (int)CodeManager.RANGE_FEATURES.RECT_PANEL: // 3.0
                            case (int)CodeManager.RANGE_FEATURES.TWO_WAY_WALL:// 12
                            case (int)CodeManager.RANGE_FEATURES.CYLINDRICAL_PANEL:// 13

                                if (isSectionEvaluatedRows != null && isSectionEvaluatedRows.Length > 0)
                                {
                                    foreach (System.Data.DataRow dataRow in isSectionEvaluatedRows)
                                    {
                                        MaterialDataSet.TaperedBarsetRow taperedBarsetRow = (MaterialDataSet.TaperedBarsetRow)dataRow;

                                        int lineNo = taperedBarsetRow.LineNo;

                                        if (bIsDiagramLine == true)
                                        {
                                            DeleteAttachedDiagramLines(barsetRow.DrawingSheetId, lineNo);
                                        }

                                        taperedBarsetRow.Delete();
                                        DeleteBlankLine(barsetRow.DrawingSheetId, lineNo);

                                    }
                                }
                                break;
                        }

                        barsetRow.IsStriked = true;
                    }

                }


            }


            // Any positive issue status on the drawing sheet, and on the schedule sheet for
            // nSheetNo, is set to 2. A status of zero or less is left unchanged.
            if (drawingSheetRow != null)
            {
                if (drawingSheetRow.IssueStatus > 0)
                {
                    drawingSheetRow.IssueStatus = 2;
                }

                MaterialDataSet.ScheduleSheetRow scheduleSheetRow1 =
                        MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                                        drawingSheetRow.DrawingSheetId,
                                                          drawingSheetRow.JobNumber,
                                                          nSheetNo.ToString(CultureInfo.InvariantCulture));

                if (scheduleSheetRow1 != null)
                {
                    if (scheduleSheetRow1.IssueStatus > 0)
                    {
                        scheduleSheetRow1.IssueStatus = 2;
                    }
                }

            }
            // When IsUpdateInAction is set, all changes stay pending in MmDataSet. Otherwise each
            // table is written, with Barset after the tables whose rows carry its BarsetId, and
            // with the two revision tables last.
            if (IsUpdateInAction == false)
            {
                MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                MmDataSet.UpdateTaperedBarsetTable();
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
                MmDataSet.UpdateReleasedBarsetTable();
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateDrawingSheetRevisionTable();
                MmDataSet.UpdateScheduleRevisionTable();
            }

        }

        /// <summary>
        /// Same as DeleteBarset2 with bDeleteOrderedBarset false, so a locked barset is never sent
        /// to the hard-delete phase just for being locked.
        /// </summary>
        public void DeleteBarset(string barsetId, bool toBeDeleted)
        {
            DeleteBarset2(barsetId, toBeDeleted, false);
        }

        /// <summary>
        /// Looks up the barset by id and, when exactly one matches, returns the RevisionMark of its
        /// first schedule-line link on the same drawing sheet, job and line.
        /// </summary>
        public void GetBarsetRevisionMark(string barsetId, ref string revisionMark)
        {
            string selectCommand =
               String.Format(CultureInfo.InvariantCulture, "BarsetId='{0}'",
                DoubleQuotes(barsetId)
               );
            DataRow[] barsetRows = MmDataSet.Barset.Select(selectCommand);
            // Cleared before the lookup, so the caller gets an empty string when the barset or its
            // link is not found.
            revisionMark = string.Empty;
            if (barsetRows != null && barsetRows.Length == 1)
            {
                MaterialDataSet.BarsetRow barsetRow = (MaterialDataSet.BarsetRow)barsetRows[0];
                String s = null;
                System.Data.DataRow[] revisionRows = null;

                s = String.Format(CultureInfo.InvariantCulture,
                            "BarsetId='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}' AND LineNo='{3}'",
                            DoubleQuotes(barsetId), barsetRow.DrawingSheetId, barsetRow.JobNumber, barsetRow.LineNo);
                // If several link rows match, only the first returned by Select supplies the mark.
                revisionRows = MmDataSet.ScheduleLineBarset.Select(s);
                if (revisionRows != null && revisionRows.Length > 0)
                {
                    MaterialDataSet.ScheduleLineBarsetRow barsetRow1 = (MaterialDataSet.ScheduleLineBarsetRow)revisionRows[0];
                    revisionMark = barsetRow1.RevisionMark;
                }
            }
        }
        public void SyncBarmark(MmBarmark barmark, MmCoupler coupler1, MmCoupler coupler2)
        {
        }
        #endregion

        #endregion
        #endregion

    }
}
