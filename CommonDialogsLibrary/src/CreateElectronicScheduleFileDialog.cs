/*
 * A modal dialog where the user picks a drawing sheet and an electronic schedule file format,
 * builds an output path from them and checks it before returning. The caller sets MmDataManager
 * and shows the form. Load then localises captions by country, restores the last folder from the
 * registry and fills the DrawingSheets table that feeds the sheet lookup. Changing the sheet or
 * the format rebuilds the path and refreshes the enabled state, the OK button and the warning. A
 * format whose bracketed extension is TSV switches the dialog into a sheet-less mode. On OK the
 * path, the format and the sheet go to the fields, the data manager and the registry.
 */
namespace CommonDialogsLibrary
{
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using MaterialManager.DataManager;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

[ComVisible(false), ClassInterface(ClassInterfaceType.None)]
public class CreateElectronicScheduleFileDialog : Form
{
    internal Panel Panel1;
    internal Label Label_Heading_CreateElectronicFile;
    internal Label Label_HeadingTitle_CreateElectronicFile;
    internal SimpleButton btn_CreateElectFile_OK;
    internal SimpleButton btn_CreateElectFile_Help;
    internal SimpleButton btn_CreateElectFile_Cancel;
    private GroupBox groupBoxCreateElectronicFile;
    private Label label_CreateElectFile_DS;
    /// <summary>
    /// Holds the single DrawingSheets table. Load adds rows through Tables[0], so that index and
    /// DrawingSheets refer to the same table.
    /// </summary>
    public DataSet DrawingSheet;
    /// <summary>
    /// Data source of the sheet lookup. Its columns are added in the order Sheets, Stage, Mark,
    /// RevDate, and Load writes rows by those positions (0 to 3).
    /// </summary>
    public DataTable DrawingSheets;
    internal DataColumn Sheets;
    internal DataColumn Stage;
    internal DataColumn Mark;
    internal DataColumn RevDate;
    private Label label_ScheduleFileFormat;
    private ComboBoxEdit comboScheduleFileFormat;
    private Label label_ElectronicFileName;
    private TextEdit textElectFileName;
    private SimpleButton btn_ElectFileNameBrowse;
    private SimpleButton btnElectFileFormatConfigure;
    private ToolTipController toolTipController1;
    private DefaultLookAndFeel defaultLookAndFeel1;
    private string m_sDrawingFileID;
    private string m_sDrawingSheetNo;
    private string m_sPath;
    private MaterialDataManager _mmDataManager;
    private string m_sSchedFileFormat;
    /// <summary>
    /// Created empty by the constructor. A successful OK with a sheet selected appends that sheet
    /// number to it.
    /// </summary>
    public System.Collections.ArrayList m_sDwgSheetNo;
    /// <summary>
    /// Filled by reference in Load. Load and ResetDrawingSheetWarningDisplay use it to detect the
    /// case where there are no sheets or only the "UNASSIGNED" one.
    /// </summary>
    private MmDrawingSheet[] m_Dwgsheets;
    internal LookUpEdit LookUpEdit_ElectronicFile;
    private Label CreateElectronicScheduleTransfer_Warn;

    public string DrawingFileID
    {
      get
      {
        return this.m_sDrawingFileID;
      }
      set
      {
        this.m_sDrawingFileID = value;
      }
    }

    /// <summary>
    /// Set by the OK handler to the validated path. In non-TSV mode that path includes the file
    /// name, and any missing extension has been appended.
    /// </summary>
    public string OutputPath
    {
      get
      {
        return this.m_sPath;
      }
      set
      {
        this.m_sPath = value;
      }
    }

    /// <summary>
    /// Set by the OK handler from the format combo's EditValue. Before that it keeps the empty
    /// string set by the constructor.
    /// </summary>
    public string ScheduleFileFormat
    {
      get
      {
        return this.m_sSchedFileFormat;
      }
      set
      {
        this.m_sSchedFileFormat = value;
      }
    }

    public string DrawingSheetNo
    {
      get
      {
        return this.m_sDrawingSheetNo;
      }
      set
      {
        this.m_sDrawingSheetNo = value;
      }
    }

    public MaterialDataManager MmDataManager
    {
      get
      {
        return this._mmDataManager;
      }
      set
      {
        this._mmDataManager = value;
      }
    }

    /// <summary>
    /// InitializeComponent must run first because it creates the controls and the DataSet. The
    /// fields are then reset to empty strings so none of the string properties return null.
    /// </summary>
    public CreateElectronicScheduleFileDialog()
    {
      this.InitializeComponent();
      this.m_sDrawingFileID = "";
      this.m_sDrawingSheetNo = "";
      this.m_sPath = "";
      this.m_sSchedFileFormat = "";
      this.m_sDwgSheetNo = new System.Collections.ArrayList();
      // Left null here. Load, OK, Help and Configure all dereference it, so the caller has to
      // assign it before ShowDialog.
      this.MmDataManager = null;
    }

    /// <summary>
    /// Builds every control, with texts and positions taken from the form's resources, and wires
    /// every event handler in the class. The lookup uses "Drawing Sheet" as both DisplayMember and
    /// ValueMember, so its EditValue is the sheet-number string. The format combo gets five
    /// resource entries and has its text editor disabled, so its Text can only be one of the listed
    /// items. The OK and Cancel buttons carry DialogResult OK and Cancel, and Cancel is also the
    /// form's CancelButton, so Esc closes the dialog.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateElectronicScheduleFileDialog));
      this.Panel1 = new Panel();
      this.Label_Heading_CreateElectronicFile = new Label();
      this.Label_HeadingTitle_CreateElectronicFile = new Label();
      this.groupBoxCreateElectronicFile = new GroupBox();
      this.LookUpEdit_ElectronicFile = new LookUpEdit();
      this.DrawingSheets = new DataTable();
      this.Sheets = new DataColumn();
      this.Stage = new DataColumn();
      this.Mark = new DataColumn();
      this.RevDate = new DataColumn();
      this.btnElectFileFormatConfigure = new SimpleButton();
      this.btn_ElectFileNameBrowse = new SimpleButton();
      this.textElectFileName = new TextEdit();
      this.label_ElectronicFileName = new Label();
      this.comboScheduleFileFormat = new ComboBoxEdit();
      this.label_ScheduleFileFormat = new Label();
      this.label_CreateElectFile_DS = new Label();
      this.CreateElectronicScheduleTransfer_Warn = new Label();
      this.btn_CreateElectFile_OK = new SimpleButton();
      this.btn_CreateElectFile_Help = new SimpleButton();
      this.btn_CreateElectFile_Cancel = new SimpleButton();
      this.DrawingSheet = new System.Data.DataSet();
      this.toolTipController1 = new ToolTipController();
      this.defaultLookAndFeel1 = new DefaultLookAndFeel();
      this.Panel1.SuspendLayout();
      this.groupBoxCreateElectronicFile.SuspendLayout();
      this.LookUpEdit_ElectronicFile.Properties.BeginInit();
      this.DrawingSheets.BeginInit();
      this.textElectFileName.Properties.BeginInit();
      this.comboScheduleFileFormat.Properties.BeginInit();
      this.DrawingSheet.BeginInit();
      this.SuspendLayout();
      resources.ApplyResources(this.Panel1, "Panel1");
      this.Panel1.BackColor = SystemColors.Window;
      this.Panel1.BorderStyle = BorderStyle.FixedSingle;
      this.Panel1.Controls.Add(this.Label_Heading_CreateElectronicFile);
      this.Panel1.Controls.Add(this.Label_HeadingTitle_CreateElectronicFile);
      this.Panel1.Name = "Panel1";
      resources.ApplyResources(this.Label_Heading_CreateElectronicFile, "Label_Heading_CreateElectronicFile");
      this.Label_Heading_CreateElectronicFile.Name = "Label_Heading_CreateElectronicFile";
      resources.ApplyResources(this.Label_HeadingTitle_CreateElectronicFile, "Label_HeadingTitle_CreateElectronicFile");
      this.Label_HeadingTitle_CreateElectronicFile.Name = "Label_HeadingTitle_CreateElectronicFile";
      this.groupBoxCreateElectronicFile.Controls.Add(this.LookUpEdit_ElectronicFile);
      this.groupBoxCreateElectronicFile.Controls.Add(this.btnElectFileFormatConfigure);
      this.groupBoxCreateElectronicFile.Controls.Add(this.btn_ElectFileNameBrowse);
      this.groupBoxCreateElectronicFile.Controls.Add(this.textElectFileName);
      this.groupBoxCreateElectronicFile.Controls.Add(this.label_ElectronicFileName);
      this.groupBoxCreateElectronicFile.Controls.Add(this.comboScheduleFileFormat);
      this.groupBoxCreateElectronicFile.Controls.Add(this.label_ScheduleFileFormat);
      this.groupBoxCreateElectronicFile.Controls.Add(this.label_CreateElectFile_DS);
      this.groupBoxCreateElectronicFile.Controls.Add(this.CreateElectronicScheduleTransfer_Warn);
      resources.ApplyResources(this.groupBoxCreateElectronicFile, "groupBoxCreateElectronicFile");
      this.groupBoxCreateElectronicFile.Name = "groupBoxCreateElectronicFile";
      this.groupBoxCreateElectronicFile.TabStop = false;
      resources.ApplyResources(this.LookUpEdit_ElectronicFile, "LookUpEdit_ElectronicFile");
      this.LookUpEdit_ElectronicFile.Name = "LookUpEdit_ElectronicFile";
      this.LookUpEdit_ElectronicFile.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Buttons"))
      });
      this.LookUpEdit_ElectronicFile.Properties.Columns.AddRange(new LookUpColumnInfo[4]
      {
        new LookUpColumnInfo(resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns1"), (int) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns2"), (FormatType) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns3"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns4"), (bool) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns5"), (HorzAlignment) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns6")),
        new LookUpColumnInfo(resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns7"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns8"), (int) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns9"), (FormatType) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns10"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns11"), (bool) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns12"), (HorzAlignment) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns13")),
        new LookUpColumnInfo(resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns14"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns15"), (int) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns16"), (FormatType) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns17"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns18"), (bool) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns19"), (HorzAlignment) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns20")),
        new LookUpColumnInfo(resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns21"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns22"), (int) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns23"), (FormatType) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns24"), resources.GetString("LookUpEdit_ElectronicFile.Properties.Columns25"), (bool) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns26"), (HorzAlignment) resources.GetObject("LookUpEdit_ElectronicFile.Properties.Columns27"))
      });
      this.LookUpEdit_ElectronicFile.Properties.DataSource = this.DrawingSheets;
      this.LookUpEdit_ElectronicFile.Properties.DisplayMember = "Drawing Sheet";
      this.LookUpEdit_ElectronicFile.Properties.NullText = resources.GetString("LookUpEdit_ElectronicFile.Properties.NullText");
      this.LookUpEdit_ElectronicFile.Properties.ValueMember = "Drawing Sheet";
      this.LookUpEdit_ElectronicFile.EditValueChanged += new EventHandler(this.LookUpEdit_ElectronicFile_EditValueChanged);
      this.LookUpEdit_ElectronicFile.TextChanged += new EventHandler(this.LookUpEdit_ElectronicFile_TextChanged);
      this.DrawingSheets.Columns.AddRange(new DataColumn[4]
      {
        this.Sheets,
        this.Stage,
        this.Mark,
        this.RevDate
      });
      this.DrawingSheets.TableName = "DrawingSheets";
      this.Sheets.ColumnName = "Drawing Sheet";
      this.Stage.Caption = "Issue Type";
      this.Stage.ColumnName = "Revision Stage";
      this.Mark.ColumnName = "Revision Mark";
      this.RevDate.Caption = "Issue Date";
      this.RevDate.ColumnName = "Revision Date";
      this.RevDate.DataType = typeof(DateTime);
      resources.ApplyResources(this.btnElectFileFormatConfigure, "btnElectFileFormatConfigure");
      this.btnElectFileFormatConfigure.Name = "btnElectFileFormatConfigure";
      this.btnElectFileFormatConfigure.Click += new EventHandler(this.btnElectFileFormatConfigure_Clicked);
      resources.ApplyResources(this.btn_ElectFileNameBrowse, "btn_ElectFileNameBrowse");
      this.btn_ElectFileNameBrowse.Name = "btn_ElectFileNameBrowse";
      this.btn_ElectFileNameBrowse.Click += new EventHandler(this.btn_ElectFileNameBrowse_Clicked);
      resources.ApplyResources(this.textElectFileName, "textElectFileName");
      this.textElectFileName.Name = "textElectFileName";
      resources.ApplyResources(this.label_ElectronicFileName, "label_ElectronicFileName");
      this.label_ElectronicFileName.Name = "label_ElectronicFileName";
      resources.ApplyResources(this.comboScheduleFileFormat, "comboScheduleFileFormat");
      this.comboScheduleFileFormat.Name = "comboScheduleFileFormat";
      this.comboScheduleFileFormat.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("comboScheduleFileFormat.Properties.Buttons"))
      });
      this.comboScheduleFileFormat.Properties.Items.AddRange(new object[5]
      {
        resources.GetString("comboScheduleFileFormat.Properties.Items"),
        resources.GetString("comboScheduleFileFormat.Properties.Items1"),
        resources.GetString("comboScheduleFileFormat.Properties.Items2"),
        resources.GetString("comboScheduleFileFormat.Properties.Items3"),
        resources.GetString("comboScheduleFileFormat.Properties.Items4")
      });
      this.comboScheduleFileFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.comboScheduleFileFormat.SelectedIndexChanged += new EventHandler(this.comboScheduleFileFormat_SelectedIndexChanged);
      resources.ApplyResources(this.label_ScheduleFileFormat, "label_ScheduleFileFormat");
      this.label_ScheduleFileFormat.Name = "label_ScheduleFileFormat";
      resources.ApplyResources(this.label_CreateElectFile_DS, "label_CreateElectFile_DS");
      this.label_CreateElectFile_DS.Name = "label_CreateElectFile_DS";
      this.CreateElectronicScheduleTransfer_Warn.BackColor = SystemColors.Control;
      this.CreateElectronicScheduleTransfer_Warn.BorderStyle = BorderStyle.FixedSingle;
      resources.ApplyResources(this.CreateElectronicScheduleTransfer_Warn, "CreateElectronicScheduleTransfer_Warn");
      this.CreateElectronicScheduleTransfer_Warn.Name = "CreateElectronicScheduleTransfer_Warn";
      resources.ApplyResources(this.btn_CreateElectFile_OK, "btn_CreateElectFile_OK");
      this.btn_CreateElectFile_OK.DialogResult = DialogResult.OK;
      this.btn_CreateElectFile_OK.Image = (Image) resources.GetObject("btn_CreateElectFile_OK.Image");
      this.btn_CreateElectFile_OK.Name = "btn_CreateElectFile_OK";
      this.btn_CreateElectFile_OK.Click += new EventHandler(this.btn_CreateElectFile_OK_Click);
      resources.ApplyResources(this.btn_CreateElectFile_Help, "btn_CreateElectFile_Help");
      this.btn_CreateElectFile_Help.Image = (Image) resources.GetObject("btn_CreateElectFile_Help.Image");
      this.btn_CreateElectFile_Help.Name = "btn_CreateElectFile_Help";
      this.btn_CreateElectFile_Help.Click += new EventHandler(this.btn_CreateElectFile_Help_Click);
      resources.ApplyResources(this.btn_CreateElectFile_Cancel, "btn_CreateElectFile_Cancel");
      this.btn_CreateElectFile_Cancel.DialogResult = DialogResult.Cancel;
      this.btn_CreateElectFile_Cancel.Image = (Image) resources.GetObject("btn_CreateElectFile_Cancel.Image");
      this.btn_CreateElectFile_Cancel.Name = "btn_CreateElectFile_Cancel";
      this.btn_CreateElectFile_Cancel.Click += new EventHandler(this.btn_CreateElectFile_Cancel_Click);
      this.DrawingSheet.DataSetName = "NewDataSet";
      this.DrawingSheet.Locale = new CultureInfo("en-US");
      this.DrawingSheet.Tables.AddRange(new DataTable[1]
      {
        this.DrawingSheets
      });
      this.toolTipController1.ShowBeak = true;
      this.toolTipController1.ToolTipLocation = ToolTipLocation.BottomCenter;
      this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
      this.defaultLookAndFeel1.LookAndFeel.Style = LookAndFeelStyle.Flat;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.btn_CreateElectFile_Cancel;
      this.Controls.Add(this.btn_CreateElectFile_OK);
      this.Controls.Add(this.btn_CreateElectFile_Help);
      this.Controls.Add(this.btn_CreateElectFile_Cancel);
      this.Controls.Add(this.groupBoxCreateElectronicFile);
      this.Controls.Add(this.Panel1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CreateElectronicScheduleFileDialog";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.FormClosing += new FormClosingEventHandler(this.CreateElectronicScheduleFileDialog_FormClosing);
      this.Load += new EventHandler(this.CreateElectronicScheduleFileDialog_Load);
      this.Panel1.ResumeLayout(false);
      this.groupBoxCreateElectronicFile.ResumeLayout(false);
      this.LookUpEdit_ElectronicFile.Properties.EndInit();
      this.DrawingSheets.EndInit();
      this.textElectFileName.Properties.EndInit();
      this.comboScheduleFileFormat.Properties.EndInit();
      this.DrawingSheet.EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// MmDataManager must be set before the form is shown, because every branch here reads it. Any
    /// failure is reported in a message box and the form still opens.
    /// </summary>
    private void CreateElectronicScheduleFileDialog_Load(object sender, EventArgs e)
    {
      try
      {
        // Runs before any caption or list changes.
        DialogUtility.RestoreDialogSettings(this);
        // Captions are localised by country. Other countries keep the resource texts.
        if (this.MmDataManager.Country == ECountry.Australia || this.MmDataManager.Country == ECountry.SouthAfrica)
        {
          this.Text = this.MmDataManager.ProductName + " - Create Electronic Schedule Transfer File";
          this.Label_Heading_CreateElectronicFile.Text = "Generate an electronic schedule data file for use in supply chain management software such as SteelPAC. Select the schedule to export and the appropriate data format to use.";
          this.groupBoxCreateElectronicFile.Text = "Schedule details";
          this.label_ScheduleFileFormat.Text = "Schedule file format";
          this.Label_HeadingTitle_CreateElectronicFile.Text = "Create electronic schedule transfer file";
          this.label_ElectronicFileName.Text = "Electronic schedule file name";
        }
        else if (this.MmDataManager.Country == ECountry.Germany)
        {
          this.Text = this.MmDataManager.ProductName + " - Create Electronic Bar List Transfer File";
          this.Label_Heading_CreateElectronicFile.Text = "Generate an electronic bar list data file for use in supply chain management software such as SteelPAC. Select the bar list to export and the appropriate data format to use.";
          this.groupBoxCreateElectronicFile.Text = "Bar list details";
          this.label_ScheduleFileFormat.Text = "Bar list file format";
          this.Label_HeadingTitle_CreateElectronicFile.Text = "Create electronic bar list transfer file";
          this.label_ElectronicFileName.Text = "Electronic bar list file name";
          // Germany replaces the fourth format entry with the CSF entry, which is appended at the
          // end of the list rather than in the same slot.
          this.comboScheduleFileFormat.Properties.Items.RemoveAt(3);
          this.comboScheduleFileFormat.Properties.Items.Add("RebarCAD Standard Output (CSF)");
        }
        else if (this.MmDataManager.Country == ECountry.NewZealand)
        {
          this.Text = this.MmDataManager.ProductName + " - Create Electronic Schedule Transfer File";
          this.Label_Heading_CreateElectronicFile.Text = "Generate an electronic schedule data file for use in supply chain management software such as SteelPAC. Select the schedule to export and the appropriate data format to use.";
          this.groupBoxCreateElectronicFile.Text = "Schedule details";
          this.label_ScheduleFileFormat.Text = "Schedule file format";
          this.Label_HeadingTitle_CreateElectronicFile.Text = "Create electronic schedule transfer file";
          this.label_ElectronicFileName.Text = "Electronic schedule file name";
          // This appended entry has its own extension, given by SchnellOutput_Extension.
          // ResetElectronicOutputFileName builds names differently when that extension is
          // selected.
          this.comboScheduleFileFormat.Properties.Items.Add(Properties.Resources.SchnellOutput);
        }
        // Restores the last folder used. A folder that can't be created is ignored here, and the
        // problem comes up again in the OK checks.
        this.textElectFileName.Text = (string) this.MmDataManager.GetRegistryKey(false).GetValue("ElectronicScheduleFilePath");
        string path = this.textElectFileName.Text;
        if (!Directory.Exists(path))
        {
          try
          {
            Directory.CreateDirectory(path);
          }
          catch
          {
          }
        }
        // The Icon is built from the stream before the stream is disposed.
        Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
        // If the resource is missing, the form keeps its default icon.
        if (manifestResourceStream != null)
        {
          Icon icon = new Icon(manifestResourceStream);
          this.Icon = icon;
          manifestResourceStream.Dispose();
        }
        // Fills m_Dwgsheets through the ref parameter. Both reset calls below read the lookup text
        // and the selected format, so they run before any rows are added.
        this.MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref this.m_Dwgsheets);
        this.ResetDrawingSheetWarningDisplay();
        this.ResetOkButtonDisplay();
        // With no sheets, or only the "UNASSIGNED" placeholder, the lookup stays empty, which
        // leaves OK disabled for non-TSV formats.
        if (this.m_Dwgsheets == null || this.m_Dwgsheets.Length == 0 || (this.m_Dwgsheets.Length != 0 && this.m_Dwgsheets.Length == 1 && this.m_Dwgsheets[0].DrawingSheetNo.CompareTo("UNASSIGNED") == 0))
          return;
        // One revision object is reused for every sheet. Each GetDrawingSheetCurrentRevision call
        // refills it by reference.
        MmDrawingSheetRevision drawingSheetRevision = new MmDrawingSheetRevision();
        // These are declared outside the loop, but every branch assigns all three, so no value
        // from an earlier sheet carries over into a later row.
        string issueType = "";
        string revisionMark = "";
        string issuedDate = "";
        foreach (MmDrawingSheet mmDrawingSheet in this.m_Dwgsheets)
        {
          // The "UNASSIGNED" placeholder is never offered as a sheet.
          if (mmDrawingSheet.DrawingSheetNo.CompareTo("UNASSIGNED") != 0)
          {
            DataRow row = this.DrawingSheet.Tables[0].NewRow();
            row[0] = mmDrawingSheet.DrawingSheetNo;
            // An issued sheet takes its date and mark from its current revision only when
            // RevisionLevel is zero or more. An issued sheet with a negative level is filled in
            // the same way as an unissued one.
            if (this.MmDataManager.IsDrawingSheetIssued(mmDrawingSheet.DrawingSheetId))
            {
              if (mmDrawingSheet.RevisionLevel >= 0)
              {
                issueType = mmDrawingSheet.IssueType;
                this.MmDataManager.GetDrawingSheetCurrentRevision(mmDrawingSheet.DrawingSheetId, ref drawingSheetRevision);
                issuedDate = drawingSheetRevision.IssuedDate;
                revisionMark = drawingSheetRevision.RevisionMark;
              }
              else
              {
                issueType = "";
                // ToString and the Convert.ToDateTime below both use the current culture, so this
                // text parses back to today's date.
                issuedDate = DateTime.Today.ToString();
                revisionMark = "";
              }
            }
            else
            {
              issueType = "";
              // Unissued sheets show today's date, because the date column is typed DateTime and
              // needs a value.
              issuedDate = DateTime.Today.ToString();
              revisionMark = "";
            }
            // The positions match the column order: 1 is Revision Stage, 2 is Revision Mark and 3
            // is the DateTime-typed Revision Date.
            row[1] = issueType;
            row[3] = Convert.ToDateTime(issuedDate);
            row[2] = revisionMark;
            this.DrawingSheet.Tables[0].Rows.Add(row);
            if (this.DrawingSheet.Tables[0].Rows.Count > 0)
            {
              string drawingSheetNo = mmDrawingSheet.DrawingSheetNo;
              // Preselecting the current sheet raises EditValueChanged, which fills in the output
              // file name.
              if (drawingSheetNo == this.MmDataManager.CurrentDrawingSheet)
                this.LookUpEdit_ElectronicFile.EditValue = drawingSheetNo;
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Errors from the registry, the sheet queries or the date conversion all end up here. Rows
        // added before the failure stay in the lookup.
        MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Takes the text between the first "(" and the next ")" of the selected format and returns it
    /// with a dot. For example, "RebarCAD Standard Output (CSF)" gives ".CSF". A format with no "("
    /// gives an empty string, so every ".TSV" test is false for it.
    /// </summary>
    private string GetElectronicOutputFileExtension()
    {
      string extension = string.Empty;
      // Read fresh on every call, so whichever format is currently selected decides TSV mode
      // everywhere.
      string text = this.comboScheduleFileFormat.Text;
      int openIndex = text.IndexOf("(", 0);
      if (openIndex == -1)
        return extension;
      int closeIndex = text.IndexOf(")", openIndex + 1);
      // For a format text "X (ABC)", "(" is at index 2 and ")" at 6, so Substring(3, 3) gives
      // "ABC".
      extension = text.Substring(openIndex + 1, closeIndex - (openIndex + 1));
      extension = "." + extension;
      return extension;
    }

    /// <summary>
    /// Validates the target and records the results. Setting DialogResult to None on any failure
    /// keeps the dialog open, because the button's own DialogResult is OK and would otherwise close
    /// it. In TSV mode the filename, overwrite and writability checks are skipped.
    /// </summary>
    private void btn_CreateElectFile_OK_Click(object sender, EventArgs e)
    {
      try
      {
        // The box may hold a bare folder (TSV mode, or an empty name) or a full file path.
        this.m_sPath = this.textElectFileName.Text;
        // A false result only keeps the dialog open here. This check runs in every mode, TSV
        // included.
        if (!BizUtility.IsOutputDirectoryValid(this.m_sPath, this.MmDataManager.ProductName, false, true))
        {
          this.DialogResult = DialogResult.None;
        }
        else
        {
          // The format's extension and the typed extension are kept apart. For example, a typed
          // "A1.txt" keeps ".txt", because only a missing extension is filled in from the format.
          string electronicOutputFileExtension = this.GetElectronicOutputFileExtension();
          string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.m_sPath);
          string extension = Path.GetExtension(this.m_sPath);
          // TSV output is excluded from the filename rules. This matches the disabled sheet picker
          // and filename box in TSV mode.
          if (!electronicOutputFileExtension.Equals(".TSV", StringComparison.InvariantCultureIgnoreCase))
          {
            if (String.IsNullOrEmpty(fileNameWithoutExtension) || fileNameWithoutExtension == null)
            {
              MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Filename is blank. Please specify a valid filename in the format like 'drawingname.pin'.", fileNameWithoutExtension), this._mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              this.DialogResult = DialogResult.None;
              return;
            }
            // A typed name with no extension gets the selected format's extension appended. For
            // example, "C:\out\A1" becomes "C:\out\A1.pin". The new path is written back to the
            // text box so the user sees it.
            if (String.IsNullOrEmpty(extension))
            {
              this.m_sPath += electronicOutputFileExtension;
              extension = electronicOutputFileExtension;
              this.textElectFileName.Text = this.m_sPath;
            }
            if (!String.IsNullOrEmpty(this.m_sPath))
            {
              // For a new file, this probes writability by creating an empty file and deleting it
              // straight away. Any failure is shown and keeps the dialog open, before the
              // overwrite prompt is reached.
              if (!File.Exists(this.m_sPath))
              {
                try
                {
                  // Creating the file is what tests write access. It is deleted at once so that no
                  // empty file is left behind if the user goes on to cancel.
                  StreamWriter streamWriter = new StreamWriter(this.m_sPath);
                  streamWriter.Close();
                  streamWriter.Dispose();
                  File.Delete(this.m_sPath);
                }
                catch (Exception ex)
                {
                  MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  this.DialogResult = DialogResult.None;
                  return;
                }
              }
              else
              {
                try
                {
                  // Read-only and offline files are rejected before the user is asked to overwrite
                  // them, so a Yes answer can't lead to a write that is bound to fail.
                  FileAttributes attributes = File.GetAttributes(this.m_sPath);
                  if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly || (attributes & FileAttributes.Offline) == FileAttributes.Offline)
                  {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Access to the path '{0}' is denied", this.m_sPath), this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                  }
                }
                catch (Exception ex)
                {
                  MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  this.DialogResult = DialogResult.None;
                  return;
                }
                // Button1 makes Yes the default. Pressing Enter therefore accepts the overwrite.
                if (MessageBox.Show(string.Format("The file '{0}' already exists. Do you want to overwrite the file?", this.m_sPath), this.MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                  this.DialogResult = DialogResult.None;
                  return;
                }
              }
            }
          }
          // Stores the full combo item text, not just the bracketed extension.
          this.m_sSchedFileFormat = this.comboScheduleFileFormat.EditValue.ToString();
          // Only the folder is remembered in the registry, never the file name. Load and
          // ResetElectronicOutputFileName read it back as a directory.
          string path = this.m_sPath;
          // In TSV mode the box holds a folder with no extension, so the whole text is saved.
          if (Path.HasExtension(this.m_sPath))
            path = Path.GetDirectoryName(this.m_sPath);
          this.MmDataManager.GetRegistryKey(false).SetValue("ElectronicScheduleFilePath", path);
          // With no sheet chosen, which only the TSV mode allows, this returns before the sheet
          // list and OutputFileName are set. The OK button's own DialogResult still closes the
          // dialog.
          if (string.IsNullOrEmpty(this.LookUpEdit_ElectronicFile.Text))
            return;
          // Because ValueMember is "Drawing Sheet", EditValue is the sheet number itself.
          string sheetNo = this.LookUpEdit_ElectronicFile.EditValue.ToString();
          this.m_sDwgSheetNo.Add(sheetNo);
          // Only the name and extension are passed on, without the folder. For example,
          // "C:\out\A1.pin" gives "A1.pin".
          this.MmDataManager.OutputFileName = fileNameWithoutExtension + extension;
        }
      }
      catch (ArgumentException ex)
      {
        // Handled the same way as the general catch below. Path methods raise this for paths with
        // illegal characters.
        MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.DialogResult = DialogResult.None;
        return;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.DialogResult = DialogResult.None;
        return;
      }
      // Reached only when every check passed and a sheet was selected.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btn_CreateElectFile_Cancel_Click(object sender, EventArgs e)
    {
      // The button's DialogResult is Cancel, so the caller sees Cancel. FormClosing still saves
      // the dialog settings.
      this.Close();
    }

    private void btn_CreateElectFile_Help_Click(object sender, EventArgs e)
    {
      string applicationPath = null;
      // Fills applicationPath by reference.
      this.MmDataManager.GetApplicationPath(ref applicationPath);
      // The install path is set before the topic is opened.
      Help.SetInstalledPath(applicationPath);
      Help.ShowHelp(this.Handle, "MM_Create_Electronic_Schedule_File");
    }

    /// <summary>
    /// When the current text holds a file name, it is kept and moved into the chosen folder.
    /// Otherwise the folder replaces the text.
    /// </summary>
    private void btn_ElectFileNameBrowse_Clicked(object sender, EventArgs e)
    {
      string currentPath = this.textElectFileName.Text;
      BrowseForFolderDialog forFolderDialog = new BrowseForFolderDialog();
      forFolderDialog.Title = "Select a Folder";
      // The same extension test as elsewhere decides whether the text is a folder or a file path.
      if (!Path.HasExtension(currentPath))
        forFolderDialog.InitialPath = currentPath;
      else
        forFolderDialog.InitialPath = Path.GetDirectoryName(currentPath);
      // If the user cancels the folder picker, the text box is left unchanged.
      if (forFolderDialog.ShowDialog(this.Handle) != DialogResult.OK)
        return;
      // For example, "C:\out\A1.pin" with "D:\new" chosen becomes "D:\new\A1.pin".
      if (Path.HasExtension(currentPath))
        this.textElectFileName.Text = Path.Combine(forFolderDialog.DirectoryPath, Path.GetFileName(currentPath));
      else
        this.textElectFileName.Text = forFolderDialog.DirectoryPath;
    }

    /// <summary>
    /// A format change can switch TSV mode on or off, so the path, the enabled state, OK and the
    /// warning are all recomputed.
    /// </summary>
    private void comboScheduleFileFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The path is rebuilt first. The enable, OK and warning updates that follow then all see the
      // newly selected format.
      this.ResetElectronicOutputFileName();
      this.ResetElectronicFileNameEditBoxDisplay();
      this.ResetOkButtonDisplay();
      this.ResetDrawingSheetWarningDisplay();
    }

    /// <summary>
    /// OK needs a selected sheet unless the format is TSV, which works without one.
    /// </summary>
    private void ResetOkButtonDisplay()
    {
      // This also runs on every lookup TextChanged, so OK follows the user's typing in the lookup
      // and not only committed selections.
      if (!String.IsNullOrEmpty(this.LookUpEdit_ElectronicFile.Text) || this.GetElectronicOutputFileExtension().Equals(".TSV", StringComparison.InvariantCultureIgnoreCase))
        this.btn_CreateElectFile_OK.Enabled = true;
      else
        this.btn_CreateElectFile_OK.Enabled = false;
    }

    /// <summary>
    /// The warning shows only when the sole drawing sheet is "UNASSIGNED" and the format is not
    /// TSV. No sheets at all, or any assigned sheet, hides it.
    /// </summary>
    private void ResetDrawingSheetWarningDisplay()
    {
      if (this.GetElectronicOutputFileExtension().Equals(".TSV", StringComparison.InvariantCultureIgnoreCase) || this.m_Dwgsheets == null || (this.m_Dwgsheets.Length == 0 || this.m_Dwgsheets.Length != 1) || this.m_Dwgsheets[0].DrawingSheetNo.CompareTo("UNASSIGNED") != 0)
      {
        this.CreateElectronicScheduleTransfer_Warn.Visible = false;
      }
      else
      {
        this.CreateElectronicScheduleTransfer_Warn.Visible = true;
        this.CreateElectronicScheduleTransfer_Warn.BringToFront();
      }
    }

    private void btnElectFileFormatConfigure_Clicked(object sender, EventArgs e)
    {
      ConfigurationDialogManager configurationDialogManager = new ConfigurationDialogManager();
      // The configuration dialog works on the same data manager instance that this dialog uses.
      configurationDialogManager.SetDataManager(this._mmDataManager);
      configurationDialogManager.DisplayDialog();
    }

    /// <summary>
    /// Rebuilds the full output path from the chosen sheet and format, keeping only the folder part
    /// of the current text. For example, "C:\out\old.pin" keeps "C:\out" and appends the new name.
    /// In TSV mode the name is empty, so only the folder is left.
    /// </summary>
    private void ResetElectronicOutputFileName()
    {
      string electronicOutputFileExtension = this.GetElectronicOutputFileExtension();
      string baseName = string.Empty;
      string fileName = string.Empty;
      if (!electronicOutputFileExtension.Equals(".TSV", StringComparison.InvariantCultureIgnoreCase))
      {
        this.LookUpEdit_ElectronicFile.Enabled = true;
        this.textElectFileName.Enabled = true;
        // Finds the row whose sheet number equals the lookup text. If no row matches, baseName
        // stays empty and fileName ends up as just the extension.
        for (int index = 0; index < this.DrawingSheet.Tables[0].Rows.Count; ++index)
        {
          string sheetNo = this.DrawingSheet.Tables[0].Rows[index].ItemArray[0].ToString();
          if (this.LookUpEdit_ElectronicFile.Text == sheetNo)
          {
            // The Schnell format uses the raw sheet number here, because invalid characters are
            // stripped as a whole further down. All other formats replace them with "_".
            if (electronicOutputFileExtension.Equals(Properties.Resources.SchnellOutput_Extension, StringComparison.InvariantCultureIgnoreCase))
            {
              baseName = sheetNo;
              break;
            }
            baseName = CreateElectronicScheduleFileDialog.ReplaceSpecialCharectersForValidFilename(sheetNo);
            break;
          }
        }
        if (electronicOutputFileExtension.Equals(Properties.Resources.SchnellOutput_Extension, StringComparison.InvariantCultureIgnoreCase))
        {
          // The job prefixes are added one after the other, so the job name ends up first. For
          // example, JobName "Bridge", DisplayJobNumber "42" and sheet "S1" give "Bridge42S1".
          MaterialDataSet.ProjectRow projectRow = this._mmDataManager.MmDataSet.Project.FindByJobNumber(Properties.Resources.Constance_Job_Number);
          if (projectRow != null)
          {
            if (!projectRow.IsDisplayJobNumberNull() && !String.IsNullOrEmpty(projectRow.DisplayJobNumber))
              baseName = projectRow.DisplayJobNumber + baseName;
            if (!projectRow.IsJobNameNull() && !String.IsNullOrEmpty(projectRow.JobName))
              baseName = projectRow.JobName + baseName;
          }
          // Removes every character the platform forbids in file names, rather than substituting
          // them. The extension is lowercased only for this format.
          string s = new string(Path.GetInvalidFileNameChars());
          // Regex.Escape lets the forbidden characters sit inside one character class. For
          // example, sheet "S/1" becomes "S1" here, where the other formats would give "S_1".
          baseName = new Regex(string.Format(CultureInfo.InvariantCulture, "[{0}]", Regex.Escape(s))).Replace(baseName, "");
          // For example, an extension ".ABC" becomes ".abc". Every other format keeps the case it
          // has in the combo text.
          electronicOutputFileExtension = electronicOutputFileExtension.ToLower();
        }
        fileName = baseName + electronicOutputFileExtension;
      }
      string path = string.Empty;
      // An empty box falls back to the folder saved in the registry. Text without an extension is
      // treated as a folder.
      if (String.IsNullOrEmpty(this.textElectFileName.Text))
        path = (string) this.MmDataManager.GetRegistryKey(false).GetValue("ElectronicScheduleFilePath") ?? string.Empty;
      else if (!Path.HasExtension(this.textElectFileName.Text))
        path = this.textElectFileName.Text;
      else
        path = Path.GetDirectoryName(this.textElectFileName.Text);
      // In TSV mode fileName is empty, so Path.Combine returns the folder unchanged. If the folder
      // is empty, the result is the bare file name.
      this.textElectFileName.Text = Path.Combine(path, fileName);
    }

    /// <summary>
    /// Replaces the nine characters Windows forbids in file names with "_". For example, "A/1:2"
    /// becomes "A_1_2". A null or empty input is returned unchanged.
    /// </summary>
    private static string ReplaceSpecialCharectersForValidFilename(string fileName)
    {
      if (!String.IsNullOrEmpty(fileName))
      {
        int slashIndex = fileName.IndexOf("/");
        int colonIndex = fileName.IndexOf(":");
        int backslashIndex = fileName.IndexOf("\\");
        int asteriskIndex = fileName.IndexOf("*");
        int questionIndex = fileName.IndexOf("?");
        int greaterIndex = fileName.IndexOf(">");
        int lessIndex = fileName.IndexOf("<");
        int pipeIndex = fileName.IndexOf("|");
        int quoteIndex = fileName.IndexOf('"');
        // The indexes are all taken before any replacement. Each Replace only changes its own
        // character, so the indexes stay valid.
        if (slashIndex > -1)
          fileName = fileName.Replace("/", "_");
        if (colonIndex > -1)
          fileName = fileName.Replace(":", "_");
        if (backslashIndex > -1)
          fileName = fileName.Replace("\\", "_");
        if (asteriskIndex > -1)
          fileName = fileName.Replace("*", "_");
        if (questionIndex > -1)
          fileName = fileName.Replace("?", "_");
        if (greaterIndex > -1)
          fileName = fileName.Replace(">", "_");
        if (lessIndex > -1)
          fileName = fileName.Replace("<", "_");
        if (pipeIndex > -1)
          fileName = fileName.Replace("|", "_");
        if (quoteIndex > -1)
          fileName = fileName.Replace('"', '_');
      }
      return fileName;
    }

    /// <summary>
    /// In TSV mode the sheet picker and filename box are disabled. The colours are read before
    /// disabling and put back afterwards, so the box keeps its normal look.
    /// </summary>
    private void ResetElectronicFileNameEditBoxDisplay()
    {
      if (this.GetElectronicOutputFileExtension().Equals(".TSV", StringComparison.InvariantCultureIgnoreCase))
      {
        this.LookUpEdit_ElectronicFile.Enabled = false;
        Color backColor = this.textElectFileName.BackColor;
        Color foreColor = this.textElectFileName.ForeColor;
        this.textElectFileName.Enabled = false;
        this.textElectFileName.BackColor = backColor;
        this.textElectFileName.ForeColor = foreColor;
      }
      else
      {
        this.LookUpEdit_ElectronicFile.Enabled = true;
        this.textElectFileName.Enabled = true;
      }
    }

    /// <summary>
    /// Also raised when Load preselects the current sheet. That is how the initial file name gets
    /// filled in.
    /// </summary>
    private void LookUpEdit_ElectronicFile_EditValueChanged(object sender, EventArgs e)
    {
      this.ResetElectronicOutputFileName();
      this.ResetElectronicFileNameEditBoxDisplay();
      this.ResetOkButtonDisplay();
    }

    /// <summary>
    /// Only OK is refreshed here. The path is rebuilt only when the edit value itself changes.
    /// </summary>
    private void LookUpEdit_ElectronicFile_TextChanged(object sender, EventArgs e)
    {
      this.ResetOkButtonDisplay();
    }

    /// <summary>
    /// Pairs with RestoreDialogSettings in Load.
    /// </summary>
    private void CreateElectronicScheduleFileDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      DialogUtility.SaveDialogSettings(this);
    }
  }
}
