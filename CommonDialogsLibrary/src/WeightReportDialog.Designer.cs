namespace CommonDialogsLibrary
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.LookAndFeel;
    
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class WeightReportDialog
    {

        #region Designer generated code

        internal Panel Panel1;
        internal Label Label_Heading_WgtReports;
        internal Label Label_HeadingTitle_WgtReports;
        internal SimpleButton SimpleButton_WgtRpt_Help;
        internal SimpleButton SimpleButton_WgtRpt_Cancel;
        private GroupBox gpBox_WgtRpt;
        private Label label_WgtRot_Template;
        private ComboBoxEdit combo_WgtRpt;
        private SimpleButton btn_WgtRpt_Browse;
        private SimpleButton btn_WgtRpt_Customise;
        private SimpleButton btn_WgtRpt_Preview;
        private GroupBox gpBox_WgtSummary;
        private SimpleButton btn_WgtSum_Preview;
        private SimpleButton btn_WgtSum_Customise;
        private SimpleButton btn_WgtSum_Browse;
        private ComboBoxEdit combo_WgtSum;
        private Label label_WgtSum_Template;
        private DefaultLookAndFeel defaultLookAndFeel1;
        #endregion

        private DevExpress.XtraEditors.SimpleButton btn_WgtRpt_Print;
        private DevExpress.XtraEditors.SimpleButton btn_WgtSum_Print;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_WgtRpt_OK;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightReportDialog));
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_WgtReports = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_WgtReports = new System.Windows.Forms.Label();
            this.SimpleButton_WgtRpt_Help = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_WgtRpt_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.gpBox_WgtRpt = new System.Windows.Forms.GroupBox();
            this.btn_WgtRpt_Print = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtRpt_Preview = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtRpt_Customise = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtRpt_Browse = new DevExpress.XtraEditors.SimpleButton();
            this.combo_WgtRpt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_WgtRot_Template = new System.Windows.Forms.Label();
            this.gpBox_WgtSummary = new System.Windows.Forms.GroupBox();
            this.btn_WgtSum_Print = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtSum_Preview = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtSum_Customise = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WgtSum_Browse = new DevExpress.XtraEditors.SimpleButton();
            this.combo_WgtSum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_WgtSum_Template = new System.Windows.Forms.Label();
            this.SimpleButton_WgtRpt_OK = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.Panel1.SuspendLayout();
            this.gpBox_WgtRpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_WgtRpt.Properties)).BeginInit();
            this.gpBox_WgtSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_WgtSum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label_Heading_WgtReports);
            this.Panel1.Controls.Add(this.Label_HeadingTitle_WgtReports);
            this.Panel1.Name = "Panel1";
            // 
            // Label_Heading_WgtReports
            // 
            resources.ApplyResources(this.Label_Heading_WgtReports, "Label_Heading_WgtReports");
            this.Label_Heading_WgtReports.Name = "Label_Heading_WgtReports";
            // 
            // Label_HeadingTitle_WgtReports
            // 
            resources.ApplyResources(this.Label_HeadingTitle_WgtReports, "Label_HeadingTitle_WgtReports");
            this.Label_HeadingTitle_WgtReports.Name = "Label_HeadingTitle_WgtReports";
            // 
            // SimpleButton_WgtRpt_Help
            // 
            resources.ApplyResources(this.SimpleButton_WgtRpt_Help, "SimpleButton_WgtRpt_Help");
            this.SimpleButton_WgtRpt_Help.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_WgtRpt_Help.Image")));
            this.SimpleButton_WgtRpt_Help.Name = "SimpleButton_WgtRpt_Help";
            this.SimpleButton_WgtRpt_Help.Click += new System.EventHandler(this.SimpleButton_WgtRpt_Help_Clicked);
            // 
            // SimpleButton_WgtRpt_Cancel
            // 
            resources.ApplyResources(this.SimpleButton_WgtRpt_Cancel, "SimpleButton_WgtRpt_Cancel");
            this.SimpleButton_WgtRpt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SimpleButton_WgtRpt_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_WgtRpt_Cancel.Image")));
            this.SimpleButton_WgtRpt_Cancel.Name = "SimpleButton_WgtRpt_Cancel";
            this.SimpleButton_WgtRpt_Cancel.Click += new System.EventHandler(this.SimpleButton_WgtRpt_Cancel_Clicked);
            // 
            // gpBox_WgtRpt
            // 
            this.gpBox_WgtRpt.Controls.Add(this.btn_WgtRpt_Print);
            this.gpBox_WgtRpt.Controls.Add(this.btn_WgtRpt_Preview);
            this.gpBox_WgtRpt.Controls.Add(this.btn_WgtRpt_Customise);
            this.gpBox_WgtRpt.Controls.Add(this.btn_WgtRpt_Browse);
            this.gpBox_WgtRpt.Controls.Add(this.combo_WgtRpt);
            this.gpBox_WgtRpt.Controls.Add(this.label_WgtRot_Template);
            resources.ApplyResources(this.gpBox_WgtRpt, "gpBox_WgtRpt");
            this.gpBox_WgtRpt.Name = "gpBox_WgtRpt";
            this.gpBox_WgtRpt.TabStop = false;
            // 
            // btn_WgtRpt_Print
            // 
            resources.ApplyResources(this.btn_WgtRpt_Print, "btn_WgtRpt_Print");
            this.btn_WgtRpt_Print.Name = "btn_WgtRpt_Print";
            this.btn_WgtRpt_Print.Click += new System.EventHandler(this.btn_WgtRpt_Print_Click);
            // 
            // btn_WgtRpt_Preview
            // 
            resources.ApplyResources(this.btn_WgtRpt_Preview, "btn_WgtRpt_Preview");
            this.btn_WgtRpt_Preview.Name = "btn_WgtRpt_Preview";
            this.btn_WgtRpt_Preview.Click += new System.EventHandler(this.btn_WgtRpt_Preview_Clicked);
            // 
            // btn_WgtRpt_Customise
            // 
            resources.ApplyResources(this.btn_WgtRpt_Customise, "btn_WgtRpt_Customise");
            this.btn_WgtRpt_Customise.Name = "btn_WgtRpt_Customise";
            this.btn_WgtRpt_Customise.Click += new System.EventHandler(this.btn_WgtRpt_Customise_Clicked);
            // 
            // btn_WgtRpt_Browse
            // 
            resources.ApplyResources(this.btn_WgtRpt_Browse, "btn_WgtRpt_Browse");
            this.btn_WgtRpt_Browse.Name = "btn_WgtRpt_Browse";
            this.btn_WgtRpt_Browse.Click += new System.EventHandler(this.btn_WgtRpt_Browse_Clicked);
            // 
            // combo_WgtRpt
            // 
            resources.ApplyResources(this.combo_WgtRpt, "combo_WgtRpt");
            this.combo_WgtRpt.Name = "combo_WgtRpt";
            this.combo_WgtRpt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("combo_WgtRpt.Properties.Buttons"))))});
            this.combo_WgtRpt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_WgtRpt.SelectedIndexChanged += new System.EventHandler(this.combo_WgtRpt_SelectedIndexChanged);
            // 
            // label_WgtRot_Template
            // 
            resources.ApplyResources(this.label_WgtRot_Template, "label_WgtRot_Template");
            this.label_WgtRot_Template.Name = "label_WgtRot_Template";
            // 
            // gpBox_WgtSummary
            // 
            this.gpBox_WgtSummary.Controls.Add(this.btn_WgtSum_Print);
            this.gpBox_WgtSummary.Controls.Add(this.btn_WgtSum_Preview);
            this.gpBox_WgtSummary.Controls.Add(this.btn_WgtSum_Customise);
            this.gpBox_WgtSummary.Controls.Add(this.btn_WgtSum_Browse);
            this.gpBox_WgtSummary.Controls.Add(this.combo_WgtSum);
            this.gpBox_WgtSummary.Controls.Add(this.label_WgtSum_Template);
            resources.ApplyResources(this.gpBox_WgtSummary, "gpBox_WgtSummary");
            this.gpBox_WgtSummary.Name = "gpBox_WgtSummary";
            this.gpBox_WgtSummary.TabStop = false;
            // 
            // btn_WgtSum_Print
            // 
            resources.ApplyResources(this.btn_WgtSum_Print, "btn_WgtSum_Print");
            this.btn_WgtSum_Print.Name = "btn_WgtSum_Print";
            this.btn_WgtSum_Print.Click += new System.EventHandler(this.btn_WgtSum_Print_Click);
            // 
            // btn_WgtSum_Preview
            // 
            resources.ApplyResources(this.btn_WgtSum_Preview, "btn_WgtSum_Preview");
            this.btn_WgtSum_Preview.Name = "btn_WgtSum_Preview";
            this.btn_WgtSum_Preview.Click += new System.EventHandler(this.btn_WgtSum_Preview_Clicked);
            // 
            // btn_WgtSum_Customise
            // 
            resources.ApplyResources(this.btn_WgtSum_Customise, "btn_WgtSum_Customise");
            this.btn_WgtSum_Customise.Name = "btn_WgtSum_Customise";
            this.btn_WgtSum_Customise.Click += new System.EventHandler(this.btn_WgtSum_Customise_Clicked);
            // 
            // btn_WgtSum_Browse
            // 
            resources.ApplyResources(this.btn_WgtSum_Browse, "btn_WgtSum_Browse");
            this.btn_WgtSum_Browse.Name = "btn_WgtSum_Browse";
            this.btn_WgtSum_Browse.Click += new System.EventHandler(this.btn_WgtSum_Browse_Clicked);
            // 
            // combo_WgtSum
            // 
            resources.ApplyResources(this.combo_WgtSum, "combo_WgtSum");
            this.combo_WgtSum.Name = "combo_WgtSum";
            this.combo_WgtSum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("combo_WgtSum.Properties.Buttons"))))});
            this.combo_WgtSum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_WgtSum.SelectedIndexChanged += new System.EventHandler(this.combo_WgtSum_SelectedIndexChanged);
            // 
            // label_WgtSum_Template
            // 
            resources.ApplyResources(this.label_WgtSum_Template, "label_WgtSum_Template");
            this.label_WgtSum_Template.Name = "label_WgtSum_Template";
            // 
            // SimpleButton_WgtRpt_OK
            // 
            resources.ApplyResources(this.SimpleButton_WgtRpt_OK, "SimpleButton_WgtRpt_OK");
            this.SimpleButton_WgtRpt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton_WgtRpt_OK.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_WgtRpt_OK.Image")));
            this.SimpleButton_WgtRpt_OK.Name = "SimpleButton_WgtRpt_OK";
            this.SimpleButton_WgtRpt_OK.Click += new System.EventHandler(this.SimpleButton_WgtRpt_OK_Clicked);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // WeightReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.SimpleButton_WgtRpt_Cancel;
            this.Controls.Add(this.gpBox_WgtRpt);
            this.Controls.Add(this.SimpleButton_WgtRpt_Help);
            this.Controls.Add(this.SimpleButton_WgtRpt_OK);
            this.Controls.Add(this.SimpleButton_WgtRpt_Cancel);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.gpBox_WgtSummary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeightReportDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.WeightReportDialog_Load);
            this.Panel1.ResumeLayout(false);
            this.gpBox_WgtRpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_WgtRpt.Properties)).EndInit();
            this.gpBox_WgtSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_WgtSum.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
