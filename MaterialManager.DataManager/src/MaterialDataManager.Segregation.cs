using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Win32;

namespace MaterialManager.DataManager
{
    #region RebarDesigner public members

    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Finds where the next barset can go on a sheet whose pages are locked or hold locked
        /// lines. Both outputs start at -1, meaning no placement was found and the caller should
        /// use its normal placement. A nextOrderedLineNo without a nextLineNo means a blank line is
        /// wanted at that ordered position.
        /// </summary>
        private void GetNextScheduleLineInLockedPage(int drawingSheetId, string segregateColumn, object segregateValue, string segregateOption, ref int nextLineNo, ref int nextOrderedLineNo)
        {
            nextLineNo = -1;
            nextOrderedLineNo = -1;
            object segSheet = null;
            int prevOrderedLineNoInLockedPage = -1;

            // when PageSize set to 0, then dont split pages and so return as no else if required
            if (this.ConfigLinesPerPage == 0)
            {
                return;
            }

            // Plain or blank-line segregation tracks the last locked line across all barsets. Any
            // other option only counts barsets whose segregation value equals segregateValue.
            if (string.IsNullOrEmpty(segregateOption) || segregateOption.Equals("None") || segregateOption.Equals("Blankline"))
            {
                MaterialDataSet.ScheduleLineBarsetDataTable scheduleLineBarsetTable = this.MmDataSet.ScheduleLineBarset;
                MaterialDataSet.ScheduleLineBarsetRow prevScheduleLineBarsetInLockedPage = null;
                int prevOrderedScheduleLineInLockedPage = -1;
                int drawingLockedSheetNo = -1;
                string updateFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);

                // get the barsets to which it belongs
                DataRow[] barsetRows = scheduleLineBarsetTable.Select(updateFilter);

                if (barsetRows != null && barsetRows.Length != 0)
                {
                    MaterialDataSet.ScheduleLineBarsetRow barsetRow = null;
                    for (int barIndex = 0; barIndex < barsetRows.Length; barIndex++)
                    {
                        barsetRow = (MaterialDataSet.ScheduleLineBarsetRow)barsetRows[barIndex];

                        MaterialDataSet.ScheduleLineRow scheduleLineRow = this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, barsetRow.LineNo);
                        if (scheduleLineRow != null)
                        {
                            // A line counts as locked if its whole page is locked or the line is
                            // locked itself. The highest OrderedLineNo among such lines marks
                            // where locked content ends.
                            if (IsScheduleSheetLocked(drawingSheetId, scheduleLineRow.PageNo) || scheduleLineRow.IsLockedLine)
                            {
                                if (prevOrderedScheduleLineInLockedPage < scheduleLineRow.OrderedLineNo)
                                {
                                    prevOrderedScheduleLineInLockedPage = scheduleLineRow.OrderedLineNo;
                                    drawingLockedSheetNo = scheduleLineRow.PageNo;//to calculate the required no of blank lines for the locked page 
                                    prevScheduleLineBarsetInLockedPage = barsetRow;//to get the segregation value of locked page srb
                                }
                            }
                            else
                            {
                                // for normal pages
                                // check whether the segreation condition is met and so slot the barset to next page
                                if (!string.IsNullOrEmpty(segregateColumn) && !segregateColumn.Equals("None") && barsetRow != null)
                                {
                                    object segValue = null;
                                    // no need to check whether the next required barset is locked, because it would be slected by the LineEditor
                                    // but yes check whether the next required barset is diagram line, because the barset of the diagram line would be same as that of prev srb line
                                    GetSegregatedValue(segregateColumn, barsetRow.DrawingSheetId, barsetRow.BarsetId, barsetRow.LineNo, ref segValue);
                                    // An unlocked line already holds the wanted segregation value,
                                    // so the barset can go beside it and there is no need to push
                                    // it past a locked page.
                                    if (object.Equals(segValue, segregateValue))
                                    {
                                        // should not come here, else infinite loop
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // drawingLockedSheetNo stays -1 when no locked line was seen, so these checks are
                // made against page -1.
                if (IsScheduleSheetLocked(drawingSheetId, drawingLockedSheetNo) || IsAnyLineLocked(drawingSheetId, drawingLockedSheetNo))
                {
                    if (!string.IsNullOrEmpty(segregateColumn) && !segregateColumn.Equals("None") && prevScheduleLineBarsetInLockedPage != null)
                    {
                        object currSegSheetValue = null;
                        GetSegregatedValue(segregateColumn, prevScheduleLineBarsetInLockedPage.DrawingSheetId, prevScheduleLineBarsetInLockedPage.BarsetId, prevScheduleLineBarsetInLockedPage.LineNo, ref currSegSheetValue);

                        // When locked issued lines are enabled, nothing is placed after a locked
                        // page on this path.
                        if (IsLockedIssuedLinesEnabled())
                        {
                            return;
                        }

                        // The last locked line has a different segregation value, so no placement
                        // is forced here.
                        if (!object.Equals(currSegSheetValue, segregateValue))
                        {
                            return;
                        }
                    }

                    // how many Blank lines to add
                    // note with diagram line sometimes has an option to disable DiagramLine in Last line of page
                    // the below value of movingRemLines could be -ve for that, but ...
                    int rem = (prevOrderedScheduleLineInLockedPage % ConfigLinesPerPage);
                    // This is the number of lines left to the end of the page that holds the last
                    // locked line. With 40 lines per page and a last locked ordered line of 37,
                    // rem is 37 and movingRemLines is 3, so lines 38 to 40 are searched.
                    int movingRemLines = (ConfigLinesPerPage - rem);

                    // For locked lines, rather than blindly adding blank lines to ensure the start of the next unlocked barset falls in a new page
                    // check whether there is a free non-dummy blank line 
                    // (like deleted barset, blank blank line which are seperated from the current group),
                    // till the last line of the current page
                    // if there is, then dont add blanklines, and return the line no
                    // else, add blank line, ensuring the start of the next unlocked barset falls in a new page
                    // in lineeditor, when adding a new barset (unlock or copy), use this GetNextScheduleLineForSrBarset 
                    // to wind through the segregation logic for locked and normal pages
                    // however since the new barset would be a copy of the previous barset, issue the barmark and enter other settings (attributes).
                    if (movingRemLines == ConfigLinesPerPage)
                    {
                        // should not come here, else infinite loop
                        return;
                    }

                    // -1 means no locked line was found, so there is nothing to place after and
                    // the outputs stay -1.
                    if (prevOrderedScheduleLineInLockedPage != -1)
                    {
                        // check whether there is any non dummy free blank line?
                        // make sure that we fetch for lines strictly in steps
                        string greaterThanStFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND [OrderedLineNo] > {1} AND [OrderedLineNo] <= {2}",
                            drawingSheetId, prevOrderedScheduleLineInLockedPage, prevOrderedScheduleLineInLockedPage + movingRemLines);

                        DataRow[] scheduleLines = this.MmDataSet.ScheduleLine.Select(greaterThanStFilter, "OrderedLineNo");

                        // no need to add blanklines at the ned for  SR and Month Sr cases also
                        // because we check for free blank-line/new app line till last line of that page in locked page and if not existing then add blank line
                        // in line editor for srbarsets, GetNextScheduleLine is called for after creation of barset and before add empty line for to the page
                        // in line editor, an app line would be added, before even checking for the neext linenumber, thus only blank lines are handled in the below code
                        if (scheduleLines == null || scheduleLines.Length == 0)
                        {
                            // No rows exist in the rest of the page, so the caller should add a
                            // blank line straight after the last locked line.
                            nextOrderedLineNo = prevOrderedScheduleLineInLockedPage + 1;
                            return;
                        }

                        // Rows come in OrderedLineNo order. A later bar or diagram row can replace
                        // an earlier free-line result, and any other row clears it. So the last
                        // row decides what is returned.
                        for (int index = 0; index < scheduleLines.Length; index++)
                        {
                            MaterialDataSet.ScheduleLineRow scheduleLineRow = (MaterialDataSet.ScheduleLineRow)scheduleLines[index];

                            // in Segregation in Support and Area, a srBarset would have its destination line no assigned and would be cleared only when a barset in lineeditor is assigned to that linenumber
                            // that is why, we are checking with if(scheduleLineRow.IsDiagramLine || IsNormalBar(scheduleLineRow.DrawingSheetId, scheduleLineRow.LineType)) after plain, plain-dummy, seg lines
                            if ((!scheduleLineRow.IsDiagramLine && scheduleLineRow.LineType <= 0) && (String.IsNullOrEmpty(scheduleLineRow.Notes) || scheduleLineRow.Notes.Equals("*CADSDUMMY*")))
                            {
                                // If already found a line then don't look for other lines to find a smaller line no
                                if (nextLineNo == -1)
                                {
                                    nextLineNo = scheduleLineRow.LineNo;
                                    nextOrderedLineNo = scheduleLineRow.OrderedLineNo;
                                }
                                continue;
                            }

                            // A bar or diagram line that does not end the page moves the candidate
                            // to the ordered position just after it and drops any free line found
                            // so far.
                            if (scheduleLineRow.IsDiagramLine || IsNormalBar(scheduleLineRow.DrawingSheetId, 0, scheduleLineRow.LineType))
                            {
                                // has to start in new page
                                if (scheduleLineRow.OrderedLineNo % ConfigLinesPerPage != 0)
                                {
                                    nextOrderedLineNo = scheduleLineRow.OrderedLineNo + 1;
	                                nextLineNo = -1;
                                    continue;
                                }
                            }

                            // otherwise no free line is available yet
                            nextLineNo = -1;
                            nextOrderedLineNo = -1;
                        }
	                    return;
                    }
                }
                return;
            }
            else
            {
                // On this path segSheet keeps its value from the previous barset when the current
                // case sets nothing, for example when a member row is missing. A stale value can
                // then match segregateValue.
                string updateFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);

                // get the barsets to which it belongs
                DataRow[] barsetRows = this.MmDataSet.ScheduleLineBarset.Select(updateFilter);
                // Length is read before the null test, so this check relies on Select returning an
                // array.
                if (barsetRows.Length == 0 || barsetRows == null)
                {
                    return;
                }

                for (int barIndex = 0; barIndex < barsetRows.Length; barIndex++)
                {
                    MaterialDataSet.ScheduleLineBarsetRow barsetRow = (MaterialDataSet.ScheduleLineBarsetRow)barsetRows[barIndex];

                    // get the barmark row
                    MaterialDataSet.BarmarkTableRow barmarkRow = this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barsetRow.Barmark, Constants.StrJobNumber);

                    // get the member row
                    MaterialDataSet.MemberRow memberRow = null;
                    string memberFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND MemberId='{1}'", Constants.StrJobNumber, barsetRow.MemberId);
                    DataRow[] memberRows = this.MmDataSet.Member.Select(memberFilter);
                    // The member value is used only when exactly one member row matches. With none
                    // or several, the member-based cases leave segSheet as it was.
                    if (memberRows != null && memberRows.Length == 1)
                    {
                        memberRow = (MaterialDataSet.MemberRow)memberRows[0];
                    }

                    switch (segregateColumn)
                    {
                        case "Barmark":
                            segSheet = barsetRow.Barmark;
                            break;

                        case "MemberTitle":
                            segSheet = barsetRow.MemberId;
                            break;

                        case "TotQtyPerMember":
                            segSheet = barsetRow.Quantity * barsetRow.Multiplier;
                            break;

                        case "Multiplier":
                            if (memberRow != null)
                            {
                                segSheet = memberRow.Multiplier;
                            }
                            break;

                        case "TotalQuantity":
                            if (memberRow != null)
                            {
                                segSheet = memberRow.Multiplier * barsetRow.Multiplier * barsetRow.Quantity;
                            }
                            break;

                        // The release id is taken only when exactly one released row matches the
                        // barset id. DoubleQuotes is applied to the id inside the quoted filter.
                        case "ReleaseNumber":
                            // need to get the releaseinfo properly, see in GetSegregatedValue
                            string releaseFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BarsetId='{1}'", Constants.StrJobNumber, DoubleQuotes(barsetRow.BarsetId));
                            DataRow[] releaseRows = this.MmDataSet.ReleasedBarset.Select(releaseFilter);
                            if (releaseRows != null && releaseRows.Length == 1)
                            {
                                MaterialDataSet.ReleasedBarsetRow releaseRow = (MaterialDataSet.ReleasedBarsetRow)releaseRows[0];
                                segSheet = releaseRow.ReleaseId;
                            }
                            break;

                        case "ShapeCode":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.ShapeCode;
                            }
                            break;

                        case "Type":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.Type;
                            }
                            break;

                        case "TypeSize":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.Type + barmarkRow.BarSize;
                            }
                            break;

                        case "Length":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.Length;
                            }
                            break;

                        case "BarSize":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.BarSize;
                            }
                            break;

                        case "UnitWeight":
                            if (barmarkRow != null)
                            {
                                segSheet = barmarkRow.UnitWeight;
                            }
                            break;

                        case "TotalWeight":
                            if (barmarkRow != null && memberRow != null)
                            {
                                // The total weight is UnitWeight × Length × barset Quantity ×
                                // barset Multiplier × member Multiplier. For example, 0.5 × 6 × 4
                                // × 2 × 3 = 72.
                                segSheet = barmarkRow.UnitWeight * barmarkRow.Length * barsetRow.Quantity * barsetRow.Multiplier * memberRow.Multiplier;
                            }
                            break;

                        case "RevisionMark":
                            if (barsetRow != null)
                            {
                                segSheet = barsetRow.RevisionMark;
                            }
                            break;

                        default:
                            break;
                    }

                    // Only barsets that match the wanted segregation value move the locked
                    // boundary.
                    if (Object.Equals(segSheet, segregateValue))
                    {
                        MaterialDataSet.ScheduleLineRow scheduleLineRow = this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, barsetRow.LineNo);

                        if (scheduleLineRow != null)
                        {
                            if (IsScheduleSheetLocked(drawingSheetId, scheduleLineRow.PageNo) || IsAnyLineLocked(drawingSheetId, scheduleLineRow.PageNo))
                            {
                                if (prevOrderedLineNoInLockedPage < scheduleLineRow.OrderedLineNo)
                                {
                                    prevOrderedLineNoInLockedPage = scheduleLineRow.OrderedLineNo;
                                }
                            }
                            else
                            {
                                // The else branch already means the page is not locked and has no
                                // locked line, so this condition can never hold here.
                                if (!IsScheduleSheetLocked(drawingSheetId, scheduleLineRow.PageNo) && IsAnyLineLocked(drawingSheetId, scheduleLineRow.PageNo))
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                // how many Blank lines to add
                int rem1 = (prevOrderedLineNoInLockedPage % ConfigLinesPerPage);
                // The page arithmetic is the same as on the plain path: lines after the last
                // matching locked line up to the end of its page. With no match,
                // prevOrderedLineNoInLockedPage is -1, so rem is -1 and movingRemLines1 is one
                // more than the page size. That value passes the next check, and the -1 test after
                // it then ends the method.
                int movingRemLines1 = (ConfigLinesPerPage - rem1);

                // For locked lines, rather than blindly adding blank lines to ensure the start of the next unlocked barset falls in a new page
                // check whether there is a free non-dummy blank line 
                // (like deleted barset, blank blank line which are seperated from the current group),
                // till the last line of the current page
                // if there is, then dont add blanklines, and return the line no
                // else, add blank line, ensuring the start of the next unlocked barset falls in a new page
                // in lineeditor, when adding a new barset (unlock or copy), use this GetNextScheduleLineForSrBarset 
                // to wind through the segregation logic for locked and normal pages
                // however since the new barset would be a copy of the previous barset, issue the barmark and enter other settings (attributes).

                if (movingRemLines1 == ConfigLinesPerPage)
                {
                    // should not come here, else infinite loop
                    return;
                }

                if (prevOrderedLineNoInLockedPage != -1)
                {
                    // check whether there is any non dummy free blank line?
                    // make sure that we fetch for lines strictly in steps
                    string greaterThanStFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND [OrderedLineNo] > {1} AND [OrderedLineNo] <= {2}",
                        drawingSheetId, prevOrderedLineNoInLockedPage, prevOrderedLineNoInLockedPage + movingRemLines1);

                    DataRow[] scheduleLines = this.MmDataSet.ScheduleLine.Select(greaterThanStFilter, "OrderedLineNo");

                    // no need to add blanklines at the ned for  SR and Month Sr cases also
                    // because we check for free blank-line/new app line till last line of that page in locked page and if not existing then add blank line
                    if (scheduleLines == null || scheduleLines.Length == 0)
                    {
                        // only blank lines anyways
                        nextOrderedLineNo = prevOrderedLineNoInLockedPage + 1;
                        return;
                    }
                    else
                    {
                        for (int index = 0; index < scheduleLines.Length; index++)
                        {
                            MaterialDataSet.ScheduleLineRow scheduleLineRow = (MaterialDataSet.ScheduleLineRow)scheduleLines[index];

                            // A free line is one that is not a diagram line, has a LineType of 0
                            // or less, and has empty notes or the system dummy marker.
                            if ((!scheduleLineRow.IsDiagramLine && scheduleLineRow.LineType <= 0) && (String.IsNullOrEmpty(scheduleLineRow.Notes) || scheduleLineRow.Notes.Equals("*CADSDUMMY*")))
                            {
                                // If already found a line then don't look for other lines to find a smaller line no
                                if (nextLineNo == -1)
                                {
                                    nextLineNo = scheduleLineRow.LineNo;
                                    nextOrderedLineNo = scheduleLineRow.OrderedLineNo;
                                }
                                continue;
                            }

                            if (scheduleLineRow.IsDiagramLine || IsNormalBar(scheduleLineRow.DrawingSheetId, 0, scheduleLineRow.LineType))
                            {
                                // has to start in new page
                                if (scheduleLineRow.OrderedLineNo % ConfigLinesPerPage != 0)
                                {
                                    nextOrderedLineNo = scheduleLineRow.OrderedLineNo + 1;
                                    nextLineNo = -1;
                                    continue;
                                }
                            }

                            // otherwise no free line is available yet
                            nextLineNo = -1;
                            nextOrderedLineNo = -1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This overload takes either a barset object or a dataset row. A row is copied into a new
        /// MmBarset so that both go through the same lookup. Returns null for "None", for unknown
        /// columns, or when the related rows are missing.
        /// </summary>
        private void GetSegregatedValue(string segregateColumn, MmBarset barset, MaterialDataSet.BarsetRow barsetrow, ref object segregateValue)
        {
            segregateValue = null;
            // segregateColumn must not be null. Equals is called on it directly.
            if (segregateColumn.Equals("None"))
            {
                return;
            }

            if (barset == null && barsetrow != null)
            {
                // FindByJobNumberLineNo should always succeed in the sacked db (as it would have been created together) or else it would indicate a bug
                // so to avoid changing the calling code, create the barset object
                barset = new MmBarset();

                barset.Barmark = barsetrow.Barmark;
                barset.BarsetId = barsetrow.BarsetId;
                barset.BarSupportSymbol = barsetrow.BarSupportSymbol;
                barset.Description = barsetrow.Description;
                barset.DrawingSheetId = barsetrow.DrawingSheetId;
                barset.GroupId = barsetrow.GroupId;
                barset.IsIncomplete = barsetrow.IsIncomplete;
                barset.IsLocked = barsetrow.IsLocked;
                barset.IsStriked = barsetrow.IsStriked;
                barset.IssueType = barsetrow.IssueType;
                barset.JobNumber = barsetrow.JobNumber;
                barset.LineNo = barsetrow.LineNo;
                barset.LockedReason = barsetrow.LockedReason;
                barset.MemberId = barsetrow.MemberId;
                barset.ModelName = barsetrow.ModelName;
                barset.Multiplier = barsetrow.Multiplier;
                barset.NoOfSupports = barsetrow.NoOfSupports;
                barset.Quantity = barsetrow.Quantity;
                // A release id of 0 makes the ReleaseNumber case below look the id up in
                // ReleasedBarset.
                barset.ReleaseId = 0;// have to get it separately, as this field is only relevant to release barsets
                barset.RevisionLevel = barsetrow.RevisionLevel;
                barset.SheetNo = barsetrow.SheetNo;
                barset.StageNo = barsetrow.StageNo;
                barset.TypeOfRange = barsetrow.TypeOfRange;
                barset.UniqueId = barsetrow.UniqueId;
                barset.BarsetNumber = barsetrow.BarsetNumber;
            }

            if (barset != null)
            {
                // get the barmark row
                MaterialDataSet.BarmarkTableRow barmarkRow = this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barset.Barmark, Constants.StrJobNumber);
                // get the member row
                MaterialDataSet.MemberRow memberRow = null;

                string memberFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND MemberId='{1}'", Constants.StrJobNumber, barset.MemberId);
                DataRow[] memberRows = this.MmDataSet.Member.Select(memberFilter);
                if (memberRows != null && memberRows.Length == 1)
                {
                    memberRow = (MaterialDataSet.MemberRow)memberRows[0];
                }

                switch (segregateColumn)
                {
                    case "Barmark":
                        segregateValue = barset.Barmark;
                        break;

                    case "MemberTitle":
                        segregateValue = barset.MemberId;
                        break;

                    case "TotQtyPerMember":
                        segregateValue = barset.Quantity * barset.Multiplier;
                        break;

                    case "Multiplier":
                        if (memberRow != null)
                        {
                            segregateValue = memberRow.Multiplier;
                        }
                        break;

                    case "TotalQuantity":
                        if (memberRow != null)
                        {
                            segregateValue = memberRow.Multiplier * barset.Multiplier * barset.Quantity;
                        }
                        break;

                    case "ReleaseNumber":
                        // if its present, then its already updated, else since it was deleted we need to access the db to get it again
                        if (barset.ReleaseId == 0)
                        {
                            string releaseFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BarsetId='{1}'", Constants.StrJobNumber, DoubleQuotes(barset.BarsetId));
                            DataRow[] releaseRows = this.MmDataSet.ReleasedBarset.Select(releaseFilter);
                            if (releaseRows != null && releaseRows.Length == 1)
                            {
                                MaterialDataSet.ReleasedBarsetRow releaseRow = (MaterialDataSet.ReleasedBarsetRow)releaseRows[0];
                                segregateValue = releaseRow.ReleaseId;
                            }
                        }
                        else
                        {
                            segregateValue = barset.ReleaseId;
                        }
                        break;

                    case "ShapeCode":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.ShapeCode;
                        }
                        break;

                    case "Type":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Type;
                        }
                        break;

                    case "TypeSize":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Type + barmarkRow.BarSize;
                        }
                        break;

                    case "Length":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Length;
                        }
                        break;

                    case "BarSize":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.BarSize;
                        }
                        break;

                    case "UnitWeight":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.UnitWeight;
                        }
                        break;

                    case "TotalWeight":
                        if (barmarkRow != null && memberRow != null)
                        {
                            segregateValue = barmarkRow.UnitWeight * barmarkRow.Length * barset.Quantity * barset.Multiplier * memberRow.Multiplier;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This overload finds the barset through its full key. When no row matches, the value
        /// stays null.
        /// </summary>
        private void GetSegregatedValue(string segregateColumn, int drawingSheetId, string barsetId, int lineNo, ref object segregateValue)
        {
            segregateValue = null;

            if (segregateColumn.Equals("None"))
            {
                return;
            }

            // FindByJobNumberLineNo can fail sometimes, so handle the null
            MaterialDataSet.ScheduleLineBarsetRow barset = this.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, drawingSheetId, Constants.StrJobNumber, lineNo);
            if (barset != null)
            {
                // get the barmark row
                MaterialDataSet.BarmarkTableRow barmarkRow = this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barset.Barmark, Constants.StrJobNumber);
                // get the member row
                MaterialDataSet.MemberRow memberRow = null;

                string memberFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND MemberId='{1}'", Constants.StrJobNumber, barset.MemberId);
                DataRow[] memberRows = this.MmDataSet.Member.Select(memberFilter);
                if (memberRows != null && memberRows.Length == 1)
                {
                    memberRow = (MaterialDataSet.MemberRow)memberRows[0];
                }

                switch (segregateColumn)
                {
                    case "Barmark":
                        segregateValue = barset.Barmark;
                        break;

                    case "MemberTitle":
                        segregateValue = barset.MemberId;
                        break;

                    case "TotQtyPerMember":
                        segregateValue = barset.Quantity * barset.Multiplier;
                        break;

                    case "Multiplier":
                        if (memberRow != null)
                        {
                            segregateValue = memberRow.Multiplier;
                        }
                        break;

                    case "TotalQuantity":
                        if (memberRow != null)
                        {
                            segregateValue = memberRow.Multiplier * barset.Multiplier * barset.Quantity;
                        }
                        break;

                    case "ReleaseNumber":
                        // if its present, then its already updated, else since it was deleted we need to access the db to get it again
                        if (barset.ReleaseId == 0)
                        {
                            string releaseFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BarsetId='{1}'", Constants.StrJobNumber, DoubleQuotes(barset.BarsetId));
                            DataRow[] releaseRows = this.MmDataSet.ReleasedBarset.Select(releaseFilter);
                            if (releaseRows != null && releaseRows.Length == 1)
                            {
                                MaterialDataSet.ReleasedBarsetRow releaseRow = (MaterialDataSet.ReleasedBarsetRow)releaseRows[0];
                                segregateValue = releaseRow.ReleaseId;
                            }
                        }
                        else
                        {
                            segregateValue = barset.ReleaseId;
                        }
                        break;

                    case "ShapeCode":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.ShapeCode;
                        }
                        break;

                    case "Type":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Type;
                        }
                        break;

                    case "TypeSize":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Type + barmarkRow.BarSize;
                        }
                        break;

                    case "Length":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.Length;
                        }
                        break;

                    case "BarSize":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.BarSize;
                        }
                        break;

                    case "UnitWeight":
                        if (barmarkRow != null)
                        {
                            segregateValue = barmarkRow.UnitWeight;
                        }
                        break;

                    case "TotalWeight":
                        if (barmarkRow != null && memberRow != null)
                        {
                            segregateValue = barmarkRow.UnitWeight * barmarkRow.Length * barset.Quantity * barset.Multiplier * memberRow.Multiplier;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        // remove an entry from the backing dataset when schedule is unselected
        private void DeleteStrikedScheduleLineBarset(int drawingSheetId, int lineNo)
        {
            // Removes a schedule line. If that line is a diagram bar line, it also removes the
            // diagram rows that belong to it.
            MaterialDataSet.ScheduleLineRow scheduleLineRow = this.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);
            if (scheduleLineRow != null)
            {
                if (IsNormalBar(scheduleLineRow.DrawingSheetId, scheduleLineRow.LineNo, scheduleLineRow.LineType))
                {
                    if (scheduleLineRow.IsDiagramLine == true)
                    {
                        // delete the next four lines which are diagram rows
                        string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND OrderedLineNo>'{2}' AND OrderedLineNo <= '{3}'",
                            drawingSheetId, scheduleLineRow.JobNumber, scheduleLineRow.OrderedLineNo, scheduleLineRow.OrderedLineNo + 3);

                        DataRow[] dataRows = this.MmDataSet.ScheduleLine.Select(filter);
                        if (dataRows == null)
                        {
                            return;
                        }

                        for (int index = 0; index < dataRows.Length; index++)
                        {
                            MaterialDataSet.ScheduleLineRow lineBar = (MaterialDataSet.ScheduleLineRow)dataRows[index];
                            if (lineBar.IsDiagramLine == true && IsNormalBar(lineBar.DrawingSheetId, lineBar.LineNo, lineBar.LineType) == false)
                            {
                                lineBar.Delete();
                            }
                        }
                    }
                }

                scheduleLineRow.Delete();
            }
        }

        // Delete empty lines added by the system
        private void DeleteBlankDummyLines(int drawingSheetId)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);

            DataRow[] dataRows = this.MmDataSet.ScheduleLine.Select(filter);
            if (dataRows == null)
            {
                return;
            }

            for (int index = 0; index < dataRows.Length; index++)
            {
                MaterialDataSet.ScheduleLineRow line = (MaterialDataSet.ScheduleLineRow)dataRows[index];
                // Only system dummy blank lines are removed: LineType 0, not a diagram line, the
                // dummy note, and not pinned. PinnedLineNo -1 means not pinned.
                if (line.LineType == 0 && line.IsDiagramLine == false && line.Notes == "*CADSDUMMY*" && line.PinnedLineNo == -1)
                {
                    line.Delete();
                }
            }
        }

        public void GetApplicationPath(ref string appPath)
        {
            string str = null;
            str = ClientInstalledWorkingDirectory;
            // The configured working directory wins. The registry ExeDir value is used only when
            // that directory is null or empty.
            if (string.IsNullOrEmpty(ClientInstalledWorkingDirectory))
            {
                RegistryKey key = GetRegistryKey(true);
                if (key != null)
                {
                    // If ExeDir is missing, the concatenation still gives the subfolder alone.
                    str = ((string)key.GetValue("ExeDir")) + "\\CADS-RC";
                }
            }
            appPath = str;
        }
        private void ValidateAndAddCurrentUserRegisteryEntries()
        {
            WriteHkcuRegistryValue();
        }

        /// <summary>
        /// Adds explicit, locked-page and segregation page breaks to the caller's list without
        /// removing duplicates. The list must not be null.
        /// </summary>
        public void GetAllPageBreakLineNos(int drawingSheetId, ref ArrayList AllPageBreakLineNos)
        {
            int[] lineNos = new int[0];

            // get explicit page breaks
            GetAllExplicitPageBreakLineNos(drawingSheetId, ref lineNos);
            if (lineNos != null)
            {
                AllPageBreakLineNos.AddRange(lineNos);
            }

            ArrayList alllockedPageBreakLineNos = new ArrayList();
            IssuePagebreakinLockIssuedPages(drawingSheetId, ref alllockedPageBreakLineNos);
            if (alllockedPageBreakLineNos.Count > 0)
            {
                AllPageBreakLineNos.AddRange(alllockedPageBreakLineNos);
            }

            // get break by segregation column value
            ArrayList segPageBreakLines = new ArrayList();
            GetSegregatedPageBreakLineNos(drawingSheetId, ref segPageBreakLines);
            if (segPageBreakLines.Count > 0)
            {
                AllPageBreakLineNos.AddRange(segPageBreakLines);
            }
        }

        public void GetAllExplicitPageBreakLineNos(int drawingSheetId, ref int[] lineNos)
        {
            // Returns null rather than an empty array when no page break exists, so callers must
            // check for null.
            lineNos = null;
            string updateFilter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}'",
                Constants.StrJobNumber, drawingSheetId);

            DataRow[] dataRows = this.MmDataSet.ScheduleLine.Select(updateFilter);
            if (dataRows == null || dataRows.Length == 0)
            {
                return;
            }

            ArrayList allPageBrkLineNos = new ArrayList();

            foreach (MaterialDataSet.ScheduleLineRow row in dataRows)
            {
                if (IsPageBreakLine(drawingSheetId, 0, row.LineType) == true)
                {
                    allPageBrkLineNos.Add(row.LineNo);
                }
            }


            if (allPageBrkLineNos.Count > 0)
            {
                lineNos = new int[allPageBrkLineNos.Count];
                for (int index = 0; index < allPageBrkLineNos.Count; ++index)
                {
                    lineNos[index] = (int)allPageBrkLineNos[index];
                }
            }
        }

        public void IsExplicitPageBreak(int drawingSheetId, int LineNo, ref bool IsPageBreak)
        {
            IsPageBreak = false;

            ArrayList allPageBrkLineNos = new ArrayList();

            GetAllPageBreakLineNos(drawingSheetId, ref allPageBrkLineNos);

            if (allPageBrkLineNos.Count > 0)
            {
                foreach (int lineno in allPageBrkLineNos)
                {
                    // The line is treated as a page break when it sits directly before a break
                    // line in ordered position. The line's own ordered number does not change
                    // inside the loop.
                    int orderedLineNumber = GetOrderedLineNo(drawingSheetId, LineNo);
                    int orderedPageBreakLineNo = GetOrderedLineNo(drawingSheetId, lineno);
                    // checking the below for OrdShape line issue in OrdShapeDiagram for Receiving & Dispatching as pagebreak not added
                    if (orderedLineNumber == (orderedPageBreakLineNo - 1))
                    {
                        IsPageBreak = true;
                        return;
                    }
                }
            }
        }

        public void GetSegregatedPageBreakLineNos(int drawingSheetId, ref ArrayList lineNos)
        {
            string col = string.Empty;
            string group = string.Empty;
            string addMethod = string.Empty;
            string lockColumn = string.Empty;
            string lockGroup = string.Empty;

            GetSegregateColumnAndLockOption(drawingSheetId, ref col, ref group, ref addMethod, ref lockColumn, ref lockGroup);

            // Segregation breaks apply only when the add method is "Pagebreak". Other methods
            // handle segregation with blank lines instead.
            if (addMethod == "Pagebreak")
            {
                MmSchedulePageLine[] scheduleLines = null;
                if (!string.IsNullOrEmpty(col) && !string.IsNullOrEmpty(group))
                {
                    // get all the lines where the spec of required column differ from the previous one
                    GetScheduleLinesWithDifferentColumnValues(drawingSheetId, col, group, ref scheduleLines);
                }

                // lets get the actual line no from Schedulelines plae lines
                if (scheduleLines != null)
                {
                    for (int lineIndex = 0; lineIndex < scheduleLines.Length; lineIndex++)
                    {
                        // get the row for the line no from Schedule lines
                        DataRow[] dataRows = this.MmDataSet.ScheduleLine.Select();
                        if (dataRows != null)
                        {
                            bool isAPinnedLine = false;
                            int linePinnedTo = 0;

                            foreach (MaterialDataSet.ScheduleLineRow row in dataRows)
                            {
                                if (row.PinnedLineNo == scheduleLines[lineIndex].LineNo)
                                {
                                    isAPinnedLine = true;
                                    linePinnedTo = row.LineNo;
                                    break;
                                }
                            }

                            // if the lineno refers to a pinned line then take the actual line where the pinnedline pint to as the page break
                            if (isAPinnedLine == true)
                            {
                                lineNos.Add(linePinnedTo);
                            }
                            else if (scheduleLines[lineIndex].LineNo != 1)
                            {
                                lineNos.Add(scheduleLines[lineIndex].LineNo);
                            }
                        }
                    }
                }
            }
        }

        private void SetSegregationForDefinedPageBreaks(int drawingSheetId, int[] lineNosForPageBreak)
        {
            // Diagram lines must be fitted around the breaks before sheets are added or removed.
            // The view is refreshed last so it shows both changes.
            this.AdjustDiagramLinesToFitInPage(drawingSheetId, this.ConfigLinesPerPage, lineNosForPageBreak);
            this.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, ConfigLinesPerPage);
            this.RefreshScheduleView();
        }

        /// <summary>
        /// Sorts barmarks and quantities together by barmark suffix. An unknown barmark sorts with
        /// an empty suffix. Both arrays must be the same length for the pairing to hold.
        /// </summary>
        private void SortForBarmarkSuffix(ref string[] bms, ref int[] qtys)
        {
            if (bms == null || qtys == null)
            {
                return;
            }

            string[] suffixes = new string[bms.Length];
            int[] indexes1 = new int[bms.Length];
            int[] indexes2 = new int[bms.Length];

            for (int index = 0; index < bms.Length; index++)
            {
                suffixes[index] = string.Empty;
                indexes1[index] = index;
                // get the suffix
                MaterialDataSet.BarmarkTableRow brmkRow = this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bms[index], JobFilter);
                if (brmkRow != null)
                {
                    suffixes[index] = brmkRow.Suffix;
                }
            }

            // indexes1 ends up holding the original positions in suffix order. Sorting bms and
            // qtys by the inverse of those positions puts each element in its suffix order.
            System.Array.Sort(suffixes, indexes1);
            for (int index = 0; index < indexes1.Length; index++)
            {
                indexes2[indexes1[index]] = index;
            }
            indexes2.CopyTo(indexes1, 0);
            if (bms != null && bms.Length == indexes2.Length)
            {
                System.Array.Sort(indexes2, bms);
            }

            if (qtys != null && qtys.Length == indexes1.Length)
            {
                System.Array.Sort(indexes1, qtys);
            }
        }

        private string GetAssemblyVersion()
        {
            string versionStr = string.Empty;
            // gets the current Version
            Version version = Assembly.GetAssembly(GetType()).GetName().Version;
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
        }
        /// <summary>
        /// This function returns the user value stored for a given configuration path
        /// </summary>
        /// <param name="configPath">Complete path in the plug-in configuration file for the item to be read</param>
        public string GetConfigData(string configPath)
        {
            string tokenPath = null;
            string attribName = "UserVal";

            tokenPath = this.MmConfigManager.GetXmlTokenPath(configPath);
            return (this.MmConfigManager.GetAttribConfigValue(tokenPath, attribName));
        }

        /// <summary>
        /// This function saves the lower-cased user value for a given configuration path
        /// </summary>
        /// <param name="configPath">Complete path in the plug-in configuration file for the item to be modified</param>
        /// <param name="sAttribValue">Value to save</param>
        public void SetConfigValue(string configPath, string sAttribValue)
        {
            string tokenPath = null;
            string attribName = "UserVal";
            tokenPath = this.MmConfigManager.GetXmlTokenPath(configPath);
            // Values are saved in lower case with the invariant culture, so reads return
            // lower-case text no matter what case was entered.
            this.MmConfigManager.SetAttribConfigValue(tokenPath, attribName, sAttribValue.ToLower(CultureInfo.InvariantCulture));
        }

        public bool IsGradeOrTypeSimilarForReleaseId(int releaseId)
        {
            MaterialDataSet.SchedulePageViewDataTable scheduleView = this.MmDataSet.SchedulePageView;

            string filter = string.Format(CultureInfo.InvariantCulture, "ReleaseId='{0}' AND JobNumber='{1}'", releaseId, Constants.StrJobNumber);

            DataRow[] dataRows = scheduleView.Select(filter);
            // No rows for the release count as similar.
            if (dataRows == null || dataRows.Length == 0)
            {
                return true;
            }

            List<string> types = new List<string>();
            foreach (MaterialDataSet.SchedulePageViewRow row in dataRows)
            {
                types.Add(row.Type.ToString());
            }

            // now do the logic of checking grade and type are same
            for (int i = 0; i < types.Count - 1; i++)
            {
                if (types[i].CompareTo(types[i + 1]) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsFirstBarOfShape(int DrawingSheetId, int orderedScheduleLineNo, string ShapeCode)
        {
            bool ret = false;

            // An empty or missing view returns false. A view with rows but none for the shape
            // returns true.
            if ((this.MmDataSet.SchedulePageView != null) && (this.MmDataSet.SchedulePageView.Rows.Count > 0))
            {
                // get the barsets sorted by order of lines
                string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND ShapeCode='{1}'", DrawingSheetId, DoubleQuotes(ShapeCode));
                DataRow[] dataRows;
                MaterialDataSet.SchedulePageViewRow[] dsSchedulePageViewRows;

                dsSchedulePageViewRows = (MaterialDataSet.SchedulePageViewRow[])this.MmDataSet.SchedulePageView.Select(filter, "OrderedLineNo");

                dataRows = dsSchedulePageViewRows;

                if (dataRows != null && dataRows.Length != 0)
                {
                    // The line is the first of its shape if no row of that shape comes before it
                    // in ordered position.
                    if (((MaterialDataSet.SchedulePageViewRow)dataRows[0]).OrderedLineNo >= orderedScheduleLineNo)
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// This function reloads mm backing dataset;for example, when user selects
        /// 'use CADS database' option in the restore template page
        /// </summary>
        public void ResyncDatabaseCreation(string databaseName)
        {
            // The whole dataset is cleared before the template is read again. databaseName is not
            // used.
            this.MmDataSet.Clear();
            this.ReadTemplateDataXML();
        }

        /// <summary>
        /// Fills only the parts whose rows are found. The other ref objects keep their current
        /// values, and they must not be null.
        /// </summary>
        public void GetProductionOutputData(int DrawingSheetId, string CompanyId, string CustomerId, string SheetNo, string JobNumber, ref MmCustomer Customer, ref MmDrawingSheet DrawingSheet, ref MmScheduleSheet ScheduleSheet)
        {
            // get the get drawingsheet data
            MaterialDataSet.DrawingSheetRow drawingSheetRow = this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(DrawingSheetId, JobNumber);
            if (drawingSheetRow != null)
            {
                DrawingSheet.DrawingSheetNo = drawingSheetRow["DrawingSheetNo"].ToString();
                DrawingSheet.DrawnBy = drawingSheetRow["DrawnBy"].ToString();
                DrawingSheet.Location = drawingSheetRow["Location"].ToString();
                DrawingSheet.MaterialFor = drawingSheetRow["MaterialFor"].ToString();
                DrawingSheet.CheckedBy = drawingSheetRow["CheckedBy"].ToString();
                DrawingSheet.PreparedDate = drawingSheetRow["PreparedDate"].ToString();
            }
            MaterialDataSet.CustomerRow customerRow = this.MmDataSet.Customer.FindByCompanyIdCustomerId(CompanyId.ToString(), CustomerId.ToString());
            if (customerRow != null)
            {
                Customer.Name = customerRow["Name"].ToString();
            }

            // get the schedule sheet
            MaterialDataSet.ScheduleSheetRow schedulesheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(DrawingSheetId, JobNumber, SheetNo);
            if (schedulesheetRow != null)
            {
                ScheduleSheet.FootNote1 = schedulesheetRow.FootNote1;
                ScheduleSheet.FootNote2 = schedulesheetRow.FootNote2;
            }
        }

        /// <summary>
        /// This function returns all bar-set IDs used on the Schedule
        /// </summary>
        public void GetBarSetIDs(int DrawingSheetId, int LineNo, out string[] aBarSetIDs)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo='{1}'",
            DrawingSheetId, LineNo);

            DataRow[] foundRows = this.MmDataSet.ScheduleLineBarset.Select(filter);
            // Select gives an empty array when nothing matches, so callers get a zero-length array
            // rather than null.
            if (foundRows == null)
            {
                aBarSetIDs = null;
            }
            else
            {
                aBarSetIDs = new string[foundRows.Length];

                int index = 0;
                foreach (MaterialDataSet.ScheduleLineBarsetRow row in foundRows)
                {
                    aBarSetIDs[index] = row.BarsetId.ToString();
                    ++index;
                }
            }
        }
    }

    #endregion
}
