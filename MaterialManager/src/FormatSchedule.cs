/*
 * Modal dialog for the schedule's sort, segregation and diagram options. On Load, each control is
 * filled from config values and then overridden by the values held in the ScheduleFormat string,
 * so the caller must set ScheduleFormat before showing the dialog. While the user edits,
 * UpdateControlStates keeps the three sort levels consistent: a lower level is enabled only when
 * the level above has a column, and it never offers that column again. On OK, the choices are
 * built into sort strings, pushed onto the owning MainForm, and written back into
 * m_sScheduleFormat through ReplaceFormatPresetOptions. Custom member or release orders from the
 * arrange dialog are then saved as sort ids.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data.OleDb;
using System.Data;
using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;
using MaterialManager.DataManager;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using System.Linq;

namespace MaterialManager
{
	/// <summary>
	/// Summary description for FormatSchedule.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	public class FormatSchedule : System.Windows.Forms.Form
	{
        #region Controls
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private GroupBox groupBox1;
        private System.Windows.Forms.ComboBox combo_IncludePgBrk;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FormatSchedule_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FormatSchedule_Help;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IncludeDiagramFor99;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CombineSameBarMark;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IncludePageBreak;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IncludeDiagramForStd;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label labelHeading_FormatSchedule;
        private System.Windows.Forms.Label labelHeadingTitle_FormatSchedule;
        private DevExpress.XtraEditors.ComboBoxEdit comboFirstSort;
        private DevExpress.XtraEditors.ComboBoxEdit comboSecSort;
        private DevExpress.XtraEditors.ComboBoxEdit comboThirdSort;
        private DevExpress.XtraEditors.ComboBoxEdit comboFirstOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboSecOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboThirdOrder;
        private System.Windows.Forms.Label labelSortColumn;
        private System.Windows.Forms.Label labelSortOrder;
        private System.Windows.Forms.Label labelSegregateWith;
        private DevExpress.XtraEditors.CheckEdit checkSegregatedDisplayOnFirstLine;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.ComboBoxEdit comboSegregateWith;
        private System.Windows.Forms.GroupBox groupBoxAttachDiagrams;
        private DevExpress.XtraEditors.RadioGroup radioGroup_AttachDiagram;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxFirstInstanceOptions;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEveryInstanceOptions;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetDefaults;
        private DevExpress.XtraEditors.SimpleButton buttonArrangeItems;
        #endregion //Controls
        #region Fields
        /// <summary>
        /// Built on each OK as three comma-separated slots, one per sort level. Example: "Barmark
        /// ASC,None,None".
        /// </summary>
        private string  sortOrder;
        /// <summary>
        /// Holds the last sortOrder that had a real column. OK then rewrites it into the
        /// data-column form passed to MainForm.
        /// </summary>
        private string  formattedSortOrder;
        /// <summary>
        /// Set true on OK when any level has a column other than "None". No shown code sets it back
        /// to false.
        /// </summary>
        private bool    bIsSortOrderSet;

        /// <summary>
        /// Stored and returned through DrawingSheet only. No shown logic reads it.
        /// </summary>
        private string m_sDrawingSheetNo;
        /// <summary>
        /// Read by ExtractValuesFromScheduleFormat on load and rewritten by ref on OK.
        /// ResetAllFormatOptions swaps it only for the time it refills the controls.
        /// </summary>
        private string m_sScheduleFormat;

        /// <summary>
        /// These four flags are passed by ref into ReplaceFormatPresetOptions on OK, which may
        /// change them. doSort is also set when the arrange dialog returns OK.
        /// </summary>
        private bool doSort;
        private bool doAttach;
        private bool doSegregate;
        private bool doDisplayFirstLine;

        /// <summary>
        /// Nearly every handler reads the data manager and its config through this form, so it must
        /// be set before Load runs.
        /// </summary>
        private MainForm myMainForm;

        /// <summary>
        /// Null until the arrange dialog is first opened for members. After that it holds the order
        /// from the last OK and seeds the next opening.
        /// </summary>
        private string[] arrangedMembers;
        /// <summary>
        /// Same life cycle as arrangedMembers, for release numbers.
        /// </summary>
        private string[] arrangedReleases;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Lets the caller tell after OK whether a custom member or release order was saved.
        /// </summary>
        public bool DoSort
        {	
            get{return doSort;}
            set{doSort = value;}
        }
        public bool DoAttach
        {	
            get{return doAttach;}
            set{doAttach = value;}
        }
        public bool DoSegregate
        {	
            get{return doSegregate;}
            set{doSegregate = value;}
        }
        public bool DoDisplayFirstLine
        {	
            get{return doDisplayFirstLine;}
            set{doDisplayFirstLine = value;}
        }

        /// <summary>
        /// The raw three-slot sort text built on OK. Columns use the names from the data layer, not
        /// the captions.
        /// </summary>
        public string SortOrder
        {	
            get{return sortOrder;}
            set{sortOrder = value;}
        }
        /// <summary>
        /// The rewritten sort text also handed to MainForm.FormattedSortOrder on OK.
        /// </summary>
        public string FormattedSortOrder
        {	
            get{return formattedSortOrder;}
            set{formattedSortOrder = value;}
        }
        public bool IsSortOrderSet
        {	
            get{return bIsSortOrderSet;}
            set{bIsSortOrderSet = value;}
        }
        
        public string DrawingSheet
        {
            get{ return m_sDrawingSheetNo;}
            set{ m_sDrawingSheetNo = value;}
        }
        
        /// <summary>
        /// Set by the caller before ShowDialog. After OK it holds the format with the new preset
        /// options written in.
        /// </summary>
        public string ScheduleFormat
        {
            get { return m_sScheduleFormat; }
            set { m_sScheduleFormat = value; }
        }

        #endregion //Properties
        #region Constructors

        /// <summary>
		/// Constructor.
		/// </summary>
		public FormatSchedule(MainForm myForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Strings start empty rather than null, so OK can append to them and Load can parse
			// the format without null checks.
			sortOrder                   =  "";
			formattedSortOrder          =  "";

            m_sDrawingSheetNo           = "";
            m_sScheduleFormat           = "";

            // A null form leaves myMainForm unset. OK then returns early.
            if (myForm != null)
			{
				myMainForm = myForm;
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only the base disposal runs. Controls are disposed through the form's Controls
            // collection.
            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatSchedule));
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelHeading_FormatSchedule = new System.Windows.Forms.Label();
            this.labelHeadingTitle_FormatSchedule = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonArrangeItems = new DevExpress.XtraEditors.SimpleButton();
            this.checkSegregatedDisplayOnFirstLine = new DevExpress.XtraEditors.CheckEdit();
            this.labelSegregateWith = new System.Windows.Forms.Label();
            this.labelSortOrder = new System.Windows.Forms.Label();
            this.comboSegregateWith = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboThirdOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSecOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboFirstOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboThirdSort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSecSort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboFirstSort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSortColumn = new System.Windows.Forms.Label();
            this.checkEdit_IncludeDiagramFor99 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CombineSameBarMark = new DevExpress.XtraEditors.CheckEdit();
            this.groupBoxAttachDiagrams = new System.Windows.Forms.GroupBox();
            this.comboBoxEveryInstanceOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxFirstInstanceOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_AttachDiagram = new DevExpress.XtraEditors.RadioGroup();
            this.checkEdit_IncludeDiagramForStd = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_IncludePageBreak = new DevExpress.XtraEditors.CheckEdit();
            this.combo_IncludePgBrk = new System.Windows.Forms.ComboBox();
            this.simpleButton_FormatSchedule_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_FormatSchedule_Help = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.simpleButtonResetDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSegregatedDisplayOnFirstLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSegregateWith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboThirdOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSecOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFirstOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboThirdSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSecSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFirstSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeDiagramFor99.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CombineSameBarMark.Properties)).BeginInit();
            this.groupBoxAttachDiagrams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEveryInstanceOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstInstanceOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AttachDiagram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeDiagramForStd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludePageBreak.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labelHeading_FormatSchedule);
            this.panel2.Controls.Add(this.labelHeadingTitle_FormatSchedule);
            this.panel2.Location = new System.Drawing.Point(-9, -7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(567, 92);
            this.panel2.TabIndex = 0;
            // 
            // labelHeading_FormatSchedule
            // 
            this.labelHeading_FormatSchedule.Location = new System.Drawing.Point(12, 32);
            this.labelHeading_FormatSchedule.Name = "labelHeading_FormatSchedule";
            this.labelHeading_FormatSchedule.Size = new System.Drawing.Size(513, 49);
            this.labelHeading_FormatSchedule.TabIndex = 1;
            this.labelHeading_FormatSchedule.Text = resources.GetString("labelHeading_FormatSchedule.Text");
            // 
            // labelHeadingTitle_FormatSchedule
            // 
            this.labelHeadingTitle_FormatSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadingTitle_FormatSchedule.Location = new System.Drawing.Point(12, 11);
            this.labelHeadingTitle_FormatSchedule.Name = "labelHeadingTitle_FormatSchedule";
            this.labelHeadingTitle_FormatSchedule.Size = new System.Drawing.Size(272, 16);
            this.labelHeadingTitle_FormatSchedule.TabIndex = 0;
            this.labelHeadingTitle_FormatSchedule.Text = "Format Schedule";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Then &sort by:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(27, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "&First sort by:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "&Then sort by:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonArrangeItems);
            this.groupBox1.Controls.Add(this.checkSegregatedDisplayOnFirstLine);
            this.groupBox1.Controls.Add(this.labelSegregateWith);
            this.groupBox1.Controls.Add(this.labelSortOrder);
            this.groupBox1.Controls.Add(this.comboSegregateWith);
            this.groupBox1.Controls.Add(this.comboThirdOrder);
            this.groupBox1.Controls.Add(this.comboSecOrder);
            this.groupBox1.Controls.Add(this.comboFirstOrder);
            this.groupBox1.Controls.Add(this.comboThirdSort);
            this.groupBox1.Controls.Add(this.comboSecSort);
            this.groupBox1.Controls.Add(this.comboFirstSort);
            this.groupBox1.Controls.Add(this.labelSortColumn);
            this.groupBox1.Location = new System.Drawing.Point(13, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(522, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sorting and Segregation";
            // 
            // buttonArrangeItems
            // 
            this.buttonArrangeItems.Enabled = false;
            this.buttonArrangeItems.Location = new System.Drawing.Point(361, 31);
            this.buttonArrangeItems.Name = "buttonArrangeItems";
            this.buttonArrangeItems.Size = new System.Drawing.Size(37, 23);
            this.buttonArrangeItems.TabIndex = 9;
            this.buttonArrangeItems.Text = "...";
            this.buttonArrangeItems.Click += new System.EventHandler(this.buttonArrangeItems_Click);
            // 
            // checkSegregatedDisplayOnFirstLine
            // 
            this.checkSegregatedDisplayOnFirstLine.Location = new System.Drawing.Point(16, 119);
            this.checkSegregatedDisplayOnFirstLine.Name = "checkSegregatedDisplayOnFirstLine";
            this.checkSegregatedDisplayOnFirstLine.Properties.Caption = " Display first sort item in first line only";
            this.checkSegregatedDisplayOnFirstLine.Size = new System.Drawing.Size(244, 18);
            this.checkSegregatedDisplayOnFirstLine.TabIndex = 20;
            // 
            // labelSegregateWith
            // 
            this.labelSegregateWith.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSegregateWith.Location = new System.Drawing.Point(422, 12);
            this.labelSegregateWith.Name = "labelSegregateWith";
            this.labelSegregateWith.Size = new System.Drawing.Size(82, 15);
            this.labelSegregateWith.TabIndex = 19;
            this.labelSegregateWith.Text = "Segregate with";
            // 
            // labelSortOrder
            // 
            this.labelSortOrder.Location = new System.Drawing.Point(271, 12);
            this.labelSortOrder.Name = "labelSortOrder";
            this.labelSortOrder.Size = new System.Drawing.Size(70, 15);
            this.labelSortOrder.TabIndex = 18;
            this.labelSortOrder.Text = "Sort order";
            // 
            // comboSegregateWith
            // 
            this.comboSegregateWith.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSegregateWith.EditValue = "";
            this.comboSegregateWith.Location = new System.Drawing.Point(409, 31);
            this.comboSegregateWith.Name = "comboSegregateWith";
            this.comboSegregateWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSegregateWith.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.comboSegregateWith.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboSegregateWith.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSegregateWith.Size = new System.Drawing.Size(101, 22);
            this.comboSegregateWith.TabIndex = 2;
            this.comboSegregateWith.SelectedIndexChanged += new System.EventHandler(this.comboSegregateWith_SelectedIndexChanged);
            // 
            // comboThirdOrder
            // 
            this.comboThirdOrder.EditValue = "";
            this.comboThirdOrder.Location = new System.Drawing.Point(254, 91);
            this.comboThirdOrder.Name = "comboThirdOrder";
            this.comboThirdOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboThirdOrder.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.comboThirdOrder.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboThirdOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboThirdOrder.Size = new System.Drawing.Size(97, 22);
            this.comboThirdOrder.TabIndex = 6;
            // 
            // comboSecOrder
            // 
            this.comboSecOrder.EditValue = "";
            this.comboSecOrder.Location = new System.Drawing.Point(254, 61);
            this.comboSecOrder.Name = "comboSecOrder";
            this.comboSecOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSecOrder.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.comboSecOrder.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboSecOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSecOrder.Size = new System.Drawing.Size(97, 22);
            this.comboSecOrder.TabIndex = 4;
            // 
            // comboFirstOrder
            // 
            this.comboFirstOrder.EditValue = "";
            this.comboFirstOrder.Location = new System.Drawing.Point(254, 31);
            this.comboFirstOrder.Name = "comboFirstOrder";
            this.comboFirstOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFirstOrder.Properties.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.comboFirstOrder.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboFirstOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFirstOrder.Size = new System.Drawing.Size(97, 22);
            this.comboFirstOrder.TabIndex = 1;
            this.comboFirstOrder.SelectedIndexChanged += new System.EventHandler(this.comboFirstOrder_SelectedIndexChanged);
            // 
            // comboThirdSort
            // 
            this.comboThirdSort.EditValue = "";
            this.comboThirdSort.Location = new System.Drawing.Point(105, 91);
            this.comboThirdSort.Name = "comboThirdSort";
            this.comboThirdSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboThirdSort.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboThirdSort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboThirdSort.Size = new System.Drawing.Size(139, 22);
            this.comboThirdSort.TabIndex = 5;
            this.comboThirdSort.SelectedIndexChanged += new System.EventHandler(this.comboThirdSort_SelectedIndexChanged);
            // 
            // comboSecSort
            // 
            this.comboSecSort.EditValue = "";
            this.comboSecSort.Location = new System.Drawing.Point(105, 61);
            this.comboSecSort.Name = "comboSecSort";
            this.comboSecSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSecSort.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboSecSort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSecSort.Size = new System.Drawing.Size(139, 22);
            this.comboSecSort.TabIndex = 3;
            this.comboSecSort.SelectedIndexChanged += new System.EventHandler(this.comboSecSort_SelectedIndexChanged);
            // 
            // comboFirstSort
            // 
            this.comboFirstSort.EditValue = "";
            this.comboFirstSort.Location = new System.Drawing.Point(105, 31);
            this.comboFirstSort.Name = "comboFirstSort";
            this.comboFirstSort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFirstSort.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboFirstSort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboFirstSort.ShowToolTips = false;
            this.comboFirstSort.Size = new System.Drawing.Size(139, 22);
            this.comboFirstSort.TabIndex = 0;
            this.comboFirstSort.SelectedIndexChanged += new System.EventHandler(this.comboFirstSort_SelectedIndexChanged);
            // 
            // labelSortColumn
            // 
            this.labelSortColumn.Location = new System.Drawing.Point(140, 13);
            this.labelSortColumn.Name = "labelSortColumn";
            this.labelSortColumn.Size = new System.Drawing.Size(70, 15);
            this.labelSortColumn.TabIndex = 17;
            this.labelSortColumn.Text = "Sort column";
            // 
            // checkEdit_IncludeDiagramFor99
            // 
            this.checkEdit_IncludeDiagramFor99.Location = new System.Drawing.Point(407, 16);
            this.checkEdit_IncludeDiagramFor99.Name = "checkEdit_IncludeDiagramFor99";
            this.checkEdit_IncludeDiagramFor99.Properties.Caption = "  &Automatically include slide diagrams for shape code 99 bars";
            this.checkEdit_IncludeDiagramFor99.Size = new System.Drawing.Size(50, 18);
            this.checkEdit_IncludeDiagramFor99.TabIndex = 13;
            this.checkEdit_IncludeDiagramFor99.Visible = false;
            // 
            // checkEdit_CombineSameBarMark
            // 
            this.checkEdit_CombineSameBarMark.Location = new System.Drawing.Point(19, 21);
            this.checkEdit_CombineSameBarMark.Name = "checkEdit_CombineSameBarMark";
            this.checkEdit_CombineSameBarMark.Properties.Caption = "  &Combine schedule lines of the same bar mark";
            this.checkEdit_CombineSameBarMark.Size = new System.Drawing.Size(382, 18);
            this.checkEdit_CombineSameBarMark.TabIndex = 0;
            // 
            // groupBoxAttachDiagrams
            // 
            this.groupBoxAttachDiagrams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAttachDiagrams.Controls.Add(this.comboBoxEveryInstanceOptions);
            this.groupBoxAttachDiagrams.Controls.Add(this.comboBoxFirstInstanceOptions);
            this.groupBoxAttachDiagrams.Controls.Add(this.radioGroup_AttachDiagram);
            this.groupBoxAttachDiagrams.Location = new System.Drawing.Point(13, 245);
            this.groupBoxAttachDiagrams.Name = "groupBoxAttachDiagrams";
            this.groupBoxAttachDiagrams.Size = new System.Drawing.Size(522, 110);
            this.groupBoxAttachDiagrams.TabIndex = 1;
            this.groupBoxAttachDiagrams.TabStop = false;
            this.groupBoxAttachDiagrams.Text = "Attaching shape code diagrams";
            // 
            // comboBoxEveryInstanceOptions
            // 
            this.comboBoxEveryInstanceOptions.EditValue = "Every shape";
            this.comboBoxEveryInstanceOptions.Location = new System.Drawing.Point(213, 72);
            this.comboBoxEveryInstanceOptions.Name = "comboBoxEveryInstanceOptions";
            this.comboBoxEveryInstanceOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEveryInstanceOptions.Properties.Items.AddRange(new object[] {
            "Every shape",
            "Each 99 shape"});
            this.comboBoxEveryInstanceOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboBoxEveryInstanceOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEveryInstanceOptions.Size = new System.Drawing.Size(139, 22);
            this.comboBoxEveryInstanceOptions.TabIndex = 2;
            // 
            // comboBoxFirstInstanceOptions
            // 
            this.comboBoxFirstInstanceOptions.EditValue = "Every shape";
            this.comboBoxFirstInstanceOptions.Location = new System.Drawing.Point(213, 43);
            this.comboBoxFirstInstanceOptions.Name = "comboBoxFirstInstanceOptions";
            this.comboBoxFirstInstanceOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxFirstInstanceOptions.Properties.Items.AddRange(new object[] {
            "Every shape",
            "Each 99 shape"});
            this.comboBoxFirstInstanceOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboBoxFirstInstanceOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxFirstInstanceOptions.Size = new System.Drawing.Size(139, 22);
            this.comboBoxFirstInstanceOptions.TabIndex = 1;
            // 
            // radioGroup_AttachDiagram
            // 
            this.radioGroup_AttachDiagram.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioGroup_AttachDiagram.Location = new System.Drawing.Point(15, 13);
            this.radioGroup_AttachDiagram.Name = "radioGroup_AttachDiagram";
            this.radioGroup_AttachDiagram.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.radioGroup_AttachDiagram.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_AttachDiagram.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_AttachDiagram.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, " Manual placement only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, " Apply to first instance of:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, " Apply to every instance of:")});
            this.radioGroup_AttachDiagram.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.radioGroup_AttachDiagram.Size = new System.Drawing.Size(184, 91);
            this.radioGroup_AttachDiagram.TabIndex = 0;
            this.radioGroup_AttachDiagram.SelectedIndexChanged += new System.EventHandler(this.radioGroup_AttachDiagram_SelectedIndexChanged);
            // 
            // checkEdit_IncludeDiagramForStd
            // 
            this.checkEdit_IncludeDiagramForStd.Location = new System.Drawing.Point(407, 38);
            this.checkEdit_IncludeDiagramForStd.Name = "checkEdit_IncludeDiagramForStd";
            this.checkEdit_IncludeDiagramForStd.Properties.Caption = "  &Automatically include slide diagrams for standard shape codes";
            this.checkEdit_IncludeDiagramForStd.Size = new System.Drawing.Size(50, 18);
            this.checkEdit_IncludeDiagramForStd.TabIndex = 0;
            this.checkEdit_IncludeDiagramForStd.Visible = false;
            // 
            // checkEdit_IncludePageBreak
            // 
            this.checkEdit_IncludePageBreak.Location = new System.Drawing.Point(19, 415);
            this.checkEdit_IncludePageBreak.Name = "checkEdit_IncludePageBreak";
            this.checkEdit_IncludePageBreak.Properties.Caption = "  &Automatically include page break for";
            this.checkEdit_IncludePageBreak.Size = new System.Drawing.Size(206, 18);
            this.checkEdit_IncludePageBreak.TabIndex = 1;
            this.checkEdit_IncludePageBreak.Visible = false;
            // 
            // combo_IncludePgBrk
            // 
            this.combo_IncludePgBrk.Location = new System.Drawing.Point(106, 433);
            this.combo_IncludePgBrk.Name = "combo_IncludePgBrk";
            this.combo_IncludePgBrk.Size = new System.Drawing.Size(111, 21);
            this.combo_IncludePgBrk.TabIndex = 2;
            this.combo_IncludePgBrk.Visible = false;
            // 
            // simpleButton_FormatSchedule_Cancel
            // 
            this.simpleButton_FormatSchedule_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_FormatSchedule_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_FormatSchedule_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_FormatSchedule_Cancel.Image")));
            this.simpleButton_FormatSchedule_Cancel.Location = new System.Drawing.Point(395, 425);
            this.simpleButton_FormatSchedule_Cancel.Name = "simpleButton_FormatSchedule_Cancel";
            this.simpleButton_FormatSchedule_Cancel.Size = new System.Drawing.Size(68, 25);
            this.simpleButton_FormatSchedule_Cancel.TabIndex = 5;
            this.simpleButton_FormatSchedule_Cancel.Text = "Cancel";
            this.simpleButton_FormatSchedule_Cancel.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // simpleButton_FormatSchedule_Help
            // 
            this.simpleButton_FormatSchedule_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_FormatSchedule_Help.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_FormatSchedule_Help.Image")));
            this.simpleButton_FormatSchedule_Help.Location = new System.Drawing.Point(469, 425);
            this.simpleButton_FormatSchedule_Help.Name = "simpleButton_FormatSchedule_Help";
            this.simpleButton_FormatSchedule_Help.Size = new System.Drawing.Size(68, 25);
            this.simpleButton_FormatSchedule_Help.TabIndex = 6;
            this.simpleButton_FormatSchedule_Help.Text = "Help";
            this.simpleButton_FormatSchedule_Help.Click += new System.EventHandler(this.HelpBtn_Clicked);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(321, 425);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(68, 25);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "OK";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.checkEdit_CombineSameBarMark);
            this.groupBox3.Location = new System.Drawing.Point(13, 359);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(522, 50);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Other formatting options";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // simpleButtonResetDefaults
            // 
            this.simpleButtonResetDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonResetDefaults.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonResetDefaults.Image")));
            this.simpleButtonResetDefaults.Location = new System.Drawing.Point(13, 425);
            this.simpleButtonResetDefaults.Name = "simpleButtonResetDefaults";
            this.simpleButtonResetDefaults.Size = new System.Drawing.Size(110, 25);
            this.simpleButtonResetDefaults.TabIndex = 3;
            this.simpleButtonResetDefaults.Text = "Reset defaults";
            this.simpleButtonResetDefaults.Click += new System.EventHandler(this.simpleButtonResetDefaults_Click);
            // 
            // FormatSchedule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.simpleButton_FormatSchedule_Cancel;
            this.ClientSize = new System.Drawing.Size(549, 458);
            this.Controls.Add(this.simpleButtonResetDefaults);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton_FormatSchedule_Help);
            this.Controls.Add(this.simpleButton_FormatSchedule_Cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxAttachDiagrams);
            this.Controls.Add(this.combo_IncludePgBrk);
            this.Controls.Add(this.checkEdit_IncludePageBreak);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormatSchedule";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Format schedule";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormatSchedule_FormClosing);
            this.Load += new System.EventHandler(this.FormatSchedule_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkSegregatedDisplayOnFirstLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSegregateWith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboThirdOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSecOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFirstOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboThirdSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSecSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFirstSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeDiagramFor99.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CombineSameBarMark.Properties)).EndInit();
            this.groupBoxAttachDiagrams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEveryInstanceOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstInstanceOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AttachDiagram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeDiagramForStd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludePageBreak.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Events

		/// <summary>
		/// FormatScheduleForm on load routine
		/// </summary>
		private void FormatSchedule_Load(object sender, System.EventArgs e)
		{
            // Saved dialog settings are applied before the country wording, so the text set below
            // is not overwritten by them.
            DialogUtility.RestoreDialogSettings(this);

            // The wording changes by country. Countries not listed keep the designer text.
            switch (myMainForm.MmDataManager.Country)
            {
                // USA and Australia share one branch and offer "Each 99 shape" in the two
                // diagram-scope lists.
                case ECountry.eUSA:
                case ECountry.eAUS:
                    this.Text = myMainForm.MmDataManager.ProductName + " - Format Schedule";
                    this.labelHeadingTitle_FormatSchedule.Text      = "Format Schedule";
                    this.labelHeading_FormatSchedule.Text           = "The schedule layout can be formatted to your requirements by choosing from the items below. You can arrange the bar schedule using the sorting options, items can be listed in ascending or descending order, lines of the same bar marks can be combined, and shape code 99 diagrams can be automatically attached.";
                    this.checkEdit_CombineSameBarMark.Text          = "  &Combine schedule lines of the same bar mark";
                    // Both scope lists are cleared and refilled so that config values set later in
                    // PopulateSortAndOrderList are matched against this country's captions.
                    this.comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Each 99 shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Each 99 shape");
                    break;
                // Taiwan uses bar list wording and "special shape" captions. Its diagram group box
                // is also renamed.
                case ECountry.eTAI:
                    this.Text = myMainForm.MmDataManager.ProductName + " - Format Bar List";
                    this.labelHeadingTitle_FormatSchedule.Text      = "Format Bar List";
                    this.labelHeading_FormatSchedule.Text           = "The bar list layout can be formatted to your requirements by choosing from the items below. You can arrange the bar list using the sorting options, items can be listed in ascending or descending order, lines of the same bar marks can be combined, and  special bars diagrams can be automatically attached.";
                    this.checkEdit_CombineSameBarMark.Text          = "  &Combine bar list lines of the same bar mark";
                    this.groupBoxAttachDiagrams.Text                = "Attaching bend type diagrams";
                    this.comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Each special shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Each special shape");
                    break;
                // Canada keeps the schedule wording but uses the "Each special shape" caption.
                case ECountry.eCAN:
                    this.Text = myMainForm.MmDataManager.ProductName + " - Format Schedule";
                    this.labelHeadingTitle_FormatSchedule.Text      = "Format Schedule";
                    this.labelHeading_FormatSchedule.Text           = "The schedule layout can be formatted to your requirements by choosing from the items below. You can arrange the bar schedule using the sorting options, items can be listed in ascending or descending order, lines of the same bar marks can be combined, and shape code 99 diagrams can be automatically attached.";
                    this.checkEdit_CombineSameBarMark.Text          = "  &Combine schedule lines of the same bar mark";
                    this.comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxEveryInstanceOptions.Properties.Items.Add("Each special shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");
                    this.comboBoxFirstInstanceOptions.Properties.Items.Add("Each special shape");
                    break;
            }

            // Set icon
			try
			{
				// Connect to the embedded icon
				Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("MaterialManager.res.RC.ico");
				if (resourceStream != null)
				{
					// Create the icon
					Icon icon = new Icon(resourceStream);
					// The new icon replaces the one the designer loaded from the form's resources.
					Icon = icon;
					// The stream is disposed only after the Icon is built from it. If the Icon
					// constructor throws, the catch below skips the icon and the stream is not
					// disposed.
					resourceStream.Dispose();
				}
			}
			catch(Exception) {}	// No icon if we have a problem

            // This runs last, after the country lists are rebuilt, so the stored scope values can
            // find their country-specific captions.
            PopulateSortAndOrderList();
        }

        /// <summary>
        /// This method populates the sort order combo boxes.
        /// </summary>
        public void PopulateSortAndOrderList()
        {
            // First sort
			string sToken   = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortCol");
            // Every preset value is read from the UserVal attribute of its config node.
            string sAttrib  = "UserVal";
            string sItem    = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);
            string sCaption = "";

            comboFirstSort.Properties.Items.Clear();
            // The config option list holds data column names. Each one is shown through its
            // caption, so item positions follow the config order.
            string[] configList = myMainForm.MmDataManager.MmConfigManager.GetOptionConfigValue(sToken);
			for(int index=0; index<configList.Length; index++)
            {
				// Setting SelectedIndex afterwards fires comboFirstSort_SelectedIndexChanged,
				// which adds or removes "Custom" and rebuilds the lower levels.
				sCaption = myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(configList[index]);
				comboFirstSort.Properties.Items.Add(sCaption);
            }
            // IndexOf returns -1 when the stored column has no caption in the list, which leaves
            // the combo with nothing selected.
            comboFirstSort.SelectedIndex = comboFirstSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sItem));


			// Second sort
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortCol");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			comboSecSort.Properties.Items.Clear();
			// The second level is filled from its own config option list here, but
			// UpdateControlStates later rebuilds it from the first level's list.
			configList = myMainForm.MmDataManager.MmConfigManager.GetOptionConfigValue(sToken);
			for(int index=0; index<configList.Length; index++)
            {
				sCaption = myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(configList[index]);
				comboSecSort.Properties.Items.Add(sCaption);
            }
            // The stored column is matched by caption, exactly as for the first level.
            comboSecSort.SelectedIndex = comboSecSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sItem));

			// Third sort
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortCol");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			comboThirdSort.Properties.Items.Clear();
			configList = myMainForm.MmDataManager.MmConfigManager.GetOptionConfigValue(sToken);
			for(int index=0; index<configList.Length; index++)
            {
				sCaption = myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(configList[index]);
				comboThirdSort.Properties.Items.Add(sCaption);
            }
            comboThirdSort.SelectedIndex = comboThirdSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sItem));

			// First order
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortOrder");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			// Values other than ASC, DESC and CUSTOM leave the direction as it was.
			if (sItem == "ASC")
			{
				// Index 0 is Ascending and 1 is Descending, as listed in the direction combos.
				comboFirstOrder.SelectedIndex = 0;
			}
			else if (sItem == "DESC")
			{
				// DESC selects the second entry, Descending.
				comboFirstOrder.SelectedIndex = 1;
            }
            else if (sItem == "CUSTOM")
            {
                // Index 2 exists only after AddOrRemoveCustomOrderOption has appended "Custom" for
                // a supported first column.
                comboFirstOrder.SelectedIndex = 2;
            }

			// Second order
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortOrder");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			if (sItem == "ASC")
			{
				// The second direction uses the same ASC, DESC and CUSTOM mapping.
				comboSecOrder.SelectedIndex = 0;
			}
			else if (sItem == "DESC")
			{
				comboSecOrder.SelectedIndex = 1;
            }
            else if (sItem == "CUSTOM")
            {
                comboSecOrder.SelectedIndex = 2;
            }
            
			// Third order
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortOrder");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			if (sItem == "ASC")
			{
				// The third direction follows the same mapping.
				comboThirdOrder.SelectedIndex = 0;
			}
			else if (sItem == "DESC")
			{
				comboThirdOrder.SelectedIndex = 1;
            }
            else if (sItem == "CUSTOM")
            {
                comboThirdOrder.SelectedIndex = 2;
            }

			// Segregate with
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregateWith");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);
			
			comboSegregateWith.Properties.Items.Clear();
			configList   = myMainForm.MmDataManager.MmConfigManager.GetOptionConfigValue(sToken);
			foreach (string config in configList)
			{
				// Unlike the sort lists, the segregation entries are shown exactly as stored in
				// config, with no caption lookup.
				sCaption = config;
				comboSegregateWith.Properties.Items.Add(sCaption);
			}
            // The segregation choice is set by text, so it must match one of the config option
            // strings exactly.
            comboSegregateWith.Text = sItem;

            // Display segregated item on first line only
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregatedItemOnFirstLineOnly");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

            // Only the exact lowercase string "true" ticks the box. Any other value, including
            // "True", leaves it clear.
            if (sItem == "true")
            {
                checkSegregatedDisplayOnFirstLine.Checked = true;
            }
            else
            {
                checkSegregatedDisplayOnFirstLine.Checked = false;
            }

            // Attach diagram option (default = manual)
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

            // Config holds the choice as text. An unknown or missing value falls back to manual
            // placement.
            switch (sItem)
            {
                case "Manual placement":
                    radioGroup_AttachDiagram.SelectedIndex = 0;
                    break;
                case "First instance":
                    radioGroup_AttachDiagram.SelectedIndex = 1;
                    break;
                case "Every instance":
                    radioGroup_AttachDiagram.SelectedIndex = 2;
                    break;
                default:
                    radioGroup_AttachDiagram.SelectedIndex = 0;
                    break;
            }

			// First instance
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/FirstInstance");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);
            
			// The value is assigned as an edit value, not an index, so it shows correctly only
			// when it matches one of the scope captions filled for this country.
			comboBoxFirstInstanceOptions.EditValue = sItem;

            // Every instance
			sToken  = myMainForm.MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/EveryInstance");
			sAttrib = "UserVal";
			sItem   = myMainForm.MmDataManager.MmConfigManager.GetAttribConfigValue(sToken, sAttrib);

			// Same rule for the every-instance scope.
			comboBoxEveryInstanceOptions.EditValue = sItem;

            // The schedule format string overrides the config values set above.
            // PopulateSortAndOrderList relies on this order, so the format wins over config.
            ExtractValuesFromScheduleFormat();

            // States are updated after the format values are applied, so lower levels and
            // directions match the final selections.
            UpdateControlStates();
            EnableDisableAttachDiagramOptions();
		}

        /// <summary>
        /// Enable/disable diagram attach options accordingly
        /// </summary>
        private void EnableDisableAttachDiagramOptions()
        {
            // The scope combos keep their values while disabled. Only the one matching the chosen
            // radio button takes effect on OK.
            switch (radioGroup_AttachDiagram.SelectedIndex)
            {
                case 0:     // Manual placement
                    // Manual placement needs no scope, so both scope combos are disabled.
                    comboBoxFirstInstanceOptions.Enabled  = false;
                    comboBoxEveryInstanceOptions.Enabled = false;
                    break;
                case 1:     // Apply to first instance
                    comboBoxFirstInstanceOptions.Enabled = true;
                    // When first-instance placement is chosen with no option selected, the first
                    // entry, "Every shape", is used.
                    if (comboBoxFirstInstanceOptions.SelectedIndex < 0)
                    {
                        comboBoxFirstInstanceOptions.SelectedIndex = 0;
                    }
                    comboBoxEveryInstanceOptions.Enabled = false;
                    break;
                case 2:     // Apply to every instance
                    comboBoxFirstInstanceOptions.Enabled  = false;
                    // Only the every-instance scope is active for this choice.
                    comboBoxEveryInstanceOptions.Enabled = true;
                    if (comboBoxEveryInstanceOptions.SelectedIndex < 0)
                    {
                        comboBoxEveryInstanceOptions.SelectedIndex = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Extract the different preset format options from the schedule format
        /// string.
        /// </summary>
        private void ExtractValuesFromScheduleFormat()
        {
            // These locals are filled by ref from the format string. Each sort level's parse
            // returns a column, its order and the direction caption.
            string sSortCol = string.Empty;
            string sSortOrd = string.Empty;
            string sSort2nd = string.Empty;

            // First sort criteria.
            if (MaterialDataManager.GetFormatFirstSort(m_sScheduleFormat, ref sSortCol, ref sSortOrd, ref sSort2nd))
            {
                // The levels are set first to third, because each change fires
                // UpdateControlStates, which rebuilds the lower lists from the level above. When
                // the parse returns true the column is a data column name mapped to its caption.
                // Otherwise the value is looked up as a caption as given.
                comboFirstSort.SelectedIndex = this.comboFirstSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sSortCol));
            }
            else
            {
                // Here the parsed value is used directly as a caption. If it does not match, the
                // index becomes -1.
                comboFirstSort.SelectedIndex = this.comboFirstSort.Properties.Items.IndexOf(sSortCol);
            }

            // The direction is matched by its caption text. An unmatched text gives -1, and the
            // next UpdateControlStates pass then defaults it to Ascending.
            comboFirstOrder.SelectedIndex = this.comboFirstOrder.Properties.Items.IndexOf(sSort2nd);

            // Second sort criteria.
            string sSecSort      = string.Empty;
            string sSecSortOrder = string.Empty;
            string sSec2nd       = string.Empty;

            if (MaterialDataManager.GetFormatSecondSort(m_sScheduleFormat, ref sSecSort, ref sSecSortOrder, ref sSec2nd))
            {
                // The second level is matched against its list after that list was rebuilt by the
                // first level's change, so the column chosen above is no longer offered.
                comboSecSort.SelectedIndex = this.comboSecSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sSecSort));
            }
            else
            {
                comboSecSort.SelectedIndex = this.comboSecSort.Properties.Items.IndexOf(sSecSort);
            }
            // The second direction is matched by caption text.
            comboSecOrder.SelectedIndex = this.comboSecOrder.Properties.Items.IndexOf(sSec2nd);

            // Third sort criteria.
            string sThSort      = string.Empty;
            string sThSortOrder = string.Empty;
            string sTh2nd       = string.Empty;
            
            if (MaterialDataManager.GetFormatThirdSort(m_sScheduleFormat, ref sThSort, ref sThSortOrder, ref sTh2nd))
            {
                // The third level uses the same caption rule against its rebuilt list.
                comboThirdSort.SelectedIndex = this.comboThirdSort.Properties.Items.IndexOf(myMainForm.MmDataManager.GetCaptionForGivenDataColumnName(sThSort));
            }
            else
            {
                comboThirdSort.SelectedIndex = this.comboThirdSort.Properties.Items.IndexOf(sThSort);
            }
            // The third direction is matched by caption text.
            comboThirdOrder.SelectedIndex = this.comboThirdOrder.Properties.Items.IndexOf(sTh2nd);

            // Attach diagram option.
            bool        bAttachDiagramForFirstInstance  = false;
            int         iAttachDiagramOption            = 0;

            // The option is a number read from the format string and cast to the enum. A value
            // outside the listed cases leaves the radio group as config set it.
            MaterialDataManager.GetFormatAttachDiagramOption(m_sScheduleFormat, ref bAttachDiagramForFirstInstance, ref iAttachDiagramOption);

            // Each first-instance or every-instance case selects the radio button and the scope
            // entry together. Index 0 is "Every shape" and index 1 is the special or 99-shape
            // entry.
            switch ((EAttachDiagramOption)iAttachDiagramOption)
            {
                case EAttachDiagramOption.eManualPlacementOnly:
                    radioGroup_AttachDiagram.SelectedIndex = 0;
                    break;
                case EAttachDiagramOption.eApplyToFirstInstance_AllShape:
                    radioGroup_AttachDiagram.SelectedIndex = 1;
                    this.comboBoxFirstInstanceOptions.SelectedIndex = 0;
                    break;
                case EAttachDiagramOption.eApplyToFirstInstance_99Shape:
                    radioGroup_AttachDiagram.SelectedIndex = 1;
                    this.comboBoxFirstInstanceOptions.SelectedIndex = 1;
                    break;
                case EAttachDiagramOption.eApplyToEveryInstance_AllShape:
                    radioGroup_AttachDiagram.SelectedIndex = 2;
                    this.comboBoxEveryInstanceOptions.SelectedIndex = 0;
                    break;
                case EAttachDiagramOption.eApplyToEveryInstance_99Shape:
                    radioGroup_AttachDiagram.SelectedIndex = 2;
                    this.comboBoxEveryInstanceOptions.SelectedIndex = 1;
                    break;
            }

            bool    b2ndSort            = false;
            string  sBreakFieldComboPos = string.Empty;
            string  sSortCol2nd         = string.Empty;

            // Only the segregation caption sSortCol2nd is used here. The other two values that
            // come back are ignored by this dialog.
            MaterialDataManager.GetFormatSegregateWith(m_sScheduleFormat, ref b2ndSort, ref sBreakFieldComboPos, ref sSortCol2nd);

            // An unmatched caption leaves the segregation combo with nothing selected.
            this.comboSegregateWith.SelectedIndex = this.comboSegregateWith.Properties.Items.IndexOf(sSortCol2nd);

            bool bDisplayFirstLineOnly = false;
            // The flag from the format replaces the config value set earlier.
            MaterialDataManager.GetFormatDisplayFirstLine(m_sScheduleFormat, ref bDisplayFirstLineOnly);
            this.checkSegregatedDisplayOnFirstLine.Checked = bDisplayFirstLineOnly;
        }

        /// <summary>
        /// iSortOrder 1, 2 or 3 picks the level to check. Any other value keeps the selection
        /// "None" and falls into the "None" branch, which then changes nothing for that level.
        /// </summary>
        public void EnableDisableFields(int iSortOrder)
        {
            string selection = "None";
            // The selected caption decides whether this level is cleared or opened up.
            if (iSortOrder == 1)
                selection = comboFirstSort.SelectedItem.ToString();
            if (iSortOrder == 2)
                selection = comboSecSort.SelectedItem.ToString();
            if (iSortOrder == 3)
                selection = comboThirdSort.SelectedItem.ToString();
            if (selection.Equals("None"))
            {
                if (iSortOrder == 1)
                {
					// The loop finds the index of the "None" entry in the second list. If several
					// match, the last wins. If none matches, index 0 is used.
					int		index           = 0;
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection col = this.comboSecSort.Properties.Items;

                    for (int i = 0; i < col.Count; i++)
                    {
                        if (col[i].ToString() == "None") 
							index = i;
                    }

					this.comboSecSort.SelectedIndex = index;

                    // With no first column, every lower level and direction is locked, because the
                    // lower levels depend on the level above.
                    this.comboFirstOrder.Enabled    = false;
					this.comboSecSort.Enabled       = false;
					this.comboSecOrder.Enabled      = false;

                    int thirdIndex = 0;
                    // The third list is searched for "None" the same way, and that entry is
                    // selected.
                    col = this.comboThirdSort.Properties.Items;
                    for (int i = 0; i < col.Count; i++)
                    {
                        if (col[i].ToString() == "None") thirdIndex = i;
                    }
                    this.comboThirdSort.SelectedIndex = thirdIndex;

					this.comboThirdSort.Enabled     = false;
					this.comboThirdOrder.Enabled    = false;
					this.comboSegregateWith.Enabled = false;
                    // The segregate combo is forced to index 2 along with the disabled sort
                    // levels.
                    this.comboSegregateWith.SelectedIndex = 2;
                }
				else if (iSortOrder == 2)
				{
					// Clearing the second level locks its direction and resets and locks the third
					// level.
					comboSecOrder.Enabled = false;

					int		index   = 0;
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection col = this.comboThirdSort.Properties.Items;

                    for (int i = 0; i < col.Count; i++)
                    {
                        if (col[i].ToString() == "None") 
							index = i;
                    }

					this.comboThirdSort.SelectedIndex = index;

					this.comboThirdSort.Enabled          = false;
					this.comboThirdOrder.Enabled         = false;
				}
				else if (iSortOrder == 3)
				{
					// Clearing the third level affects only its own direction.
					this.comboThirdOrder.Enabled = false;
				}
            }
			else
			{
				if (iSortOrder == 1)
				{
					// A real first column opens its direction and the second level. Lower levels
					// open only when their own parent is set.
					this.comboFirstOrder.Enabled = true;
					this.comboSecSort.Enabled    = true;

					this.comboSegregateWith.Enabled = true;

					// doSegregate is only ever set to true here, never cleared.
					if (this.comboSegregateWith.Text.CompareTo("None") != 0)
					{
						this.doSegregate = true;
					}
				}
				else if (iSortOrder == 2)
				{
					// A real second column opens its direction and the third level.
					this.comboSecOrder.Enabled   = true;
					this.comboThirdSort.Enabled  = true;
				}
				else if (iSortOrder == 3)
				{
					// A real third column opens only its direction.
					this.comboThirdOrder.Enabled = true;
				}
			}

			// "None" segregation disables and clears "display first line only", so it is never
			// passed on without segregation.
			if (comboSegregateWith.Text.CompareTo("None") == 0)
			{
				checkSegregatedDisplayOnFirstLine.Enabled   = false;
				checkSegregatedDisplayOnFirstLine.Checked   = false;
			}
			else
			{
				checkSegregatedDisplayOnFirstLine.Enabled = true;
			}
        }

        /// <summary>
        /// First sort item gets selected
        /// </summary>
        private void comboFirstSort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Custom must be added to or removed from the direction list before the states are
            // updated. Otherwise Update could keep a "Custom" selection on a column that does not
            // support it.
            AddOrRemoveCustomOrderOption(this.comboFirstSort, this.comboFirstOrder);

            // The cascade through all three levels runs after the Custom entry is adjusted.
            UpdateControlStates();
        }

        /// <summary>
        /// Second sort item gets selected
        /// </summary>
        private void comboSecSort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A change to the second column can change what the third list offers, so the full
            // cascade is run again.
            UpdateControlStates();
        }

        /// <summary>
        /// Third sort item gets selected
        /// </summary>
        private void comboThirdSort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The third level has no child. The cascade still runs so its direction enablement is
            // updated.
            UpdateControlStates();
        }

        /// <summary>
        /// Cancel clicked
        /// </summary>
        private void CancelBtn_Click(object sender, System.EventArgs e)
        {
            // The form closes without copying anything to MainForm. FormatSchedule_FormClosing
            // still saves the dialog settings.
            Close();
        }


        /// <summary>
        /// Help clicked
        /// </summary>
        private void HelpBtn_Clicked(object sender, System.EventArgs e)
        {
            string sAppPath = null;
            // The help file is found from the application path supplied by the data manager.
            myMainForm.MmDataManager.GetApplicationPath(ref sAppPath);
            Help.SetInstalledPath(sAppPath);
            // Opens the help topic for this dialog, with the dialog's window as the owner.
            Help.ShowHelp(this.Handle, "MM_Format_Schedule");
        }


        /// <summary>
        /// This routine when the user clicks on the ok command button.
        /// Retrieves prompted schedule formatting options of the sorting
        /// of items (barmarks, structures, release member, etc), the format
        /// for the sorting order (ascending/descending), and then reads them
        /// and applies the changes already specified by the user in the
        /// FormatScheduleForm to the appropriate MaterialManager variables
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
			// sortOrder is rebuilt from scratch on every OK, so earlier runs leave nothing behind.
			sortOrder = "";

            string sDataColumn = "";

			// Index 0..2 match the first, second and third sort. The defaults ("ASC", "None") hold
			// for any slot that is not set below.
			string[] sSortOrder = new string[3];
            // sDBSort holds the data column for each level. sSortOrder holds its direction and is
            // turned into the " A" or " D" suffix later.
            string[] sDBSort    = new string[3];

            // Defaults: every direction "ASC" and every column "None".
            for (int index = 0; index<3; index++)
            {
                sSortOrder[index] = "ASC";
                sDBSort[index] = "None";
            }

            // A local copy of the owning form, used for every value written back below.
            MainForm myForm = this.myMainForm;
            // The constructor leaves myMainForm unset when it is given null. In that case OK does
            // nothing, but the OK button's DialogResult still closes the dialog.
            if (myForm == null)
            {
                return;
            }

            //--------- First sort section --------------------
            string sFirstSortCaption = this.comboFirstSort.SelectedItem != null ? this.comboFirstSort.SelectedItem.ToString() : "None";
            // The caption is mapped back to its data column. Example: "Bar Size" could map to
            // "BarSize", which is rewritten later.
            sDataColumn = MaterialDataManager.GetDataColumnNameForGivenCaption(sFirstSortCaption);
            sDBSort[0]  = sDataColumn;
            sortOrder += sDataColumn;

            // "None" adds the bare column name with no direction, so the slot reads just "None".
            if (sFirstSortCaption.Equals("None") == false)
            {
                this.bIsSortOrderSet = true;

                sortOrder   += " ";
                // A direction index of -1 matches no branch. The slot then ends with a bare space,
                // and sSortOrder[0] stays "ASC".
                int SortIndex = this.comboFirstOrder.SelectedIndex;
                if (SortIndex == 0)
                {
                    sortOrder += "ASC";
                    sSortOrder[0] = "ASC";
                }
                else if (SortIndex == 1)
                {
                    sortOrder += "DESC";
                    sSortOrder[0] = "DESC";
                }
                else if (SortIndex == 2)
                {
                    sortOrder += "CUSTOM";
                    sSortOrder[0] = string.Empty;
                    
                    // For a custom order the data-layer sort goes to the id column, and sSortOrder
                    // is left empty so no " A" or " D" suffix is added later.
                    if (sDBSort[0] == "MemberTitle")
                    {
                        sDBSort[0] = "MemberSortId";
                    }
                    else if (sDBSort[0] == "ReleaseNumber")
                    {
                        sDBSort[0] = "ReleaseSortId";
                    }
                }

                // formattedSortOrder is copied only when a column other than "None" is chosen. So
                // with every sort set to "None" it keeps the value it had before, which is empty
                // on a new dialog.
                this.formattedSortOrder = this.sortOrder;
            }


			// The comma is added even when the column is "None", so sortOrder always holds three
			// comma-separated slots. Example: "Barmark ASC,None,None".
			sortOrder += ",";


			//--------- Second sort section -------------------
            string sSecondSortCaption = this.comboSecSort.SelectedItem.ToString();
            // The second level follows the same steps as the first and writes into slot 1.
            sDataColumn = MaterialDataManager.GetDataColumnNameForGivenCaption(sSecondSortCaption);
            sDBSort[1]  = sDataColumn;
            sortOrder  += sDataColumn;

			// Only a real column adds a direction and copies the text into formattedSortOrder.
			if (sSecondSortCaption.Equals("None") == false)
			{
				this.bIsSortOrderSet = true;

				sortOrder += " ";
                // Index 0 is Ascending, 1 is Descending and 2 is Custom, in the order
                // AddOrRemoveCustomOrderOption builds the list.
                int SortIndex = this.comboSecOrder.SelectedIndex;
				if (SortIndex == 0)
				{
					sortOrder += "ASC";
					sSortOrder[1] = "ASC";
				}
				else if (SortIndex == 1)
				{
					sortOrder += "DESC";
					sSortOrder[1] = "DESC";
				}
				else if (SortIndex == 2)
				{
					sortOrder += "CUSTOM";
					// As for the first level, Custom leaves no direction suffix for the data
					// layer.
					sSortOrder[1] = string.Empty;

					if (sDBSort[1] == "MemberTitle")
					{
						sDBSort[1] = "MemberSortId";
					}
					else if (sDBSort[1] == "ReleaseNumber")
					{
						sDBSort[1] = "ReleaseSortId";
					}
				}

                // formattedSortOrder now includes the first two slots.
                this.formattedSortOrder = this.sortOrder;
            }


            // The second comma completes the three-slot layout.
            sortOrder += ",";


			//--------- Third sort section -------------------
            string sThirdSortCaption = this.comboThirdSort.SelectedItem.ToString();
            // The third level writes into slot 2 in the same way.
            sDataColumn = MaterialDataManager.GetDataColumnNameForGivenCaption(sThirdSortCaption);
			sDBSort[2]  = sDataColumn;
			sortOrder  += sDataColumn;
            
			if (sThirdSortCaption.Equals("None") == false)
			{
				this.bIsSortOrderSet = true;

				sortOrder += " ";
                // The third direction uses the same index mapping.
                int SortIndex = this.comboThirdOrder.SelectedIndex;
				if (SortIndex == 0)
				{
					sortOrder += "ASC";
					sSortOrder[2] = "ASC";
				}
				else if (SortIndex == 1)
				{
					sortOrder += "DESC";
					sSortOrder[2] = "DESC";
				}
				else if (SortIndex == 2)
				{
					sortOrder += "CUSTOM";
					sSortOrder[2] = string.Empty;

					if (sDBSort[1] == "MemberTitle")
					{
						sDBSort[1] = "MemberSortId";
					}
					else if (sDBSort[1] == "ReleaseNumber")
					{
						sDBSort[1] = "ReleaseSortId";
					}
				}

                // This copies the full text, with all three levels, once the third level is set.
                this.formattedSortOrder = this.sortOrder;
            }


            // Make sure the bar size and bar mark ordering are right
            string fSortOrder = this.formattedSortOrder;
            // Rewrites the user-facing column names into the data columns the schedule query sorts
            // on. Example: "Barmark ASC,BarSize DESC," becomes "Prefix ASC,BarmarkSort ASC,Suffix
            // ASC,Diameter DESC,". Each Replace changes every match, but only one direction of
            // Barmark or TypeSize is expanded per pass.
            if (fSortOrder.IndexOf("BarSize") >= 0)
            {
                // Every BarSize in the string is renamed, whatever its direction.
                fSortOrder = fSortOrder.Replace("BarSize", "Diameter");
            }
            if (fSortOrder.IndexOf("Barmark ASC") >= 0) 
            {
                // Only one direction of Barmark is expanded in a pass. So if one level is "Barmark
                // ASC" and another "Barmark DESC", the DESC one stays as written.
                fSortOrder = fSortOrder.Replace("Barmark ASC", "Prefix ASC,BarmarkSort ASC,Suffix ASC");
            }
            else if (fSortOrder.IndexOf("Barmark DESC") >= 0) 
            {
                fSortOrder = fSortOrder.Replace("Barmark DESC", "Prefix DESC,BarmarkSort DESC,Suffix DESC");
            }
            // ShapeCodeDisplay is tested first because it contains ShapeCode; replacing ShapeCode
            // first would give "ShapeCodeSortDisplay".
            if (fSortOrder.IndexOf("ShapeCodeDisplay") >= 0)
            {
                // Example: "ShapeCodeDisplay DESC" becomes "ShapeCodeSort DESC".
                fSortOrder = fSortOrder.Replace("ShapeCodeDisplay", "ShapeCodeSort");
            }
            else if (fSortOrder.IndexOf("ShapeCode") >= 0)
            {
                fSortOrder = fSortOrder.Replace("ShapeCode", "ShapeCodeSort");
            }
            if (fSortOrder.IndexOf("TypeSize ASC") >= 0)
            {
                // Type and size are split so the query sorts by type first and then diameter.
                // Example: "TypeSize ASC" becomes "Type ASC,Diameter ASC".
                fSortOrder = fSortOrder.Replace("TypeSize ASC", "Type ASC,Diameter ASC");
            }
            else if (fSortOrder.IndexOf("TypeSize DESC") >= 0)
            {
                fSortOrder = fSortOrder.Replace("TypeSize DESC", "Type DESC,Diameter DESC");
            }

            // A custom order on members or releases becomes an ascending sort on the stored sort
            // id, so the order chosen in the arrange dialog decides the row order.
            if (fSortOrder.IndexOf("MemberTitle CUSTOM") >= 0) 
            {
                // Example: "MemberTitle CUSTOM,None,None" becomes "MemberSortId ASC,None,None".
                fSortOrder = fSortOrder.Replace("MemberTitle CUSTOM", "MemberSortId ASC");
            }

            if (fSortOrder.IndexOf("ReleaseNumber CUSTOM") >= 0)
            {
                fSortOrder = fSortOrder.Replace("ReleaseNumber CUSTOM", "ReleaseSortId ASC");
            }

            // Only the rewritten text is kept, so FormattedSortOrder then holds data-column names.
            this.formattedSortOrder = fSortOrder;

            // MainForm receives the rewritten order, not the raw sortOrder.
            myForm.FormattedSortOrder = this.formattedSortOrder;

            // Does the user want to combine same barmark lines?
            myForm.IsCombineSameBarMark = this.checkEdit_CombineSameBarMark.Checked;

            // Does the user want to include diagram for 99 shape codes?
            myForm.IsIncludeDiagramFor99    = this.checkEdit_IncludeDiagramFor99.Checked;
            // Both these check boxes are hidden. Their Checked values are passed on as they stand.
            myForm.IsIncludeDiagramForStd   = this.checkEdit_IncludeDiagramForStd.Checked;
            myForm.IsIncludePageBreak       = this.checkEdit_IncludePageBreak.Checked;

            // The raw caption is passed on. The format string uses the mapped token computed
            // further down.
            myForm.SegregateWith            = this.comboSegregateWith.Text;
            myForm.DisplaySegregatedItemOnFirstLine = this.checkSegregatedDisplayOnFirstLine.Checked;

            // Segregation, page breaks and their direction always follow the first sort column
            // only.
            myForm.SegregatedColumnName     = sDBSort[0];

            // These values are copied before the loop below, so MainForm gets "ASC", "DESC" or
            // empty, not the short suffix.
            myForm.IncludePageBreakFor      = sDBSort[0];
			myForm.sSortOrderForPageBreak   = sSortOrder[0];

            // Change representations of 'ASC' and 'DESC' to be used for the
            // data connection where 'A' = Ascending and 'D' = Descending.
            for (int counter = 0; counter < 3; ++counter)
            {
                // Example: sDBSort "Diameter" with "DESC" becomes the argument "Diameter D". A
                // "None" column gives just "None". A custom level keeps its empty direction and
                // passes the sort-id column alone.
                if (sDBSort[counter] == "None")
                {
                    sSortOrder[counter] = "";
                }
                else if (sSortOrder[counter] == "ASC")
                {
                    sSortOrder[counter] = " A";
                }
                else if (sSortOrder[counter] == "DESC")
                {
                    sSortOrder[counter] = " D";
                }
            }

            // An empty first column is stored as "None" for the page-break setting.
            if (string.IsNullOrEmpty(myForm.IncludePageBreakFor))
            {
                // This also covers a mapping that returned null or empty for the first caption.
                myForm.IncludePageBreakFor = "None";
            }
            
            // With no radio button selected (-1), no case runs and MainForm keeps its earlier
            // AttachDiagramOption.
            switch (this.radioGroup_AttachDiagram.SelectedIndex)
            {
                case 0:
                    myForm.AttachDiagramOption = EAttachDiagramOption.eManualPlacementOnly;
                    break;
                case 1:
                    // Any scope index other than 0, including -1, is taken as the 99 or special
                    // shape choice.
                    if (this.comboBoxFirstInstanceOptions.SelectedIndex == 0)
                    {
                        myForm.AttachDiagramOption = EAttachDiagramOption.eApplyToFirstInstance_AllShape;
                    }
                    else
                    {
                        myForm.AttachDiagramOption = EAttachDiagramOption.eApplyToFirstInstance_99Shape;
                    }
                    break;
                case 2:
                    // The every-instance scope uses the same rule: index 0 means all shapes.
                    if (this.comboBoxEveryInstanceOptions.SelectedIndex == 0)
                    {
                        myForm.AttachDiagramOption = EAttachDiagramOption.eApplyToEveryInstance_AllShape;
                    }
                    else
                    {
                        myForm.AttachDiagramOption = EAttachDiagramOption.eApplyToEveryInstance_99Shape;
                    }
                    break;
            }

            // The format string stores the first-line-only flag as "Y" or "N".
            string sIncludeBreakL0  = this.checkSegregatedDisplayOnFirstLine.Checked ? "Y" : "N";

            // The captions shown in the combo are mapped to the tokens used in the format string.
            // Any caption not listed here falls back to "None".
            string sBreakFieldComboPos = "None";
            // Example: the caption "Page break" becomes the token "Pagebreak".
            switch (comboSegregateWith.Text)
            {
                case "Blank line" :
                    sBreakFieldComboPos = "Blankline";
                    break;
                case "Page break" :
                    sBreakFieldComboPos = "Pagebreak";
                    break;
                case "None" :
                    sBreakFieldComboPos = "None";
                    break;
            }

            // doSegregate, doSort, doAttach and doDisplayFirstLine are passed by ref, so this call
            // may change them. doSort is read right after it.
            MaterialDataManager.ReplaceFormatPresetOptions(ref m_sScheduleFormat, ref doSegregate, ref doSort, ref doAttach, ref doDisplayFirstLine,
                                                           sDBSort[0] + sSortOrder[0],
                                                           sDBSort[1] + sSortOrder[1],
                                                           sDBSort[2] + sSortOrder[2],
                                                           myForm.AttachDiagramOption,
                                                           sBreakFieldComboPos, sIncludeBreakL0);            

            // The custom id order is written only when doSort is true. doSort is set when the
            // arrange dialog returns OK, and it may also be set by the call above.
            if (this.doSort == true)
            {
                // A null array from an arrangement never opened is passed on as is. What the data
                // manager does with it is up to that method.
                myForm.MmDataManager.SetCustomOrderIdsForMemberTitles(this.arrangedMembers);
                myForm.MmDataManager.SetCustomOrderIdsForReleaseNumbers(this.arrangedReleases);
            }            

            // Closing runs FormatSchedule_FormClosing. The OK button's DialogResult gives the
            // caller DialogResult.OK.
            this.Close();
        }

        
        /// <summary>
        /// Get the field name of the field for the given
        /// caption in the main grid control.
        /// </summary>
        /// <param name="sCaption"></param>
        /// <returns></returns>
        private string GetFieldNameGivenCaption(string sCaption)
        {
            // The search is an exact, case-sensitive caption match over the schedule grid's
            // columns.
            string sFieldName   = "";
            MainForm myForm     = this.myMainForm;

            
            // The first column with a non-blank caption equal to sCaption wins. If none matches,
            // an empty string is returned.
            for (int nIndex = 0; nIndex < myForm.GridViewSchedulePage.Columns.Count; ++nIndex)
            {
                DevExpress.XtraGrid.Columns.GridColumn gc = myForm.GridViewSchedulePage.Columns[nIndex];

                // Columns with blank or whitespace-only captions are skipped, so a blank caption
                // never matches.
                if (string.IsNullOrEmpty(gc.Caption.Trim()))
                {
                    continue;
                }

                if (sCaption != gc.Caption)
                {
                    continue;
                }

                // The first matching column's field name is returned and the search stops.
                sFieldName = gc.FieldName;
                break;

                
            }

            return sFieldName;
        }

        private void comboSegregateWith_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When the segregate text is empty, "display first line only" is cleared. It stays
            // enabled only while the first sort direction is enabled.
            if (comboSegregateWith.Text.CompareTo("") == 0)
            {
                checkSegregatedDisplayOnFirstLine.Checked   = false;
                // The check box stays usable only while the first sort direction is enabled, that
                // is, while a first column is chosen.
                checkSegregatedDisplayOnFirstLine.Enabled   = comboFirstOrder.Enabled;
            }
            else
            {
                // Any non-empty segregation text, "None" included, enables the check box here.
                // EnableDisableFields applies the stricter "None" rule.
                checkSegregatedDisplayOnFirstLine.Enabled = true;
            }
        }

        // Handle the attach diagram radio group on selected index change.
        private void radioGroup_AttachDiagram_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each radio change refreshes which scope combo is active and gives it a default if it
            // has no selection.
            EnableDisableAttachDiagramOptions();
        }

        // Update the controls, enabling or disabling fields where needed.
        private void UpdateControlStates()
        {
            // Any exception during the update is swallowed, which leaves the controls in whatever
            // partial state they reached.
            try
            {
                // Levels are updated top to bottom, because each one rebuilds its list from the
                // one above. Setting SelectedIndex here fires the SelectedIndexChanged handlers,
                // which call back into this method.
                this.Update(this.comboFirstSort, this.comboFirstOrder, null);
                // The second level depends on the first, and the third on the second, so the calls
                // must stay in this order.
                this.Update(this.comboSecSort, this.comboSecOrder, this.comboFirstSort);
                this.Update(this.comboThirdSort, this.comboThirdOrder, this.comboSecSort);
            }
            catch
            {
            }
        }

        // Update the combo boxes.
        private void Update(DevExpress.XtraEditors.ComboBoxEdit columnsCombo, DevExpress.XtraEditors.ComboBoxEdit sortDirectionCombo, DevExpress.XtraEditors.ComboBoxEdit prevColumnsCombo)
        {
            // Errors are also swallowed for each level, so a failure in one call does not stop the
            // next one in UpdateControlStates.
            try
            {
                if (prevColumnsCombo != null)
                {
                    // A sort level is enabled only when the level above has a real column chosen.
                    // Index 0 is the blank/"None" entry.
                    columnsCombo.Enabled = prevColumnsCombo.SelectedIndex > 0;
                }

                if (!columnsCombo.Enabled)
                {
                    // A disabled level is reset to its first entry, so a lower level cannot keep a
                    // column once the level above is cleared.
                    columnsCombo.SelectedIndex = 0;
                }

                // A direction is usable only when its level is enabled and has a real column,
                // index above 0.
                sortDirectionCombo.Enabled = columnsCombo.Enabled && columnsCombo.SelectedIndex > 0;

                // With no column chosen the direction is cleared. With a column chosen but no
                // direction yet, it defaults to the first entry, Ascending.
                if (columnsCombo.SelectedIndex < 1)
                {
                    sortDirectionCombo.SelectedIndex = -1;
                }
                else if (sortDirectionCombo.SelectedIndex < 0)
                {
                    sortDirectionCombo.SelectedIndex = 0;
                }

                if (columnsCombo == this.comboFirstSort)
                {
                    // Segregation applies to the first column only, so it is enabled and disabled
                    // together with the first direction.
                    this.comboSegregateWith.Enabled = this.comboFirstOrder.Enabled;

                    if (this.comboFirstSort.SelectedIndex < 1)
                    {
                        // Without a first column the segregation choice is cleared.
                        this.comboSegregateWith.SelectedIndex = -1;
                    }
                    else if (this.comboSegregateWith.SelectedIndex < 0)
                    {
                        // Index 2 is taken to be the "None" entry of the segregate list, which is
                        // filled from config in PopulateSortAndOrderList.
                        this.comboSegregateWith.SelectedIndex = 2;  // none
                    }
                }

                if (prevColumnsCombo != null)
                {
                    // The current caption is saved before the list is cleared, so the same column
                    // can be selected again after the rebuild.
                    string selectedItem = "None";

                    if (columnsCombo.SelectedIndex >= 0)
                    {
                        // The caption is read by index because clearing the items below would lose
                        // the selection.
                        selectedItem = columnsCombo.Properties.Items[columnsCombo.SelectedIndex].ToString();
                    }

                    // The list is rebuilt from the level above, leaving out the column picked
                    // there, so the same column cannot be chosen twice in a row. Example: previous
                    // items [None, Barmark, Size] with Barmark picked gives [None, Size].
                    columnsCombo.Properties.Items.Clear();

                    for (int i = 0; i < prevColumnsCombo.Properties.Items.Count; ++i)
                    {
                        // Entry 0 is always kept, even when the level above has index 0 selected,
                        // so every level keeps a top entry.
                        if (i == 0 || i != prevColumnsCombo.SelectedIndex) // Keep a blank item at the top, and don't include the selection in the other combo boxes
                        {
                            columnsCombo.Properties.Items.Add(prevColumnsCombo.Properties.Items[i]);
                        }
                    }

                    // If the earlier choice is no longer in the list, or was the first entry, the
                    // selection falls back to index 0.
                    int index = columnsCombo.Properties.Items.IndexOf(selectedItem);
                    // Example: previous [None, Barmark, Size, Member] with Size chosen gives this
                    // level [None, Barmark, Member]. A saved "Member" is found at 2 and kept,
                    // while a saved "Size" is gone and falls back to 0.
                    columnsCombo.SelectedIndex = index > 0 ? index : 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function decides whether the arrange items button is enabled or not
        /// based on whether a custom order is chosen for a column that supports it.
        /// </summary>
        private void EnableOrDisableArrangeButtons()
        {
            // The button is enabled when any of the three levels pairs a supported column with
            // Custom. It is re-checked only when the first direction changes.
            if ((this.comboFirstSort.Text == "Member" && this.comboFirstOrder.Text == "Custom")
                || (this.comboSecSort.Text == "Member" && this.comboSecOrder.Text == "Custom")
                || (this.comboThirdSort.Text == "Member" && this.comboThirdOrder.Text == "Custom")
            )
            {
                // Members are arranged in the arrange dialog. Its click handler only acts when the
                // first column is Member or Release Number.
                this.buttonArrangeItems.Enabled = true;
            }
            else if ((this.comboFirstSort.Text == "Release Number" && this.comboFirstOrder.Text == "Custom")
                || (this.comboSecSort.Text == "Release Number" && this.comboSecOrder.Text == "Custom")
                || (this.comboThirdSort.Text == "Release Number" && this.comboThirdOrder.Text == "Custom")
            )
            {
                // Release numbers with a custom direction also enable the button.
                this.buttonArrangeItems.Enabled = true;
            }
            else if ((this.comboFirstSort.Text == "BidItem" && this.comboFirstOrder.Text == "Custom")
                || (this.comboSecSort.Text == "BidItem" && this.comboSecOrder.Text == "Custom")
                || (this.comboThirdSort.Text == "BidItem" && this.comboThirdOrder.Text == "Custom")
           )
            {
                this.buttonArrangeItems.Enabled = true;
            }
            else if ((this.comboFirstSort.Text == "BidStructure" && this.comboFirstOrder.Text == "Custom")
                || (this.comboSecSort.Text == "BidStructure" && this.comboSecOrder.Text == "Custom")
                || (this.comboThirdSort.Text == "BidStructure" && this.comboThirdOrder.Text == "Custom")
           )
            {
                this.buttonArrangeItems.Enabled = true;
            }
            else
            {
                // With no supported column set to Custom, the button stays disabled, so the
                // arrange dialog cannot be opened.
                this.buttonArrangeItems.Enabled = false;
            }
        }

        /// <summary>
        /// Only the first level's direction list is passed in by the shown code, so only the first
        /// level gains or loses "Custom" automatically.
        /// </summary>
        private static void AddOrRemoveCustomOrderOption(DevExpress.XtraEditors.ComboBoxEdit sortColumnCombo, DevExpress.XtraEditors.ComboBoxEdit sortOrderCombo)
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection col = sortOrderCombo.Properties.Items;

            // The list is scanned first so "Custom" is never added twice.
            bool foundCustom = false;
            foreach (object item in col)
            {
                // The cast assumes every item in the direction list is a string.
                if ((string)item == "Custom")
                {
                    foundCustom = true;
                    break;
                }
            }

            // Add the custom type for members or releases.
            if (sortColumnCombo.Text == "Member" || sortColumnCombo.Text == "Release Number"
                || sortColumnCombo.Text == "BidItem" || sortColumnCombo.Text == "BidStructure")
            {
                if (!foundCustom)
                {
                    // "Custom" is appended after Ascending and Descending, so it is always index
                    // 2, the index OK and Load treat as Custom.
                    col.Add("Custom");
                }
            }
            else
            {
                if (foundCustom)
                {
                    // A selected Custom is first changed to Ascending, so removing the item does
                    // not leave the selection on a missing entry.
                    if (sortOrderCombo.Text == "Custom")
                    {
                        sortOrderCombo.SelectedIndex = 0;
                    }

                    // Removes the "Custom" item from the direction list.
                    col.Remove("Custom");
                }
            }
        }

        /// <summary>
        /// Only the controls change here. The defaults reach the format and MainForm only if the
        /// user then presses OK.
        /// </summary>
        private void ResetAllFormatOptions()
        {
            // The current format is swapped out for the defaults only while the controls are
            // filled. It is then restored, so the format changes only when OK is pressed.
            string           currentScheduleFormat = m_sScheduleFormat;

            // Build the new format based on current config settings.
            string defaultFormat = null;
            // The data manager builds the default format from the current config, and
            // PopulateSortAndOrderList then reads it as if it were the dialog's format.
            myMainForm.MmDataManager.BuildFormatStringFromCurrentConfig(ref defaultFormat);

            // Set the default format to the form's format.
            m_sScheduleFormat = defaultFormat;

            // Populate the list.
            this.PopulateSortAndOrderList();

            // Put the format back to what it was originally.
            m_sScheduleFormat = currentScheduleFormat;
        }

        private void simpleButtonResetDefaults_Click(object sender, EventArgs e)
        {
            // Button2, "No", is the default answer, so pressing Enter does not reset the settings.
            if (MessageBox.Show("Are you sure you want to remove all manual formatting and re-instate the " +
                                "default formatting and presentation settings?",
                                myMainForm.MmDataManager.ProductName, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.ResetAllFormatOptions();
            }
        }

        /// <summary>
        /// A change in the first direction decides whether Custom is now active, so the arrange
        /// button is re-checked.
        /// </summary>
        private void comboFirstOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableOrDisableArrangeButtons();
        }

        private void buttonArrangeItems_Click(object sender, EventArgs e)
        {
            // The arrange items dialog to be filled with values.
            ArrangeItemsDialog dialog = new ArrangeItemsDialog();

            // Setup the dialog.
            string applicationPath = string.Empty;
            // The application path is passed on to the arrange dialog.
            myMainForm.MmDataManager.GetApplicationPath(ref applicationPath);
            dialog.ApplicationPath = applicationPath;

            // Only the first sort column picks the list to arrange. For any column other than
            // Member or Release Number the method returns without showing the dialog.
            string sortItem = this.comboFirstSort.Text;

            // The first sort column's caption selects which list to arrange.
            switch (sortItem)
            {
                case "Member":
                    string[] memberTitles = this.arrangedMembers;
                    bool hasArrangedItems = false;

                    // The saved custom order is loaded only once. Later clicks start from what the
                    // user arranged last time in this dialog.
                    if (this.arrangedMembers == null)
                    {
                        // The data manager returns member titles in their stored custom order.
                        // They are cached so later clicks start from this array.
                        myMainForm.MmDataManager.GetMemberTitlesByCustomOrder(out memberTitles);
                        this.arrangedMembers = memberTitles;
                    }
                    else
                    {
                        hasArrangedItems = true;
                    }

                    dialog.ApplicationName = myMainForm.MmDataManager.ProductName;
                    dialog.GroupName = "Members";
                    dialog.ItemName = "Member Title";
                    dialog.Country = myMainForm.MmDataManager.Country;

                    // Set the default list.
                    string[] defaultMemberTitles = (from memberRow in myMainForm.MmDataManager.MmDataSet.Member
                                                    orderby memberRow.UIIndex
                                                    select memberRow.MemberTitle).ToArray();
                    // The member titles sorted by UIIndex become the order that the Default button
                    // restores.
                    dialog.SetDefaultList(defaultMemberTitles);

                    // If any stored member has a custom sort id different from its own id, or the
                    // user has already arranged members here, the custom list is shown. Otherwise
                    // the default UIIndex order is shown.
                    if (myMainForm.MmDataManager.MmDataSet.Member.Any(memberRow => memberRow.CustomSortId != memberRow.MemberId) || hasArrangedItems)
                    {
                        dialog.AddElements(memberTitles);
                    }
                    else
                    {
                        dialog.AddElements(defaultMemberTitles);
                    }

                    // Show the dialog.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The new order is kept in this form only. It is saved to the data manager
                        // only when OK is pressed on this form.
                        this.arrangedMembers = dialog.OrderedItems;
                        // Setting doSort is what makes OK write the custom sort ids.
                        this.doSort = true;
                    }

                    break;
                case "Release Number":
                    string[] releaseNumbers = this.arrangedReleases;
                    // hasArrangedItems is declared in the Member case and reused here, since both
                    // cases share one switch scope.
                    hasArrangedItems = false;

                    if (this.arrangedReleases == null)
                    {
                        // Release numbers are loaded in stored custom order the first time only,
                        // as for members.
                        myMainForm.MmDataManager.GetReleaseNumbersByCustomOrder(out releaseNumbers);
                        this.arrangedReleases = releaseNumbers;
                    }
                    else
                    {
                        hasArrangedItems = true;
                    }

                    dialog.ApplicationName = myMainForm.MmDataManager.ProductName;
                    dialog.GroupName = "Releases";
                    dialog.ItemName = "Release Number";
                    dialog.Country = myMainForm.MmDataManager.Country;

                    // Set the default list.
                    string[] defaultReleaseNumbers = (from releaseRow in myMainForm.MmDataManager.MmDataSet.MaterialRelease
                                                      orderby releaseRow.UIIndex
                                                      select releaseRow.ReleaseNumber).ToArray();
                    // The release numbers sorted by UIIndex become the default order.
                    dialog.SetDefaultList(defaultReleaseNumbers);

                    // This is the same rule as for members, applied to releases, with CustomSortId
                    // compared against ReleaseId.
                    if (myMainForm.MmDataManager.MmDataSet.MaterialRelease.Any(releaseRow => releaseRow.CustomSortId != releaseRow.ReleaseId) || hasArrangedItems)
                    {
                        dialog.AddElements(releaseNumbers);
                    }
                    else
                    {
                        dialog.AddElements(defaultReleaseNumbers);
                    }

                    // Show the dialog.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // As with members, the arranged releases are kept until OK is pressed on
                        // this form.
                        this.arrangedReleases = dialog.OrderedItems;
                        // This flag triggers saving the release order on OK.
                        this.doSort = true;
                    }

                    break;
                default:
                    // Any other first column leaves the arrange dialog unshown, and its instance
                    // is simply dropped.
                    return;
            }            
        }

		#endregion		

        private void FormatSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog settings are saved on every close, whether by OK, Cancel or the close
            // box.
            DialogUtility.SaveDialogSettings(this);
        }

	}
}
