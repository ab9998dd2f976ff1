/*
 * Lets the user pick up to three sort columns with directions, a grouping for like items, and how
 * shape diagrams are attached, then hands the choices back as strings through public properties.
 * The caller sets MmDataManager and then calls InitializeControls, which sets country-specific
 * text and shape lists and loads the saved values from configuration into the controls. Every
 * change to a sort column re-runs a cascade that enables, disables and refills the lower sort
 * levels. OK converts the displayed captions and words into column names and codes and stores them
 * in the m_s fields. It then snapshots the control indices into currentDialogValues, and both
 * Cancel and FormClosed restore the controls from that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

#region using statements

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using MaterialManager.DataManager;
using ReportEngine;
using DevExpress.LookAndFeel;

#endregion using statements

namespace CommonDialogsLibrary
{
    /// <summary>
    /// The type is hidden from COM, and no class interface is generated for it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PresetFormatScheduleDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer-created controls; their captions, item lists and layout come from the form's
        /// resource file in InitializeComponent.
        /// </summary>
        internal System.Windows.Forms.Panel panelPresetFormatSchedule;
        internal System.Windows.Forms.Label label_Heading_PresetFormat;
        internal System.Windows.Forms.Label label_HeadingTitle_PresetFormat;
        internal DevExpress.XtraEditors.SimpleButton btnPresetFormatHelp;
        internal DevExpress.XtraEditors.SimpleButton btnPresetFormatOK;
        internal DevExpress.XtraEditors.SimpleButton btnPresetFormatCancel;
        private System.Windows.Forms.GroupBox gpBoxSortOptions;
        private System.Windows.Forms.GroupBox gpBoxFormatOptions;
        private System.Windows.Forms.Label labelSort3;
        private System.Windows.Forms.Label labelSort1;
        private System.Windows.Forms.Label labelSort2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Include99Diagrams;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IncludeStdDiagrams;        
        private DevExpress.XtraEditors.CheckEdit checkEdit_IncludePageBreak;
        private Label labelSegregateWith;
        private Label labelSortColumnName;
        private Label labelSortorder;
        private DevExpress.XtraEditors.CheckEdit checkSegregatedItemDisplay;
        private DevExpress.XtraEditors.ComboBoxEdit comboSort1;
        private DevExpress.XtraEditors.ComboBoxEdit comboSort2;
        private DevExpress.XtraEditors.ComboBoxEdit comboSort3;
        private DevExpress.XtraEditors.ComboBoxEdit comboSortOrder1;
        private DevExpress.XtraEditors.ComboBoxEdit comboSortOrder2;
        private DevExpress.XtraEditors.ComboBoxEdit comboSortOrder3;
        private DevExpress.XtraEditors.ComboBoxEdit comboSegregateWith;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEveryInstanceOptions;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxFirstInstanceOptions;
        private DevExpress.XtraEditors.RadioGroup radioGroup_AttachDiagram;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;

        /// <summary>
        /// Source of the country, the product name, the configuration values and the mapping
        /// between data column names and captions; nearly every method reads it.
        /// </summary>
        private MaterialDataManager _mmDataManager;

        /// <summary>
        /// Results of the last OK, read by the caller through the matching properties; nothing else
        /// in this class reads them back into the controls.
        /// </summary>
        private String m_sSort1;
        private String m_sSort2;
        private String m_sSort3;
        /// <summary>
        /// Direction codes for the three sort levels; a level whose direction text matched none of
        /// the three words keeps its earlier code.
        /// </summary>
        private String m_sSortOrder1;
        private String m_sSortOrder2;
        private String m_sSortOrder3;
        /// <summary>
        /// Grouping and first-line flags as strings, written only by OK.
        /// </summary>
        private String m_sSegregateWith;
        private String m_sDisplaySegregatedOnFirstLine;
        /// <summary>
        /// Attach-diagram choice and the shape text that goes with it, written only by OK.
        /// </summary>
        private string m_sAttachDiagramOption;
        private string m_sDisplayShape;

        /// <summary>
        /// Holds a data column name, not the caption shown in the combo. It is set when OK is
        /// clicked.
        /// </summary>
        public string SortColumn1
        {
            get
            {
                return m_sSort1;
            }
            set
            {
                m_sSort1 = value;
            }
        }
        /// <summary>
        /// Same rule as SortColumn1 for the second level. Setting it only changes the stored
        /// string; the controls are filled from configuration, not from this property.
        /// </summary>
        public string SortColumn2
        {
            get
            {
                return m_sSort2;
            }
            set
            {
                m_sSort2 = value;
            }
        }
        /// <summary>
        /// Third-level column name, set on OK in the same way as the first two.
        /// </summary>
        public string SortColumn3
        {
            get
            {
                return m_sSort3;
            }
            set
            {
                m_sSort3 = value;
            }
        }
        /// <summary>
        /// Holds "ASC", "DESC" or "CUSTOM" after OK. It stays null until OK has been clicked at
        /// least once.
        /// </summary>
        public string SortOrder1
        {
            get
            {
                return m_sSortOrder1;
            }
            set
            {
                m_sSortOrder1 = value;
            }
        }
        /// <summary>
        /// Direction code for the second level, produced the same way as SortOrder1.
        /// </summary>
        public string SortOrder2
        {
            get
            {
                return m_sSortOrder2;
            }
            set
            {
                m_sSortOrder2 = value;
            }
        }
        /// <summary>
        /// Direction code for the third level; "CUSTOM" here also swaps the column to its sort-id
        /// form.
        /// </summary>
        public string SortOrder3
        {
            get
            {
                return m_sSortOrder3;
            }
            set
            {
                m_sSortOrder3 = value;
            }
        }
        /// <summary>
        /// One of "Manual placement", "First instance" or "Every instance". These are the same
        /// strings used in the configuration.
        /// </summary>
        public string AttachDiagramOption
        {
            get
            {
                return m_sAttachDiagramOption;
            }
            set
            {
                m_sAttachDiagramOption = value;
            }
        }
        /// <summary>
        /// Text of the chosen shape list item; it changes only when OK is pressed with the
        /// first-instance or every-instance option chosen.
        /// </summary>
        public string DisplayShape
        {
            get
            {
                return m_sDisplayShape;
            }
            set
            {
                m_sDisplayShape = value;
            }
        }
        /// <summary>
        /// Grouping text exactly as displayed, not translated to a column name; it is empty when no
        /// grouping is selected.
        /// </summary>
        public string SegregateWith
        {
            get
            {
                return m_sSegregateWith;
            }
            set
            {
                m_sSegregateWith = value;
            }
        }
        /// <summary>
        /// The text "true" or "false".
        /// </summary>
        public string DisplaySegregatedItemOnFirstLine
        {
            get
            {
                return m_sDisplaySegregatedOnFirstLine;
            }
            set
            {
                m_sDisplaySegregatedOnFirstLine = value;
            }
        }

        /// <summary>
        /// Builds the controls but loads no values. MmDataManager starts null, so it must be set
        /// before InitializeControls, Help or Load's error path run.
        /// </summary>
        public PresetFormatScheduleDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            MmDataManager = null;
            // The snapshot starts with all indices at 0 until InitializeControls or OK fills it.
            currentDialogValues = new DialogValues();
        }

        /// <summary>
        /// Plain accessor; assigning it has no side effects, so InitializeControls must be called
        /// afterwards for the controls to reflect it.
        /// </summary>
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get
            {
                return _mmDataManager;
            }
            set
            {
                _mmDataManager = value;
            }
        }
        /// <summary>
        /// Designer layout code. It gives the OK and Cancel buttons their DialogResult values,
        /// makes them the Enter and Esc buttons, and wires every event handler used below. The
        /// designer's item lists for the sort columns and grouping are replaced later when
        /// configuration is loaded. The two direction items per level come only from resources, and
        /// "Custom" is appended at runtime as a third item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetFormatScheduleDialog));
            this.panelPresetFormatSchedule = new System.Windows.Forms.Panel();
            this.label_Heading_PresetFormat = new System.Windows.Forms.Label();
            this.label_HeadingTitle_PresetFormat = new System.Windows.Forms.Label();
            this.btnPresetFormatHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnPresetFormatOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnPresetFormatCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gpBoxSortOptions = new System.Windows.Forms.GroupBox();
            this.comboSegregateWith = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSortOrder3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSortOrder2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSortOrder1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSort3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSort2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboSort1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkSegregatedItemDisplay = new DevExpress.XtraEditors.CheckEdit();
            this.labelSortorder = new System.Windows.Forms.Label();
            this.labelSortColumnName = new System.Windows.Forms.Label();
            this.labelSort3 = new System.Windows.Forms.Label();
            this.labelSort1 = new System.Windows.Forms.Label();
            this.labelSort2 = new System.Windows.Forms.Label();
            this.labelSegregateWith = new System.Windows.Forms.Label();
            this.gpBoxFormatOptions = new System.Windows.Forms.GroupBox();
            this.comboBoxEveryInstanceOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxFirstInstanceOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroup_AttachDiagram = new DevExpress.XtraEditors.RadioGroup();
            this.checkEdit_IncludeStdDiagrams = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Include99Diagrams = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_IncludePageBreak = new DevExpress.XtraEditors.CheckEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.panelPresetFormatSchedule.SuspendLayout();
            this.gpBoxSortOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSegregateWith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSegregatedItemDisplay.Properties)).BeginInit();
            this.gpBoxFormatOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEveryInstanceOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstInstanceOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AttachDiagram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeStdDiagrams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Include99Diagrams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludePageBreak.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPresetFormatSchedule
            // 
            resources.ApplyResources(this.panelPresetFormatSchedule, "panelPresetFormatSchedule");
            this.panelPresetFormatSchedule.BackColor = System.Drawing.SystemColors.Window;
            this.panelPresetFormatSchedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPresetFormatSchedule.Controls.Add(this.label_Heading_PresetFormat);
            this.panelPresetFormatSchedule.Controls.Add(this.label_HeadingTitle_PresetFormat);
            this.panelPresetFormatSchedule.Name = "panelPresetFormatSchedule";
            // 
            // label_Heading_PresetFormat
            // 
            resources.ApplyResources(this.label_Heading_PresetFormat, "label_Heading_PresetFormat");
            this.label_Heading_PresetFormat.Name = "label_Heading_PresetFormat";
            // 
            // label_HeadingTitle_PresetFormat
            // 
            resources.ApplyResources(this.label_HeadingTitle_PresetFormat, "label_HeadingTitle_PresetFormat");
            this.label_HeadingTitle_PresetFormat.Name = "label_HeadingTitle_PresetFormat";
            // 
            // btnPresetFormatHelp
            // 
            resources.ApplyResources(this.btnPresetFormatHelp, "btnPresetFormatHelp");
            this.btnPresetFormatHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnPresetFormatHelp.Image")));
            this.btnPresetFormatHelp.Name = "btnPresetFormatHelp";
            this.btnPresetFormatHelp.Click += new System.EventHandler(this.btnPresetFormatHelp_Clicked);
            // 
            // btnPresetFormatOK
            // 
            resources.ApplyResources(this.btnPresetFormatOK, "btnPresetFormatOK");
            this.btnPresetFormatOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPresetFormatOK.Image = ((System.Drawing.Image)(resources.GetObject("btnPresetFormatOK.Image")));
            this.btnPresetFormatOK.Name = "btnPresetFormatOK";
            this.btnPresetFormatOK.Click += new System.EventHandler(this.btnPresetFormatOK_Clicked);
            // 
            // btnPresetFormatCancel
            // 
            resources.ApplyResources(this.btnPresetFormatCancel, "btnPresetFormatCancel");
            this.btnPresetFormatCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPresetFormatCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnPresetFormatCancel.Image")));
            this.btnPresetFormatCancel.Name = "btnPresetFormatCancel";
            this.btnPresetFormatCancel.Click += new System.EventHandler(this.btnPresetFormatCancel_Clicked);
            // 
            // gpBoxSortOptions
            // 
            this.gpBoxSortOptions.Controls.Add(this.comboSegregateWith);
            this.gpBoxSortOptions.Controls.Add(this.comboSortOrder3);
            this.gpBoxSortOptions.Controls.Add(this.comboSortOrder2);
            this.gpBoxSortOptions.Controls.Add(this.comboSortOrder1);
            this.gpBoxSortOptions.Controls.Add(this.comboSort3);
            this.gpBoxSortOptions.Controls.Add(this.comboSort2);
            this.gpBoxSortOptions.Controls.Add(this.comboSort1);
            this.gpBoxSortOptions.Controls.Add(this.checkSegregatedItemDisplay);
            this.gpBoxSortOptions.Controls.Add(this.labelSortorder);
            this.gpBoxSortOptions.Controls.Add(this.labelSortColumnName);
            this.gpBoxSortOptions.Controls.Add(this.labelSort3);
            this.gpBoxSortOptions.Controls.Add(this.labelSort1);
            this.gpBoxSortOptions.Controls.Add(this.labelSort2);
            this.gpBoxSortOptions.Controls.Add(this.labelSegregateWith);
            resources.ApplyResources(this.gpBoxSortOptions, "gpBoxSortOptions");
            this.gpBoxSortOptions.Name = "gpBoxSortOptions";
            this.gpBoxSortOptions.TabStop = false;
            // 
            // comboSegregateWith
            // 
            resources.ApplyResources(this.comboSegregateWith, "comboSegregateWith");
            this.comboSegregateWith.Name = "comboSegregateWith";
            this.comboSegregateWith.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSegregateWith.Properties.Buttons"))))});
            this.comboSegregateWith.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSegregateWith.Properties.Items"),
            resources.GetString("comboSegregateWith.Properties.Items1"),
            resources.GetString("comboSegregateWith.Properties.Items2")});
            this.comboSegregateWith.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSegregateWith.SelectedIndexChanged += new System.EventHandler(this.comboSegregateWith_SelectedIndexChanged);
            // 
            // comboSortOrder3
            // 
            resources.ApplyResources(this.comboSortOrder3, "comboSortOrder3");
            this.comboSortOrder3.Name = "comboSortOrder3";
            this.comboSortOrder3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSortOrder3.Properties.Buttons"))))});
            this.comboSortOrder3.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSortOrder3.Properties.Items"),
            resources.GetString("comboSortOrder3.Properties.Items1")});
            this.comboSortOrder3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboSortOrder2
            // 
            resources.ApplyResources(this.comboSortOrder2, "comboSortOrder2");
            this.comboSortOrder2.Name = "comboSortOrder2";
            this.comboSortOrder2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSortOrder2.Properties.Buttons"))))});
            this.comboSortOrder2.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSortOrder2.Properties.Items"),
            resources.GetString("comboSortOrder2.Properties.Items1")});
            this.comboSortOrder2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboSortOrder1
            // 
            resources.ApplyResources(this.comboSortOrder1, "comboSortOrder1");
            this.comboSortOrder1.Name = "comboSortOrder1";
            this.comboSortOrder1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSortOrder1.Properties.Buttons"))))});
            this.comboSortOrder1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSortOrder1.Properties.Items"),
            resources.GetString("comboSortOrder1.Properties.Items1")});
            this.comboSortOrder1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboSort3
            // 
            resources.ApplyResources(this.comboSort3, "comboSort3");
            this.comboSort3.Name = "comboSort3";
            this.comboSort3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSort3.Properties.Buttons"))))});
            this.comboSort3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSort3.SelectedIndexChanged += new System.EventHandler(this.comboSort3_SelectedIndexChanged);
            // 
            // comboSort2
            // 
            resources.ApplyResources(this.comboSort2, "comboSort2");
            this.comboSort2.Name = "comboSort2";
            this.comboSort2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSort2.Properties.Buttons"))))});
            this.comboSort2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSort2.SelectedIndexChanged += new System.EventHandler(this.comboSort2_SelectedIndexChanged);
            // 
            // comboSort1
            // 
            resources.ApplyResources(this.comboSort1, "comboSort1");
            this.comboSort1.Name = "comboSort1";
            this.comboSort1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSort1.Properties.Buttons"))))});
            this.comboSort1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSort1.SelectedIndexChanged += new System.EventHandler(this.comboSort1_SelectedIndexChanged);
            // 
            // checkSegregatedItemDisplay
            // 
            resources.ApplyResources(this.checkSegregatedItemDisplay, "checkSegregatedItemDisplay");
            this.checkSegregatedItemDisplay.Name = "checkSegregatedItemDisplay";
            this.checkSegregatedItemDisplay.Properties.Caption = resources.GetString("checkSegregatedItemDisplay.Properties.Caption");
            // 
            // labelSortorder
            // 
            resources.ApplyResources(this.labelSortorder, "labelSortorder");
            this.labelSortorder.Name = "labelSortorder";
            // 
            // labelSortColumnName
            // 
            resources.ApplyResources(this.labelSortColumnName, "labelSortColumnName");
            this.labelSortColumnName.Name = "labelSortColumnName";
            // 
            // labelSort3
            // 
            resources.ApplyResources(this.labelSort3, "labelSort3");
            this.labelSort3.Name = "labelSort3";
            // 
            // labelSort1
            // 
            resources.ApplyResources(this.labelSort1, "labelSort1");
            this.labelSort1.Name = "labelSort1";
            // 
            // labelSort2
            // 
            resources.ApplyResources(this.labelSort2, "labelSort2");
            this.labelSort2.Name = "labelSort2";
            // 
            // labelSegregateWith
            // 
            resources.ApplyResources(this.labelSegregateWith, "labelSegregateWith");
            this.labelSegregateWith.Name = "labelSegregateWith";
            // 
            // gpBoxFormatOptions
            // 
            this.gpBoxFormatOptions.Controls.Add(this.comboBoxEveryInstanceOptions);
            this.gpBoxFormatOptions.Controls.Add(this.comboBoxFirstInstanceOptions);
            this.gpBoxFormatOptions.Controls.Add(this.radioGroup_AttachDiagram);
            this.gpBoxFormatOptions.Controls.Add(this.checkEdit_IncludeStdDiagrams);
            this.gpBoxFormatOptions.Controls.Add(this.checkEdit_Include99Diagrams);
            resources.ApplyResources(this.gpBoxFormatOptions, "gpBoxFormatOptions");
            this.gpBoxFormatOptions.Name = "gpBoxFormatOptions";
            this.gpBoxFormatOptions.TabStop = false;
            // 
            // comboBoxEveryInstanceOptions
            // 
            resources.ApplyResources(this.comboBoxEveryInstanceOptions, "comboBoxEveryInstanceOptions");
            this.comboBoxEveryInstanceOptions.Name = "comboBoxEveryInstanceOptions";
            this.comboBoxEveryInstanceOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEveryInstanceOptions.Properties.Buttons"))))});
            this.comboBoxEveryInstanceOptions.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEveryInstanceOptions.Properties.Items"),
            resources.GetString("comboBoxEveryInstanceOptions.Properties.Items1")});
            this.comboBoxEveryInstanceOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboBoxEveryInstanceOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboBoxFirstInstanceOptions
            // 
            resources.ApplyResources(this.comboBoxFirstInstanceOptions, "comboBoxFirstInstanceOptions");
            this.comboBoxFirstInstanceOptions.Name = "comboBoxFirstInstanceOptions";
            this.comboBoxFirstInstanceOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFirstInstanceOptions.Properties.Buttons"))))});
            this.comboBoxFirstInstanceOptions.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxFirstInstanceOptions.Properties.Items"),
            resources.GetString("comboBoxFirstInstanceOptions.Properties.Items1")});
            this.comboBoxFirstInstanceOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.comboBoxFirstInstanceOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // radioGroup_AttachDiagram
            // 
            this.radioGroup_AttachDiagram.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.radioGroup_AttachDiagram, "radioGroup_AttachDiagram");
            this.radioGroup_AttachDiagram.Name = "radioGroup_AttachDiagram";
            this.radioGroup_AttachDiagram.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroup_AttachDiagram.Properties.Appearance.BackColor")));
            this.radioGroup_AttachDiagram.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_AttachDiagram.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_AttachDiagram.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup_AttachDiagram.Properties.Items"))), resources.GetString("radioGroup_AttachDiagram.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup_AttachDiagram.Properties.Items2"))), resources.GetString("radioGroup_AttachDiagram.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup_AttachDiagram.Properties.Items4"))), resources.GetString("radioGroup_AttachDiagram.Properties.Items5"))});
            this.radioGroup_AttachDiagram.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.radioGroup_AttachDiagram.SelectedIndexChanged += new System.EventHandler(this.radioGroup_AttachDiagram_SelectedIndexChanged);
            // 
            // checkEdit_IncludeStdDiagrams
            // 
            resources.ApplyResources(this.checkEdit_IncludeStdDiagrams, "checkEdit_IncludeStdDiagrams");
            this.checkEdit_IncludeStdDiagrams.Name = "checkEdit_IncludeStdDiagrams";
            this.checkEdit_IncludeStdDiagrams.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_IncludeStdDiagrams.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkEdit_IncludeStdDiagrams.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_IncludeStdDiagrams.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_IncludeStdDiagrams.Properties.AutoHeight")));
            this.checkEdit_IncludeStdDiagrams.Properties.Caption = resources.GetString("checkEdit_IncludeStdDiagrams.Properties.Caption");
            // 
            // checkEdit_Include99Diagrams
            // 
            resources.ApplyResources(this.checkEdit_Include99Diagrams, "checkEdit_Include99Diagrams");
            this.checkEdit_Include99Diagrams.Name = "checkEdit_Include99Diagrams";
            this.checkEdit_Include99Diagrams.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Include99Diagrams.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkEdit_Include99Diagrams.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_Include99Diagrams.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Include99Diagrams.Properties.AutoHeight")));
            this.checkEdit_Include99Diagrams.Properties.Caption = resources.GetString("checkEdit_Include99Diagrams.Properties.Caption");
            // 
            // checkEdit_IncludePageBreak
            // 
            resources.ApplyResources(this.checkEdit_IncludePageBreak, "checkEdit_IncludePageBreak");
            this.checkEdit_IncludePageBreak.Name = "checkEdit_IncludePageBreak";
            this.checkEdit_IncludePageBreak.Properties.Caption = resources.GetString("checkEdit_IncludePageBreak.Properties.Caption");
            this.checkEdit_IncludePageBreak.CheckedChanged += new System.EventHandler(this.checkEdit_IncludePageBreak_CheckedChanged);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // PresetFormatScheduleDialog
            // 
            this.AcceptButton = this.btnPresetFormatOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnPresetFormatCancel;
            this.Controls.Add(this.gpBoxSortOptions);
            this.Controls.Add(this.gpBoxFormatOptions);
            this.Controls.Add(this.btnPresetFormatHelp);
            this.Controls.Add(this.btnPresetFormatOK);
            this.Controls.Add(this.btnPresetFormatCancel);
            this.Controls.Add(this.panelPresetFormatSchedule);
            this.Controls.Add(this.checkEdit_IncludePageBreak);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetFormatScheduleDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PresetFormatScheduleDialog_FormClosed);
            this.Load += new System.EventHandler(this.PresetFormatScheduleDialog_Load);
            this.panelPresetFormatSchedule.ResumeLayout(false);
            this.gpBoxSortOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboSegregateWith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSortOrder1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSort1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSegregatedItemDisplay.Properties)).EndInit();
            this.gpBoxFormatOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEveryInstanceOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFirstInstanceOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_AttachDiagram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludeStdDiagrams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Include99Diagrams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IncludePageBreak.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Converts and stores every choice, snapshots the indices, then closes. Because Close
        /// raises FormClosed, the restore that follows reapplies the snapshot just taken.
        /// </summary>
        private void btnPresetFormatOK_Clicked(object sender, System.EventArgs e)
        {
            // The combos show captions, but the exposed SortColumn values are data column names.
            // Each caption is translated back here.
            m_sSort1 = MaterialDataManager.GetDataColumnNameForGivenCaption(comboSort1.Text);
            // Second and third levels are translated the same way; a level showing "None" is
            // passed through the same lookup.
            m_sSort2 = MaterialDataManager.GetDataColumnNameForGivenCaption(comboSort2.Text);
            m_sSort3 = MaterialDataManager.GetDataColumnNameForGivenCaption(comboSort3.Text);
            // The combos show words, and these are turned into the codes "ASC", "DESC" or
            // "CUSTOM". These are the same codes PopulateSortAndOrderList reads back from
            // configuration. A direction with no text leaves the previous code unchanged.
            if (comboSortOrder1.Text == "Ascending")
            {
                m_sSortOrder1 = "ASC";
            }
            else if (comboSortOrder1.Text == "Descending")
            {
                m_sSortOrder1 = "DESC";
            }
            else if (comboSortOrder1.Text == "Custom")
            {
                m_sSortOrder1 = "CUSTOM";
                // For a custom order, the text columns are swapped for their sort-id columns.
                // "MemberTitle" becomes "MemberSortId" and "ReleaseNumber" becomes
                // "ReleaseSortId".
                if (m_sSort1 == "MemberTitle")
                {
                    m_sSort1 = "MemberSortId";
                }
                else if (m_sSort1 == "ReleaseNumber")
                {
                    m_sSort1 = "ReleaseSortId";
                }
            }
            // Second-level direction, same mapping as level one, including the swap to sort-id
            // columns for a custom order.
            if (comboSortOrder2.Text == "Ascending")
            {
                m_sSortOrder2 = "ASC";
            }
            else if (comboSortOrder2.Text == "Descending")
            {
                m_sSortOrder2 = "DESC";
            }
            else if (comboSortOrder2.Text == "Custom")
            {
                m_sSortOrder2 = "CUSTOM";
                if (m_sSort2 == "MemberTitle")
                {
                    m_sSort2 = "MemberSortId";
                }
                else if (m_sSort2 == "ReleaseNumber")
                {
                    m_sSort2 = "ReleaseSortId";
                }
            }
            // Third-level direction, same mapping again.
            if (comboSortOrder3.Text == "Ascending")
            {
                m_sSortOrder3 = "ASC";
            }
            else if (comboSortOrder3.Text == "Descending")
            {
                m_sSortOrder3 = "DESC";
            }
            else if (comboSortOrder3.Text == "Custom")
            {
                m_sSortOrder3 = "CUSTOM";

                if (m_sSort3 == "MemberTitle")
                {
                    m_sSort3 = "MemberSortId";
                }
                else if (m_sSort3 == "ReleaseNumber")
                {
                    m_sSort3 = "ReleaseSortId";
                }
            }
            // Stored as the text "true" or "false", the same form PopulateSortAndOrderList tests
            // for when loading.
            m_sDisplaySegregatedOnFirstLine = checkSegregatedItemDisplay.Checked ? "true" : "false";
            // Empty when the first level is None, because Update clears the grouping selection in
            // that case.
            m_sSegregateWith = comboSegregateWith.Text;

            // Radio index 0, 1 and 2 follow the item order built in InitializeComponent and match
            // the indices PopulateSortAndOrderList assigns.
            int nIndex = radioGroup_AttachDiagram.SelectedIndex;
            // These option strings must match the cases read in PopulateSortAndOrderList. With no
            // selection (-1), no case runs and the previous option is kept. DisplayShape changes
            // only for the first-instance and every-instance choices.
            switch (nIndex)
            {
                case 0:
                    m_sAttachDiagramOption = "Manual placement";
                    break;
                case 1:
                    m_sAttachDiagramOption = "First instance";
                    m_sDisplayShape = comboBoxFirstInstanceOptions.Text;
                    break;
                case 2:
                    m_sAttachDiagramOption = "Every instance";
                    m_sDisplayShape = comboBoxEveryInstanceOptions.Text;
                    break;
            }



            // Takes a snapshot of the accepted choices. Cancel and FormClosed restore the controls
            // from this snapshot.
            UpdateDialogValuesToLocals();

            // After Close, FormClosed restores the controls from the snapshot taken on the line
            // above, so the dialog reopens showing these choices.
            this.Close();
        }

        /// <summary>
        /// The indices are restored first and the cascade is re-run afterwards. The enabled states
        /// and the level 2 and 3 item lists depend on the restored picks.
        /// </summary>
        private void btnPresetFormatCancel_Clicked(object sender, System.EventArgs e)
        {
            // Setting comboSort1's index raises its handler first, so the "Custom" entry and the
            // lower level lists are rebuilt before the later indices are applied.
            UpdateLocalsToDialogValues();
            UpdateControlStates();
            EnableDisableAttachDiagramOptions();

            // Close raises FormClosed, which performs the same restore a second time.
            this.Close();
        }

        /// <summary>
        /// Opens the help topic from the help files under the application path supplied by the data
        /// manager.
        /// </summary>
        private void btnPresetFormatHelp_Clicked(object sender, System.EventArgs e)
        {
            string strBMResourceDirectory = null;

            // The data manager fills the path through the ref argument; this reads MmDataManager,
            // so it must already be set.
            MmDataManager.GetApplicationPath(ref strBMResourceDirectory);

            Help.SetInstalledPath(strBMResourceDirectory);
            // The topic is requested with the form's window handle as the owner.
            Help.ShowHelp(this.Handle, "MM_Preset_Schedule_Format");
        }

        /// <summary>
        /// Only sets the form icon; values are loaded by InitializeControls, not here.
        /// </summary>
        private void PresetFormatScheduleDialog_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The icon is an embedded resource. If it is missing, the stream is null and the
                // default icon stays. Any load failure is shown to the user instead of being
                // thrown.
                Stream stream = Assembly.GetExecutingAssembly().
                                                  GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");

                if (stream != null)
                {
                    Icon icon_obj = new System.Drawing.Icon(stream);

                    // Assigning the icon replaces the form's default icon only when the resource
                    // stream was found.
                    Icon = icon_obj;
                    // The stream is disposed only after the Icon has been built from it.
                    stream.Dispose();
                }
            }
            catch (Exception e1)
            {
                // The message box caption reads MmDataManager.ProductName.
                System.Windows.Forms.MessageBox.Show(e1.Message, MmDataManager.ProductName, System.Windows.Forms.MessageBoxButtons.OK,
                                           System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Must be called after MmDataManager is set, because every step reads it. The
        /// country-specific item lists for the shape combos are set up before the saved values are
        /// loaded, so those values are matched against the right lists. Countries not handled here
        /// keep the designer's items and captions. Any failure is reported in a message box.
        /// </summary>
        public void InitializeControls()
        {
            try
            {
                // Three country groups get their own title, heading and shape list items; each
                // branch clears the shape lists before adding, so calling this more than once does
                // not duplicate items. Australia and New Zealand offer "Each 99 shape", while the
                // United Kingdom and the United States offer "Each special shape".
                if (MmDataManager.Country == ECountry.Australia || MmDataManager.Country == ECountry.NewZealand )
                {
                    this.Text = MmDataManager.ProductName + " - Preset Schedule Format";

                    label_HeadingTitle_PresetFormat.Text = "Preset Schedule Format";
                    label_Heading_PresetFormat.Text = "The schedule layout can be formatted to your requirements by choosing from the items below. "
                                                    + "You can arrange the bar schedule using the sorting options, items can be listed in ascending or descending order, "
                                                    + "lines of the same bar marks can be combined, page breaks can be customised and standard and 99 shape code diagrams can "
                                                    + "be automatically attached.";

                    // The saved shape text read later is matched against these exact strings, and
                    // OK stores whichever of them is shown as DisplayShape.
                    comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");                    
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Each 99 shape");

                    comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");                    
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Each 99 shape");
                }
                else if(MmDataManager.Country == ECountry.UnitedKingdom)
                {
                    this.Text = MmDataManager.ProductName + " - Preset Format for Bar List";

                    label_HeadingTitle_PresetFormat.Text = "Preset Format for Bar List";
                    label_Heading_PresetFormat.Text = "The bar list can be formatted to your requirements by choosing from the items below. "
                                                    + "You can arrange the bar list using the sorting options, items can be listed in ascending or descending order, "
                                                    + "lines of the same bar marks can be combined, page breaks can be customised and standard and 99 bend type diagrams can "
                                                    + "be automatically attached.";

                    // Only the United Kingdom branch renames the diagram group box.
                    gpBoxFormatOptions.Text = "Attaching bend type diagrams";

                    comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Each special shape");

                    comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Each special shape");
                }
                else if (MmDataManager.Country == ECountry.UnitedStates)
                {
                    this.Text = MmDataManager.ProductName + " - Preset Schedule Format";

                    label_HeadingTitle_PresetFormat.Text = "Preset Schedule Format";
                    label_Heading_PresetFormat.Text = "The schedule layout can be formatted to your requirements by choosing from the items below. "
                                                    + "You can arrange the bar schedule using the sorting options, items can be listed in ascending or descending order, "
                                                    + "lines of the same bar marks can be combined, page breaks can be customised and standard and 99 shape code diagrams can "
                                                    + "be automatically attached.";

                    comboBoxEveryInstanceOptions.Properties.Items.Clear();
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Every shape");
                    comboBoxEveryInstanceOptions.Properties.Items.Add("Each special shape");

                    comboBoxFirstInstanceOptions.Properties.Items.Clear();
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Every shape");
                    comboBoxFirstInstanceOptions.Properties.Items.Add("Each special shape");
                }

                // Loads the saved values and then takes the first snapshot. Cancelling straight
                // away therefore returns to the configured defaults.
                PopulateSortAndOrderList();
                UpdateDialogValuesToLocals();

            }
            catch (Exception e2)
            {
                System.Windows.Forms.MessageBox.Show(e2.Message, MmDataManager.ProductName, System.Windows.Forms.MessageBoxButtons.OK,
                                           System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills each control from configuration. Each setting has a token path, its saved value is
        /// read from the "UserVal" attribute, and its option list comes from the token's options.
        /// Stored column names are turned into captions for display.
        /// </summary>
        private void PopulateSortAndOrderList()
        {
            // One set of locals is reused for each setting read below; every setting follows the
            // same read-path, read-value, fill-list and select pattern.
            string xmlTokenPath = "";
            string strAttribName = "";
            string strConfigValue = "";
            string strDataCaption = "";
            
            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortCol");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            comboSort1.Properties.Items.Clear();
            // The option list may be null, in which case the combo stays empty and the selection
            // below becomes -1.
            string[] colItems = MmDataManager.MmConfigManager.GetOptionConfigValue(
                                                                       xmlTokenPath);

            if(colItems != null)
            {
                for(int i=0; i<colItems.Length; i++)
                {
                    // The configuration lists data column names, but the combo shows captions, so
                    // each one is converted; OK converts them back.
                    strDataCaption = 
                        MmDataManager.GetCaptionForGivenDataColumnName(colItems[i]);

                    comboSort1.Properties.Items.Add(strDataCaption);
                }
            }

            // If the saved column's caption is not in the list, IndexOf returns -1 and the combo
            // is left with no selection.
            comboSort1.SelectedIndex =
                comboSort1.Properties.Items.IndexOf(
                        MmDataManager.GetCaptionForGivenDataColumnName(strConfigValue));

            //
            // Secondary Sorting option
            //
            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortCol");
            // Setting comboSort1's index above raised its handler, which rebuilt this list from
            // level 1. It is cleared and refilled from configuration here, and the final
            // UpdateControlStates call rebuilds it from level 1 again while keeping the saved pick
            // by caption.
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            comboSort2.Properties.Items.Clear();
            colItems = MmDataManager.MmConfigManager.GetOptionConfigValue(
                                                                       xmlTokenPath);

            if (colItems != null)
            {
                for (int i = 0; i < colItems.Length; i++)
                {
                    strDataCaption =
                        MmDataManager.GetCaptionForGivenDataColumnName(colItems[i]);

                    comboSort2.Properties.Items.Add(strDataCaption);
                }
            }

            // Changing this index raises comboSort2_SelectedIndexChanged, which runs the cascade
            // and refills level 3 before level 3's own values are loaded.
            comboSort2.SelectedIndex =
                comboSort2.Properties.Items.IndexOf(
                        MmDataManager.GetCaptionForGivenDataColumnName(strConfigValue));

            //
            // Tertiary Sorting option
            //
            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortCol");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            comboSort3.Properties.Items.Clear();
            colItems = MmDataManager.MmConfigManager.GetOptionConfigValue(
                                                                       xmlTokenPath);

            if (colItems != null)
            {
                for (int i = 0; i < colItems.Length; i++)
                {
                    strDataCaption =
                        MmDataManager.GetCaptionForGivenDataColumnName(colItems[i]);

                    comboSort3.Properties.Items.Add(strDataCaption);
                }
            }

            // The saved third column is matched by caption; the final cascade keeps it only if it
            // differs from the picks above it.
            comboSort3.SelectedIndex =
                comboSort3.Properties.Items.IndexOf(
                        MmDataManager.GetCaptionForGivenDataColumnName(strConfigValue));

            //
            // Population of sorting order comboboxes
            //
            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortOrder");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            // "ASC" maps to index 0 and "DESC" to index 1. Any other value maps to index 2, which
            // is the position "Custom" takes once it has been appended.
            if(strConfigValue == "ASC")
            {
                comboSortOrder1.SelectedIndex = 0;
            }
            else if(strConfigValue == "DESC")
            {
                comboSortOrder1.SelectedIndex = 1;
            }
            else
            {
                // A missing or unknown value also lands here and requests index 2, the same as
                // "CUSTOM".
                comboSortOrder1.SelectedIndex = 2;
            }

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortOrder");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            if (strConfigValue == "ASC")
            {
                comboSortOrder2.SelectedIndex = 0;
            }
            else if (strConfigValue == "DESC")
            {
                comboSortOrder2.SelectedIndex = 1;
            }
            else
            {
                // Second-level direction follows the same ASC/DESC/other mapping.
                comboSortOrder2.SelectedIndex = 2;
            }

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortOrder");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);
            if (strConfigValue == "ASC")
            {
                comboSortOrder3.SelectedIndex = 0;
            }
            else if (strConfigValue == "DESC")
            {
                comboSortOrder3.SelectedIndex = 1;
            }
            else
            {
                // Third-level direction follows the same mapping; the cascade later blanks it if
                // its level has no column.
                comboSortOrder3.SelectedIndex = 2;
            }

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregateWith");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            // Replaces the designer's three grouping items with the configured ones.
            comboSegregateWith.Properties.Items.Clear();
            colItems = MmDataManager.MmConfigManager.GetOptionConfigValue(
                                                                       xmlTokenPath);

            if (colItems != null)
            {
                for (int i = 0; i < colItems.Length; i++)
                {
                    // Grouping options are added as stored, with no caption conversion, and OK
                    // reads the text back unchanged.
                    comboSegregateWith.Properties.Items.Add(colItems[i]);
                }
            }

            // The saved grouping is set by its text, not by index.
            comboSegregateWith.Text = strConfigValue;

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregatedItemOnFirstLineOnly");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(
                                                                        xmlTokenPath, strAttribName);

            // Only the exact lower-case text "true" checks the box; anything else, including a
            // missing value, leaves it unchecked.
            if (strConfigValue == "true")
            {
                checkSegregatedItemDisplay.Checked = true;
            }
            else
            {
                checkSegregatedItemDisplay.Checked = false;
            }

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlTokenPath, strAttribName);

            // Setting the radio index raises its handler, which enables the shape lists before
            // their values are loaded below; the final EnableDisableAttachDiagramOptions call
            // re-evaluates them. An unknown or missing value falls back to manual placement.
            switch (strConfigValue)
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

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/FirstInstance");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlTokenPath, strAttribName);

            // Set from the stored text. If the text matches no item,
            // EnableDisableAttachDiagramOptions falls back to the first item when that option is
            // in use.
            comboBoxFirstInstanceOptions.EditValue = strConfigValue;

            xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/EveryInstance");
            strAttribName = "UserVal";
            strConfigValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlTokenPath, strAttribName);

            // Every-instance shape text is set the same way as the first-instance one.
            comboBoxEveryInstanceOptions.EditValue = strConfigValue;

            // Runs only after every saved value is in place, so the cascade and the attach-diagram
            // states are worked out from the complete configuration.
            UpdateControlStates();

            EnableDisableAttachDiagramOptions();
        }

        /// <summary>
        /// Applies an enable/disable rule to one sort level (1 to 3) by comparing the selected
        /// caption with the text "None". When a level is None, its direction is disabled and every
        /// lower level is moved to its "None" item and disabled. Level 1 being None also forces the
        /// grouping to item 2 and disables it. When a level has a column, its direction and the
        /// next level's column list are enabled.
        /// </summary>
        private void EnableDisableFields(int iSortOrder)
        {
            // Starts as "None", so a level number outside 1 to 3 takes the None branch, where no
            // inner case matches and nothing changes.
            string strSortColumn = "None";

            if (iSortOrder == 1)
            {
                strSortColumn = comboSort1.SelectedItem.ToString();                
            }
            else if (iSortOrder == 2)
            {
                strSortColumn = comboSort2.SelectedItem.ToString();                
            }
            else if (iSortOrder == 3)
            {
                strSortColumn = comboSort3.SelectedItem.ToString();
            }

            if (strSortColumn.Equals("None"))
            {
                if (iSortOrder == 1)
                {
                    comboSortOrder1.Enabled = false;

                    // The scan keeps the last item whose text is "None"; if there is none, index 0
                    // is used.
                    int iIndex = 0;
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = comboSort2.Properties.Items;

                    for (int i = 0; i < items.Count; i++)
                    {
                        if(items[i].ToString() == "None")
                        {
                            iIndex = i;
                        }
                    }

                    comboSort2.SelectedIndex = iIndex;
                    comboSort2.Enabled = false;
                    comboSortOrder2.Enabled = false;

                    iIndex = 0;
                    items = comboSort3.Properties.Items;

                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].ToString() == "None")
                        {
                            iIndex = i;
                        }
                    }

                    comboSort3.SelectedIndex = iIndex;
                    comboSort3.Enabled = false;
                    comboSortOrder3.Enabled = false;

                    // Item 2 is the same starting grouping that Update selects.
                    comboSegregateWith.SelectedIndex = 2;
                    comboSegregateWith.Enabled = false;                    
                    
                }
                else if (iSortOrder == 2)
                {
                    comboSortOrder2.Enabled = false;

                    int iIndex = 0;
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = comboSort3.Properties.Items;

                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].ToString() == "None")
                        {
                            iIndex = i;
                        }
                    }

                    comboSort3.SelectedIndex = iIndex;
                    comboSort3.Enabled = false;
                    comboSortOrder3.Enabled = false;                
                }
                else if (iSortOrder == 3)
                {
                    comboSortOrder3.Enabled = false;
                }
            }
            else
            {
                if (iSortOrder == 1)
                {
                    comboSortOrder1.Enabled = true;
                    comboSort2.Enabled = true;
                    comboSegregateWith.Enabled = true;
                }
                else if (iSortOrder == 2)
                {
                    comboSortOrder2.Enabled = true;
                    comboSort3.Enabled = true;                    
                }
                else if (iSortOrder == 3)
                {
                    comboSortOrder3.Enabled = true;                    
                }
            }
        }

        /// <summary>
        /// Only the first level updates its direction list for "Custom" when its column changes.
        /// </summary>
        private void comboSort1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "Custom" entry must be added or removed before the cascade runs.
            // UpdateControlStates then sees the direction list in its final form.
            AddOrRemoveCustomOrderOption(comboSort1, comboSortOrder1);
            UpdateControlStates();
        }

        /// <summary>
        /// Re-runs the whole cascade so level 3's list drops whatever column level 2 now uses.
        /// </summary>
        private void comboSort2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateControlStates();
        }

        /// <summary>
        /// Level 3 has no level below it, but the cascade is still re-run so its direction list is
        /// enabled or blanked to match.
        /// </summary>
        private void comboSort3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateControlStates();
        }

        private void checkEdit_IncludePageBreak_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Only the shape list that belongs to the chosen attach-diagram option is enabled. Manual
        /// placement disables both.
        /// </summary>
        private void EnableDisableAttachDiagramOptions()
        {
            // With no radio selection (-1) no case runs, and both shape lists keep their current
            // enabled state.
            switch (radioGroup_AttachDiagram.SelectedIndex)
            {                
                case 0:
                    comboBoxFirstInstanceOptions.Enabled = false;
                    comboBoxEveryInstanceOptions.Enabled = false;
                    break;
                case 1:
                    comboBoxFirstInstanceOptions.Enabled = true;

                    // Once a list is enabled it always has a choice, so OK never reads empty text
                    // for the shape option.
                    if (comboBoxFirstInstanceOptions.SelectedIndex < 0)
                    {
                        comboBoxFirstInstanceOptions.SelectedIndex = 0;
                    }
                    comboBoxEveryInstanceOptions.Enabled = false;
                    break;
                case 2:
                    comboBoxFirstInstanceOptions.Enabled = false;
                    comboBoxEveryInstanceOptions.Enabled = true;
                    if (comboBoxEveryInstanceOptions.SelectedIndex < 0)
                    {
                        comboBoxEveryInstanceOptions.SelectedIndex = 0;
                    }                                                                  
                    break;
            }
        }

        /// <summary>
        /// Raised both by the user and by Update when it clears or sets the grouping selection.
        /// </summary>
        private void comboSegregateWith_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            // The text is empty after the selection is cleared to -1. The first-line display
            // option is unchecked, and it stays usable only while the first sort level is active.
            if (comboSegregateWith.Text.CompareTo("") == 0)
            {                
                checkSegregatedItemDisplay.Checked = false;
                checkSegregatedItemDisplay.Enabled = comboSortOrder1.Enabled;
            }
            else
            {
                // Any chosen grouping enables the first-line option, and its checked state is left
                // as it was.
                checkSegregatedItemDisplay.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the shape lists in step with the attach option whenever the radio selection
        /// changes, including the changes made during loading and restoring.
        /// </summary>
        private void radioGroup_AttachDiagram_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableAttachDiagramOptions();
        }

        /// <summary>
        /// Re-derives the enabled state, item lists and selections of all three sort levels from
        /// the current column picks. Any exception thrown while doing so is swallowed, so the
        /// dialog stays usable.
        /// </summary>
        private void UpdateControlStates()
        {
            // Update catches its own exceptions too, so this outer handler covers only failures
            // outside those calls.
            try
            {
                // The order matters. Level 2 copies its items from level 1, and level 3 from level
                // 2, so each earlier level must be settled before the next one is rebuilt.
                Update(comboSort1, comboSortOrder1, null);
                Update(comboSort2, comboSortOrder2, comboSort1);
                Update(comboSort3, comboSortOrder3, comboSort2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the cascade rule to one sort level. A level's column list is enabled only when
        /// the previous level has a real column chosen, meaning an index above 0; item 0 is treated
        /// as the "None" entry. The level's own direction list is enabled only when this level also
        /// has a real column. When there is a previous level, this level's items are rebuilt from
        /// the previous level's items, leaving out the column already picked there. For example, if
        /// the previous items are [None, A, B, C] and B (index 2) is picked, this level gets [None,
        /// A, C].
        /// </summary>
        private void Update(DevExpress.XtraEditors.ComboBoxEdit columnsCombo,
                            DevExpress.XtraEditors.ComboBoxEdit sortDirectionCombo,
                            DevExpress.XtraEditors.ComboBoxEdit prevColumnsCombo)
        {
            try
            {
                if (prevColumnsCombo != null)
                {
                    // Level 1 has no previous level, so its enabled state is never changed here;
                    // only levels 2 and 3 are gated.
                    columnsCombo.Enabled = prevColumnsCombo.SelectedIndex > 0;
                }

                // A disabled level is forced back to index 0. This means a later level can never
                // keep a column once an earlier level is set to None.
                if (!columnsCombo.Enabled)
                {
                    columnsCombo.SelectedIndex = 0;
                }

                // A direction is usable only when its level is both enabled and set to a real
                // column.
                sortDirectionCombo.Enabled = columnsCombo.Enabled && columnsCombo.SelectedIndex > 0;

                if (columnsCombo.SelectedIndex < 1)
                {
                    // Index -1 leaves the direction blank when no column is chosen. Otherwise the
                    // first direction is filled in so an active level never has an empty
                    // direction.
                    sortDirectionCombo.SelectedIndex = -1;
                }
                else if (sortDirectionCombo.SelectedIndex < 0)
                {
                    sortDirectionCombo.SelectedIndex = 0;
                }

                // Grouping like items depends only on the first sort level. It is enabled and
                // disabled together with the first direction list.
                if (columnsCombo == comboSort1)
                {
                    // The grouping list follows the first direction list, which is enabled only
                    // when level 1 has a real column.
                    comboSegregateWith.Enabled = comboSortOrder1.Enabled;

                    if (comboSort1.SelectedIndex < 1)
                    {
                        // Clearing the grouping raises comboSegregateWith_SelectedIndexChanged,
                        // which also unchecks the first-line display option.
                        comboSegregateWith.SelectedIndex = -1;
                    }
                    else if (comboSegregateWith.SelectedIndex < 0)
                    {
                        // When the first column becomes active and no grouping is chosen yet, item
                        // 2 of the grouping list is selected as the starting value.
                        comboSegregateWith.SelectedIndex = 2;
                    }
                }

                // Setting SelectedIndex on a column combo can raise its SelectedIndexChanged
                // handler, so UpdateControlStates may run again nested inside this call.
                if (prevColumnsCombo != null)
                {
                    // Starting from "None" means a level with no selection looks up "None" after
                    // the rebuild and ends on index 0.
                    String cap = "None";

                    if (columnsCombo.SelectedIndex >= 0)
                    {
                        cap = columnsCombo.Properties.Items[columnsCombo.SelectedIndex].ToString();
                    }

                    // The current caption is read before Clear because clearing the items also
                    // drops the selection. Afterwards the caption is looked up again by text, not
                    // by index, since positions shift once the previous level's pick is removed.
                    columnsCombo.Properties.Items.Clear();

                    for (int i = 0; i < prevColumnsCombo.Properties.Items.Count; i++)
                    {
                        // Index 0 is always copied so that "None" stays first. The previous
                        // level's selection is skipped, so two levels can never offer the same
                        // column.
                        if (i == 0 || i != prevColumnsCombo.SelectedIndex)
                        {
                            columnsCombo.Properties.Items.Add(prevColumnsCombo.Properties.Items[i]);
                        }
                    }
                    // Example: previous items are [None, A, B, C] with C picked, and this level
                    // had A. The new list is [None, A, B], IndexOf("A") is 1, and A stays
                    // selected.
                    int index = columnsCombo.Properties.Items.IndexOf(cap);
                    // If the old caption no longer exists, IndexOf returns -1 and the level falls
                    // back to 0 (None). In the [None, A, C] example, a level that had B selected
                    // drops to None.
                    columnsCombo.SelectedIndex = index > 0 ? index : 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies every control's current selection index into the snapshot.
        /// </summary>
        private void UpdateDialogValuesToLocals()
        {
            // Indices are taken after the cascade has settled, so the level 2 and 3 indices refer
            // to the rebuilt lists, not the configured ones.
            currentDialogValues.SortId1 = comboSort1.SelectedIndex;
            currentDialogValues.SortId2 = comboSort2.SelectedIndex;
            currentDialogValues.SortId3 = comboSort3.SelectedIndex;
            currentDialogValues.SortOrderId1 = comboSortOrder1.SelectedIndex;
            currentDialogValues.SortOrderId2 = comboSortOrder2.SelectedIndex;
            currentDialogValues.SortOrderId3 = comboSortOrder3.SelectedIndex;
            // A grouping index of -1 records that level 1 was None when the snapshot was taken.
            currentDialogValues.SegregateWithId = comboSegregateWith.SelectedIndex;
            // Shape list indices are stored for both lists, including the one currently disabled.
            currentDialogValues.AttachDiagramId = radioGroup_AttachDiagram.SelectedIndex;
            currentDialogValues.FirstInstanceId = comboBoxFirstInstanceOptions.SelectedIndex;
            currentDialogValues.EveryInstanceId = comboBoxEveryInstanceOptions.SelectedIndex;
            currentDialogValues.CheckDisplayFirst = checkSegregatedItemDisplay.Checked;
        }

        /// <summary>
        /// The controls are restored by index, not by text. This is correct only while each combo's
        /// item list is the same as it was when the snapshot was taken.
        /// </summary>
        private void UpdateLocalsToDialogValues()
        {
            // Level 1 is restored first because its handler rebuilds levels 2 and 3. For example,
            // with level 1 on B, level 2's list is [None, A, C], so a stored index 2 means C again
            // once B is back.
            comboSort1.SelectedIndex = currentDialogValues.SortId1;
            comboSort2.SelectedIndex = currentDialogValues.SortId2;
            comboSort3.SelectedIndex = currentDialogValues.SortId3;
            comboSortOrder1.SelectedIndex = currentDialogValues.SortOrderId1;
            comboSortOrder2.SelectedIndex = currentDialogValues.SortOrderId2;
            comboSortOrder3.SelectedIndex = currentDialogValues.SortOrderId3;
            // Restoring -1 clears the grouping, and the grouping handler then unchecks the
            // first-line option before the stored check state is applied below.
            comboSegregateWith.SelectedIndex = currentDialogValues.SegregateWithId;

            // Changing the radio selection raises its handler, which may select item 0 of a shape
            // list; the stored shape indices set next override that.
            radioGroup_AttachDiagram.SelectedIndex = currentDialogValues.AttachDiagramId;
            comboBoxFirstInstanceOptions.SelectedIndex = currentDialogValues.FirstInstanceId;
            comboBoxEveryInstanceOptions.SelectedIndex = currentDialogValues.EveryInstanceId;
            checkSegregatedItemDisplay.Checked = currentDialogValues.CheckDisplayFirst;
        }

        /// <summary>
        /// This runs however the form closes, including after OK and the window close box. After OK
        /// the snapshot was just taken, so the restore puts back the same choices.
        /// </summary>
        private void PresetFormatScheduleDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close. The cascade and attach-option states are re-applied after
            // the indices, because those derived states depend on the restored picks.
            UpdateLocalsToDialogValues();
            UpdateControlStates();
            EnableDisableAttachDiagramOptions();
        }

        /// <summary>
        /// Holds the last accepted selections as control indices rather than values. -1 means
        /// nothing was selected.
        /// </summary>
        private struct DialogValues
        {
           /// <summary>
           /// Column indices for the three sort levels, each measured against that level's list as
           /// it was when the snapshot was taken.
           /// </summary>
           public int SortId1;
           public int SortId2;
           public int SortId3;
           /// <summary>
           /// Direction indices; 2 refers to "Custom" only while that item is in the list.
           /// </summary>
           public int SortOrderId1;
           public int SortOrderId2;
           public int SortOrderId3;
           /// <summary>
           /// Index into the configured grouping list.
           /// </summary>
           public int SegregateWithId;
           /// <summary>
           /// Radio index: 0 manual, 1 first instance, 2 every instance.
           /// </summary>
           public int AttachDiagramId;
           /// <summary>
           /// Indices into the country-specific shape lists set up by InitializeControls.
           /// </summary>
           public int FirstInstanceId;
           public int EveryInstanceId;
           /// <summary>
           /// Checked state of the first-line display option.
           /// </summary>
           public bool CheckDisplayFirst;
        };

        /// <summary>
        /// Shared between OK, which writes it, and Cancel and FormClosed, which read it.
        /// </summary>
        private DialogValues currentDialogValues;

        /// <summary>
        /// The "Custom" direction is offered only while the column shows the caption "Member" or
        /// "Release Number". Other columns have it removed from their direction list.
        /// </summary>
        private static void AddOrRemoveCustomOrderOption(DevExpress.XtraEditors.ComboBoxEdit sortColumnCombo, DevExpress.XtraEditors.ComboBoxEdit sortOrderCombo)
        {
            // The collection is changed in place, so the direction combo sees the change
            // immediately.
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection comboItems = sortOrderCombo.Properties.Items;

            bool bFound = false;
            // Scans for an existing "Custom" entry so it is never added twice.
            foreach (System.Object item in comboItems)
            {
                // The direction items are strings, so the cast succeeds for the designer items and
                // for "Custom".
                if (((String)item) == "Custom")
                {
                    bFound = true;
                    break;
                }
            }

            // The test uses the displayed caption, not the data column name.
            if (sortColumnCombo.Text == "Member" || sortColumnCombo.Text == "Release Number")
            {
                if (!bFound)
                {
                    // Appending puts "Custom" after the two designer directions, at index 2, which
                    // is the index PopulateSortAndOrderList uses for a non-ASC, non-DESC value.
                    comboItems.Add("Custom");
                }
            }
            else
            {
                if (bFound)
                {
                    // If "Custom" is currently selected, the selection moves to index 0 before the
                    // item is removed. This keeps the direction combo from pointing at an entry
                    // that no longer exists.
                    if (sortOrderCombo.Text == "Custom")
                    {
                        sortOrderCombo.SelectedIndex = 0;
                    }

                    // Removal is by text, so only the "Custom" entry goes and the two standard
                    // directions keep indices 0 and 1.
                    comboItems.Remove("Custom");
                }
            }
        }
    }
}
