namespace CommonDialogsLibrary
{
    partial class BidStructureDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BidStructureDialog));
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.dlgDescription = new System.Windows.Forms.Label();
            this.labelBidStructures = new System.Windows.Forms.Label();
            this.grpBoxBidStructures = new DevExpress.XtraEditors.GroupControl();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.gridBidStructures = new DevExpress.XtraGrid.GridControl();
            this.contextMenuBidStructure = new System.Windows.Forms.ContextMenu();
            this.menuItemMakeCurrent = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.gridviewBidStructures = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColBidStructure = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTxtEditBidStructureCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTxtEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColEstimatedWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTextEditEstimatedWeight = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColDetailedWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColDataStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColUIIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColBidStructureId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.buttonUpdatefromFile = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMakeCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.descriptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxBidStructures)).BeginInit();
            this.grpBoxBidStructures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBidStructures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewBidStructures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditBidStructureCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTextEditEstimatedWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionPanel
            // 
            this.descriptionPanel.BackColor = System.Drawing.SystemColors.Window;
            this.descriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionPanel.Controls.Add(this.dlgDescription);
            this.descriptionPanel.Controls.Add(this.labelBidStructures);
            resources.ApplyResources(this.descriptionPanel, "descriptionPanel");
            this.descriptionPanel.Name = "descriptionPanel";
            // 
            // dlgDescription
            // 
            this.dlgDescription.AllowDrop = true;
            resources.ApplyResources(this.dlgDescription, "dlgDescription");
            this.dlgDescription.Name = "dlgDescription";
            // 
            // labelBidStructures
            // 
            resources.ApplyResources(this.labelBidStructures, "labelBidStructures");
            this.labelBidStructures.Name = "labelBidStructures";
            // 
            // grpBoxBidStructures
            // 
            this.grpBoxBidStructures.Controls.Add(this.buttonMoveDown);
            this.grpBoxBidStructures.Controls.Add(this.buttonMoveUp);
            this.grpBoxBidStructures.Controls.Add(this.gridBidStructures);
            this.grpBoxBidStructures.Controls.Add(this.buttonUpdatefromFile);
            this.grpBoxBidStructures.Controls.Add(this.buttonMakeCurrent);
            this.grpBoxBidStructures.Controls.Add(this.buttonDelete);
            resources.ApplyResources(this.grpBoxBidStructures, "grpBoxBidStructures");
            this.grpBoxBidStructures.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.grpBoxBidStructures.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpBoxBidStructures.Name = "grpBoxBidStructures";
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // gridBidStructures
            // 
            this.gridBidStructures.ContextMenu = this.contextMenuBidStructure;
            resources.ApplyResources(this.gridBidStructures, "gridBidStructures");
            this.gridBidStructures.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridBidStructures.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridBidStructures.MainView = this.gridviewBidStructures;
            this.gridBidStructures.Name = "gridBidStructures";
            this.gridBidStructures.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageComboBox2,
            this.repositoryItemImageComboBox3,
            this.reposTxtEditBidStructureCode,
            this.reposTxtEditDescription,
            this.reposTextEditEstimatedWeight});
            this.gridBidStructures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridviewBidStructures});
            // 
            // contextMenuBidStructure
            // 
            this.contextMenuBidStructure.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemMakeCurrent,
            this.menuItemDelete});
            // 
            // menuItemMakeCurrent
            // 
            this.menuItemMakeCurrent.Index = 0;
            resources.ApplyResources(this.menuItemMakeCurrent, "menuItemMakeCurrent");
            this.menuItemMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 1;
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // gridviewBidStructures
            // 
            this.gridviewBidStructures.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColBidStructure,
            this.gridColDescription,
            this.gridColEstimatedWeight,
            this.gridColDetailedWeight,
            this.gridColStatus,
            this.gridColDataStatus,
            this.gridColUIIndex,
            this.gridColBidStructureId});
            this.gridviewBidStructures.CustomizationFormBounds = new System.Drawing.Rectangle(337, 383, 208, 154);
            this.gridviewBidStructures.GridControl = this.gridBidStructures;
            this.gridviewBidStructures.Name = "gridviewBidStructures";
            this.gridviewBidStructures.OptionsCustomization.AllowFilter = false;
            this.gridviewBidStructures.OptionsCustomization.AllowGroup = false;
            this.gridviewBidStructures.OptionsCustomization.AllowSort = false;
            this.gridviewBidStructures.OptionsFind.AllowFindPanel = false;
            this.gridviewBidStructures.OptionsView.ColumnAutoWidth = false;
            this.gridviewBidStructures.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridviewBidStructures.OptionsView.ShowGroupPanel = false;
            this.gridviewBidStructures.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColUIIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridviewBidStructures.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridviewBidStructures_RowCellStyle);
            this.gridviewBidStructures.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridviewBidStructures_PopupMenuShowing);
            this.gridviewBidStructures.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridviewBidStructures_InitNewRow);
            this.gridviewBidStructures.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridviewBidStructures_FocusedRowChanged);
            this.gridviewBidStructures.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridviewBidStructures_CellValueChanged);
            this.gridviewBidStructures.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridviewBidStructures_CellValueChanging);
            this.gridviewBidStructures.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridviewBidStructures_InvalidRowException);
            this.gridviewBidStructures.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridviewBidStructures_ValidateRow);
            this.gridviewBidStructures.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridviewBidStructures_RowUpdated);
            this.gridviewBidStructures.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridviewBidStructures_ValidatingEditor);
            // 
            // gridColBidStructure
            // 
            resources.ApplyResources(this.gridColBidStructure, "gridColBidStructure");
            this.gridColBidStructure.ColumnEdit = this.reposTxtEditBidStructureCode;
            this.gridColBidStructure.FieldName = "Code";
            this.gridColBidStructure.Name = "gridColBidStructure";
            this.gridColBidStructure.OptionsColumn.AllowMove = false;
            // 
            // reposTxtEditBidStructureCode
            // 
            resources.ApplyResources(this.reposTxtEditBidStructureCode, "reposTxtEditBidStructureCode");
            this.reposTxtEditBidStructureCode.MaxLength = 20;
            this.reposTxtEditBidStructureCode.Name = "reposTxtEditBidStructureCode";
            // 
            // gridColDescription
            // 
            resources.ApplyResources(this.gridColDescription, "gridColDescription");
            this.gridColDescription.ColumnEdit = this.reposTxtEditDescription;
            this.gridColDescription.FieldName = "Description";
            this.gridColDescription.Name = "gridColDescription";
            // 
            // reposTxtEditDescription
            // 
            resources.ApplyResources(this.reposTxtEditDescription, "reposTxtEditDescription");
            this.reposTxtEditDescription.MaxLength = 50;
            this.reposTxtEditDescription.Name = "reposTxtEditDescription";
            // 
            // gridColEstimatedWeight
            // 
            resources.ApplyResources(this.gridColEstimatedWeight, "gridColEstimatedWeight");
            this.gridColEstimatedWeight.ColumnEdit = this.reposTextEditEstimatedWeight;
            this.gridColEstimatedWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColEstimatedWeight.FieldName = "EstimatedWeight";
            this.gridColEstimatedWeight.Name = "gridColEstimatedWeight";
            // 
            // reposTextEditEstimatedWeight
            // 
            resources.ApplyResources(this.reposTextEditEstimatedWeight, "reposTextEditEstimatedWeight");
            this.reposTextEditEstimatedWeight.Mask.EditMask = resources.GetString("reposTextEditEstimatedWeight.Mask.EditMask");
            this.reposTextEditEstimatedWeight.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reposTextEditEstimatedWeight.Mask.MaskType")));
            this.reposTextEditEstimatedWeight.Name = "reposTextEditEstimatedWeight";
            // 
            // gridColDetailedWeight
            // 
            resources.ApplyResources(this.gridColDetailedWeight, "gridColDetailedWeight");
            this.gridColDetailedWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColDetailedWeight.FieldName = "DetailedWeight";
            this.gridColDetailedWeight.Name = "gridColDetailedWeight";
            this.gridColDetailedWeight.OptionsColumn.AllowEdit = false;
            // 
            // gridColStatus
            // 
            resources.ApplyResources(this.gridColStatus, "gridColStatus");
            this.gridColStatus.ColumnEdit = this.repositoryItemImageComboBox3;
            this.gridColStatus.FieldName = "Status";
            this.gridColStatus.Name = "gridColStatus";
            this.gridColStatus.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemImageComboBox3
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox3, "repositoryItemImageComboBox3");
            this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox3.Buttons"))))});
            this.repositoryItemImageComboBox3.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items"), resources.GetObject("repositoryItemImageComboBox3.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items3"), resources.GetObject("repositoryItemImageComboBox3.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items6"), resources.GetObject("repositoryItemImageComboBox3.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox3.Items9"), resources.GetObject("repositoryItemImageComboBox3.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox3.Items11"))))});
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // gridColDataStatus
            // 
            resources.ApplyResources(this.gridColDataStatus, "gridColDataStatus");
            this.gridColDataStatus.ColumnEdit = this.repositoryItemImageComboBox2;
            this.gridColDataStatus.FieldName = "Availability";
            this.gridColDataStatus.Name = "gridColDataStatus";
            this.gridColDataStatus.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))))});
            this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items"), resources.GetObject("repositoryItemImageComboBox2.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox2.Items3"), resources.GetObject("repositoryItemImageComboBox2.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Items5"))))});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // gridColUIIndex
            // 
            resources.ApplyResources(this.gridColUIIndex, "gridColUIIndex");
            this.gridColUIIndex.FieldName = "UIIndex";
            this.gridColUIIndex.Name = "gridColUIIndex";
            this.gridColUIIndex.OptionsColumn.AllowEdit = false;
            this.gridColUIIndex.OptionsColumn.AllowFocus = false;
            this.gridColUIIndex.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColUIIndex.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColUIIndex.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColBidStructureId
            // 
            resources.ApplyResources(this.gridColBidStructureId, "gridColBidStructureId");
            this.gridColBidStructureId.FieldName = "BidStructureId";
            this.gridColBidStructureId.Name = "gridColBidStructureId";
            this.gridColBidStructureId.OptionsColumn.AllowEdit = false;
            this.gridColBidStructureId.OptionsColumn.AllowFocus = false;
            this.gridColBidStructureId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetObject("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetObject("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetObject("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetObject("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // buttonUpdatefromFile
            // 
            resources.ApplyResources(this.buttonUpdatefromFile, "buttonUpdatefromFile");
            this.buttonUpdatefromFile.Name = "buttonUpdatefromFile";
            this.buttonUpdatefromFile.Click += new System.EventHandler(this.buttonUpdatefromFile_Click);
            // 
            // buttonMakeCurrent
            // 
            resources.ApplyResources(this.buttonMakeCurrent, "buttonMakeCurrent");
            this.buttonMakeCurrent.Name = "buttonMakeCurrent";
            this.buttonMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.ImageOptions.Image")));
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.ImageOptions.Image")));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.ImageOptions.Image")));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // BidStructureDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.grpBoxBidStructures);
            this.Controls.Add(this.descriptionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BidStructureDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.BidStructureDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BidStructureDialog_FormClosing);
            this.descriptionPanel.ResumeLayout(false);
            this.descriptionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxBidStructures)).EndInit();
            this.grpBoxBidStructures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBidStructures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewBidStructures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditBidStructureCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTextEditEstimatedWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelBidStructures;
        private System.Windows.Forms.Panel descriptionPanel;
        private System.Windows.Forms.Label dlgDescription;
        private System.Data.DataTable dialogBidStructureTable;
        private System.Data.DataColumn colBidStructure;
        private System.Data.DataColumn colBidStructureId;
        private System.Data.DataColumn colDescription;
        private System.Data.DataColumn colEstimatedWeight;
        private System.Data.DataColumn colDetailedWeight;
        private System.Data.DataColumn colStatus;
        private System.Data.DataColumn colDataStatus;
        private MaterialManager.DataManager.MaterialDataManager mmDataManager;
        private DevExpress.XtraEditors.GroupControl grpBoxBidStructures;
        internal System.Windows.Forms.ContextMenu contextMenuBidStructure;
        private System.Windows.Forms.MenuItem menuItemMakeCurrent;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private DevExpress.XtraEditors.SimpleButton buttonUpdatefromFile;
        private DevExpress.XtraEditors.SimpleButton buttonMakeCurrent;
        private DevExpress.XtraEditors.SimpleButton buttonDelete;
        internal DevExpress.XtraEditors.SimpleButton buttonHelp;
        internal DevExpress.XtraEditors.SimpleButton buttonCancel;
        internal DevExpress.XtraEditors.SimpleButton buttonOK;
        public string CurrentBidStructure
        {
            set { currentBidStructure = value; curBidStructureUIIndex = MmDataManager.GetBidStructureUIIndex(currentBidStructure); }
            get { return currentBidStructure; }
        }

        public string SelectedBidStructure
        {
            set { selectedBidStructure = value; }
            get { return selectedBidStructure; }
        }
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            set { mmDataManager = value; }
            get { return mmDataManager; }
        }
        private string currentBidStructure;
        DevExpress.XtraGrid.GridControl gridBidStructures;
        DevExpress.XtraGrid.Views.Grid.GridView gridviewBidStructures;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBidStructure;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColEstimatedWeight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDetailedWeight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDataStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColUIIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gridColBidStructureId;
        private System.Collections.ArrayList deletedIds = null;
        private MaterialManager.DataManager.OrderedItemCollection orderedBidStructures = null;
        private int focusedRowIndex = -1;
        private string selectedBidStructure;
        DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private int curBidStructureUIIndex = -1;
        System.Data.DataColumn colUIIndex;
        private bool updateFromFileClicked;
        public bool UpdateFromFileClicked
        {
            get { return updateFromFileClicked; }
        }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTxtEditBidStructureCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTxtEditDescription;
        private DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        private DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTextEditEstimatedWeight;
    }
}
