/*
 * Builds ID lists and lock checks from the typed material data set, and merges schedule lines that
 * carry the same barmark, member, release, bid item, bid structure and billing code. The public ID
 * getters follow one pattern: they pre-size a string array, pass it by ref to a private helper
 * that selects the rows again and fills a fresh array, then wrap the result in an Mm*IdArray
 * through CopyFrom. AutoCombine picks drawing sheets and schedule-page rows for a filter and hands
 * them to CombineScheduleLines. That method keeps only unstruck lines, groups them, and folds each
 * group into its first line inside a BeginUpdate/EndUpdate pair.
 * RescheduleLinesWithPagebreakWhileAttachingDiagram and GetSegregateWithOption both read the same
 * <AutoPB> setting from the sheet's schedule format option, and the first one changes ScheduleLine
 * rows and the _iMaxScheduleLineNo counter.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Implementation of interface IMaterialDataManager
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Returns the IDs of every barset that is not struck out, wrapped in an MmBarSetIdArray;
        /// BarsetArray is set to null only on the early-return branch.
        /// </summary>
        public void GetAllBarsetIDs(out MmBarSetIdArray BarsetArray)
        {
            // Formatting false gives the expression IsStriked='False', so struck-out barsets are
            // left out of the selection.
            string sFilter = string.Format(CultureInfo.InvariantCulture, "IsStriked='{0}'", false);

            DataRow[] aBarsetRows = { };
            aBarsetRows = this.MmDataSet.Barset.Select(sFilter);
            if (aBarsetRows == null)
            {
                BarsetArray = null;
                return;
            }

            // The size given here matters only if the helper returns early; otherwise the private
            // overload runs the same select again and replaces the array with one sized to its own
            // result.
            string[] aBarsetIDs = new string[aBarsetRows.Length];
            this.GetAllBarsetIDs(ref aBarsetIDs);
            MmBarSetIdArray tempArray = new MmBarSetIdArray();
            tempArray.CopyFrom(aBarsetIDs);
            BarsetArray = tempArray;
        }

        /// <summary>
        /// Turns every BidStructure row's BidStructureId into an invariant-culture string and
        /// returns them in table order as an MmBidStructureIdArray.
        /// </summary>
        public void GetAllBidStructureIds(out MmBidStructureIdArray bidStructureArray)
        {
            // The array is sized from BidStructures.ItemCount, but the loop walks the data-set
            // table, so the table must not hold more rows than ItemCount or SetValue fails on an
            // index past the end.
            string[] aBidStructureIDs = new string[this.BidStructures.ItemCount];

            for (int iBidRows = 0; iBidRows < this.MmDataSet.BidStructure.Count; iBidRows++)
            {
                aBidStructureIDs.SetValue(Convert.ToString(this.MmDataSet.BidStructure[iBidRows].BidStructureId, CultureInfo.InvariantCulture), iBidRows);
            }

            MmBidStructureIdArray objBidStructureArray = new MmBidStructureIdArray();
            objBidStructureArray.CopyFrom(aBidStructureIDs);
            bidStructureArray = objBidStructureArray;
        }

        /// <summary>
        /// Works like GetAllBidStructureIds, but for BidItem rows: each BidItemId becomes an
        /// invariant-culture string at the index of its row.
        /// </summary>
        public void GetAllBidItemsIDs(out MmBidItemIdArray bidItemarray)
        {
            // The size comes from BidItems.ItemCount while the loop runs over
            // MmDataSet.BidItem.Count, so both counts must agree for every slot to be filled and
            // none to overflow.
            string[] aBidItemIDs = new string[this.BidItems.ItemCount];

            for (int iBidRows = 0; iBidRows < this.MmDataSet.BidItem.Count; iBidRows++)
            {
                aBidItemIDs.SetValue(Convert.ToString(this.MmDataSet.BidItem[iBidRows].BidItemId, CultureInfo.InvariantCulture), iBidRows);
            }

            MmBidItemIdArray bidItemIdArray = new MmBidItemIdArray();
            bidItemIdArray.CopyFrom(aBidItemIDs);
            bidItemarray = bidItemIdArray;
        }

        /// <summary>
        /// Fills aBarsetIDs with the BarsetId of each barset that is not struck out, in the order
        /// Select returns them; the caller's array is replaced, not filled in place.
        /// </summary>
        private void GetAllBarsetIDs(ref string[] aBarsetIDs)
        {
            string sFilter = string.Format(CultureInfo.InvariantCulture, "IsStriked='{0}'", false);

            var aBarsetRows = MmDataSet.Barset.Select(sFilter);
            if (aBarsetRows == null)
            {
                return;
            }

            // A new array sized to the matched rows replaces whatever the caller passed, so an
            // empty selection gives an empty array.
            aBarsetIDs = new string[aBarsetRows.Length];
            int iCounter = 0;

            foreach (MaterialDataSet.BarsetRow selectedRow in aBarsetRows)
            {
                var MyReadStatus = selectedRow.BarsetId;
                aBarsetIDs[iCounter] = MyReadStatus;
                iCounter++;
            }
        }

        /// <summary>
        /// Replaces aMemberIDs with the MemberId of every Member row, converted with the invariant
        /// culture; unlike the barset helpers, no struck-out filter applies here.
        /// </summary>
        private void GetAllMemberIDsofDrawingFile(ref string[] aMemberIDs)
        {
            var memberRows = MmDataSet.Member.Select();

            if (memberRows == null)
            {
                return;
            }

            // One slot per selected row; the counter walks the rows in Select order, so position i
            // holds the ID of the i-th row.
            aMemberIDs = new string[memberRows.Length];
            int iCounter = 0;

            foreach (MaterialDataSet.MemberRow selectedRow in memberRows)
            {

                aMemberIDs[iCounter] = Convert.ToString(selectedRow.MemberId, CultureInfo.InvariantCulture);
                iCounter++;
            }
        }

        /// <summary>
        /// Method GetAllReleaseIDsofDrawing
        /// </summary>
        /// <param name="aReleaseIDs"></param>
        private void GetAllReleaseIDsofDrawingFile(ref string[] aReleaseIDs)
        {
            // Replaces aReleaseIDs with every MaterialRelease row's ReleaseId as an
            // invariant-culture string, in the order Select returns them.
            var releaseRows = MmDataSet.MaterialRelease.Select();

            if (releaseRows == null)
            {
                return;
            }

            aReleaseIDs = new string[releaseRows.Length];
            int iCounter = 0;

            foreach (MaterialDataSet.MaterialReleaseRow selectedRow in releaseRows)
            {

                aReleaseIDs[iCounter] = Convert.ToString(selectedRow.ReleaseId, CultureInfo.InvariantCulture);
                iCounter++;
            }
        }

        /// <summary> This method returns the DrawingSheet Ids of the drawing file
        /// </summary>        
        /// <param name="aDrawingSheetIDs"></param>
        private void GetAllDrawingSheetIDsofDrawingFile(ref string[] aDrawingSheetIDs)
        {
            // Collects every DrawingSheet row's DrawingSheetId as an invariant-culture string.
            var drawingSheetRows = MmDataSet.DrawingSheet.Select();

            if (drawingSheetRows == null)
            {
                return;
            }

            // The IDs go into a local array first, and the caller's reference is swapped only
            // after the loop has finished.
            var Temparray = new string[drawingSheetRows.Length];

            int Counter = 0;

            foreach (MaterialDataSet.DrawingSheetRow selectedRow in drawingSheetRows)
            {
                Temparray[Counter] = Convert.ToString(selectedRow.DrawingSheetId, CultureInfo.InvariantCulture);
                Counter++;
            }
            aDrawingSheetIDs = Temparray;
        }

        /// <summary>
        /// Method GetAllBarsetIDsOfBarmarkID
        /// Gets the barset IDs of specified BarmarkID
        /// </summary>
        /// <param name="BarmarkID"></param>
        /// <param name="aBarsetIDs"></param>
        private void GetAllBarsetIDsOfBarmarkID(string BarmarkID, ref string[] aBarsetIDs)
        {
            // Single quotes in the barmark are doubled so that the value stays one literal inside
            // the filter expression; for example A'1 becomes A''1. A null barmark is treated as
            // empty, so it matches only barsets with an empty Barmark.
            string filter = string.Format(CultureInfo.InvariantCulture, "Barmark='{0}' AND IsStriked='{1}'", (BarmarkID ?? string.Empty).Replace("'", "''"), false);

            var BarsetRows = MmDataSet.Barset.Select(filter);
            if (BarsetRows == null)
            {
                return;
            }

            // Builds the result in a temporary array sized to the matches, then assigns it, so
            // aBarsetIDs ends up holding only barsets of this barmark that are not struck out.
            var Temparray = new string[BarsetRows.Length];
            int Counter = 0;

            foreach (MaterialDataSet.BarsetRow selectedRow in BarsetRows)
            {
                Temparray[Counter] = selectedRow.BarsetId.ToString();
                Counter += 1;
            }

            aBarsetIDs = Temparray;
        }

        /// <summary>
        /// Public wrapper that returns all member IDs as an MmMemberIdArray and delegates the
        /// filling to GetAllMemberIDsofDrawingFile.
        /// </summary>
        public void GetAllMemberIDs(out MmMemberIdArray MemberArray)
        {
            var memberRows = MmDataSet.Member.Select();

            if (memberRows == null)
            {
                MemberArray = null;
                return;
            }

            // The pre-sized array is replaced by the helper, which reselects the Member table and
            // returns its own array.
            string[] aMemberIDs = new string[memberRows.Length];
            GetAllMemberIDsofDrawingFile(ref aMemberIDs);
            var objMemberArray = new MmMemberIdArray();
            objMemberArray.CopyFrom(aMemberIDs);
            MemberArray = objMemberArray;
        }
        /// <summary>
        /// Method GetAllReleaseIDs
        /// Gets all the valid release IDs
        /// </summary>
        /// <param name="ReleaseArray"></param>
        public void GetAllReleaseIDs(out MmReleaseIdArray ReleaseArray)
        {
            // Selects every release row, then lets GetAllReleaseIDsofDrawingFile build the string
            // list that CopyFrom loads into the returned MmReleaseIdArray.
            var releaseRows = MmDataSet.MaterialRelease.Select();

            if (releaseRows == null)
            {
                ReleaseArray = null;
                return;
            }

            string[] aReleaseIDs = new string[releaseRows.Length];
            GetAllReleaseIDsofDrawingFile(ref aReleaseIDs);
            var objReleaseArray = new MmReleaseIdArray();
            objReleaseArray.CopyFrom(aReleaseIDs);
            ReleaseArray = objReleaseArray;
        }

        /// <summary>
        /// Method GetAllDrawingSheetIDs
        /// Gets all the valid drawing sheet IDs
        /// </summary>
        /// <param name="DrawingSheetArray"></param>
        public void GetAllDrawingSheetIDs(out MmDrawingSheetIdArray DrawingSheetArray)
        {
            // Same wrapper pattern for drawing sheets: the select here only decides the early
            // return and the initial size, and the helper produces the final ID list.
            var drawingSheetRows = MmDataSet.DrawingSheet.Select();

            if (drawingSheetRows == null)
            {
                DrawingSheetArray = null;
                return;
            }

            string[] aDrawingSheetIDs = new string[drawingSheetRows.Length];
            GetAllDrawingSheetIDsofDrawingFile(ref aDrawingSheetIDs);
            MmDrawingSheetIdArray objDrawingSheetArray = new MmDrawingSheetIdArray();
            objDrawingSheetArray.CopyFrom(aDrawingSheetIDs);
            DrawingSheetArray = objDrawingSheetArray;
        }


        /// <summary>
        /// Replaces aBarmarks with the Barmark text of every BarmarkTable row; the values are
        /// copied as stored, with no culture conversion and no struck-out filter.
        /// </summary>
        private void GetAllBarmarkIDs(ref string[] aBarmarks)
        {
            var barmarkRows = MmDataSet.BarmarkTable.Select();

            if (barmarkRows == null)
            {
                return;
            }

            aBarmarks = new string[barmarkRows.Length];
            int iCounter = 0;

            foreach (MaterialDataSet.BarmarkTableRow selectedRow in barmarkRows)
            {
                aBarmarks[iCounter] = selectedRow.Barmark;
                iCounter++;
            }
        }
        /// <summary>
        /// Method GetAllBarmarkIDs
        /// </summary>
        /// <param name="BarmarkArray"></param>
        public void GetAllBarmarkIDs(out MmBarmarkIdArray BarmarkArray)
        {
            // Returns all barmarks as an MmBarmarkIdArray by calling the ref overload of the same
            // name.
            var barmarkRows = MmDataSet.BarmarkTable.Select();

            if (barmarkRows == null)
            {
                BarmarkArray = null;
                return;
            }

            string[] aBarmarks = new string[barmarkRows.Length];
            this.GetAllBarmarkIDs(ref aBarmarks);
            MmBarmarkIdArray tempArray = new MmBarmarkIdArray();
            tempArray.CopyFrom(aBarmarks);
            BarmarkArray = tempArray;
        }

        /// <summary>
        /// Method GetAllBarsetIDsOfBarmarkID
        /// Overloaded to return the barset ids of the barmarks
        /// </summary>
        /// <param name="BarmarkID"></param>
        /// <param name="BarsetArray"></param>
        public void GetAllBarsetIDsOfBarmarkID(string BarmarkID, out MmBarSetIdArray BarsetArray)
        {
            // Builds the same escaped filter as the private overload; the rows selected here only
            // set the initial array size before the helper selects and fills again.
            string filter = string.Format(CultureInfo.InvariantCulture, "Barmark='{0}' AND IsStriked='{1}'", (BarmarkID ?? string.Empty).Replace("'", "''"), false);

            var BarsetRows = MmDataSet.Barset.Select(filter);
            if (BarsetRows == null)
            {
                BarsetArray = null;
                return;
            }

            string[] aBarsetIDs = new string[BarsetRows.Length];
            // Passes the original, unescaped BarmarkID, because the helper does its own quote
            // doubling; escaping here as well would double the quotes twice.
            this.GetAllBarsetIDsOfBarmarkID(BarmarkID, ref aBarsetIDs);
            MmBarSetIdArray tempArray = new MmBarSetIdArray();
            tempArray.CopyFrom(aBarsetIDs);
            BarsetArray = tempArray;
        }

        ///<summary>
        /// Method IsLineLocked
        /// Checks whether the particular line is locked or not
        /// </summary>
        /// <param name="drawingSheet"></param>
        /// <param name="LineNo"></param>
        /// <returns></returns>
        public bool IsLineLocked(int drawingSheet, int LineNo)
        {
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo='{1}'", drawingSheet, LineNo);
            var scheduleLineRows = this.MmDataSet.ScheduleLine.Select(filter);
            if (scheduleLineRows == null)
            {
                return false;
            }

            // The result is true if any matched row is locked; the loop does not stop early, so
            // every match is visited, and no match gives false.
            bool isLineLocked = false;

            foreach (MaterialDataSet.ScheduleLineRow selectedRow in scheduleLineRows)
            {
                if ((selectedRow != null) && (selectedRow.IsLockedLine))
                {
                    isLineLocked = true;
                }
            }
            return isLineLocked;
        }
        /// <summary>
        /// This method returns true if any line in the page that belongs to the specified drawing sheet is locked 
        /// </summary>
        /// <param name="drawingSheetId">Id of the drawing sheet</param>
        /// <param name="PageNo"></param>
        /// <returns>true,if a line has been locked</returns>
        public bool IsAnyLineLocked(int drawingSheetId, int PageNo)
        {
            // Checks every schedule line on one page of a sheet and reports whether at least one
            // of them is locked.
            bool isLineLocked = false;

            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND PageNo='{1}'", drawingSheetId, PageNo);

            var scheduleLineRows = MmDataSet.ScheduleLine.Select(filter);
            if (scheduleLineRows == null)
            {
                return false;
            }

            // The loop breaks at the first locked row, so later rows on the page are not read once
            // the answer is known.
            foreach (DataRow selectedRow in scheduleLineRows)
            {
                if (((MaterialDataSet.ScheduleLineRow)selectedRow).IsLockedLine)
                {
                    isLineLocked = true;
                }

                if (isLineLocked)
                {
                    break;
                }
            }
            return isLineLocked;
        }

        #region Standard Combine

        #region Public Methods

        /// <summary>
        /// Auto combines the barsets with the same barmark for the given filter option
        /// </summary>
        /// <param name="Combine">Combine type.</param>
        /// <param name="selItem">Option for which auto combine has to be done.</param>
        public void AutoCombine(EAutocombine Combine, string selItem)
        {
            // Only three filter kinds do any work; Filter_All and any value without a case leave
            // the data unchanged.
            switch (Combine)
            {
                case EAutocombine.Filter_All:
                    break;
                case EAutocombine.Filter_DrawingSheet:
                    {
                        // The selected drawing sheet number is resolved to its ID; sheet ID 1 is
                        // excluded from auto-combine here and in the per-sheet loops below.
                        int drawingSheetId = 0;
                        GetDrawingSheetId(selItem, ref drawingSheetId);
                        if (drawingSheetId == 1)
                        {
                            return;
                        }

                        // Blank schedule lines of the sheet are removed before the schedule-page
                        // view is read, so the combine works on the remaining lines.
                        DeleteAllBlankScheduleLines(drawingSheetId);

                        // get the schedule page view rows with the specified drawing sheet no
                        string sFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'", drawingSheetId);

                        // Every schedule-page row of the sheet is passed on, with no member,
                        // release or struck-out filter; CombineScheduleLines drops struck-out
                        // lines itself.
                        var schbsRows = MmDataSet.SchedulePageView.Select(sFilter);

                        if (schbsRows == null || schbsRows.Length == 0)
                        {
                            return;
                        }

                        // Segregation is reapplied only when at least one line group reached the
                        // combine step; a false return leaves the sheet as it was after the
                        // blank-line removal.
                        if (this.CombineScheduleLines(drawingSheetId, schbsRows, EAutocombine.Filter_DrawingSheet))
                        {
                            var result = 1;

                            string segColumn = string.Empty;
                            // segregate schedule lines if the user confirms/says yes
                            this.GetSegregateColumn(drawingSheetId, ref segColumn);
                            // result is set to 1 just above, so after a successful combine
                            // SetSegregationForAutocombine runs for the sheet.
                            if (result != 0)
                            {
                                this.SetSegregationForAutocombine(drawingSheetId);
                            }
                        }
                    }
                    break;
                case EAutocombine.Filter_Member:
                    {
                        int memberId = 0;
                        // The member name is resolved once, and each drawing sheet in the file is
                        // then searched for lines of that member.
                        GetMemberId(selItem, ref memberId);

                        // get all the drawings sheets in the drawing file
                        MmDrawingSheet[] msviListView = null;
                        // The sheet list is fetched without a schedule refresh, and the loop below
                        // reads msviListView.Length, so the call must leave a non-null array.
                        GetAllDrawingSheetsWithOutScheduleRefresh(ref msviListView);

                        for (int k = 0; k < msviListView.Length; k++)
                        {
                            int drawingSheetId = msviListView[k].DrawingSheetId;
                            // Sheet ID 1 is skipped, as in the drawing-sheet case.
                            if (drawingSheetId == 1)
                            {
                                continue;
                            }

                            // get the schedule page view rows with the specified drawing sheet no
                            string sFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND MemberId='{1}' AND IsStriked = '0'", drawingSheetId, memberId);

                            // Only lines that are not struck out and belong to this sheet and
                            // member are selected; the expression compares IsStriked with '0'.
                            var schbsRows = MmDataSet.SchedulePageView.Select(sFilter);

                            // A sheet with no matching lines is skipped, and the loop moves on to
                            // the next sheet.
                            if (schbsRows == null || schbsRows.Length == 0)
                            {
                                continue;
                            }

                            // Unlike the drawing-sheet case, blank lines are not deleted before a
                            // member combine.
                            if (this.CombineScheduleLines(drawingSheetId, schbsRows, EAutocombine.Filter_Member))
                            {
                                var result = 1;

                                // segregate schedule lines if the user confirms/says yes
                                string segColumn = string.Empty;
                                this.GetSegregateColumn(drawingSheetId, ref segColumn);
                                if (result != 0)
                                {
                                    // When the sheet segregates by TotalQuantity or
                                    // TotQtyPerMember, its schedule format options are reset with
                                    // the sheet number before segregation is applied again.
                                    if (segColumn != null && (segColumn.Equals("TotalQuantity") || segColumn.Equals("TotQtyPerMember")))
                                    {
                                        string DrawingSheetNo = string.Empty;
                                        GetDrawingSheetNo(drawingSheetId, ref DrawingSheetNo);
                                        this.ResetFormatScheduleOptions(DrawingSheetNo, true, false, true, true);
                                    }

                                    // Runs after any format reset, so segregation is applied to
                                    // the options as they stand after the reset.
                                    this.SetSegregationForAutocombine(drawingSheetId);
                                }
                            }
                        }
                    }
                    break;
                case EAutocombine.Filter_Release:
                    {
                        int releaseId = 0;
                        // The release selection is resolved to an ID, and every drawing sheet
                        // other than ID 1 is then searched for unstruck lines of that release.
                        GetReleaseId(selItem, ref releaseId);

                        // get all the drawings sheets in the drawing file
                        MmDrawingSheet[] msviListView = null;
                        GetAllDrawingSheetsWithOutScheduleRefresh(ref msviListView);

                        for (int k = 0; k < msviListView.Length; k++)
                        {
                            int drawingSheetId = msviListView[k].DrawingSheetId;
                            if (drawingSheetId == 1)
                            {
                                continue;
                            }

                            // get the schedule page view rows with the specified drawing sheet no
                            string sFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND ReleaseId='{1}' AND IsStriked= '0'", drawingSheetId, releaseId);

                            // Selects this sheet's rows for the release that are not struck out; a
                            // sheet with no such rows is left untouched, including its blank
                            // lines.
                            var schbsRows = MmDataSet.SchedulePageView.Select(sFilter);

                            // As in the member case, a sheet with no matching rows is skipped, not
                            // the whole loop.
                            if (schbsRows == null || schbsRows.Length == 0)
                            {
                                continue;
                            }

                            // Blank lines are deleted only on sheets that do hold matching release
                            // lines, and only after those rows have been selected.
                            this.DeleteAllBlankScheduleLines(drawingSheetId);

                            // The post-combine handling matches the member case: the segregation
                            // column is read, the format options are reset for the two quantity
                            // columns, and segregation is then set.
                            if (this.CombineScheduleLines(drawingSheetId, schbsRows, EAutocombine.Filter_Release))
                            {
                                var result = 1;

                                // segregate schedule lines if the user confirms/says yes
                                string segColumn = string.Empty;
                                this.GetSegregateColumn(drawingSheetId, ref segColumn);
                                if (result != 0)
                                {
                                    if (segColumn != null && (segColumn.Equals("TotalQuantity") || segColumn.Equals("TotQtyPerMember")))
                                    {
                                        string DrawingSheetNo = string.Empty;
                                        GetDrawingSheetNo(drawingSheetId, ref DrawingSheetNo);
                                        this.ResetFormatScheduleOptions(DrawingSheetNo, true, false, true, true);
                                    }

                                    this.SetSegregationForAutocombine(drawingSheetId);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Method CombineScheduleLines
        /// </summary>
        /// <param name="schbsRows"></param>
        public bool CombineScheduleLines(int drawingSheetId, DataRow[] schbsRows, EAutocombine CombineOption)
        {
            // Returns true only after the combine loop has run; null rows, sheet ID 0, no
            // candidate lines or no unstruck lines all return false with no data change.
            if (schbsRows == null)
            {
                return false;
            }

            MmSchedulePageLine[] aTempScheduleLines = null;

            if (drawingSheetId == 0)
            {
                return false;
            }

            string DrawingSheetNo = string.Empty;
            GetDrawingSheetNo(drawingSheetId, ref DrawingSheetNo);

            // An option whose underlying value is zero gathers the unique barmark/member/release
            // lines of the whole sheet by sheet number and ignores schbsRows; any other option
            // builds them from the rows passed in.
            if (CombineOption == 0)
            {
                this.GetScheduleLinesWithUniqueBarmarkMemberRelease(DrawingSheetNo, ref aTempScheduleLines);
            }
            else
            {
                this.GetScheduleLinesWithUniqueMemberReleaseBarmarkForAutoCombine(drawingSheetId, schbsRows, ref aTempScheduleLines);
            }

            //Get the barsets assigned to this line.
            if (aTempScheduleLines == null || aTempScheduleLines.Length == 0)
            {
                return false;
            }

            // Gets the schedule lines that are not struck out from the selected schedule lines.
            MmSchedulePageLine[] unstruckLines = null;

            // Passing true keeps only lines whose IsStriked is 0, so struck-out lines never become
            // a combine target or a source.
            FilterSchedulePageLinesForCombinedBars(aTempScheduleLines, ref unstruckLines, true);
            // Check whether there are any such lines

            if (unstruckLines == null || unstruckLines.Length == 0)
            {
                return false;
            }

            // The current cursor is saved so it can be put back after the wait cursor shown during
            // the combine.
            Cursor PreviousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // BeginUpdate opens a batch that is closed by EndUpdate after UpdateModifiedData, so
            // the combines below are committed together.
            BeginUpdate();

            // Called once before the loop, so the sheet's maximum schedule line number is worked
            // out before any barset is moved.
            this.FindMaximumScheduleLineNo(drawingSheetId);

            for (int k = 0; k < unstruckLines.Length; k++)
            {
                MmSchedulePageLine schLine = unstruckLines[k];
                MmSchedulePageLine[] aSchLines = null;

                //get all the schedule lines with the unique barmark,member id, release id and bidstructure and bidItem combine
                this.GetScheduleLinesWithSameBarmarkMemberRelease(DrawingSheetNo, schLine.Barmark, schLine.MemberTitle, schLine.ReleaseId, schLine.BidItem, schLine.BidStructure, schLine.BillingCode, ref aSchLines);

                // A group needs at least two lines to combine; a line with no partner is skipped.
                if (aSchLines != null && aSchLines.Length != 0 && aSchLines.Length > 1)
                {
                    //get the orderedlinenumber of the barset line
                    int firstLineNo = aSchLines[0].LineNo;

                    // Every line after the first in the group is a source. For example, a group
                    // with LineNo 5, 9 and 14 gives the target 5 and the sources 9 and 14.
                    ArrayList tempLines = new ArrayList();

                    for (int barsetCounter = 1; barsetCounter < aSchLines.Length; barsetCounter++)
                    {
                        MmSchedulePageLine mmline = aSchLines[barsetCounter];
                        tempLines.Add(mmline.LineNo);
                    }

                    // The boxed line numbers are copied into an int array, because the combine
                    // methods take an int[].
                    int[] lineNosToCombine = new int[tempLines.Count];
                    for (int counter = 0; counter < tempLines.Count; counter++)
                    {
                        lineNosToCombine[counter] = (int)tempLines[counter];
                    }

                    bool hasTaperedBar = false;
                    bool isMainBarset = false;
                    // Only the group's first line is checked; the two flags it returns choose
                    // which combine method handles the whole group.
                    this.IsMainTaperedBar(drawingSheetId, firstLineNo, ref hasTaperedBar, ref isMainBarset);

                    // The plain CombineBarsets is used when the first line has no tapered bar or
                    // is the main barset of one; a tapered line that is not the main barset goes
                    // to CombineTaperedBarsets.
                    if ((hasTaperedBar && isMainBarset) || !hasTaperedBar)
                    {
                        //combine the barsets of the other lines into the first line
                        this.CombineBarsets(drawingSheetId, firstLineNo, lineNosToCombine);
                    }
                    else
                    {
                        //combine the barsets of the other lines into the first line
                        this.CombineTaperedBarsets(drawingSheetId, firstLineNo, lineNosToCombine);
                    }
                }
            }
            // The modified rows are pushed to the data set before EndUpdate closes the batch
            // opened above.
            MmDataSet.UpdateModifiedData();
            this.EndUpdate();

            Cursor.Current = PreviousCursor;
            return true;
        }
        #endregion Public Methods

        /// <summary> This Method filters the schedule lines for combined Bars.</summary>
        /// <param name="selLines">selected Schedule Lines</param>
        /// <param name="filteredLines">schedule lines whose bars need to be combined.</param>
        /// <param name="bCheckForStruckoutLines">Flag used to filter struck out lines</param>
        private static void FilterSchedulePageLinesForCombinedBars(MmSchedulePageLine[] selLines,
                                                                   ref MmSchedulePageLine[] filteredLines,
                                                                   bool bCheckForStruckoutLines)
        {
            // Copies the selected lines into a new array, dropping struck-out ones when the flag
            // is set; the result is never null, and it is empty when nothing qualifies.
            ArrayList TempScheduleLines = new ArrayList();
            for (int iLineCnt = 0; iLineCnt < selLines.Length; iLineCnt++)
            {
                var scheduleLine = selLines[iLineCnt];
                // With the flag off, every input line is copied as it is, so the method then only
                // makes a copy of the array.
                if (bCheckForStruckoutLines)
                {
                    if (0 == scheduleLine.IsStriked)
                    {
                        TempScheduleLines.Add(selLines[iLineCnt]);
                    }
                }
                else
                {
                    TempScheduleLines.Add(selLines[iLineCnt]);
                }
            }

            // The output array is sized to the kept lines, and their input order is preserved.
            filteredLines = new MmSchedulePageLine[TempScheduleLines.Count];
            for (int iLineCnt = 0; iLineCnt < TempScheduleLines.Count; iLineCnt++)
            {
                filteredLines[iLineCnt] = ((MmSchedulePageLine)TempScheduleLines[iLineCnt]);
            }
        }
        #endregion Standard Combine

        /// <summary>
        /// Method isFixedScheduleLength
        /// This method checks wether fixed length scheduling is enabled
        /// or not by reading the scheduleconfig file
        /// </summary>
        /// <param name="isFixed"></param>
        private void IsFixedScheduleLength(ref bool isFixed)
        {
            // Fixed-length scheduling counts as on only when the table type is set to Fixed Length
            // and the configured fixed height is not zero.
            int FixedHeight = 0;
            string token = MmConfigManager.GetXmlTokenPath("SOD/TableType");
            string aAttribId = "UserVal";

            // The configured table type must equal the text Fixed Length; any other value leaves
            // FixedHeight at 0, so isFixed comes out false.
            if (MmConfigManager.GetAttribConfigValue(token, aAttribId).CompareTo("Fixed Length") == 0)
            {
                token = MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
                aAttribId = "UserVal";
                // The height text is parsed with the invariant culture; text that is not a whole
                // number makes Convert.ToInt32 throw a FormatException.
                FixedHeight = Convert.ToInt32(MmConfigManager.GetAttribConfigValue(token, aAttribId), CultureInfo.InvariantCulture);
            }
            if (FixedHeight == 0)
            {
                isFixed = false;
            }
            else
            {
                isFixed = true;
            }
        }

        /// <summary>
        /// Method AdjustSchedule
        /// This Method checks if fixed height schedule length is enabled inside 
        /// Material properties/Diagram tab and if it is enabled then adjust the
        /// diagramlines accordingly
        /// </summary>
        private void AdjustSchedule(int drawingSheetId, bool bRefresh)
        {
            // When fixed-length scheduling is off, the only possible effect is a view refresh, and
            // only when bRefresh is true.
            bool isFixed = false;
            this.IsFixedScheduleLength(ref isFixed);

            if (!isFixed)
            {
                if (bRefresh)
                {
                    this.RefreshScheduleView();
                }
                return;
            }

            // Fixed-length adjustments run inside BeginUpdate/EndUpdate, so diagram-line moves and
            // sheet changes are applied as one batch.
            this.BeginUpdate();
            //Get All the Explicitly Specified PageBreakLine Nos.
            int[] PageBreakLineNos = null;
            // A null array means the sheet has no explicit page breaks, and that decides which
            // AdjustDiagramLinesToFitInPage overload runs.
            this.GetAllExplicitPageBreakLineNos(drawingSheetId, ref PageBreakLineNos);

            // When Explicit PageBreaks are split, we need to sheet sheets along with
            // Adjusting Diagram Lines.
            if (PageBreakLineNos != null)
            {
                // With explicit page breaks, diagram lines are fitted page by page around those
                // breaks, using the configured lines per page.
                this.AdjustDiagramLinesToFitInPage(drawingSheetId, this.ConfigLinesPerPage, PageBreakLineNos);

                // In this branch sheets are added or removed and the view is refreshed right away,
                // and the same sheet check runs again after the if/else.
                this.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, this.ConfigLinesPerPage);
                this.RefreshScheduleView();
            }
            else if (isFixed)
            {
                this.AdjustDiagramLinesToFitInPage(drawingSheetId, this.ConfigLinesPerPage);
            }

            // This runs for both fixed-length branches and brings the number of schedule sheets in
            // line with the configured lines per page.
            this.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, this.ConfigLinesPerPage);
            this.EndUpdate();
        }
        /// <summary>
        /// This method returns the maximium OrderedLineNo from the ScheduleLines based on the filter option and the 
        /// filter sort column name and sort column value (Diameter,Size or length)
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="SortColumnName">column name of the sort column</param>
        /// <param name="SortColumnValue">value corresponding to the sort column(say 4 corresponding to the Diameter)</param>
        /// <param name="MaxOrderedLineNo"></param>
        public void GetMaximiumOrderedLineNoForSortColumnValues(int drawingSheetId, string SortColumnName, string SortColumnValue, ref ArrayList MaxOrderedLineNo)
        {
            // Despite the name, the method appends the OrderedLineNo of every matching locked line
            // to MaxOrderedLineNo and picks no maximum; the list is not cleared first and must not
            // be null.
            MaterialDataSet.SchedulePageViewDataTable theSchedulePageViewDataTable = MmDataSet.SchedulePageView;
            int columnIndex = -1;

            // TypeSize is not looked up as a column, so columnIndex stays at -1 and the value
            // compared is Type followed by BarSize. With no column name nothing is added.
            if ((SortColumnName != null) && (!SortColumnName.Equals("TypeSize")))
            {
                columnIndex = theSchedulePageViewDataTable.Columns.IndexOf(SortColumnName);
                if (columnIndex == -1)
                {
                    return;
                }
            }
            else if (SortColumnName == null)
            {
                return;
            }

            // Only locked lines of the sheet are examined.
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IsLockedLine='{1}'", drawingSheetId, true);

            var scheduleLineRows = MmDataSet.SchedulePageView.Select(filter);
            if (scheduleLineRows == null)
            {
                return;
            }

            foreach (MaterialDataSet.SchedulePageViewRow selectedRow in scheduleLineRows)
            {

                // For TypeSize the value is Type followed by BarSize, so Type T with BarSize 12
                // gives T12; any other column is read by index and compared through ToString with
                // SortColumnValue.
                object value = columnIndex == -1 ? selectedRow["Type"].ToString() + selectedRow["BarSize"] : selectedRow.ItemArray.GetValue(columnIndex);
                if (value.ToString() == SortColumnValue)
                {
                    MaxOrderedLineNo.Add(selectedRow.OrderedLineNo);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as a row later in the sheet order has LineType 1, and false when no
        /// later row does or there are no later rows.
        /// </summary>
        public bool IsAnybarsetLinePresentbelowthisLine(int drawingSheetId, int OrderedLineNo)
        {
            bool anyline = false;
            DataRow[] scheduleLineRows = null;
            // The filter takes every schedule line of the sheet ordered after the given line, in
            // any order; the loop does not depend on their order.
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo>'{1}'", drawingSheetId, OrderedLineNo);

            scheduleLineRows = MmDataSet.ScheduleLine.Select(filter);
            if (scheduleLineRows == null)
            {
                return false;
            }

            foreach (MaterialDataSet.ScheduleLineRow selectedRow in scheduleLineRows)
            {

                var lineType = selectedRow.LineType;
                // The assignment to false after this block does not change the result, because the
                // loop returns the flag only after the first match breaks or the loop ends.
                if (lineType == 1)
                {
                    anyline = true;
                    break;
                }

                anyline = false;
            }
            return anyline;
        }

        /// <summary>
        /// Acts only when locked issued lines are enabled and the sheet's format option selects
        /// automatic page breaks; it attaches a diagram to the line at OrderedLineNo and makes room
        /// for noOfLines new blank lines after it.
        /// </summary>
        public void RescheduleLinesWithPagebreakWhileAttachingDiagram(int drawingSheetId, int OrderedLineNo, int noOfLines, bool bIsDiagramLine)
        {
            if (this.IsLockedIssuedLinesEnabled())
            {
                string DrawingSheetNo = string.Empty;
                // When no sheet row matches the ID and job number, DrawingSheetNo stays empty and
                // is passed on as it is to GetScheduleFormatOption.
                MaterialDataSet.DrawingSheetRow sheetRows = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
                if (sheetRows != null)
                {
                    DrawingSheetNo = sheetRows.DrawingSheetNo;
                }

                string ScheduleFormatOption = string.Empty;
                this.GetScheduleFormatOption(DrawingSheetNo, ref ScheduleFormatOption);

                string PageBreakStatus = "";
                int StartIndex = -1, EndIndex = -1;

                // The option text carries the page-break mode between <AutoPB> and </AutoPB> tags,
                // and both tags must be present.
                StartIndex = ScheduleFormatOption.IndexOf("<AutoPB>");
                EndIndex = ScheduleFormatOption.IndexOf("</AutoPB>");
                if (StartIndex >= 0 && EndIndex >= 0)
                {
                    // Adding 8, the length of <AutoPB>, moves StartIndex to the first character of
                    // the value. In <AutoPB>Pagebreak</AutoPB>, start 0 becomes 8 and end is 17,
                    // so Substring(8, 9) yields Pagebreak.
                    StartIndex = StartIndex + 8;
                    if (ScheduleFormatOption.Substring(StartIndex, EndIndex - StartIndex).CompareTo("Pagebreak") == 0)
                    {
                        PageBreakStatus = "PageBreak";
                    }
                }

                // Any mode other than Pagebreak, or missing tags, makes the method do nothing.
                if (PageBreakStatus == "PageBreak")
                {
                    int targetLineOrderedLineNo = 0;
                    // Finds the first locked line at or after the given line; sorting by
                    // OrderedLineNo makes element 0 the nearest one.
                    string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo >='{1}' AND IsLockedLine='{2}'", drawingSheetId, OrderedLineNo, true);
                    string sortExpression = "OrderedLineNo";

                    var scheduleLineRows = MmDataSet.ScheduleLine.Select(filter, sortExpression);
                    if (scheduleLineRows != null && scheduleLineRows.Length != 0)
                    {
                        // targetLineOrderedLineNo keeps the value 0 when no locked line follows,
                        // and that value sends control to the else branch below.
                        targetLineOrderedLineNo = ((MaterialDataSet.ScheduleLineRow)scheduleLineRows[0]).OrderedLineNo;
                    }

                    int destLineOrderedLineNo = 0;
                    if (targetLineOrderedLineNo > 0)
                    {
                        // There must be more than noOfLines positions before the locked line. For
                        // example, with OrderedLineNo 10, noOfLines 2 and a locked line at 20, the
                        // test 20 > 12 passes; when it fails, nothing is changed.
                        if (targetLineOrderedLineNo > (OrderedLineNo + noOfLines))
                        {
                            // The line at OrderedLineNo must be unique on the sheet, or no diagram
                            // is attached and nothing is shifted.
                            string aFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo='{1}'", drawingSheetId, OrderedLineNo);

                            var theRows = MmDataSet.ScheduleLine.Select(aFilter);

                            // The diagram is attached first, using the line's LineNo, and the rows
                            // between it and the locked line are then reorganised.
                            if (theRows != null && theRows.Length == 1)
                            {
                                foreach (MaterialDataSet.ScheduleLineRow theRow in theRows)
                                {
                                    // AttachDiagram
                                    this.AttachDiagram(drawingSheetId, theRow.LineNo);
                                    // These are the sheet's rows as they stand after
                                    // AttachDiagram; row 0 supplies the JobNumber given to each
                                    // new blank line.
                                    MaterialDataSet.ScheduleLineDataTable schLineDataTable = MmDataSet.ScheduleLine;
                                    string filterString = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);

                                    var schLineRows = schLineDataTable.Select(filterString);

                                    if (schLineRows != null && schLineRows.Length != 0)
                                    {
                                        // The highest schedule line number is read after the
                                        // diagram has been attached; the new blank lines take
                                        // LineNo values just above it.
                                        int MaxScheduleLineNo = this._iMaxScheduleLineNo;
                                        int referenceLineNoOrderedLineNo = theRow.OrderedLineNo;
                                        string filterOrderedLine = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}' AND OrderedLineNo < '{2}'", drawingSheetId, (referenceLineNoOrderedLineNo + 1), targetLineOrderedLineNo);
                                        var schLineRowsfilteredByOrderLineNo = schLineDataTable.Select(filterOrderedLine, "OrderedLineNo");
                                        {
                                            int columnCount = 0;
                                            // columnCount counts the lines that are not barset,
                                            // diagram or pinned lines, so only the first three of
                                            // them are deleted.
                                            if (schLineRowsfilteredByOrderLineNo != null && schLineRowsfilteredByOrderLineNo.Length != 0)
                                            {
                                                for (int jj = 0; jj < schLineRowsfilteredByOrderLineNo.Length; jj++)
                                                {
                                                    MaterialDataSet.ScheduleLineRow theLineRow = (MaterialDataSet.ScheduleLineRow)schLineRowsfilteredByOrderLineNo[jj];
                                                    // Barset lines, diagram lines and pinned lines
                                                    // (PinnedLineNo other than -1) are kept and moved;
                                                    // every other line in the range is counted for
                                                    // deletion.
                                                    if (theLineRow.LineType == (int)MmEnumLineType.BarsetLine
                                                        || theLineRow.IsDiagramLine
                                                        || theLineRow.PinnedLineNo != -1)
                                                    {
                                                        if (theLineRow.OrderedLineNo < targetLineOrderedLineNo)
                                                        {
                                                            // A kept line moves down by noOfLines; in the
                                                            // example, a barset line at 15 moves to 17.
                                                            theLineRow.OrderedLineNo = theLineRow.OrderedLineNo + noOfLines;
                                                        }
                                                        else
                                                        {
                                                            int MaxOrderedLineNo = 0;
                                                            string maxOrderedLineNofilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND IsLockedLine='{1}'", drawingSheetId, true);
                                                            var maxOrderedLineNoRows = MmDataSet.ScheduleLine.Select(maxOrderedLineNofilter);

                                                            if (maxOrderedLineNoRows != null && maxOrderedLineNoRows.Length != 0)
                                                            {
                                                                foreach (MaterialDataSet.ScheduleLineRow SchLine in maxOrderedLineNoRows)
                                                                {
                                                                    //The OrderedLineNo of Last Secured Line.
                                                                    if (MaxOrderedLineNo < SchLine.OrderedLineNo)
                                                                    {
                                                                        MaxOrderedLineNo = SchLine.OrderedLineNo;
                                                                    }
                                                                }
                                                            }

                                                            string OrderedLineFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo='{1}'", drawingSheetId, MaxOrderedLineNo);
                                                            var OrderedLineRows = MmDataSet.ScheduleLine.Select(OrderedLineFilter);

                                                            if (OrderedLineRows != null && OrderedLineRows.Length != 0)
                                                            {
                                                                foreach (MaterialDataSet.ScheduleLineRow row in OrderedLineRows)
                                                                {
                                                                    if (IsAnyLineLocked(drawingSheetId, row.PageNo))
                                                                    {
                                                                        // Continue the Loop
                                                                    }
                                                                    else if (row.LineType != (int)MmEnumLineType.BarsetLine && row.IsDiagramLine != true && row.PinnedLineNo == -1)
                                                                    {
                                                                        theLineRow.OrderedLineNo = row.OrderedLineNo;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                return;
                                                            }

                                                            string referenceLinefilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'", drawingSheetId);

                                                            var schLinerows = MmDataSet.ScheduleLine.Select(referenceLinefilter);

                                                            if (schLinerows != null && schLinerows.Length != 0)
                                                            {
                                                                foreach (MaterialDataSet.ScheduleLineRow row in schLinerows)
                                                                {
                                                                    if (!IsAnyLineLocked(drawingSheetId, row.PageNo))
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            string SortOrder = "";
                                                            this.GetFormattedSortOrder(drawingSheetId, ref SortOrder);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Up to three blank-type lines in the range are
                                                        // deleted, and later ones stay where they are.
                                                        columnCount = columnCount + 1;
                                                        if (columnCount <= 3)
                                                        {
                                                            theLineRow.Delete();
                                                        }
                                                    }
                                                }
                                            }

                                            // Adds noOfLines blank lines just after the reference
                                            // line. In the example they get OrderedLineNo 11 and
                                            // 12, and LineNo max+1 and max+2.
                                            for (int ii = 0; ii < noOfLines; ii++)
                                            {
                                                int theOrderedLineNo = (OrderedLineNo + 1 + ii);
                                                int theMaxLineNo = (MaxScheduleLineNo + 1 + ii);

                                                int thePageNo = CalculatePageNo((OrderedLineNo + ii + 1), drawingSheetId);

                                                // Each new row is an unlocked blank line with empty
                                                // output text, no pin (-1) and no diagram type;
                                                // IsDiagramLine is copied from bIsDiagramLine.
                                                schLineDataTable.AddScheduleLineRow(
                                                    drawingSheetId,					//DrawingSheetId
                                                    bIsDiagramLine,					//IsDiagramLine
                                                    false,							//IsLockedLine
                                                    ((MaterialDataSet.ScheduleLineRow)schLineRows[0]).JobNumber, //JobNumber
                                                    theMaxLineNo,					//LineNo
                                                    Convert.ToByte(MmEnumLineType.BlankLine),	//LineType. BlankLine
                                                    "",		//OutputString
                                                    theOrderedLineNo,				//OrderedLineNo
                                                    thePageNo,						//PageNo
                                                    -1,				//Pinned line number
                                                    Convert.ToByte(MmEnumDiagramOption.NONEWANDIDENTICAL),//Smart barList flag(s)
                                                    Convert.ToByte(MmEnumDiagramType.NoType));	//Diagramtype
                                            }

                                            // The counter grows by the number of rows added, so
                                            // the next line created on this sheet gets a LineNo
                                            // above all of them.
                                            this._iMaxScheduleLineNo += noOfLines;
                                            // While a batch update is running, the ScheduleLine
                                            // table is not written here; the write is left to the
                                            // code that ends the batch.
                                            if (!IsUpdateInAction)
                                            {
                                                MmDataSet.UpdateScheduleLineTable();
                                            }
                                        }
                                    }
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        //this route of code is for targetLineOrderedLineNo = 0 ; Meaning there is no locked line below this schedule line

                        //First, reOrder every other lines
                        MaterialDataSet.ScheduleLineDataTable schLineDataTable = MmDataSet.ScheduleLine;
                        // This branch handles the case with no locked line at or after
                        // OrderedLineNo, so only lines on the diagram line's own page are moved.
                        string referenceLinefilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);

                        var schLinerows = schLineDataTable.Select(referenceLinefilter);
                        if (schLinerows != null && schLinerows.Length != 0)
                        {
                            // Unlike the branch above, the maximum line number is taken before
                            // AttachDiagram runs.
                            int MaxScheduleLineNo = this._iMaxScheduleLineNo;

                            int diagramLinePageNo = 0;

                            // When there is not exactly one line at OrderedLineNo, no diagram is
                            // attached and diagramLinePageNo stays 0, so the page filter below
                            // looks at page 0.
                            string OrderedLineFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo='{1}'", drawingSheetId, OrderedLineNo);
                            var OrderedLineRows = MmDataSet.ScheduleLine.Select(OrderedLineFilter);
                            if (OrderedLineRows != null && OrderedLineRows.Length == 1)
                            {
                                foreach (MaterialDataSet.ScheduleLineRow OrderedLineRow in OrderedLineRows)
                                {
                                    // AttachDiagram
                                    this.AttachDiagram(drawingSheetId, OrderedLineRow.LineNo);

                                    // The page of the line that receives the diagram bounds the
                                    // lines that are shifted or deleted below.
                                    diagramLinePageNo = OrderedLineRow.PageNo;
                                }
                            }

                            // Lines after the diagram line on the same page are selected, without
                            // sorting; lines on later pages keep their positions.
                            string targetLinefilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND OrderedLineNo>'{1}' AND PageNo='{2}'", drawingSheetId, OrderedLineNo, diagramLinePageNo);
                            var targetLinerows = MmDataSet.ScheduleLine.Select(targetLinefilter);
                            if (targetLinerows != null && targetLinerows.Length != 0)
                            {
                                foreach (MaterialDataSet.ScheduleLineRow targetLinerow in targetLinerows)
                                {
                                    // Blank-type lines (not barset, not pinned, not diagram) are
                                    // counted, and the first three found are deleted.
                                    if (targetLinerow.LineType != (int)MmEnumLineType.BarsetLine && targetLinerow.PinnedLineNo == -1 && !targetLinerow.IsDiagramLine)
                                    {
                                        destLineOrderedLineNo++;
                                        if (destLineOrderedLineNo <= 3)
                                        {
                                            targetLinerow.Delete();
                                        }
                                    }
                                    else
                                    {
                                        // Barset, pinned and diagram lines on the page move down
                                        // by noOfLines to free the positions taken by the new
                                        // blank lines.
                                        targetLinerow.OrderedLineNo = targetLinerow.OrderedLineNo + noOfLines;
                                    }
                                }
                            }

                            // The blank lines are created in the same way as in the locked-line
                            // branch: ordered positions OrderedLineNo+1 onward, and LineNo above
                            // the remembered maximum.
                            for (int ii = 0; ii < noOfLines; ii++)
                            {
                                int theOrderedLineNo = (OrderedLineNo + 1 + ii);
                                int theMaxLineNo = (MaxScheduleLineNo + 1 + ii);

                                int thePageNo = CalculatePageNo((OrderedLineNo + ii + 1), drawingSheetId);

                                schLineDataTable.AddScheduleLineRow(
                                    drawingSheetId,					//DrawingSheetId
                                    bIsDiagramLine,					//IsDiagramLine
                                    false,							//IsLockedLine
                                    ((MaterialDataSet.ScheduleLineRow)schLinerows[0]).JobNumber, //JobNumber
                                    theMaxLineNo,					//LineNo
                                    Convert.ToByte(MmEnumLineType.BlankLine),	//LineType. BlankLine
                                    "",		//OutputString
                                    theOrderedLineNo,				//OrderedLineNo
                                    thePageNo,						//PageNo
                                    -1,				//Pinned line number
                                    Convert.ToByte(MmEnumDiagramOption.NONEWANDIDENTICAL),	//Smart barList flag(s)
                                    Convert.ToByte(MmEnumDiagramType.NoType));//diagramtype
                            }

                            // The counter and the conditional table write follow the same rule as
                            // in the locked-line branch.
                            this._iMaxScheduleLineNo += noOfLines;
                            if (!IsUpdateInAction)
                            {
                                MmDataSet.UpdateScheduleLineTable();
                            }
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            return;
        }

        /// <summary>
        /// Method GetSegregateWithOption
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <returns></returns>
        public bool GetSegregateWithOption(int drawingSheetId)
        {
            // Returns true only when the sheet's schedule format option holds Pagebreak between
            // <AutoPB> and </AutoPB>; missing tags or any other value give false.
            bool isPageBreak = false;
            string DrawingSheetNo = string.Empty;
            // The sheet is looked up by ID with the fixed job number; if it is not found, the
            // empty sheet number is still passed to GetScheduleFormatOption.
            MaterialDataSet.DrawingSheetRow sheetRows = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (sheetRows != null)
            {
                DrawingSheetNo = sheetRows.DrawingSheetNo;
            }

            string ScheduleFormatOption = string.Empty;
            this.GetScheduleFormatOption(DrawingSheetNo, ref ScheduleFormatOption);

            int StartIndex = -1, EndIndex = -1;

            StartIndex = ScheduleFormatOption.IndexOf("<AutoPB>");
            EndIndex = ScheduleFormatOption.IndexOf("</AutoPB>");
            if (StartIndex >= 0 && EndIndex >= 0)
            {
                // 8 is the length of <AutoPB>, so the substring read is the text between the
                // opening and closing tags.
                StartIndex = StartIndex + 8;
                if (ScheduleFormatOption.Substring(StartIndex, EndIndex - StartIndex).CompareTo("Pagebreak") == 0)
                {
                    isPageBreak = true;
                }
            }
            return isPageBreak;
        }

        /// <summary>
        /// From the rows passed in, it takes the line numbers of the first and last rows, reads the
        /// matching ScheduleLine rows, and puts the values of the first and last of those into
        /// orderedLineNos.
        /// </summary>
        public void GetFirstandLastScheduleLineNo(DataRow[] schLinebarsetRows, ref ArrayList orderedLineNos)
        {
            if (schLinebarsetRows == null)
            {
                return;
            }

            // An empty array leaves orderedLineNos as the caller passed it; otherwise the list is
            // replaced by a new one.
            if (schLinebarsetRows.Length >= 1)
            {
                ArrayList scheduleLineNos = new ArrayList(schLinebarsetRows.Length);
                for (int schCounter = 0; schCounter < schLinebarsetRows.Length; schCounter++)
                {
                    // Only the first and last rows supply values; with a single row, index 0 meets
                    // both tests and is added once.
                    if (schCounter == 0 || schCounter == schLinebarsetRows.Length - 1)
                    {
                        // Column 9 of each row gives the values used as LineNo in the filter
                        // below.
                        scheduleLineNos.Add(schLinebarsetRows[schCounter].ItemArray[9]);
                    }
                }

                // The caller's list is replaced, not appended to, so earlier contents are dropped.
                orderedLineNos = new ArrayList(scheduleLineNos.Count);
                if (scheduleLineNos.Count >= 1)
                {
                    // This builds a filter such as "DrawingSheetId = 2 AND LineNo IN (12,40)" from
                    // the rows' sheet and the collected line numbers.
                    string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = {0} AND LineNo IN (", schLinebarsetRows[0]["DrawingSheetId"]);
                    // Each collected value is followed by a comma, and the last comma is trimmed
                    // below before the list is closed.
                    for (int kCounter = 0; kCounter < scheduleLineNos.Count; kCounter++)
                    {
                        filter += string.Format(CultureInfo.InvariantCulture, "{0},", scheduleLineNos[kCounter]);
                    }

                    filter = filter.TrimEnd(",".ToCharArray());
                    filter += ")";

                    // The selection is not sorted, so first and last here mean the first and last
                    // rows that Select returns.
                    var scheduleLineRows = MmDataSet.ScheduleLine.Select(filter);
                    if (scheduleLineRows != null && scheduleLineRows.Length != 0)
                    {
                        for (int jCounter = 0; jCounter < scheduleLineRows.Length; jCounter++)
                        {
                            // Column 7 of the first and last matched ScheduleLine rows is added; a
                            // single match adds one value and no match adds none.
                            if (jCounter == 0 || jCounter == (scheduleLineRows.Length - 1))
                            {
                                orderedLineNos.Add(scheduleLineRows[jCounter].ItemArray[7]);
                            }
                        }
                    }
                }
            }
        }
    }
}
