/*
 * Shows a dialog that lists drawing sheets, shows the selected sheet's drawing and schedule
 * revision details, and withdraws that sheet's schedule issue through MaterialDataManager. Load
 * fills the DrawingSheets table, either with every sheet except UNASSIGNED or, when
 * EnabledDrawingSheet is false, with only the sheet named by DrawingSheetNo. It then selects a row
 * through SetCurrentDrawingSheetNo. Each change of the lookup's value runs the EditValueChanged
 * handler, which fills the revision fields, records SelIndex and enables OK only when the issue
 * status allows an un-issue. OK resolves the chosen sheet number to an id, calls
 * UnissueScheduleSheetR, refreshes the schedule view, raises InvalidateSOD and closes. Captions
 * depend on MmDataManager.Country, and dialog settings are restored in Load and saved in
 * FormClosing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MaterialManager.DataManager;


namespace CommonDialogsLibrary
{
    /// <summary>
    /// Dialog to withdraw the issue of a schedule (or bar list) for one drawing sheet. Set
    /// MmDataManager before showing it: Load and every handler dereference it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class UnissueScheduleDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gpBox_Schedule;
		private System.Windows.Forms.CheckBox check_lockschedule;
        private System.Windows.Forms.Label label_IssueDate;
        private System.Windows.Forms.TextBox text_SchRevMark;
        private System.Windows.Forms.Label label_SchRevMark;
        private System.Windows.Forms.GroupBox gpBox_Drawing;
        /// <summary>
        /// Backs LookUpEdit_UnissueSch. By index, its columns are 0 Drawing Sheet, 1 Revision
        /// Stage, 2 Revision Mark and 3 Revision Date. The code reads and writes rows by these
        /// indexes, so reordering the columns in InitializeComponent changes what every row access
        /// returns.
        /// </summary>
        private System.Data.DataTable DrawingSheets;
		private System.Data.DataColumn Sheets;
		private System.Data.DataColumn Stage;
		private System.Data.DataColumn Mark;
		private System.Data.DataColumn RevDate;
        private System.Windows.Forms.TextBox text_DwgRevision;
        private System.Windows.Forms.Label label_DwgRevision;
        private System.Windows.Forms.Label label_DwgSheet;
        /// <summary>
        /// Holds DrawingSheets as its only table, so the code's DrawingSheet.Tables[0] is that same
        /// table.
        /// </summary>
        private System.Data.DataSet DrawingSheet;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueSch_Cancel;
        private System.Windows.Forms.Label Label_HeadingTitle_UnissueSch;
        /// <summary>
        /// Its EditValue is a sheet number string, because both DisplayMember and ValueMember are
        /// the Drawing Sheet column.
        /// </summary>
        public DevExpress.XtraEditors.LookUpEdit LookUpEdit_UnissueSch;
        private DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueSch_OK;
        private DevExpress.XtraEditors.SimpleButton SimpleButton_UnissueSch_Help;
        private System.Windows.Forms.Label Label_Heading_UnissueSch;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Shows the schedule's issued date. Its text editor is disabled, so a value can come only
        /// from the calendar popup, and the OK handler never reads it.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit DateEdit_IssueDate;
        private string m_sDrawingFileID;
        private string m_sDrawingSheetNo;
        private bool m_bEnableDrawingSheet;

        private MaterialDataManager _mmDataManager;
        private string m_sCurrentDrawingSheetNo;
        private System.Windows.Forms.Label UnissueSchedule_Warn;
        /// <summary>
        /// Row index in DrawingSheets of the chosen sheet. Load sets it to the row matching
        /// MmDataManager.CurrentDrawingSheet, the lookup handler updates it on each selection, and
        /// SetCurrentDrawingSheetNo reads it as the fallback row.
        /// </summary>
        public int SelIndex;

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

        public bool EnabledDrawingSheet
        {
            get { return m_bEnableDrawingSheet; }
            set { m_bEnableDrawingSheet = value; }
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

        /// <summary>
        /// Raised only from the OK handler, after the un-issue call, even when that call threw.
        /// Subscribers can therefore be told about a sheet whose un-issue failed.
        /// </summary>
        public event InvalidateSODDelegate InvalidateSOD;

		public UnissueScheduleDialog()
		{
			InitializeComponent();

            // Defaults give the sheet-selection mode with no preset sheet. A caller turning
            // EnabledDrawingSheet off must also set DrawingSheetNo.
            this.m_sDrawingFileID = "";
            this.m_sDrawingSheetNo = "";
            this.m_bEnableDrawingSheet = true;
            // Reset to null here, so MmDataManager can only be supplied after construction.
            this.MmDataManager = null;
            this.m_sCurrentDrawingSheetNo = string.Empty;
        }
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support. Do not change the contents
		/// of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnissueScheduleDialog));
            this.SimpleButton_UnissueSch_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.Label_HeadingTitle_UnissueSch = new System.Windows.Forms.Label();
            this.gpBox_Schedule = new System.Windows.Forms.GroupBox();
            this.DateEdit_IssueDate = new DevExpress.XtraEditors.DateEdit();
            this.check_lockschedule = new System.Windows.Forms.CheckBox();
            this.label_IssueDate = new System.Windows.Forms.Label();
            this.text_SchRevMark = new System.Windows.Forms.TextBox();
            this.label_SchRevMark = new System.Windows.Forms.Label();
            this.gpBox_Drawing = new System.Windows.Forms.GroupBox();
            this.UnissueSchedule_Warn = new System.Windows.Forms.Label();
            this.text_DwgRevision = new System.Windows.Forms.TextBox();
            this.label_DwgRevision = new System.Windows.Forms.Label();
            this.label_DwgSheet = new System.Windows.Forms.Label();
            this.LookUpEdit_UnissueSch = new DevExpress.XtraEditors.LookUpEdit();
            this.DrawingSheets = new System.Data.DataTable();
            this.Sheets = new System.Data.DataColumn();
            this.Stage = new System.Data.DataColumn();
            this.Mark = new System.Data.DataColumn();
            this.RevDate = new System.Data.DataColumn();
            this.DrawingSheet = new System.Data.DataSet();
            this.SimpleButton_UnissueSch_OK = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_UnissueSch_Help = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_UnissueSch = new System.Windows.Forms.Label();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.gpBox_Schedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).BeginInit();
            this.gpBox_Drawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_UnissueSch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleButton_UnissueSch_Cancel
            // 
            this.SimpleButton_UnissueSch_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SimpleButton_UnissueSch_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_UnissueSch_Cancel.Image")));
            resources.ApplyResources(this.SimpleButton_UnissueSch_Cancel, "SimpleButton_UnissueSch_Cancel");
            this.SimpleButton_UnissueSch_Cancel.Name = "SimpleButton_UnissueSch_Cancel";
            this.SimpleButton_UnissueSch_Cancel.Click += new System.EventHandler(this.SimpleButton_UnissueSch_Cancel_Click);
            // 
            // Label_HeadingTitle_UnissueSch
            // 
            this.Label_HeadingTitle_UnissueSch.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Label_HeadingTitle_UnissueSch, "Label_HeadingTitle_UnissueSch");
            this.Label_HeadingTitle_UnissueSch.Name = "Label_HeadingTitle_UnissueSch";
            // 
            // gpBox_Schedule
            // 
            this.gpBox_Schedule.Controls.Add(this.DateEdit_IssueDate);
            this.gpBox_Schedule.Controls.Add(this.check_lockschedule);
            this.gpBox_Schedule.Controls.Add(this.label_IssueDate);
            this.gpBox_Schedule.Controls.Add(this.text_SchRevMark);
            this.gpBox_Schedule.Controls.Add(this.label_SchRevMark);
            resources.ApplyResources(this.gpBox_Schedule, "gpBox_Schedule");
            this.gpBox_Schedule.Name = "gpBox_Schedule";
            this.gpBox_Schedule.TabStop = false;
            // 
            // DateEdit_IssueDate
            // 
            resources.ApplyResources(this.DateEdit_IssueDate, "DateEdit_IssueDate");
            this.DateEdit_IssueDate.Name = "DateEdit_IssueDate";
            this.DateEdit_IssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DateEdit_IssueDate.Properties.Buttons"))))}
                );
            this.DateEdit_IssueDate.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.DateEdit_IssueDate.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.DateEdit_IssueDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // check_lockschedule
            // 
            resources.ApplyResources(this.check_lockschedule, "check_lockschedule");
            this.check_lockschedule.Name = "check_lockschedule";
            // 
            // label_IssueDate
            // 
            resources.ApplyResources(this.label_IssueDate, "label_IssueDate");
            this.label_IssueDate.Name = "label_IssueDate";
            // 
            // text_SchRevMark
            // 
            resources.ApplyResources(this.text_SchRevMark, "text_SchRevMark");
            this.text_SchRevMark.Name = "text_SchRevMark";
            // 
            // label_SchRevMark
            // 
            resources.ApplyResources(this.label_SchRevMark, "label_SchRevMark");
            this.label_SchRevMark.Name = "label_SchRevMark";
            // 
            // gpBox_Drawing
            // 
            this.gpBox_Drawing.Controls.Add(this.UnissueSchedule_Warn);
            this.gpBox_Drawing.Controls.Add(this.text_DwgRevision);
            this.gpBox_Drawing.Controls.Add(this.label_DwgRevision);
            this.gpBox_Drawing.Controls.Add(this.label_DwgSheet);
            this.gpBox_Drawing.Controls.Add(this.LookUpEdit_UnissueSch);
            resources.ApplyResources(this.gpBox_Drawing, "gpBox_Drawing");
            this.gpBox_Drawing.Name = "gpBox_Drawing";
            this.gpBox_Drawing.TabStop = false;
            // 
            // UnissueSchedule_Warn
            // 
            this.UnissueSchedule_Warn.BackColor = System.Drawing.SystemColors.Control;
            this.UnissueSchedule_Warn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.UnissueSchedule_Warn, "UnissueSchedule_Warn");
            this.UnissueSchedule_Warn.Name = "UnissueSchedule_Warn";
            // 
            // text_DwgRevision
            // 
            resources.ApplyResources(this.text_DwgRevision, "text_DwgRevision");
            this.text_DwgRevision.Name = "text_DwgRevision";
            // 
            // label_DwgRevision
            // 
            resources.ApplyResources(this.label_DwgRevision, "label_DwgRevision");
            this.label_DwgRevision.Name = "label_DwgRevision";
            // 
            // label_DwgSheet
            // 
            resources.ApplyResources(this.label_DwgSheet, "label_DwgSheet");
            this.label_DwgSheet.Name = "label_DwgSheet";
            // 
            // LookUpEdit_UnissueSch
            // 
            resources.ApplyResources(this.LookUpEdit_UnissueSch, "LookUpEdit_UnissueSch");
            this.LookUpEdit_UnissueSch.Name = "LookUpEdit_UnissueSch";
            this.LookUpEdit_UnissueSch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Buttons"))))}
                );
            this.LookUpEdit_UnissueSch.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_UnissueSch.Properties.Columns"), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns1"), ((int)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns3"))), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns4"), ((bool)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_UnissueSch.Properties.Columns7"), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns8"), ((int)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns10"))), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns11"), ((bool)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_UnissueSch.Properties.Columns14"), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns15"), ((int)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns17"))), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns18"), ((bool)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_UnissueSch.Properties.Columns21"), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns22"), ((int)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns24"))), resources.GetString("LookUpEdit_UnissueSch.Properties.Columns25"), ((bool)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_UnissueSch.Properties.Columns27"))))});
            this.LookUpEdit_UnissueSch.Properties.DataSource = this.DrawingSheets;
            this.LookUpEdit_UnissueSch.Properties.DisplayMember = "Drawing Sheet";
            this.LookUpEdit_UnissueSch.Properties.NullText = resources.GetString("LookUpEdit_UnissueSch.Properties.NullText");
            this.LookUpEdit_UnissueSch.Properties.ValueMember = "Drawing Sheet";
            this.LookUpEdit_UnissueSch.EditValueChanged += new System.EventHandler(this.LookupEdit_UnissueSch_EditValueChanged);
            // 
            // DrawingSheets
            // 
            this.DrawingSheets.Columns.AddRange(new System.Data.DataColumn[] {
            this.Sheets,
            this.Stage,
            this.Mark,
            this.RevDate});
            this.DrawingSheets.TableName = "DrawingSheets";
            // 
            // Sheets
            // 
            this.Sheets.ColumnName = "Drawing Sheet";
            // 
            // Stage
            // 
            this.Stage.Caption = "Issue Type";
            this.Stage.ColumnName = "Revision Stage";
            // 
            // Mark
            // 
            this.Mark.ColumnName = "Revision Mark";
            // 
            // RevDate
            // 
            this.RevDate.Caption = "Issue Date";
            this.RevDate.ColumnName = "Revision Date";
            this.RevDate.DataType = typeof(System.DateTime);
            // 
            // DrawingSheet
            // 
            this.DrawingSheet.DataSetName = "NewDataSet";
            this.DrawingSheet.Locale = new CultureInfo("en-US");
            this.DrawingSheet.Tables.AddRange(new System.Data.DataTable[] {
            this.DrawingSheets});
            // 
            // SimpleButton_UnissueSch_OK
            // 
            this.SimpleButton_UnissueSch_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton_UnissueSch_OK.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_UnissueSch_OK.Image")));
            resources.ApplyResources(this.SimpleButton_UnissueSch_OK, "SimpleButton_UnissueSch_OK");
            this.SimpleButton_UnissueSch_OK.Name = "SimpleButton_UnissueSch_OK";
            this.SimpleButton_UnissueSch_OK.Click += new System.EventHandler(this.SimpleButton_UnissueSch_OK_Click);
            // 
            // SimpleButton_UnissueSch_Help
            // 
            this.SimpleButton_UnissueSch_Help.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_UnissueSch_Help.Image")));
            resources.ApplyResources(this.SimpleButton_UnissueSch_Help, "SimpleButton_UnissueSch_Help");
            this.SimpleButton_UnissueSch_Help.Name = "SimpleButton_UnissueSch_Help";
            this.SimpleButton_UnissueSch_Help.Click += new System.EventHandler(this.SimpleButton_UnissueSch_Help_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Label_Heading_UnissueSch);
            this.panel1.Controls.Add(this.Label_HeadingTitle_UnissueSch);
            this.panel1.Name = "panel1";
            // 
            // Label_Heading_UnissueSch
            // 
            resources.ApplyResources(this.Label_Heading_UnissueSch, "Label_Heading_UnissueSch");
            this.Label_Heading_UnissueSch.Name = "Label_Heading_UnissueSch";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // UnissueScheduleDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.SimpleButton_UnissueSch_Cancel;
            this.Controls.Add(this.gpBox_Drawing);
            this.Controls.Add(this.gpBox_Schedule);
            this.Controls.Add(this.SimpleButton_UnissueSch_OK);
            this.Controls.Add(this.SimpleButton_UnissueSch_Help);
            this.Controls.Add(this.SimpleButton_UnissueSch_Cancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnissueScheduleDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnissueScheduleDialog_FormClosing);
            this.Load += new System.EventHandler(this.UnissueScheduleDialog_Load);
            this.gpBox_Schedule.ResumeLayout(false);
            this.gpBox_Schedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).EndInit();
            this.gpBox_Drawing.ResumeLayout(false);
            this.gpBox_Drawing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_UnissueSch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The steps run in this order: captions are set, the table is filled, and then a row is
        /// selected, which runs the lookup handler. An exception from any of these, including one
        /// from that handler, reaches the catch below.
        /// </summary>
        private void UnissueScheduleDialog_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Restores saved dialog settings on Load; they are saved again in FormClosing.
                DialogUtility.RestoreDialogSettings(this);
                if (MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.US)
                {
                    this.Text = MmDataManager.ProductName + " - Un-issue Schedule";
                    Label_Heading_UnissueSch.Text = "You may un-issue a schedule if it has been issued in error, provided that the reinforcement has not been amended since it was issued.";
                    Label_HeadingTitle_UnissueSch.Text = "Un-issue Schedule";
                    gpBox_Schedule.Text = "Schedule";
                }
                else if (MmDataManager.Country == ECountry.EI)
                {
                    this.Text = MmDataManager.ProductName + " - Un-issue Bar List";
                    Label_Heading_UnissueSch.Text = "You may un-issue a bar list if it has been issued in error, provided that the reinforcement has not been amended since it was issued.";
                    Label_HeadingTitle_UnissueSch.Text = "Un-issue Bar List";
                    gpBox_Schedule.Text = "Bar List";
                }
                // A separate if, not an else-if. Countries not listed keep the captions from the
                // resources.
                if (MmDataManager.Country == ECountry.Australia)
                {
                    this.Text = MmDataManager.ProductName + " - Un-issue Schedule";
                    Label_Heading_UnissueSch.Text = "You may un-issue a schedule if it has been issued in error, provided that the reinforcement has not been amended since it was issued.";
                    Label_HeadingTitle_UnissueSch.Text = "Un-issue Schedule";
                    gpBox_Schedule.Text = "Schedule";
                }
                // An embedded resource name includes its folder path, so moving or renaming RC.ico
                // leaves ms null and keeps the default icon.
                Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                // Both branches of each sheet's issued test set these before use.
                // LoadBarListAdditionalStage holds a date string that is parsed into column 3.
                String issueType;
                String revisionMark;
                String LoadBarListAdditionalStage;
                // The icon resource is optional. Without it the form keeps its default icon.
                if (ms != null)
                {
                    Icon form_icon = new Icon(ms);
                    this.Icon = form_icon;
                    ms.Dispose();
                }

                // When false, the lookup only shows the sheet passed in through DrawingSheetNo.
                LookUpEdit_UnissueSch.Enabled = EnabledDrawingSheet;
                if (EnabledDrawingSheet)
                {
                    // GetAllDrawingSheets fills the array through ref. A null array and a
                    // zero-length array are handled the same way below.
                    MmDrawingSheet[] drawing_sheets = null;
                    MmDataManager.GetAllDrawingSheets(ref drawing_sheets);
                    if (drawing_sheets == null || drawing_sheets.Length == 0)
                    {
                        SimpleButton_UnissueSch_OK.Enabled = false;
                        UnissueSchedule_Warn.Visible = true;
                        UnissueSchedule_Warn.BringToFront();
                        // Clears the picker, because no sheet will be selected to fill it.
                        DateEdit_IssueDate.Text = String.Empty;
                        // Returning here skips SetCurrentDrawingSheetNo, so no selection is made
                        // and OK stays disabled.
                        return;
                    }
                    else if (drawing_sheets.Length > 0)
                    {
                        // A list holding only the UNASSIGNED sheet counts as empty, because that
                        // sheet is never added as a row.
                        if (drawing_sheets.Length == 1 && drawing_sheets[0].DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
                        {
                            SimpleButton_UnissueSch_OK.Enabled = false;
                            UnissueSchedule_Warn.Visible = true;
                            UnissueSchedule_Warn.BringToFront();
                            DateEdit_IssueDate.Text = String.Empty;
                            return;
                        }
                        else
                        {
                            SimpleButton_UnissueSch_OK.Enabled = true;
                            UnissueSchedule_Warn.Visible = false;
                            // One revision object is reused for every issued sheet.
                            // GetDrawingSheetCurrentRevision overwrites it through ref, and it is
                            // read only right after that call.
                            MmDrawingSheetRevision psCurrentRevision = new MmDrawingSheetRevision();
                            // Example: sheets UNASSIGNED, S1 and S2 with current sheet S2 give
                            // rows S1 at 0 and S2 at 1, so k ends at 2 and SelIndex is 1.
                            int k = 0;
                            foreach (MmDrawingSheet drawing_sheet in drawing_sheets)
                            {
                                // UNASSIGNED is never offered for selection, so it can never be
                                // un-issued from this list.
                                if (drawing_sheet.DrawingSheetNo.CompareTo("UNASSIGNED") != 0)
                                {
                                    // NewRow only shapes the row to the table's columns. The row
                                    // is not in the table until Rows.Add, so an exception before
                                    // then leaves it out.
                                    DataRow sheetrow = DrawingSheet.Tables[0].NewRow();
                                    sheetrow[0] = drawing_sheet.DrawingSheetNo;

                                    // Only an issued sheet has a current revision to read; a
                                    // first issue is level 0.
                                    if (drawing_sheet.RevisionLevel >= 0 && MmDataManager.IsDrawingSheetIssued(drawing_sheet.DrawingSheetId))
                                    {
                                        // The issue type comes from the sheet record, while the
                                        // date and mark come from its current revision record.
                                        issueType = drawing_sheet.IssueType;
                                        MmDataManager.GetDrawingSheetCurrentRevision(drawing_sheet.DrawingSheetId, ref psCurrentRevision);
                                        LoadBarListAdditionalStage = psCurrentRevision.IssuedDate;
                                        revisionMark = psCurrentRevision.RevisionMark;
                                    }
                                    else
                                    {
                                        issueType = "";
                                        // Today's date goes through a string so both branches
                                        // share the Convert.ToDateTime call below. The round trip
                                        // uses the current culture for both formatting and
                                        // parsing.
                                        LoadBarListAdditionalStage = DateTime.Today.ToString();
                                        revisionMark = "";
                                    }

                                    sheetrow[1] = issueType;
                                    // Column 3 is typed DateTime, so the issued date string must
                                    // parse here. A parse failure is caught by the outer handler
                                    // and stops filling any further rows.
                                    sheetrow[3] = Convert.ToDateTime(LoadBarListAdditionalStage);
                                    sheetrow[2] = revisionMark;
                                    DrawingSheet.Tables[0].Rows.Add(sheetrow);

                                    // k counts only rows actually added, skipping UNASSIGNED
                                    // sheets, so SelIndex matches the row index in the table
                                    // rather than the index in drawing_sheets.
                                    if (drawing_sheet.DrawingSheetNo == MmDataManager.CurrentDrawingSheet)
                                    {
                                        SelIndex = k;
                                    }
                                    k++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Used when the sheet is fixed by the caller. Only DrawingSheetNo is loaded,
                    // and SelIndex is 0 because the table holds exactly one row.
                    int drawingsheetid = 0;
                    // The sheet number is resolved to an id, and the id to a full sheet record. An
                    // exception from either call goes to the catch at the end of Load.
                    MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref drawingsheetid);
                    MmDrawingSheet drawing_sheet = new MmDrawingSheet();
                    MmDataManager.GetDrawingSheet(drawingsheetid, ref drawing_sheet);
                    if (drawing_sheet.DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
                    {
                        // Leaves the table empty and skips SetCurrentDrawingSheetNo, so no
                        // selection is made.
                        return;
                    }
                    DataRow sheetrow = DrawingSheet.Tables[0].NewRow();
                    sheetrow[0] = drawing_sheet.DrawingSheetNo;
                    // Unlike the list branch, this test is a RevisionLevel above 0 with no
                    // IsDrawingSheetIssued check, so a level-0 sheet shows as unissued here. The
                    // mark comes from GetDrawingRevisionMark rather than from the revision record.
                    if (drawing_sheet.RevisionLevel > 0)
                    {
                        issueType = drawing_sheet.IssueType;
                        MmDrawingSheetRevision psCurrentRevision = new MmDrawingSheetRevision();
                        MmDataManager.GetDrawingSheetCurrentRevision(drawing_sheet.DrawingSheetId, ref psCurrentRevision);
                        LoadBarListAdditionalStage = psCurrentRevision.IssuedDate;
                        revisionMark = MmDataManager.GetDrawingRevisionMark(drawing_sheet.DrawingSheetId, (int)drawing_sheet.RevisionLevel, drawing_sheet.IssueType);
                    }
                    else
                    {
                        issueType = "";
                        LoadBarListAdditionalStage = DateTime.Today.ToString();
                        revisionMark = "";
                    }

                    sheetrow[1] = issueType;
                    // Same column use as the list branch: 1 is the issue type, 3 the date and 2
                    // the mark.
                    sheetrow[3] = Convert.ToDateTime(LoadBarListAdditionalStage);
                    sheetrow[2] = revisionMark;
                    DrawingSheet.Tables[0].Rows.Add(sheetrow);
                    SelIndex = 0;

                    SimpleButton_UnissueSch_OK.Enabled = true;
                    UnissueSchedule_Warn.Visible = false;
                }
                // Runs after the table is filled, because setting EditValue fires
                // LookupEdit_UnissueSch_EditValueChanged. That handler fills the revision fields
                // and decides whether OK stays enabled, overriding the Enabled = true set earlier.
                SetCurrentDrawingSheetNo(MmDataManager.CurrentDrawingSheet);
            }
            catch (System.Exception except)
            {
                // Any failure while loading is shown to the user, and the dialog stays open with
                // whatever rows were added so far.
                MessageBox.Show(except.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SimpleButton_UnissueSch_Help_Click(object sender, System.EventArgs e)
        {
            String ApplicationPath = null;
            MmDataManager.GetApplicationPath(ref ApplicationPath);
            Help.SetInstalledPath(ApplicationPath);
            // The help topic is resolved relative to the application path returned by
            // MmDataManager.
            Help.ShowHelp(Handle, "MM_Unissue_Schedule");
        }

        /// <summary>
        /// This button is the form's CancelButton, so pressing Escape also runs this handler.
        /// </summary>
        private void SimpleButton_UnissueSch_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The sheet number is resolved to an id again here instead of reusing the id found in the
        /// lookup handler.
        /// </summary>
        private void SimpleButton_UnissueSch_OK_Click(object sender, System.EventArgs e)
        {
            // Takes the sheet from the lookup, not from the value passed in, and writes it back to
            // DrawingSheetNo so callers can read which sheet was acted on.
            DrawingSheetNo = LookUpEdit_UnissueSch.EditValue.ToString();
            // This lookup sits outside the try, so an exception from it leaves the handler with no
            // message, no InvalidateSOD and no Close.
            int drawingsheetid = 0;
            MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref drawingsheetid);
            try
            {
                MmScheduleSheetRevision currentRevision = new MmScheduleSheetRevision();
                // The schedule view is refreshed only if the un-issue call returns without
                // throwing.
                MmDataManager.UnissueScheduleSheetR(drawingsheetid, ref currentRevision);
                MmDataManager.RefreshScheduleView();
            }
            catch (System.Exception except)
            {
                MessageBox.Show(except.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // InvalidateSOD receives the sheet number, and Close follows in either case.
            if (InvalidateSOD != null)
            {
                InvalidateSOD(DrawingSheetNo);
            }
            Close();
        }

        /// <summary>
        /// Runs when the lookup value changes: from the user's choice, from
        /// SetCurrentDrawingSheetNo during Load, and from its own reset below. During Load, Load's
        /// catch handles an exception raised here. After Load, nothing in this code catches one.
        /// </summary>
        private void LookupEdit_UnissueSch_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.LookUpEdit lsender = (DevExpress.XtraEditors.LookUpEdit)sender;
            // Points an unmatched value back at the first row. Assigning EditValue raises this
            // handler again with a valid index, so the return stops this pass from filling the
            // fields or checking status for a sheet that is not in the table.
            if (lsender.ItemIndex < 0 && DrawingSheet.Tables[0].Rows.Count > 0)
            {
                // Column 0 holds the sheet number. For example, with rows S1 and S2 and an
                // unmatched value, EditValue becomes S1 and the handler runs again with index 0.
                LookUpEdit_UnissueSch.EditValue = Convert.ToString(DrawingSheet.Tables[0].Rows[0].ItemArray[0]);
                return;
            }
            string issuetype = "";
            // Each row's id is looked up, but only the row equal to the current EditValue updates
            // the fields and SelIndex.
            for (int indx = 0; indx < DrawingSheet.Tables[0].Rows.Count; indx++)
            {
                string drawingsheetno = DrawingSheet.Tables[0].Rows[indx].ItemArray[0].ToString();
                int drawingsheetid = 0;
                MmDataManager.GetDrawingSheetId(drawingsheetno, ref drawingsheetid);
                // Plain string equality, so the match is case-sensitive and a value with extra
                // spaces finds no row.
                if (lsender.EditValue.ToString() == drawingsheetno)
                {
                    // The drawing revision shown is the mark stored in column 2 when Load built
                    // the row, not a fresh read.
                    text_DwgRevision.Text = DrawingSheet.Tables[0].Rows[indx].ItemArray[2].ToString();
                    MmScheduleSheet ss = new MmScheduleSheet();
                    // Schedule revision data is read only when the schedule sheet has a level
                    // above 0. Otherwise the date shows today and is disabled.
                    MmDataManager.GetScheduleSheet(drawingsheetid, 1, ref ss);
                    if (ss.RevisionLevel > 0)
                    {
                        MmScheduleSheetRevision ssRev = new MmScheduleSheetRevision();
                        MmDataManager.GetScheduleSheetCurrentRevision(drawingsheetid, ref ssRev);
                        // The local issuetype receives the schedule revision mark, built from the
                        // current revision level and the schedule's issue type, and is shown in
                        // text_SchRevMark.
                        issuetype = MmDataManager.GetScheduleRevisionMark(drawingsheetid, (int)ssRev.RevisionLevel, ss.IssueType);
                        // IssuedDate is a string parsed with the current culture, so a value that
                        // does not parse throws here.
                        DateEdit_IssueDate.DateTime = Convert.ToDateTime(ssRev.IssuedDate);
                        DateEdit_IssueDate.Enabled = true;
                    }
                    else
                    {
                        issuetype = "";
                        DateEdit_IssueDate.DateTime = DateTime.Today;
                        DateEdit_IssueDate.Enabled = false;
                    }
                    text_SchRevMark.Text = issuetype;
                    // Example: with rows S1 and S2, choosing S2 sets SelIndex to 1.
                    SelIndex = indx;
                }
            }

            // The status is fetched again for the selected sheet, separately from the loop above.
            String sheetNo = LookUpEdit_UnissueSch.EditValue.ToString();

            int drawingSheet_barlistID = 0;
            // Starts at 0, so if GetIssueStatusOfSchedule writes nothing, the sheet is treated as
            // not issued and OK is disabled.
            int iSatus = 0;
            MmDataManager.GetDrawingSheetId(sheetNo, ref drawingSheet_barlistID);
            MmDataManager.GetIssueStatusOfSchedule(drawingSheet_barlistID, ref iSatus);
            // The OK button is enabled only when the status is neither 0, 4 nor 2. Statuses 0 and
            // 4 both mean the schedule has not been issued, and 2 means it was edited after issue;
            // any other value allows the un-issue.
            if ((iSatus == 0) || (iSatus == 4))
            {
                // InvariantCulture only controls how the format is applied. The sheet number is
                // inserted unchanged.
                LookUpEdit_UnissueSch.ErrorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}' has not been issued. Cannot be unissued.", sheetNo);
                SimpleButton_UnissueSch_OK.Enabled = false;
            }
            else if (iSatus == 2)
            {
                LookUpEdit_UnissueSch.ErrorText = string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}' has been edited after issuing. Cannot be unissued.", sheetNo);
                SimpleButton_UnissueSch_OK.Enabled = false;
            }
            else
            {
                // An empty ErrorText clears any message left on the lookup by an earlier
                // selection.
                LookUpEdit_UnissueSch.ErrorText = "";
                SimpleButton_UnissueSch_OK.Enabled = true;
            }
        }

        /// <summary>
        /// Selects a row by assigning the lookup's EditValue, which runs the lookup handler.
        /// Example: in fixed-sheet mode with one row S3 and current sheet S1, no row matches,
        /// SelIndex is 0, and S3 is selected. With an empty table nothing is assigned and the
        /// handler does not run.
        /// </summary>
        private void SetCurrentDrawingSheetNo(string currentDrawingSheetNo)
        {

            DevExpress.XtraEditors.LookUpEdit dsdrawingsheetlookupedit = LookUpEdit_UnissueSch;

            for (int indx = 0; indx < DrawingSheet.Tables[0].Rows.Count; indx++)
            {
                // The match is exact and case-sensitive, using string.Equals.
                String drawingsheetno = DrawingSheet.Tables[0].Rows[indx].ItemArray[0].ToString();
                if (currentDrawingSheetNo.Equals(drawingsheetno))
                {
                    // Returning here keeps the fallback below from replacing the matched row.
                    dsdrawingsheetlookupedit.EditValue = currentDrawingSheetNo;
                    return;
                }
            }

            if (DrawingSheet.Tables[0].Rows.Count > 0)
            {
                // Used only when currentDrawingSheetNo matches no row. SelIndex is then the index
                // found during Load, or 0 if no sheet matched, so it is always within the rows
                // that exist.
                String drawingsheetno = DrawingSheet.Tables[0].Rows[SelIndex].ItemArray[0].ToString();
                dsdrawingsheetlookupedit.EditValue = drawingsheetno;
            }
        }

        /// <summary>
        /// Pairs with the RestoreDialogSettings call at the start of Load.
        /// </summary>
        private void UnissueScheduleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves settings however the dialog closes, including Cancel and the close box.
            DialogUtility.SaveDialogSettings(this);
        }
    }
}
