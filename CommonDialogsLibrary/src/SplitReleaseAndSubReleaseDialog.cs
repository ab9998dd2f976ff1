/*
 * Shows every release in the data manager's dataset except ReleaseId 1 in an editable grid, lets
 * the user split release numbers at the last occurrence of a one-character separator or edit cells
 * directly, and writes each row back to the data manager on OK. All edits go into the local
 * dialogSplitReleaseTable first; nothing reaches the data manager until OK passes the uniqueness
 * check on (ReleaseNo, SubRelease) pairs. Releases that the data manager reports as ordered are
 * skipped by the split, shaded gray, and refuse cell edits. MmDataManager is null after
 * construction and must be set before the form loads, because Load, the grid handlers and the OK
 * handler all dereference it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// SplitReleaseAndSubReleaseDialog window is used to edit or split material release number and sub release.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SplitReleaseAndSubReleaseDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built empty in InitializeComponent; its columns are added in Load by
        /// InitializeSplitReleaseTable, and the grid binds to it afterwards.
        /// </summary>
        System.Data.DataTable dialogSplitReleaseTable;
        System.Data.DataColumn colReleaseId;
        System.Data.DataColumn colReleaseNo;      
        System.Data.DataColumn colSubRelease;
        /// <summary>
        /// IDs of rows the user edited in the grid. IDs are only added, never removed, and the OK
        /// handler writes these rows first.
        /// </summary>
        private List<int> _userModifiedReleaseIdList;
       
        public SplitReleaseAndSubReleaseDialog()
        {
            InitializeComponent();
            MmDataManager = null;            
            // The default of 1 is the ID that Load leaves out of the table, so no row is
            // highlighted and the getters return an empty string until the caller sets another ID.
            CurrentReleaseId = 1;
            _userModifiedReleaseIdList = new List<int>();
        }

        #region Properties
        
        /// <summary>
        /// Get or set the Current release Id.
        /// </summary>
        public int CurrentReleaseId
        {
            get;
            set;
        }

        public string SubReleaseSplitBy
        {
            get;
            set;
        }

        //get or set the MmDataManager
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get;
            set;
        }
        #endregion

        #region GetCurrentSelectedData
        /// <summary>
        /// Scans the table for the first row whose ReleaseId equals CurrentReleaseId and returns
        /// its ReleaseNo, or an empty string if no row matches.
        /// </summary>
        internal String GetCurrentRelease()
        {
            string currentRelease = string.Empty;

            foreach (DataRow row in dialogSplitReleaseTable.AsEnumerable())
            {
                if (row.Field<int>("ReleaseId").Equals(CurrentReleaseId))
                {
                    currentRelease = row.Field<string>("ReleaseNo");
                    break;
                }
            }
            return currentRelease;
        }

        /// <summary>
        /// Same scan as GetCurrentRelease, but returns the SubRelease column of the matching row.
        /// </summary>
        internal String GetCurrentSubRelease()
        {
            string subRelease = string.Empty;
            foreach (DataRow row in dialogSplitReleaseTable.AsEnumerable())
            {
                if (row.Field<int>("ReleaseId").Equals(CurrentReleaseId))
                {
                    subRelease = row.Field<string>("SubRelease");
                    break;
                }
            }
            return subRelease;
        }
        #endregion

        #region Events

        private void simpleButtonSplitCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This function takes care of insertion of values in local dataTable at the time of Load event of the form
        /// </summary>
        /// <param name="sender">Reference to the load event caller.</param>
        /// <param name="e">Event Data</param>
        private void SplitReleaseAndSubReleaseDialog_Load(object sender, System.EventArgs e)
        {
            // Columns must exist before any row is added below.
            InitializeSplitReleaseTable();
            this.textEditSubReleaseSplitBy.Text = SubReleaseSplitBy;

            // Get the All existing Releases
            MaterialManager.DataManager.MmMaterialRelease[] releases = null;
            // The returned array only decides whether there is anything to show; the rows
            // themselves are read from MmDataSet.MaterialRelease.
            MmDataManager.GetAllReleases(ref releases);

            System.IO.Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
            if (iconStream != null)
            {
                System.Drawing.Icon icon = new System.Drawing.Icon(iconStream);
                Icon = icon;
                iconStream.Dispose();
            }

            // With no releases the grid is never given a data source, but the icon above is still
            // applied.
            if (releases == null || releases.Length == 0)
            {
                return;
            }
            // Update the Datatable with existing releases data
            foreach (MaterialManager.DataManager.MaterialDataSet.MaterialReleaseRow row in MmDataManager.MmDataSet.MaterialRelease)
            {
                // ReleaseId 1 is never listed, edited or written back by this dialog.
                if (row.ReleaseId != 1)
                {
                    DataRow dataRow = dialogSplitReleaseTable.NewRow();
                    dataRow[colReleaseId] = row.ReleaseId;
                    dataRow[colReleaseNo] = row.ReleaseNumber;
                    dataRow[colSubRelease] = row.SubRelease;
                    dialogSplitReleaseTable.Rows.Add(dataRow);                    
                }
            }
            this.gridControlRelease.DataSource = dialogSplitReleaseTable;
            // Turning off focused row and cell appearance lets the focused row keep the colors set
            // by the RowStyle handler.
            gridViewRelease.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridViewRelease.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

        private void InitializeSplitReleaseTable()
        {    
            colReleaseId = new DataColumn("ReleaseId", typeof(int));
            // ReleaseNo and SubRelease are created without a type, so they are string columns,
            // which matches the Field<string> reads elsewhere.
            colReleaseId.DefaultValue = 0;
            colReleaseNo = new DataColumn("ReleaseNo");
            colReleaseNo.Caption = "Release Number";
            colSubRelease = new DataColumn("SubRelease");
            colSubRelease.Caption = "Sub Release";
            dialogSplitReleaseTable.Columns.AddRange(new DataColumn[] { colReleaseId, colReleaseNo, colSubRelease });         
        }

        /// <summary>
        /// Splits each non-ordered row's ReleaseNo at the last separator, changing only the local
        /// table. Example with separator "-": "A-B-2" gives index 3, ReleaseNo "A-B" and SubRelease
        /// "2"; "R10" has no "-" and is left unchanged.
        /// </summary>
        private void simpleButtonSplit_Click(object sender, EventArgs e)
        {
            // Go through each row and modify the releaseNumber and SubRelease
            foreach (DataRow dataRow in dialogSplitReleaseTable.Rows)
            {
                int selectedReleaseId = System.Convert.ToInt32(dataRow["ReleaseId"].ToString());
                if (!MmDataManager.IsReleaseOrdered(selectedReleaseId))
                {
                    string tempRelease = dataRow["ReleaseNo"].ToString();
                    string tempSubRelease = dataRow["SubRelease"].ToString();
                    int indexOf = tempRelease.LastIndexOf(SubReleaseSplitBy);
                    if (indexOf >= 0)
                    {
                        string modifiedRelease = tempRelease.Substring(0, indexOf);
                        // Skips exactly one character after indexOf, which matches the
                        // one-character limit on the separator box. A trailing separator, as in
                        // "R10-", gives an empty sub release.
                        string modifiedSubRelease = tempRelease.Substring(indexOf + 1, tempRelease.Length - (indexOf + 1));

                        // If ignore release with sub release is checked then the sub release will
                        // not be splitted whereever there is already sub release present
                        if (!checkEditIgnoreReleasesWithSubRelease.Checked || tempSubRelease.Length <= 0)
                        {
                            dataRow["ReleaseNo"] = modifiedRelease;
                            dataRow["SubRelease"] = modifiedSubRelease;
                        }
                    }
                }
            }
            // Split rows are not added to _userModifiedReleaseIdList, but the OK handler still
            // writes them in its second loop.
            this.dialogSplitReleaseTable.AcceptChanges();
        }

        private bool CheckThisReleaseIsUnique(string release, string subRelease)
        {
            // Check If any release number is reapeated .
            var rows = from r in this.dialogSplitReleaseTable.AsEnumerable()
                       where r.Field<string>("ReleaseNo").Equals(release) && r.Field<string>("SubRelease").Equals(subRelease) 
                       select r;
            // The row being checked is itself counted, so exactly one match means the pair is
            // unique; two or more rows with the same pair return false for each of them.
            return rows.ToArray().Length == 1;
        }

        /// <summary>
        /// Stops at the first row whose pair occurs more than once. Each check rescans the whole
        /// table, so the cost grows with the square of the row count.
        /// </summary>
        private bool CheckAllReleaseIsUnique()
        {
            bool result = true;
            foreach (DataRow dataRow in dialogSplitReleaseTable.Rows)
            {
                string release = dataRow.Field<string>("ReleaseNo");
                string subRelease = dataRow.Field<string>("SubRelease");
                if (!CheckThisReleaseIsUnique(release, subRelease))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Writes every table row back exactly once: user-edited rows in the order they were first
        /// edited, then all remaining rows in table order. On a duplicate pair the dialog stays
        /// open and nothing is written.
        /// </summary>
        private void simpleButtonSplitOK_Click(object sender, EventArgs e)
        {
            //check whether each release generates unique sub release string
            if (!CheckAllReleaseIsUnique())
            {
                MessageBox.Show("Kindly check all releases should be unique.", MmDataManager.ProductName, MessageBoxButtons.OK);
                return;
            }

            //Iterate the user modified rows into the mm
            foreach (int releaseId in _userModifiedReleaseIdList)
            {
                // FirstOrDefault returns null when no row carries this ID, and the null check
                // skips such IDs.
                DataRow userModifiedDataRow = dialogSplitReleaseTable.AsEnumerable().FirstOrDefault(x => x.Field<int>("releaseId") == releaseId);
                if (userModifiedDataRow != null)
                {
                    string release = userModifiedDataRow["ReleaseNo"].ToString();
                    string subRelease = userModifiedDataRow["SubRelease"].ToString();
                    int currentReleaseId = System.Convert.ToInt32(userModifiedDataRow["ReleaseId"].ToString());
                    UpdateReleaseInMm(release, subRelease, currentReleaseId);
                }
            }

            //rest of the rows
            foreach (DataRow not_editedRow in dialogSplitReleaseTable.Rows)
            {
                int selectedReleaseId = System.Convert.ToInt32(not_editedRow["ReleaseId"].ToString());
                if (!_userModifiedReleaseIdList.Contains(selectedReleaseId))
                {
                    string release = not_editedRow["ReleaseNo"].ToString();
                    string subRelease = not_editedRow["SubRelease"].ToString();
                    UpdateReleaseInMm(release, subRelease, selectedReleaseId);
                }
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Loads the stored release by ID and replaces only its number and sub release, so all
        /// other fields are sent back as they were read.
        /// </summary>
        private void UpdateReleaseInMm(string release, string subRelease, int releaseId)
        {
            MaterialManager.DataManager.MmMaterialRelease mmRelease = new MaterialManager.DataManager.MmMaterialRelease();
            MmDataManager.GetRelease(releaseId, ref mmRelease);
            mmRelease.ReleaseNumber = release;
            mmRelease.SubRelease = subRelease;
            MmDataManager.UpdateRelease(mmRelease, ref releaseId);
        }

        private void gridViewExistingRelease_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative row handles are not data rows, so they keep the default style.
            if (e.RowHandle >= 0)
            {
                int releaseId = Convert.ToInt32(View.GetRowCellDisplayText(e.RowHandle, View.Columns["ReleaseId"]));

                // Green for the current release takes precedence over gray for ordered releases.
                if (releaseId == CurrentReleaseId)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    return;
                }
                if (MmDataManager.IsReleaseOrdered(releaseId))
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Re-evaluated every time a cell is painted, so the error icon on the release number
        /// column appears and clears as soon as the table changes.
        /// </summary>
        private void gridViewRelease_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo info = e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo;
            if (info != null)
            {
                int rowIndex = e.RowHandle;
                if (e.Column == gridColumnReleaseNumber)
                {
                    DataRow row = this.gridViewRelease.GetDataRow(rowIndex);
                    string release = row.Field<string>("ReleaseNo");
                    string subRelease = row.Field<string>("SubRelease");
                    // If release and sub release is not unique show the error icon
                    if (!CheckThisReleaseIsUnique(release, subRelease))
                    {
                        info.ViewInfo.ErrorIconText = "Release is not unique";
                        info.ViewInfo.ShowErrorIcon = true;
                    }
                }
            }
        }

        private void textEditSubReleaseSplitBy_Validating(object sender, CancelEventArgs e)
        {
            // An invalid value sets ErrorText and returns early, so SubReleaseSplitBy keeps its
            // previous value.
            if (string.IsNullOrWhiteSpace(textEditSubReleaseSplitBy.Text) || textEditSubReleaseSplitBy.Text.IndexOfAny(new char[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|', '"', ',' }) != -1)
            {
                textEditSubReleaseSplitBy.ErrorText = "Invalid value";
                return;
            }
            SubReleaseSplitBy = textEditSubReleaseSplitBy.Text;
        }

        private void gridViewRelease_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Each ID is recorded once, however many times its cells change.
            int releaseId = Convert.ToInt32(this.gridViewRelease.GetRowCellValue(e.RowHandle, this.gridColumnReleaseId));

            if (!_userModifiedReleaseIdList.Contains(releaseId))
            {
                _userModifiedReleaseIdList.Add(releaseId);
            }
            // Commits the edit in the local table only; the data manager is updated in the OK
            // handler.
            this.dialogSplitReleaseTable.AcceptChanges();
        }

        #region Validation

        private void gridViewRelease_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            //Check Release Number Validation
            string warningMessage = this.CheckAndGetWarningMsgForReleases(e.Value);
            
            // Any non-empty message rejects the editor value and shows the message as its error
            // text.
            if (warningMessage.Length > 0)
            {
                e.Valid = false;
                e.ErrorText = warningMessage;
            }
        }

        /// <summary>
        /// Check and return warning message regarding the edited release number or sub release.
        /// </summary>
        /// <param name="cellValue">Value of the edited cell.</param>
        private string CheckAndGetWarningMsgForReleases(object cellValue)
        {
            // A null or empty cell value leaves releaseNumber empty. The character checks apply
            // only in the release number and sub release columns, and a later match overwrites the
            // message of an earlier one.
            string releaseNumber = string.Empty;
            string warningMsg = string.Empty;

            // If the release number value is empty avoid validation
            if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
            {
                releaseNumber = cellValue.ToString();
            }
            if((gridViewRelease.FocusedColumn == gridColumnReleaseNumber) || (gridViewRelease.FocusedColumn == gridColumnSubRelease))
            {
                // Trimmed and case-insensitive, so " unassigned " is rejected as well.
                if (releaseNumber.Trim().Equals("UNASSIGNED", StringComparison.OrdinalIgnoreCase))
                {
                    warningMsg = Properties.Resources.Warning_Unique_Valid_Release_Number;
                }


                if (releaseNumber.IndexOfAny(new char[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|', '"', ',' }) != -1)
                {
                    warningMsg = Properties.Resources.Warning_Invalid_ReleaseNumber_Character;
                }
                else if (releaseNumber.IndexOfAny(new char[] { ',' }) != -1)
                {
                    warningMsg = Properties.Resources.Warning_Commas_Not_Permitted_In_ReleaseNumber;
                }
            }

            // Only the release number column may not be empty; an empty sub release passes.
            if ((gridViewRelease.FocusedColumn == gridColumnReleaseNumber) && ((string.IsNullOrEmpty(releaseNumber.Trim()))))
            {
                warningMsg = Properties.Resources.Warning_Empty_Release_Number;
            }
            return warningMsg;
        }
        #endregion

        /// <summary>
        /// Runs while a cell is being typed into and stops edits on ordered releases before they
        /// reach the table.
        /// </summary>
        private void gridViewRelease_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            int rIndex = view.GetVisibleIndex(this.gridViewRelease.FocusedRowHandle);
            // If no release is present then value change event may happen. Avoid validation.
            if (dialogSplitReleaseTable.Rows.Count <= 0 || rIndex >= dialogSplitReleaseTable.Rows.Count)
            {
                return;
            }
            int rowReleaseId = System.Convert.ToInt32(view.GetRowCellValue(e.RowHandle, this.gridColumnReleaseId).ToString());

            // If the selected release is ordered Cancel the edit action
            if (MmDataManager.IsReleaseOrdered(rowReleaseId))
            {
                // The editor is hidden before the values are read, so the message names the stored
                // release and sub release rather than the text being typed.
                view.HideEditor();
                string selectedReleaseNumber = view.GetRowCellValue(e.RowHandle, this.gridColumnReleaseNumber).ToString();
                string selectedSubReleaseNumber = view.GetRowCellValue(e.RowHandle, this.gridColumnSubRelease).ToString();
                string message = this.MmDataManager.GetDisplayReleaseNumber(selectedReleaseNumber, selectedSubReleaseNumber);
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The release {0} has been ordered and cannot be edited. Please un-order the release if you wish to edit it.", message), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Writes the cell's stored value back into it, then pushes the row and refreshes
                // the grid so the display shows the unedited value.
                view.SetRowCellValue(e.RowHandle, e.Column, view.GetRowCellValue(e.RowHandle, e.Column));
                view.UpdateCurrentRow();
                this.gridControlRelease.RefreshDataSource();
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The components container owns defaultLookAndFeel1, which is released with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the local table and all controls and wires the grid, button and text box events.
        /// The grid columns' FieldName values match the DataTable column names added in Load. The
        /// Cancel button doubles as the form's CancelButton, so Esc closes the dialog with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dialogSplitReleaseTable = new DataTable();
            this.GroupBox_Release = new System.Windows.Forms.GroupBox();
            this.gridControlRelease = new DevExpress.XtraGrid.GridControl();
            this.gridViewRelease = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnReleaseId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnReleaseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSubRelease = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.simpleButtonSplit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSplitCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSubReleaseSplitBy = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSplitBy = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSplitOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditIgnoreReleasesWithSubRelease = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogSplitReleaseTable)).BeginInit();
            this.GroupBox_Release.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubReleaseSplitBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreReleasesWithSubRelease.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox_Release
            // 
            this.GroupBox_Release.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox_Release.Controls.Add(this.gridControlRelease);
            this.GroupBox_Release.Location = new System.Drawing.Point(3, 12);
            this.GroupBox_Release.Name = "GroupBox_Release";
            this.GroupBox_Release.Size = new System.Drawing.Size(392, 297);
            this.GroupBox_Release.TabIndex = 2;
            this.GroupBox_Release.TabStop = false;
            this.GroupBox_Release.Text = "Releases";
            // 
            // gridControlRelease
            // 
            this.gridControlRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlRelease.Location = new System.Drawing.Point(9, 19);
            this.gridControlRelease.MainView = this.gridViewRelease;
            this.gridControlRelease.Name = "gridControlRelease";
            this.gridControlRelease.Size = new System.Drawing.Size(374, 265);
            this.gridControlRelease.TabIndex = 0;
            this.gridControlRelease.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRelease});
            // 
            // gridViewRelease
            // 
            this.gridViewRelease.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnReleaseId,
            this.gridColumnReleaseNumber,
            this.gridColumnSubRelease});
            this.gridViewRelease.GridControl = this.gridControlRelease;
            this.gridViewRelease.Name = "gridViewRelease";
            this.gridViewRelease.OptionsCustomization.AllowFilter = false;
            this.gridViewRelease.OptionsCustomization.AllowGroup = false;
            this.gridViewRelease.OptionsCustomization.AllowSort = false;
            this.gridViewRelease.OptionsFind.AllowFindPanel = false;
            this.gridViewRelease.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewRelease.OptionsView.ColumnAutoWidth = false;
            this.gridViewRelease.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewRelease.OptionsView.ShowGroupPanel = false;
            this.gridViewRelease.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewExistingRelease_RowStyle);
            this.gridViewRelease.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewRelease_CustomDrawCell);
            this.gridViewRelease.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRelease_CellValueChanged);
            this.gridViewRelease.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridViewRelease_CellValueChanging);
            this.gridViewRelease.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewRelease_ValidatingEditor);
            // 
            // gridColumnReleaseId
            // 
            this.gridColumnReleaseId.FieldName = "ReleaseId";
            this.gridColumnReleaseId.Name = "gridColumnReleaseId";
            this.gridColumnReleaseId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumnReleaseNumber
            // 
            this.gridColumnReleaseNumber.Caption = "Release Number";
            this.gridColumnReleaseNumber.FieldName = "ReleaseNo";
            this.gridColumnReleaseNumber.Name = "gridColumnReleaseNumber";
            this.gridColumnReleaseNumber.Visible = true;
            this.gridColumnReleaseNumber.VisibleIndex = 0;
            this.gridColumnReleaseNumber.Width = 185;
            // 
            // gridColumnSubRelease
            // 
            this.gridColumnSubRelease.Caption = "Sub Release";
            this.gridColumnSubRelease.FieldName = "SubRelease";
            this.gridColumnSubRelease.Name = "gridColumnSubRelease";
            this.gridColumnSubRelease.Visible = true;
            this.gridColumnSubRelease.VisibleIndex = 1;
            this.gridColumnSubRelease.Width = 173;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // simpleButtonSplit
            // 
            this.simpleButtonSplit.Location = new System.Drawing.Point(317, 322);
            this.simpleButtonSplit.Name = "simpleButtonSplit";
            this.simpleButtonSplit.Size = new System.Drawing.Size(70, 25);
            this.simpleButtonSplit.TabIndex = 4;
            this.simpleButtonSplit.Text = "Split";
            this.simpleButtonSplit.Click += new System.EventHandler(this.simpleButtonSplit_Click);
            // 
            // simpleButtonSplitCancel
            // 
            this.simpleButtonSplitCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonSplitCancel.Location = new System.Drawing.Point(317, 363);
            this.simpleButtonSplitCancel.Name = "simpleButtonSplitCancel";
            this.simpleButtonSplitCancel.Size = new System.Drawing.Size(70, 25);
            this.simpleButtonSplitCancel.TabIndex = 5;
            this.simpleButtonSplitCancel.Text = "Cancel";
            this.simpleButtonSplitCancel.Click += new System.EventHandler(this.simpleButtonSplitCancel_Click);
            // 
            // textEditSubReleaseSplitBy
            // 
            this.textEditSubReleaseSplitBy.Location = new System.Drawing.Point(260, 325);
            this.textEditSubReleaseSplitBy.Name = "textEditSubReleaseSplitBy";
            this.textEditSubReleaseSplitBy.Properties.MaxLength = 1;
            this.textEditSubReleaseSplitBy.Size = new System.Drawing.Size(40, 22);
            this.textEditSubReleaseSplitBy.TabIndex = 6;
            this.textEditSubReleaseSplitBy.Validating += new System.ComponentModel.CancelEventHandler(this.textEditSubReleaseSplitBy_Validating);
            // 
            // labelControlSplitBy
            // 
            this.labelControlSplitBy.Location = new System.Drawing.Point(219, 329);
            this.labelControlSplitBy.Name = "labelControlSplitBy";
            this.labelControlSplitBy.Size = new System.Drawing.Size(35, 13);
            this.labelControlSplitBy.TabIndex = 7;
            this.labelControlSplitBy.Text = "Split by";
            // 
            // simpleButtonSplitOK
            // 
            this.simpleButtonSplitOK.Location = new System.Drawing.Point(230, 363);
            this.simpleButtonSplitOK.Name = "simpleButtonSplitOK";
            this.simpleButtonSplitOK.Size = new System.Drawing.Size(70, 25);
            this.simpleButtonSplitOK.TabIndex = 12;
            this.simpleButtonSplitOK.Text = "OK";
            this.simpleButtonSplitOK.Click += new System.EventHandler(this.simpleButtonSplitOK_Click);
            // 
            // checkEditIgnoreReleasesWithSubRelease
            // 
            this.checkEditIgnoreReleasesWithSubRelease.Location = new System.Drawing.Point(12, 327);
            this.checkEditIgnoreReleasesWithSubRelease.Name = "checkEditIgnoreReleasesWithSubRelease";
            this.checkEditIgnoreReleasesWithSubRelease.Properties.Caption = "Ignore releases with sub releases";
            this.checkEditIgnoreReleasesWithSubRelease.Size = new System.Drawing.Size(188, 17);
            this.checkEditIgnoreReleasesWithSubRelease.TabIndex = 11;
            // 
            // SplitReleaseAndSubReleaseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonSplitCancel;
            this.ClientSize = new System.Drawing.Size(399, 401);
            this.Controls.Add(this.checkEditIgnoreReleasesWithSubRelease);
            this.Controls.Add(this.simpleButtonSplitOK);
            this.Controls.Add(this.labelControlSplitBy);
            this.Controls.Add(this.textEditSubReleaseSplitBy);
            this.Controls.Add(this.simpleButtonSplitCancel);
            this.Controls.Add(this.simpleButtonSplit);
            this.Controls.Add(this.GroupBox_Release);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitReleaseAndSubReleaseDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Split Release and Sub Release";
            this.Load += new System.EventHandler(this.SplitReleaseAndSubReleaseDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dialogSplitReleaseTable)).EndInit();
            this.GroupBox_Release.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubReleaseSplitBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreReleasesWithSubRelease.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.GroupBox GroupBox_Release;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSplit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSplitCancel;
        /// <summary>
        /// Limited to one character, which the split step relies on when it skips a single
        /// character past the separator.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditSubReleaseSplitBy;
        private DevExpress.XtraEditors.LabelControl labelControlSplitBy;
        private DevExpress.XtraGrid.GridControl gridControlRelease;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRelease;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReleaseNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSubRelease;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnReleaseId;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSplitOK;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreReleasesWithSubRelease;
        #endregion
    }
}
