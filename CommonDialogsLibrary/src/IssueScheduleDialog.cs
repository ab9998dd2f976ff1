/*
 * Lets a user issue a schedule (called a bar list for AUS) revision for a drawing sheet. On Load
 * the form sets country-specific headings, fills the issue-type combo from configuration, and
 * fills the DrawingSheets table either with every assigned sheet or with the single sheet named by
 * DrawingSheetNo, then picks a row through SetCurrentDrawingSheetNo. Picking a row runs
 * LookUpEdit1_EditValueChanged, which fills the revision marks and issue type, and changing the
 * issue type can recompute the schedule mark. OK builds a schedule revision record, hands it to
 * MaterialDataManager to issue, raises InvalidateSOD and may show a warning dialog. MmDataManager
 * must be assigned before the form loads, because the constructor leaves it null and Load and
 * every handler dereference it.
 */
namespace CommonDialogsLibrary
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.Text;

    using MaterialManager.DataManager;

    /// <summary>
    /// ComVisible(false) keeps the form hidden from COM clients, and ClassInterfaceType.None stops
    /// a class interface from being generated for it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class IssueScheduleDialog : System.Windows.Forms.Form
    {
        #region Private Constants

        #endregion

        #region Private Variables

        private System.Windows.Forms.GroupBox gpBox_Schedule;
        public System.Windows.Forms.CheckBox check_lockschedule;
        private System.Windows.Forms.Label label_IssueDate;
        public System.Windows.Forms.TextBox text_SchRevMark;
        private System.Windows.Forms.Label label_SchRevMark;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gpBox_Drawing;
        private System.Windows.Forms.TextBox text_DwgRevision;
        private System.Windows.Forms.Label label_DwgRevision;
        private System.Windows.Forms.Label label_DwgSheet;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Holds only the DrawingSheets table, and the code reaches that table as Tables[0], so it
        /// must stay the first table in the set.
        /// </summary>
        public DataSet DrawingSheet;
        /// <summary>
        /// Columns are added in the order sheet number (0), revision stage (1), revision mark (2),
        /// revision date (3). Load and the handlers index rows by these positions, so reordering
        /// the AddRange in InitializeComponent breaks them.
        /// </summary>
        public DataTable DrawingSheets;
        internal DataColumn Sheets;
        internal DataColumn Stage;
        internal DataColumn Mark;
        internal DataColumn RevDate;
        private DevExpress.XtraEditors.SimpleButton simpleButton_IssueSchedule_Cancel;
        public DevExpress.XtraEditors.SimpleButton simpleButton_IssueSchedule_OK;
        public System.Windows.Forms.Label Label_Heading_IssueSchedule;
        public System.Windows.Forms.Label Label_HeadingTitle_IssueSchedule;
        internal DevExpress.XtraEditors.LookUpEdit LookUpEdit_IssueSchedule;
        private DevExpress.XtraEditors.SimpleButton simpleButton_IssueSchedule_Help;
        internal DevExpress.XtraEditors.DateEdit DateEdit_IssueDate;
        private System.String m_sDrawingFileID;
        private System.String m_sDrawingSheetNo;
        /// <summary>
        /// Chooses the mode in Load: true lists every assigned sheet, false shows only the sheet
        /// named by m_sDrawingSheetNo.
        /// </summary>
        private System.Boolean m_bEnableDrawingSheet;
        private System.DateTime m_dtIssueDate;
        private MaterialDataManager _mmDataManager;
        /// <summary>
        /// Names the sheet to preselect after Load fills the table. When no row matches it, the row
        /// at SelIndex is selected instead.
        /// </summary>
        private string m_sCurrentDrawingSheetNo;
        #endregion

        #region Public Events

        /// <summary>
        /// Raised from the OK handler with the chosen sheet number after the issue attempt, whether
        /// or not that attempt threw.
        /// </summary>
        public event InvalidateSODDelegate InvalidateSOD;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the DrawingFileID.
        /// 
        /// </summary> // Update Calling App(s).
        /// 
        public string DrawingFileID
        {
            set { m_sDrawingFileID = value; }
            get { return m_sDrawingFileID; }
        }

        /// <summary>
        /// Gets or sets the DrawingSheetNo.
        /// 
        /// </summary> // Update Calling App(s).
        /// 
        public string DrawingSheetNo
        {
            // In single-sheet mode this is the sheet that Load shows. The OK handler overwrites it
            // with the sheet picked in the lookup.
            set { m_sDrawingSheetNo = value; }
            get { return m_sDrawingSheetNo; }
        }

        /// <summary>
        /// Gets or sets the EnabledDrawingSheet.
        /// 
        /// </summary> // Update Calling App(s).
        /// 
        public bool EnabledDrawingSheet
        {
            // When false, Load disables the lookup, so the user cannot change the one sheet it
            // shows.
            set { m_bEnableDrawingSheet = value; }
            get { return m_bEnableDrawingSheet; }
        }

        /// <summary>
        /// Gets or sets the IssueDate.
        /// 
        /// </summary> // Update Calling App(s).
        /// 
        public System.DateTime IssueDate
        {
            set { m_dtIssueDate = value; }
            get { return m_dtIssueDate; }
        }
        /// <summary>
        /// Gets or sets the MmDataManager
        /// 
        /// </summary> // Update Calling App(s).
        public MaterialDataManager MmDataManager
        {
            set { _mmDataManager = value; }
            get { return _mmDataManager; }
        }
        /// <summary>
        /// SetCurrentDrawingSheetNo calls Equals on this value, so it must not be null. The
        /// constructor sets it to an empty string, which matches no sheet and so selects the row at
        /// SelIndex.
        /// </summary>
        public String CurrentDrawingSheetNo
        {
            set { m_sCurrentDrawingSheetNo = value; }
            get { return m_sCurrentDrawingSheetNo; }

        }
        private System.Windows.Forms.Label IssueSchedule_Warn;
        #endregion

        internal System.Windows.Forms.Label Label_IssueType;
        internal DevExpress.XtraEditors.ComboBoxEdit ComboBoxEdit_IssueType;
        /// <summary>
        /// Row index into DrawingSheets, not an index into the array returned by the data manager.
        /// Load sets it to the row of MmDataManager.CurrentDrawingSheet and the lookup handler sets
        /// it to the row picked, and SetCurrentDrawingSheetNo falls back to it.
        /// </summary>
        public int SelIndex;
        #region Constructors and Destructors

        /// <summary>
        /// The defaults give all-sheets mode, an empty sheet number and today as the issue date.
        /// </summary>
        public IssueScheduleDialog()
        {
            // Required for Win Form Designer support

            InitializeComponent();

            // Initialize Variables
            //
            m_sDrawingFileID = "";
            m_sDrawingSheetNo = "";
            m_bEnableDrawingSheet = true;
            m_dtIssueDate = DateTime.Today;
            // Left null here. Callers set it through the property before showing the form.
            MmDataManager = null;
            m_sCurrentDrawingSheetNo = string.Empty;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Required method for Designer support.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueScheduleDialog));
            this.simpleButton_IssueSchedule_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_IssueSchedule_OK = new DevExpress.XtraEditors.SimpleButton();
            this.gpBox_Schedule = new System.Windows.Forms.GroupBox();
            this.ComboBoxEdit_IssueType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Label_IssueType = new System.Windows.Forms.Label();
            this.DateEdit_IssueDate = new DevExpress.XtraEditors.DateEdit();
            this.check_lockschedule = new System.Windows.Forms.CheckBox();
            this.label_IssueDate = new System.Windows.Forms.Label();
            this.text_SchRevMark = new System.Windows.Forms.TextBox();
            this.label_SchRevMark = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_IssueSchedule = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_IssueSchedule = new System.Windows.Forms.Label();
            this.gpBox_Drawing = new System.Windows.Forms.GroupBox();
            this.IssueSchedule_Warn = new System.Windows.Forms.Label();
            this.LookUpEdit_IssueSchedule = new DevExpress.XtraEditors.LookUpEdit();
            this.DrawingSheets = new System.Data.DataTable();
            this.Sheets = new System.Data.DataColumn();
            this.Stage = new System.Data.DataColumn();
            this.Mark = new System.Data.DataColumn();
            this.RevDate = new System.Data.DataColumn();
            this.text_DwgRevision = new System.Windows.Forms.TextBox();
            this.label_DwgRevision = new System.Windows.Forms.Label();
            this.label_DwgSheet = new System.Windows.Forms.Label();
            this.simpleButton_IssueSchedule_Help = new DevExpress.XtraEditors.SimpleButton();
            this.DrawingSheet = new System.Data.DataSet();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.gpBox_Schedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit_IssueType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.gpBox_Drawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_IssueSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_IssueSchedule_Cancel
            // 
            this.simpleButton_IssueSchedule_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_IssueSchedule_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_IssueSchedule_Cancel.Image")));
            resources.ApplyResources(this.simpleButton_IssueSchedule_Cancel, "simpleButton_IssueSchedule_Cancel");
            this.simpleButton_IssueSchedule_Cancel.Name = "simpleButton_IssueSchedule_Cancel";
            this.simpleButton_IssueSchedule_Cancel.Click += new System.EventHandler(this.simpleButton_IssueSchedule_Cancel_Clicked);
            // 
            // simpleButton_IssueSchedule_OK
            // 
            this.simpleButton_IssueSchedule_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_IssueSchedule_OK.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_IssueSchedule_OK.Image")));
            resources.ApplyResources(this.simpleButton_IssueSchedule_OK, "simpleButton_IssueSchedule_OK");
            this.simpleButton_IssueSchedule_OK.Name = "simpleButton_IssueSchedule_OK";
            this.simpleButton_IssueSchedule_OK.Click += new System.EventHandler(this.simpleButton_IssueSchedule_OK_Clicked);
            // 
            // gpBox_Schedule
            // 
            this.gpBox_Schedule.Controls.Add(this.ComboBoxEdit_IssueType);
            this.gpBox_Schedule.Controls.Add(this.Label_IssueType);
            this.gpBox_Schedule.Controls.Add(this.DateEdit_IssueDate);
            this.gpBox_Schedule.Controls.Add(this.check_lockschedule);
            this.gpBox_Schedule.Controls.Add(this.label_IssueDate);
            this.gpBox_Schedule.Controls.Add(this.text_SchRevMark);
            this.gpBox_Schedule.Controls.Add(this.label_SchRevMark);
            resources.ApplyResources(this.gpBox_Schedule, "gpBox_Schedule");
            this.gpBox_Schedule.Name = "gpBox_Schedule";
            this.gpBox_Schedule.TabStop = false;
            // 
            // ComboBoxEdit_IssueType
            // 
            resources.ApplyResources(this.ComboBoxEdit_IssueType, "ComboBoxEdit_IssueType");
            this.ComboBoxEdit_IssueType.Name = "ComboBoxEdit_IssueType";
            this.ComboBoxEdit_IssueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxEdit_IssueType.Properties.Buttons"))))});
            this.ComboBoxEdit_IssueType.Properties.Items.AddRange(new object[] {
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items"),
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items1"),
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items2"),
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items3"),
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items4"),
            resources.GetString("ComboBoxEdit_IssueType.Properties.Items5")});
            this.ComboBoxEdit_IssueType.Properties.MaxLength = 20;
            this.ComboBoxEdit_IssueType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ComboBoxEdit_IssueType.EditValueChanged += new System.EventHandler(this.ComboBoxEdit_IssueType_EditValueChanged);
            // 
            // Label_IssueType
            // 
            resources.ApplyResources(this.Label_IssueType, "Label_IssueType");
            this.Label_IssueType.Name = "Label_IssueType";
            // 
            // DateEdit_IssueDate
            // 
            resources.ApplyResources(this.DateEdit_IssueDate, "DateEdit_IssueDate");
            this.DateEdit_IssueDate.Name = "DateEdit_IssueDate";
            this.DateEdit_IssueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DateEdit_IssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("DateEdit_IssueDate.Properties.Buttons"))))});
            this.DateEdit_IssueDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DateEdit_IssueDate.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.DateEdit_IssueDate.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.DateEdit_IssueDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.DateEdit_IssueDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Label_Heading_IssueSchedule);
            this.panel1.Controls.Add(this.Label_HeadingTitle_IssueSchedule);
            this.panel1.Name = "panel1";
            // 
            // Label_Heading_IssueSchedule
            // 
            resources.ApplyResources(this.Label_Heading_IssueSchedule, "Label_Heading_IssueSchedule");
            this.Label_Heading_IssueSchedule.Name = "Label_Heading_IssueSchedule";
            // 
            // Label_HeadingTitle_IssueSchedule
            // 
            resources.ApplyResources(this.Label_HeadingTitle_IssueSchedule, "Label_HeadingTitle_IssueSchedule");
            this.Label_HeadingTitle_IssueSchedule.Name = "Label_HeadingTitle_IssueSchedule";
            // 
            // gpBox_Drawing
            // 
            this.gpBox_Drawing.Controls.Add(this.IssueSchedule_Warn);
            this.gpBox_Drawing.Controls.Add(this.LookUpEdit_IssueSchedule);
            this.gpBox_Drawing.Controls.Add(this.text_DwgRevision);
            this.gpBox_Drawing.Controls.Add(this.label_DwgRevision);
            this.gpBox_Drawing.Controls.Add(this.label_DwgSheet);
            resources.ApplyResources(this.gpBox_Drawing, "gpBox_Drawing");
            this.gpBox_Drawing.Name = "gpBox_Drawing";
            this.gpBox_Drawing.TabStop = false;
            // 
            // IssueSchedule_Warn
            // 
            this.IssueSchedule_Warn.BackColor = System.Drawing.SystemColors.Control;
            this.IssueSchedule_Warn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.IssueSchedule_Warn, "IssueSchedule_Warn");
            this.IssueSchedule_Warn.Name = "IssueSchedule_Warn";
            // 
            // LookUpEdit_IssueSchedule
            // 
            resources.ApplyResources(this.LookUpEdit_IssueSchedule, "LookUpEdit_IssueSchedule");
            this.LookUpEdit_IssueSchedule.Name = "LookUpEdit_IssueSchedule";
            this.LookUpEdit_IssueSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Buttons"))))});
            this.LookUpEdit_IssueSchedule.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns"), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns1"), ((int)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns3"))), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns4"), ((bool)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns7"), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns8"), ((int)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns10"))), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns11"), ((bool)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns14"), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns15"), ((int)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns17"))), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns18"), ((bool)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns21"), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns22"), ((int)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns24"))), resources.GetString("LookUpEdit_IssueSchedule.Properties.Columns25"), ((bool)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_IssueSchedule.Properties.Columns27"))))});
            this.LookUpEdit_IssueSchedule.Properties.DataSource = this.DrawingSheets;
            this.LookUpEdit_IssueSchedule.Properties.DisplayMember = "Drawing Sheet";
            this.LookUpEdit_IssueSchedule.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookUpEdit_IssueSchedule.Properties.NullText = resources.GetString("LookUpEdit_IssueSchedule.Properties.NullText");
            this.LookUpEdit_IssueSchedule.Properties.ValueMember = "Drawing Sheet";
            this.LookUpEdit_IssueSchedule.EditValueChanged += new System.EventHandler(this.LookUpEdit1_EditValueChanged);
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
            // simpleButton_IssueSchedule_Help
            // 
            this.simpleButton_IssueSchedule_Help.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_IssueSchedule_Help.Image")));
            resources.ApplyResources(this.simpleButton_IssueSchedule_Help, "simpleButton_IssueSchedule_Help");
            this.simpleButton_IssueSchedule_Help.Name = "simpleButton_IssueSchedule_Help";
            this.simpleButton_IssueSchedule_Help.Click += new System.EventHandler(this.simpleButton_IssueSchedule_Help_Clicked);
            // 
            // DrawingSheet
            // 
            this.DrawingSheet.DataSetName = "NewDataSet";
            this.DrawingSheet.Locale = new System.Globalization.CultureInfo("en-US");
            this.DrawingSheet.Tables.AddRange(new System.Data.DataTable[] {
            this.DrawingSheets});
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // IssueScheduleDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButton_IssueSchedule_Cancel;
            this.Controls.Add(this.simpleButton_IssueSchedule_Help);
            this.Controls.Add(this.gpBox_Schedule);
            this.Controls.Add(this.gpBox_Drawing);
            this.Controls.Add(this.simpleButton_IssueSchedule_Cancel);
            this.Controls.Add(this.simpleButton_IssueSchedule_OK);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IssueScheduleDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IssueScheduleDialog_FormClosing);
            this.Load += new System.EventHandler(this.IssueScheduleDialog_Load);
            this.gpBox_Schedule.ResumeLayout(false);
            this.gpBox_Schedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit_IssueType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gpBox_Drawing.ResumeLayout(false);
            this.gpBox_Drawing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_IssueSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Initializes the dialog fields and the drawing sheet list.
        /// 
        /// </summary>
        private void IssueScheduleDialog_Load(object sender, System.EventArgs e)
        {
            // Any exception in Load is reported in a message box titled with ProductName, and the
            // form stays open with whatever had been filled in so far.
            try
            {
                // Pairs with SaveDialogSettings in IssueScheduleDialog_FormClosing, so the
                // dialog's saved settings are restored on every load.
                DialogUtility.RestoreDialogSettings(this);
                // update this product name
                if (MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.US)
                {
                    // Countries other than UK, US, AUS and NZ keep the caption and heading texts
                    // set from resources in InitializeComponent.
                    this.Text = MmDataManager.ProductName + " - Issue Schedule";
                    this.Label_HeadingTitle_IssueSchedule.Text = "Issue Schedule";
                    this.Label_Heading_IssueSchedule.Text =
                        new StringBuilder("You can issue the schedule together with its associated drawing or individually. ").
                        Append("Subsequent revisions to the reinforcement are denoted with the specified revision mark.").
                        ToString();
                    this.gpBox_Schedule.Text = "Schedule";
                }
                else if (MmDataManager.Country == ECountry.AUS)
                {
                    this.Text = MmDataManager.ProductName + " - Issue Bar List";
                    this.Label_HeadingTitle_IssueSchedule.Text = "Issue Bar List";
                    this.Label_Heading_IssueSchedule.Text =
                        new StringBuilder("You can issue the bar list together with its associated drawing or individually. ").
                        Append("Subsequent revisions to the reinforcement are denoted with the specified revision mark.").
                        ToString();
                    this.gpBox_Schedule.Text = "Bar List";
                }
                else if (MmDataManager.Country == ECountry.NZ)
                {
                    this.Text = MmDataManager.ProductName + " - Issue Schedule";
                    this.Label_HeadingTitle_IssueSchedule.Text = "Issue Schedule";
                    this.Label_Heading_IssueSchedule.Text =
                        new StringBuilder("You can issue the schedule together with its associated drawing or individually. ").
                        Append("Subsequent revisions to the reinforcement are denoted with the specified revision mark.").
                        ToString();
                    this.gpBox_Schedule.Text = "Schedule";
                }

                // The same configuration path is read again in LookUpEdit1_EditValueChanged to
                // pick a default issue type for schedules not yet issued.
                string path = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueType");
                var issueTypes = MmDataManager.MmConfigManager.GetListConfigValue(path);
                // If the embedded icon is not found, the form keeps the icon set from its
                // resources. The stream is disposed only after the Icon has been built from it.
                System.IO.Stream iconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (iconStream != null)
                {
                    System.Drawing.Icon dialogIcon = new System.Drawing.Icon(iconStream);
                    this.Icon = dialogIcon;
                    iconStream.Dispose();
                }
                // Initialize the UI fields
                //

                ComboBoxEdit_IssueType.Properties.Items.Clear();
                for (int i1 = 0; i1 < issueTypes.Length; i1++)
                    ComboBoxEdit_IssueType.Properties.Items.Add(issueTypes[i1]);
                // Selects the first configured issue type, replacing the resource items that were
                // cleared just above.
                ComboBoxEdit_IssueType.SelectedIndex = 0;

                // In single-sheet mode the lookup is disabled, so the only way to change the sheet
                // is through the DrawingSheetNo property before load.
                LookUpEdit_IssueSchedule.Enabled = EnabledDrawingSheet;
                DateEdit_IssueDate.DateTime = DateTime.Today;


                // Get All Drawing Sheets
                //
                string sIssue = "";
                string sMark = "";
                string sDate = "";
                if (EnabledDrawingSheet == true)
                {
                    MmDrawingSheet[] drawingsheet = null;
                    MmDataManager.GetAllDrawingSheets(ref drawingsheet);

                    // With no sheets the form cannot issue anything. OK is disabled, the warning
                    // label is raised above the lookup, and the mark and date inputs are cleared
                    // and disabled. Returning here also skips SetCurrentDrawingSheetNo.
                    if (drawingsheet == null || drawingsheet.Length == 0)
                    {
                        this.simpleButton_IssueSchedule_OK.Enabled = false;
                        this.IssueSchedule_Warn.Visible = true;
                        IssueSchedule_Warn.BringToFront();
                        this.text_DwgRevision.Text = string.Empty;
                        this.text_DwgRevision.Enabled = false;
                        this.text_SchRevMark.Text = string.Empty;
                        this.text_SchRevMark.Enabled = false;
                        this.DateEdit_IssueDate.EditValue = string.Empty;
                        this.DateEdit_IssueDate.Enabled = false;
                        return;
                    }
                    if (drawingsheet.Length !=0)
                    {
                        // A list holding only the UNASSIGNED placeholder is handled exactly like
                        // an empty list.
                        if (drawingsheet.Length == 1 && drawingsheet[0].DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
                        {
                            this.simpleButton_IssueSchedule_OK.Enabled = false;
                            this.IssueSchedule_Warn.Visible = true;
                            IssueSchedule_Warn.BringToFront();
                            this.text_DwgRevision.Text = string.Empty;
                            this.text_DwgRevision.Enabled = false;
                            this.text_SchRevMark.Text = string.Empty;
                            this.text_SchRevMark.Enabled = false;
                            this.DateEdit_IssueDate.EditValue = string.Empty;
                            this.DateEdit_IssueDate.Enabled = false;
                            return;
                        }
                        else
                        {
                            this.IssueSchedule_Warn.Visible = false;
                            this.simpleButton_IssueSchedule_OK.Enabled = true;
                            // Assign Drawing Sheets values
                            //
                            MmDrawingSheetRevision drawingsheetrev = new MmDrawingSheetRevision();
                            // Counts only the rows added to the table, so SelIndex is a table row
                            // index. Example: for sheets [UNASSIGNED, A1, A2] with current sheet
                            // A2, UNASSIGNED is skipped, A1 becomes row 0 and A2 row 1, so
                            // SelIndex is 1.
                            int counter = 0;
                            DataRow row = null;
                            foreach (MmDrawingSheet item in drawingsheet)
                            {
                                // The UNASSIGNED placeholder is never added to the table, so it
                                // can't be picked or issued.
                                if (item.DrawingSheetNo.CompareTo("UNASSIGNED") != 0)
                                {
                                    row = DrawingSheet.Tables[0].NewRow();
                                    // set sheet number
                                    row[0] = item.DrawingSheetNo;
                                    // assign current values on sheets
                                    if (MmDataManager.IsDrawingSheetIssued(item.DrawingSheetId) == true)
                                    {
                                        // sIssue, sMark and sDate are declared outside the loop,
                                        // so both branches set all three.
                                        if (item.RevisionLevel >= 0)
                                        {
                                            sIssue = item.IssueType;
                                            MmDataManager.GetDrawingSheetCurrentRevision(item.DrawingSheetId, ref drawingsheetrev);
                                            sDate = drawingsheetrev.IssuedDate;
                                            sMark = drawingsheetrev.RevisionMark;
                                        }
                                        else
                                        {
                                            sIssue = "";
                                            // Today's date is written as a string and parsed back
                                            // by Convert.ToDateTime below. Both steps use the
                                            // current culture, so the value round-trips.
                                            sDate = DateTime.Today.ToString();
                                            sMark = "";
                                        }
                                    }
                                    else
                                    {
                                        sIssue = "";
                                        sDate = DateTime.Today.ToString();
                                        sMark = "";
                                    }
                                    row[1] = sIssue;
                                    // The date column is typed DateTime, so the stored revision
                                    // date string is parsed here. A string that does not parse
                                    // throws, and control jumps to the catch with the table only
                                    // partly filled.
                                    row[3] = Convert.ToDateTime(sDate);
                                    row[2] = sMark;
                                    DrawingSheet.Tables[0].Rows.Add(row);
                                    // SelIndex changes only on a match. Without one it keeps its
                                    // earlier value, which is 0 on a new form.
                                    if (item.DrawingSheetNo == MmDataManager.CurrentDrawingSheet)
                                    {
                                        SelIndex = counter;
                                    }
                                    counter++;
                                }                               
                            }
                        }
                    }
                }
                else
                {
                    // Single-sheet mode resolves the id from DrawingSheetNo and then loads that
                    // one sheet.
                    int id = 0;
                    MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref id);

                    MmDrawingSheet drawingsheet = new MmDrawingSheet();
                    MmDataManager.GetDrawingSheet(id, ref drawingsheet);
                    // If the named sheet resolves to the UNASSIGNED placeholder, no row is added.
                    if (drawingsheet.DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
                    {
                        // Returning here skips SetCurrentDrawingSheetNo and leaves the table
                        // empty, so the OK button is disabled in this case.
                        this.simpleButton_IssueSchedule_OK.Enabled = false;
                        return;
                    }
                    DataRow row = DrawingSheet.Tables[0].NewRow();
                    row[0] = drawingsheet.DrawingSheetNo;

                    // Same test as RevisionLevel >= 0 in the all-sheets loop. A sheet below that
                    // gets a blank issue type and mark and today's date.
                    if (drawingsheet.RevisionLevel > -1)
                    {
                        sIssue = drawingsheet.IssueType;
                        MmDrawingSheetRevision drawingsheetrev = new MmDrawingSheetRevision();
                        MmDataManager.GetDrawingSheetCurrentRevision(drawingsheet.DrawingSheetId, ref drawingsheetrev);
                        sDate = drawingsheetrev.IssuedDate;
                        sMark = drawingsheetrev.RevisionMark;
                    }
                    else
                    {
                        sIssue = "";
                        sDate = DateTime.Today.ToString();
                        sMark = "";
                    }
                    row[1] = sIssue;
                    row[3] = Convert.ToDateTime(sDate);
                    row[2] = sMark;
                    DrawingSheet.Tables[0].Rows.Add(row);
                    // The table holds one row here, so row 0 is the only choice.
                    SelIndex = 0;
                    this.IssueSchedule_Warn.Visible = false;
                    this.simpleButton_IssueSchedule_OK.Enabled = true;
                }
                // Selecting a sheet changes the lookup's value, which runs
                // LookUpEdit1_EditValueChanged. That handler fills the drawing revision, the
                // schedule mark and the issue type.
                SetCurrentDrawingSheetNo(m_sCurrentDrawingSheetNo);

            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Scans every row and resolves each row's sheet id, but acts only on the row whose sheet
        /// number equals the lookup's value. Display and value members are both "Drawing Sheet", so
        /// the lookup's value is the sheet number string.
        /// </summary>
        private void LookUpEdit1_EditValueChanged(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.LookUpEdit sItem = (DevExpress.XtraEditors.LookUpEdit)sender;
            string mark = "";
            string issue = "";
            for (int i1 = 0; i1 < DrawingSheet.Tables[0].Rows.Count; i1++)
            {
                string sheetNo = DrawingSheet.Tables[0].Rows[i1].ItemArray[0].ToString();
                // get the draw sheet id
                int drawsheetid = 0;
                MmDataManager.GetDrawingSheetId(sheetNo, ref drawsheetid);
                if (sItem.EditValue.ToString() == sheetNo)
                {
                    // The drawing revision box shows the row's revision mark column, which Load
                    // filled from the drawing sheet's current revision.
                    text_DwgRevision.Text = DrawingSheet.Tables[0].Rows[i1].ItemArray[2].ToString();
                    MmScheduleSheet scheduleSheet = new MmScheduleSheet();
                    MmDataManager.GetScheduleSheet(drawsheetid, 1, ref scheduleSheet);
                    if (MmDataManager.IsScheduleSheetIssued(drawsheetid) == true)
                    {
                        // For an issued schedule, the mark is generated for the next level, the
                        // current level + 1. Example: current level 2 asks for the mark at level
                        // 3, with the issue type taken from the current revision. A negative level
                        // leaves both mark and issue type empty.
                        if (scheduleSheet.RevisionLevel >= 0)
                        {
                            // set the current revision number of the schedule
                            MmScheduleSheetRevision schdrev = new MmScheduleSheetRevision();
                            MmDataManager.GetScheduleSheetCurrentRevision(drawsheetid, ref schdrev);
                            issue = schdrev.IssueType;
                            mark = MmDataManager.GetScheduleRevisionMark(drawsheetid, schdrev.RevisionLevel + 1, scheduleSheet.IssueType);
                        }
                    } 
                    else
                    {
                        // A schedule that has not been issued gets the level-0 mark and defaults
                        // to the first configured issue type, or to an empty one if the list is
                        // empty.
                        mark = MmDataManager.GetScheduleRevisionMark(drawsheetid, 0, scheduleSheet.IssueType);
                        string path = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueType");
                        var issueTypes = MmDataManager.MmConfigManager.GetListConfigValue(path);
                        if (issueTypes.Length > 0)
                            issue = issueTypes[0];
                    }
                    text_SchRevMark.Text = mark;
                    // Assigning a new value here runs ComboBoxEdit_IssueType_EditValueChanged.
                    // When IssueTypeRevision is set, that handler replaces text_SchRevMark using
                    // this issue type, so the mark assigned on the line above can be overwritten.
                    ComboBoxEdit_IssueType.EditValue = issue;
                    // The schedule mark box is editable only when the selected sheet's schedule
                    // has already been issued.
                    EnableOrDisableRevisionMarkEditBox();
                    SelIndex = i1;
                }
            }
        }

        private void simpleButton_IssueSchedule_OK_Clicked(object sender, System.EventArgs e)
        {
            DrawingSheetNo = LookUpEdit_IssueSchedule.EditValue.ToString();
            // Writes the chosen sheet back to the data manager. A later Load then preselects this
            // sheet through SelIndex.
            MmDataManager.CurrentDrawingSheet = DrawingSheetNo;
            bool isaused = false;
            bool hasincomplete = false;
            int id = 0;

            MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref id);

            if (!(isaused || hasincomplete))
            {
                // Fills both flags by reference for the chosen sheet. If either comes back true,
                // the user is asked to confirm before issuing.
                MmDataManager.IsAnyIncompleteBarsetAtDrawingSheet(id, ref isaused, ref hasincomplete);
            }
            if (isaused || hasincomplete)
            {
                if (MessageBox.Show(string.Format(CultureInfo.InvariantCulture,
                        new StringBuilder("A selected drawing sheet contains one or more incomplete bars. ").
                        Append("These can easily be identified via the drawing audit command.").
                        Append("Do you wish to proceed regardless?").ToString()), 
                        MmDataManager.ProductName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // The OK button carries DialogResult.OK, which would close a modal form after
                    // this Click handler returns. Resetting it to None keeps the dialog open when
                    // the user answers No.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            try
            {
                // initialise schedule revision
                //
                int dwgSheetId = 0;
                MmDataManager.GetDrawingSheetId(DrawingSheetNo, ref dwgSheetId);
                // proj num
                MmDrawingSheet dwgSheet = new MmDrawingSheet();
                MmDataManager.GetDrawingSheet(dwgSheetId, ref dwgSheet);
                // no of pages
                int pages = 0;
                MmDataManager.GetNoOfPages(ref pages, dwgSheetId);

                //set the scheds revision info
                MmScheduleSheetRevision schdRevisn = new MmScheduleSheetRevision();
                schdRevisn.DrawingSheetId = dwgSheetId;
                schdRevisn.DrawingSheetNo = DrawingSheetNo;
                // A new schedule revision starts with sheet number "0". Issued-by, revision event
                // and description are left empty.
                schdRevisn.SheetNo = "0";                                       // This is the first time
                // The issue date is stored as a string formatted in the current culture.
                schdRevisn.IssuedDate = DateEdit_IssueDate.DateTime.ToString();
                schdRevisn.IssuedBy = "";
                // The issue type is read from the combo's value, so a null value would throw here
                // and land in the catch below.
                schdRevisn.IssueType = ComboBoxEdit_IssueType.EditValue.ToString();
                schdRevisn.JobNumber = dwgSheet.JobNumber;
                schdRevisn.RevisionEvent = "";
                schdRevisn.Description = "";
                schdRevisn.RevisionMark = text_SchRevMark.Text;

                // Preset format options are applied to the sheet before the optional AutoCombine
                // and before the schedule sheet is issued.
                MmDataManager.InvokePresetFormatOptions(dwgSheetId);
                // Performs an AutoCombine operation.
                if (MmDataManager.IssueSchedule)
                    MmDataManager.AutoCombine(EAutocombine.ALL, DrawingSheetNo);

                MmDataManager.IssueScheduleSheet(dwgSheetId, schdRevisn);
                MmDataManager.RefreshScheduleView();
            }
            catch (Exception ee)
            {
                // Errors while issuing are only reported. Execution then continues, so subscribers
                // are still notified and the dialog still closes.
                System.Windows.Forms.MessageBox.Show(ee.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (InvalidateSOD != null)
            {
                InvalidateSOD(DrawingSheetNo);
            }
            // The warning text depends on the country, and countries other than the four listed
            // get the dialog without a message set.
            if (MmDataManager.DontShow != true)
            {
                WarningDialog warning = new WarningDialog();
                if (MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.US)
                {
                    warning.SetMessageText = 
                        new StringBuilder("There are restrictions on using the AutoCAD undo/redo commands following an issue.").
                        Append("The AutoCAD undo/redo commands will not work if you leave the schedule open.").
                        Append("(i.e. in the Windows taskbar) We advise you to keep the schedule closed whilst making subsequent revisions,").
                        Append("and whilst detailing other drawing sheets. Be aware that viewing the schedule will result in the undo list being lost!").ToString();
                }
                else if (MmDataManager.Country == ECountry.AUS)
                {
                    warning.SetMessageText =
                        new StringBuilder("There are restrictions on using the AutoCAD undo/redo commands following an issue.").
                        Append("The AutoCAD undo/redo commands will not work if you leave the Bar list open.").
                        Append("(i.e. in the Windows taskbar) We advise you to keep the Bar list closed whilst making subsequent revisions,").
                        Append("and whilst detailing other drawing sheets. Be aware that viewing the Bar list will result in the undo list being lost!").ToString();
                }
                else if (MmDataManager.Country == ECountry.NZ)
                {
                    warning.SetMessageText =
                        new StringBuilder("There are restrictions on using the AutoCAD undo/redo commands following an issue.").
                        Append("The AutoCAD undo/redo commands will not work if you leave the schedule open.").
                        Append("(i.e. in the Windows taskbar) We advise you to keep the schedule closed whilst making subsequent revisions,").
                        Append("and whilst detailing other drawing sheets. Be aware that viewing the schedule will result in the undo list being lost!").ToString();
                }
                warning.WarningMessageIcon = SystemIcons.Warning.ToBitmap();
                warning.MmDataManager = MmDataManager;
                warning.ShowDialog();
            }
            // Closes with the OK result taken from the button, whether or not issuing succeeded.
            Close();
        }

        /// <summary>
        /// The form's CancelButton is this button, so pressing Esc also runs this handler, and the
        /// result is Cancel.
        /// </summary>
        private void simpleButton_IssueSchedule_Cancel_Clicked(object sender, System.EventArgs e)
        {
            Close();
        }

        private void simpleButton_IssueSchedule_Help_Clicked(object sender, System.EventArgs e)
        {
            String path = null;
            // The help system is pointed at the application's install path before the topic is
            // opened by its key.
            MmDataManager.GetApplicationPath(ref path);
            Help.SetInstalledPath(path);
            Help.ShowHelp(Handle, "MM_Issue_Schedule");
        }

        /// <summary>
        /// Matches sheet numbers with a case-sensitive, ordinal string comparison. Assigning
        /// EditValue runs LookUpEdit1_EditValueChanged when the value changes. An empty table
        /// leaves the lookup unselected.
        /// </summary>
        private void SetCurrentDrawingSheetNo(String currentDrawingSheetNo)
        {
            DevExpress.XtraEditors.LookUpEdit sItem = LookUpEdit_IssueSchedule;

            for (int i1 = 0; i1 < DrawingSheet.Tables[0].Rows.Count; i1++)
            {
                string sDrawingSheetNo = DrawingSheet.Tables[0].Rows[i1].ItemArray[0].ToString();
                if (currentDrawingSheetNo.Equals(sDrawingSheetNo))
                {
                    sItem.EditValue = currentDrawingSheetNo;
                    return;
                }
            }
            //none matched so select the row at SelIndex
            if (DrawingSheet.Tables[0].Rows.Count > 0)
            {
                // SelIndex comes from row counters in Load or from the lookup handler, so it
                // indexes a row that exists in this table.
                string sheetNo = DrawingSheet.Tables[0].Rows[SelIndex].ItemArray[0].ToString();
                sItem.EditValue = sheetNo;
            }
        }

        /// <summary>
        /// Scans the rows to find the selected sheet's id, then enables the schedule mark box only
        /// when that sheet's schedule has been issued.
        /// </summary>
        private void EnableOrDisableRevisionMarkEditBox()
        {
            DevExpress.XtraEditors.LookUpEdit sItem = LookUpEdit_IssueSchedule;
            for (int i1 = 0; i1 < DrawingSheet.Tables[0].Rows.Count; i1++)
            {
                string sheetNo = DrawingSheet.Tables[0].Rows[i1].ItemArray[0].ToString();
                // get the draw sheet id
                int drawsheetid = 0;
                MmDataManager.GetDrawingSheetId(sheetNo, ref drawsheetid);
                if (sItem.EditValue.ToString() == sheetNo)
                {
                    bool  isIssued = MmDataManager.IsScheduleSheetIssued(drawsheetid);
                    this.text_SchRevMark.Enabled = isIssued;
                }
            }
        }

        private void ComboBoxEdit_IssueType_EditValueChanged(object sender, EventArgs e)
        {
            // Recomputes the schedule mark only when the data manager's IssueTypeRevision setting
            // is on. Otherwise the mark set by the lookup handler stays.
            if (MmDataManager.IssueTypeRevision && MmDataManager.IssueTypeRevision)
            {
                string issueType = ComboBoxEdit_IssueType.SelectedItem.ToString();
                string mark = string.Empty;

                MmScheduleSheetRevision schdrev = new MmScheduleSheetRevision();
                int drawsheetid = 0;

                // The lookup's display text is the sheet number, since its display and value
                // members are the same column. With no sheet selected, the mark is cleared.
                if (!string.IsNullOrEmpty(LookUpEdit_IssueSchedule.Text))
                {
                    MmDataManager.GetDrawingSheetId(LookUpEdit_IssueSchedule.Text, ref drawsheetid);
                    MmDataManager.GetScheduleSheetCurrentRevision(drawsheetid, ref schdrev);
                    // The mark is for the level after the current schedule revision under the
                    // newly chosen issue type. Example: current level 0 gives the level-1 mark.
                    mark = MmDataManager.GetScheduleRevisionMark(drawsheetid, schdrev.RevisionLevel + 1, issueType);
                }
                text_SchRevMark.Text = mark;
            }
        }

        /// <summary>
        /// Saves the dialog's settings on every close path, including OK, Cancel, Esc and the
        /// window's close box, so the next Load can restore them.
        /// </summary>
        private void IssueScheduleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogUtility.SaveDialogSettings(this);
        }
    }
        #endregion
    }
