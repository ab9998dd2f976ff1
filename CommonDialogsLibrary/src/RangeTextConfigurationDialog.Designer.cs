namespace CommonDialogsLibrary
{
    partial class RangeTextConfigurationDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeTextConfigurationDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHeadingRangeTextConfiguration = new System.Windows.Forms.Label();
            this.labelHeadingTitleRangeTextConfiguration = new System.Windows.Forms.Label();
            this.gridRangeTextConfiguration = new DevExpress.XtraGrid.GridControl();
            this.gridViewRangeTextConfiguration = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTextFormat1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckedComboBoxEditTextFormat = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.gridColTextAlignment1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxRangeTextAlignment = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColTextFormat2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTextAlignment2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEditTextFormat = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.textEditRangeTextHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblRangeTextHeight = new System.Windows.Forms.Label();
            this.textEditRangeTextStyle = new DevExpress.XtraEditors.TextEdit();
            this.lblRangeTextStyle = new DevExpress.XtraEditors.LabelControl();
            this.textEditRangeTextWidthFactor = new DevExpress.XtraEditors.TextEdit();
            this.lblRangeTextWidthFactor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridRangeTextConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRangeTextConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditTextFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRangeTextAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditTextFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextWidthFactor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            // 
            // labelHeadingRangeTextConfiguration
            // 
            this.labelHeadingRangeTextConfiguration.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelHeadingRangeTextConfiguration, "labelHeadingRangeTextConfiguration");
            this.labelHeadingRangeTextConfiguration.Name = "labelHeadingRangeTextConfiguration";
            // 
            // labelHeadingTitleRangeTextConfiguration
            // 
            this.labelHeadingTitleRangeTextConfiguration.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelHeadingTitleRangeTextConfiguration, "labelHeadingTitleRangeTextConfiguration");
            this.labelHeadingTitleRangeTextConfiguration.Name = "labelHeadingTitleRangeTextConfiguration";
            // 
            // gridRangeTextConfiguration
            // 
            resources.ApplyResources(this.gridRangeTextConfiguration, "gridRangeTextConfiguration");
            this.gridRangeTextConfiguration.MainView = this.gridViewRangeTextConfiguration;
            this.gridRangeTextConfiguration.Name = "gridRangeTextConfiguration";
            this.gridRangeTextConfiguration.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxRangeTextAlignment,
            this.repositoryItemPopupContainerEditTextFormat,
            this.repositoryItemCheckedComboBoxEditTextFormat});
            this.gridRangeTextConfiguration.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRangeTextConfiguration});
            // 
            // gridViewRangeTextConfiguration
            // 
            this.gridViewRangeTextConfiguration.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColType,
            this.gridColTextFormat1,
            this.gridColTextAlignment1,
            this.gridColTextFormat2,
            this.gridColTextAlignment2});
            this.gridViewRangeTextConfiguration.GridControl = this.gridRangeTextConfiguration;
            this.gridViewRangeTextConfiguration.Name = "gridViewRangeTextConfiguration";
            this.gridViewRangeTextConfiguration.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewRangeTextConfiguration.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewRangeTextConfiguration.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewRangeTextConfiguration.OptionsCustomization.AllowFilter = false;
            this.gridViewRangeTextConfiguration.OptionsCustomization.AllowGroup = false;
            this.gridViewRangeTextConfiguration.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewRangeTextConfiguration.OptionsCustomization.AllowRowSizing = true;
            this.gridViewRangeTextConfiguration.OptionsView.ShowGroupPanel = false;
            this.gridViewRangeTextConfiguration.OptionsView.ShowIndicator = false;
            this.gridViewRangeTextConfiguration.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridViewRangeTextConfiguration_ValidateRow);
            // 
            // gridColType
            // 
            this.gridColType.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColType.AppearanceHeader.Font")));
            this.gridColType.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColType, "gridColType");
            this.gridColType.FieldName = "DisplayText";
            this.gridColType.Name = "gridColType";
            this.gridColType.OptionsColumn.AllowEdit = false;
            this.gridColType.OptionsColumn.AllowFocus = false;
            this.gridColType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColType.OptionsColumn.AllowMove = false;
            this.gridColType.OptionsColumn.AllowShowHide = false;
            this.gridColType.OptionsColumn.AllowSize = false;
            this.gridColType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColType.OptionsColumn.FixedWidth = true;
            this.gridColType.OptionsColumn.ReadOnly = true;
            this.gridColType.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColType.OptionsFilter.AllowAutoFilter = false;
            this.gridColType.OptionsFilter.AllowFilter = false;
            // 
            // gridColTextFormat1
            // 
            this.gridColTextFormat1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColTextFormat1.AppearanceHeader.Font")));
            this.gridColTextFormat1.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColTextFormat1, "gridColTextFormat1");
            this.gridColTextFormat1.ColumnEdit = this.repositoryItemCheckedComboBoxEditTextFormat;
            this.gridColTextFormat1.FieldName = "TextFormat1";
            this.gridColTextFormat1.Name = "gridColTextFormat1";
            this.gridColTextFormat1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextFormat1.OptionsColumn.AllowMove = false;
            this.gridColTextFormat1.OptionsColumn.AllowShowHide = false;
            this.gridColTextFormat1.OptionsColumn.AllowSize = false;
            this.gridColTextFormat1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextFormat1.OptionsColumn.FixedWidth = true;
            this.gridColTextFormat1.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColTextFormat1.OptionsFilter.AllowAutoFilter = false;
            this.gridColTextFormat1.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckedComboBoxEditTextFormat
            // 
            this.repositoryItemCheckedComboBoxEditTextFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons1"))), resources.GetString("repositoryItemCheckedComboBoxEditTextFormat.Buttons2"), ((int)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons3"))), ((bool)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons4"))), ((bool)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons5"))), ((bool)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemCheckedComboBoxEditTextFormat.Buttons9"), resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons11"))), ((bool)(resources.GetObject("repositoryItemCheckedComboBoxEditTextFormat.Buttons12"))))});
            this.repositoryItemCheckedComboBoxEditTextFormat.ForceUpdateEditValue = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemCheckedComboBoxEditTextFormat.Name = "repositoryItemCheckedComboBoxEditTextFormat";
            this.repositoryItemCheckedComboBoxEditTextFormat.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.repositoryItemCheckedComboBoxEditTextFormat.PopupSizeable = false;
            this.repositoryItemCheckedComboBoxEditTextFormat.SelectAllItemVisible = false;
            this.repositoryItemCheckedComboBoxEditTextFormat.SynchronizeEditValueWithCheckedItems = false;
            this.repositoryItemCheckedComboBoxEditTextFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemCheckedComboBoxEditTextFormat.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.repositoryItemCheckedComboBoxEditTextFormat_Closed);
            this.repositoryItemCheckedComboBoxEditTextFormat.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemCheckedComboBoxEditTextFormat_ButtonClick);
            this.repositoryItemCheckedComboBoxEditTextFormat.Enter += new System.EventHandler(this.repositoryItemCheckedComboBoxEditTextFormat_Enter);
            // 
            // gridColTextAlignment1
            // 
            this.gridColTextAlignment1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColTextAlignment1.AppearanceHeader.Font")));
            this.gridColTextAlignment1.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColTextAlignment1, "gridColTextAlignment1");
            this.gridColTextAlignment1.ColumnEdit = this.repositoryItemComboBoxRangeTextAlignment;
            this.gridColTextAlignment1.FieldName = "TextAlignment1";
            this.gridColTextAlignment1.Name = "gridColTextAlignment1";
            this.gridColTextAlignment1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextAlignment1.OptionsColumn.AllowMove = false;
            this.gridColTextAlignment1.OptionsColumn.AllowShowHide = false;
            this.gridColTextAlignment1.OptionsColumn.AllowSize = false;
            this.gridColTextAlignment1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextAlignment1.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemComboBoxRangeTextAlignment
            // 
            resources.ApplyResources(this.repositoryItemComboBoxRangeTextAlignment, "repositoryItemComboBoxRangeTextAlignment");
            this.repositoryItemComboBoxRangeTextAlignment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxRangeTextAlignment.Buttons"))))});
            this.repositoryItemComboBoxRangeTextAlignment.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBoxRangeTextAlignment.Items")});
            this.repositoryItemComboBoxRangeTextAlignment.Name = "repositoryItemComboBoxRangeTextAlignment";
            this.repositoryItemComboBoxRangeTextAlignment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColTextFormat2
            // 
            this.gridColTextFormat2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColTextFormat2.AppearanceHeader.Font")));
            this.gridColTextFormat2.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColTextFormat2, "gridColTextFormat2");
            this.gridColTextFormat2.ColumnEdit = this.repositoryItemCheckedComboBoxEditTextFormat;
            this.gridColTextFormat2.FieldName = "TextFormat2";
            this.gridColTextFormat2.Name = "gridColTextFormat2";
            this.gridColTextFormat2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextFormat2.OptionsColumn.AllowMove = false;
            this.gridColTextFormat2.OptionsColumn.AllowShowHide = false;
            this.gridColTextFormat2.OptionsColumn.AllowSize = false;
            this.gridColTextFormat2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextFormat2.OptionsColumn.FixedWidth = true;
            this.gridColTextFormat2.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColTextFormat2.OptionsFilter.AllowAutoFilter = false;
            this.gridColTextFormat2.OptionsFilter.AllowFilter = false;
            // 
            // gridColTextAlignment2
            // 
            this.gridColTextAlignment2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColTextAlignment2.AppearanceHeader.Font")));
            this.gridColTextAlignment2.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColTextAlignment2, "gridColTextAlignment2");
            this.gridColTextAlignment2.ColumnEdit = this.repositoryItemComboBoxRangeTextAlignment;
            this.gridColTextAlignment2.FieldName = "TextAlignment2";
            this.gridColTextAlignment2.Name = "gridColTextAlignment2";
            this.gridColTextAlignment2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColTextAlignment2.OptionsColumn.AllowMove = false;
            this.gridColTextAlignment2.OptionsColumn.AllowShowHide = false;
            this.gridColTextAlignment2.OptionsColumn.AllowSize = false;
            this.gridColTextAlignment2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColTextAlignment2.OptionsColumn.FixedWidth = true;
            this.gridColTextAlignment2.OptionsFilter.AllowAutoFilter = false;
            this.gridColTextAlignment2.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPopupContainerEditTextFormat
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEditTextFormat, "repositoryItemPopupContainerEditTextFormat");
            this.repositoryItemPopupContainerEditTextFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEditTextFormat.Buttons"))))});
            this.repositoryItemPopupContainerEditTextFormat.Name = "repositoryItemPopupContainerEditTextFormat";
            this.repositoryItemPopupContainerEditTextFormat.PopupSizeable = false;
            this.repositoryItemPopupContainerEditTextFormat.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEditTextFormat.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // textEditRangeTextHeight
            // 
            resources.ApplyResources(this.textEditRangeTextHeight, "textEditRangeTextHeight");
            this.textEditRangeTextHeight.Name = "textEditRangeTextHeight";
            // 
            // lblRangeTextHeight
            // 
            resources.ApplyResources(this.lblRangeTextHeight, "lblRangeTextHeight");
            this.lblRangeTextHeight.Name = "lblRangeTextHeight";
            // 
            // textEditRangeTextStyle
            // 
            resources.ApplyResources(this.textEditRangeTextStyle, "textEditRangeTextStyle");
            this.textEditRangeTextStyle.Name = "textEditRangeTextStyle";
            // 
            // lblRangeTextStyle
            // 
            resources.ApplyResources(this.lblRangeTextStyle, "lblRangeTextStyle");
            this.lblRangeTextStyle.Name = "lblRangeTextStyle";
            // 
            // textEditRangeTextWidthFactor
            // 
            resources.ApplyResources(this.textEditRangeTextWidthFactor, "textEditRangeTextWidthFactor");
            this.textEditRangeTextWidthFactor.Name = "textEditRangeTextWidthFactor";
            // 
            // lblRangeTextWidthFactor
            // 
            resources.ApplyResources(this.lblRangeTextWidthFactor, "lblRangeTextWidthFactor");
            this.lblRangeTextWidthFactor.Name = "lblRangeTextWidthFactor";
            // 
            // RangeTextConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.textEditRangeTextWidthFactor);
            this.Controls.Add(this.lblRangeTextWidthFactor);
            this.Controls.Add(this.textEditRangeTextStyle);
            this.Controls.Add(this.lblRangeTextStyle);
            this.Controls.Add(this.textEditRangeTextHeight);
            this.Controls.Add(this.lblRangeTextHeight);
            this.Controls.Add(this.gridRangeTextConfiguration);
            this.Controls.Add(this.labelHeadingRangeTextConfiguration);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.labelHeadingTitleRangeTextConfiguration);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RangeTextConfigurationDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RangeTextConfigurationDialog_FormClosing);
            this.Load += new System.EventHandler(this.RangeTextConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridRangeTextConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRangeTextConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEditTextFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxRangeTextAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditTextFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRangeTextWidthFactor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelHeadingRangeTextConfiguration;
        private System.Windows.Forms.Label labelHeadingTitleRangeTextConfiguration;
        private DevExpress.XtraGrid.GridControl gridRangeTextConfiguration;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRangeTextConfiguration;
        private DevExpress.XtraGrid.Columns.GridColumn gridColType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTextFormat1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTextAlignment1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxRangeTextAlignment;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditTextFormat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTextFormat2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTextAlignment2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEditTextFormat;
        private DevExpress.XtraEditors.TextEdit textEditRangeTextHeight;
        private System.Windows.Forms.Label lblRangeTextHeight;
        private DevExpress.XtraEditors.TextEdit textEditRangeTextStyle;
        private DevExpress.XtraEditors.LabelControl lblRangeTextStyle;
        private DevExpress.XtraEditors.TextEdit textEditRangeTextWidthFactor;
        private System.Windows.Forms.Label lblRangeTextWidthFactor;
    }
}
