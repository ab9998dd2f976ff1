/*
 * Reorders the schedule lines of one drawing sheet by giving them new OrderedLineNo values and
 * recomputing each PageNo through CalculatePageNo, working on the shared MmDataSet tables. The two
 * sort methods split the sheet's pages (or lines) into locked and unlocked sets and build
 * DataTable.Select filter strings from them. They find the highest OrderedLineNo among locked rows
 * and number the unlocked rows after it in the requested sort order. Blank diagram lines are
 * deleted first and recreated through InsertBlankLine after each diagram barmark line.
 * MoveScheduleLines renumbers so that chosen lines land at an insertion point, which
 * ValidateAndFindInsertionPoint can move above blank diagram lines. Edits are committed through
 * UpdateScheduleLineTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DataTable = System.Data.DataTable;
using System.Xml.Serialization;
using System.Windows.Forms;
using MaterialManager.DataManager;
using OleDb = System.Data.OleDb;
using MaterialManager;
using System.Data.SqlClient;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Sorting schedule page view
        /// </summary>
        public void SortSchedulePageViewHandlingPins(int drawingSheetId, string formattedSortOrder, int diagramLines, int linesPerPage)
        {
            // Rows are chosen by reading SchedulePageView, but every edit is written to
            // ScheduleLine, whose rows are found by drawing sheet id, job number and LineNo.
            MaterialDataSet.ScheduleLineDataTable scheduleLineDataTable = MmDataSet.ScheduleLine;
            MaterialDataSet.ScheduleSheetDataTable scheduleSheetDataTable = MmDataSet.ScheduleSheet;

            MaterialDataSet.SchedulePageViewDataTable schedulePageViewDataTable = MmDataSet.SchedulePageView;

            // This is the table's shared default view, so the RowFilter and Sort set below stay on
            // it after the method returns and are seen by any other code using DefaultView.
            DataView schedulePgView = schedulePageViewDataTable.DefaultView;
            bool isPrintingIssuedRevAfterLocking = false;
            string strPath = null;

            string valAttribName = "UserVal";
            // The "Lock issued lines" setting switches to line-level locking: the filters then
            // test IsLockedLine per row instead of listing locked and unlocked pages.
            strPath = MmConfigManager.GetXmlTokenPath(@"IssueRevision/LockIssue");

            string strLockAfterIssue = MmConfigManager.GetAttribConfigValue(strPath, valAttribName);

            if (strLockAfterIssue != null && (strLockAfterIssue.Equals("Lock issued lines")))
            {
                isPrintingIssuedRevAfterLocking = true;
            }

            //Getting Drawing Sheet No for the present DrawingSheet Id
            string drawingSheetNo = null;
            // SchedulePageView is filtered by DrawingSheetNo, while ScheduleLine and ScheduleSheet
            // are filtered by DrawingSheetId, so both keys are needed.
            MaterialDataSet.DrawingSheetRow drwSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (drwSheetRow != null)
            {
                drawingSheetNo = drwSheetRow.DrawingSheetNo;
            }
            // Now here we go and read all the sheets for the current drawing.
            // If the all the sheets are unlocked then , it would be easier to do the ordering

            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            // Each ScheduleSheet row is one page of this drawing sheet and carries its SheetNo and
            // IsLocked flag.
            DataRow[] drawingSheetRows = scheduleSheetDataTable.Select(filter);

            // With no pages for the sheet there is nothing to reorder, and no rows are changed.
            if (drawingSheetRows == null)
            {
                return;
            }

            if (drawingSheetRows.Length == 0)
            {
                return;
            }

            // filterUnLock is applied to ScheduleLine later and picks lines whose PinnedLineNo is
            // not -1; the page list is left open here and closed after the page loop.
            string filterUnLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND PinnedLineNo <> '-1' AND PageNo IN (", drawingSheetId);

            if (isPrintingIssuedRevAfterLocking)
            {
                // In line-lock mode no page list is built, so this filter is complete as written
                // and is not closed with a parenthesis.
                filterUnLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND PinnedLineNo <> '-1' AND IsLockedLine = '{1}'", drawingSheetId, false);
            }

            // Selects the page-view rows to sort: TaperedId 0 and PinnedLineNo -1. Follow-on lines
            // of a tapered set are placed later through GetTaperedBarsets, and pinned lines are
            // placed by the pinned-line pass.
            filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND TaperedId = 0 AND PinnedLineNo = '-1' AND PageNo IN (", DoubleQuotes(drawingSheetNo));
            if (isPrintingIssuedRevAfterLocking)
            {

                filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND TaperedId = 0 AND IsLockedLine = '{1}' AND PinnedLineNo = '-1'", DoubleQuotes(drawingSheetNo), false);
            }

            // filterLock picks rows on locked pages, or locked lines in line-lock mode; only their
            // highest OrderedLineNo is used.
            string filterLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND PageNo IN (", DoubleQuotes(drawingSheetNo));
            if (isPrintingIssuedRevAfterLocking)
            {
                filterLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND IsLockedLine = '{1}' ", DoubleQuotes(drawingSheetNo), true);
            }



            // Filter For Unhandled Pages
            if (!isPrintingIssuedRevAfterLocking)
            {
                // Example: page 1 locked and pages 2 and 3 unlocked give filterLock "... PageNo IN
                // (1)" and filter "... PageNo IN (2,3)"; filterUnLock gets the same unlocked list.
                for (int i = 0; i < drawingSheetRows.Length; ++i)
                {
                    MaterialDataSet.ScheduleSheetRow drawingSheetRow = (MaterialDataSet.ScheduleSheetRow)drawingSheetRows[i];
                    if (drawingSheetRow.IsLocked)
                    {
                        filterLock = filterLock + string.Format(CultureInfo.InvariantCulture, "{0},", drawingSheetRow.SheetNo);
                    }
                    else
                    {
                        filter = filter + string.Format(CultureInfo.InvariantCulture, "{0},", drawingSheetRow.SheetNo);
                        filterUnLock = filterUnLock + string.Format(CultureInfo.InvariantCulture, "{0},", drawingSheetRow.SheetNo);
                    }
                }
                // Each SheetNo was appended with a trailing comma, so the last comma is trimmed
                // before the list is closed.
                filter = filter.TrimEnd(",".ToCharArray());
                filter = filter + ")";

                filterUnLock = filterUnLock.TrimEnd(",".ToCharArray());
                filterUnLock = filterUnLock + ")";

                filterLock = filterLock.TrimEnd(",".ToCharArray());
                filterLock = filterLock + ")";
            }

            bool processUnlockedPagesFlag = true;
            bool processLockedPagesFlag = true;

            //Retrieving Maximum Ordered Line No

            int maxOrderedLineNo = 0;

            if (!isPrintingIssuedRevAfterLocking)
            {
                // An empty list leaves "IN ()" in the string, which marks that there are no pages
                // of that kind; these flags keep such a filter from ever being passed to Select.
                if (filter.IndexOf("IN ()") >= 0)
                {
                    processUnlockedPagesFlag = false;
                }

                if (filterLock.IndexOf("IN ()") >= 0)
                {
                    processLockedPagesFlag = false;
                }
            }

            // Unlocked rows are numbered after the highest locked OrderedLineNo so locked rows
            // keep their places; with no locked rows numbering starts at 1. Example: locked rows
            // reaching 40 mean unlocked rows start at 41.
            if (processLockedPagesFlag)
            {
                DataRow[] schPgViewForMaxOrderForLockRow = schedulePageViewDataTable.Select(filterLock);
                if (schPgViewForMaxOrderForLockRow != null)
                {
                    if (schPgViewForMaxOrderForLockRow.Length > 0)
                    {
                        for (int i = 0; i < schPgViewForMaxOrderForLockRow.Length; ++i)
                        {
                            MaterialDataSet.SchedulePageViewRow schedlineForMaxOrderforLockRow = (MaterialDataSet.SchedulePageViewRow)schPgViewForMaxOrderForLockRow[i];
                            if (schedlineForMaxOrderforLockRow.OrderedLineNo > maxOrderedLineNo)
                            {
                                maxOrderedLineNo = schedlineForMaxOrderforLockRow.OrderedLineNo;
                            }
                        }
                    }
                }
            }

            // With no unlocked pages nothing is renumbered and no commit is made.
            if (!processUnlockedPagesFlag)
            {
                return;
            }

            string formatDrawingSheetNo = string.Empty;
            MaterialDataSet.DrawingSheetRow drawingSheetRow1 = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (drawingSheetRow1 != null)
            {
                formatDrawingSheetNo = drawingSheetRow1.DrawingSheetNo;
            }


            string scheduleFormatOptionFillPattern = string.Empty;
            // GetScheduleFormatOption fills the fill pattern through the ref argument; the text
            // between the AutoPB tags decides whether page-break handling applies.
            GetScheduleFormatOption(formatDrawingSheetNo, ref scheduleFormatOptionFillPattern);

            string pageBreakCheckElement = "";
            int posStart = -1;
            int posEnd = -1;

            posStart = scheduleFormatOptionFillPattern.IndexOf("<AutoPB>");
            posEnd = scheduleFormatOptionFillPattern.IndexOf("</AutoPB>");

            if (posStart >= 0 && posEnd >= 0)
            {
                // Moves past the 8-character opening tag. Example: "<AutoPB>Pagebreak</AutoPB>"
                // gives posStart 8 and posEnd 17, so the 9 characters "Pagebreak" are taken.
                posStart = posStart + 8;
                string header = scheduleFormatOptionFillPattern.Substring(posStart, posEnd - posStart);
                if (header.CompareTo("Pagebreak") == 0)
                {
                    pageBreakCheckElement = "PageBreak";
                }
            }

            // Page-by-page branch: used only with the page-break option, line-level locking and a
            // sheet whose IssueStatus is above 0; unlocked lines are then sorted inside each page
            // that holds a locked line.
            if (pageBreakCheckElement == "PageBreak" && isPrintingIssuedRevAfterLocking && drawingSheetRow1 != null && drawingSheetRow1.IssueStatus > 0)
            {
                // In this branch filterUnLock is reused to select unlocked diagram lines in the
                // view; rowCount is the count of that filtered view.
                filterUnLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IsLockedLine='{1}' AND IsDiagramLine='{2}'", drawingSheetId, false, true);
                schedulePgView.RowFilter = filterUnLock;
                int rowCount = schedulePgView.Count;
                for (int i = 0; i < rowCount; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;
                    // Blank diagram lines (no barmark) are deleted here and recreated after each
                    // diagram barmark line once the renumbering is done.
                    if (schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                    {
                        MaterialDataSet.ScheduleLineRow schedDeleteBlankRow = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                        if (schedDeleteBlankRow != null)
                        {
                            schedDeleteBlankRow.Delete();
                        }
                    }
                }

                int pageNo = GetNoOfPages();

                for (int i = 1; i <= pageNo; i++)
                {
                    // Only pages that hold at least one locked line are renumbered in this loop;
                    // other pages keep their ordering.
                    if (IsAnyLineLocked(drawingSheetId, i))
                    {
                        string filter4Sheet = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo='{1}'", drawingSheetId, i);
                        DataRow[] rows = MmDataSet.ScheduleLine.Select(filter4Sheet);
                        int maxOrderedLineNo1 = 0;
                        // Finds the highest OrderedLineNo among locked lines on this page so the
                        // page's unlocked lines follow it. Example: locked lines at 31 and 33 give
                        // 34, 35 and so on.
                        if (rows != null && rows.Length > 0)
                        {
                            foreach (MaterialDataSet.ScheduleLineRow slr in rows)
                            {
                                if (slr.IsLockedLine)
                                {
                                    if (maxOrderedLineNo1 < slr.OrderedLineNo)
                                    {
                                        maxOrderedLineNo1 = slr.OrderedLineNo;
                                    }
                                }
                            }
                        }

                        int orderedLineNo = maxOrderedLineNo1 + 1;

                        // Picks this page's unlocked rows with LineType 1, in the caller's sort
                        // order.
                        filter4Sheet = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo='{1}' AND IsLockedLine='{2}' AND LineType='{3}'", drawingSheetId, i, false, 1);
                        string sortOrder4Sheet = formattedSortOrder;
                        DataRow[] dRows = MmDataSet.SchedulePageView.Select(filter4Sheet, sortOrder4Sheet);
                        // Holds LineNos already numbered on this page, so a tapered follow-on line
                        // that also appears in dRows is not numbered twice.
                        ArrayList list = new ArrayList();
                        if (dRows != null && dRows.Length > 0)
                        {

                            MaterialDataSet.ScheduleLineDataTable schedLineDataTable = MmDataSet.ScheduleLine;
                            foreach (MaterialDataSet.SchedulePageViewRow sRow in dRows)
                            {
                                MaterialDataSet.ScheduleLineRow schedToMove = schedLineDataTable.FindByDrawingSheetIdJobNumberLineNo(sRow.DrawingSheetId, sRow.JobNumber, sRow.LineNo);

                                if (schedToMove != null)
                                {
                                    if (!list.Contains(schedToMove.LineNo))
                                    {
                                        list.Add(schedToMove.LineNo);

                                        schedToMove.OrderedLineNo = orderedLineNo;
                                        orderedLineNo++;
                                        // For range types "3", "12" or "13", the line's first
                                        // barset is found and GetTaperedBarsets fills the set;
                                        // entries from index 1 onward get the numbers straight
                                        // after this line.
                                        if (sRow.TypeOfRange == "3" || sRow.TypeOfRange == "12" || sRow.TypeOfRange == "13")
                                        {
                                            string filterFoTaperedId = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo='{1}'", schedToMove.DrawingSheetId, schedToMove.LineNo);
                                            DataRow[] foundBarsetRows = MmDataSet.Barset.Select(filterFoTaperedId);
                                            if (foundBarsetRows != null && foundBarsetRows.Length > 0)
                                            {
                                                MmBarset[] mmBarsetArray = null;
                                                MaterialDataSet.BarsetRow barsetRow = (MaterialDataSet.BarsetRow)foundBarsetRows[0];
                                                GetTaperedBarsets(barsetRow.BarsetId, ref mmBarsetArray);
                                                for (int j = 1; j < mmBarsetArray.Length; j++)
                                                {
                                                    MmBarset mmBarset = mmBarsetArray[j];
                                                    MaterialDataSet.ScheduleLineRow schedToMove1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(mmBarset.DrawingSheetId, mmBarset.JobNumber, mmBarset.LineNo);
                                                    if (schedToMove1 != null)
                                                    {
                                                        if (!list.Contains(schedToMove1.LineNo))
                                                        {
                                                            list.Add(schedToMove1.LineNo);
                                                            schedToMove1.OrderedLineNo = orderedLineNo;
                                                            int orderedLineNoTemp = schedToMove1.OrderedLineNo;
                                                            schedToMove1.PageNo = CalculatePageNo(orderedLineNoTemp, drawingSheetId);
                                                            orderedLineNo++;
                                                        }
                                                    }
                                                }

                                            }

                                        }
                                        // PageNo is recomputed from the new OrderedLineNo only
                                        // after any tapered follow-on lines have been placed.
                                        int orderedLineNo2 = schedToMove.OrderedLineNo;
                                        schedToMove.PageNo = CalculatePageNo(orderedLineNo2, drawingSheetId);
                                    }
                                }
                            }
                        }
                    }
                }
                // Commits the renumbering before blank lines are inserted again below.
                MmDataSet.UpdateScheduleLineTable();

                for (int i = 0; i < rowCount; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                    if (!schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                    {
                        MaterialDataSet.ScheduleLineRow schedToMove = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                        if (schedToMove != null)
                        {
                            // Recreates blank lines after each diagram barmark line, starting at
                            // the position right after it; diagramLines is passed on to
                            // InsertBlankLine.
                            InsertBlankLine(drawingSheetId, schedToMove.OrderedLineNo + 1, diagramLines, true);
                        }
                    }
                }

            }
            else
            {
                // Main branch: the view is limited to unlocked, unpinned, non-tapered rows and
                // sorted by the caller's order; rowCount is fixed from this filtered view.
                schedulePgView.RowFilter = filter;
                schedulePgView.Sort = formattedSortOrder;
                int rowCount = schedulePgView.Count;
                for (int i = 0; i < rowCount; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;
                    // Blank diagram lines are deleted before numbering and recreated at the end of
                    // this branch.
                    if (schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                    {
                        MaterialDataSet.ScheduleLineRow schedDeleteBlankRow = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                        if (schedDeleteBlankRow != null)
                        {
                            schedDeleteBlankRow.Delete();
                        }
                    }
                }

                // Each barmark row takes the next number in sort order. Example: with locked rows
                // up to 40 and three rows to sort, they get 41, 42 and 43, and CalculatePageNo
                // gives each its page.
                int tempOrderedLineNo = maxOrderedLineNo + 1;
                for (int i = 0; i < rowCount; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                    if (!schedPageViewRow.IsBarmarkNull())
                    {
                        MaterialDataSet.ScheduleLineRow schedToMove = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                        if (schedToMove != null)
                        {
                            schedToMove.OrderedLineNo = tempOrderedLineNo;
                            int orderedLineNo2 = schedToMove.OrderedLineNo;
                            schedToMove.PageNo = CalculatePageNo(orderedLineNo2, drawingSheetId);

                            tempOrderedLineNo++;

                            // Tapered follow-on lines of range types "3", "12" and "13" are
                            // numbered straight after their first line, so a tapered set stays
                            // together.
                            if (schedPageViewRow.TypeOfRange == "3" || schedPageViewRow.TypeOfRange == "12" || schedPageViewRow.TypeOfRange == "13")
                            {
                                string filterFoTaperedId = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo='{1}'", schedToMove.DrawingSheetId, schedToMove.LineNo);
                                DataRow[] foundBarsetRows = MmDataSet.Barset.Select(filterFoTaperedId);
                                if (foundBarsetRows != null && foundBarsetRows.Length > 0)
                                {
                                    MmBarset[] mmBarsetArray = null;
                                    MaterialDataSet.BarsetRow barsetRow = (MaterialDataSet.BarsetRow)foundBarsetRows[0];
                                    GetTaperedBarsets(barsetRow.BarsetId, ref mmBarsetArray);
                                    if (mmBarsetArray != null && mmBarsetArray.Length != 0)
                                    {
                                        for (int j = 1; j < mmBarsetArray.Length; j++)
                                        {
                                            MmBarset mmBarset = mmBarsetArray[j];
                                            MaterialDataSet.ScheduleLineRow schedToMove1 = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(mmBarset.DrawingSheetId, mmBarset.JobNumber, mmBarset.LineNo);
                                            if (schedToMove1 != null)
                                            {
                                                schedToMove1.OrderedLineNo = tempOrderedLineNo;
                                                int orderedLineNoTemp = schedToMove1.OrderedLineNo;
                                                schedToMove1.PageNo = CalculatePageNo(orderedLineNoTemp, drawingSheetId);

                                                tempOrderedLineNo++;
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }
                }

                MmDataSet.UpdateScheduleLineTable();

                // filterUnLock is run on ScheduleLine here to find pinned lines on unlocked pages;
                // the loop keeps one row per distinct PinnedLineNo.
                DataRow[] pinnedLineRows = scheduleLineDataTable.Select(filterUnLock);
                ArrayList pinnedLinesAdded = new ArrayList();

                if (pinnedLineRows != null && pinnedLineRows.Length > 0)
                {
                    for (int i = 0; i < pinnedLineRows.Length; ++i)
                    {
                        MaterialDataSet.ScheduleLineRow schedRow = (MaterialDataSet.ScheduleLineRow)pinnedLineRows[i];
                        bool existingFlag = false;
                        for (int j = 0; j < pinnedLinesAdded.Count; j++)
                        {
                            if (((MaterialDataSet.ScheduleLineRow)pinnedLinesAdded[j]).PinnedLineNo == schedRow.PinnedLineNo)
                            {
                                existingFlag = true;
                                break;
                            }
                        }
                        if (!existingFlag)
                        {
                            pinnedLinesAdded.Add(schedRow);
                        }
                    }
                }

                ArrayList penndedLines = new ArrayList();
                for (int i = 0; i < pinnedLinesAdded.Count; i++)
                {
                    penndedLines.Clear();
                    // PinnedLineNo holds the LineNo of the target line; all lines pinned to that
                    // target are collected so they move as one group.
                    int linePinnedTo = ((MaterialDataSet.ScheduleLineRow)pinnedLinesAdded[i]).PinnedLineNo;
                    string pinnedFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND PinnedLineNo = '{1}'", drawingSheetId, linePinnedTo);

                    DataRow[] filterPinnedLinesRows = scheduleLineDataTable.Select(pinnedFilter);
                    if (filterPinnedLinesRows != null && filterPinnedLinesRows.Length > 0)
                    {
                        for (int j = 0; j < filterPinnedLinesRows.Length; ++j)
                        {
                            MaterialDataSet.ScheduleLineRow schedRow = (MaterialDataSet.ScheduleLineRow)filterPinnedLinesRows[j];
                            if (schedRow.PinnedLineNo == linePinnedTo)
                            {
                                penndedLines.Add(schedRow);
                            }
                        }
                    }

                    // If the target line is not found, its pinned group keeps the numbers from the
                    // sorting pass above.
                    MaterialDataSet.ScheduleLineRow dRow1 = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, linePinnedTo);
                    if (dRow1 != null)
                    {
                        int orderToChange = dRow1.OrderedLineNo;
                        // Every line from the target's position onward, the target included, moves
                        // down by the group size. Example: target at 10 with two pinned lines
                        // gives 12 for the target, and the pinned lines then take 10 and 11.
                        string newFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}'", drawingSheetId, orderToChange);

                        DataRow[] itemsToChangeRows = scheduleLineDataTable.Select(newFilter, "OrderedLineNo");
                        int j = 0;

                        if (itemsToChangeRows != null && itemsToChangeRows.Length > 0)
                        {
                            for (int k = 0; k < itemsToChangeRows.Length; ++k)
                            {
                                MaterialDataSet.ScheduleLineRow schedRow = (MaterialDataSet.ScheduleLineRow)itemsToChangeRows[k];
                                j = schedRow.OrderedLineNo;

                                schedRow.OrderedLineNo = j + penndedLines.Count;
                                int orderedLineNo3 = schedRow.OrderedLineNo;
                                schedRow.PageNo = CalculatePageNo(orderedLineNo3, drawingSheetId);

                                j++;
                            }
                        }
                        // The pinned lines fill the freed numbers from the target's old position,
                        // so they end up directly above the target.
                        j = orderToChange;
                        for (int k = 0; k < penndedLines.Count; k++)
                        {
                            MaterialDataSet.ScheduleLineRow penndedRow = (MaterialDataSet.ScheduleLineRow)penndedLines[k];
                            penndedRow.OrderedLineNo = j;

                            int orderedLineNo4 = penndedRow.OrderedLineNo;
                            penndedRow.PageNo = CalculatePageNo(orderedLineNo4, drawingSheetId);

                            j = j + 1;
                        }
                    }

                }

                //Used to update tables in memory
                MmDataSet.UpdateScheduleLineTable();

                // Recreates blank lines after each diagram barmark line, as in the page-by-page
                // branch.
                for (int i = 0; i < rowCount; ++i)
                {
                    MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                    if (!schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                    {
                        MaterialDataSet.ScheduleLineRow schedToMove = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                        if (schedToMove != null)
                        {
                            InsertBlankLine(drawingSheetId, schedToMove.OrderedLineNo + 1, diagramLines, true);
                        }
                    }
                }
            }
            // The commits inside the branches run always; only this final commit is skipped while
            // IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Sorts the Schedule Page View based on the Order ('SORT') of the sheets
        /// </summary>
        public void SortSchedulePageView(int drawingSheetId, string formattedSortOrder, int diagramLines, int linesPerPage)
        {
            // Simpler sort using page-level locking only: no pinned-line or tapered handling, and
            // blank non-diagram lines are moved to the end.
            MaterialDataSet.ScheduleLineDataTable scheduleLineDataTable = MmDataSet.ScheduleLine;
            MaterialDataSet.ScheduleSheetDataTable scheduleSheetDataTable = MmDataSet.ScheduleSheet;


            MaterialDataSet.SchedulePageViewDataTable schedulePageViewDataTable = MmDataSet.SchedulePageView;

            DataView schedulePgView = schedulePageViewDataTable.DefaultView;
            //Getting Drawing Sheet No for the present DrawingSheet Id
            string drawingSheetNo = null;
            MaterialDataSet.DrawingSheetRow drwSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (drwSheetRow != null)
            {
                drawingSheetNo = drwSheetRow.DrawingSheetNo;
            }
            // Now here we go and read all the sheets for the current drawing.
            // If the all the sheets are unlocked then , it would be easier to do the ordering

            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND PageNo IN (", DoubleQuotes(drawingSheetNo));

            string filterLock = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND PageNo IN (", DoubleQuotes(drawingSheetNo));

            string filterStrUnlocked = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            // Each ScheduleSheet row is one page of the drawing sheet; despite the name, both
            // locked and unlocked pages are returned.
            DataRow[] unlockedDrawingSheetRows = scheduleSheetDataTable.Select(filterStrUnlocked);

            if (unlockedDrawingSheetRows == null )
            {
                return;
            }

            if (unlockedDrawingSheetRows.Length == 0)
            {
                return;
            }

            // Filter For Unhandled Pages
            for (int i = 0; i < unlockedDrawingSheetRows.Length; ++i)
            {
                MaterialDataSet.ScheduleSheetRow drawingSheetRow = (MaterialDataSet.ScheduleSheetRow)unlockedDrawingSheetRows[i];
                if (drawingSheetRow.IsLocked)
                {
                    filterLock = filterLock + string.Format(CultureInfo.InvariantCulture, "{0},", drawingSheetRow.SheetNo);
                }
                else
                {
                    filter = filter + string.Format(CultureInfo.InvariantCulture, "{0},", drawingSheetRow.SheetNo);
                }
            }
            // The trailing comma is trimmed so the list closes as a valid IN clause.
            filter = filter.TrimEnd(",".ToCharArray());
            filter = filter + ")";


            filterLock = filterLock.TrimEnd(",".ToCharArray());
            filterLock = filterLock + ")";


            bool processUnlockedPagesFlag = true;
            bool processLockedPagesFlag = true;

            //Retrieving Maximum Ordered Line No

            int maxOrderedLineNo = 0;


            // An "IN ()" list means no pages of that kind; the flags keep the empty list out of
            // Select.
            if (filter.IndexOf("IN ()") >= 0)
            {
                processUnlockedPagesFlag = false;
            }

            if (filterLock.IndexOf("IN ()") >= 0)
            {
                processLockedPagesFlag = false;
            }

            // Unlocked rows will be numbered after the highest OrderedLineNo found on locked
            // pages, so locked pages keep their numbering.
            if (processLockedPagesFlag)
            {
                DataRow[] schPgViewForMaxOrderForLockRow = schedulePageViewDataTable.Select(filterLock);
                if (schPgViewForMaxOrderForLockRow != null)
                {
                    if (schPgViewForMaxOrderForLockRow.Length > 0)
                    {
                        for (int i = 0; i < schPgViewForMaxOrderForLockRow.Length; ++i)
                        {
                            MaterialDataSet.SchedulePageViewRow schedlineForMaxOrderforLockRow = (MaterialDataSet.SchedulePageViewRow)schPgViewForMaxOrderForLockRow[i];
                            if (schedlineForMaxOrderforLockRow.OrderedLineNo > maxOrderedLineNo)
                            {
                                maxOrderedLineNo = schedlineForMaxOrderforLockRow.OrderedLineNo;
                            }
                        }
                    }
                }
            }

            // With no unlocked pages nothing is changed or committed.
            if (!processUnlockedPagesFlag)
            {
                return;
            }
            // Sets the filter and sort on the shared default view; both remain set after the
            // method returns.
            schedulePgView.RowFilter = filter;
            schedulePgView.Sort = formattedSortOrder;

            int rowCount = schedulePgView.Count;

            for (int i = 0; i < rowCount; ++i)
            {
                MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                // Blank diagram lines are deleted now and recreated after each diagram barmark
                // line at the end of the method.
                if (schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                {
                    MaterialDataSet.ScheduleLineRow schedDeleteBlankRow = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                    if (schedDeleteBlankRow != null)
                    {
                        schedDeleteBlankRow.Delete();
                    }
                }
            }

            // Barmark rows take consecutive numbers from just after the highest locked number, in
            // sort order.
            int tempOrderedLineNo = maxOrderedLineNo + 1;
            for (int i = 0; i < rowCount; ++i)
            {
                MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;
                if (!schedPageViewRow.IsBarmarkNull())
                {
                    MaterialDataSet.ScheduleLineRow schedToMove = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                    if (schedToMove != null)
                    {
                        schedToMove.OrderedLineNo = tempOrderedLineNo;
                        int orderedLineNo10 = schedToMove.OrderedLineNo;
                        schedToMove.PageNo = CalculatePageNo(orderedLineNo10, drawingSheetId);
                        tempOrderedLineNo++;
                    }
                }
            }

            //find blank lines and reorder them
            // to fit any gaps that may appear because now rows are ordered other than 
            // by ordered line number
            for (int i = 0; i < rowCount; ++i)
            {
                MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                if (schedPageViewRow.IsBarmarkNull() && !schedPageViewRow.IsDiagramLine)
                {
                    MaterialDataSet.ScheduleLineRow schedDeleteBlankRow = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);

                    if (schedDeleteBlankRow != null)
                    {
                        schedDeleteBlankRow.OrderedLineNo = tempOrderedLineNo;
                        int orderedLineNo11 = schedDeleteBlankRow.OrderedLineNo;
                        schedDeleteBlankRow.PageNo = CalculatePageNo(orderedLineNo11, drawingSheetId);

                        tempOrderedLineNo++;
                    }
                }
            }

            // The renumbering is committed before InsertBlankLine runs, unless IsUpdateInAction is
            // set.
            if (!IsUpdateInAction)
            {
                //Used to update tables in memory
                MmDataSet.UpdateScheduleLineTable();
            }

            // Recreates blank lines after each diagram barmark line, starting at its OrderedLineNo
            // plus one.
            for (int i = 0; i < rowCount; ++i)
            {
                MaterialDataSet.SchedulePageViewRow schedPageViewRow = (MaterialDataSet.SchedulePageViewRow)schedulePgView[i].Row;

                if (!schedPageViewRow.IsBarmarkNull() && schedPageViewRow.IsDiagramLine)
                {
                    MaterialDataSet.ScheduleLineRow schedToMove = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, schedPageViewRow.LineNo);
                    if (schedToMove != null)
                    {
                        InsertBlankLine(drawingSheetId, schedToMove.OrderedLineNo + 1, diagramLines, true);
                    }
                }
            }
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Move Schedule Lines
        /// </summary>
        public void MoveScheduleLines(int drawingSheetId, int insertionPoint, int[] linesMoved)
        {
            // Moving lines to the position of the first moved line changes nothing, so it returns
            // early.
            if (linesMoved != null && linesMoved.Length > 0 && insertionPoint == linesMoved[0])
            {
                return;
            }

            MaterialDataSet.ScheduleLineDataTable scheduleLineDataTable = MmDataSet.ScheduleLine;

            // insertionPoint is a LineNo, not an ordered position; if that line is missing nothing
            // is moved.
            MaterialDataSet.ScheduleLineRow insertionScheduleLineRow = scheduleLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, insertionPoint);

            if (insertionScheduleLineRow == null)
            {
                return;
            }

            int orderedLineNo = insertionScheduleLineRow.OrderedLineNo;

            // May lower orderedLineNo to a barmark line above blank diagram lines. Its return
            // value is not checked; on a false return orderedLineNo may still have been set to the
            // view row's OrderedLineNo.
            ValidateAndFindInsertionPoint(drawingSheetId, insertionScheduleLineRow.LineNo, ref orderedLineNo);

            // rows gets every other line of the sheet and rows1 gets the moved lines, both in
            // ascending OrderedLineNo, and the whole sheet is renumbered from 1.
            string sortOnBlankOrderline = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo NOT IN (", drawingSheetId);
            string sortOnLockedOrderState = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo IN (", drawingSheetId);
            string orderUsedToSelect = string.Format(CultureInfo.InvariantCulture, "OrderedLineNo ASC");
            for (int i = 0; i < linesMoved.Length; ++i)
            {
                sortOnBlankOrderline = sortOnBlankOrderline + string.Format(CultureInfo.InvariantCulture, "{0},", linesMoved[i]);
                sortOnLockedOrderState = sortOnLockedOrderState + string.Format(CultureInfo.InvariantCulture, "{0},", linesMoved[i]);
            }
            sortOnBlankOrderline = sortOnBlankOrderline.TrimEnd(",".ToCharArray());
            sortOnBlankOrderline = sortOnBlankOrderline + ")";

            sortOnLockedOrderState = sortOnLockedOrderState.TrimEnd(",".ToCharArray());
            sortOnLockedOrderState = sortOnLockedOrderState + ")";

            DataRow[] rows = scheduleLineDataTable.Select(sortOnBlankOrderline, orderUsedToSelect);
            DataRow[] rows1 = scheduleLineDataTable.Select(sortOnLockedOrderState, orderUsedToSelect);
            // processThis records whether an unmoved line held the target position; if none did,
            // the shift-and-place pass below is used instead.
            bool processThis = false;
            int localOrderedLineNo = 0;
            int tempOrderedLineNo = 1;

            if (rows != null)
            {
                if (rows.Length > 0)
                {
                    for (int i = 0; i < rows.Length; ++i)
                    {
                        MaterialDataSet.ScheduleLineRow dRow = (MaterialDataSet.ScheduleLineRow)rows[i];

                        // When an unmoved line holds the target number, the moved lines are
                        // numbered first and that line follows them. Example: lines at 1 to 5, two
                        // moved lines, target 3: 1 and 2 stay, the moved lines get 3 and 4, the
                        // old 3 becomes 5.
                        if (dRow.OrderedLineNo == orderedLineNo)
                        {
                            // With no moved rows found, continue also skips numbering this row,
                            // and the counter does not advance for it.
                            if (rows1 == null || rows1.Length == 0)
                            {
                                continue;
                            }

                            for (int j = 0; j < rows1.Length; ++j)
                            {
                                MaterialDataSet.ScheduleLineRow dRow1 = (MaterialDataSet.ScheduleLineRow)rows1[j];
                                dRow1.OrderedLineNo = tempOrderedLineNo;
                                localOrderedLineNo = dRow1.OrderedLineNo;
                                dRow1.PageNo = CalculatePageNo(localOrderedLineNo, drawingSheetId);
                                tempOrderedLineNo++;
                            }
                            processThis = true;
                        }

                        // Lines on locked pages keep their OrderedLineNo and PageNo, but the
                        // counter still steps past one slot for each of them.
                        if (IsScheduleSheetLocked(drawingSheetId, dRow.PageNo))
                        {
                            ++tempOrderedLineNo;
                        }
                        else
                        {
                            dRow.OrderedLineNo = tempOrderedLineNo;
                            localOrderedLineNo = dRow.OrderedLineNo;
                            dRow.PageNo = CalculatePageNo(localOrderedLineNo, drawingSheetId);
                            tempOrderedLineNo++;
                        }

                    }
                }
            }

            // Fallback when no unmoved line held the target number: it works on the numbers
            // written by the first pass. Example: target 3 with two moved lines adds 2 to every
            // line above 3, then the moved lines get 3 and 4.
            if (!processThis)
            {
                string filterUpdate = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'", drawingSheetId, orderedLineNo);
                DataRow[] updateRows = scheduleLineDataTable.Select(filterUpdate, orderUsedToSelect);

                if (updateRows != null)
                {
                    if (updateRows.Length > 0)
                    {
                        for (int i = 0; i < updateRows.Length; ++i)
                        {
                            MaterialDataSet.ScheduleLineRow dRow = (MaterialDataSet.ScheduleLineRow)updateRows[i];
                            dRow.OrderedLineNo = dRow.OrderedLineNo + linesMoved.Length;
                            localOrderedLineNo = dRow.OrderedLineNo;
                            dRow.PageNo = CalculatePageNo(localOrderedLineNo, drawingSheetId);
                        }
                    }
                }

                tempOrderedLineNo = orderedLineNo;

                if (rows1 != null)
                {
                    if (rows1.Length > 0)
                    {
                        for (int i = 0; i < rows1.Length; ++i)
                        {
                            MaterialDataSet.ScheduleLineRow dRow1 = (MaterialDataSet.ScheduleLineRow)rows1[i];
                            dRow1.OrderedLineNo = tempOrderedLineNo;
                            localOrderedLineNo = dRow1.OrderedLineNo;
                            dRow1.PageNo = CalculatePageNo(localOrderedLineNo, drawingSheetId);

                            tempOrderedLineNo++;
                        }
                    }
                }
            }
            // The commit is skipped while IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Validates the current insert point
        /// Returns the correct insertion point i.e. the correct SchedulePageViewableRow from Which the new line will come
        /// If no preceding blank lines then it will return the same insertion row piont
        /// </summary>
        public bool ValidateAndFindInsertionPoint(int drawingSheetId, int lineNo, ref int correctInsertPt)
        {
            MaterialDataSet.SchedulePageViewDataTable schedulePageViewDataTable = MmDataSet.SchedulePageView;

            string drawingSheetNo = null;
            // SchedulePageView is filtered by DrawingSheetNo, so the sheet's number is looked up
            // from its id.
            MaterialDataSet.DrawingSheetRow drwSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (drwSheetRow != null)
            {
                drawingSheetNo = drwSheetRow.DrawingSheetNo;
            }

            // RefreshScheduleView runs before SchedulePageView is queried below.
            RefreshScheduleView();

            string SchedulePageViewStr = string.Format(CultureInfo.InvariantCulture,
                                                        "DrawingSheetNo = '{0}' AND LineNo = '{1}'",
                                                        DoubleQuotes(drawingSheetNo),
                                                        lineNo);

            // If the view has no row for lineNo, false is returned and correctInsertPt keeps the
            // caller's value.
            DataRow[] SchedulePageViewrows = schedulePageViewDataTable.Select(SchedulePageViewStr);

            if (SchedulePageViewrows == null)
            {
                return false;
            }

            if (SchedulePageViewrows.Length == 0)
            {
                return false;
            }

            MaterialDataSet.SchedulePageViewRow startingRow = (MaterialDataSet.SchedulePageViewRow)SchedulePageViewrows[0];

            // Now after the lineNo and the pageNo has been established, we have to get the row from 
            // scheudlepageview with the pageno and orderedLineno - 1, so that we know whether the previous SchedulePageViewrow
            // is either a blank line or a barmarkline or in case of pinned line nos a pinned barmark line

            correctInsertPt = startingRow.OrderedLineNo;

            // if in case we are looking at a blank diagram line then first we have to go upwards
            // to find out the first barmark line above backwards. And then we have to seriously check whether that
            // row ordered line no is greater than the current insertion point in that case we have to use the orderedlineno
            // of that case to insert the blank line

            if (startingRow.IsDiagramLine && startingRow.IsBarmarkNull())
            {
                MaterialDataSet.SchedulePageViewRow prevRow = (MaterialDataSet.SchedulePageViewRow)schedulePageViewDataTable.Select(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND OrderedLineNo = '{1}'", DoubleQuotes(drawingSheetNo), startingRow.OrderedLineNo - 1)).FirstOrDefault();

                // A missing row above returns false, but correctInsertPt already holds the
                // starting row's number.
                if (prevRow == null)
                {
                    return false;
                }

                if (!prevRow.IsBarmarkNull())
                {
                    correctInsertPt = startingRow.OrderedLineNo - 1;
                }
                else
                {
                    prevRow = (MaterialDataSet.SchedulePageViewRow)schedulePageViewDataTable.Select(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND OrderedLineNo = '{1}'", DoubleQuotes(drawingSheetNo), startingRow.OrderedLineNo - 2)).FirstOrDefault();

                    if (prevRow == null)
                    {
                        return false;
                    }

                    if (!prevRow.IsBarmarkNull())
                    {
                        correctInsertPt = startingRow.OrderedLineNo - 2;
                    }
                    else
                    {
                        prevRow = (MaterialDataSet.SchedulePageViewRow)schedulePageViewDataTable.Select(string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND OrderedLineNo = '{1}'", DoubleQuotes(drawingSheetNo), startingRow.OrderedLineNo - 3)).FirstOrDefault();

                        if (prevRow == null)
                        {
                            return false;
                        }

                        if (!prevRow.IsBarmarkNull())
                        {
                            correctInsertPt = startingRow.OrderedLineNo - 3;
                        }
                    }
                }
            }

            // Follows PinnedLineNo from row to row until a row is not pinned (null or 0 or less).
            // It only checks that each target exists and returns false if one is missing;
            // correctInsertPt is not changed here.
            while (!startingRow.IsPinnedLineNoNull() && startingRow.PinnedLineNo > 0)
            {
                string filterPinned = string.Format(CultureInfo.InvariantCulture,
                                                        "DrawingSheetNo = '{0}' AND LineNo = '{1}'",
                                                        DoubleQuotes(drawingSheetNo),
                                                        startingRow.PinnedLineNo);
                DataRow[] tempRows = schedulePageViewDataTable.Select(filterPinned);
                if (tempRows.Length == 0)
                {
                    return false;
                }
                startingRow = (MaterialDataSet.SchedulePageViewRow)tempRows[0];
            }
            // Reaching here means the line was found and every pinned link resolved.
            return true;
        }
    }
}
