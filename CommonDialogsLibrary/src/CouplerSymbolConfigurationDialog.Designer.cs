using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace CommonDialogsLibrary
{
    partial class CouplerSymbolConfigurationDialog : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CouplerSymbolConfigurationDialog));
            this.buttonHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gridCouplerSymbolConfiguration = new DevExpress.XtraGrid.GridControl();
            this.gridViewCouplerSymbolConfiguration = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCouplerSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSymbolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridCouplerSymbolConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCouplerSymbolConfiguration)).BeginInit();
            this.SuspendLayout();
            //
            //buttonHelp
            //
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = (System.Drawing.Image)resources.GetObject("buttonHelp.Image");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            //
            //buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = (System.Drawing.Image)resources.GetObject("buttonCancel.Image");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            //buttonOK
            //
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Image = (System.Drawing.Image)resources.GetObject("buttonOK.Image");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            //simpleButtonDelete
            //
            resources.ApplyResources(this.simpleButtonDelete, "simpleButtonDelete");
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            //
            //simpleButtonUpdate
            //
            resources.ApplyResources(this.simpleButtonUpdate, "simpleButtonUpdate");
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            //
            //simpleButtonAdd
            //
            resources.ApplyResources(this.simpleButtonAdd, "simpleButtonAdd");
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButtonAdd_Click);
            //
            //gridCouplerSymbolConfiguration
            //
            resources.ApplyResources(this.gridCouplerSymbolConfiguration, "gridCouplerSymbolConfiguration");
            this.gridCouplerSymbolConfiguration.MainView = this.gridViewCouplerSymbolConfiguration;
            this.gridCouplerSymbolConfiguration.Name = "gridCouplerSymbolConfiguration";
            this.gridCouplerSymbolConfiguration.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewCouplerSymbolConfiguration });
            //
            //gridColNo
            //
            this.gridColNo.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColNo, "gridColNo");
            //
            //gridColCouplerSymbol
            //
            this.gridColCouplerSymbol.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.gridColCouplerSymbol, "gridColCouplerSymbol");
            //
            //gridColSymbolName
            //
            resources.ApplyResources(this.gridColSymbolName, "gridColSymbolName");
            //
            //gridViewCouplerSymbolConfiguration
            //
            this.gridColNo.FieldName = "SymbolNumber";
            this.gridColNo.Name = "gridColNo";
            this.gridColNo.OptionsColumn.AllowEdit = false;
            this.gridColNo.OptionsColumn.AllowFocus = false;
            this.gridColNo.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColNo.OptionsColumn.AllowMove = false;
            this.gridColNo.OptionsColumn.AllowShowHide = false;
            this.gridColNo.OptionsColumn.AllowSize = false;
            this.gridColNo.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColNo.OptionsColumn.FixedWidth = true;
            this.gridColNo.OptionsColumn.ReadOnly = true;
            this.gridColNo.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColNo.OptionsFilter.AllowAutoFilter = false;
            this.gridColNo.OptionsFilter.AllowFilter = false;
            this.gridColCouplerSymbol.FieldName = "SymbolFileName";
            this.gridColCouplerSymbol.Name = "gridColCouplerSymbol";
            this.gridColCouplerSymbol.OptionsColumn.AllowEdit = false;
            this.gridColCouplerSymbol.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColCouplerSymbol.OptionsColumn.AllowMove = false;
            this.gridColCouplerSymbol.OptionsColumn.AllowShowHide = false;
            this.gridColCouplerSymbol.OptionsColumn.AllowSize = false;
            this.gridColCouplerSymbol.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColCouplerSymbol.OptionsColumn.FixedWidth = true;
            this.gridColCouplerSymbol.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColCouplerSymbol.OptionsFilter.AllowAutoFilter = false;
            this.gridColCouplerSymbol.OptionsFilter.AllowFilter = false;
            this.gridColSymbolName.FieldName = "SymbolName";
            this.gridColSymbolName.Name = "gridColSymbolName";
            this.gridColSymbolName.OptionsColumn.AllowEdit = false;
            this.gridColSymbolName.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.gridColSymbolName.OptionsColumn.AllowMove = false;
            this.gridColSymbolName.OptionsColumn.AllowShowHide = false;
            this.gridColSymbolName.OptionsColumn.AllowSize = false;
            this.gridColSymbolName.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.gridColSymbolName.OptionsColumn.FixedWidth = true;
            this.gridColSymbolName.OptionsColumn.ReadOnly = true;
            this.gridViewCouplerSymbolConfiguration.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColNo, this.gridColCouplerSymbol, this.gridColSymbolName });
            this.gridViewCouplerSymbolConfiguration.GridControl = this.gridCouplerSymbolConfiguration;
            this.gridViewCouplerSymbolConfiguration.Name = "gridViewCouplerSymbolConfiguration";
            this.gridViewCouplerSymbolConfiguration.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gridViewCouplerSymbolConfiguration.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.gridViewCouplerSymbolConfiguration.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewCouplerSymbolConfiguration.OptionsCustomization.AllowFilter = false;
            this.gridViewCouplerSymbolConfiguration.OptionsCustomization.AllowGroup = false;
            this.gridViewCouplerSymbolConfiguration.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewCouplerSymbolConfiguration.OptionsCustomization.AllowRowSizing = true;
            this.gridViewCouplerSymbolConfiguration.OptionsView.ShowGroupPanel = false;
            this.gridViewCouplerSymbolConfiguration.OptionsView.ShowIndicator = false;
            this.gridViewCouplerSymbolConfiguration.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewCouplerSymbolConfiguration_FocusedRowChanged);
            //
            //buttonMoveUp
            //
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonMoveUp.Appearance.Font");
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            //
            //buttonMoveDown
            //
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonMoveDown.Appearance.Font");
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            //
            //CouplerSymbolConfigurationDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.gridCouplerSymbolConfiguration);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.simpleButtonUpdate);
            this.Controls.Add(this.simpleButtonDelete);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CouplerSymbolConfigurationDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CouplerSymbolConfigurationDialog_FormClosing);
            this.Load += new System.EventHandler(this.CouplerSymbolConfigurationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCouplerSymbolConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCouplerSymbolConfiguration)).EndInit();
            this.ResumeLayout(false);

        }

        internal SimpleButton buttonHelp;
        internal SimpleButton buttonCancel;
        internal SimpleButton buttonOK;
        internal SimpleButton simpleButtonDelete;
        internal SimpleButton simpleButtonUpdate;
        internal SimpleButton simpleButtonAdd;
        private GridControl gridCouplerSymbolConfiguration;
        private GridView gridViewCouplerSymbolConfiguration;
        private GridColumn gridColNo;
        private GridColumn gridColCouplerSymbol;
        private GridColumn gridColSymbolName;
        internal SimpleButton buttonMoveUp;
        internal SimpleButton buttonMoveDown;
    }
}
