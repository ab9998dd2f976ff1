using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace CommonDialogsLibrary
{
    partial class BidItemDialog
    {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BidItemDialog));
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.dlgDescription = new System.Windows.Forms.Label();
            this.BidItem = new System.Windows.Forms.Label();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMakeCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUpdatefromFile = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grpBoxBidItems = new DevExpress.XtraEditors.GroupControl();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.BidItemGrid = new DevExpress.XtraGrid.GridControl();
            this.contextMenuBidItem = new System.Windows.Forms.ContextMenu();
            this.menuItemMakeCurrent = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.BidItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColBidItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTxtBidItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTxtEditDesc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColDefaultBillingCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposBillableItemsCboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColBidItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColEstimatedWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposTextEditEstimatedWeight = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColDetailedWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStatusCboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColUIIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColAvailability = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repAvailabilityCboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.descriptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxBidItems)).BeginInit();
            this.grpBoxBidItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BidItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BidItemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtBidItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposBillableItemsCboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTextEditEstimatedWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatusCboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAvailabilityCboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // descriptionPanel
            // 
            this.descriptionPanel.BackColor = System.Drawing.SystemColors.Window;
            this.descriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionPanel.Controls.Add(this.dlgDescription);
            this.descriptionPanel.Controls.Add(this.BidItem);
            resources.ApplyResources(this.descriptionPanel, "descriptionPanel");
            this.descriptionPanel.Name = "descriptionPanel";
            // 
            // dlgDescription
            // 
            this.dlgDescription.AllowDrop = true;
            resources.ApplyResources(this.dlgDescription, "dlgDescription");
            this.dlgDescription.Name = "dlgDescription";
            // 
            // BidItem
            // 
            resources.ApplyResources(this.BidItem, "BidItem");
            this.BidItem.Name = "BidItem";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonMakeCurrent
            // 
            resources.ApplyResources(this.buttonMakeCurrent, "buttonMakeCurrent");
            this.buttonMakeCurrent.Name = "buttonMakeCurrent";
            this.buttonMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Click);
            // 
            // buttonUpdatefromFile
            // 
            resources.ApplyResources(this.buttonUpdatefromFile, "buttonUpdatefromFile");
            this.buttonUpdatefromFile.Name = "buttonUpdatefromFile";
            this.buttonUpdatefromFile.Click += new System.EventHandler(this.buttonUpdatefromFile_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.ImageOptions.Image")));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
            // grpBoxBidItems
            // 
            this.grpBoxBidItems.Controls.Add(this.buttonMoveDown);
            this.grpBoxBidItems.Controls.Add(this.buttonMoveUp);
            this.grpBoxBidItems.Controls.Add(this.BidItemGrid);
            this.grpBoxBidItems.Controls.Add(this.buttonUpdatefromFile);
            this.grpBoxBidItems.Controls.Add(this.buttonMakeCurrent);
            this.grpBoxBidItems.Controls.Add(this.buttonDelete);
            resources.ApplyResources(this.grpBoxBidItems, "grpBoxBidItems");
            this.grpBoxBidItems.Name = "grpBoxBidItems";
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
            // BidItemGrid
            // 
            this.BidItemGrid.ContextMenu = this.contextMenuBidItem;
            resources.ApplyResources(this.BidItemGrid, "BidItemGrid");
            this.BidItemGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.BidItemGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.BidItemGrid.MainView = this.BidItemGridView;
            this.BidItemGrid.Name = "BidItemGrid";
            this.BidItemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.reposBillableItemsCboBox,
            this.repStatusCboBox,
            this.repAvailabilityCboBox,
            this.reposTxtBidItem,
            this.reposTxtEditDesc,
            this.reposTextEditEstimatedWeight});
            this.BidItemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BidItemGridView});
            // 
            // contextMenuBidItem
            // 
            this.contextMenuBidItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
            // BidItemGridView
            // 
            this.BidItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColBidItem,
            this.gridColDescription,
            this.gridColDefaultBillingCode,
            this.gridColBidItemId,
            this.gridColEstimatedWeight,
            this.gridColDetailedWeight,
            this.gridColStatus,
            this.gridColUIIndex,
            this.gridColAvailability});
            this.BidItemGridView.CustomizationFormBounds = new System.Drawing.Rectangle(337, 383, 208, 154);
            this.BidItemGridView.GridControl = this.BidItemGrid;
            this.BidItemGridView.Name = "BidItemGridView";
            this.BidItemGridView.OptionsCustomization.AllowFilter = false;
            this.BidItemGridView.OptionsCustomization.AllowGroup = false;
            this.BidItemGridView.OptionsCustomization.AllowSort = false;
            this.BidItemGridView.OptionsFind.AllowFindPanel = false;
            this.BidItemGridView.OptionsView.ColumnAutoWidth = false;
            this.BidItemGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.BidItemGridView.OptionsView.ShowGroupPanel = false;
            this.BidItemGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColUIIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.BidItemGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.BidItemGridView_RowCellStyle);
            this.BidItemGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BidItemGridView_PopupMenuShowing);
            this.BidItemGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.BidItemGridView_InitNewRow);
            this.BidItemGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.BidItemGridView_FocusedRowChanged);
            this.BidItemGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.BidItemGridView_CellValueChanged);
            this.BidItemGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.BidItemGridView_CellValueChanging);
            this.BidItemGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.BidItemGridView_InvalidRowException);
            this.BidItemGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.BidItemGridView_ValidateRow);
            this.BidItemGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.BidItemGridView_RowUpdated);
            this.BidItemGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.BidItemGridView_ValidatingEditor);
            // 
            // gridColBidItem
            // 
            resources.ApplyResources(this.gridColBidItem, "gridColBidItem");
            this.gridColBidItem.ColumnEdit = this.reposTxtBidItem;
            this.gridColBidItem.FieldName = "BidItem";
            this.gridColBidItem.Name = "gridColBidItem";
            this.gridColBidItem.OptionsColumn.AllowMove = false;
            // 
            // reposTxtBidItem
            // 
            this.reposTxtBidItem.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.reposTxtBidItem, "reposTxtBidItem");
            this.reposTxtBidItem.MaxLength = 20;
            this.reposTxtBidItem.Name = "reposTxtBidItem";
            // 
            // gridColDescription
            // 
            resources.ApplyResources(this.gridColDescription, "gridColDescription");
            this.gridColDescription.ColumnEdit = this.reposTxtEditDesc;
            this.gridColDescription.FieldName = "Description";
            this.gridColDescription.Name = "gridColDescription";
            // 
            // reposTxtEditDesc
            // 
            resources.ApplyResources(this.reposTxtEditDesc, "reposTxtEditDesc");
            this.reposTxtEditDesc.MaxLength = 50;
            this.reposTxtEditDesc.Name = "reposTxtEditDesc";
            // 
            // gridColDefaultBillingCode
            // 
            resources.ApplyResources(this.gridColDefaultBillingCode, "gridColDefaultBillingCode");
            this.gridColDefaultBillingCode.ColumnEdit = this.reposBillableItemsCboBox;
            this.gridColDefaultBillingCode.FieldName = "BillingCode";
            this.gridColDefaultBillingCode.Name = "gridColDefaultBillingCode";
            // 
            // reposBillableItemsCboBox
            // 
            resources.ApplyResources(this.reposBillableItemsCboBox, "reposBillableItemsCboBox");
            this.reposBillableItemsCboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposBillableItemsCboBox.Buttons"))))});
            this.reposBillableItemsCboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("reposBillableItemsCboBox.Items"), resources.GetObject("reposBillableItemsCboBox.Items1"), ((int)(resources.GetObject("reposBillableItemsCboBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("reposBillableItemsCboBox.Items3"), resources.GetObject("reposBillableItemsCboBox.Items4"), ((int)(resources.GetObject("reposBillableItemsCboBox.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("reposBillableItemsCboBox.Items6"), resources.GetObject("reposBillableItemsCboBox.Items7"), ((int)(resources.GetObject("reposBillableItemsCboBox.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("reposBillableItemsCboBox.Items9"), resources.GetObject("reposBillableItemsCboBox.Items10"), ((int)(resources.GetObject("reposBillableItemsCboBox.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("reposBillableItemsCboBox.Items12"), resources.GetObject("reposBillableItemsCboBox.Items13"), ((int)(resources.GetObject("reposBillableItemsCboBox.Items14"))))});
            this.reposBillableItemsCboBox.Name = "reposBillableItemsCboBox";
            this.reposBillableItemsCboBox.EditValueChanged += new System.EventHandler(this.reposBillableItemsCboBox_EditValueChanged);
            // 
            // gridColBidItemId
            // 
            resources.ApplyResources(this.gridColBidItemId, "gridColBidItemId");
            this.gridColBidItemId.FieldName = "BidItemId";
            this.gridColBidItemId.Name = "gridColBidItemId";
            this.gridColBidItemId.OptionsColumn.AllowEdit = false;
            this.gridColBidItemId.OptionsColumn.ShowInCustomizationForm = false;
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
            this.gridColStatus.ColumnEdit = this.repStatusCboBox;
            this.gridColStatus.FieldName = "Status";
            this.gridColStatus.Name = "gridColStatus";
            this.gridColStatus.OptionsColumn.AllowEdit = false;
            // 
            // repStatusCboBox
            // 
            resources.ApplyResources(this.repStatusCboBox, "repStatusCboBox");
            this.repStatusCboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repStatusCboBox.Buttons"))))});
            this.repStatusCboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repStatusCboBox.Items"), resources.GetObject("repStatusCboBox.Items1"), ((int)(resources.GetObject("repStatusCboBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repStatusCboBox.Items3"), resources.GetObject("repStatusCboBox.Items4"), ((int)(resources.GetObject("repStatusCboBox.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repStatusCboBox.Items6"), resources.GetObject("repStatusCboBox.Items7"), ((int)(resources.GetObject("repStatusCboBox.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repStatusCboBox.Items9"), resources.GetObject("repStatusCboBox.Items10"), ((int)(resources.GetObject("repStatusCboBox.Items11"))))});
            this.repStatusCboBox.Name = "repStatusCboBox";
            // 
            // gridColUIIndex
            // 
            resources.ApplyResources(this.gridColUIIndex, "gridColUIIndex");
            this.gridColUIIndex.FieldName = "UIIndex";
            this.gridColUIIndex.Name = "gridColUIIndex";
            this.gridColUIIndex.OptionsColumn.AllowEdit = false;
            this.gridColUIIndex.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColUIIndex.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // gridColAvailability
            // 
            resources.ApplyResources(this.gridColAvailability, "gridColAvailability");
            this.gridColAvailability.ColumnEdit = this.repAvailabilityCboBox;
            this.gridColAvailability.FieldName = "Availability";
            this.gridColAvailability.Name = "gridColAvailability";
            this.gridColAvailability.OptionsColumn.AllowEdit = false;
            // 
            // repAvailabilityCboBox
            // 
            resources.ApplyResources(this.repAvailabilityCboBox, "repAvailabilityCboBox");
            this.repAvailabilityCboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repAvailabilityCboBox.Buttons"))))});
            this.repAvailabilityCboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repAvailabilityCboBox.Items"), resources.GetObject("repAvailabilityCboBox.Items1"), ((int)(resources.GetObject("repAvailabilityCboBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repAvailabilityCboBox.Items3"), resources.GetObject("repAvailabilityCboBox.Items4"), ((int)(resources.GetObject("repAvailabilityCboBox.Items5"))))});
            this.repAvailabilityCboBox.Name = "repAvailabilityCboBox";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // BidItemDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.grpBoxBidItems);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.descriptionPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BidItemDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BidItemDialog_FormClosing);
            this.Load += new System.EventHandler(this.BidItemDialog_Load);
            this.descriptionPanel.ResumeLayout(false);
            this.descriptionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxBidItems)).EndInit();
            this.grpBoxBidItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BidItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BidItemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtBidItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTxtEditDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposBillableItemsCboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposTextEditEstimatedWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repStatusCboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAvailabilityCboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
