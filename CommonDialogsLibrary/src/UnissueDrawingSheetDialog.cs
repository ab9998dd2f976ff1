/*
 * Lists the drawing sheets that are both assigned and issued, shows the issue type, revision mark
 * and date of the selected sheet's current revision, and on OK unissues that sheet through the
 * data manager. MmDataManager must be set before the dialog is shown, because loading, selection
 * changes, OK and Help all call it. CurrentDrawingSheetNo, if set, chooses the first selection.
 * After OK, DrawingSheetNo and UnissueScheduleCheck carry the sheet and the schedule choice back,
 * and a failure turns the result into Cancel. Dialog settings are restored on load and saved on
 * close.
 */
namespace CommonDialogsLibrary
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using MaterialManager.DataManager;

    /// <summary>
    /// Un-issues the current revision of an issued drawing sheet (the counterpart of IssueDrawingSheetDialog).
    /// The sheet is chosen from the issued sheets; the manager hands the sheet number and the
    /// "unissue schedule" choice back to the host.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class UnissueDrawingSheetDialog : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Label Label_Heading_UnissueDS;
        internal System.Windows.Forms.GroupBox GroupBox_UnissueDS;
        internal System.Windows.Forms.Label Label_DrawingSheet;
        internal DevExpress.XtraEditors.ComboBoxEdit ComboBoxEdit_DS;
        internal System.Windows.Forms.Label Label_IssueType;
        internal DevExpress.XtraEditors.TextEdit Text_IssueType;
        internal System.Windows.Forms.Label Label_RevMark;
        internal DevExpress.XtraEditors.TextEdit Text_RevMark;
        internal System.Windows.Forms.Label Label_IssueDate;
        internal DevExpress.XtraEditors.TextEdit Text_IssueDate;
        internal System.Windows.Forms.Label UnissueDrawingSheet_Warn;
        internal System.Windows.Forms.GroupBox GroupBox_ScheduleOption;
        internal DevExpress.XtraEditors.CheckEdit CheckEdit_UnissueSchedule;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueDS_OK;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueDS_Cancel;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueDS_Help;

        private string m_sDrawingFileID;
        private string m_sDrawingSheetNo;
        private bool m_bUnissueSchedule;
        private MaterialDataManager _mmDataManager;
        /// <summary>
        /// Sheet to preselect; the empty default, or a sheet that is not issued, falls back to the
        /// first listed sheet.
        /// </summary>
        private string m_sCurrentDrawingSheetNo;

        public string DrawingFileID
        {
            get { return m_sDrawingFileID; }
            set { m_sDrawingFileID = value; }
        }

        public string DrawingSheetNo
        {
            get { return m_sDrawingSheetNo; }
            set { m_sDrawingSheetNo = value; }
        }

        public bool UnissueScheduleCheck
        {
            get { return m_bUnissueSchedule; }
            set { m_bUnissueSchedule = value; }
        }

        public MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }

        public string CurrentDrawingSheetNo
        {
            get { return m_sCurrentDrawingSheetNo; }
            set { m_sCurrentDrawingSheetNo = value; }
        }

        public UnissueDrawingSheetDialog()
        {
            InitializeComponent();
            m_sDrawingFileID = "";
            m_sDrawingSheetNo = "";
            m_sCurrentDrawingSheetNo = string.Empty;
        }

        private void InitializeComponent()
        {
            this.Label_Heading_UnissueDS = new System.Windows.Forms.Label();
            this.GroupBox_UnissueDS = new System.Windows.Forms.GroupBox();
            this.Label_DrawingSheet = new System.Windows.Forms.Label();
            this.ComboBoxEdit_DS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Label_IssueType = new System.Windows.Forms.Label();
            this.Text_IssueType = new DevExpress.XtraEditors.TextEdit();
            this.Label_RevMark = new System.Windows.Forms.Label();
            this.Text_RevMark = new DevExpress.XtraEditors.TextEdit();
            this.Label_IssueDate = new System.Windows.Forms.Label();
            this.Text_IssueDate = new DevExpress.XtraEditors.TextEdit();
            this.UnissueDrawingSheet_Warn = new System.Windows.Forms.Label();
            this.GroupBox_ScheduleOption = new System.Windows.Forms.GroupBox();
            this.CheckEdit_UnissueSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.SimpleButton_UnissueDS_OK = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_UnissueDS_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_UnissueDS_Help = new DevExpress.XtraEditors.SimpleButton();
            this.GroupBox_UnissueDS.SuspendLayout();
            this.GroupBox_ScheduleOption.SuspendLayout();
            this.SuspendLayout();
            this.Label_Heading_UnissueDS.Location = new Point(12, 9);
            this.Label_Heading_UnissueDS.Size = new Size(380, 44);
            this.Label_Heading_UnissueDS.Name = "Label_Heading_UnissueDS";
            this.Label_Heading_UnissueDS.Text = "This command allows you to unissue the current revision of an issued drawing sheet.";
            this.GroupBox_UnissueDS.Controls.Add(this.Label_DrawingSheet);
            this.GroupBox_UnissueDS.Controls.Add(this.ComboBoxEdit_DS);
            this.GroupBox_UnissueDS.Controls.Add(this.Label_IssueType);
            this.GroupBox_UnissueDS.Controls.Add(this.Text_IssueType);
            this.GroupBox_UnissueDS.Controls.Add(this.Label_RevMark);
            this.GroupBox_UnissueDS.Controls.Add(this.Text_RevMark);
            this.GroupBox_UnissueDS.Controls.Add(this.Label_IssueDate);
            this.GroupBox_UnissueDS.Controls.Add(this.Text_IssueDate);
            this.GroupBox_UnissueDS.Controls.Add(this.UnissueDrawingSheet_Warn);
            this.GroupBox_UnissueDS.Location = new Point(12, 56);
            this.GroupBox_UnissueDS.Size = new Size(380, 140);
            this.GroupBox_UnissueDS.Name = "GroupBox_UnissueDS";
            this.GroupBox_UnissueDS.Text = "Drawing Sheet";
            this.Label_DrawingSheet.Location = new Point(10, 24);
            this.Label_DrawingSheet.Size = new Size(120, 20);
            this.Label_DrawingSheet.Text = "Drawing sheet:";
            this.ComboBoxEdit_DS.Location = new Point(140, 22);
            this.ComboBoxEdit_DS.Size = new Size(225, 20);
            this.ComboBoxEdit_DS.Name = "ComboBoxEdit_DS";
            this.ComboBoxEdit_DS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComboBoxEdit_DS.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEdit_DS_SelectedIndexChanged);
            this.Label_IssueType.Location = new Point(10, 52);
            this.Label_IssueType.Size = new Size(120, 20);
            this.Label_IssueType.Text = "Issue type:";
            this.Text_IssueType.Location = new Point(140, 50);
            this.Text_IssueType.Size = new Size(225, 20);
            this.Text_IssueType.Properties.ReadOnly = true;
            this.Label_RevMark.Location = new Point(10, 80);
            this.Label_RevMark.Size = new Size(120, 20);
            this.Label_RevMark.Text = "Revision mark:";
            this.Text_RevMark.Location = new Point(140, 78);
            this.Text_RevMark.Size = new Size(225, 20);
            this.Text_RevMark.Properties.ReadOnly = true;
            this.Label_IssueDate.Location = new Point(10, 108);
            this.Label_IssueDate.Size = new Size(120, 20);
            this.Label_IssueDate.Text = "Issue date:";
            this.Text_IssueDate.Location = new Point(140, 106);
            this.Text_IssueDate.Size = new Size(225, 20);
            this.Text_IssueDate.Properties.ReadOnly = true;
            this.UnissueDrawingSheet_Warn.Location = new Point(10, 52);
            this.UnissueDrawingSheet_Warn.Size = new Size(355, 76);
            this.UnissueDrawingSheet_Warn.BorderStyle = BorderStyle.FixedSingle;
            this.UnissueDrawingSheet_Warn.Text = "There are no issued drawing sheets to unissue.";
            this.UnissueDrawingSheet_Warn.Visible = false;
            this.GroupBox_ScheduleOption.Controls.Add(this.CheckEdit_UnissueSchedule);
            this.GroupBox_ScheduleOption.Location = new Point(12, 202);
            this.GroupBox_ScheduleOption.Size = new Size(380, 50);
            this.GroupBox_ScheduleOption.Name = "GroupBox_ScheduleOption";
            this.GroupBox_ScheduleOption.Text = "Schedule Option";
            this.CheckEdit_UnissueSchedule.Location = new Point(10, 20);
            this.CheckEdit_UnissueSchedule.Size = new Size(355, 20);
            this.CheckEdit_UnissueSchedule.Name = "CheckEdit_UnissueSchedule";
            this.CheckEdit_UnissueSchedule.Properties.Caption = "Unissue schedule";
            this.SimpleButton_UnissueDS_OK.Location = new Point(155, 262);
            this.SimpleButton_UnissueDS_OK.Size = new Size(75, 25);
            this.SimpleButton_UnissueDS_OK.Name = "SimpleButton_UnissueDS_OK";
            this.SimpleButton_UnissueDS_OK.Text = "OK";
            this.SimpleButton_UnissueDS_OK.DialogResult = DialogResult.OK;
            this.SimpleButton_UnissueDS_OK.Click += new System.EventHandler(this.SimpleButton_UnissueDS_OK_Clicked);
            this.SimpleButton_UnissueDS_Cancel.Location = new Point(236, 262);
            this.SimpleButton_UnissueDS_Cancel.Size = new Size(75, 25);
            this.SimpleButton_UnissueDS_Cancel.Name = "SimpleButton_UnissueDS_Cancel";
            this.SimpleButton_UnissueDS_Cancel.Text = "Cancel";
            this.SimpleButton_UnissueDS_Cancel.DialogResult = DialogResult.Cancel;
            this.SimpleButton_UnissueDS_Help.Location = new Point(317, 262);
            this.SimpleButton_UnissueDS_Help.Size = new Size(75, 25);
            this.SimpleButton_UnissueDS_Help.Name = "SimpleButton_UnissueDS_Help";
            this.SimpleButton_UnissueDS_Help.Text = "Help";
            this.SimpleButton_UnissueDS_Help.Click += new System.EventHandler(this.SimpleButton_UnissueDS_Help_Clicked);
            this.ClientSize = new Size(404, 299);
            this.Controls.Add(this.Label_Heading_UnissueDS);
            this.Controls.Add(this.GroupBox_UnissueDS);
            this.Controls.Add(this.GroupBox_ScheduleOption);
            this.Controls.Add(this.SimpleButton_UnissueDS_OK);
            this.Controls.Add(this.SimpleButton_UnissueDS_Cancel);
            this.Controls.Add(this.SimpleButton_UnissueDS_Help);
            this.AcceptButton = this.SimpleButton_UnissueDS_OK;
            this.CancelButton = this.SimpleButton_UnissueDS_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "UnissueDrawingSheetDialog";
            this.Text = "Unissue Drawing Sheet";
            this.FormClosing += new FormClosingEventHandler(this.UnissueDrawingSheetDialog_FormClosing);
            this.Load += new System.EventHandler(this.UnissueDrawingSheet_Load);
            this.GroupBox_UnissueDS.ResumeLayout(false);
            this.GroupBox_ScheduleOption.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void UnissueDrawingSheet_Load(object sender, EventArgs e)
        {
            try
            {
                DialogUtility.RestoreDialogSettings(this);
                this.Text = MmDataManager.ProductName + " - Unissue Drawing Sheet";

                // The icon resource is optional; if the stream is missing the form keeps its
                // default icon.
                System.IO.Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (iconStream != null)
                {
                    this.Icon = new Icon(iconStream);
                    iconStream.Dispose();
                }

                // Only issued sheets can be unissued.
                MmDrawingSheet[] ds = null;
                MmDataManager.GetAllDrawingSheets(ref ds);
                ComboBoxEdit_DS.Properties.Items.Clear();
                if (ds != null)
                {
                    foreach (MmDrawingSheet drawingSheet in ds)
                    {
                        // Sheets numbered "UNASSIGNED" are skipped even when issued, and only
                        // sheets the manager reports as issued are offered.
                        if (drawingSheet.DrawingSheetNo.CompareTo("UNASSIGNED") != 0 && MmDataManager.IsDrawingSheetIssued(drawingSheet.DrawingSheetId))
                            ComboBoxEdit_DS.Properties.Items.Add(drawingSheet.DrawingSheetNo);
                    }
                }

                // With nothing to unissue, OK and the schedule option are disabled and the warning
                // label, placed over the revision fields, is brought in front of them.
                if (ComboBoxEdit_DS.Properties.Items.Count == 0)
                {
                    SimpleButton_UnissueDS_OK.Enabled = false;
                    CheckEdit_UnissueSchedule.Enabled = false;
                    UnissueDrawingSheet_Warn.Visible = true;
                    UnissueDrawingSheet_Warn.BringToFront();
                    return;
                }

                // IndexOf returns -1 when the preferred sheet is not among the issued ones, e.g.
                // an empty CurrentDrawingSheetNo, and then index 0 is used.
                int index = ComboBoxEdit_DS.Properties.Items.IndexOf(m_sCurrentDrawingSheetNo);
                ComboBoxEdit_DS.SelectedIndex = index >= 0 ? index : 0;
                // Fills the revision fields here as well as from SelectedIndexChanged, so they
                // show the chosen sheet whether or not the change event was raised.
                ShowCurrentRevision();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ComboBoxEdit_DS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler skips the refresh when no data manager has been assigned yet.
            if (MmDataManager != null)
                ShowCurrentRevision();
        }

        /// <summary>Shows the issue type, revision mark and date of the revision that would be removed.</summary>
        private void ShowCurrentRevision()
        {
            int sheetId = 0;
            // The sheet is looked up from the combo box text; sheetId starts at 0 and is filled
            // through the reference argument.
            MmDataManager.GetDrawingSheetId(Convert.ToString(ComboBoxEdit_DS.EditValue), ref sheetId);
            // A fresh revision object is passed by reference for the manager to fill, and its
            // fields go into the read-only text boxes.
            MmDrawingSheetRevision revision = new MmDrawingSheetRevision();
            MmDataManager.GetDrawingSheetCurrentRevision(sheetId, ref revision);
            Text_IssueType.Text = revision.IssueType;
            Text_RevMark.Text = revision.RevisionMark;
            Text_IssueDate.Text = revision.IssuedDate;
        }

        private void SimpleButton_UnissueDS_OK_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The sheet number is stored before the unissue, so it stays set even when a later
                // call throws.
                DrawingSheetNo = Convert.ToString(ComboBoxEdit_DS.EditValue);
                int sheetId = 0;
                MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref sheetId);
                MmDataManager.UnissueDrawingSheet(sheetId);
                // Recorded only after UnissueDrawingSheet returns; on an exception the property
                // keeps its earlier value.
                UnissueScheduleCheck = CheckEdit_UnissueSchedule.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Replaces the OK button's result so the caller sees Cancel after any failure.
                this.DialogResult = DialogResult.Cancel;
            }
            // Close raises FormClosing, which saves the dialog settings.
            Close();
        }

        private void SimpleButton_UnissueDS_Help_Clicked(object sender, EventArgs e)
        {
            // The help file is found from the application path the data manager reports, and the
            // topic key is fixed.
            string appPath = null;
            MmDataManager.GetApplicationPath(ref appPath);
            Help.SetInstalledPath(appPath);
            Help.ShowHelp(this.Handle, "RCD_Unissue_Drawing_Sheet");
        }

        private void UnissueDrawingSheetDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every way the dialog closes, so settings are saved whether the user chose
            // OK, Cancel or the title bar.
            DialogUtility.SaveDialogSettings(this);
        }
    }
}
