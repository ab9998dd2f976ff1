/*
 * Runs a fixed-size modal dialog where the user picks a drawing sheet and records a new issue
 * revision for it: issue type, revision mark, date, event and comments, and optionally also issues
 * that sheet's schedule. The caller assigns MmDataManager, and may set CurrentDrawingSheetNo,
 * before showing the form. Load then fills the DrawingSheets table from the data manager and
 * configuration and selects a sheet. That selection raises the lookup handler, which prefills the
 * inputs and records the chosen row in SelIndex. The OK handler reads SelIndex, writes the
 * revision through the data manager, may run AutoCombine and issue the schedule, and leaves
 * DrawingSheetNo and IssueScheduleCheck for the caller to read. Dialog settings are restored on
 * Load and saved on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace CommonDialogsLibrary
{
    /// <summary>
    /// The form is hidden from COM type export, and no class interface is generated for it. A
    /// caller shows it modally and reads DrawingSheetNo, IssueScheduleCheck and the dialog result
    /// afterwards.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class IssueDrawingSheetDialog : Form
    {
        /// <summary>
        /// Holds the two heading labels. Load may reword the longer heading by country.
        /// </summary>
        internal System.Windows.Forms.Panel Panel1;
        /// <summary>
        /// Holds DrawingSheets as its only table, so every Tables[0] in this class refers to
        /// DrawingSheets. Its locale is fixed to en-US in InitializeComponent.
        /// </summary>
        public DataSet DrawingSheet;
        /// <summary>
        /// Acts as the lookup's data source. Rows are added only in Load, one for each sheet except
        /// "UNASSIGNED", in the order the data manager returns them. Row indexes are what SelIndex
        /// refers to.
        /// </summary>
        public DataTable DrawingSheets;
        /// <summary>
        /// Column named "Drawing Sheet", at index 0. The lookup uses it as both DisplayMember and
        /// ValueMember, so the lookup's text and EditValue are both the sheet number.
        /// </summary>
        internal DataColumn Sheets;
        internal DataColumn Stage;
        internal DataColumn Mark;
        /// <summary>
        /// The only typed column (DateTime). The stage and mark columns keep the default type, and
        /// Load fills them with strings.
        /// </summary>
        internal DataColumn RevDate;
        internal System.Windows.Forms.Label Label_RevComments;
        internal System.Windows.Forms.Label Label_DrawingSheet;
        internal System.Windows.Forms.Label Label_RevEvent;
        internal System.Windows.Forms.Label Label_IssueDate;
        internal System.Windows.Forms.Label Label_IssueType;
        internal System.Windows.Forms.Label Label_RevMark;
        /// <summary>
        /// The designer limits typed input to five characters. The lookup handler enables it only
        /// for sheets that have already been issued.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit Text_RevMark;
        /// <summary>
        /// Null input is disallowed and the text editor is disabled, so the date can only be picked
        /// from the popup. Load sets it to today.
        /// </summary>
        internal DevExpress.XtraEditors.DateEdit DateEdit_IssueDate;
        /// <summary>
        /// Sets the skin and flat style that the library's controls use by default.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private Label label_TotWeight;
        /// <summary>
        /// Shows the selected sheet's total weight, already formatted and followed by the display
        /// unit.
        /// </summary>
        private Label label_WeightValue;
        /// <summary>
        /// Its DialogResult is OK, so a click closes the modal dialog with OK unless the click
        /// handler sets the result to Cancel first.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_IssueDS_OK;
        internal System.Windows.Forms.Label Label_Heading_IssueDS;
		internal System.Windows.Forms.Label Label_HeadingTitle_IssueDS;
		/// <summary>
		/// Contains every per-sheet input plus the warning label. When Load shows the warning, it
		/// is brought in front of the inputs.
		/// </summary>
		internal System.Windows.Forms.GroupBox GroupBox_IssueDS;
		internal DevExpress.XtraEditors.TextEdit TextEdit_RevisionEvent;
		internal DevExpress.XtraEditors.MemoEdit MemoEdit_RevComments;
		/// <summary>
		/// Typing is disabled, so the value is always one of the items. Load replaces the designer
		/// items with the configured issue types.
		/// </summary>
		internal DevExpress.XtraEditors.ComboBoxEdit ComboBoxEdit_IssueType;
		/// <summary>
		/// Bound to DrawingSheets through the "Drawing Sheet" column. Changing its EditValue raises
		/// LookupEdit1_EditValueChanged, which refills the other inputs.
		/// </summary>
		internal DevExpress.XtraEditors.LookUpEdit LookUpEdit_DS;
		internal DevExpress.XtraEditors.SimpleButton SimpleButton_IssueDS_Help;
		internal DevExpress.XtraEditors.SimpleButton SimpleButton_IssueDS_Cancel;
		/// <summary>
		/// Load changes its caption and the checkbox caption for the listed countries. Otherwise
		/// the resource text is kept.
		/// </summary>
		internal System.Windows.Forms.GroupBox GroupBox_ScheduleOption;
		/// <summary>
		/// Load may check and lock it from configuration. OK treats a disabled box as that forced
		/// state, and an enabled box as a plain user choice passed back to the caller.
		/// </summary>
		internal DevExpress.XtraEditors.CheckEdit CheckEdit_IssueSchedule;
        /// <summary>
        /// Index of the chosen row in DrawingSheets, 0 by default. The lookup handler writes it, OK
        /// reads it to find the sheet to issue, and SetCurrentDrawingSheetNo falls back to it when
        /// no sheet number matches.
        /// </summary>
        public int SelIndex;
        // The name of the DrawingFile for which DS revision data is to
        // be entered.
        private string m_sDrawingFileID;
        // The name of the DrawingSheet to be issued, set as a result of
        // executing the form's code, and used to pass back the DS name
        // to the invoker.
        private string m_sDrawingSheetNo;
        /// <summary>
        /// Result for the caller, written only by the OK handler. It stays false if OK was never
        /// completed.
        /// </summary>
        private bool m_bIssueSchedule;
        /// <summary>
        /// Shown by Load when there is no sheet that can be issued. In that case every input and OK
        /// stay disabled.
        /// </summary>
        private System.Windows.Forms.Label IssueDrawingSheet_Warn;

        /// <summary>
        /// Every handler here, including Load and the catch blocks, goes through this object for
        /// data, configuration, units and the product name.
        /// </summary>
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager;

        /// <summary>
        /// Sheet number the caller wants preselected. It is read once, at the end of Load. An empty
        /// value or a value with no match falls back to row SelIndex.
        /// </summary>
        private string m_sCurrentDrawingSheetNo;


        // **************************************************
		// Properties
        // **************************************************
        public string DrawingFileID
        {
            get { return m_sDrawingFileID; }
            set { m_sDrawingFileID = value; }
        }

        /// <summary>
        /// OK sets this to the number of the sheet that was issued, before anything is written.
        /// Because of that, it is already set even when the user then declines the incomplete-bars
        /// prompt.
        /// </summary>
        public string DrawingSheetNo
        {
            get
            {
                return m_sDrawingSheetNo;
            }
            set
            {
                m_sDrawingSheetNo = value;
            }
        }

        /// <summary>
        /// Written by the OK handler. False means the schedule needs no further action from the
        /// caller, either because it was issued here or because the box was clear.
        /// </summary>
        public bool IssueScheduleCheck
        {
            get { return m_bIssueSchedule; }
            set { m_bIssueSchedule = value; }
        }

        /// <summary>
        /// Must be set before Load runs. Nothing in this class creates one.
        /// </summary>
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }

        /// <summary>
        /// Set before showing the form to choose the initially selected sheet. It is compared by
        /// exact, case-sensitive string equality with the sheet numbers in the table.
        /// </summary>
        public string CurrentDrawingSheetNo
        {
            get { return m_sCurrentDrawingSheetNo; }
            set { m_sCurrentDrawingSheetNo = value; }
        }

        /// <summary>
        /// Starts with empty identifiers and no data manager, so MmDataManager must be assigned
        /// before the form is shown, because Load and every handler dereference it.
        /// </summary>
        public IssueDrawingSheetDialog()
            : base()
        {

            //This method call is required by the Windows Form designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            m_sDrawingFileID = "";
            m_sDrawingSheetNo = "";
            MmDataManager = null;
            m_sCurrentDrawingSheetNo = string.Empty;
        }

        /// <summary>
        /// Builds the controls, applies resource text and layout, and wires the handlers: OK,
        /// Cancel and Help clicks, issue-type and lookup value changes, Load and FormClosing.
        /// Initialisation is wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout pairs so
        /// that property changes are applied together. DrawingSheets is added to the DataSet and
        /// used as the lookup source before any rows exist. Load fills it later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IssueDrawingSheetDialog));
            this.SimpleButton_IssueDS_OK = new DevExpress.XtraEditors.SimpleButton();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_IssueDS = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_IssueDS = new System.Windows.Forms.Label();
            this.GroupBox_IssueDS = new System.Windows.Forms.GroupBox();
            this.IssueDrawingSheet_Warn = new System.Windows.Forms.Label();
            this.label_WeightValue = new System.Windows.Forms.Label();
            this.label_TotWeight = new System.Windows.Forms.Label();
            this.TextEdit_RevisionEvent = new DevExpress.XtraEditors.TextEdit();
            this.Label_RevComments = new System.Windows.Forms.Label();
            this.Label_DrawingSheet = new System.Windows.Forms.Label();
            this.MemoEdit_RevComments = new DevExpress.XtraEditors.MemoEdit();
            this.Label_RevEvent = new System.Windows.Forms.Label();
            this.Text_RevMark = new DevExpress.XtraEditors.TextEdit();
            this.Label_IssueDate = new System.Windows.Forms.Label();
            this.DateEdit_IssueDate = new DevExpress.XtraEditors.DateEdit();
            this.ComboBoxEdit_IssueType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LookUpEdit_DS = new DevExpress.XtraEditors.LookUpEdit();
            this.DrawingSheets = new System.Data.DataTable();
            this.Sheets = new System.Data.DataColumn();
            this.Stage = new System.Data.DataColumn();
            this.Mark = new System.Data.DataColumn();
            this.RevDate = new System.Data.DataColumn();
            this.Label_IssueType = new System.Windows.Forms.Label();
            this.Label_RevMark = new System.Windows.Forms.Label();
            this.SimpleButton_IssueDS_Help = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_IssueDS_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.GroupBox_ScheduleOption = new System.Windows.Forms.GroupBox();
            this.CheckEdit_IssueSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.DrawingSheet = new System.Data.DataSet();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
			this.Panel1.SuspendLayout();
			this.GroupBox_IssueDS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TextEdit_RevisionEvent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEdit_RevComments.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Text_RevMark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit_IssueType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_DS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).BeginInit();
			this.GroupBox_ScheduleOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CheckEdit_IssueSchedule.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).BeginInit();
			this.SuspendLayout();
			// 
			// SimpleButton_IssueDS_OK
			// 
			resources.ApplyResources(this.SimpleButton_IssueDS_OK, "SimpleButton_IssueDS_OK");
			this.SimpleButton_IssueDS_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SimpleButton_IssueDS_OK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_IssueDS_OK.ImageOptions.Image")));
			this.SimpleButton_IssueDS_OK.Name = "SimpleButton_IssueDS_OK";
			this.SimpleButton_IssueDS_OK.Click += new System.EventHandler(this.SimpleButton_IssueDS_OK_Clicked);
			// 
			// Panel1
			// 
			resources.ApplyResources(this.Panel1, "Panel1");
			this.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.Label_Heading_IssueDS);
			this.Panel1.Controls.Add(this.Label_HeadingTitle_IssueDS);
			this.Panel1.Name = "Panel1";
			// 
			// Label_Heading_IssueDS
			// 
			resources.ApplyResources(this.Label_Heading_IssueDS, "Label_Heading_IssueDS");
			this.Label_Heading_IssueDS.Name = "Label_Heading_IssueDS";
			// 
			// Label_HeadingTitle_IssueDS
			// 
			resources.ApplyResources(this.Label_HeadingTitle_IssueDS, "Label_HeadingTitle_IssueDS");
			this.Label_HeadingTitle_IssueDS.Name = "Label_HeadingTitle_IssueDS";
			// 
			// GroupBox_IssueDS
			// 
			resources.ApplyResources(this.GroupBox_IssueDS, "GroupBox_IssueDS");
			this.GroupBox_IssueDS.Controls.Add(this.IssueDrawingSheet_Warn);
			this.GroupBox_IssueDS.Controls.Add(this.label_WeightValue);
			this.GroupBox_IssueDS.Controls.Add(this.label_TotWeight);
			this.GroupBox_IssueDS.Controls.Add(this.TextEdit_RevisionEvent);
			this.GroupBox_IssueDS.Controls.Add(this.Label_RevComments);
			this.GroupBox_IssueDS.Controls.Add(this.Label_DrawingSheet);
			this.GroupBox_IssueDS.Controls.Add(this.MemoEdit_RevComments);
			this.GroupBox_IssueDS.Controls.Add(this.Label_RevEvent);
			this.GroupBox_IssueDS.Controls.Add(this.Text_RevMark);
			this.GroupBox_IssueDS.Controls.Add(this.Label_IssueDate);
			this.GroupBox_IssueDS.Controls.Add(this.DateEdit_IssueDate);
			this.GroupBox_IssueDS.Controls.Add(this.ComboBoxEdit_IssueType);
			this.GroupBox_IssueDS.Controls.Add(this.LookUpEdit_DS);
			this.GroupBox_IssueDS.Controls.Add(this.Label_IssueType);
			this.GroupBox_IssueDS.Controls.Add(this.Label_RevMark);
			this.GroupBox_IssueDS.Name = "GroupBox_IssueDS";
			this.GroupBox_IssueDS.TabStop = false;
			// 
			// IssueDrawingSheet_Warn
			// 
			this.IssueDrawingSheet_Warn.BackColor = System.Drawing.SystemColors.Control;
			this.IssueDrawingSheet_Warn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.IssueDrawingSheet_Warn, "IssueDrawingSheet_Warn");
			this.IssueDrawingSheet_Warn.Name = "IssueDrawingSheet_Warn";
			// 
			// label_WeightValue
			// 
			resources.ApplyResources(this.label_WeightValue, "label_WeightValue");
			this.label_WeightValue.Name = "label_WeightValue";
			// 
			// label_TotWeight
			// 
			resources.ApplyResources(this.label_TotWeight, "label_TotWeight");
			this.label_TotWeight.Name = "label_TotWeight";
			// 
			// TextEdit_RevisionEvent
			// 
			resources.ApplyResources(this.TextEdit_RevisionEvent, "TextEdit_RevisionEvent");
			this.TextEdit_RevisionEvent.Name = "TextEdit_RevisionEvent";
			// 
			// Label_RevComments
			// 
			resources.ApplyResources(this.Label_RevComments, "Label_RevComments");
			this.Label_RevComments.Name = "Label_RevComments";
			// 
			// Label_DrawingSheet
			// 
			resources.ApplyResources(this.Label_DrawingSheet, "Label_DrawingSheet");
			this.Label_DrawingSheet.Name = "Label_DrawingSheet";
			// 
			// MemoEdit_RevComments
			// 
			resources.ApplyResources(this.MemoEdit_RevComments, "MemoEdit_RevComments");
			this.MemoEdit_RevComments.Name = "MemoEdit_RevComments";
			this.MemoEdit_RevComments.Properties.AcceptsReturn = false;
			// 
			// Label_RevEvent
			// 
			resources.ApplyResources(this.Label_RevEvent, "Label_RevEvent");
			this.Label_RevEvent.Name = "Label_RevEvent";
			// 
			// Text_RevMark
			// 
			resources.ApplyResources(this.Text_RevMark, "Text_RevMark");
			this.Text_RevMark.Name = "Text_RevMark";
			this.Text_RevMark.Properties.MaxLength = 5;
			// 
			// Label_IssueDate
			// 
			resources.ApplyResources(this.Label_IssueDate, "Label_IssueDate");
			this.Label_IssueDate.Name = "Label_IssueDate";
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
			this.DateEdit_IssueDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
			this.ComboBoxEdit_IssueType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComboBoxEdit_IssueType.EditValueChanged += new System.EventHandler(this.ComboBoxEdit_IssueType_EditValueChanged);
			// 
			// LookUpEdit_DS
			// 
			resources.ApplyResources(this.LookUpEdit_DS, "LookUpEdit_DS");
			this.LookUpEdit_DS.Name = "LookUpEdit_DS";
			this.LookUpEdit_DS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("LookUpEdit_DS.Properties.Buttons"))))});
			this.LookUpEdit_DS.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_DS.Properties.Columns"), resources.GetString("LookUpEdit_DS.Properties.Columns1"), ((int)(resources.GetObject("LookUpEdit_DS.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_DS.Properties.Columns3"))), resources.GetString("LookUpEdit_DS.Properties.Columns4"), ((bool)(resources.GetObject("LookUpEdit_DS.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_DS.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_DS.Properties.Columns7"), resources.GetString("LookUpEdit_DS.Properties.Columns8"), ((int)(resources.GetObject("LookUpEdit_DS.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_DS.Properties.Columns10"))), resources.GetString("LookUpEdit_DS.Properties.Columns11"), ((bool)(resources.GetObject("LookUpEdit_DS.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_DS.Properties.Columns13")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_DS.Properties.Columns14"), resources.GetString("LookUpEdit_DS.Properties.Columns15"), ((int)(resources.GetObject("LookUpEdit_DS.Properties.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_DS.Properties.Columns17"))), resources.GetString("LookUpEdit_DS.Properties.Columns18"), ((bool)(resources.GetObject("LookUpEdit_DS.Properties.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_DS.Properties.Columns20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("LookUpEdit_DS.Properties.Columns21"), resources.GetString("LookUpEdit_DS.Properties.Columns22"), ((int)(resources.GetObject("LookUpEdit_DS.Properties.Columns23"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LookUpEdit_DS.Properties.Columns24"))), resources.GetString("LookUpEdit_DS.Properties.Columns25"), ((bool)(resources.GetObject("LookUpEdit_DS.Properties.Columns26"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LookUpEdit_DS.Properties.Columns27"))))});
			this.LookUpEdit_DS.Properties.DataSource = this.DrawingSheets;
			this.LookUpEdit_DS.Properties.DisplayMember = "Drawing Sheet";
			this.LookUpEdit_DS.Properties.NullText = resources.GetString("LookUpEdit_DS.Properties.NullText");
			this.LookUpEdit_DS.Properties.ValueMember = "Drawing Sheet";
			this.LookUpEdit_DS.EditValueChanged += new System.EventHandler(this.LookupEdit1_EditValueChanged);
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
			// Label_IssueType
			// 
			resources.ApplyResources(this.Label_IssueType, "Label_IssueType");
			this.Label_IssueType.Name = "Label_IssueType";
			// 
			// Label_RevMark
			// 
			resources.ApplyResources(this.Label_RevMark, "Label_RevMark");
			this.Label_RevMark.Name = "Label_RevMark";
			// 
			// SimpleButton_IssueDS_Help
			// 
			resources.ApplyResources(this.SimpleButton_IssueDS_Help, "SimpleButton_IssueDS_Help");
			this.SimpleButton_IssueDS_Help.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_IssueDS_Help.ImageOptions.Image")));
			this.SimpleButton_IssueDS_Help.Name = "SimpleButton_IssueDS_Help";
			this.SimpleButton_IssueDS_Help.Click += new System.EventHandler(this.SimpleButton_IssueDS_Help_Clicked);
			// 
			// SimpleButton_IssueDS_Cancel
			// 
			resources.ApplyResources(this.SimpleButton_IssueDS_Cancel, "SimpleButton_IssueDS_Cancel");
			this.SimpleButton_IssueDS_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.SimpleButton_IssueDS_Cancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_IssueDS_Cancel.ImageOptions.Image")));
			this.SimpleButton_IssueDS_Cancel.Name = "SimpleButton_IssueDS_Cancel";
			this.SimpleButton_IssueDS_Cancel.Click += new System.EventHandler(this.SimpleButton_IssueDS_Cancel_Clicked);
			// 
			// GroupBox_ScheduleOption
			// 
			resources.ApplyResources(this.GroupBox_ScheduleOption, "GroupBox_ScheduleOption");
			this.GroupBox_ScheduleOption.Controls.Add(this.CheckEdit_IssueSchedule);
			this.GroupBox_ScheduleOption.Name = "GroupBox_ScheduleOption";
			this.GroupBox_ScheduleOption.TabStop = false;
			// 
			// CheckEdit_IssueSchedule
			// 
			resources.ApplyResources(this.CheckEdit_IssueSchedule, "CheckEdit_IssueSchedule");
			this.CheckEdit_IssueSchedule.Name = "CheckEdit_IssueSchedule";
			this.CheckEdit_IssueSchedule.Properties.Caption = resources.GetString("CheckEdit_IssueSchedule.Properties.Caption");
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
			// IssueDrawingSheetDialog
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.SimpleButton_IssueDS_Cancel;
			this.Controls.Add(this.SimpleButton_IssueDS_OK);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.GroupBox_IssueDS);
			this.Controls.Add(this.SimpleButton_IssueDS_Help);
			this.Controls.Add(this.SimpleButton_IssueDS_Cancel);
			this.Controls.Add(this.GroupBox_ScheduleOption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IssueDrawingSheetDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IssueDrawingSheetDialog_FormClosing);
			this.Load += new System.EventHandler(this.IssueDrawingSheet_Load);
			this.Panel1.ResumeLayout(false);
			this.GroupBox_IssueDS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TextEdit_RevisionEvent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MemoEdit_RevComments.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Text_RevMark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateEdit_IssueDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComboBoxEdit_IssueType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LookUpEdit_DS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawingSheets)).EndInit();
			this.GroupBox_ScheduleOption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CheckEdit_IssueSchedule.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).EndInit();
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Fills the sheet lookup and the issue-type list from the data manager and configuration.
        /// When there is no sheet, or the only sheet is "UNASSIGNED", it leaves every input and OK
        /// disabled and shows the warning label instead. Any exception is reported in a message
        /// box, and the form stays open.
        /// </summary>
        private void IssueDrawingSheet_Load(
            System.Object sender,
            System.EventArgs e)
        {
            try
            {
				// Restores the saved dialog settings here, and FormClosing saves them, so the two
				// calls stay paired.
				MaterialManager.DataManager.DialogUtility.RestoreDialogSettings(this);

				// Only these three countries get custom wording. For any other country the
				// caption, heading and checkbox keep their resource text.
				if (MmDataManager.Country ==
                    MaterialManager.DataManager.ECountry.CAN_WSD ||
                    MmDataManager.Country == MaterialManager.DataManager.ECountry.US)
                {
                    // The three country branches set the same caption: the product name followed
                    // by a fixed suffix.
                    this.Text = MmDataManager.ProductName +
                        " - Issue Drawing Sheet";

                    Label_Heading_IssueDS.Text =
                        "This command allows you to issue a drawing sheet, " +
                        "after which any changes to the drawing will be " +
                        "marked with a revision cloud. By selecting the " +
                        "'Issue Schedule' option you can automatically " +
                        "issue the schedule associated with the drawing " +
						"sheet so that any amendments to the reinforcement will be " +
						"marked in the schedule with the next revision mark.";

                    GroupBox_ScheduleOption.Text = "Schedule Option";
                    CheckEdit_IssueSchedule.Text = "Issue schedule";
                }
                else if (MmDataManager.Country ==
                    MaterialManager.DataManager.ECountry.BG)
                {
                    this.Text = MmDataManager.ProductName +
                        " - Issue Drawing Sheet";

                    Label_Heading_IssueDS.Text =
                        "This command allows you to issue a drawing sheet, " +
                        "after which any changes to the drawing will be " +
                        "marked with a revision cloud. By selecting the " +
                        "'Issue Bar List' option you can automatically " +
                        "issue the bar list associated with the drawing " +
                        "sheet so that any amendments to the rebar will be " +
                        "marked in the bar list with the next revision mark.";

                    // For this country the group and the checkbox say "Bar List" instead of
                    // "Schedule". The OK logic that reads the checkbox does not change.
                    GroupBox_ScheduleOption.Text = "Bar List Option";
                    CheckEdit_IssueSchedule.Text = "Issue bar list";
                }
                else if (MmDataManager.Country ==
                    MaterialManager.DataManager.ECountry.AUS)
                {
                    this.Text = MmDataManager.ProductName +
                        " - Issue Drawing Sheet";

                    Label_Heading_IssueDS.Text =
                         "This command allows you to issue a drawing sheet, " +
                         "after which any changes to the drawing will be " +
                         "marked with a revision cloud. By selecting the " +
                         "'Issue Schedule' option you can automatically " +
                         "issue the schedule associated with the drawing " +
						 "sheet so that any amendments to the reinforcement will be " +
						 "marked in the schedule with the next revision mark.";

                    GroupBox_ScheduleOption.Text = "Schedule Option";
                    CheckEdit_IssueSchedule.Text = "Issue schedule";
                }

                // A new CultureInfo is built from the current culture's name, so the issue date
                // below shows in that culture's short date form, for example a day-month-year
                // order under a culture that uses it.
                System.Globalization.CultureInfo culture =
                    new System.Globalization.CultureInfo(
                        System.Threading.Thread.CurrentThread.CurrentCulture.
                        ToString());

                // The date display follows the current thread culture's short date pattern. The
                // DataSet itself uses en-US, which is separate from this format.
                DateEdit_IssueDate.Properties.DisplayFormat.FormatString =
                    culture.DateTimeFormat.ShortDatePattern;
                            //Enter default date as current date!

                DateEdit_IssueDate.DateTime = System.DateTime.Today;
                // Each setting is read as the "UserVal" attribute of the node found for its path.
                // The results are compared as exact strings.
                string xtoken = MmDataManager.MmConfigManager.GetXmlTokenPath(
                    "IssueRevision/AlwaysIssueSchedule");
                string attName = "UserVal";
                string sTemp = MmDataManager.MmConfigManager.
                    GetAttribConfigValue(xtoken, attName);

                // Only the exact strings "true" and "false" change the checkbox. Any other value,
                // including a missing one, leaves the designer defaults. When "true", the box is
                // checked and locked, and OK reads that locked state as the signal to issue the
                // schedule itself.
                if (sTemp == "true")
                {
                    CheckEdit_IssueSchedule.Checked = true;
                    CheckEdit_IssueSchedule.Enabled = false;
                }
                else if (sTemp == "false")
                    CheckEdit_IssueSchedule.Enabled = true;

                xtoken = MmDataManager.MmConfigManager.GetXmlTokenPath(
                    "IssueRevision/RevisionLevelsForEachIssueType");
                attName = "UserVal";
                sTemp = MmDataManager.MmConfigManager.
                    GetAttribConfigValue(xtoken, attName);

                // As above, any value other than "true" or "false" leaves IssueTypeRevision as the
                // data manager already had it. When true, changing the issue type recalculates the
                // revision mark.
                if (sTemp == "true")
                    MmDataManager.IssueTypeRevision = true;
                else if (sTemp == "false")
                    MmDataManager.IssueTypeRevision = false;

                // The order of this list matters. Index 0 becomes the default stage for unissued
                // sheets, both here and in the lookup handler.
                xtoken = MmDataManager.MmConfigManager.GetXmlTokenPath(
                    "IssueRevision/IssueType");
                string[] issueTypes = MmDataManager.MmConfigManager.
                    GetListConfigValue(xtoken);

                System.IO.Stream iconStream =
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream(
                    "CommonDialogsLibrary.res.RC.ico");
                // If the resource stream is missing, the form keeps the icon set in the designer.
                if (iconStream != null)
                {
                    // Set this form's icon.
                    System.Drawing.Icon formIcon = new System.Drawing.Icon(
                        iconStream);
                    this.Icon = formIcon;
                    // The icon is built from the stream before the stream is disposed, so this
                    // order must be kept.
                    iconStream.Dispose();
                }

                // Replaces the designer's resource items with the configured list.
                ComboBoxEdit_IssueType.Properties.Items.Clear();
                for (int counter = 0; counter < issueTypes.Length; counter++)
                {
                    // Items are added in configuration order, and duplicates are kept as separate
                    // entries.
                    ComboBoxEdit_IssueType.Properties.Items.Add(
                        issueTypes[counter]);
                }

                // Selecting index 0 raises EditValueChanged. It also supplies the default stage
                // for sheets that have never been issued in the loop below, so it must run before
                // that loop and needs at least one configured issue type.
                ComboBoxEdit_IssueType.SelectedIndex = 0;

                // Starts as null and is filled by ref. Both a null result and an empty array lead
                // to the disabled state below.
                MaterialManager.DataManager.MmDrawingSheet[] ds = null;
                MmDataManager.GetAllDrawingSheets(ref ds);

                if (ds == null || ds.Length == 0)
                {
                    SimpleButton_IssueDS_OK.Enabled = false;
                    IssueDrawingSheet_Warn.Visible = true;
                    IssueDrawingSheet_Warn.BringToFront();
                    Text_RevMark.Text = string.Empty;
                    Text_RevMark.Enabled = false;
                    // Clearing the values as well as disabling the controls leaves OK and every
                    // input unusable, so nothing can be issued from this state.
                    ComboBoxEdit_IssueType.EditValue = string.Empty;
                    ComboBoxEdit_IssueType.Enabled = false;
                    DateEdit_IssueDate.EditValue = string.Empty;
                    DateEdit_IssueDate.Enabled = false;
                    TextEdit_RevisionEvent.Text = string.Empty;
                    TextEdit_RevisionEvent.Enabled = false;
                    MemoEdit_RevComments.Text = string.Empty;
                    MemoEdit_RevComments.Enabled = false;
                    CheckEdit_IssueSchedule.Enabled = false;
                }
                else
                {
                    if (ds.Length > 0)
                    {
                        // A lone "UNASSIGNED" sheet counts as no sheets at all, because that name
                        // is skipped when rows are built.
                        if (ds.Length == 1 &&
                            ds[0].DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
                        {
                            SimpleButton_IssueDS_OK.Enabled = false;
                            IssueDrawingSheet_Warn.Visible = true;
                            IssueDrawingSheet_Warn.BringToFront();
                            Text_RevMark.Text = string.Empty;
                            Text_RevMark.Enabled = false;
                            ComboBoxEdit_IssueType.EditValue = string.Empty;
                            ComboBoxEdit_IssueType.Enabled = false;
                            DateEdit_IssueDate.EditValue = string.Empty;
                            DateEdit_IssueDate.Enabled = false;
                            TextEdit_RevisionEvent.Text = string.Empty;
                            TextEdit_RevisionEvent.Enabled = false;
                            MemoEdit_RevComments.Text = string.Empty;
                            MemoEdit_RevComments.Enabled = false;
                            CheckEdit_IssueSchedule.Enabled = false;
                        }
                        else
                        {
                            // Only this branch enables OK and hides the warning. It runs when at
                            // least one sheet other than "UNASSIGNED" exists, for example two
                            // sheets where one is "UNASSIGNED".
                            SimpleButton_IssueDS_OK.Enabled = true;
                            IssueDrawingSheet_Warn.Visible = false;
                            // One revision object is reused for every issued sheet.
                            // GetDrawingSheetCurrentRevision overwrites it on each call, so no
                            // value carries over between sheets that reach that call.
                            MaterialManager.DataManager.
                                MmDrawingSheetRevision drawingSheetRevision = new
                                MaterialManager.DataManager.
                                MmDrawingSheetRevision();

                            // These values are declared outside the loop, so each branch
                            // sets all three.
                            string stage = "";
                            string revMark = "";
                            string RevDate = "";
                            System.Data.DataRow sheetRow = null;
                            foreach (MaterialManager.DataManager.
                                MmDrawingSheet drawingSheet in ds)
                            {
                                if (drawingSheet.DrawingSheetNo.CompareTo(
                                    "UNASSIGNED") != 0)
                                {
                                    // Column layout is 0 = sheet number, 1 = stage, 2 = mark, 3 =
                                    // date (DateTime). The other methods read the sheet number
                                    // from index 0.
                                    sheetRow = DrawingSheet.Tables[0].NewRow();
                                    sheetRow[0] =
                                        drawingSheet.DrawingSheetNo;

                                    if (MmDataManager.IsDrawingSheetIssued(
                                        drawingSheet.DrawingSheetId))
                                    {
                                        // An issued sheet with a negative revision level gets a
                                        // blank stage and mark and today's date, instead of data
                                        // from a current revision.
                                        if (drawingSheet.RevisionLevel >= 0)
                                        {
                                            stage = drawingSheet.IssueType;

                                            MmDataManager.
                                                GetDrawingSheetCurrentRevision(
                                                drawingSheet.DrawingSheetId,
                                                ref drawingSheetRevision);

                                            RevDate =
                                                drawingSheetRevision.IssuedDate;
                                            revMark =
                                                drawingSheetRevision.
                                                RevisionMark;
                                        }
                                        else
                                        {
                                            stage = "";
                                            // Today's date is turned into a string here and parsed
                                            // back below with the same current culture, so the
                                            // round trip keeps the date.
                                            RevDate = System.DateTime.Today.
                                                ToString();
                                            revMark = "";
                                        }
                                    }
                                    else
                                    {
                                        // For a sheet never issued, the row shows the first issue
                                        // type, today's date, and the mark for its current level.
                                        stage = ComboBoxEdit_IssueType.SelectedItem.
                                            ToString();
                                        RevDate = System.DateTime.Today.
                                            ToString();
                                        // The mark is computed for the sheet's current level with
                                        // its stored issue type, while the stage shown is the
                                        // first configured type. For such a sheet the two can
                                        // differ.
                                        revMark = MmDataManager.
                                            GetDrawingRevisionMark(
                                            drawingSheet.DrawingSheetId,
                                            drawingSheet.RevisionLevel,
                                            drawingSheet.IssueType);
                                    }
                                    sheetRow[1] = stage;
                                    // RevDate is a string, so the conversion uses the current
                                    // culture. An issued date that cannot be parsed throws and is
                                    // caught by the handler at the end of Load.
                                    sheetRow[3] = System.Convert.ToDateTime(
                                        RevDate);
                                    sheetRow[2] = revMark;
                                    // Rows stay in data-manager order, and that order is what
                                    // SelIndex and the fallback in SetCurrentDrawingSheetNo index
                                    // into.
                                    DrawingSheet.Tables[0].Rows.Add(sheetRow);
                                }
                            }
                            // Must run after all rows are added. Setting the lookup value raises
                            // LookupEdit1_EditValueChanged, which fills the other inputs.
                            SetCurrentDrawingSheetNo(
                                m_sCurrentDrawingSheetNo);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Anything thrown while loading ends here. The form stays open with whatever state
                // was reached up to that point.
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    MmDataManager.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the inputs for the sheet chosen in the lookup and stores its row index in
        /// SelIndex, which OK uses. For an issued sheet the proposed mark is for the current
        /// revision level plus one, for example level 2 proposes the mark for level 3. An unissued
        /// sheet gets the mark for level 0 and the first configured issue type.
        /// </summary>
        private void LookupEdit1_EditValueChanged(
                           object sender,
                           System.EventArgs e)
		{
			// The handler is attached only to LookUpEdit_DS, so the cast always sees that control.
			DevExpress.XtraEditors.LookUpEdit lookUpEdit =
								(DevExpress.XtraEditors.LookUpEdit)sender;
			// These start empty. An issued sheet with a negative level sets none of them, so the
			// inputs below are cleared for it.
			string revMark = "";
			string weight = "";
			string stage = "";
            string event1 = "";
            string comments = "";

            // Every row is scanned, and the value is not left early on a match. If two rows had
            // the same sheet number, the last one would set SelIndex and the inputs.
            for (int i = 0; i < DrawingSheet.Tables[0].Rows.Count; i++)
			{
				string drawingSheet = 
							DrawingSheet.Tables[0].Rows[i].ItemArray[0].ToString();

				int sheetId = 0;
                // The id is looked up for every row, including rows that do not match the
                // selection.
                MmDataManager.GetDrawingSheetId(
                    drawingSheet, ref sheetId);

                // EditValue is expected to be non-null here. It is only set to sheet numbers taken
                // from the table.
                if (lookUpEdit.EditValue.ToString() == drawingSheet)
				{
						// Loaded by id to get the sheet's revision level, issue type and total
						// weight. The table row holds only display values.
						MaterialManager.DataManager.MmDrawingSheet
                        selectedDrawingSheet
                            = new MaterialManager.DataManager.MmDrawingSheet();

					MmDataManager.GetDrawingSheet(
						sheetId, ref selectedDrawingSheet);

                    if (MmDataManager.IsDrawingSheetIssued(
                        selectedDrawingSheet.DrawingSheetId))
                    {
                        if (selectedDrawingSheet.RevisionLevel >= 0)
                        {
                            MaterialManager.DataManager.
                                MmDrawingSheetRevision drawingSheetRevision = new
                                MaterialManager.DataManager.
                                MmDrawingSheetRevision();

                            MmDataManager.GetDrawingSheetCurrentRevision(
                                    sheetId,
                                    ref drawingSheetRevision);

                            // The proposed stage stays the current revision's issue type. The user
                            // may pick another, which with IssueTypeRevision on recomputes the
                            // mark in the combo handler.
                            stage = drawingSheetRevision.IssueType;

                             revMark =
                                     MmDataManager.GetDrawingRevisionMark(
                                        sheetId,
                                        drawingSheetRevision.RevisionLevel + 1,
                                        drawingSheetRevision.IssueType);

                            // Event and comments are prefilled from the current revision, so an
                            // unchanged OK carries them into the new revision.
                            event1 = drawingSheetRevision.RevisionEvent;
                            comments = drawingSheetRevision.Description;
                        }
                    }
                    else
                    {
                        // An unissued sheet asks for the level-0 mark with the sheet's own issue
                        // type, even though the stage shown is the first configured type.
                        revMark =
                                MmDataManager.GetDrawingRevisionMark(
                                sheetId,
                                0,
                                selectedDrawingSheet.IssueType);

                        // The issue-type list is read again from configuration here, not from the
                        // combo items, so both come from the same source as Load.
                        string issueTypeToken =
                                    MmDataManager.MmConfigManager.
                                    GetXmlTokenPath("IssueRevision/IssueType");
                        string[] issueTypeArray = MmDataManager.MmConfigManager.
                            GetListConfigValue(issueTypeToken);
                        // An empty issue-type list leaves the stage empty.
                        if (issueTypeArray.Length != 0)
                            stage = issueTypeArray[0];
                    }

                    // The units manager formats the raw weight by ref. The unit is then appended
                    // after a space, so a formatted "12.5" with the unit "t" shows as "12.5 t".
                    MmDataManager.MmUnitsManager.GetFormattedTotalWeight(
						selectedDrawingSheet.TotalWeight, ref weight);
                    string totalweightDispUnit = MmDataManager.MmUnitsManager.
                        GetWeightDisplayUnits(true);
                    weight = weight + " " + totalweightDispUnit;

                    label_WeightValue.Text = weight;
                    // The issue type is set before the mark. When IssueTypeRevision is on, the
                    // combo's change handler recomputes the mark, and the next line then
                    // overwrites it with the value worked out here.
                    ComboBoxEdit_IssueType.EditValue = stage;
                    Text_RevMark.Text = revMark;
                    TextEdit_RevisionEvent.Text = event1;
                    MemoEdit_RevComments.Text = comments;
                    // The mark can only be edited for a sheet that has already been issued.
                    EnableOrDisableRevisionMarkEditButton();
                    // Only a matching row reaches this line. If no row matches, SelIndex keeps its
                    // previous value.
                    SelIndex = i;
				}
			}
		}
		
		/// <summary>
		/// Writes a new drawing-sheet revision from the inputs. The sheet comes from SelIndex, not
		/// straight from the lookup text.
		/// </summary>
		private void SimpleButton_IssueDS_OK_Clicked(
			System.Object sender,
			System.EventArgs e)
		{
			try
			{
				// The row is chosen by SelIndex, so a SelIndex outside the rows throws and goes to
				// the catch below.
				string drawingSheet = DrawingSheet.Tables[0].Rows[
																 SelIndex
																].ItemArray[0].ToString();	
				DrawingSheetNo = drawingSheet;

				int sheetId = 0;
                // The id is looked up again from the sheet number. All later data-manager calls
                // use this id.
                MmDataManager.GetDrawingSheetId(
                    DrawingSheetNo, ref sheetId);

                // A disabled checkbox means configuration forces the schedule issue, so only then
                // does this dialog check for incomplete bars and issue the schedule itself.
                if (CheckEdit_IssueSchedule.Enabled == false)
                {
                    if (CheckEdit_IssueSchedule.Checked == true)
                    {
                        // Both flags are filled by ref. Either one being true triggers the prompt.
                        bool isContainsSelectedIncompleteBars = false;
                        bool IsContainPieceMark = false;
                        MmDataManager.IsAnyIncompleteBarsetAtDrawingSheet(
                            sheetId, ref isContainsSelectedIncompleteBars,
                            ref IsContainPieceMark);
                        if (isContainsSelectedIncompleteBars == true
                            || IsContainPieceMark == true)
                        {
                            // The default button is No. Answering No sets Cancel and returns
                            // before anything is issued, which also skips Close and the warning
                            // dialog below.
                            if (System.Windows.Forms.MessageBox.Show(string.Format(System.Globalization.CultureInfo.InvariantCulture, "A selected drawing sheet contains one or more incomplete bars. These can easily be identified via the drawing audit command." + "Do you wish to proceed regardless?"), this.MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                // Setting DialogResult on the form ends the modal loop with
                                // Cancel, even though the clicked button's own result is OK.
                                this.DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    }
                }

                // Read only to copy its JobNumber into the new revision.
                MaterialManager.DataManager.MmDrawingSheet DS
                    = new MaterialManager.DataManager.MmDrawingSheet();
				MmDataManager.GetDrawingSheet(sheetId, ref DS);

				MaterialManager.DataManager.
                    MmDrawingSheetRevision currentRevision
                        = new MaterialManager.DataManager.
                        MmDrawingSheetRevision();

				currentRevision.DrawingSheetId = sheetId ;
				currentRevision.DrawingSheetNo = DrawingSheetNo;
				currentRevision.JobNumber = DS.JobNumber;
				// IssuedBy is always empty, and IssueSchedule copies it to the schedule revision.
				currentRevision.IssuedBy = "";
                // DateEdit disallows null input, so EditValue is taken to be present here.
                currentRevision.IssuedDate =
                    DateEdit_IssueDate.EditValue.ToString();
                // The combo allows no typed text, so this is a configured issue type. After the
                // disabled Load path it would be the empty string set there.
                currentRevision.IssueType =
                    ComboBoxEdit_IssueType.EditValue.ToString();
                currentRevision.RevisionEvent =
                    TextEdit_RevisionEvent.Text;
                currentRevision.Description =
                    MemoEdit_RevComments.Text;
                // The typed or proposed mark is stored as it stands. Nothing here checks it
                // against GetDrawingRevisionMark.
                currentRevision.RevisionMark =
                    Text_RevMark.Text;

                // Writes the drawing-sheet revision. The schedule-related steps after this run
                // only if it returns without throwing.
                MmDataManager.IssueDrawingSheetR(sheetId, currentRevision);

                // AutoCombine runs after the revision is written and depends on the data manager's
                // IssueSchedule flag, not on the checkbox.
                if (MmDataManager.IssueSchedule)
                {
                    // Combines marks across the job for this sheet number once the new revision
                    // exists.
                    MmDataManager.AutoCombine(
                        MaterialManager.DataManager.
                        EAutocombine.MarksInJob, DrawingSheetNo);
                }

                if (CheckEdit_IssueSchedule.Enabled == false)
                {
                    if (CheckEdit_IssueSchedule.Checked == true)
                    {
                        // IssueScheduleCheck tells the caller whether the schedule still has to be
                        // issued. It is false when it was issued here, otherwise it mirrors the
                        // checkbox.
                        IssueScheduleCheck = false;
                        // Uses the same revision object that was just written. IssueSchedule also
                        // reads DrawingSheetNo, which was set at the start of this handler.
                        IssueSchedule(sheetId, currentRevision);
                    }
                    else
                        IssueScheduleCheck = CheckEdit_IssueSchedule.Checked;
                }
                else
                    IssueScheduleCheck = CheckEdit_IssueSchedule.Checked;
            }
            catch (System.Exception ex)
            {
                // After an error the handler still reaches Close, so the dialog's result is the OK
                // set on the button.
                System.Windows.Forms.MessageBox.Show(
                    ex.Message,
                    MmDataManager.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // Reached after success and also after a caught exception, so the undo warning is
            // shown in both cases unless DontShow is set.
            Close();
            // Skipped entirely when the data manager's DontShow is set. Otherwise the warning
            // opens modally after this form has been asked to close.
            if (!MmDataManager.DontShow)
            {
                WarningDialog wDialog = new WarningDialog();
                // For a country outside the three branches, this message is an empty string.
                wDialog.SetMessageText = GetWarningMessageOfIssueDS();
                wDialog.WarningMessageIcon = SystemIcons.Warning.ToBitmap();
                wDialog.MmDataManager = MmDataManager;
                wDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the undo/redo warning worded for the country's schedule term. Any other country
        /// gets an empty string.
        /// </summary>
        private string GetWarningMessageOfIssueDS()
        {
            // Stays empty unless one of the country branches matches.
            string msg = string.Empty;

            if (MmDataManager.Country == MaterialManager.DataManager.
                ECountry.CAN_WSD || MmDataManager.Country ==
                MaterialManager.DataManager.ECountry.US)
            {
                msg = "There are restrictions on using the AutoCAD undo/redo commands " +
                    "following an issue.The \nAutoCAD undo/redo commands will not work if you " +
                    "leave the schedule open.(i.e. in the \nWindows taskbar) We advise " +
                    "you to keep the schedule closed whilst making subsequent \nrevisions,and " +
                    "whilst detailing other drawing sheets. Be aware that viewing the schedule will " +
                    "\nresult in the undo list being lost!";
            }
            else if (MmDataManager.Country == MaterialManager.DataManager.
                ECountry.BG)
            {
                msg = "There are restrictions on using the AutoCAD undo/redo commands " +
                    "following an issue.The \nAutoCAD undo/redo commands will not work if you " +
                    "leave the Bar list open.(i.e. in the \nWindows taskbar) We advise " +
                    "you to keep the Bar list closed whilst making subsequent \nrevisions,and " +
                    "whilst detailing other drawing sheets. Be aware that viewing the Bar list will " +
                    "\nresult in the undo list being lost!";
            }
            else if (MmDataManager.Country == MaterialManager.DataManager.
                ECountry.AUS)
            {
                msg = "There are restrictions on using the AutoCAD undo/redo commands " +
                    "following an issue.The \nAutoCAD undo/redo commands will not work if you " +
                    "leave the schedule open.(i.e. in the \nWindows taskbar) We advise " +
                    "you to keep the schedule closed whilst making subsequent \nrevisions,and " +
                    "whilst detailing other drawing sheets. Be aware that viewing the schedule will " +
                    "\nresult in the undo list being lost!";
            }
            // The three branches differ only in the word used for the schedule, and two of them
            // return the same text.
            return msg;
        }

        /// <summary>
        /// Builds a schedule-sheet revision that copies date, issuer, type, event and description
        /// from the drawing revision, with sheet number "0". The mark comes from
        /// GetNextScheduleSheetRevisionMark using the drawing revision's level and type.
        /// </summary>
        private void IssueSchedule(
                    int dwgSheetId,
                    MaterialManager.DataManager.MmDrawingSheetRevision
                    dwgRevision)
        {
            // Needed only for the job number copied into the schedule revision.
            MaterialManager.DataManager.MmDrawingSheet dwgSheet
                = new MaterialManager.DataManager.MmDrawingSheet();

            MmDataManager.GetDrawingSheet(dwgSheetId, ref dwgSheet);

            int sheetNo = 0;
            MmDataManager.GetNoOfPages(ref sheetNo, dwgSheetId);
            {
                MaterialManager.DataManager.MmScheduleSheetRevision
                    schSheetRevsion =
                        new MaterialManager.DataManager.MmScheduleSheetRevision();

                schSheetRevsion.DrawingSheetId = dwgSheetId;
                schSheetRevsion.DrawingSheetNo = this.DrawingSheetNo;
                // The schedule revision is always recorded with sheet number "0".
                schSheetRevsion.SheetNo = "0";
                schSheetRevsion.IssuedDate = dwgRevision.IssuedDate;
                schSheetRevsion.IssuedBy = dwgRevision.IssuedBy;
                schSheetRevsion.IssueType = dwgRevision.IssueType;
                schSheetRevsion.JobNumber = dwgSheet.JobNumber;
                schSheetRevsion.RevisionEvent = dwgRevision.RevisionEvent;
                schSheetRevsion.Description = dwgRevision.Description;

                // The mark is derived from the drawing revision's job number, id, level and issue
                // type, not from Text_RevMark.
                schSheetRevsion.RevisionMark =
                    MmDataManager.GetNextScheduleSheetRevisionMark(
                        dwgRevision.JobNumber,
                        dwgRevision.DrawingSheetId,
                        dwgRevision.RevisionLevel,
                        dwgRevision.IssueType);

                // Preset format options are applied before the schedule sheet is issued.
                MmDataManager.InvokePresetFormatOptions(dwgSheetId);
                // Runs after the preset format options have been applied for the same sheet id.
                MmDataManager.IssueScheduleSheet(dwgSheetId, schSheetRevsion);
            }
        }

        /// <summary>
        /// Selects the row whose sheet number matches currentDrawingSheetNo. If none matches, as
        /// with the empty default from the constructor, it falls back to row SelIndex, which is 0
        /// unless a caller has set it. Either assignment raises the lookup's change handler.
        /// </summary>
        private void SetCurrentDrawingSheetNo(string currentDrawingSheetNo)
        {
            DevExpress.XtraEditors.LookUpEdit LookUpEdit_DS = this.LookUpEdit_DS;
            for (int i = 0; i < DrawingSheet.Tables[0].Rows.Count; i++)
            {
                string drawingSheet =
                            DrawingSheet.Tables[0].Rows[i].ItemArray[0].ToString();


                // Exact, case-sensitive equality, and the first matching row wins. Because the
                // assignment returns at once, SelIndex is then set by the lookup handler.
                if (currentDrawingSheetNo.Equals(drawingSheet))
                {
                    LookUpEdit_DS.EditValue = currentDrawingSheetNo;
                    return;
                }
            }
            // With no rows there is nothing to select, and the inputs stay as they are.
            if (DrawingSheet.Tables[0].Rows.Count > 0)
            {
                // This follows the same SelIndex rule as OK. A SelIndex beyond the rows throws,
                // and Load's catch reports it.
                string drawingSheet = DrawingSheet.Tables[0].Rows[
                      SelIndex].ItemArray[0].ToString();
                LookUpEdit_DS.EditValue = drawingSheet;
            }
        }

        /// <summary>
        /// Also reached by Esc, because this button is the form's CancelButton. Close raises
        /// FormClosing, which saves the settings.
        /// </summary>
        private void SimpleButton_IssueDS_Cancel_Clicked(
            System.Object sender,
            System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The installed path comes from the data manager, and the topic is opened by a fixed name
        /// with this form as owner.
        /// </summary>
        private void SimpleButton_IssueDS_Help_Clicked(
            System.Object sender, 
            System.EventArgs e)
        {
            string appPath = null;
            MmDataManager.GetApplicationPath(ref appPath);
            Help.
                SetInstalledPath(appPath);
            Help.
                ShowHelp(this.Handle,
                "RCD_Issue_Drawing_Sheet");
        }

        /// <summary>
        /// Enables the mark box only when the selected sheet has been issued. It expects the lookup
        /// to already hold a value.
        /// </summary>
        private void  EnableOrDisableRevisionMarkEditButton()
        {
            DevExpress.XtraEditors.LookUpEdit LookUpEdit_DS = this.LookUpEdit_DS;
            for (int i = 0; i < DrawingSheet.Tables[0].Rows.Count; i++)
            {
                string drawingSheet =
                            DrawingSheet.Tables[0].Rows[i].ItemArray[0].ToString();

                // Compares the lookup's value with each row's sheet number. Only matching rows
                // change the mark box, so with no match its state is left as it was.
                if (LookUpEdit_DS.EditValue.ToString() == drawingSheet)
                {
                    int sheetId = 0;
                    MmDataManager.GetDrawingSheetId(
                        drawingSheet, ref sheetId);

                    bool isDrawingSheetIssued =
                        MmDataManager.IsDrawingSheetIssued(sheetId);
                    // A sheet that has never been issued keeps the mark box disabled, so its
                    // level-0 proposal cannot be typed over.
                    Text_RevMark.Enabled = isDrawingSheetIssued;
                }
            }
        }

        /// <summary>
        /// Recalculates the mark for the next revision level using the newly chosen issue type, but
        /// only when IssueTypeRevision is on. With no sheet in the lookup, as when this fires
        /// during Load, the mark is cleared.
        /// </summary>
        private void ComboBoxEdit_IssueType_EditValueChanged(object sender, System.EventArgs e)
        {
            // With the setting off, changing the issue type leaves the mark untouched.
            if (MmDataManager.IssueTypeRevision == true)
            {
                string stage = ComboBoxEdit_IssueType.SelectedItem.ToString();
                string RevMark = string.Empty;
                MaterialManager.DataManager.MmDrawingSheetRevision revision = new MaterialManager.DataManager.MmDrawingSheetRevision();
                int sheetId = 0;
                // During Load the lookup has no value yet when index 0 is selected, so this branch
                // is skipped and the mark is cleared.
                if (!string.IsNullOrEmpty(LookUpEdit_DS.Text))
                {
                    // The lookup text is the sheet number, because DisplayMember and ValueMember
                    // are the same column.
                    MmDataManager.GetDrawingSheetId(LookUpEdit_DS.Text, ref sheetId);
                    MmDataManager.GetDrawingSheetCurrentRevision(sheetId, ref revision);
                    // For example, a current level of 1 with the stage "Construction" asks for the
                    // level-2 mark of that stage.
                    RevMark = MmDataManager.GetDrawingRevisionMark(sheetId, revision.RevisionLevel + 1, stage);
                }
                // Assigned even when empty, so a change with no sheet selected clears any earlier
                // mark.
                Text_RevMark.Text = RevMark;
            }
        }

		/// <summary>
		/// Raised for every way the form closes: OK, Cancel, Esc, the close box, or a DialogResult
		/// set in code. The saved settings are those that Load restores.
		/// </summary>
		private void IssueDrawingSheetDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			MaterialManager.DataManager.DialogUtility.SaveDialogSettings(this);
		}
	}
}
