/*
 * Holds a Windows Forms dialog whose designer-declared standard and DevExpress controls are spread
 * over several tab pages. The constructor builds the controls first and then stores a null data
 * manager. It then creates the report object, three template lists and three sub-dialogs, and sets
 * up the error log, starting tab, production-output dialog, revision table list and initial
 * settings. The MmDataManager property passes a data manager to the three sub-dialogs and
 * re-initialises each one that exists. Six events, five public and one internal, let outside
 * handlers subscribe, and Dispose releases the designer container before the base form.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Security.Principal;

using System.Runtime.InteropServices;
using UserInfoDialogSystems;
using DevExpress.XtraEditors;

namespace CommonDialogsLibrary
{
    [ComVisible(false), ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public flag that every new dialog starts with false; being a public field, outside code
        /// can read or change it directly with no notification.
        /// </summary>
        public bool b_State = false;
        /// <summary>
        /// Designer control fields declared without initialisers, so each is null until assigned;
        /// the constructor calls InitializeComponent before any other step.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Config_TitleDesc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelBarsizeUnits;
        private System.Windows.Forms.GroupBox groupBoxDetailing;
        private DevExpress.XtraEditors.CheckEdit checkDefineReleases;
        private DevExpress.XtraEditors.CheckEdit checkDefineMembers;
        private DevExpress.XtraEditors.ComboBoxEdit comboLengthUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboTotalLengthUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboWtUnits;
        private System.Windows.Forms.Label labelProdOutSystem;
        private System.Windows.Forms.Label labelManagementSystemFileLocation;
        private System.Windows.Forms.GroupBox groupBoxIssueRevision;
        private DevExpress.XtraEditors.ComboBoxEdit comboSchedRevSystem;
        private System.Windows.Forms.Label labelSchRevSystem;
        private DevExpress.XtraGrid.GridControl gridCtrlRevisionLevel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRevisionLevel;
        private DevExpress.XtraGrid.GridControl gridCtrlIssueTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label labelSchHeaderRevMark;
        private System.Windows.Forms.Label labelSummaryRepTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboDisplayScheduleBy;
        private System.Windows.Forms.GroupBox groupBoxBarScheduleReport;
        private DevExpress.XtraEditors.ComboBoxEdit comboSchedRepTemplate;
        private System.Windows.Forms.Label labelSchedRepTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboSummaryRepTemplate;
        private System.Windows.Forms.Label labelDisplayScheduleBy;
        private System.Windows.Forms.GroupBox groupBoxDimDisplay;
        private System.Windows.Forms.Label labelUseDash;
        private System.Windows.Forms.Label labelFractionSymbols;
        private DevExpress.XtraEditors.CheckEdit checkUseDash;
        private DevExpress.XtraEditors.CheckEdit checkUseFraction;
        private System.Windows.Forms.GroupBox groupBoxTrackChanges;
        private System.Windows.Forms.Label labelSchedStrikeoutFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboStrikeoutFormat;
        private DevExpress.XtraEditors.SimpleButton btnBrowseBlk;
        private System.Windows.Forms.TextBox textBlockPath;
        private System.Windows.Forms.Label labelCalloutSymbol;
        private System.Windows.Forms.TabControl configTabControl;
        private System.Windows.Forms.TabPage GeneralTab;
        private System.Windows.Forms.GroupBox groupBoxManagement;
        private DevExpress.XtraEditors.TextEdit textManagementFileLocation;
        private DevExpress.XtraEditors.SimpleButton buttonManagementFileBrowse;
        private DevExpress.XtraEditors.RadioGroup radioManagementSystemFileLocation;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.ComboBoxEdit comboManagementSystem;
        private System.Windows.Forms.Label labelManagementSystem;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuAutoGenerate;
        private System.Windows.Forms.MenuItem menuDeleteSelItem;
        private System.Windows.Forms.GroupBox groupBoxElectronicData;
        private DevExpress.XtraEditors.ComboBoxEdit comboElectronicFileFormat;
        private DevExpress.XtraEditors.CheckEdit checkOutputElectronicData;
        private System.Windows.Forms.Label labelElectronicFileFormat;
        private System.Windows.Forms.Label labelElectronicFileLocation;
        private DevExpress.XtraEditors.TextEdit textElectronicFileFixedLocation;
        private DevExpress.XtraEditors.SimpleButton buttonBrowseElectronicFileLocation;
        private DevExpress.XtraEditors.RadioGroup radioElectronicFileLocation;
        private System.Windows.Forms.TabPage ScheduleTab;
        private System.Windows.Forms.GroupBox groupBoxSOD;
        private DevExpress.XtraEditors.SimpleButton btnBrowseSchedTemplate;
        private DevExpress.XtraEditors.SimpleButton btnBrowseWgtSumTemplate;
        private DevExpress.XtraEditors.SimpleButton btnCustSchedTemplate;
        private DevExpress.XtraEditors.SimpleButton btnCustWgtSumTemplate;
        private DevExpress.XtraEditors.SimpleButton btn_ConfigSaveAs;
        private DevExpress.XtraEditors.SimpleButton btnConfigHelp;
        private DevExpress.XtraEditors.SimpleButton btnConfigCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfigOK;
        private System.Windows.Forms.Label labelNoOfLines;
        private DevExpress.XtraEditors.TextEdit textNoOfLines;
        private DevExpress.XtraEditors.CheckEdit checkDisplayLegDimensions;
        private DevExpress.XtraEditors.CheckEdit checkUseRounding;
        private DevExpress.XtraEditors.CheckEdit checkIncludeCoupledStraightBars;
        private DevExpress.XtraEditors.CheckEdit checkIncludeLinearTaperedRangeBars;
        private DevExpress.XtraEditors.CheckEdit checkIncludeStraightBars;
        private DevExpress.XtraEditors.CheckEdit checkIncludeBlankLines;
        private System.Windows.Forms.Label labelTableType;
        private DevExpress.XtraEditors.ComboBoxEdit comboTableType;
        private System.Windows.Forms.Label labelShapeTableType;
        private DevExpress.XtraEditors.ComboBoxEdit comboShapeTableType;
        private System.Windows.Forms.Label labelTextListTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboTextListTemplate;
        private DevExpress.XtraEditors.CheckEdit checkPlaceShapeDiagramTable;
        private DevExpress.XtraEditors.CheckEdit checkPlaceWeightSummaryTable;
        private DevExpress.XtraEditors.CheckEdit checkPlaceWeightTableByCustomSort;
        private System.Windows.Forms.GroupBox groupBoxTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboWeightTableTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboSODTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit comboRevTableTemplate;
        private System.Windows.Forms.Label labelWeightTableTemplate;
        private System.Windows.Forms.Label labelSODTemplate;
        private System.Windows.Forms.Label labelRevTableTemplate;
        private System.Windows.Forms.TabPage IssueRevisionTab;
        private System.Windows.Forms.GroupBox groupBoxCustomSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboSchHeaderRevMark;
        private DevExpress.XtraEditors.ComboBoxEdit comboShowRevHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkLockIssuedPages;
        private System.Windows.Forms.Label labelLockIssuedPages;
        private DevExpress.XtraEditors.ComboBoxEdit comboLockIssuedPages;
        private System.Windows.Forms.CheckBox checkAlwaysIssueSchedule;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage LocalisationTab;
        private DevExpress.XtraEditors.ComboBoxEdit comboLanguage;
        private System.Windows.Forms.GroupBox groupBoxAdvancedUnits;
        private DevExpress.XtraEditors.TextEdit textTotalWeightPrecision;
        private DevExpress.XtraEditors.TextEdit textWeightPrecision;
        private DevExpress.XtraEditors.TextEdit textTotalLengthPrecision;
        private DevExpress.XtraEditors.TextEdit textLengthPrecision;
        private DevExpress.XtraEditors.ComboBoxEdit comboTotalWtUnits;
        private System.Windows.Forms.Label labelTotalWeight;
        private System.Windows.Forms.Label labelWeight;
        private System.Windows.Forms.Label labelTotalLength;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.Label labelPrecision;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.GroupBox groupBoxUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboWeightUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboDimensionUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboBarsizeUnits;
        private System.Windows.Forms.Label labelWeightUnits;
        private System.Windows.Forms.Label labelDimensionUnits;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.TabPage ReleaseOrderTab;
        private System.Windows.Forms.GroupBox groupBox_ProdSystem;
        private DevExpress.XtraEditors.SimpleButton btnDefBrowse;
        private System.Windows.Forms.TextBox textBoxProdOutPath;
        private System.Windows.Forms.Label labelProdOutPath;
        private DevExpress.XtraEditors.ComboBoxEdit comboProdOutputSystem;
        private System.Windows.Forms.TabPage ReportTab;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colRevisionName;
        private DevExpress.XtraGrid.Columns.GridColumn colRevisionMark;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem menuIssueTypesDelete;
        private DevExpress.XtraEditors.SimpleButton btnAutoGenerateRevMarks;
        private DevExpress.XtraEditors.SimpleButton btn_ConfigurePO;
        private DevExpress.XtraEditors.SimpleButton btnConfigSetAsDefault;

        /// <summary>
        /// Designer container for components. Dispose checks it for null before disposing it, so
        /// leaving it unassigned causes no failure there.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created empty by the constructor for each new dialog.
        /// </summary>
        private ConfigurationSettings _InitialDialogSettings;
        /// <summary>
        /// Not assigned by the constructor, so it holds null until some other code sets it.
        /// </summary>
        private ConfigurationSettings _CurrentDialogSettings;
        /// <summary>
        /// Integer identifiers fixed at compile time; as const fields their values are substituted
        /// into any code that uses them when that code is compiled, not read at run time.
        /// </summary>
        private const int APPLY_USER_INFOID = 6;
        private const int SAVEXML_USER_INFOID = 5;
        private const int SAVEBARLIST_USER_INFOID = 7;
        private const int CUSTOMIZE_SCHTEMP_INFOID = 10;
        private const int CUSTOMIZE_WGTTEMP_INFOID = 10;
        private const int CUSTOMIZE_WGTSUMTEMP_INFOID = 10;
        /// <summary>
        /// List of DataTable objects created in the constructor; it starts with zero tables.
        /// </summary>
        private List<DataTable> revlist;
        /// <summary>
        /// Backing field for MmDataManager. Reads through the property return this field directly,
        /// while writes go through the setter, which also forwards the value to the sub-dialogs.
        /// </summary>
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager = null;
        private SimpleButton btnBrowseTemplateFile;
        /// <summary>
        /// Starts false for each dialog; the constructor does not change it.
        /// </summary>
        private bool m_bShowExcelReportFeature = false;
        /// <summary>
        /// Data manager shared with the preset-format, auto-combine-bars and advanced-options
        /// sub-dialogs. Every assignment, including a repeat of the same value or null, is passed
        /// to each sub-dialog that exists and makes it rebuild its controls. Each set therefore
        /// costs a re-initialisation of up to three dialogs.
        /// </summary>
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            // Returns the stored field only; reading never touches the sub-dialogs.
            get { return _mmDataManager; }
            set
            {
                // Stored before any forwarding, so the getter returns the new value even while all
                // three sub-dialogs are null, and the forwarding steps below read this field
                // rather than the incoming value.
                _mmDataManager = value;
                // The sub-dialogs are still null during the constructor's first assignment, which
                // runs before they are created. These checks let that assignment store the value
                // and do nothing else.
                if (m_presetFormatDlg != null)
                {
                    m_presetFormatDlg.MmDataManager = _mmDataManager;
                    // The manager is handed over before the controls are re-initialised, so the
                    // re-initialisation sees the new manager rather than the previous one. The
                    // same order holds for the other two sub-dialogs.
                    m_presetFormatDlg.InitializeControls();
                }
                // Each sub-dialog is checked on its own, so a null in one of them does not stop
                // the others from receiving the manager.
                if (m_autoCombinebarsDlg != null)
                {
                    m_autoCombinebarsDlg.MmDataManager = _mmDataManager;
                    m_autoCombinebarsDlg.InitialiseControls();
                }
                if (m_advancedOptionsDlg != null)
                {
                    m_advancedOptionsDlg.MmDataManager = _mmDataManager;
                    m_advancedOptionsDlg.InitialiseControls();
                }
            }
        }
        /// <summary>
        /// Non-generic lists created empty by the constructor; their items come back as object and
        /// need a cast when read.
        /// </summary>
        private System.Collections.ArrayList m_aBarSchedRepTemplates;
        private System.Collections.ArrayList m_aWeightRepTemplates;
        private System.Collections.ArrayList m_aWeightSummaryTemplates;
        /// <summary>
        /// Public string fields that start as empty strings rather than null, so outside code that
        /// reads them before setting them gets a non-null value.
        /// </summary>
        public string m_sDataBaseName = "";
        public string m_sProjectID = "";
        public string m_sDrawingSheetNo = "";
        public string m_sConnectionString = "";
        public string m_sWorkingDir = "";
        public string m_sSODWorkingDir = "";
        /// <summary>
        /// Null at field initialisation and replaced in the constructor with a new report object,
        /// one per dialog.
        /// </summary>
        ReportEngine.CADSReport m_Report = null;
        /// <summary>
        /// Field initialisers run before the constructor body, so these three stay null until the
        /// constructor creates them.
        /// </summary>
        private PresetFormatScheduleDialog m_presetFormatDlg = null;//to set bar schedule preset format
        private Autocombinebars m_autoCombinebarsDlg = null;//to set autocombine bars option
        private AdvancedOptions m_advancedOptionsDlg = null;
        /// <summary>
        /// Update flags that all start false for each new dialog; m_bUpdateSchedule and m_bUpdate
        /// are public and can be set from outside.
        /// </summary>
        private bool m_bUpdatePresetFormatOptions = false;
        private bool m_bUpdateAutocombineBarsOptions = false;
        private bool m_bUpdateAdvancedOptions = false;
        public bool m_bUpdateSchedule = false;
        public bool m_bUpdate = false;
        /// <summary>
        /// Public, so callers can read the accumulated text; it has no initialiser and is null only
        /// until the constructor writes its heading.
        /// </summary>
        public string errorLog;
        /// <summary>
        /// m_bError starts false; errorNum has no initialiser, so it holds 0 until the constructor
        /// sets it.
        /// </summary>
        private bool m_bError = false;
        private int errorNum;
        /// <summary>
        /// Change flags that start false for every new dialog.
        /// </summary>
        private bool m_bTableTypeChanged = false;
        private bool m_bNoOfLinesPerPageChanged = false;
        /// <summary>
        /// Starts null; the constructor does not create it.
        /// </summary>
        private ErrorProvider DisplayError = null;
        /// <summary>
        /// Template directory paths that start empty; "" and string.Empty hold the same value, so
        /// the two initialiser styles behave alike.
        /// </summary>
        private string m_sReportTemplateDir = "";
        private string m_sExcelBarScheduleReportTemplateDir = string.Empty;
        private string m_sExcelWeightReportTemplateDir = string.Empty;
        private string m_sExcelWeightSummaryReportTemplateDir = string.Empty;
        /// <summary>
        /// Public string that starts empty and that outside code can read and write.
        /// </summary>
        public string prevFileNamePrefix = "";
        /// <summary>
        /// Public field filled once in the constructor; since it is a field, outside code can read
        /// or replace the instance.
        /// </summary>
        public ConfigureProductionOutputDialog configurePODlg;
        /// <summary>
        /// Backing field for CurrentTabPage, set to ETabPage.Default by the constructor.
        /// </summary>
        private ETabPage _currentTabPage;
        /// <summary>
        /// Starts false for each new dialog.
        /// </summary>
        private bool IsStrikeOutFormatChanged = false;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ShowRevMarks;
        private Label label_RevMarks;
        /// <summary>
        /// Has no initialiser, so it is false until the constructor sets it to true.
        /// </summary>
        private bool IsStrikeOutNeedUpdateOnInitialize;

        private SimpleButton btnAutocombineOptions;
        private CheckEdit checkShowDimensionedSketches;
        private CheckBox checkIssueType;
        private CheckEdit checkDisplayBarMark;
        private SimpleButton btnAdvancedOptionsFormat;
        private CheckEdit checkRemoveLeadingZero;
        private CheckEdit checkReleaseStatusFile;
        private CheckEdit checkEnableReleasesFeature;
        private LabelControl labelReleaseFilename;
        private TextEdit textReleaseFileName;
        private SimpleButton buttonReleaseBrowse;
        private TabPage tabEstimate;
        private GroupBox groupBidItem;
        private CheckEdit checkImportBidItem;
        private CheckEdit checkInsistBidItem;
        private CheckEdit checkEnableBidItem;
        private LabelControl labelBidItemLocation;
        private GroupBox groupBidStructure;
        private SimpleButton buttonBidStructureLocation;
        private TextEdit textBidStructureLocation;
        private LabelControl labelBidStructureLocation;
        private CheckEdit checkImportBidStructure;
        private CheckEdit checkInsistBidStructure;
        private CheckEdit checkEnableBidStructure;
        private Label labelTemplateFileName;
        private ComboBoxEdit comboTemplateFileName;
        private SimpleButton buttonBidItemLocation;
        private TextEdit textBidItemLocation;
        private SimpleButton buttonRelRegFilePath;
        private TextEdit textReleaseRegisterFileName;
        private LabelControl lblRelRegisterPath;
        private CheckEdit chkReleaseRegisterFile;
        private Label labelRevisionCloudOffset;
        private TextEdit textRevisionCloudOffset;
        private ComboBoxEdit comboWeightListStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTextIssueType;
        private DataTable RevisionMarkTable;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataTable IssueTypeTable;
        private DataColumn dataColumn3;
        private DataSet RevisionDataSet;
        private CheckEdit checkReportBarsWithUnavailableBidStructure;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderOffcutFileName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTextRevisionMark;
        private GroupBox groupStockBarOptimizer;
        private SimpleButton buttonOffcutFileName;
        private TextEdit textOffcutFileName;
        private LabelControl labelControl1;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private CheckBox checkShowFirstIssuedRevisionMark;
        private Label labelReleaseColour;
        private ComboBoxEdit comboLabelColourOptions;
        private Label label3;
        private Label label2;
        private TextEdit textRevCloudEndWidth;
        private TextEdit textRevCloudStartWidth;
        private DevExpress.XtraGrid.Columns.GridColumn colRevisionCloudLayer;
        private DevExpress.XtraGrid.Columns.GridColumn colRevisionCalloutLayer;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryRevisionCloudLayer;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryRevisoinCalloutLayer;
        private CheckEdit checkReportBarsWithUnavailableBidItem;
        private GroupBox groupBoxExcelReport;
        private ComboBoxEdit comboSchedExcelRptTemplate;
        private Label ExcelTemplatLabel;
        private Label labelManagementSystemFile;
        private ComboBoxEdit comboManagementSystemFile;
        private SimpleButton btnBrowseSchedExcelTemplate;
        private SimpleButton btnBrowseWgtSummExcelTemplate;
        private ComboBoxEdit comboWgtSumExcelRptTemplate;
        private Label label5;
        private SimpleButton btnBrowseWgtRotExcelTemplate;
        private ComboBoxEdit comboWgtRptExcelRptTemplate;
        private Label label4;
        private SimpleButton btnCustWgtTemplate;
        private ComboBoxEdit comboWeightRepTemplate;
        private Label labelWeightRepTemplate;
        private SimpleButton btnBrowseWgtTemplate;
        private SimpleButton btnPresetScheduleFormat;
        private GroupBox groupBoxWeightSummary;
        private GroupBox groupBoxWeightReport;

        /// <summary>
        /// Event fields are null until a handler subscribes; raising one with no subscribers needs
        /// a null check, or the call throws NullReferenceException.
        /// </summary>
        public event ConfigSavedHandler ConfigSaved;
        public event DimensionSketchHandler DimSketch;

        public event LabelColourOptionHandler ReleaseLabelColourConfigChanged;

        public event ConfigurationDialogLoad ConfigurationDialogLoaded;

        /// <summary>
        /// Internal, so only code in the same assembly can subscribe to it, unlike the public
        /// events around it.
        /// </summary>
        internal event ShowFirstIssuedRevisionMarkEventHandler ShowFirstIssuedRevisionMarkChanged;

        public event OffcutPathConfigurationHandler OffcutPathConfiguration;

        private GroupBox groupBox2;
        private CheckEdit checkDisplayBarMarkForCoupledStraightBars;

        /// <summary>
        /// Construction order matters: controls first, then the null manager, then the report
        /// object, lists and sub-dialogs, then the error log, tab, strike-out flag,
        /// production-output dialog, revision list and initial settings, and the DevExpress
        /// registration last.
        /// </summary>
        public ConfigurationDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This runs before the sub-dialogs below are created, so the setter only stores null
            // here. If it were moved after them, each sub-dialog would be re-initialised once with
            // no manager.
            MmDataManager = null;
            
            // One report object per dialog instance, replacing the null from the field
            // initialiser.
            m_Report = new ReportEngine.CADSReport();
            // The three template lists start empty for every new dialog.
            m_aBarSchedRepTemplates = new System.Collections.ArrayList();
            m_aWeightRepTemplates = new System.Collections.ArrayList();
            m_aWeightSummaryTemplates = new System.Collections.ArrayList();
            // The sub-dialogs are created once and kept for the life of this dialog. Later
            // assignments to MmDataManager are forwarded to these same instances rather than to
            // new ones.
            m_presetFormatDlg = new PresetFormatScheduleDialog();
            m_autoCombinebarsDlg = new Autocombinebars();
            m_advancedOptionsDlg = new AdvancedOptions();

            // Each dialog instance starts its own error log with this heading and its entry
            // counter at 1. Nothing is carried over from an earlier dialog.
            errorLog = "The following changes cannot be applied due to the following reasons:\n\n";
            errorNum = 1;
            
            // The dialog starts on the default tab. The property only stores the value.
            CurrentTabPage = ETabPage.Default;

            // Every new dialog starts with this flag set, while IsStrikeOutFormatChanged stays at
            // its initial false.
            IsStrikeOutNeedUpdateOnInitialize = true;

            // Created once here and kept in the public field for the life of the dialog, unless
            // outside code replaces it.
            configurePODlg = new ConfigureProductionOutputDialog();

            // Starts with zero revision tables.
            revlist = new List<DataTable>();
            // Only the initial settings object is created here; _CurrentDialogSettings is left
            // null.
            _InitialDialogSettings = new ConfigurationSettings();

            // Registers MMReportDataSet with DevExpress deserialization. Without this, DevExpress
            // components refuse to deserialize objects of that type. The registration is
            // process-wide, so creating further dialogs only repeats it.
            DevExpress.Utils.DeserializationSettings.RegisterTrustedClass(typeof(ReportEngine.MMReportDataSet));

        }

        #region Property members

        /// <summary>
        /// Plain stored value with no side effects. Setting it does not switch the visible tab by
        /// itself.
        /// </summary>
        public ETabPage CurrentTabPage
        {
            get { return _currentTabPage; }
            set
            {
                // Any ETabPage value is accepted with no check, including the value already
                // stored.
                _currentTabPage = value;
            }
        }

        #endregion Property members
        
        #region Clean up resources
        /// <summary>
        /// Standard Windows Forms disposal. Components added through the designer container are
        /// released only on the disposing path, never from the finaliser.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is null when the designer has added nothing that needs the container.
				if(components != null)
				{
					// Disposes the container, which in turn disposes the components registered in
					// it.
					components.Dispose();
				}
			}
			// The base form is disposed last, after the owned components, on both the disposing
			// and finaliser paths.
			base.Dispose( disposing );
		}
		#endregion


    }
}
