namespace CommonDialogsLibrary {
    partial class Autocombinebars {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Autocombinebars));
            panel1 = new System.Windows.Forms.Panel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl_Header = new DevExpress.XtraEditors.LabelControl();
            groupBox1 = new System.Windows.Forms.GroupBox();
            checkPlacingSOD = new DevExpress.XtraEditors.CheckEdit();
            checkElectronicoutputFile = new DevExpress.XtraEditors.CheckEdit();
            checkProductionoutputFile = new DevExpress.XtraEditors.CheckEdit();
            checkIssuingtheSchedule = new DevExpress.XtraEditors.CheckEdit();
            checkPrintoutOfScheduleReports = new DevExpress.XtraEditors.CheckEdit();
            radioGroupCombineBars = new DevExpress.XtraEditors.RadioGroup();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            labelCombineBarsForSODReport = new DevExpress.XtraEditors.LabelControl();
            chkCombineBarsForSODReport = new DevExpress.XtraEditors.CheckEdit();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkPlacingSOD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkElectronicoutputFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkProductionoutputFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkIssuingtheSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkPrintoutOfScheduleReports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioGroupCombineBars.Properties)).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkCombineBarsForSODReport.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.BackColor = System.Drawing.SystemColors.Window;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(labelControl1);
            panel1.Controls.Add(labelControl_Header);
            panel1.Name = "panel1";
            panel1.TabStop = true;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // labelControl_Header
            // 
            labelControl_Header.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl_Header.Appearance.Font");
            resources.ApplyResources(labelControl_Header, "labelControl_Header");
            labelControl_Header.Name = "labelControl_Header";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(checkPlacingSOD);
            groupBox1.Controls.Add(checkElectronicoutputFile);
            groupBox1.Controls.Add(checkProductionoutputFile);
            groupBox1.Controls.Add(checkIssuingtheSchedule);
            groupBox1.Controls.Add(checkPrintoutOfScheduleReports);
            groupBox1.Controls.Add(radioGroupCombineBars);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // checkPlacingSOD
            // 
            resources.ApplyResources(checkPlacingSOD, "checkPlacingSOD");
            checkPlacingSOD.Name = "checkPlacingSOD";
            checkPlacingSOD.Properties.Caption = resources.GetString("checkPlacingSOD.Properties.Caption");
            checkPlacingSOD.CheckedChanged += checkPlacingSOD_CheckedChanged;
            // 
            // checkElectronicoutputFile
            // 
            resources.ApplyResources(checkElectronicoutputFile, "checkElectronicoutputFile");
            checkElectronicoutputFile.Name = "checkElectronicoutputFile";
            checkElectronicoutputFile.Properties.Caption = resources.GetString("checkElectronicoutputFile.Properties.Caption");
            checkElectronicoutputFile.CheckedChanged += checkElectronicoutputFile_CheckedChanged;
            // 
            // checkProductionoutputFile
            // 
            resources.ApplyResources(checkProductionoutputFile, "checkProductionoutputFile");
            checkProductionoutputFile.Name = "checkProductionoutputFile";
            checkProductionoutputFile.Properties.Caption = resources.GetString("checkProductionoutputFile.Properties.Caption");
            checkProductionoutputFile.CheckedChanged += checkProductionoutputFile_CheckedChanged;
            // 
            // checkIssuingtheSchedule
            // 
            resources.ApplyResources(checkIssuingtheSchedule, "checkIssuingtheSchedule");
            checkIssuingtheSchedule.Name = "checkIssuingtheSchedule";
            checkIssuingtheSchedule.Properties.Caption = resources.GetString("checkIssuingtheSchedule.Properties.Caption");
            checkIssuingtheSchedule.CheckedChanged += checkIssuingtheSchedule_CheckedChanged;
            // 
            // checkPrintoutOfScheduleReports
            // 
            resources.ApplyResources(checkPrintoutOfScheduleReports, "checkPrintoutOfScheduleReports");
            checkPrintoutOfScheduleReports.Name = "checkPrintoutOfScheduleReports";
            checkPrintoutOfScheduleReports.Properties.Caption = resources.GetString("checkPrintoutOfScheduleReports.Properties.Caption");
            checkPrintoutOfScheduleReports.CheckedChanged += checkPrintoutOfScheduleReports_CheckedChanged;
            // 
            // radioGroupCombineBars
            // 
            resources.ApplyResources(radioGroupCombineBars, "radioGroupCombineBars");
            radioGroupCombineBars.Name = "radioGroupCombineBars";
            radioGroupCombineBars.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("radioGroupCombineBars.Properties.Appearance.BackColor");
            radioGroupCombineBars.Properties.Appearance.Options.UseBackColor = true;
            radioGroupCombineBars.Properties.Appearance.Options.UseTextOptions = true;
            radioGroupCombineBars.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            radioGroupCombineBars.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            radioGroupCombineBars.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            radioGroupCombineBars.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            radioGroupCombineBars.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroupCombineBars.Properties.Columns = 1;
            radioGroupCombineBars.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupCombineBars.Properties.Items"), resources.GetString("radioGroupCombineBars.Properties.Items1")), new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupCombineBars.Properties.Items2"), resources.GetString("radioGroupCombineBars.Properties.Items3")) });
            radioGroupCombineBars.SelectedIndexChanged += radioGroupCombineBars_SelectedIndexChanged;
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("btnOK.Appearance.ForeColor");
            btnOK.Appearance.Options.UseForeColor = true;
            btnOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("btnCancel.Appearance.ForeColor");
            btnCancel.Appearance.Options.UseForeColor = true;
            btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnHelp
            // 
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("btnHelp.Appearance.ForeColor");
            btnHelp.Appearance.Options.UseForeColor = true;
            btnHelp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            btnHelp.Image = (System.Drawing.Image)resources.GetObject("btnHelp.Image");
            btnHelp.Name = "btnHelp";
            btnHelp.Click += btnHelp_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(labelCombineBarsForSODReport);
            groupBox2.Controls.Add(chkCombineBarsForSODReport);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // labelCombineBarsForSODReport
            // 
            resources.ApplyResources(labelCombineBarsForSODReport, "labelCombineBarsForSODReport");
            labelCombineBarsForSODReport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            labelCombineBarsForSODReport.Name = "labelCombineBarsForSODReport";
            labelCombineBarsForSODReport.Click += labelCombineBarsForSODReport_Click;
            // 
            // chkCombineBarsForSODReport
            // 
            resources.ApplyResources(chkCombineBarsForSODReport, "chkCombineBarsForSODReport");
            chkCombineBarsForSODReport.Name = "chkCombineBarsForSODReport";
            chkCombineBarsForSODReport.Properties.Appearance.Options.UseTextOptions = true;
            chkCombineBarsForSODReport.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            chkCombineBarsForSODReport.Properties.AutoHeight = (bool)resources.GetObject("chkCombineBarsForSODReport.Properties.AutoHeight");
            chkCombineBarsForSODReport.Properties.Caption = resources.GetString("chkCombineBarsForSODReport.Properties.Caption");
            chkCombineBarsForSODReport.Properties.GlyphAlignment = (DevExpress.Utils.HorzAlignment)resources.GetObject("chkCombineBarsForSODReport.Properties.GlyphAlignment");
            chkCombineBarsForSODReport.CheckedChanged += chkCombineBarsForSODReport_CheckedChanged;
            // 
            // Autocombinebars
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox2);
            Controls.Add(btnHelp);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(groupBox1);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Autocombinebars";
            Load += Autocombinebars_Load;
            panel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkPlacingSOD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkElectronicoutputFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkProductionoutputFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkIssuingtheSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkPrintoutOfScheduleReports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioGroupCombineBars.Properties)).EndInit();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkCombineBarsForSODReport.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl_Header;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.RadioGroup radioGroupCombineBars;
        private DevExpress.XtraEditors.CheckEdit checkElectronicoutputFile;
        private DevExpress.XtraEditors.CheckEdit checkProductionoutputFile;
        private DevExpress.XtraEditors.CheckEdit checkIssuingtheSchedule;
        private DevExpress.XtraEditors.CheckEdit checkPrintoutOfScheduleReports;
        private DevExpress.XtraEditors.CheckEdit checkPlacingSOD;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit chkCombineBarsForSODReport;
        private DevExpress.XtraEditors.LabelControl labelCombineBarsForSODReport;
    }
}
