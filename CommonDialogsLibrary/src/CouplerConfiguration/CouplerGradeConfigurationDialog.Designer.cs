namespace CommonDialogsLibrary.CouplerConfiguration
{
    partial class CouplerGradeConfigurationDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CouplerGradeConfigurationDialog));
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridCouplerGradeConfiguration = new DevExpress.XtraGrid.GridControl();
            this.gridViewCouplerGradeConfiguration = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColGradeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEditGradeName = new DevExpress.XtraEditors.TextEdit();
            this.textEditGradeDescription = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCouplerGradeConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCouplerGradeConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGradeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGradeDescription.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonAdd
            // 
            resources.ApplyResources(this.simpleButtonAdd, "simpleButtonAdd");
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButtonAdd_Click);
            // 
            // simpleButtonUpdate
            // 
            resources.ApplyResources(this.simpleButtonUpdate, "simpleButtonUpdate");
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // simpleButtonDelete
            // 
            resources.ApplyResources(this.simpleButtonDelete, "simpleButtonDelete");
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // gridCouplerGradeConfiguration
            // 
            resources.ApplyResources(this.gridCouplerGradeConfiguration, "gridCouplerGradeConfiguration");
            this.gridCouplerGradeConfiguration.MainView = this.gridViewCouplerGradeConfiguration;
            this.gridCouplerGradeConfiguration.Name = "gridCouplerGradeConfiguration";
            this.gridCouplerGradeConfiguration.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCouplerGradeConfiguration});
            // 
            // gridViewCouplerGradeConfiguration
            // 
            this.gridViewCouplerGradeConfiguration.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColGradeName,
            this.gridColDescription});
            this.gridViewCouplerGradeConfiguration.GridControl = this.gridCouplerGradeConfiguration;
            this.gridViewCouplerGradeConfiguration.Name = "gridViewCouplerGradeConfiguration";
            this.gridViewCouplerGradeConfiguration.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCouplerGradeConfiguration.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCouplerGradeConfiguration.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewCouplerGradeConfiguration.OptionsCustomization.AllowFilter = false;
            this.gridViewCouplerGradeConfiguration.OptionsCustomization.AllowGroup = false;
            this.gridViewCouplerGradeConfiguration.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewCouplerGradeConfiguration.OptionsCustomization.AllowRowSizing = true;
            this.gridViewCouplerGradeConfiguration.OptionsView.ShowGroupPanel = false;
            this.gridViewCouplerGradeConfiguration.OptionsView.ShowIndicator = false;
            this.gridViewCouplerGradeConfiguration.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewCouplerGradeConfiguration_FocusedRowChanged);
            // 
            // gridColGradeName
            // 
            this.gridColGradeName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColGradeName.AppearanceHeader.Font")));
            this.gridColGradeName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColGradeName, "gridColGradeName");
            this.gridColGradeName.FieldName = "GradeName";
            this.gridColGradeName.Name = "gridColGradeName";
            this.gridColGradeName.OptionsColumn.AllowEdit = false;
            this.gridColGradeName.OptionsColumn.AllowFocus = false;
            this.gridColGradeName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColGradeName.OptionsColumn.AllowMove = false;
            this.gridColGradeName.OptionsColumn.AllowShowHide = false;
            this.gridColGradeName.OptionsColumn.AllowSize = false;
            this.gridColGradeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColGradeName.OptionsColumn.FixedWidth = true;
            this.gridColGradeName.OptionsColumn.ReadOnly = true;
            this.gridColGradeName.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColGradeName.OptionsFilter.AllowAutoFilter = false;
            this.gridColGradeName.OptionsFilter.AllowFilter = false;
            this.gridColGradeName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColDescription
            // 
            this.gridColDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("gridColDescription.AppearanceHeader.Font")));
            this.gridColDescription.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColDescription, "gridColDescription");
            this.gridColDescription.FieldName = "Description";
            this.gridColDescription.Name = "gridColDescription";
            this.gridColDescription.OptionsColumn.AllowEdit = false;
            this.gridColDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColDescription.OptionsColumn.AllowMove = false;
            this.gridColDescription.OptionsColumn.AllowShowHide = false;
            this.gridColDescription.OptionsColumn.AllowSize = false;
            this.gridColDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColDescription.OptionsColumn.FixedWidth = true;
            this.gridColDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColDescription.OptionsFilter.AllowAutoFilter = false;
            this.gridColDescription.OptionsFilter.AllowFilter = false;
            this.gridColDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // textEditGradeName
            // 
            resources.ApplyResources(this.textEditGradeName, "textEditGradeName");
            this.textEditGradeName.Name = "textEditGradeName";
            // 
            // textEditGradeDescription
            // 
            resources.ApplyResources(this.textEditGradeDescription, "textEditGradeDescription");
            this.textEditGradeDescription.Name = "textEditGradeDescription";
            // 
            // CouplerGradeConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditGradeDescription);
            this.Controls.Add(this.textEditGradeName);
            this.Controls.Add(this.gridCouplerGradeConfiguration);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.simpleButtonUpdate);
            this.Controls.Add(this.simpleButtonDelete);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CouplerGradeConfigurationDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CouplerGradeConfigurationDialog_FormClosing);
            this.Load += new System.EventHandler(this.CouplerGradeConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCouplerGradeConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCouplerGradeConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGradeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGradeDescription.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        internal DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        internal DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        internal DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        internal DevExpress.XtraEditors.SimpleButton buttonHelp;
        internal DevExpress.XtraEditors.SimpleButton buttonCancel;
        internal DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraGrid.GridControl gridCouplerGradeConfiguration;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCouplerGradeConfiguration;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGradeName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDescription;
        private DevExpress.XtraEditors.TextEdit textEditGradeName;
        private DevExpress.XtraEditors.TextEdit textEditGradeDescription;
    }
}
