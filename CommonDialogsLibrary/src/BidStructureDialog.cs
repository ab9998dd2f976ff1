/*
 * Shows the job's bid structures in an editable grid backed by a private DataTable, and writes the
 * edits back to the MaterialDataManager only when OK is pressed. On load the table is filled from
 * the data manager's bid structures, leaving out the UNASSIGNED entry, and the grid sorts rows by
 * the UIIndex column, which the move, delete and import code keeps as a 1-based sequence. Deleting
 * a saved row only records its id in deletedIds; OK then deletes those ids, adds rows whose
 * BidStructureId is 0, updates the rest and saves the grid layout. When the data manager reports
 * that bid structure import is configured, the grid is read-only and Update from File resyncs the
 * table with a file, marking absent rows unavailable and removing those that have no bars.
 * Handlers share focusedRowIndex, currentBidStructure and curBidStructureUIIndex, so the focused
 * visible index must be current before make-current, duplicate checks and sequencing run.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Reflection;

using MaterialManager.DataManager;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using System.Collections;
using System.IO;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;
using System.Globalization;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    public partial class BidStructureDialog : Form
    {
        public BidStructureDialog()
        {
            // The string fields and the deletion list are set before InitializeComponent, so they
            // already exist if any designer-wired handler runs during setup. The DataTable is
            // built afterwards, but it is only bound to the grid in the Load handler.
            selectedBidStructure = string .Empty ;
            currentBidStructure = string.Empty;
            deletedIds = new ArrayList();
            InitializeComponent();
            this.InitializeDataColumnsandDataSet();
        }
        #region Private Functions

        /// <summary>
        /// This function initializes data columns and data set.
        /// </summary>
        private void InitializeDataColumnsandDataSet()
        {
            try
            {
                // Builds the in-memory table the grid binds to. Each column's FieldName matches a
                // grid column's FieldName in the designer code, which is how the grid finds its
                // data.
                colBidStructure = new DataColumn("Code", typeof(string));
                colBidStructure.DefaultValue = string.Empty;
                colBidStructure.AllowDBNull = false;
                colBidStructureId = new DataColumn("BidStructureId", typeof(int));
                colBidStructureId.DefaultValue = 0;
                colDescription = new DataColumn("Description", typeof(string));
                colDescription.DefaultValue = string.Empty;
                colEstimatedWeight = new DataColumn("EstimatedWeight", typeof(double));
                colEstimatedWeight.DefaultValue = 0.0;
                colDetailedWeight = new DataColumn("DetailedWeight", typeof(double));
                colDetailedWeight.DefaultValue = 0.0;
                colStatus = new DataColumn("Status", typeof(int));
                colStatus.DefaultValue = EEstimateStatus.Estimated;
                colDataStatus = new DataColumn("Availability", typeof(bool));
                colDataStatus.DefaultValue = true;
                colUIIndex = new DataColumn("UIIndex", typeof(int));
                colUIIndex.DefaultValue = 0;
                dialogBidStructureTable = new DataTable("BidStructureTable");
                // The column order set here fixes the positional indexes that
                // FillBidStructureDataSet writes: 0 Code, 1 BidStructureId, 2 Description, 3
                // DetailedWeight, 4 EstimatedWeight, 5 Status, 6 Availability, 7 UIIndex.
                // Reordering this array would shift those writes into the wrong columns.
                dialogBidStructureTable.Columns.AddRange(new DataColumn[] { colBidStructure, colBidStructureId, colDescription, colDetailedWeight, colEstimatedWeight, colStatus, colDataStatus, colUIIndex });
                // The unique constraint on Code makes Rows.Add throw a ConstraintException
                // whenever the new row's Code equals one already in the table.
                dialogBidStructureTable.Constraints.Add(new UniqueConstraint(colBidStructure));
            }
            catch (Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        ///  This function fills bid structure data set.
        /// </summary>
        private void FillBidStructureDataSet()
        {
            try
            {
                // Copies every bid structure from the data manager into the dialog table. The rows
                // keep the manager's enumeration order, and the grid re-sorts them by UIIndex.
                double detailedWeight = 0;
                int bidStructureCount = 0;
                for (int bidStructureIndex = 0; bidStructureIndex < MmDataManager.BidStructures.ItemCount; bidStructureIndex++)
                {
                    MmBidStructure mmBidStructure = null;
                    object itemFromList = null;
                    MmDataManager.BidStructures.GetItemAt(true, bidStructureIndex, ref itemFromList);
                    mmBidStructure = (MmBidStructure)itemFromList;
                    // The UNASSIGNED entry is matched without regard to case and never shown, so
                    // it can't be edited, reordered or deleted here.
                    if (!mmBidStructure.Code.ToUpper(CultureInfo.InvariantCulture).Equals("UNASSIGNED"))
                    {
                        DataRow newRow = dialogBidStructureTable.NewRow();
                        if (mmBidStructure.Code.Equals(currentBidStructure, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Converts the 1-based UIIndex into the 0-based position the Load
                            // handler focuses. For example, a current bid structure with UIIndex 3
                            // gives focusedRowIndex 2.
                            focusedRowIndex = mmBidStructure.UIIndex-1;
                        }
                        newRow[0] = mmBidStructure.Code;
                        newRow[1] = mmBidStructure.BidStructureId;
                        newRow[2] = mmBidStructure.Description;
                        // DetailedWeight is not stored on the bid structure. It is recomputed from
                        // the data manager's total for the id each time the table is filled, and
                        // the grid column for it is read-only.
                        detailedWeight = MmDataManager.GetTotalWeightofBidStructure(mmBidStructure.BidStructureId);
                        newRow[3] = detailedWeight;
                        newRow[4] = Math.Round(mmBidStructure.EstimatedWeight, MmDataManager.MmUnitsManager.TotalWeightPrecision);
                        // Status is derived by comparing the estimated weight with the detailed
                        // weight. CellValueChanged repeats this calculation whenever the estimate
                        // is edited.
                        newRow[5] = MmDataManager.GetEstimateStatus(mmBidStructure.EstimatedWeight, detailedWeight);
                        newRow[6] = mmBidStructure.Availability;
                        newRow[7] = mmBidStructure.UIIndex;
                        dialogBidStructureTable.Rows.Add(newRow);
                        bidStructureCount++;
                    }
                }
            }
            catch (Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// This function updates the bid structure data set to MM.
        /// </summary>
        private void AddorUpdateMmDataset()
        {
            try
            {
                // Walks every row left in the table and turns each one into a new MmBidStructure.
                // A BidStructureId of 0 marks a row that has never been saved, so it is added; any
                // other id updates the existing record.
                for (int index = 0; index < dialogBidStructureTable.Rows.Count; index++)
                {
                    DataRow newRow = dialogBidStructureTable.Rows[index];
                    MmBidStructure bidStructure = new MmBidStructure();
                    int bidStructureId = (int)newRow["BidStructureId"];
                    bidStructure.BidStructureId = (int)newRow["BidStructureId"];
                    bidStructure.Code = newRow["Code"].ToString();
                    bidStructure.Description = newRow["Description"].ToString();
                    bidStructure.EstimatedWeight = (double)newRow["EstimatedWeight"];
                    bidStructure.UIIndex = (int)newRow["UIIndex"];
                    // Every row written back is stamped with the job number from Constants,
                    // whatever job the row was loaded from.
                    bidStructure.JobNumber = Constants.StrJobNumber;
                    bidStructure.Status = (int)newRow["Status"];
                    bidStructure.Availability = (bool)newRow["Availability"];
                    bidStructure.Status = (int)newRow["Status"];
                    if (bidStructureId == 0)
                    {
                        int tmpBsId = 0;
                        // The id produced by AddBidStructure goes into a local variable and is not
                        // copied back into the row.
                        MmDataManager.AddBidStructure(bidStructure, ref tmpBsId);
                    }
                    else
                    {
                        MmDataManager.UpdateBidStructure(bidStructure, bidStructure.BidStructureId);
                    }
                }
            }
            catch (System.Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// This function deletes bid structure.
        /// </summary>
        private void DeleteBidStructures()
        {
            try
            {
                // Sends each id collected by the Delete button or by the unavailable-status sweep
                // to the data manager. The second argument is always false here.
                if (deletedIds.Count > 0)
                {
                    for (int index = 0; index < deletedIds.Count; index++)
                    {
                        // Delete client selected bid structure 
                        MmDataManager.DeleteBidStructure((int)deletedIds[index],false);
                    }
                }
            }
            catch (System.Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }
        #endregion

        #region Events
        private void BidStructureDialog_Load(object sender, EventArgs e)
        {
            //Synchronize release status from file
            MmDataManager.SynchronizeReleaseStatusFromFile();
            //Change the Icon
            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
            // A missing embedded icon resource leaves the form's designer icon in place. The
            // stream is disposed only after the Icon has been created from it.
            if (iconStream != null)
            {
                Icon newIcon = new Icon(iconStream);
                this.Icon = newIcon;
                iconStream.Dispose();
            }
            this.Text = mmDataManager.ProductName +" - "+ "Bid Structures";
            // Binding happens here instead of in the constructor, so the data manager property
            // must be set by the caller before the dialog is shown.
            gridBidStructures.DataSource = dialogBidStructureTable;
            orderedBidStructures = MmDataManager.GetAllOrderedBidStructures();
            // InitializeDialog restores the saved layout and applies the import-mode settings
            // before rows are added, so the restored layout and the column options are in place
            // when the data arrives.
            InitializeDialog();
            FillBidStructureDataSet();
            // focusedRowIndex stays -1 when the current bid structure is not in the table, and
            // focus then falls on the first row. Otherwise the 0-based position from
            // FillBidStructureDataSet is used directly as the row handle.
            if(focusedRowIndex<0)
                gridviewBidStructures.FocusedRowHandle = 0;
            else
            {
                gridviewBidStructures.FocusedRowHandle = focusedRowIndex;
                this.gridviewBidStructures.SelectRow(focusedRowIndex);
            }
            ValidateSequencingButtons(dialogBidStructureTable.Rows.Count, focusedRowIndex);
            // With no rows there is nothing that can be made current, so the button and its
            // context-menu twin are both disabled.
            if (dialogBidStructureTable.Rows.Count == 0)
            {
                buttonMakeCurrent.Enabled = false;
                this.menuItemMakeCurrent.Enabled = false;
            }
        }

        /// <summary>
        /// This function initializes dialog.
        /// </summary>
        private void InitializeDialog()
        {      
            // The saved grid layout is applied first. The import-mode settings below then override
            // editability and the new-item row position, whatever the saved layout contained.
            RestoreBidStructureDialogLayout();
            DialogUtility.RestoreDialogSettings(this);
            /// Change form title
            this.Text = MmDataManager.ProductName +" - "+ "Bid Structures";
            // In import mode the list can only change through Update from File: the grid is
            // read-only, it has no new-item row, and deleting is disabled. The Availability column
            // can then be shown through the customization form.
            if (mmDataManager.GetImportBidStructureConfig())
            {
                buttonUpdatefromFile.Enabled = true;
                buttonDelete.Enabled = false;
                this.menuItemDelete.Enabled = false;
                gridviewBidStructures.OptionsBehavior.Editable = false;
                gridviewBidStructures.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                gridColDataStatus.OptionsColumn.ShowInCustomizationForm = true;
            }
            else
            {
                buttonUpdatefromFile.Enabled = false;
                gridviewBidStructures.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                gridColDataStatus.OptionsColumn.ShowInCustomizationForm = false;
                // Outside import mode every row is created by hand and is always available, so the
                // Availability column is hidden and taken out of the customization form.
                this.gridviewBidStructures.Columns["Availability"].Visible = false;
            }
        }

        /// <summary>
        /// This function makes the focused bid structure the current one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMakeCurrent_Click(object sender, System.EventArgs e)
        {
            // Commits any pending edit so the value read below is the edited one. The row is
            // addressed by focusedRowIndex, the visible index saved in FocusedRowChanged, and that
            // index is used as a row handle. The method is also called directly with null
            // arguments after deletes, renames, imports and single-row updates.
            gridviewBidStructures.UpdateCurrentRow();
            object value = gridviewBidStructures.GetRowCellValue(focusedRowIndex, gridColBidStructure);
            if (value != null)
            {
                this.currentBidStructure = value.ToString();
                object uiIndexRowValue = gridviewBidStructures.GetRowCellValue(focusedRowIndex, gridColUIIndex);
                // curBidStructureUIIndex follows the current row's position so that move and
                // delete can keep it in step, and CellValueChanged can spot a rename of the
                // current row.
                if (uiIndexRowValue != null)
                    curBidStructureUIIndex = Convert.ToInt32(uiIndexRowValue,CultureInfo.InvariantCulture);
            }
            // Refreshing the data source makes RowCellStyle run again, so the green highlight
            // moves to the new current row.
            this.gridBidStructures.RefreshDataSource();
        }

        /// <summary>
        /// this function highlights the current and the selected Bid Structure rows with a background color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridviewBidStructures_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // The new-item row gets no highlight. Any other row's Code is read with null
                // turned into an empty string before it is compared.
                if (gridviewBidStructures.IsNewItemRow(e.RowHandle))
                    return;
                string curBidStructureCode = (gridviewBidStructures.GetRowCellValue(e.RowHandle, gridColBidStructure) ?? string.Empty).ToString();
                // The current bid structure is matched exactly, with case counting, and drawn
                // light green.
                if (currentBidStructure != null && currentBidStructure.Equals(curBidStructureCode))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
                else if (!string.IsNullOrEmpty(selectedBidStructure) && selectedBidStructure.TrimEnd(null).Equals(curBidStructureCode, StringComparison.InvariantCultureIgnoreCase) && !selectedBidStructure.TrimEnd(null).Equals(this.currentBidStructure, StringComparison.InvariantCultureIgnoreCase))
                {
                    if ((gridviewBidStructures.IsNewItemRow(gridviewBidStructures.FocusedRowHandle)) || (!gridviewBidStructures.IsNewItemRow(gridviewBidStructures.FocusedRowHandle) && !selectedBidStructure.TrimEnd(null).Equals(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColBidStructure).ToString(),StringComparison.InvariantCultureIgnoreCase)))
                        e.Appearance.BackColor = Color.Bisque;   
                }
            }
            catch (System.Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel only closes the form. Recorded deletions and grid edits are dropped, but
            // FormClosing still saves the dialog settings.
            this.Close();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Order on OK: recorded deletions go to the data manager first, then every
                // remaining row is added or updated, and only then is the grid layout saved. A
                // failure in any step is rethrown as MmException, and the form stays open.
                DeleteBidStructures();
                AddorUpdateMmDataset();
                SaveBidStructureDialogLayout();
            }
            catch (Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
            this.Close();
        }

        /// <summary>
        /// This function saves layout of bid structure tab.
        /// </summary>
        private void SaveBidStructureDialogLayout()
        {
            // The layout file lives in the client working directory. An existing file is deleted
            // first, so the saved file holds only the layout just written.
            string tmpFilePath = Path.Combine(MmDataManager.ClientWorkingDirectory, "BidStructureDialog.xml");
            if (File.Exists(tmpFilePath))
            {
                File.Delete(tmpFilePath);
            }
            this.gridviewBidStructures.SaveLayoutToXml(tmpFilePath);
        }

        /// <summary>
        /// This function restores layout of bid structure tab.
        /// </summary>
        private void RestoreBidStructureDialogLayout()
        {
            string tmpFilePath = Path.Combine(MmDataManager.ClientWorkingDirectory, "BidStructureDialog.xml");
            if (File.Exists(tmpFilePath))
            {
                this.gridviewBidStructures.RestoreLayoutFromXml(tmpFilePath);
            }
        }

        private void ValidateSequencingButtons(int rowCount, int selectedIndex)
        {
            bool moveUpButtonStatus = false;
            bool moveDownButtonStatus = false;
            // Enabling Move Up and Move Down for a given row count and selected index is decided
            // entirely by CommonDialogsUtilities.
            CommonDialogsUtilities.GetSequencingButtonStatus(rowCount, selectedIndex, ref moveUpButtonStatus, ref moveDownButtonStatus);
            this.buttonMoveDown.Enabled = moveDownButtonStatus;
            this.buttonMoveUp.Enabled = moveUpButtonStatus;
        }

        private void ValidateMakeCurrentButtonForDataStatus(int rowIndex, object uniqueCellValue)
        {
            // Make Current is disabled when the row has no Code value, the table is empty, the
            // handle is past the last table row, or the row is the new-item row.
            if ((uniqueCellValue == null) || (dialogBidStructureTable.Rows.Count == 0) || (rowIndex >= dialogBidStructureTable.Rows.Count) || (gridviewBidStructures.IsNewItemRow(rowIndex)))
            {
                this.menuItemMakeCurrent.Enabled =false;
                buttonMakeCurrent.Enabled = false;
                return;
            }
            // Otherwise Make Current follows the Availability cell. A null cell counts as
            // available, so rows without that value can still be made current.
            object value = gridviewBidStructures.GetRowCellValue(rowIndex, gridColDataStatus);
            bool dataStatus = true;
            if (value != null)
                dataStatus = Convert.ToBoolean(gridviewBidStructures.GetRowCellValue(rowIndex, gridColDataStatus).ToString(), CultureInfo.InvariantCulture);
            this.menuItemMakeCurrent.Enabled = dataStatus;
            buttonMakeCurrent.Enabled = dataStatus;
        }

        private void ValidateDeletetButton(int rowIndex, object uniqueCellValue)
        {
            // Delete uses the same tests as Make Current, with one more: in import mode it is
            // always disabled, matching InitializeDialog.
            if ((uniqueCellValue == null) || (dialogBidStructureTable.Rows.Count == 0) || (mmDataManager.GetImportBidStructureConfig()) || (rowIndex >= dialogBidStructureTable.Rows.Count) || (gridviewBidStructures.IsNewItemRow(rowIndex)))
            {
                this.buttonDelete.Enabled = false;
                this.menuItemDelete.Enabled = false;
                return;
            }
            this.buttonDelete.Enabled = true;
            this.menuItemDelete.Enabled = true;
        }

        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            // Reads the focused row's UIIndex, id and Code before removing it, because all three
            // are needed after the row is gone. The Code is taken from the table row at the same
            // position as the focused handle.
            if (gridviewBidStructures.FocusedRowHandle >= 0)
            {
                int uiIndex = (int)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColUIIndex)??0);
                int bidStructureId = (int)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColBidStructureId) ?? 0);
                string bsCode = dialogBidStructureTable.Rows[gridviewBidStructures.FocusedRowHandle]["Code"].ToString();
                // A row with id 0 exists only in this dialog, so it is removed without a prompt
                // and nothing is recorded for the database.
                if (bidStructureId == 0)
                {
                   this.gridviewBidStructures.DeleteRow(gridviewBidStructures.FocusedRowHandle);
                }
                else
                {
                    int ordIndex = -1;
                    // A saved row that has ordered bars is refused, and the message lists its
                    // releases. Otherwise the user must confirm, and the id is queued in
                    // deletedIds for the OK button to process.
                    if ((orderedBidStructures != null) && (orderedBidStructures.Contains(bidStructureId, out ordIndex)))
                    {
                        string releases = orderedBidStructures.GetReleasesString(ordIndex);
                        MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Ordered bars are currently assigned to this\nbid structure. You will need to un-order the\nrelease(s) {0} if you wish to delete\nthis bid structure.", releases), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                        if (MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Bid structure {0} will be permanently deleted and\nany bars assigned to it will be assigned to the\nUnassigned bid structure. Do you want to proceed?", bsCode), mmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.gridviewBidStructures.DeleteRow(gridviewBidStructures.FocusedRowHandle);
                            deletedIds.Add(bidStructureId);
                        }
                        else
                            return;
          
                }
                // Commit the row deletion in the bid structure table
                dialogBidStructureTable.AcceptChanges();

                // Deleting the last row falls back to the UNASSIGNED bid structure as current,
                // with UIIndex 0, and the sequencing buttons are disabled.
                if (dialogBidStructureTable.Rows.Count == 0)
                {
                    buttonDelete.Enabled = false;
                    this.menuItemDelete.Enabled = false;
                    currentBidStructure = "UNASSIGNED";
                    curBidStructureUIIndex = 0;
                    ValidateSequencingButtons(dialogBidStructureTable.Rows.Count, 0);
                    return;
                }
                // If the deleted row was current (exact, case-counting match), the row at handle 0
                // is focused and made current so that a current bid structure still exists.
                if (bsCode.Equals(currentBidStructure))
                {
                    gridviewBidStructures.FocusedRowHandle = 0;
                    buttonMakeCurrent_Click(null, null);
                }

                //Change the UI index of all rows with UIIndex higher than the deleted row
                {
                    // Closes the gap in the UIIndex sequence. For example, deleting UIIndex 2 from
                    // 1, 2, 3, 4 turns rows 3 and 4 into 2 and 3.
                    string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex > {0}", uiIndex);
                    DataRow[] rows = dialogBidStructureTable.Select(filterString, "UIIndex ASC");
                    if ((rows != null) && (rows.Length != 0))
                    {
                        for (int index = 0; index < rows.Length; index++)
                        {
                            DataRow row = rows[index];
                            row["UIIndex"] = ((int)row["UIIndex"] - 1);
                        }
                    }
                    dialogBidStructureTable.AcceptChanges();
                }
                // The current row's stored index moves down by one when it sat after the deleted
                // row, so it still points at the same row.
                if (curBidStructureUIIndex > uiIndex)
                    curBidStructureUIIndex--;
                ValidateSequencingButtons(dialogBidStructureTable.Rows.Count, focusedRowIndex);
                
            }
        }

        private void gridviewBidStructures_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Runs while a cell is being edited. Unsaved rows (id 0) and rows without ordered bars
            // can be edited freely.
            if(gridviewBidStructures.FocusedRowHandle < 0)
                return ;
            int bidStructureId = (int)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle,gridColBidStructureId)??0);
            if (bidStructureId == 0)
                return;
            int ordIndex = -1;
            if ((orderedBidStructures != null) && (orderedBidStructures.Contains(bidStructureId, out ordIndex)))
            {
                string releases = orderedBidStructures.GetReleasesString(ordIndex);
                // For a row with ordered bars the user is warned. The row's stored value, which
                // the edit has not yet changed, is then written back into the cell and committed,
                // undoing the edit.
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Ordered bars are currently assigned to this\nbid structure. You will need to un-order the\nrelease(s) {0} if you wish to edit\nthis bid structure.", releases), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gridviewBidStructures.SetRowCellValue(e.RowHandle, e.Column, gridviewBidStructures.GetRowCellValue(e.RowHandle, e.Column));
                gridviewBidStructures.UpdateCurrentRow();
            }
        }

      
        private void gridviewBidStructures_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Renaming the current row's Code is detected by its UIIndex, which a rename leaves
            // unchanged. Running make-current again copies the new code into currentBidStructure.
            if ((e.Column == gridColBidStructure) && ((int)(gridviewBidStructures.GetRowCellValue(e.RowHandle, gridColUIIndex)??0) == curBidStructureUIIndex))
            {
                buttonMakeCurrent_Click(null, null);
            }

            // A changed estimate recomputes Status from the focused row's estimated and detailed
            // weights, with null read as 0.0. The status is written to the focused row, not to
            // e.RowHandle.
            if(e.Column == gridColEstimatedWeight)
            {
                if (focusedRowIndex >= 0)
                {
                    double estimatedWeight = (double)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColEstimatedWeight)??0.0);
                    double detailedWeight = (double)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColDetailedWeight)??0.0);
                    EEstimateStatus status = MmDataManager.GetEstimateStatus(estimatedWeight, detailedWeight);
                    gridviewBidStructures.SetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColStatus, status);
                }
            }
        }

        private void gridviewBidStructures_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string message = string.Empty;
            // Every editor value is checked by GetExceptionMessage. A non-empty message rejects
            // the value and is shown as the editor error text.
            if (GetExceptionMessage(ref message, e.Value))
            {
                e.Valid = false;
                e.ErrorText = message;
            }
        }

        /// <summary>
        /// This function gets exception message for complit the cell edit.
        /// </summary>
        /// <param name="message">error message.</param>
        /// <param name="cellValue"> value of cell.</param>
        /// <returns> true if not valid other wise false.</returns>
        private bool GetExceptionMessage(ref string message, object cellValue)
        {
            // The branch is chosen by the grid's focused column, not by the value, so ValidateRow
            // gets Code-specific messages only while the Code column has focus. A null value is
            // checked as an empty string.
            string rowValue = string.Empty;
            bool result = false;
            if (cellValue != null)
                rowValue = cellValue.ToString();
            if (gridviewBidStructures.FocusedColumn == gridColBidStructure)
            {
                // The blank check stands outside the else-if chain, so the chain still runs for a
                // blank Code and a later message such as the duplicate one can replace it.
                if (rowValue.TrimEnd(null).Length == 0)
                {
                    message = "Bid Structure can not be empty";
                    result = true;
                }
                // Codes containing any of these characters are rejected first, and only if none is
                // found is the comma check made, then the duplicate check.
                if (rowValue.IndexOfAny(new Char[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|' }) != -1)
                {
                    message = "One or more of the entered characters are invalid." +
                              "Please enter a valid Bid Structure";
                    result = true;
                }
                else if (rowValue.IndexOfAny(new Char[] { ',' }) != -1)
                {
                    message = "Commas are not permitted in the Bid Structure";
                    result = true;
                }
                else if (IsCurrentGridViewRowDuplicate(rowValue))
                {
                    message = "Please enter a unique/valid Bid Structure.";
                    result = true;
                }
            }
            else
            {
                // Editing any other column requires the row to have a non-blank Code. Focus is
                // moved to the Code column, and the method returns without looking at the weight.
                object uniqueCol = gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, this.gridColBidStructure);
                if (uniqueCol == null || uniqueCol.ToString().TrimEnd(null).Length == 0)
                {
                    message = "Please enter a unique/valid Bid Structure.";
                    gridviewBidStructures.FocusedColumn = gridColBidStructure;
                    result = true;
                    return result;
                }
                double weight;
                // The estimate is parsed with the invariant culture, allowing an exponent and
                // thousands separators. For example, "1,250.5" parses as 1250.5 and passes, while
                // "-3" parses but is rejected as negative.
                if (gridviewBidStructures.FocusedColumn == gridColEstimatedWeight && (!double.TryParse(rowValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out weight) || weight < 0))
                {
                    message = "Please enter a valid weight.";
                    result = true;
                }
            }
            return result;
        }

        private void gridviewBidStructures_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
         {
            object value = gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColBidStructure);
             // Landing on a row with no Code, such as the new-item row, puts the cursor in the
             // Code column, which every other column's validation depends on.
             if (value == null || value.ToString().TrimEnd(null).Length == 0)
             {
                 gridviewBidStructures.FocusedColumn = gridColBidStructure;
             }
           
            // focusedRowIndex holds the visible index, not the handle. Make-current, the duplicate
            // checks and the sequencing buttons all read this shared value.
            focusedRowIndex = gridviewBidStructures.GetVisibleIndex(e.FocusedRowHandle);
            ValidateSequencingButtons(dialogBidStructureTable.Rows.Count, focusedRowIndex);
            ValidateMakeCurrentButtonForDataStatus(gridviewBidStructures.FocusedRowHandle,value);
            ValidateDeletetButton(gridviewBidStructures.FocusedRowHandle, value);
        }

        /// <summary>
        /// This function updates bidstructure data set from file.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonUpdatefromFile_Click(object sender, System.EventArgs e)
        {
            bool exportBidStructuresFlag = false;
            // Existing rows are thrown away and reloaded from the data manager, which discards
            // unsaved grid edits. An empty table is only cleared. Ids already queued in deletedIds
            // are kept.
            if (dialogBidStructureTable.Rows.Count > 0)
                exportBidStructuresFlag = true;
            dialogBidStructureTable.Clear();
            if (exportBidStructuresFlag)
                FillBidStructureDataSet();
            // After the file sync the flag is set, so the caller can tell that an import happened
            // whether or not the dialog was then confirmed.
            UpdateBidStructureFromFile();
            updateFromFileClicked = true;
            // After an import the first row is focused and made current.
            if (dialogBidStructureTable.Rows.Count > 0)
            {
                focusedRowIndex = 0;
                gridviewBidStructures.FocusedRowHandle = 0;
                buttonMakeCurrent_Click(null, null);
            }
            ValidateSequencingButtons(dialogBidStructureTable.Rows.Count, 0);
            
        }

        /// <summary>
        /// Finds a row by Code with a linear scan, ignoring case and trailing whitespace on both
        /// sides. It returns the first matching position, or -1 when there is none.
        /// </summary>
        private int GetBidStructureRowIndex(string bidStructure)
        {
            int retVal = -1;
            for (int index = 0; index < (dialogBidStructureTable.Rows.Count); index++)
            {
                if (bidStructure.TrimEnd(null).Equals(dialogBidStructureTable.Rows[index][colBidStructure].ToString().TrimEnd(null).ToUpper(CultureInfo.InvariantCulture), StringComparison.InvariantCultureIgnoreCase))
                {
                    return index;
                }
            }
            return retVal;
        }

        /// <summary>
        /// This function updates bidstructure from file.
        /// </summary>
        /// <returns>Operation result true if success falid.</returns>
        public bool UpdateBidStructureFromFile()
        {
            try
            {
                // Does nothing and returns false unless import is configured. The file is read by
                // the data manager, which also reports its name for the final message.
                if (!mmDataManager.GetImportBidStructureConfig())
                    return false;
                string fileName = string.Empty;
                DataTable fileContent = MmDataManager.ReadBidStructureFile(out fileName);
                // An unreadable or missing file marks every row unavailable. Rows without bars are
                // then removed and false is returned.
                if (fileContent == null)
                {
                    UpdateBidStructureAvailabilityStatus(fileContent);
                    DeleteAllBidStructuresWithUnavailableStatus();
                    return false;
                }
                // Add new or update existing bid structures
                for (int index = 0; index < fileContent.Rows.Count; index++)
                {
                    string bidStructureColumnValue = fileContent.Rows[index]["BidStructure"].ToString();
                    // Codes longer than the data set's Code column allows are cut to that length.
                    // The cut value is written back into the file table as well, so the
                    // availability match below compares the same text.
                    if (bidStructureColumnValue.Length > mmDataManager.MmDataSet.BidStructure.CodeColumn.MaxLength)
                    {
                        bidStructureColumnValue = bidStructureColumnValue.Substring(0, mmDataManager.MmDataSet.BidStructure.CodeColumn.MaxLength);
                        fileContent.Rows[index]["BidStructure"] = bidStructureColumnValue;
                    }
                    int bidStructureId = mmDataManager.GetBidStructureId(bidStructureColumnValue);
                    DataRow syncRow;
                    int currentBidStructureRowIndex = GetBidStructureRowIndex(bidStructureColumnValue);
                    // Add a new row or take the existing one
                    if ((bidStructureId == 0) || (currentBidStructureRowIndex == -1))
                    {
                        syncRow = dialogBidStructureTable.NewRow();
                        dialogBidStructureTable.Rows.Add(syncRow);
                        // Setting focusedRowIndex to the row count means no position is skipped by
                        // the duplicate check. In addition, the new row still has UIIndex 0 and is
                        // left out of that check's UIIndex >= 1 filter.
                        focusedRowIndex = dialogBidStructureTable.Rows.Count;
                        if (IsCurrentGridViewRowDuplicate(bidStructureColumnValue))
                        {
                            // A code that duplicates an existing row, or is UNASSIGNED, is removed
                            // again and the file row is skipped.
                            dialogBidStructureTable.Rows.Remove(syncRow);
                            continue;
                        }
                        // The row is numbered as the last one in the sequence. With three numbered
                        // rows the new one gets UIIndex 4, which assumes the existing indexes run
                        // 1 to n without gaps.
                        syncRow[colUIIndex] = dialogBidStructureTable.Rows.Count;
                    }
                    else
                    {
                        syncRow = dialogBidStructureTable.Rows[currentBidStructureRowIndex];
                    }
                    // Whether new or existing, the row is marked available and takes the file's
                    // code, description (cut to the data set's limit), estimated quantity and the
                    // looked-up id.
                    syncRow[colDataStatus] = true;
                    syncRow[colBidStructure] = bidStructureColumnValue;
                    string descriptionColumnValue = fileContent.Rows[index]["Description"].ToString();
                    if (descriptionColumnValue.Length > mmDataManager.MmDataSet.BidStructure.DescriptionColumn.MaxLength)
                    {
                        descriptionColumnValue = descriptionColumnValue.Substring(0, mmDataManager.MmDataSet.BidStructure.DescriptionColumn.MaxLength);
                    }
                    syncRow[colDescription] = descriptionColumnValue;
                    double tempValue = 0;
                    // The estimated quantity is parsed with the current culture. Text that fails
                    // to parse becomes 0.
                    double.TryParse(fileContent.Rows[index]["EstimatedQuantity"].ToString(), out tempValue);
                    syncRow[colEstimatedWeight] = (double)tempValue;
                    syncRow[colBidStructureId] = bidStructureId;
                }
                // Availability is recomputed against the whole file after the loop. Rows the file
                // no longer lists become unavailable and, if they have no bars, are removed.
                UpdateBidStructureAvailabilityStatus(fileContent);
                DeleteAllBidStructuresWithUnavailableStatus();
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The bid structure list is now fully synchronized\nwith {0}", fileName), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// This function updates bid structure availability status.
        /// </summary>
        /// <param name="bidStructureFileContent">Bid structure file contetnt.</param>
        public void UpdateBidStructureAvailabilityStatus(DataTable bidStructureFileContent)
        {
            // A row is available only if the file has at least one non-blank BidStructure value
            // equal to its Code, ignoring case. A null file leaves every row unavailable.
            for (int rowIndex = 0; rowIndex < dialogBidStructureTable.Rows.Count; rowIndex++)
            {
                DataRow currentRow = dialogBidStructureTable.Rows[rowIndex];
                bool availabilityStatus = false;
                if (bidStructureFileContent != null)
                {
                    var dataSummery = from bidStructureRow in bidStructureFileContent.AsEnumerable()
                                      where bidStructureRow.Field<string>("BidStructure").Equals(currentRow[colBidStructure].ToString(), StringComparison.InvariantCultureIgnoreCase) 
                                      select bidStructureRow.Field<string>("BidStructure");
                    if (dataSummery != null)
                    {
                        foreach (string row in dataSummery)
                        {
                            if (row.ToString().Trim().Length > 0)
                            {
                                availabilityStatus = true;
                                break;
                            }
                        }
                    }
                }
                currentRow[colDataStatus] = availabilityStatus;
            }
        }

        /// <summary>
        /// This function deletes all bid structures with uavailable status.
        /// </summary>
        private void DeleteAllBidStructuresWithUnavailableStatus()
        {
            // Rows are collected first and deleted afterwards, because deleting inside the scan
            // would shift the grid indexes still to be visited. Unavailable rows that still have
            // bars are kept.
            ArrayList bidStructuresForDeletion = new ArrayList();
            // Rows with unavailable status that have associated bars are not deleted
            for (int index = 0; index < this.gridviewBidStructures.RowCount; index++)
            {
                // The loop index is passed to GetDataRow as a row handle.
                DataRow row = gridviewBidStructures.GetDataRow(index);
                int bidStructureId = Convert.ToInt32(row[colBidStructureId],CultureInfo.InvariantCulture);
                if (!Convert.ToBoolean(row[colDataStatus],CultureInfo.InvariantCulture) && (!MmDataManager.IsBarAssociatedWithBidStructure(bidStructureId)))
                {
                    bidStructuresForDeletion.Add(row);
                }
            }
            if (bidStructuresForDeletion.Count > 0)
            {
                for (int index = 0; index < bidStructuresForDeletion.Count; index++)
                {
                    DataRow row = (DataRow)bidStructuresForDeletion[index];
                    int uiIndex = Convert.ToInt32(row[colUIIndex], CultureInfo.InvariantCulture);
                    int bidStructureId = Convert.ToInt32(row[colBidStructureId],CultureInfo.InvariantCulture);
                    // Delete marks the row for removal; no AcceptChanges is called here. Only a
                    // saved id is queued, because a row with id 0 was never stored.
                    row.Delete();
                    // Add bid structure id, otherwise database wont update deletion
                    if(bidStructureId != 0)
                        deletedIds.Add(bidStructureId);
                    //Change the UI index of all rows with UIIndex higher than the deleted row
                    {
                        // Each row's UIIndex is read at its own deletion, after the earlier
                        // renumbering, so gaps close correctly. For example, deleting UIIndex 2
                        // and then the row that was 4 in 1..5: the first pass makes 3, 4, 5 into
                        // 2, 3, 4, and that row is now 3, so the second pass turns 4 into 3,
                        // giving 1, 2, 3.
                        string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex > {0}", uiIndex);
                        DataRow[] rows = dialogBidStructureTable.Select(filterString, "UIIndex ASC");
                        if ((rows != null) && (rows.Length != 0))
                        {
                            for (int tempIndex = 0; tempIndex < rows.Length; tempIndex++)
                            {
                                DataRow curRow = rows[tempIndex];
                                curRow["UIIndex"] = ((int)curRow["UIIndex"] - 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This function move up the selected row.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Swaps UIIndex with the row above. For focused UIIndex 3, the filter selects 2 and 3;
            // row 2 becomes 3 and row 3 becomes 2.
            int uiIndex = (int)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColUIIndex)??0);
            //as foucs shifts to the high row,second row also need updation
            {
                
                string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", uiIndex, uiIndex - 1);
                // The current index is captured before the loop. If the current row is 2 and the
                // focused row is 3, the first pass sets it to 3; comparing the second row against
                // the updated value would wrongly set it back to 2.
                int oldCurUIIndex = curBidStructureUIIndex;
                DataRow[] rows = dialogBidStructureTable.Select(filterString, "UIIndex ASC");
                if ((rows != null) && (rows.Length != 0))
                {
                    for (int index = 0; index < rows.Length; index++)
                    {
                        DataRow row = rows[index];
                        int rowUIIndex = Convert.ToInt32(row["UIIndex"],CultureInfo.InvariantCulture);
                        int newUIIndex = rowUIIndex;
                        if (rowUIIndex < uiIndex)
                        {
                            newUIIndex = rowUIIndex + 1;
                        }
                        else if (rowUIIndex == uiIndex)
                        {
                            newUIIndex = rowUIIndex - 1;
                        }
                        row["UIIndex"] = newUIIndex;
                        if (rowUIIndex == oldCurUIIndex)
                        {
                            curBidStructureUIIndex = newUIIndex;
                        }
                    }
                }
            }
            // After committing, the UIIndex sort reorders the grid. Focus is set to the row now
            // holding uiIndex - 1, which is the moved row.
            dialogBidStructureTable.AcceptChanges();
            gridviewBidStructures.FocusedRowHandle = gridviewBidStructures.LocateByValue(0,gridColUIIndex,uiIndex-1);
        }

        /// <summary>
        /// This function move down the selected row.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event arguments.</param>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // Mirror of Move Up: the focused row swaps UIIndex with the row below. For focused
            // UIIndex 3, row 3 becomes 4 and row 4 becomes 3.
            int uiIndex = (int)(gridviewBidStructures.GetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColUIIndex)??0);
            //as foucs shifts to the high row,second row also need updation
            {
               
                string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", uiIndex, uiIndex + 1);
                // Captured before the loop for the same reason as in Move Up, so that only the row
                // that was current passes its new index to curBidStructureUIIndex.
                int oldCurUIIndex = curBidStructureUIIndex;
                DataRow[] rows = dialogBidStructureTable.Select(filterString, "UIIndex ASC");
                if ((rows != null) && (rows.Length != 0))
                {
                    for (int index = 0; index < rows.Length; index++)
                    {
                        DataRow row = rows[index];
                        int rowUIIndex = Convert.ToInt32(row["UIIndex"],CultureInfo.InvariantCulture);
                        int newUIIndex = rowUIIndex;
                        if (rowUIIndex > uiIndex)
                        {
                            newUIIndex = rowUIIndex - 1;
                        }
                        else if (rowUIIndex == uiIndex)
                        {
                            newUIIndex = rowUIIndex + 1;
                        }
                        row["UIIndex"] = newUIIndex;
                        if (rowUIIndex == oldCurUIIndex)
                        {
                            curBidStructureUIIndex = newUIIndex;
                        }
                    }
                }
            }
            dialogBidStructureTable.AcceptChanges();
            // Focus follows the moved row to its new position, uiIndex + 1.
            gridviewBidStructures.FocusedRowHandle = gridviewBidStructures.LocateByValue(0, gridColUIIndex, uiIndex + 1);
        }

        /// <summary>
        /// This function checks row is null or empty string or is a duplicate row.
        /// </summary>
        /// <returns>False if row is not valid.</returns>
        private bool IsCurrentGridViewRowValid(string uniqueColumnValue)
        {
            bool result = true;
            // A Code that is blank after trimming, equals UNASSIGNED in any case, or duplicates
            // another row is invalid.
            if (uniqueColumnValue.TrimEnd(null).Length != 0)
            {
                if (uniqueColumnValue.TrimEnd(null).ToUpper(CultureInfo.InvariantCulture) == "UNASSIGNED" || (IsCurrentGridViewRowDuplicate(uniqueColumnValue)))
                    result = false;
            }
            else
                result = false;
            return result;
        }

        /// <summary>
        /// This function checks row is duplicate.
        /// </summary>
        /// <returns>True if row with duplicate value.</returns>
        private bool IsCurrentGridViewRowDuplicate(string bidStructure)
        {
            // UNASSIGNED in any case counts as a duplicate, so that reserved code can never be
            // entered.
            if (bidStructure.TrimEnd(null).ToUpper(CultureInfo.InvariantCulture).CompareTo("UNASSIGNED") == 0)
                return true;
            string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");
            // Only rows numbered from 1 up are compared, in UIIndex order. A row that still has
            // UIIndex 0, such as one just added by the import, is never compared against.
            DataRow[] rows = dialogBidStructureTable.Select(filterString, "UIIndex ASC");
            if ((rows == null) || (rows.Length == 0))
                return false;
            for (int index = 0; index < rows.Length; index++)
            {
                // The position equal to focusedRowIndex is skipped so the row being edited does
                // not match itself. This relies on the sorted positions lining up with the grid's
                // visible indexes.
                if (focusedRowIndex != index)
                {
                    string value = rows[index][colBidStructure].ToString().TrimEnd(null);
                    if (bidStructure.TrimEnd(null).ToUpper(CultureInfo.InvariantCulture).CompareTo(
                        value.ToUpper(CultureInfo.InvariantCulture)) == 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This function events fored when inserting row.
        /// </summary>
        /// <param name="sender">event sender.</param>
        /// <param name="e">event arguments.</param>
        private void gridviewBidStructures_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A new grid row gets the view's RowCount at initialization as its UIIndex, which
            // places it among the last positions of the sort.
            gridviewBidStructures.SetRowCellValue(gridviewBidStructures.FocusedRowHandle, gridColUIIndex,
                                     gridviewBidStructures.RowCount);

        }

        private void gridviewBidStructures_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the column-header menu is changed. The group-by items are disabled, matched
            // both by localized caption and by two English captions, because grouping is turned
            // off for this view.
            if (e.MenuType == GridMenuType.Column)
            {
                bool resetFlag = false;
                foreach (DXMenuItem curItem in e.Menu.Items)
                {
                    if (curItem.Caption == GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnGroupBoxColumn))
                    {
                        curItem.Enabled = false;
                    }
                    if(curItem.Caption.ToString() == "Reset Default View")
                        resetFlag=  true;
                    if (curItem.Caption.ToString() == "Group By Box" || curItem.Caption.ToString() == "Show Group By Box")
                        curItem.Enabled = false;
                }
                // The reset item is added only when the menu does not already contain one, so it
                // appears once. Best Fit is then hidden.
                if (!resetFlag)
                {
                    e.Menu.Items.Add(new DXMenuItem("Reset Default View", new EventHandler(this.ResetDefaultBidStructureDialogView)));
                }
                e.Menu.Items[GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnBestFit)].Visible = false;
            }
        }

        private void ResetDefaultBidStructureDialogView(object sender, EventArgs e)
        {
            // The default view shows only Code (width 100, first) and Description (width 365,
            // second). Every other column is hidden, including the weight and status columns.
            this.gridColBidStructureId.Visible = false;
            this.gridColDataStatus.Visible = false;
            this.gridColDetailedWeight.Visible = false;
            this.gridColEstimatedWeight.Visible = false;
            this.gridColStatus.Visible = false;
            this.gridColUIIndex.Visible = false;
            this.gridColBidStructure.Visible = true;
            this.gridColBidStructure.VisibleIndex = 0;
            this.gridColBidStructure.Width = 100;
            this.gridColDescription.Visible = true;
            this.gridColDescription.VisibleIndex = 1;
            this.gridColDescription.Width = 365;
        }

        //this function is used to set the error icon in the column on grid error

        private void gridviewBidStructures_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Any row error is shown on the Code column, whichever field caused it, and the error
            // box uses the product name as its caption.
            this.gridviewBidStructures.SetColumnError(this.gridColBidStructure, e.ErrorText);
            e.WindowCaption = mmDataManager.ProductName;
        }

        private void gridviewBidStructures_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Only rows whose Code is missing, blank, UNASSIGNED or duplicated are rejected, using
            // the message from GetExceptionMessage. A row failing those tests is still accepted if
            // that method returns no error for the focused column.
            DataRow row = gridviewBidStructures.GetDataRow(e.RowHandle);
            object uniqueCol = null;
            if (row != null)
                uniqueCol = row[this.colBidStructure];
            if (uniqueCol == null || !this.IsCurrentGridViewRowValid(uniqueCol.ToString()))
            {
                string message = string.Empty;
                if (GetExceptionMessage(ref message, uniqueCol))
                {
                    e.Valid = false;

                    e.ErrorText = message;
                }
            }
        }


        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help is shown from the installed application folder reported by the data manager,
            // opened at the bid structure topic.
            string appfolder = null;
            //To set the path of the help file
            mmDataManager.GetApplicationPath(ref appfolder);
            Help.SetInstalledPath(appfolder);
            Help.ShowHelp(this.Handle, "RCD_Bid_Structure");
        }
        #endregion

        //Makes the only bid structure current once its row has been updated
        private void gridviewBidStructures_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // With exactly one row and a valid focus index, each commit of that row makes it
            // current, so a lone bid structure is always current.
            if(dialogBidStructureTable.Rows.Count==1 && focusedRowIndex>=0)
                buttonMakeCurrent_Click(null, null);
        }

        private void BidStructureDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for both OK and Cancel, since both close the form. The grid layout, by
            // contrast, is saved only by OK.
            DialogUtility.SaveDialogSettings(this);
        }
               
    }
}
