namespace MaterialManager.DataManager
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;

    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Drawings related methods

        /// <summary>
        /// Event raised when a Barset is attached to a Drawing Sheet.
        /// This method keeps the record of Barset and Drawing Sheet together in the backend database.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="drawingSheetId">Integer representing Drawing Sheet Identifier.</param> 
        public void AttachToDrawingSheetByDrawingSheetNo(string barsetId, int drawingSheetId)
        {
            // get Barset
            MmBarset barset = new MmBarset();

            // Drawing Sheet must be present
            if (MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber) == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheet with Id {0} is not found." +
                    "Barset {1} can not be assigned to the same.",
                    drawingSheetId, barsetId));
            }
            // Barset must be present
            try
            {
                GetBarset(barsetId, ref barset);
            }
            catch (MmException)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                    "Barset {0} is not found." +
                    "It can not be assigned to the DrawingSheet with ID {1}.",
                    barsetId, drawingSheetId));
            }

            // delete old details
            DeleteBarset(barsetId, false);

            // assign Drawing
            barset.DrawingSheetId = drawingSheetId;

            // Unlock/Unstrike a Barset when attached to Drawing.
            barset.IsLocked = false;
            barset.IsStriked = false;

            // Unlock/Unstrike the Tapered Barset rows related to the 
            // Barset as well when attached to a Drawing

            string TaperedBarsetLockFilter = string.Format(CultureInfo.InvariantCulture,
                                            "BarsetId='{0}' AND IsStriked='{1}'",
                                            DoubleQuotes(barsetId), false);
            // Only tapered rows that are not struck are passed on, with their barmarks and
            // quantities in matching array order.
            DataRow[] TaperedBarsetLockRows = MmDataSet.TaperedBarset.Select(TaperedBarsetLockFilter);

            if (TaperedBarsetLockRows != null && TaperedBarsetLockRows.Length != 0)
            {
                string[] barmarkArr = new string[TaperedBarsetLockRows.Length];
                int[] qtyArr = new int[TaperedBarsetLockRows.Length];

                int cnt = 0;
                foreach (MaterialDataSet.TaperedBarsetRow row in TaperedBarsetLockRows)
                {
                    qtyArr[cnt] = row.Quantity;
                    // The counter moves forward only after both arrays have been filled at the
                    // same index.
                    barmarkArr[cnt++] = row.Barmark;
                }
                // update the record.
                UpdateBarset(ref barsetId, barset, true, barmarkArr, qtyArr);
            }
        }

        /// <summary>
        /// Event raised when a Barset is deattached from a Drawing Sheet.
        /// This method deletes the record of Barset and Drawing Sheet
        /// from the backend database.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        public void DetachFromDrawingSheet(string barsetId)
        {
            // get Barset
            MmBarset barset = new MmBarset();
            try
            {
                GetBarset(barsetId, ref barset);
            }
            catch (MmException)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                    "Barset {0} is not found." +
                    "It can not be assigned to the DrawingSheet \"{1}\".",
                    barsetId, "UNASSIGNED"));
            }

            DeleteBarset(barsetId, false);

            // assign Drawing as UNASSIGNED
            int drawingSheetId = 0;
            string drawingSheetFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetNo='{0}' AND JobNumber='{1}'", "UNASSIGNED",
                Constants.StrJobNumber);
            DataRow[] rows = MmDataSet.DrawingSheet.Select(drawingSheetFilter);
            if (rows != null && rows.Length != 0)
            {
                drawingSheetId = ((MaterialDataSet.DrawingSheetRow)rows[0]).DrawingSheetId;
            }
            barset.DrawingSheetId = drawingSheetId;

            // Unlock/Unstrike a Barset when detached from Drawing.
            barset.IsLocked = false;
            barset.IsStriked = false;

            // Unlock/Unstrike the Tapered Barset rows related to the 
            // Barset as well when detached from a Drawing

            string TaperedBarsetLockFilter = string.Format(CultureInfo.InvariantCulture,
                                            "BarsetId='{0}' AND IsStriked='{1}'",
                                            DoubleQuotes(barsetId), false);
            DataRow[] TaperedBarsetLockRows = MmDataSet.TaperedBarset.Select(TaperedBarsetLockFilter);

            if (TaperedBarsetLockRows != null && TaperedBarsetLockRows.Length != 0)
            {
                string[] barmarkArr = new string[TaperedBarsetLockRows.Length];
                int[] qtyArr = new int[TaperedBarsetLockRows.Length];
                int cnt = 0;
                foreach (MaterialDataSet.TaperedBarsetRow row in TaperedBarsetLockRows)
                {
                    qtyArr[cnt] = row.Quantity;
                    barmarkArr[cnt++] = row.Barmark;
                }
                // update the record.
                UpdateBarset(ref barsetId, barset, true, barmarkArr, qtyArr);
            }
        }

        /// <summary>
        /// Method to check whether a Barset is attached to 
        /// a Drawing Sheet or not.        
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <returns></returns>
        public bool IsAttachedWithDrawingSheet(string barsetId, ref MmDrawingSheet drawingSheet)
        {
            return false;
        }


        /// <summary>
        /// Gets the drawing sheet data of the attached barset
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="drawingSheet">Drawing Sheet data of the attached barset</param> 
        public void GetDrawingSheetOfBarset(string barsetId, ref MmDrawingSheet drawingSheet)
        {
        }
        #endregion

        #region Release related methods

        /// <summary>
        /// Event raised when a Barset is attached to a Release.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="release">Release class object representing release.</param> 
        public void AttachToRelease(string barsetId, int Quantity, MmMaterialRelease release)
        {
        }

        /// <summary>
        /// Event raised when a Barset is attached to a Release.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="releaseId">ReleaseNo representing release.</param> 
        public void AttachToReleaseByReleaseNo(string barsetId, int Quantity, int releaseId)
        {
        }

        /// <summary>
        /// Event raised when a Barset is deattached from a release.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        public void DetachFromRelease(string barsetId, int Quantity)
        {
        }

        /// <summary>
        /// Method to check whether a Barset is attached to a Release.        
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <returns></returns>
        public bool IsAttachedWithRelease(string barsetId, ref MmMaterialRelease release)
        {
            return false;
        }


        /// <summary>
        /// Gets the release data of the attached barset
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="release">Release data of the attached barset</param> 
        public void GetReleaseOfBarset(string barsetId, ref MmMaterialRelease release)
        {
        }
        #endregion

        #region Members related methods

        /// <summary>
        /// Event raised when a Barset is attached to a Member.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="member">Member class object representing member.</param> 
        public void AttachToMember(string barsetId, MmMember member)
        {
        }

        /// <summary>
        /// Event raised when a Barset is attached to a Member.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="memberId">Integer MemberId representing member.</param> 
        public void AttachToMemberById(string barsetId, int memberId)
        {
        }

        /// <summary>
        /// Event raised when a Barset is deattached from a member.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        public void DetachFromMember(string barsetId)
        {
        }

        /// <summary>
        /// Method to check whether a Barset is attached to a Member.        
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <returns></returns>
        public bool IsAttachedWithMember(string barsetId, ref MmMember member)
        {
            return false;
        }


        /// <summary>
        /// Gets the member data of the attached barset
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <param name="member">Member data of the attached barset</param> 
        public void GetMemberOfBarset(string barsetId, ref MmMember member)
        {
        }

        /// <summary>
        /// Checks whether the member is having Tapered Barsets or not.
        /// This method is used to check whether "Set Tapered Barsets" should be 
        /// enabled for a selected tapered member or not.
        /// </summary>
        /// <param name="barsetId">String representing Barset Identifier.</param> 
        /// <returns>True if tapered barsets are there, False if tapered barsets are not there.</returns>
        public bool IsMemberOfTaperedRange(string barsetId)
        {
            return false;
        }
        #endregion

        #region Barset related methods

        /// <summary>
        /// Method to check whether a Barset is striked or not.
        /// </summary>
        /// <param name="barsetId">BarsetId of a Barset.</param> 
        /// <returns>True if a Barset is striked, 
        ///          False if a Barset is not striked.</returns>        
        public bool IsBarsetStriked(string barsetId)
        {
            return false;
        }

        /// <summary>
        /// Method to check whether a Barset is locked or not.
        /// </summary>
        /// <param name="barsetId">BarsetId of a Barset.</param> 
        /// <returns>True if a Barset is locked, 
        ///          False if a Barset is not locked.</returns>        
        public bool IsBarsetLocked(string barsetId)
        {
            return false;
        }
        /// <summary>
        /// Method to retrieve a Reason for Locking a Barset.
        /// </summary>
        /// <param name="barsetId">BarsetId of a Barset.</param> 
        /// <param name="reason">Reason for Locking the Barset if locked.</param> 
        public void GetBarsetLockedReason(string barsetId, ref string reason)
        {
        }

        /// <summary>
        /// Method to get Next Id from the Database. This is used to generate
        /// a new number for the coresponding table.
        /// </summary>
        /// <param name="fieldName">String representing the Field Names
        /// whose id needs to be read.</param>
        public long GetNextId(string fieldName)
        {
            // initialize to 0    
            long nextId = 0;

            MaterialDataSet.NextIdRow row = MmDataSet.NextId.FindByProjectId("2000");

            if (row != null)
            {
                // The stored value is returned without being incremented. SetNextId must be called
                // after it is used, so that 17 is returned and the stored value then becomes 18.
                nextId = int.Parse(row[fieldName].ToString(), CultureInfo.InvariantCulture);
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                                       "No next id is available for column {0}", fieldName));
            }

            return nextId;
        }


        /// <summary>
        /// Method to set Next Id in the Database. This is used to generate
        /// a new number for the coresponding table.
        /// </summary>
        /// <param name="fieldName">String representing the Field Names
        /// whose id needs to be set.</param>
        public void SetNextId(string fieldName)
        {
            MaterialDataSet.NextIdRow row = MmDataSet.NextId.FindByProjectId("2000");

            if (row != null)
            {
                // increment the next id function in the NextId Table.
                long nextId = Convert.ToInt32(row[fieldName], CultureInfo.InvariantCulture);
                // The increment is written back into the row, and it is saved right away unless a
                // batch update is running.
                row[fieldName] = ++nextId;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,
                                  "Next id can not be updated for column {0}", fieldName));
            }
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateNextIdTable();
            }
        }

        #endregion

        #region Schedule Page methods

        #region Combine Barsets Methods
        /// <summary>
        /// Combines the Barsets.This sets the Member also to Non-tapered if 
        /// the Tapered barsets were not attached previously to the Barsets.
        /// Handles the Diagram line creation and row deletion. If there are
        /// more than one rows with diagram selected, it deletes the rest diagram rows
        /// @param DrawingSheetId
        /// @param LineNo
        /// @param LineNosToBeCombined
        /// </summary>
        public void CombineBarsets(int drawingSheetId,
            int lineNo, int[] lineNosToBeCombined)
        {
            // no line was selected to be combined - return.
            if (lineNosToBeCombined == null || lineNosToBeCombined.Length == 0)
            {
                return;
            }

            MaterialDataSet.ScheduleLineBarsetDataTable schLineBarsetDataTable = MmDataSet.ScheduleLineBarset;
            MaterialDataSet.ScheduleLineDataTable schLineDataTable = MmDataSet.ScheduleLine;
            bool hasDiagram = false;

            MaterialDataSet.ScheduleLineBarsetRow actBarsetRow = null;
            MaterialDataSet.ScheduleLineRow actLineRow = null;

            // get the Actual ScheduleLineBarset Row
            string barsetFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND LineNo = '{1}'", drawingSheetId, lineNo);

            DataRow[] dr = schLineBarsetDataTable.Select(barsetFilter);
            if (dr != null && dr.Length != 0)
            {
                actBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)dr[0];
            }

            // get the Actual ScheduleLine Row
            actLineRow = schLineDataTable.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId,
                Constants.StrJobNumber, lineNo);

            if (actLineRow != null)
            {
                if (actLineRow.IsDiagramLine)
                {
                    hasDiagram = true;
                }

                // Set combined type
                actLineRow.LineType = (byte)(actLineRow.LineType | 2);
            }

            string barsetIdsFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND LineNo IN (", drawingSheetId);

            for (int i = 0; i < lineNosToBeCombined.Length; i++)
                barsetIdsFilter += string.Format(CultureInfo.InvariantCulture, "{0},",
                    lineNosToBeCombined[i]);

            // The loop leaves a trailing comma, so lines 3 and 5 first give "LineNo IN (3,5," and
            // end as "LineNo IN (3,5)". The early return guarantees the list is never empty.
            barsetIdsFilter = barsetIdsFilter.TrimEnd(",".ToCharArray());
            barsetIdsFilter += ")";

            DataRow[] lbRows = schLineBarsetDataTable.Select(barsetIdsFilter);
            if (lbRows != null && lbRows.Length != 0)
            {
                for (int i = 0; i < lbRows.Length; i++)
                {
                    MaterialDataSet.ScheduleLineBarsetRow row = (MaterialDataSet.ScheduleLineBarsetRow)lbRows[i];
                    // Merged barsets take the anchor's LineNo and SheetNo, so they are listed
                    // under the anchor's schedule line.
                    row.LineNo = actBarsetRow.LineNo;
                    row.SheetNo = actBarsetRow.SheetNo;
                }
            }

            DataRow[] bsRows = MmDataSet.Barset.Select(barsetIdsFilter);
            if (bsRows != null && bsRows.Length != 0)
            {
                for (int i = 0; i < bsRows.Length; i++)
                {
                    MaterialDataSet.BarsetRow row = (MaterialDataSet.BarsetRow)bsRows[i];
                    row.LineNo = actBarsetRow.LineNo;
                    row.SheetNo = actBarsetRow.SheetNo;
                }
            }

            if (!hasDiagram)
            {
                DataRow[] selLineRows = schLineDataTable.Select(barsetIdsFilter);
                if (selLineRows != null && selLineRows.Length != 0)
                {
                    for (int i = 0; i < selLineRows.Length; i++)
                    {
                        MaterialDataSet.ScheduleLineRow row = (MaterialDataSet.ScheduleLineRow)selLineRows[i];
                        if (row.IsDiagramLine)
                        {
                            hasDiagram = true;
                            break;
                        }
                    }
                }
            }

            // Final Deletion from Schedule Line Table
            DataRow[] slRows = schLineDataTable.Select(barsetIdsFilter);
            if (slRows != null && slRows.Length != 0)
            {
                for (int i = 0; i < slRows.Length; i++)
                {
                    MaterialDataSet.ScheduleLineRow row = (MaterialDataSet.ScheduleLineRow)slRows[i];
                    // Diagram lines belonging to a merged line are cleared while its row still
                    // exists, because DeleteAttachedDiagramLines finds the row by its key.
                    if (row.IsDiagramLine)
                    {
                        this.DeleteAttachedDiagramLines(drawingSheetId, row.LineNo);
                    }
                    row.Delete();
                }
            }

            // Shift the lines up by 1
            string orderedLineNoFilter =
                string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'",
                drawingSheetId, actLineRow.OrderedLineNo);

            // The sort by OrderedLineNo keeps the relative order of the remaining lines while they
            // are packed.
            DataRow[] oLineNoRows = schLineDataTable.Select(orderedLineNoFilter, "OrderedLineNo");
            if (oLineNoRows != null && oLineNoRows.Length != 0)
            {
                for (int j = 0; j < oLineNoRows.Length; j++)
                {
                    MaterialDataSet.ScheduleLineRow sRow = (MaterialDataSet.ScheduleLineRow)oLineNoRows[j];
                    // Lines after the anchor are renumbered to follow it without gaps, which
                    // closes the holes left by deleted rows. For example, with the anchor at 10,
                    // rows at 12, 15 and 16 become 11, 12 and 13. Each page number is then
                    // recomputed because lines can move onto an earlier page.
                    sRow.OrderedLineNo = actLineRow.OrderedLineNo + j + 1;
                    int pageNo = CalculatePageNo(sRow.OrderedLineNo, drawingSheetId);
                    sRow.PageNo = pageNo;
                }
            }

            // Add Diagram Lines
            if (hasDiagram && !actLineRow.IsDiagramLine)
            {
                AttachDiagram(drawingSheetId, actLineRow.LineNo);

                //Insert blank lines
                InsertBlankLine(drawingSheetId, actLineRow.OrderedLineNo + 1,
                    3, true);
            }

            // While IsUpdateInAction is set, as between BeginUpdate and EndUpdate, saving is left
            // to the batch so that each combine does not save on its own.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateScheduleLineBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Combines the tapered barsets.This requires that the Member should have 
        /// tapered barsets already attached and there should be more than 1 
        /// tapered barset row attached in the idshape.Handles the Diagram line 
        /// creation and row deletion. If there are more than one rows with diagram 
        /// selected,it deletes the rest diagram rows
        /// @param DrawingSheetId
        /// @param LineNo
        /// @param LineNosToBeCombined
        /// </summary>
        public void CombineTaperedBarsets(int drawingSheetId,
            int lineNo, int[] lineNosToBeCombined)
        {
            // no line was selected to be combined - return.
            if (lineNosToBeCombined == null || lineNosToBeCombined.Length == 0)
            {
                return;
            }

            MaterialDataSet.TaperedBarsetDataTable taperedBarsetDataTable = MmDataSet.TaperedBarset;
            MaterialDataSet.ScheduleLineDataTable schLineDataTable = MmDataSet.ScheduleLine;
            bool hasDiagram = false;

            MaterialDataSet.TaperedBarsetRow actBarsetRow = null;
            MaterialDataSet.ScheduleLineRow actLineRow = null;
            // get the Actual TaperedBarset Row
            string barsetFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND LineNo = '{1}'", drawingSheetId, lineNo);

            DataRow[] dr = taperedBarsetDataTable.Select(barsetFilter);
            if (dr != null && dr.Length != 0)
            {
                actBarsetRow = (MaterialDataSet.TaperedBarsetRow)dr[0];
            }

            // get the Actual ScheduleLine Row
            actLineRow = schLineDataTable.
                    FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, 
                    Constants.StrJobNumber, lineNo);

            if (actLineRow != null)
            {
                if (actLineRow.IsDiagramLine)
                {
                    hasDiagram = true;
                }

                // Set combined type
                actLineRow.LineType = (byte)(actLineRow.LineType | 2);
            }

            string barsetIdsFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND LineNo IN (", drawingSheetId);

            for (int i = 0; i < lineNosToBeCombined.Length; i++)
                barsetIdsFilter += string.Format(CultureInfo.InvariantCulture,
                    "{0},", lineNosToBeCombined[i]);

            barsetIdsFilter = barsetIdsFilter.TrimEnd(",".ToCharArray());
            barsetIdsFilter += ")";

            DataRow[] barsetRows = taperedBarsetDataTable.Select(barsetIdsFilter);
            if (barsetRows != null && barsetRows.Length != 0)
            {
                for (int i = 0; i < barsetRows.Length; i++)
                {
                    MaterialDataSet.TaperedBarsetRow row = (MaterialDataSet.TaperedBarsetRow)barsetRows[i];
                    // Tapered rows take both the anchor's LineNo and its BarsetLineNo, so they
                    // stay linked to the merged parent barset line.
                    row.LineNo = actBarsetRow.LineNo;
                    row.BarsetLineNo = actBarsetRow.BarsetLineNo;
                }
            }

            if (!hasDiagram)
            {
                DataRow[] selLineRows = schLineDataTable.Select(barsetIdsFilter);
                if (selLineRows != null && selLineRows.Length != 0)
                {
                    for (int i = 0; i < selLineRows.Length; i++)
                    {
                        MaterialDataSet.ScheduleLineRow row = (MaterialDataSet.ScheduleLineRow)selLineRows[i];
                        if (row.IsDiagramLine)
                        {
                            hasDiagram = true;
                            break;
                        }
                    }
                }
            }

            // Final Deletion from Schedule Line Table
            DataRow[] slRows = schLineDataTable.Select(barsetIdsFilter);
            if (slRows != null && slRows.Length != 0)
            {
                for (int i = 0; i < slRows.Length; i++)
                {
                    MaterialDataSet.ScheduleLineRow row = (MaterialDataSet.ScheduleLineRow)slRows[i];
                    if (row.IsDiagramLine)
                    {
                        this.DeleteAttachedDiagramLines(drawingSheetId, row.LineNo);
                    }
                    row.Delete();
                }
            }

            // Shift the lines up by 1
            string orderedLineNoFilter =
                string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}' AND OrderedLineNo > '{1}'",
                drawingSheetId, actLineRow.OrderedLineNo);

            DataRow[] oLineNoRows = schLineDataTable.Select(orderedLineNoFilter, "OrderedLineNo");
            if (oLineNoRows != null && oLineNoRows.Length != 0)
            {
                for (int j = 0; j < oLineNoRows.Length; j++)
                {
                    MaterialDataSet.ScheduleLineRow sRow = (MaterialDataSet.ScheduleLineRow)oLineNoRows[j];
                    sRow.OrderedLineNo = actLineRow.OrderedLineNo+ j + 1;
                    int pageNo = CalculatePageNo(sRow.OrderedLineNo, drawingSheetId);
                    sRow.PageNo = pageNo;
                }
            }

            // Add Diagram Lines
            if (hasDiagram && !actLineRow.IsDiagramLine)
            {
                // This has the same diagram handling as CombineBarsets. The diagram and its three
                // reserved lines follow the anchor.
                AttachDiagram(drawingSheetId, actLineRow.LineNo);

                //Insert blank lines
                InsertBlankLine(drawingSheetId, actLineRow.OrderedLineNo + 1,
                    3, true);
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateBarsetTable();
                MmDataSet.UpdateTaperedBarsetTable();
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Combines the barsets and the tapered barsets.This combines the
        /// barsets first and then combines tapered barsets taking the tapered 
        /// barset sequence into account.e.g. say Barset line nos 1,3,5 need to
        /// be combined to 1.Then tapered Barset 1 of 3 will be combined with 
        /// tapered barset 1 of 1. similar thing for other tapered barsets are done.
        /// Ideally this call can be made if all the selected barsets are main
        /// tapered barsets.
        /// @param DrawingSheetId
        /// @param LineNo
        /// @param LineNosToBeCombined
        /// </summary>
        public void CombineByMainTaperedBarsets(int drawingSheetId, int lineNo, int[] lineNosToBeCombined)
        {
            // no line was selected to be combined - return.
            if (lineNosToBeCombined == null || lineNosToBeCombined.Length == 0)
            {
                return;
            }

            // Select and validate the selected rows in schedule line barset table
            ArrayList barsetRows = new ArrayList();
            int actualRowTaperRows = -1;

            // Pass 0 checks the anchor line, and passes 1 and up check the lines to merge, so the
            // loop runs one more time than the array length.
            for (int i = 0; i < lineNosToBeCombined.Length + 1; i++)
            {
                MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = null;
                int lineNoOfRow = 0;

                if (i == 0)
                {
                    lineNoOfRow = lineNo;
                }
                else
                {
                    lineNoOfRow = lineNosToBeCombined[i - 1];
                }
                string barsetFilter = string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId='{0}' AND LineNo='{1}'",
                    drawingSheetId, lineNoOfRow);

                DataRow[] selrows = MmDataSet.ScheduleLineBarset.Select(barsetFilter);
                if (selrows != null && selrows.Length != 0)
                {
                    scheduleLineBarsetRow = (MaterialDataSet.ScheduleLineBarsetRow)selrows[0];
                    // Select the Tapered Barset takig into account the 
                    // uniqueness to do further tests
                    string taperedBarsetFilter = string.Format(CultureInfo.InvariantCulture,
                        "DrawingSheetId='{0}' AND BarsetLineNo='{1}' AND BarsetId='{2}'",
                        drawingSheetId, scheduleLineBarsetRow.LineNo,
                        DoubleQuotes(scheduleLineBarsetRow.BarsetId));

                    DataRow[] rows = MmDataSet.TaperedBarset.Select(taperedBarsetFilter);
                    if (rows == null)
                    {
                        return;
                    }
                    else if (rows.Length < 0)
                    {
                        return;
                    }
                    else if (i == 0)
                    {
                        // The anchor's count of tapered rows becomes the reference count. Any
                        // merged line with a different count stops the method before any data has
                        // changed.
                        actualRowTaperRows = rows.Length; // count the no of rows for actual row
                    }
                    else if (actualRowTaperRows != rows.Length)
                    {
                        // countwise different so a return
                        return;
                    }

                    barsetRows.Add(scheduleLineBarsetRow);
                }
            }
            if (barsetRows.Count <= 0)
            {
                return;
            }
            else
            {
                // There is one slot per TaperedId, holding the anchor's tapered line for that
                // position.
                int[] actualRowNo = new int[actualRowTaperRows];
                int[][] LineNosToBeCombined = new int[actualRowTaperRows][];

                // Initialising the line nos specifying hierarchy of lines to be combined.
                for (int i = 0; i < actualRowTaperRows; i++)
                {
                    string barmark = string.Empty;
                    // The anchor is at index 0 of barsetRows, so each list holds Count - 1 lines
                    // and is filled at j - 1.
                    LineNosToBeCombined[i] = new int[barsetRows.Count - 1];

                    for (int j = 0; j < barsetRows.Count; j++)
                    {
                        MaterialDataSet.ScheduleLineBarsetRow barRow =
                            (MaterialDataSet.ScheduleLineBarsetRow)barsetRows[j];

                        // TaperedId i + 1 pairs the tapered rows by position. Tapered row 1 of
                        // each merged barset is merged into tapered row 1 of the anchor.
                        string taperedBarsetFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId='{0}' AND BarsetLineNo = '{1}' AND TaperedId = '{2}' AND BarsetId='{3}'",
                barRow.DrawingSheetId, barRow.LineNo, (i + 1), DoubleQuotes(barRow.BarsetId));

                        DataRow[] trows = MmDataSet.TaperedBarset.Select(taperedBarsetFilter);
                        if (trows != null && trows.Length != 0)
                        {
                            MaterialDataSet.TaperedBarsetRow taperedBarset =
                                (MaterialDataSet.TaperedBarsetRow)trows[0];

                            // For actually row store the barmark , line no in separate arry
                            if (j == 0)
                            {
                                barmark = taperedBarset.Barmark;
                                actualRowNo[i] = taperedBarset.LineNo;
                            }
                            else
                            {
                                // validations for barmark sequence
                                if (barmark != taperedBarset.Barmark)
                                {
                                    return;
                                }
                                LineNosToBeCombined[i][j-1] = taperedBarset.LineNo;
                            }
                        }
                    }
                }

                // First combine Barsets
                CombineBarsets(drawingSheetId, lineNo, lineNosToBeCombined);

                for (int i = 0; i < actualRowTaperRows; i++)
                {
                    CombineTaperedBarsets(drawingSheetId, actualRowNo[i], LineNosToBeCombined[i]);
                }

                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateBarsetTable();
                    MmDataSet.UpdateScheduleLineTable();
                    MmDataSet.UpdateScheduleLineBarsetTable();
                    MmDataSet.UpdateTaperedBarsetTable();                    
                }
            }
        }

        /// <summary>
        /// This method Combines Barsets within the Drawing Sheets. This method
        /// is called when a User clicks on Import Barsets. This method looks at
        /// data which is already laid out on Schedule Page and tries to combine that.
        /// @return
        /// </summary> 
        public void CombineBarsetsWithinDrawingSheets(int DrawingFileId)
        {
            foreach (MaterialDataSet.DrawingSheetRow row in MmDataSet.DrawingSheet)
            {
                // Take all the drawing sheet rows in the table
                string drawingSheetNo = row.DrawingSheetNo;
                int drawingSheetId = row.DrawingSheetId;
                // Sheet id 0 is skipped and is never combined.
                if (drawingSheetId == 0)
                {
                    continue;
                }

                // First go through all the members to check out whether there are members which are
                // probable candidates to be combined. Eliminate the members for which tapered barsets
                // are avaiable
                MmSchedulePageLine[] pageLineArr = null;
                GetScheduleLinesWithUniqueBarmarkMemberRelease(drawingSheetNo, ref pageLineArr);
                if (pageLineArr != null)
                {
                    if (pageLineArr.Length != 0)
                    {
                        MmSchedulePageLine[] FilteredMembers = null;
                        FilterSchedulePageLines(pageLineArr, ref FilteredMembers, true);
                        if (FilteredMembers != null)
                        {
                            if (FilteredMembers.Length != 0)
                            {
                                // start coalescing the data points

                                BeginUpdate();

                                // Find what is the maximum Schedule Line No for a Drawing Sheet Id
                                // so that new lines and diagram lines can be added without exceeding
                                // the current maximum line no.
                                this.FindMaximumScheduleLineNo(drawingSheetId);
                                for (int i = 0; i < FilteredMembers.Length; i++)
                                {
                                    // Need to take all member representing same reinforcement on the Drawing Sheet.
                                    // For this all the members with the same properties like
                                    // Barmark, MemberTitle, ReleaseNo, RevisionMark and Barset
                                    // Attributes - Bid Item, Bid Strcuture, Billing Code
                                    // Provide the best opportunity to combine those.

                                    MmSchedulePageLine member = FilteredMembers[i];
                                    MmSchedulePageLine[] same_dataSet = null;

                                    GetScheduleLinesWithSameBarmarkMemberReleaseRevisionMark(drawingSheetNo,
                                        member.Barmark, member.MemberTitle, member.ReleaseId, member.RevisionMark,
                                         member.BidItem, member.BidStructure, member.BillingCode, ref same_dataSet);

                                    // At least two matching lines are needed. The first one
                                    // becomes the anchor and the rest are merged into it.
                                    if (same_dataSet != null && same_dataSet.Length != 0 && same_dataSet.Length > 1)
                                    {
                                        int lineNo = same_dataSet[0].LineNo;
                                        System.Collections.Generic.List<int> lineNosList = new List<int>();

                                        // now add all the lines Nos to be combined to a system.collections.generic.list
                                        for (int j = 1; j < same_dataSet.Length; j++)
                                        {
                                            MmSchedulePageLine dataRow = same_dataSet[j];
                                            lineNosList.Add(dataRow.LineNo);
                                        }

                                        int[] lineNosToBeCombined = new int[lineNosList.Count];
                                        // Copy the values in the array
                                        for (int k = 0; k < lineNosList.Count; k++)
                                        {
                                            lineNosToBeCombined[k] = (int)lineNosList[k];
                                        }

                                        bool IsMainTaperedBar = false;
                                        bool HasTaperedBarsetAssignment = false;

                                        // Check whether the bar is main tapered bar or not
                                        this.IsMainTaperedBar(drawingSheetId, lineNo,
                                            ref IsMainTaperedBar, ref HasTaperedBarsetAssignment);

                                        // A plain combine is used for non-tapered bars and for
                                        // main tapered bars that already have tapered barsets
                                        // assigned. Only a main tapered bar without such an
                                        // assignment goes through the tapered combine.
                                        if ((IsMainTaperedBar && HasTaperedBarsetAssignment) || !IsMainTaperedBar) // Tapered barset AND main tapered bar
                                        {
                                            // Get the master barset lineNo no to be combined.
                                            CombineBarsets(drawingSheetId, lineNo,
                                                lineNosToBeCombined);
                                        }
                                        else
                                        {
                                            // This is the combination of barsets with tapered barsets
                                            // Get the master barset lineNo no to be combined.
                                            CombineTaperedBarsets(drawingSheetId, lineNo,
                                                lineNosToBeCombined);
                                        }
                                    }
                                }
                                // Changes collected during the batch are saved once here, before
                                // EndUpdate closes the batch.
                                MmDataSet.UpdateModifiedData();
                                EndUpdate();
                            }
                        }
                    }
                }
            }
            RefreshScheduleView();
        }

        public bool IsAnyUncombinedBarsetPresent(int[] ReleaseIds)
        {
            // Only the first release id is taken into account
            int ReleaseId = 0;
            // Only the first release id is checked. An empty or null array reports that nothing is
            // left to merge.
            if (ReleaseIds == null || ReleaseIds.Length == 0)
            {
                return false;
            }
            ReleaseId = ReleaseIds[0];

            // Return variable
            bool result = false;

            MaterialDataSet.SchedulePageViewDataTable SchedulePageView = MmDataSet.SchedulePageView;

            string schPageViewFilter =
                string.Format(CultureInfo.InvariantCulture,
                "ReleaseId='{0}' AND ( Barmark IS NOT NULL" +
                " AND Len(Barmark) > 0 )",
                ReleaseId);

            string schPageViewSortFilter = "DrawingSheetId,Barmark,OrderedLineNo";

            DataRow[] rows = SchedulePageView.Select(schPageViewFilter, schPageViewSortFilter);
            if (rows == null || rows.Length == 0)
            {
                return false;
            }

            int activeDrawingSheetId = 0;
            int activeMemberId = 0;
            int activeReleaseId = 0;
            string activeBarmark = null;

            for (int i = 0; i < rows.Length; i++)
            {
                MaterialDataSet.SchedulePageViewRow schPageViewRow =
                    (MaterialDataSet.SchedulePageViewRow)rows[i];

                // Lines on locked pages are skipped without resetting the tracked values, so they
                // never count as a match.
                if (!IsScheduleSheetLocked(schPageViewRow.DrawingSheetId,
                    schPageViewRow.PageNo))
                {
                    // The rows are sorted by DrawingSheetId, Barmark and OrderedLineNo, so lines
                    // that could be merged sit next to each other. Two neighbours on the same
                    // sheet with the same member, release and barmark mean at least one merge is
                    // still possible.
                    if (activeDrawingSheetId == schPageViewRow.DrawingSheetId &&
                        activeMemberId == schPageViewRow.MemberId &&
                        activeReleaseId == schPageViewRow.ReleaseId &&
                        activeBarmark == schPageViewRow.Barmark)
                    {
                        // Set the result to be true
                        result = true;
                        break;
                    }
                    activeDrawingSheetId = schPageViewRow.DrawingSheetId;
                    activeMemberId = schPageViewRow.MemberId;
                    activeReleaseId = schPageViewRow.ReleaseId;
                    activeBarmark = schPageViewRow.Barmark;
                }
            }
            // Return the result
            return result;
        }
        #endregion

        /// <summary>
        /// This method takes a list of schedule page lines and generates a 
        /// list excluding all the tapered barsets.The non-tapered barset members will
        /// included in the second collection of scheduled page lines.
        /// </summary>
        public void ExcludeTaperedLines(MmSchedulePageLine[] schPageLines,
            ref MmSchedulePageLine[] filteredLines)
        {
            ArrayList list = new System.Collections.ArrayList();

            for (int j = 0; j < schPageLines.Length; j++)
            {
                MmSchedulePageLine row = schPageLines[j];
                // Lines with TypeOfRange "0" and lines already marked combined are kept. Other
                // tapered lines are dropped.
                if (row.TypeOfRange == "0" ||
                    IsCombinedBar(row.DrawingSheetId, 0, row.LineType))
                {
                    list.Add(row);
                }
            }

            // The output is always a new array. It is empty when no line is kept.
            filteredLines = new MmSchedulePageLine[list.Count];
            int cnt = 0;
            foreach (MmSchedulePageLine pageLine in list)
            {
                filteredLines[cnt++] = pageLine;
            }
        }

        #region Schedule Page specific methods

        /// <summary>
        /// This method deletes rest of the diagram lines for the selected scheduled page line.
        /// This is called as a part of the combine barsets aggregation process where a Barset
        /// is assumed to be clearing its diagram lines.
        /// @param DrawingSheetId
        /// @param LineNo
        /// @return
        /// </summary>
        private void DeleteAttachedDiagramLines(int drawingSheetId, int lineNo)
        {
            MaterialDataSet.ScheduleLineDataTable schpagelinetable = MmDataSet.ScheduleLine;

            // This is the lineno which will retain the diagram lines.
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.
                FindByDrawingSheetIdJobNumberLineNo(drawingSheetId,
                Constants.StrJobNumber, lineNo);

            string lineFilter = string.Format(CultureInfo.InvariantCulture,
                "LineNo='{0}' AND DrawingSheetId='{1}'", lineNo, drawingSheetId);

            // Checking if more than one combined row is there.No need to delete the diagram 
            // lines in this process if more than one combined lines are present.
            if (MmDataSet.ScheduleLineBarset.Select(lineFilter).Length <= 1 &&
                MmDataSet.TaperedBarset.Select(lineFilter).Length <= 1)
            {
                // On a locked page the three diagram lines are blanked in place rather than
                // deleted, so the page keeps its line count and layout.
                if (row != null && this.IsScheduleSheetLocked(drawingSheetId, row.PageNo))
                {
                    if (row.IsDiagramLine)
                    {
                        string diagramFilter = string.Format(CultureInfo.InvariantCulture,
                                               "DrawingSheetId = '{0}' AND OrderedLineNo IN ({1}, {2}, {3})",
                                               drawingSheetId, row.OrderedLineNo + 1,
                                               row.OrderedLineNo + 2, row.OrderedLineNo + 3);

                        DataRow[] deleteRows = schpagelinetable.Select(diagramFilter);

                        row.IsDiagramLine = false;

                        if (deleteRows != null && deleteRows.Length != 0)
                        {
                            for (int i = 0; i < deleteRows.Length; i++)
                            {
                                MaterialDataSet.ScheduleLineRow deletelinerow =
                                    (MaterialDataSet.ScheduleLineRow)deleteRows[i];
                                deletelinerow.IsDiagramLine = false;
                                deletelinerow.Notes = string.Empty;
                                deletelinerow.LineType = 0;
                            }
                        }
                    }
                }
                else if (row != null && row.IsDiagramLine)
                {
                    string diagramFilter = string.Format(CultureInfo.InvariantCulture,
                                            "DrawingSheetId = '{0}' AND OrderedLineNo IN ({1}, {2}, {3})",
                                            drawingSheetId, row.OrderedLineNo + 1,
                                            row.OrderedLineNo + 2, row.OrderedLineNo + 3);

                    DataRow[] deleteRows = schpagelinetable.Select(diagramFilter);
                    
                    row.IsDiagramLine = false;
                    
                    if (deleteRows != null && deleteRows.Length != 0)
                    {
                        for (int i = 0; i < deleteRows.Length; i++)
                        {
                            MaterialDataSet.ScheduleLineRow deletelinerow =
                                (MaterialDataSet.ScheduleLineRow)deleteRows[i];
                            deletelinerow.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method removes a pin from the schedule line.
        /// </summary>
        public void RemovePinFromNotes(int DrawingSheetId, int LineNo)
        {            
            // A missing row is ignored, but the table is still saved when no batch is running.
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(DrawingSheetId,
                DoubleQuotes(this.JobFilter), LineNo);

            if (row != null)
            {
                // Update the Schedule Line table         
                row.PinnedLineNo = -1;
            }
            if (!IsUpdateInAction)
            {
                this.MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// This method takes a line no, looks up ScheduleLines table and returns a
        /// preceeded nonpinned line no.
        /// @param DrawingSheetId
        /// @param LineNo
        /// @param NonPinnedLineNo
        /// @param NonPinnedOrderedLineNo
        /// @return
        /// </summary>
        public void GetPreviousNonPinnedLineInfo(int DrawingSheetId, int LineNo,
            out int nonPinnedLineNo, out int nonPinnedOrderedLineNo)
        {
            // initialise the data members .There will not be any nonpinned lines attached, hence -1
            nonPinnedLineNo = -1;
            nonPinnedOrderedLineNo = -1;

            MaterialDataSet.ScheduleLineRow row = this.MmDataSet.ScheduleLine.
                FindByDrawingSheetIdJobNumberLineNo(DrawingSheetId,
                this.JobFilter, LineNo);

            if (row != null)
            {
                string schLineFilter = string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId = '{0}' AND PinnedLineNo = '{1}'",
                    DrawingSheetId, row.LineNo);

                // The earliest line pinned to this one, by OrderedLineNo, is taken, and the search
                // starts from the line just before it.
                DataRow[] searchResults = this.MmDataSet.ScheduleLine.Select(schLineFilter, "OrderedLineNo");
                if (searchResults != null && searchResults.Length != 0)
                {
                    MaterialDataSet.ScheduleLineRow attachedRow = (MaterialDataSet.ScheduleLineRow)searchResults[0];
                    // A line at position 1 has nothing before it, so the outputs stay -1.
                    if (attachedRow.OrderedLineNo > 1)
                    {
                        string schLineFilter1 = string.Format(CultureInfo.InvariantCulture,
                            "DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'",
                            DrawingSheetId, attachedRow.OrderedLineNo - 1);

                        DataRow[] searchResult1 = this.MmDataSet.ScheduleLine.Select(schLineFilter1);
                        if (searchResult1 != null && searchResult1.Length == 1)
                        {
                            MaterialDataSet.ScheduleLineRow row1 = (MaterialDataSet.ScheduleLineRow)searchResult1[0];
                            // A preceding line with LineType 0 is skipped, which steps one further
                            // back.
                            if (row1.LineType == 0)
                            {
                                nonPinnedOrderedLineNo = row1.OrderedLineNo - 1;
                            }
                            else
                            {
                                nonPinnedOrderedLineNo = row1.OrderedLineNo;
                            }
                        }
                    }
                }
                else if (row.OrderedLineNo > 1)
                {
                    string schLineFilter1 = string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'", DrawingSheetId, row.OrderedLineNo - 1);

                    DataRow[] searchResult1 = this.MmDataSet.ScheduleLine.Select(schLineFilter1);
                    if (searchResult1 != null && searchResult1.Length == 1)
                    {
                        MaterialDataSet.ScheduleLineRow row1 = (MaterialDataSet.ScheduleLineRow)searchResult1[0];
                        if (row1.LineType == 0)
                        {
                            nonPinnedOrderedLineNo = row1.OrderedLineNo - 1;
                        }
                        else
                        {
                            nonPinnedOrderedLineNo = row1.OrderedLineNo;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method attaches a diagram to the schedule line.
        /// This req's to set the IsDiagramLine attribute of ScheduleLine to TRUE.
        /// </summary>
        public void AttachDiagram(int drawingSheetId, int lineNo)
        {
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.
                FindByDrawingSheetIdJobNumberLineNo(drawingSheetId,
                Constants.StrJobNumber, lineNo);

            if (row != null)
            {
                row.IsDiagramLine = true;
            }
            // The table is saved even when no row was found. A missing line is ignored without an
            // error.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// This method detaches a diagram from the schedule line.
        /// This req's to set the IsDiagramLine attribute of ScheduleLine to FALSE.
        /// </summary>
        public void DetachDiagram(int drawingSheetId, int lineNo)
        {
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.
                FindByDrawingSheetIdJobNumberLineNo(drawingSheetId,
                Constants.StrJobNumber, lineNo);

            if (row != null)
            {
                row.IsDiagramLine = false;
            }
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// This method Inserts Explicit Page breaks. This method goes through
        /// all schedule lines to find which line has been flagged as a page break.
        /// This then inserts appropriate blank lines to make it to a page boundary.
        /// </summary>
        public void InsertExplicitPageBreak(int drawingSheetId)
        {
            if (drawingSheetId == 0)
            {
                return;
            }
            // A zero page size would make the modulo below divide by zero, so no page breaks are
            // inserted.
            if (ConfigLinesPerPage == 0)
            {
                return;
            }
            MaterialDataSet.ScheduleLineDataTable scheduleTable = MmDataSet.ScheduleLine;

            string lineFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}'", drawingSheetId);

            DataRow[] searchResults = scheduleTable.Select(lineFilter);

            if (searchResults == null)
            {
                return;
            }
            if (searchResults.Length == 0)
            {
                return;
            }

            for (int i = 0; i < searchResults.Length; i++)
            {
                MaterialDataSet.ScheduleLineRow row = (MaterialDataSet.ScheduleLineRow)searchResults[i];

                if (!IsScheduleSheetLocked(drawingSheetId,
                    row.PageNo))
                {
                    if (IsLineFlaggedAsPageBreak(drawingSheetId, row.LineNo))
                    {
                        int orderedLineNo = GetOrderedLineNo(drawingSheetId, row.LineNo);

                        // The gap fills the rest of the current page. With 40 lines per page and
                        // OrderedLineNo 45, (45 - 1) % 40 = 4, so 40 - 4 = 36 blank lines are
                        // inserted. A line already at the top of a page, such as 41, gives 40 and
                        // is skipped below.
                        int blankLinesNo = ConfigLinesPerPage -
                            ((orderedLineNo - 1) % ConfigLinesPerPage);

                        // A result equal to a whole page means the line already starts a page, and
                        // inserting would only add an empty page.
                        if (blankLinesNo != ConfigLinesPerPage)
                        {
                            InsertBlankLine(drawingSheetId, orderedLineNo, blankLinesNo, false, false, true);
                        }
                    }
                }
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// This method returns the PageNo for a particular DrawingSheetId
        /// peground line no.
        /// @param DrawingSheetId
        /// @param LineNo
        /// @return
        /// </summary>
        public int GetPageNo(int drawingSheetId, int lineNo)
        {
            MaterialDataSet.ScheduleLineRow row = MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId,
                Constants.StrJobNumber, lineNo);

            int pageNo = 0;

            if (row != null)
            {
                pageNo = row.PageNo;
            }
            return pageNo;
        }

        /// <summary>
        /// This method detaches diagram from all the related lines. This method asks the 
        /// ScheduleLine table whether the line is a diagram line or not. If yes, then
        /// it not only sets it to non-diagram but also cleans up the next lines on the
        /// DrawingSheetId.
        /// @param DrawingSheetId
        /// @return
        /// </summary>
        public void DetachDiagramForAllScheduleLines(int drawingSheetId)
        {
            if (drawingSheetId == 0)
            {
                return;
            }

            MaterialDataSet.ScheduleLineDataTable schpagelinetable = MmDataSet.ScheduleLine;

            string diagramFilter = string.Format(CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}'", drawingSheetId);

            DataRow[] searchResults = schpagelinetable.Select(diagramFilter,
                "OrderedLineNo");

            if (searchResults == null)
            {
                return;
            }
            if (searchResults.Length == 0)
            {
                return;
            }

            // This is read once before the loop, so one setting applies to every line.
            bool isLockedIssuedLinesEnabled = IsLockedIssuedLinesEnabled();

            for (int i = 0; i < searchResults.Length; i++)
            {
                MaterialDataSet.ScheduleLineRow row =
                    (MaterialDataSet.ScheduleLineRow)searchResults[i];

                // Fields of a deleted DataRow cannot be read, since they throw
                // DeletedRowInaccessibleException, so such rows are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    // When locked issued lines are disabled, page locks decide. When they are
                    // enabled, each line's own lock flag decides.
                    if (!isLockedIssuedLinesEnabled)
                    {
                        if (IsScheduleSheetLocked(drawingSheetId, row.PageNo))
                        {
                            continue;
                        }
                    }
                    else if (row.IsLockedLine)
                    {
                        continue;
                    }

                    if (IsLineTypeBitSet(drawingSheetId, row.LineNo, 1))
                    {
                        if (row.IsDiagramLine)
                        {
                            DetachDiagram(drawingSheetId, row.LineNo);
                            // The three lines removed match the three blank lines reserved when a
                            // diagram is attached.
                            DeleteDiagramLines(drawingSheetId, row.LineNo, 3);
                        }
                    }
                }
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }                

        #endregion
        #endregion
    }
}
