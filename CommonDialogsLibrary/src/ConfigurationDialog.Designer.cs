using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
	public partial class ConfigurationDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-built layout; each BeginInit is matched by an EndInit at the end, so edits
		/// belong in the designer, not here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonDialogsLibrary.ConfigurationDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label_Config_TitleDesc = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelBarsizeUnits = new System.Windows.Forms.Label();
			this.groupBoxDetailing = new System.Windows.Forms.GroupBox();
			this.checkDefineReleases = new DevExpress.XtraEditors.CheckEdit();
			this.checkDefineMembers = new DevExpress.XtraEditors.CheckEdit();
			this.comboLengthUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboTotalLengthUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboWtUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelProdOutSystem = new System.Windows.Forms.Label();
			this.labelManagementSystemFileLocation = new System.Windows.Forms.Label();
			this.groupBoxIssueRevision = new System.Windows.Forms.GroupBox();
			this.textRevCloudEndWidth = new DevExpress.XtraEditors.TextEdit();
			this.textRevCloudStartWidth = new DevExpress.XtraEditors.TextEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkIssueType = new System.Windows.Forms.CheckBox();
			this.btnAutoGenerateRevMarks = new DevExpress.XtraEditors.SimpleButton();
			this.comboSchedRevSystem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelSchRevSystem = new System.Windows.Forms.Label();
			this.gridCtrlRevisionLevel = new DevExpress.XtraGrid.GridControl();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuAutoGenerate = new System.Windows.Forms.MenuItem();
			this.menuDeleteSelItem = new System.Windows.Forms.MenuItem();
			this.RevisionMarkTable = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.gridViewRevisionLevel = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colRevisionName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRevisionMark = new DevExpress.XtraGrid.Columns.GridColumn();
			this.reposTextRevisionMark = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gridCtrlIssueTypes = new DevExpress.XtraGrid.GridControl();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.menuIssueTypesDelete = new System.Windows.Forms.MenuItem();
			this.IssueTypeTable = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.reposTextIssueType = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colRevisionCloudLayer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryRevisionCloudLayer = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.colRevisionCalloutLayer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryRevisoinCalloutLayer = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.labelSummaryRepTemplate = new System.Windows.Forms.Label();
			this.comboDisplayScheduleBy = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupBoxBarScheduleReport = new System.Windows.Forms.GroupBox();
			this.btnCustSchedTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseSchedTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.comboSchedRepTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelSchedRepTemplate = new System.Windows.Forms.Label();
			this.btnCustWgtSumTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.btnCustWgtTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseWgtSumTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.comboSummaryRepTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboWeightRepTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelWeightRepTemplate = new System.Windows.Forms.Label();
			this.btnBrowseWgtTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.labelDisplayScheduleBy = new System.Windows.Forms.Label();
			this.groupBoxDimDisplay = new System.Windows.Forms.GroupBox();
			this.checkRemoveLeadingZero = new DevExpress.XtraEditors.CheckEdit();
			this.labelUseDash = new System.Windows.Forms.Label();
			this.labelFractionSymbols = new System.Windows.Forms.Label();
			this.checkUseDash = new DevExpress.XtraEditors.CheckEdit();
			this.checkUseFraction = new DevExpress.XtraEditors.CheckEdit();
			this.groupBoxTrackChanges = new System.Windows.Forms.GroupBox();
			this.textRevisionCloudOffset = new DevExpress.XtraEditors.TextEdit();
			this.labelRevisionCloudOffset = new System.Windows.Forms.Label();
			this.comboStrikeoutFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelSchedStrikeoutFormat = new System.Windows.Forms.Label();
			this.btnBrowseBlk = new DevExpress.XtraEditors.SimpleButton();
			this.textBlockPath = new System.Windows.Forms.TextBox();
			this.labelCalloutSymbol = new System.Windows.Forms.Label();
			this.configTabControl = new System.Windows.Forms.TabControl();
			this.GeneralTab = new System.Windows.Forms.TabPage();
			this.groupBoxManagement = new System.Windows.Forms.GroupBox();
			this.comboManagementSystemFile = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelManagementSystemFile = new System.Windows.Forms.Label();
			this.textManagementFileLocation = new DevExpress.XtraEditors.TextEdit();
			this.buttonManagementFileBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.radioManagementSystemFileLocation = new DevExpress.XtraEditors.RadioGroup();
			this.comboManagementSystem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelManagementSystem = new System.Windows.Forms.Label();
			this.groupBoxElectronicData = new System.Windows.Forms.GroupBox();
			this.comboElectronicFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkOutputElectronicData = new DevExpress.XtraEditors.CheckEdit();
			this.labelElectronicFileFormat = new System.Windows.Forms.Label();
			this.labelElectronicFileLocation = new System.Windows.Forms.Label();
			this.textElectronicFileFixedLocation = new DevExpress.XtraEditors.TextEdit();
			this.buttonBrowseElectronicFileLocation = new DevExpress.XtraEditors.SimpleButton();
			this.radioElectronicFileLocation = new DevExpress.XtraEditors.RadioGroup();
			this.ScheduleTab = new System.Windows.Forms.TabPage();
			this.textNoOfLines = new DevExpress.XtraEditors.TextEdit();
			this.groupBoxSOD = new System.Windows.Forms.GroupBox();
			this.checkDisplayBarMarkForCoupledStraightBars = new DevExpress.XtraEditors.CheckEdit();
			this.btnAdvancedOptionsFormat = new DevExpress.XtraEditors.SimpleButton();
			this.checkDisplayBarMark = new DevExpress.XtraEditors.CheckEdit();
			this.checkShowDimensionedSketches = new DevExpress.XtraEditors.CheckEdit();
			this.btnAutocombineOptions = new DevExpress.XtraEditors.SimpleButton();
			this.checkIncludeCoupledStraightBars = new DevExpress.XtraEditors.CheckEdit();
			this.btnPresetScheduleFormat = new DevExpress.XtraEditors.SimpleButton();
			this.checkDisplayLegDimensions = new DevExpress.XtraEditors.CheckEdit();
			this.checkIncludeLinearTaperedRangeBars = new DevExpress.XtraEditors.CheckEdit();
			this.checkIncludeStraightBars = new DevExpress.XtraEditors.CheckEdit();
			this.checkIncludeBlankLines = new DevExpress.XtraEditors.CheckEdit();
			this.groupBoxTemplate = new System.Windows.Forms.GroupBox();
			this.comboTextListTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelTextListTemplate = new System.Windows.Forms.Label();
			this.btnBrowseTemplateFile = new DevExpress.XtraEditors.SimpleButton();
			this.comboTemplateFileName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelTemplateFileName = new System.Windows.Forms.Label();
			this.comboWeightTableTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboSODTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboRevTableTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelWeightTableTemplate = new System.Windows.Forms.Label();
			this.labelSODTemplate = new System.Windows.Forms.Label();
			this.labelRevTableTemplate = new System.Windows.Forms.Label();
			this.comboTableType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelTableType = new System.Windows.Forms.Label();
			this.labelNoOfLines = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkPlaceWeightSummaryTable = new DevExpress.XtraEditors.CheckEdit();
			this.checkPlaceWeightTableByCustomSort = new DevExpress.XtraEditors.CheckEdit();
			this.comboWeightListStatus = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkPlaceShapeDiagramTable = new DevExpress.XtraEditors.CheckEdit();
			this.comboShapeTableType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelShapeTableType = new System.Windows.Forms.Label();
			this.IssueRevisionTab = new System.Windows.Forms.TabPage();
			this.groupBoxCustomSettings = new System.Windows.Forms.GroupBox();
			this.checkShowFirstIssuedRevisionMark = new System.Windows.Forms.CheckBox();
			this.checkAlwaysIssueSchedule = new System.Windows.Forms.CheckBox();
			this.comboLockIssuedPages = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelLockIssuedPages = new System.Windows.Forms.Label();
			this.comboSchHeaderRevMark = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_ShowRevMarks = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboShowRevHistory = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelSchHeaderRevMark = new System.Windows.Forms.Label();
			this.label_RevMarks = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkLockIssuedPages = new System.Windows.Forms.CheckBox();
			this.LocalisationTab = new System.Windows.Forms.TabPage();
			this.comboLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupBoxAdvancedUnits = new System.Windows.Forms.GroupBox();
			this.textTotalWeightPrecision = new DevExpress.XtraEditors.TextEdit();
			this.textWeightPrecision = new DevExpress.XtraEditors.TextEdit();
			this.textTotalLengthPrecision = new DevExpress.XtraEditors.TextEdit();
			this.textLengthPrecision = new DevExpress.XtraEditors.TextEdit();
			this.comboTotalWtUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelTotalWeight = new System.Windows.Forms.Label();
			this.labelWeight = new System.Windows.Forms.Label();
			this.labelTotalLength = new System.Windows.Forms.Label();
			this.labelLength = new System.Windows.Forms.Label();
			this.labelPrecision = new System.Windows.Forms.Label();
			this.labelUnits = new System.Windows.Forms.Label();
			this.groupBoxUnits = new System.Windows.Forms.GroupBox();
			this.comboWeightUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboDimensionUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBarsizeUnits = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelWeightUnits = new System.Windows.Forms.Label();
			this.labelDimensionUnits = new System.Windows.Forms.Label();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.ReleaseOrderTab = new System.Windows.Forms.TabPage();
			this.groupStockBarOptimizer = new System.Windows.Forms.GroupBox();
			this.buttonOffcutFileName = new DevExpress.XtraEditors.SimpleButton();
			this.textOffcutFileName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupBox_ProdSystem = new System.Windows.Forms.GroupBox();
			this.labelReleaseColour = new System.Windows.Forms.Label();
			this.comboLabelColourOptions = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonRelRegFilePath = new DevExpress.XtraEditors.SimpleButton();
			this.textReleaseRegisterFileName = new DevExpress.XtraEditors.TextEdit();
			this.lblRelRegisterPath = new DevExpress.XtraEditors.LabelControl();
			this.chkReleaseRegisterFile = new DevExpress.XtraEditors.CheckEdit();
			this.buttonReleaseBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.textReleaseFileName = new DevExpress.XtraEditors.TextEdit();
			this.labelReleaseFilename = new DevExpress.XtraEditors.LabelControl();
			this.checkEnableReleasesFeature = new DevExpress.XtraEditors.CheckEdit();
			this.checkReleaseStatusFile = new DevExpress.XtraEditors.CheckEdit();
			this.btn_ConfigurePO = new DevExpress.XtraEditors.SimpleButton();
			this.btnDefBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.textBoxProdOutPath = new System.Windows.Forms.TextBox();
			this.labelProdOutPath = new System.Windows.Forms.Label();
			this.comboProdOutputSystem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ReportTab = new System.Windows.Forms.TabPage();
			this.groupBoxWeightSummary = new System.Windows.Forms.GroupBox();
			this.groupBoxWeightReport = new System.Windows.Forms.GroupBox();
			this.groupBoxExcelReport = new System.Windows.Forms.GroupBox();
			this.btnBrowseWgtSummExcelTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.btnBrowseWgtRotExcelTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.comboWgtSumExcelRptTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.btnBrowseSchedExcelTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.comboWgtRptExcelRptTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.comboSchedExcelRptTemplate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ExcelTemplatLabel = new System.Windows.Forms.Label();
			this.tabEstimate = new System.Windows.Forms.TabPage();
			this.groupBidStructure = new System.Windows.Forms.GroupBox();
			this.checkReportBarsWithUnavailableBidStructure = new DevExpress.XtraEditors.CheckEdit();
			this.buttonBidStructureLocation = new DevExpress.XtraEditors.SimpleButton();
			this.textBidStructureLocation = new DevExpress.XtraEditors.TextEdit();
			this.labelBidStructureLocation = new DevExpress.XtraEditors.LabelControl();
			this.checkImportBidStructure = new DevExpress.XtraEditors.CheckEdit();
			this.checkInsistBidStructure = new DevExpress.XtraEditors.CheckEdit();
			this.checkEnableBidStructure = new DevExpress.XtraEditors.CheckEdit();
			this.groupBidItem = new System.Windows.Forms.GroupBox();
			this.checkReportBarsWithUnavailableBidItem = new DevExpress.XtraEditors.CheckEdit();
			this.buttonBidItemLocation = new DevExpress.XtraEditors.SimpleButton();
			this.textBidItemLocation = new DevExpress.XtraEditors.TextEdit();
			this.labelBidItemLocation = new DevExpress.XtraEditors.LabelControl();
			this.checkImportBidItem = new DevExpress.XtraEditors.CheckEdit();
			this.checkInsistBidItem = new DevExpress.XtraEditors.CheckEdit();
			this.checkEnableBidItem = new DevExpress.XtraEditors.CheckEdit();
			this.checkUseRounding = new DevExpress.XtraEditors.CheckEdit();
			this.btnConfigHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfigCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfigOK = new DevExpress.XtraEditors.SimpleButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btn_ConfigSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfigSetAsDefault = new DevExpress.XtraEditors.SimpleButton();
			this.DisplayError = new System.Windows.Forms.ErrorProvider(this.components);
			this.dxErrorProviderOffcutFileName = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.RevisionDataSet = new System.Data.DataSet();
			this.panel1.SuspendLayout();
			this.groupBoxDetailing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkDefineReleases.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefineMembers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboLengthUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTotalLengthUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWtUnits.Properties)).BeginInit();
			this.groupBoxIssueRevision.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textRevCloudEndWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textRevCloudStartWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchedRevSystem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlRevisionLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RevisionMarkTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRevisionLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextRevisionMark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlIssueTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IssueTypeTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextIssueType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryRevisionCloudLayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryRevisoinCalloutLayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDisplayScheduleBy.Properties)).BeginInit();
			this.groupBoxBarScheduleReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSchedRepTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSummaryRepTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightRepTemplate.Properties)).BeginInit();
			this.groupBoxDimDisplay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkRemoveLeadingZero.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseDash.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseFraction.Properties)).BeginInit();
			this.groupBoxTrackChanges.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textRevisionCloudOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboStrikeoutFormat.Properties)).BeginInit();
			this.configTabControl.SuspendLayout();
			this.GeneralTab.SuspendLayout();
			this.groupBoxManagement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboManagementSystemFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textManagementFileLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioManagementSystemFileLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboManagementSystem.Properties)).BeginInit();
			this.groupBoxElectronicData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboElectronicFileFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkOutputElectronicData.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textElectronicFileFixedLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioElectronicFileLocation.Properties)).BeginInit();
			this.ScheduleTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textNoOfLines.Properties)).BeginInit();
			this.groupBoxSOD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayBarMarkForCoupledStraightBars.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayBarMark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkShowDimensionedSketches.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeCoupledStraightBars.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayLegDimensions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeLinearTaperedRangeBars.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeStraightBars.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeBlankLines.Properties)).BeginInit();
			this.groupBoxTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboTextListTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTemplateFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightTableTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSODTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboRevTableTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTableType.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceWeightSummaryTable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceWeightTableByCustomSort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightListStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceShapeDiagramTable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShapeTableType.Properties)).BeginInit();
			this.IssueRevisionTab.SuspendLayout();
			this.groupBoxCustomSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboLockIssuedPages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchHeaderRevMark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ShowRevMarks.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShowRevHistory.Properties)).BeginInit();
			this.LocalisationTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).BeginInit();
			this.groupBoxAdvancedUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textTotalWeightPrecision.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textWeightPrecision.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textTotalLengthPrecision.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textLengthPrecision.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTotalWtUnits.Properties)).BeginInit();
			this.groupBoxUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDimensionUnits.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBarsizeUnits.Properties)).BeginInit();
			this.ReleaseOrderTab.SuspendLayout();
			this.groupStockBarOptimizer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textOffcutFileName.Properties)).BeginInit();
			this.groupBox_ProdSystem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboLabelColourOptions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textReleaseRegisterFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReleaseRegisterFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textReleaseFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableReleasesFeature.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReleaseStatusFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProdOutputSystem.Properties)).BeginInit();
			this.ReportTab.SuspendLayout();
			this.groupBoxWeightSummary.SuspendLayout();
			this.groupBoxWeightReport.SuspendLayout();
			this.groupBoxExcelReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboWgtSumExcelRptTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWgtRptExcelRptTemplate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchedExcelRptTemplate.Properties)).BeginInit();
			this.tabEstimate.SuspendLayout();
			this.groupBidStructure.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReportBarsWithUnavailableBidStructure.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBidStructureLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImportBidStructure.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkInsistBidStructure.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableBidStructure.Properties)).BeginInit();
			this.groupBidItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReportBarsWithUnavailableBidItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBidItemLocation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImportBidItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkInsistBidItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableBidItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseRounding.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DisplayError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderOffcutFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RevisionDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label_Config_TitleDesc);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Name = "panel1";
			// 
			// label_Config_TitleDesc
			// 
			resources.ApplyResources(this.label_Config_TitleDesc, "label_Config_TitleDesc");
			this.label_Config_TitleDesc.Name = "label_Config_TitleDesc";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// labelBarsizeUnits
			// 
			resources.ApplyResources(this.labelBarsizeUnits, "labelBarsizeUnits");
			this.labelBarsizeUnits.Name = "labelBarsizeUnits";
			// 
			// groupBoxDetailing
			// 
			this.groupBoxDetailing.Controls.Add(this.checkDefineReleases);
			this.groupBoxDetailing.Controls.Add(this.checkDefineMembers);
			resources.ApplyResources(this.groupBoxDetailing, "groupBoxDetailing");
			this.groupBoxDetailing.Name = "groupBoxDetailing";
			this.groupBoxDetailing.TabStop = false;
			// 
			// checkDefineReleases
			// 
			resources.ApplyResources(this.checkDefineReleases, "checkDefineReleases");
			this.checkDefineReleases.Name = "checkDefineReleases";
			this.checkDefineReleases.Properties.Caption = resources.GetString("checkDefineReleases.Properties.Caption");
			this.checkDefineReleases.CheckedChanged += new System.EventHandler(this.checkDefineReleases_CheckedChanged);
			// 
			// checkDefineMembers
			// 
			resources.ApplyResources(this.checkDefineMembers, "checkDefineMembers");
			this.checkDefineMembers.Name = "checkDefineMembers";
			this.checkDefineMembers.Properties.Caption = resources.GetString("checkDefineMembers.Properties.Caption");
			this.checkDefineMembers.CheckedChanged += new System.EventHandler(this.checkDefineMembers_CheckedChanged);
			// 
			// comboLengthUnits
			// 
			resources.ApplyResources(this.comboLengthUnits, "comboLengthUnits");
			this.comboLengthUnits.Name = "comboLengthUnits";
			this.comboLengthUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLengthUnits.Properties.Buttons"))))});
			this.comboLengthUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboLengthUnits.Properties.Items"),
            resources.GetString("comboLengthUnits.Properties.Items1")});
			this.comboLengthUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboLengthUnits.SelectedIndexChanged += new System.EventHandler(this.comboLengthUnits_SelectedIndexChanged);
			this.comboLengthUnits.EditValueChanged += new System.EventHandler(this.comboLengthUnits_EditValueChanged);
			// 
			// comboTotalLengthUnits
			// 
			resources.ApplyResources(this.comboTotalLengthUnits, "comboTotalLengthUnits");
			this.comboTotalLengthUnits.Name = "comboTotalLengthUnits";
			this.comboTotalLengthUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTotalLengthUnits.Properties.Buttons"))))});
			this.comboTotalLengthUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboTotalLengthUnits.Properties.Items"),
            resources.GetString("comboTotalLengthUnits.Properties.Items1")});
			this.comboTotalLengthUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboTotalLengthUnits.SelectedIndexChanged += new System.EventHandler(this.comboTotalLengthUnits_SelectedIndexChanged);
			this.comboTotalLengthUnits.EditValueChanged += new System.EventHandler(this.comboTotalLengthUnits_EditValueChanged);
			// 
			// comboWtUnits
			// 
			resources.ApplyResources(this.comboWtUnits, "comboWtUnits");
			this.comboWtUnits.Name = "comboWtUnits";
			this.comboWtUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWtUnits.Properties.Buttons"))))});
			this.comboWtUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboWtUnits.Properties.Items"),
            resources.GetString("comboWtUnits.Properties.Items1")});
			this.comboWtUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWtUnits.SelectedIndexChanged += new System.EventHandler(this.comboWtUnits_SelectedIndexChanged);
			this.comboWtUnits.EditValueChanged += new System.EventHandler(this.comboWtUnits_EditValueChanged);
			// 
			// labelProdOutSystem
			// 
			resources.ApplyResources(this.labelProdOutSystem, "labelProdOutSystem");
			this.labelProdOutSystem.Name = "labelProdOutSystem";
			// 
			// labelManagementSystemFileLocation
			// 
			resources.ApplyResources(this.labelManagementSystemFileLocation, "labelManagementSystemFileLocation");
			this.labelManagementSystemFileLocation.Name = "labelManagementSystemFileLocation";
			// 
			// groupBoxIssueRevision
			// 
			this.groupBoxIssueRevision.Controls.Add(this.textRevCloudEndWidth);
			this.groupBoxIssueRevision.Controls.Add(this.textRevCloudStartWidth);
			this.groupBoxIssueRevision.Controls.Add(this.label3);
			this.groupBoxIssueRevision.Controls.Add(this.label2);
			this.groupBoxIssueRevision.Controls.Add(this.checkIssueType);
			this.groupBoxIssueRevision.Controls.Add(this.btnAutoGenerateRevMarks);
			this.groupBoxIssueRevision.Controls.Add(this.comboSchedRevSystem);
			this.groupBoxIssueRevision.Controls.Add(this.labelSchRevSystem);
			this.groupBoxIssueRevision.Controls.Add(this.gridCtrlRevisionLevel);
			this.groupBoxIssueRevision.Controls.Add(this.gridCtrlIssueTypes);
			resources.ApplyResources(this.groupBoxIssueRevision, "groupBoxIssueRevision");
			this.groupBoxIssueRevision.Name = "groupBoxIssueRevision";
			this.groupBoxIssueRevision.TabStop = false;
			// 
			// textRevCloudEndWidth
			// 
			resources.ApplyResources(this.textRevCloudEndWidth, "textRevCloudEndWidth");
			this.textRevCloudEndWidth.Name = "textRevCloudEndWidth";
			this.textRevCloudEndWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevCloudEndWidth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevCloudEndWidth.Properties.Mask.EditMask = resources.GetString("textRevCloudEndWidth.Properties.Mask.EditMask");
			this.textRevCloudEndWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textRevCloudEndWidth.Properties.Mask.MaskType")));
			this.textRevCloudEndWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textRevCloudEndWidth.Properties.Mask.SaveLiteral")));
			this.textRevCloudEndWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textRevCloudEndWidth.Properties.Mask.ShowPlaceHolders")));
			this.textRevCloudEndWidth.EditValueChanged += new System.EventHandler(this.textRevCloudEndWidth_EditValueChanged);
			// 
			// textRevCloudStartWidth
			// 
			resources.ApplyResources(this.textRevCloudStartWidth, "textRevCloudStartWidth");
			this.textRevCloudStartWidth.Name = "textRevCloudStartWidth";
			this.textRevCloudStartWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevCloudStartWidth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevCloudStartWidth.Properties.Mask.EditMask = resources.GetString("textRevCloudStartWidth.Properties.Mask.EditMask");
			this.textRevCloudStartWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textRevCloudStartWidth.Properties.Mask.MaskType")));
			this.textRevCloudStartWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textRevCloudStartWidth.Properties.Mask.SaveLiteral")));
			this.textRevCloudStartWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textRevCloudStartWidth.Properties.Mask.ShowPlaceHolders")));
			this.textRevCloudStartWidth.EditValueChanged += new System.EventHandler(this.textRevCloudStartWidth_EditValueChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// checkIssueType
			// 
			resources.ApplyResources(this.checkIssueType, "checkIssueType");
			this.checkIssueType.Name = "checkIssueType";
			this.checkIssueType.UseVisualStyleBackColor = true;
			this.checkIssueType.CheckedChanged += new System.EventHandler(this.checkIssueType_CheckedChanged);
			// 
			// btnAutoGenerateRevMarks
			// 
			resources.ApplyResources(this.btnAutoGenerateRevMarks, "btnAutoGenerateRevMarks");
			this.btnAutoGenerateRevMarks.Name = "btnAutoGenerateRevMarks";
			this.toolTip1.SetToolTip(this.btnAutoGenerateRevMarks, resources.GetString("btnAutoGenerateRevMarks.ToolTip1"));
			this.btnAutoGenerateRevMarks.Click += new System.EventHandler(this.menuAutoGenerate_Clicked);
			// 
			// comboSchedRevSystem
			// 
			resources.ApplyResources(this.comboSchedRevSystem, "comboSchedRevSystem");
			this.comboSchedRevSystem.Name = "comboSchedRevSystem";
			this.comboSchedRevSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSchedRevSystem.Properties.Buttons"))))});
			this.comboSchedRevSystem.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSchedRevSystem.Properties.Items"),
            resources.GetString("comboSchedRevSystem.Properties.Items1")});
			this.comboSchedRevSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSchedRevSystem.SelectedIndexChanged += new System.EventHandler(this.comboSchedRevSystem_SelectedIndexChanged);
			this.comboSchedRevSystem.EditValueChanged += new System.EventHandler(this.comboSchedRevSystem_EditValueChanged);
			// 
			// labelSchRevSystem
			// 
			resources.ApplyResources(this.labelSchRevSystem, "labelSchRevSystem");
			this.labelSchRevSystem.Name = "labelSchRevSystem";
			// 
			// gridCtrlRevisionLevel
			// 
			this.gridCtrlRevisionLevel.ContextMenu = this.contextMenu1;
			this.gridCtrlRevisionLevel.DataSource = this.RevisionMarkTable;
			resources.ApplyResources(this.gridCtrlRevisionLevel, "gridCtrlRevisionLevel");
			this.gridCtrlRevisionLevel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridCtrlRevisionLevel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridCtrlRevisionLevel.MainView = this.gridViewRevisionLevel;
			this.gridCtrlRevisionLevel.Name = "gridCtrlRevisionLevel";
			this.gridCtrlRevisionLevel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposTextRevisionMark});
			this.toolTip1.SetToolTip(this.gridCtrlRevisionLevel, resources.GetString("gridCtrlRevisionLevel.ToolTip"));
			this.gridCtrlRevisionLevel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRevisionLevel});
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAutoGenerate,
            this.menuDeleteSelItem});
			// 
			// menuAutoGenerate
			// 
			this.menuAutoGenerate.Index = 0;
			resources.ApplyResources(this.menuAutoGenerate, "menuAutoGenerate");
			this.menuAutoGenerate.Click += new System.EventHandler(this.menuAutoGenerate_Clicked);
			// 
			// menuDeleteSelItem
			// 
			this.menuDeleteSelItem.Index = 1;
			resources.ApplyResources(this.menuDeleteSelItem, "menuDeleteSelItem");
			this.menuDeleteSelItem.Click += new System.EventHandler(this.menuDeleteSelItem_Clicked);
			// 
			// RevisionMarkTable
			// 
			this.RevisionMarkTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn4,
            this.dataColumn5});
			this.RevisionMarkTable.TableName = "RevisionMarkTable";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "Revision";
			this.dataColumn1.ColumnName = "RevisionName";
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "Mark";
			this.dataColumn2.ColumnName = "RevisionMark";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "RevisionCloudLayer";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "RevisionCallOutLayer";
			// 
			// gridViewRevisionLevel
			// 
			this.gridViewRevisionLevel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRevisionName,
            this.colRevisionMark});
			this.gridViewRevisionLevel.GridControl = this.gridCtrlRevisionLevel;
			this.gridViewRevisionLevel.Name = "gridViewRevisionLevel";
			this.gridViewRevisionLevel.OptionsCustomization.AllowFilter = false;
			this.gridViewRevisionLevel.OptionsCustomization.AllowGroup = false;
			this.gridViewRevisionLevel.OptionsCustomization.AllowSort = false;
			this.gridViewRevisionLevel.OptionsFind.AllowFindPanel = false;
			this.gridViewRevisionLevel.OptionsHint.ShowCellHints = false;
			this.gridViewRevisionLevel.OptionsMenu.EnableColumnMenu = false;
			this.gridViewRevisionLevel.OptionsMenu.EnableFooterMenu = false;
			this.gridViewRevisionLevel.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewRevisionLevel.OptionsNavigation.AutoFocusNewRow = true;
			this.gridViewRevisionLevel.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewRevisionLevel.OptionsView.ShowGroupPanel = false;
			this.gridViewRevisionLevel.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewRevisionLevel_ShowingEditor);
			this.gridViewRevisionLevel.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewRevisionLevel_InitNewRow);
			this.gridViewRevisionLevel.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewRevisionLevel_FocusedRowChanged);
			this.gridViewRevisionLevel.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewRevisionLevel_CellValueChanged);
			// 
			// colRevisionName
			// 
			resources.ApplyResources(this.colRevisionName, "colRevisionName");
			this.colRevisionName.FieldName = "RevisionName";
			this.colRevisionName.Name = "colRevisionName";
			this.colRevisionName.OptionsColumn.AllowEdit = false;
			this.colRevisionName.OptionsColumn.AllowFocus = false;
			this.colRevisionName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionName.OptionsColumn.AllowMove = false;
			this.colRevisionName.OptionsColumn.AllowSize = false;
			this.colRevisionName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionName.OptionsColumn.ReadOnly = true;
			this.colRevisionName.OptionsColumn.ShowInCustomizationForm = false;
			this.colRevisionName.OptionsFilter.AllowFilter = false;
			// 
			// colRevisionMark
			// 
			resources.ApplyResources(this.colRevisionMark, "colRevisionMark");
			this.colRevisionMark.ColumnEdit = this.reposTextRevisionMark;
			this.colRevisionMark.FieldName = "RevisionMark";
			this.colRevisionMark.Name = "colRevisionMark";
			this.colRevisionMark.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionMark.OptionsColumn.AllowMove = false;
			this.colRevisionMark.OptionsColumn.AllowSize = false;
			this.colRevisionMark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionMark.OptionsColumn.ShowInCustomizationForm = false;
			this.colRevisionMark.OptionsFilter.AllowFilter = false;
			// 
			// reposTextRevisionMark
			// 
			resources.ApplyResources(this.reposTextRevisionMark, "reposTextRevisionMark");
			this.reposTextRevisionMark.MaxLength = 5;
			this.reposTextRevisionMark.Name = "reposTextRevisionMark";
			// 
			// gridCtrlIssueTypes
			// 
			this.gridCtrlIssueTypes.ContextMenu = this.contextMenu2;
			this.gridCtrlIssueTypes.DataSource = this.IssueTypeTable;
			resources.ApplyResources(this.gridCtrlIssueTypes, "gridCtrlIssueTypes");
			this.gridCtrlIssueTypes.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridCtrlIssueTypes.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridCtrlIssueTypes.MainView = this.gridView1;
			this.gridCtrlIssueTypes.Name = "gridCtrlIssueTypes";
			this.gridCtrlIssueTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposTextIssueType,
            this.repositoryRevisionCloudLayer,
            this.repositoryRevisoinCalloutLayer});
			this.toolTip1.SetToolTip(this.gridCtrlIssueTypes, resources.GetString("gridCtrlIssueTypes.ToolTip"));
			this.gridCtrlIssueTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuIssueTypesDelete});
			// 
			// menuIssueTypesDelete
			// 
			this.menuIssueTypesDelete.Index = 0;
			resources.ApplyResources(this.menuIssueTypesDelete, "menuIssueTypesDelete");
			this.menuIssueTypesDelete.Click += new System.EventHandler(this.menuIssueTypesDelete_Clicked);
			// 
			// IssueTypeTable
			// 
			this.IssueTypeTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn6,
            this.dataColumn7});
			this.IssueTypeTable.TableName = "IssueTypeTable";
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "Issue type";
			this.dataColumn3.ColumnName = "IssueType";
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "RevisionCloudLayer";
			this.dataColumn6.ColumnName = "RevisionCloudLayer";
			// 
			// dataColumn7
			// 
			this.dataColumn7.Caption = "RevisionCalloutLayer";
			this.dataColumn7.ColumnName = "RevisionCalloutLayer";
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colRevisionCloudLayer,
            this.colRevisionCalloutLayer});
			this.gridView1.GridControl = this.gridCtrlIssueTypes;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowSort = false;
			this.gridView1.OptionsFind.AllowFindPanel = false;
			this.gridView1.OptionsHint.ShowCellHints = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
			this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.ColumnEdit = this.reposTextIssueType;
			this.gridColumn1.FieldName = "IssueType";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn1.OptionsColumn.AllowMove = false;
			this.gridColumn1.OptionsColumn.AllowSize = false;
			this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn1.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColumn1.OptionsFilter.AllowFilter = false;
			// 
			// reposTextIssueType
			// 
			resources.ApplyResources(this.reposTextIssueType, "reposTextIssueType");
			this.reposTextIssueType.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.reposTextIssueType.MaxLength = 20;
			this.reposTextIssueType.Name = "reposTextIssueType";
			// 
			// colRevisionCloudLayer
			// 
			resources.ApplyResources(this.colRevisionCloudLayer, "colRevisionCloudLayer");
			this.colRevisionCloudLayer.ColumnEdit = this.repositoryRevisionCloudLayer;
			this.colRevisionCloudLayer.FieldName = "RevisionCloudLayer";
			this.colRevisionCloudLayer.Name = "colRevisionCloudLayer";
			this.colRevisionCloudLayer.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionCloudLayer.OptionsColumn.AllowMove = false;
			this.colRevisionCloudLayer.OptionsColumn.AllowSize = false;
			this.colRevisionCloudLayer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionCloudLayer.OptionsColumn.ShowInCustomizationForm = false;
			this.colRevisionCloudLayer.OptionsFilter.AllowFilter = false;
			// 
			// repositoryRevisionCloudLayer
			// 
			resources.ApplyResources(this.repositoryRevisionCloudLayer, "repositoryRevisionCloudLayer");
			this.repositoryRevisionCloudLayer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryRevisionCloudLayer.Buttons"))))});
			this.repositoryRevisionCloudLayer.Name = "repositoryRevisionCloudLayer";
			this.repositoryRevisionCloudLayer.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// colRevisionCalloutLayer
			// 
			resources.ApplyResources(this.colRevisionCalloutLayer, "colRevisionCalloutLayer");
			this.colRevisionCalloutLayer.ColumnEdit = this.repositoryRevisoinCalloutLayer;
			this.colRevisionCalloutLayer.FieldName = "RevisionCalloutLayer";
			this.colRevisionCalloutLayer.Name = "colRevisionCalloutLayer";
			this.colRevisionCalloutLayer.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionCalloutLayer.OptionsColumn.AllowMove = false;
			this.colRevisionCalloutLayer.OptionsColumn.AllowSize = false;
			this.colRevisionCalloutLayer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colRevisionCalloutLayer.OptionsColumn.ShowInCustomizationForm = false;
			this.colRevisionCalloutLayer.OptionsFilter.AllowFilter = false;
			// 
			// repositoryRevisoinCalloutLayer
			// 
			resources.ApplyResources(this.repositoryRevisoinCalloutLayer, "repositoryRevisoinCalloutLayer");
			this.repositoryRevisoinCalloutLayer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryRevisoinCalloutLayer.Buttons"))))});
			this.repositoryRevisoinCalloutLayer.Name = "repositoryRevisoinCalloutLayer";
			this.repositoryRevisoinCalloutLayer.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// labelSummaryRepTemplate
			// 
			resources.ApplyResources(this.labelSummaryRepTemplate, "labelSummaryRepTemplate");
			this.labelSummaryRepTemplate.Name = "labelSummaryRepTemplate";
			// 
			// comboDisplayScheduleBy
			// 
			resources.ApplyResources(this.comboDisplayScheduleBy, "comboDisplayScheduleBy");
			this.comboDisplayScheduleBy.Name = "comboDisplayScheduleBy";
			this.comboDisplayScheduleBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboDisplayScheduleBy.Properties.Buttons"))))});
			this.comboDisplayScheduleBy.Properties.Items.AddRange(new object[] {
            resources.GetString("comboDisplayScheduleBy.Properties.Items"),
            resources.GetString("comboDisplayScheduleBy.Properties.Items1"),
            resources.GetString("comboDisplayScheduleBy.Properties.Items2")});
			this.comboDisplayScheduleBy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboDisplayScheduleBy.EditValueChanged += new System.EventHandler(this.comboDisplayScheduleBy_EditValueChanged);
			// 
			// groupBoxBarScheduleReport
			// 
			this.groupBoxBarScheduleReport.Controls.Add(this.btnCustSchedTemplate);
			this.groupBoxBarScheduleReport.Controls.Add(this.btnBrowseSchedTemplate);
			this.groupBoxBarScheduleReport.Controls.Add(this.comboSchedRepTemplate);
			this.groupBoxBarScheduleReport.Controls.Add(this.labelSchedRepTemplate);
			resources.ApplyResources(this.groupBoxBarScheduleReport, "groupBoxBarScheduleReport");
			this.groupBoxBarScheduleReport.Name = "groupBoxBarScheduleReport";
			this.groupBoxBarScheduleReport.TabStop = false;
			// 
			// btnCustSchedTemplate
			// 
			resources.ApplyResources(this.btnCustSchedTemplate, "btnCustSchedTemplate");
			this.btnCustSchedTemplate.Name = "btnCustSchedTemplate";
			this.btnCustSchedTemplate.Click += new System.EventHandler(this.btnCustSchedTemplate_Clicked);
			// 
			// btnBrowseSchedTemplate
			// 
			resources.ApplyResources(this.btnBrowseSchedTemplate, "btnBrowseSchedTemplate");
			this.btnBrowseSchedTemplate.Name = "btnBrowseSchedTemplate";
			this.btnBrowseSchedTemplate.Click += new System.EventHandler(this.btnBrowseSchedTemplate_Clicked);
			// 
			// comboSchedRepTemplate
			// 
			resources.ApplyResources(this.comboSchedRepTemplate, "comboSchedRepTemplate");
			this.comboSchedRepTemplate.Name = "comboSchedRepTemplate";
			this.comboSchedRepTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSchedRepTemplate.Properties.Buttons"))))});
			this.comboSchedRepTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSchedRepTemplate.EditValueChanged += new System.EventHandler(this.comboSchedRepTemplate_EditValueChanged);
			// 
			// labelSchedRepTemplate
			// 
			resources.ApplyResources(this.labelSchedRepTemplate, "labelSchedRepTemplate");
			this.labelSchedRepTemplate.Name = "labelSchedRepTemplate";
			// 
			// btnCustWgtSumTemplate
			// 
			resources.ApplyResources(this.btnCustWgtSumTemplate, "btnCustWgtSumTemplate");
			this.btnCustWgtSumTemplate.Name = "btnCustWgtSumTemplate";
			this.btnCustWgtSumTemplate.Click += new System.EventHandler(this.btnCustWgtSumTemplate_Clicked);
			// 
			// btnCustWgtTemplate
			// 
			resources.ApplyResources(this.btnCustWgtTemplate, "btnCustWgtTemplate");
			this.btnCustWgtTemplate.Name = "btnCustWgtTemplate";
			this.btnCustWgtTemplate.Click += new System.EventHandler(this.btnCustWgtTemplate_Clicked);
			// 
			// btnBrowseWgtSumTemplate
			// 
			resources.ApplyResources(this.btnBrowseWgtSumTemplate, "btnBrowseWgtSumTemplate");
			this.btnBrowseWgtSumTemplate.Name = "btnBrowseWgtSumTemplate";
			this.btnBrowseWgtSumTemplate.Click += new System.EventHandler(this.btnBrowseWgtSumTemplate_Clicked);
			// 
			// comboSummaryRepTemplate
			// 
			resources.ApplyResources(this.comboSummaryRepTemplate, "comboSummaryRepTemplate");
			this.comboSummaryRepTemplate.Name = "comboSummaryRepTemplate";
			this.comboSummaryRepTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSummaryRepTemplate.Properties.Buttons"))))});
			this.comboSummaryRepTemplate.Properties.DropDownRows = 8;
			this.comboSummaryRepTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSummaryRepTemplate.EditValueChanged += new System.EventHandler(this.comboSummaryRepTemplate_EditValueChanged);
			// 
			// comboWeightRepTemplate
			// 
			resources.ApplyResources(this.comboWeightRepTemplate, "comboWeightRepTemplate");
			this.comboWeightRepTemplate.Name = "comboWeightRepTemplate";
			this.comboWeightRepTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWeightRepTemplate.Properties.Buttons"))))});
			this.comboWeightRepTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWeightRepTemplate.EditValueChanged += new System.EventHandler(this.comboWeightRepTemplate_EditValueChanged);
			// 
			// labelWeightRepTemplate
			// 
			resources.ApplyResources(this.labelWeightRepTemplate, "labelWeightRepTemplate");
			this.labelWeightRepTemplate.Name = "labelWeightRepTemplate";
			// 
			// btnBrowseWgtTemplate
			// 
			resources.ApplyResources(this.btnBrowseWgtTemplate, "btnBrowseWgtTemplate");
			this.btnBrowseWgtTemplate.Name = "btnBrowseWgtTemplate";
			this.btnBrowseWgtTemplate.Click += new System.EventHandler(this.btnBrowseWgtTemplate_Clicked);
			// 
			// labelDisplayScheduleBy
			// 
			resources.ApplyResources(this.labelDisplayScheduleBy, "labelDisplayScheduleBy");
			this.labelDisplayScheduleBy.Name = "labelDisplayScheduleBy";
			// 
			// groupBoxDimDisplay
			// 
			this.groupBoxDimDisplay.Controls.Add(this.checkRemoveLeadingZero);
			this.groupBoxDimDisplay.Controls.Add(this.labelUseDash);
			this.groupBoxDimDisplay.Controls.Add(this.labelFractionSymbols);
			this.groupBoxDimDisplay.Controls.Add(this.checkUseDash);
			this.groupBoxDimDisplay.Controls.Add(this.checkUseFraction);
			resources.ApplyResources(this.groupBoxDimDisplay, "groupBoxDimDisplay");
			this.groupBoxDimDisplay.Name = "groupBoxDimDisplay";
			this.groupBoxDimDisplay.TabStop = false;
			// 
			// checkRemoveLeadingZero
			// 
			resources.ApplyResources(this.checkRemoveLeadingZero, "checkRemoveLeadingZero");
			this.checkRemoveLeadingZero.Name = "checkRemoveLeadingZero";
			this.checkRemoveLeadingZero.Properties.Caption = resources.GetString("checkRemoveLeadingZero.Properties.Caption");
			this.checkRemoveLeadingZero.CheckedChanged += new System.EventHandler(this.checkRemoveLeadingZero_CheckedChanged);
			// 
			// labelUseDash
			// 
			resources.ApplyResources(this.labelUseDash, "labelUseDash");
			this.labelUseDash.Name = "labelUseDash";
			// 
			// labelFractionSymbols
			// 
			resources.ApplyResources(this.labelFractionSymbols, "labelFractionSymbols");
			this.labelFractionSymbols.Name = "labelFractionSymbols";
			// 
			// checkUseDash
			// 
			resources.ApplyResources(this.checkUseDash, "checkUseDash");
			this.checkUseDash.Name = "checkUseDash";
			this.checkUseDash.Properties.Caption = resources.GetString("checkUseDash.Properties.Caption");
			this.checkUseDash.EditValueChanged += new System.EventHandler(this.checkUseDash_EditValueChanged);
			// 
			// checkUseFraction
			// 
			resources.ApplyResources(this.checkUseFraction, "checkUseFraction");
			this.checkUseFraction.Name = "checkUseFraction";
			this.checkUseFraction.Properties.Caption = resources.GetString("checkUseFraction.Properties.Caption");
			this.checkUseFraction.EditValueChanged += new System.EventHandler(this.checkUseFraction_EditValueChanged);
			// 
			// groupBoxTrackChanges
			// 
			this.groupBoxTrackChanges.Controls.Add(this.textRevisionCloudOffset);
			this.groupBoxTrackChanges.Controls.Add(this.labelRevisionCloudOffset);
			this.groupBoxTrackChanges.Controls.Add(this.comboStrikeoutFormat);
			this.groupBoxTrackChanges.Controls.Add(this.labelSchedStrikeoutFormat);
			this.groupBoxTrackChanges.Controls.Add(this.btnBrowseBlk);
			this.groupBoxTrackChanges.Controls.Add(this.textBlockPath);
			this.groupBoxTrackChanges.Controls.Add(this.labelCalloutSymbol);
			resources.ApplyResources(this.groupBoxTrackChanges, "groupBoxTrackChanges");
			this.groupBoxTrackChanges.Name = "groupBoxTrackChanges";
			this.groupBoxTrackChanges.TabStop = false;
			// 
			// textRevisionCloudOffset
			// 
			resources.ApplyResources(this.textRevisionCloudOffset, "textRevisionCloudOffset");
			this.textRevisionCloudOffset.Name = "textRevisionCloudOffset";
			this.textRevisionCloudOffset.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevisionCloudOffset.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textRevisionCloudOffset.Properties.Mask.EditMask = resources.GetString("textRevisionCloudOffset.Properties.Mask.EditMask");
			this.textRevisionCloudOffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textRevisionCloudOffset.Properties.Mask.MaskType")));
			this.textRevisionCloudOffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textRevisionCloudOffset.Properties.Mask.SaveLiteral")));
			this.textRevisionCloudOffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textRevisionCloudOffset.Properties.Mask.ShowPlaceHolders")));
			this.textRevisionCloudOffset.EditValueChanged += new System.EventHandler(this.textRevisionCloudOffset_EditValueChanged);
			// 
			// labelRevisionCloudOffset
			// 
			resources.ApplyResources(this.labelRevisionCloudOffset, "labelRevisionCloudOffset");
			this.labelRevisionCloudOffset.Name = "labelRevisionCloudOffset";
			// 
			// comboStrikeoutFormat
			// 
			resources.ApplyResources(this.comboStrikeoutFormat, "comboStrikeoutFormat");
			this.comboStrikeoutFormat.Name = "comboStrikeoutFormat";
			this.comboStrikeoutFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboStrikeoutFormat.Properties.Buttons"))))});
			this.comboStrikeoutFormat.Properties.Items.AddRange(new object[] {
            resources.GetString("comboStrikeoutFormat.Properties.Items"),
            resources.GetString("comboStrikeoutFormat.Properties.Items1"),
            resources.GetString("comboStrikeoutFormat.Properties.Items2")});
			this.comboStrikeoutFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboStrikeoutFormat.EditValueChanged += new System.EventHandler(this.comboStrikeoutFormat_EditValueChanged);
			// 
			// labelSchedStrikeoutFormat
			// 
			resources.ApplyResources(this.labelSchedStrikeoutFormat, "labelSchedStrikeoutFormat");
			this.labelSchedStrikeoutFormat.Name = "labelSchedStrikeoutFormat";
			// 
			// btnBrowseBlk
			// 
			resources.ApplyResources(this.btnBrowseBlk, "btnBrowseBlk");
			this.btnBrowseBlk.Name = "btnBrowseBlk";
			this.btnBrowseBlk.Click += new System.EventHandler(this.btnBrowseBlk_Clicked);
			// 
			// textBlockPath
			// 
			resources.ApplyResources(this.textBlockPath, "textBlockPath");
			this.textBlockPath.Name = "textBlockPath";
			this.textBlockPath.TextChanged += new System.EventHandler(this.textBlockPath_TextChanged);
			// 
			// labelCalloutSymbol
			// 
			resources.ApplyResources(this.labelCalloutSymbol, "labelCalloutSymbol");
			this.labelCalloutSymbol.Name = "labelCalloutSymbol";
			// 
			// configTabControl
			// 
			this.configTabControl.Controls.Add(this.GeneralTab);
			this.configTabControl.Controls.Add(this.ScheduleTab);
			this.configTabControl.Controls.Add(this.IssueRevisionTab);
			this.configTabControl.Controls.Add(this.LocalisationTab);
			this.configTabControl.Controls.Add(this.ReleaseOrderTab);
			this.configTabControl.Controls.Add(this.ReportTab);
			this.configTabControl.Controls.Add(this.tabEstimate);
			resources.ApplyResources(this.configTabControl, "configTabControl");
			this.configTabControl.Name = "configTabControl";
			this.configTabControl.SelectedIndex = 0;
			// 
			// GeneralTab
			// 
			this.GeneralTab.Controls.Add(this.groupBoxManagement);
			this.GeneralTab.Controls.Add(this.groupBoxElectronicData);
			this.GeneralTab.Controls.Add(this.groupBoxDetailing);
			resources.ApplyResources(this.GeneralTab, "GeneralTab");
			this.GeneralTab.Name = "GeneralTab";
			// 
			// groupBoxManagement
			// 
			this.groupBoxManagement.Controls.Add(this.comboManagementSystemFile);
			this.groupBoxManagement.Controls.Add(this.labelManagementSystemFile);
			this.groupBoxManagement.Controls.Add(this.textManagementFileLocation);
			this.groupBoxManagement.Controls.Add(this.buttonManagementFileBrowse);
			this.groupBoxManagement.Controls.Add(this.radioManagementSystemFileLocation);
			this.groupBoxManagement.Controls.Add(this.labelManagementSystemFileLocation);
			this.groupBoxManagement.Controls.Add(this.comboManagementSystem);
			this.groupBoxManagement.Controls.Add(this.labelManagementSystem);
			resources.ApplyResources(this.groupBoxManagement, "groupBoxManagement");
			this.groupBoxManagement.Name = "groupBoxManagement";
			this.groupBoxManagement.TabStop = false;
			// 
			// comboManagementSystemFile
			// 
			resources.ApplyResources(this.comboManagementSystemFile, "comboManagementSystemFile");
			this.comboManagementSystemFile.Name = "comboManagementSystemFile";
			this.comboManagementSystemFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboManagementSystemFile.Properties.Buttons"))))});
			this.comboManagementSystemFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboManagementSystemFile.EditValueChanged += new System.EventHandler(this.comboManagementSystemFile_EditValueChanged);
			// 
			// labelManagementSystemFile
			// 
			resources.ApplyResources(this.labelManagementSystemFile, "labelManagementSystemFile");
			this.labelManagementSystemFile.Name = "labelManagementSystemFile";
			// 
			// textManagementFileLocation
			// 
			resources.ApplyResources(this.textManagementFileLocation, "textManagementFileLocation");
			this.textManagementFileLocation.Name = "textManagementFileLocation";
			this.textManagementFileLocation.EditValueChanged += new System.EventHandler(this.textManagementFileLocation_EditValueChanged);
			// 
			// buttonManagementFileBrowse
			// 
			resources.ApplyResources(this.buttonManagementFileBrowse, "buttonManagementFileBrowse");
			this.buttonManagementFileBrowse.Name = "buttonManagementFileBrowse";
			this.buttonManagementFileBrowse.Click += new System.EventHandler(this.buttonManagementFileBrowse_Clicked);
			// 
			// radioManagementSystemFileLocation
			// 
			resources.ApplyResources(this.radioManagementSystemFileLocation, "radioManagementSystemFileLocation");
			this.radioManagementSystemFileLocation.Name = "radioManagementSystemFileLocation";
			this.radioManagementSystemFileLocation.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.radioManagementSystemFileLocation.Properties.Appearance.Options.UseBackColor = true;
			this.radioManagementSystemFileLocation.Properties.Appearance.Options.UseTextOptions = true;
			this.radioManagementSystemFileLocation.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.radioManagementSystemFileLocation.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.radioManagementSystemFileLocation.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.radioManagementSystemFileLocation.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.radioManagementSystemFileLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioManagementSystemFileLocation.Properties.Columns = 1;
			this.radioManagementSystemFileLocation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioManagementSystemFileLocation.Properties.Items"), resources.GetString("radioManagementSystemFileLocation.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioManagementSystemFileLocation.Properties.Items2"), resources.GetString("radioManagementSystemFileLocation.Properties.Items3"))});
			this.radioManagementSystemFileLocation.SelectedIndexChanged += new System.EventHandler(this.radioManagementSystemFileLocation_SelectedIndexChanged);
			// 
			// comboManagementSystem
			// 
			resources.ApplyResources(this.comboManagementSystem, "comboManagementSystem");
			this.comboManagementSystem.Name = "comboManagementSystem";
			this.comboManagementSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboManagementSystem.Properties.Buttons"))))});
			this.comboManagementSystem.Properties.Items.AddRange(new object[] {
            resources.GetString("comboManagementSystem.Properties.Items"),
            resources.GetString("comboManagementSystem.Properties.Items1")});
			this.comboManagementSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboManagementSystem.SelectedIndexChanged += new System.EventHandler(this.comboManagementSystem_SelectedIndexChanged);
			this.comboManagementSystem.EditValueChanged += new System.EventHandler(this.comboManagementSystem_EditValueChanged);
			// 
			// labelManagementSystem
			// 
			resources.ApplyResources(this.labelManagementSystem, "labelManagementSystem");
			this.labelManagementSystem.Name = "labelManagementSystem";
			// 
			// groupBoxElectronicData
			// 
			this.groupBoxElectronicData.Controls.Add(this.comboElectronicFileFormat);
			this.groupBoxElectronicData.Controls.Add(this.checkOutputElectronicData);
			this.groupBoxElectronicData.Controls.Add(this.labelElectronicFileFormat);
			this.groupBoxElectronicData.Controls.Add(this.labelElectronicFileLocation);
			this.groupBoxElectronicData.Controls.Add(this.textElectronicFileFixedLocation);
			this.groupBoxElectronicData.Controls.Add(this.buttonBrowseElectronicFileLocation);
			this.groupBoxElectronicData.Controls.Add(this.radioElectronicFileLocation);
			resources.ApplyResources(this.groupBoxElectronicData, "groupBoxElectronicData");
			this.groupBoxElectronicData.Name = "groupBoxElectronicData";
			this.groupBoxElectronicData.TabStop = false;
			// 
			// comboElectronicFileFormat
			// 
			resources.ApplyResources(this.comboElectronicFileFormat, "comboElectronicFileFormat");
			this.comboElectronicFileFormat.Name = "comboElectronicFileFormat";
			this.comboElectronicFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboElectronicFileFormat.Properties.Buttons"))))});
			this.comboElectronicFileFormat.Properties.Items.AddRange(new object[] {
            resources.GetString("comboElectronicFileFormat.Properties.Items"),
            resources.GetString("comboElectronicFileFormat.Properties.Items1"),
            resources.GetString("comboElectronicFileFormat.Properties.Items2"),
            resources.GetString("comboElectronicFileFormat.Properties.Items3"),
            resources.GetString("comboElectronicFileFormat.Properties.Items4")});
			this.comboElectronicFileFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboElectronicFileFormat.EditValueChanged += new System.EventHandler(this.comboElectronicFileFormat_EditValueChanged);
			// 
			// checkOutputElectronicData
			// 
			resources.ApplyResources(this.checkOutputElectronicData, "checkOutputElectronicData");
			this.checkOutputElectronicData.Name = "checkOutputElectronicData";
			this.checkOutputElectronicData.Properties.Caption = resources.GetString("checkOutputElectronicData.Properties.Caption");
			this.checkOutputElectronicData.CheckedChanged += new System.EventHandler(this.checkOutputElectronicData_CheckedChanged);
			// 
			// labelElectronicFileFormat
			// 
			resources.ApplyResources(this.labelElectronicFileFormat, "labelElectronicFileFormat");
			this.labelElectronicFileFormat.Name = "labelElectronicFileFormat";
			// 
			// labelElectronicFileLocation
			// 
			resources.ApplyResources(this.labelElectronicFileLocation, "labelElectronicFileLocation");
			this.labelElectronicFileLocation.Name = "labelElectronicFileLocation";
			// 
			// textElectronicFileFixedLocation
			// 
			resources.ApplyResources(this.textElectronicFileFixedLocation, "textElectronicFileFixedLocation");
			this.textElectronicFileFixedLocation.Name = "textElectronicFileFixedLocation";
			this.textElectronicFileFixedLocation.EditValueChanged += new System.EventHandler(this.textElectronicFileFixedLocation_EditValueChanged);
			// 
			// buttonBrowseElectronicFileLocation
			// 
			resources.ApplyResources(this.buttonBrowseElectronicFileLocation, "buttonBrowseElectronicFileLocation");
			this.buttonBrowseElectronicFileLocation.Name = "buttonBrowseElectronicFileLocation";
			this.buttonBrowseElectronicFileLocation.Click += new System.EventHandler(this.buttonBrowseElectronicFileLocation_Clicked);
			// 
			// radioElectronicFileLocation
			// 
			resources.ApplyResources(this.radioElectronicFileLocation, "radioElectronicFileLocation");
			this.radioElectronicFileLocation.Name = "radioElectronicFileLocation";
			this.radioElectronicFileLocation.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.radioElectronicFileLocation.Properties.Appearance.Options.UseBackColor = true;
			this.radioElectronicFileLocation.Properties.Appearance.Options.UseTextOptions = true;
			this.radioElectronicFileLocation.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.radioElectronicFileLocation.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.radioElectronicFileLocation.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.radioElectronicFileLocation.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.radioElectronicFileLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioElectronicFileLocation.Properties.Columns = 1;
			this.radioElectronicFileLocation.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioElectronicFileLocation.Properties.Items"), resources.GetString("radioElectronicFileLocation.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioElectronicFileLocation.Properties.Items2"), resources.GetString("radioElectronicFileLocation.Properties.Items3"))});
			this.radioElectronicFileLocation.SelectedIndexChanged += new System.EventHandler(this.radioElectronicFileLocation_SelectedIndexChanged);
			// 
			// ScheduleTab
			// 
			this.ScheduleTab.Controls.Add(this.textNoOfLines);
			this.ScheduleTab.Controls.Add(this.groupBoxSOD);
			this.ScheduleTab.Controls.Add(this.groupBoxTemplate);
			this.ScheduleTab.Controls.Add(this.comboTableType);
			this.ScheduleTab.Controls.Add(this.labelTableType);
			this.ScheduleTab.Controls.Add(this.labelNoOfLines);
			this.ScheduleTab.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.ScheduleTab, "ScheduleTab");
			this.ScheduleTab.Name = "ScheduleTab";
			// 
			// textNoOfLines
			// 
			resources.ApplyResources(this.textNoOfLines, "textNoOfLines");
			this.textNoOfLines.Name = "textNoOfLines";
			this.textNoOfLines.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textNoOfLines.Properties.Mask.EditMask = resources.GetString("textNoOfLines.Properties.Mask.EditMask");
			this.textNoOfLines.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textNoOfLines.Properties.Mask.MaskType")));
			this.textNoOfLines.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textNoOfLines.Properties.Mask.PlaceHolder")));
			this.textNoOfLines.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textNoOfLines.Properties.Mask.ShowPlaceHolders")));
			this.textNoOfLines.Properties.MaxLength = 2;
			this.textNoOfLines.EditValueChanged += new System.EventHandler(this.textNoOfLines_EditValueChanged);
			this.textNoOfLines.Leave += new System.EventHandler(this.textNoOfLines_Leave);
			// 
			// groupBoxSOD
			// 
			this.groupBoxSOD.Controls.Add(this.checkDisplayBarMarkForCoupledStraightBars);
			this.groupBoxSOD.Controls.Add(this.btnAdvancedOptionsFormat);
			this.groupBoxSOD.Controls.Add(this.checkDisplayBarMark);
			this.groupBoxSOD.Controls.Add(this.checkShowDimensionedSketches);
			this.groupBoxSOD.Controls.Add(this.btnAutocombineOptions);
			this.groupBoxSOD.Controls.Add(this.checkIncludeCoupledStraightBars);
			this.groupBoxSOD.Controls.Add(this.btnPresetScheduleFormat);
			this.groupBoxSOD.Controls.Add(this.checkDisplayLegDimensions);
			this.groupBoxSOD.Controls.Add(this.checkIncludeLinearTaperedRangeBars);
			this.groupBoxSOD.Controls.Add(this.checkIncludeStraightBars);
			this.groupBoxSOD.Controls.Add(this.checkIncludeBlankLines);
			resources.ApplyResources(this.groupBoxSOD, "groupBoxSOD");
			this.groupBoxSOD.Name = "groupBoxSOD";
			this.groupBoxSOD.TabStop = false;
			// 
			// checkDisplayBarMarkForCoupledStraightBars
			// 
			resources.ApplyResources(this.checkDisplayBarMarkForCoupledStraightBars, "checkDisplayBarMarkForCoupledStraightBars");
			this.checkDisplayBarMarkForCoupledStraightBars.Name = "checkDisplayBarMarkForCoupledStraightBars";
			this.checkDisplayBarMarkForCoupledStraightBars.Properties.Caption = resources.GetString("checkDisplayBarMarkForCoupledStraightBars.Properties.Caption");
			this.checkDisplayBarMarkForCoupledStraightBars.EditValueChanged += new System.EventHandler(this.checkDisplayBarMarkForCoupledStraightBars_EditValueChanged);
			// 
			// btnAdvancedOptionsFormat
			// 
			resources.ApplyResources(this.btnAdvancedOptionsFormat, "btnAdvancedOptionsFormat");
			this.btnAdvancedOptionsFormat.Name = "btnAdvancedOptionsFormat";
			this.btnAdvancedOptionsFormat.Click += new System.EventHandler(this.btnAdvancedOptionsFormat_Click);
			// 
			// checkDisplayBarMark
			// 
			resources.ApplyResources(this.checkDisplayBarMark, "checkDisplayBarMark");
			this.checkDisplayBarMark.Name = "checkDisplayBarMark";
			this.checkDisplayBarMark.Properties.Caption = resources.GetString("checkDisplayBarMark.Properties.Caption");
			this.checkDisplayBarMark.EditValueChanged += new System.EventHandler(this.checkDisplayBarMark_EditValueChanged);
			// 
			// checkShowDimensionedSketches
			// 
			resources.ApplyResources(this.checkShowDimensionedSketches, "checkShowDimensionedSketches");
			this.checkShowDimensionedSketches.Name = "checkShowDimensionedSketches";
			this.checkShowDimensionedSketches.Properties.Caption = resources.GetString("checkShowDimensionedSketches.Properties.Caption");
			this.checkShowDimensionedSketches.EditValueChanged += new System.EventHandler(this.checkShowDimensionedSketches_EditValueChanged);
			// 
			// btnAutocombineOptions
			// 
			resources.ApplyResources(this.btnAutocombineOptions, "btnAutocombineOptions");
			this.btnAutocombineOptions.Name = "btnAutocombineOptions";
			this.btnAutocombineOptions.Click += new System.EventHandler(this.btnAutocombineOptions_Click);
			// 
			// checkIncludeCoupledStraightBars
			// 
			resources.ApplyResources(this.checkIncludeCoupledStraightBars, "checkIncludeCoupledStraightBars");
			this.checkIncludeCoupledStraightBars.Name = "checkIncludeCoupledStraightBars";
			this.checkIncludeCoupledStraightBars.Properties.Caption = resources.GetString("checkIncludeCoupledStraightBars.Properties.Caption");
			this.checkIncludeCoupledStraightBars.EditValueChanged += new System.EventHandler(this.checkIncludeCoupledStraightBars_EditValueChanged);
			// 
			// btnPresetScheduleFormat
			// 
			resources.ApplyResources(this.btnPresetScheduleFormat, "btnPresetScheduleFormat");
			this.btnPresetScheduleFormat.Name = "btnPresetScheduleFormat";
			this.btnPresetScheduleFormat.Click += new System.EventHandler(this.btnPresetScheduleFormat_Clicked);
			// 
			// checkDisplayLegDimensions
			// 
			resources.ApplyResources(this.checkDisplayLegDimensions, "checkDisplayLegDimensions");
			this.checkDisplayLegDimensions.Name = "checkDisplayLegDimensions";
			this.checkDisplayLegDimensions.Properties.Caption = resources.GetString("checkDisplayLegDimensions.Properties.Caption");
			this.checkDisplayLegDimensions.EditValueChanged += new System.EventHandler(this.checkDisplayLegDimensions_EditValueChanged);
			// 
			// checkIncludeLinearTaperedRangeBars
			// 
			resources.ApplyResources(this.checkIncludeLinearTaperedRangeBars, "checkIncludeLinearTaperedRangeBars");
			this.checkIncludeLinearTaperedRangeBars.Name = "checkIncludeLinearTaperedRangeBars";
			this.checkIncludeLinearTaperedRangeBars.Properties.Caption = resources.GetString("checkIncludeLinearTaperedRangeBars.Properties.Caption");
			this.checkIncludeLinearTaperedRangeBars.EditValueChanged += new System.EventHandler(this.checkIncludeLinearTaperedRangeBars_EditValueChanged);
			// 
			// checkIncludeStraightBars
			// 
			resources.ApplyResources(this.checkIncludeStraightBars, "checkIncludeStraightBars");
			this.checkIncludeStraightBars.Name = "checkIncludeStraightBars";
			this.checkIncludeStraightBars.Properties.Caption = resources.GetString("checkIncludeStraightBars.Properties.Caption");
			this.checkIncludeStraightBars.EditValueChanged += new System.EventHandler(this.checkIncludeStraightBars_EditValueChanged);
			// 
			// checkIncludeBlankLines
			// 
			resources.ApplyResources(this.checkIncludeBlankLines, "checkIncludeBlankLines");
			this.checkIncludeBlankLines.Name = "checkIncludeBlankLines";
			this.checkIncludeBlankLines.Properties.Caption = resources.GetString("checkIncludeBlankLines.Properties.Caption");
			// 
			// groupBoxTemplate
			// 
			this.groupBoxTemplate.Controls.Add(this.comboTextListTemplate);
			this.groupBoxTemplate.Controls.Add(this.labelTextListTemplate);
			this.groupBoxTemplate.Controls.Add(this.btnBrowseTemplateFile);
			this.groupBoxTemplate.Controls.Add(this.comboTemplateFileName);
			this.groupBoxTemplate.Controls.Add(this.labelTemplateFileName);
			this.groupBoxTemplate.Controls.Add(this.comboWeightTableTemplate);
			this.groupBoxTemplate.Controls.Add(this.comboSODTemplate);
			this.groupBoxTemplate.Controls.Add(this.comboRevTableTemplate);
			this.groupBoxTemplate.Controls.Add(this.labelWeightTableTemplate);
			this.groupBoxTemplate.Controls.Add(this.labelSODTemplate);
			this.groupBoxTemplate.Controls.Add(this.labelRevTableTemplate);
			resources.ApplyResources(this.groupBoxTemplate, "groupBoxTemplate");
			this.groupBoxTemplate.Name = "groupBoxTemplate";
			this.groupBoxTemplate.TabStop = false;
			// 
			// comboTextListTemplate
			// 
			resources.ApplyResources(this.comboTextListTemplate, "comboTextListTemplate");
			this.comboTextListTemplate.Name = "comboTextListTemplate";
			this.comboTextListTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTextListTemplate.Properties.Buttons"))))});
			this.comboTextListTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboTextListTemplate.EditValueChanged += new System.EventHandler(this.comboTextListTemplate_EditValueChanged);
			// 
			// labelTextListTemplate
			// 
			resources.ApplyResources(this.labelTextListTemplate, "labelTextListTemplate");
			this.labelTextListTemplate.Name = "labelTextListTemplate";
			// 
			// btnBrowseTemplateFile
			// 
			resources.ApplyResources(this.btnBrowseTemplateFile, "btnBrowseTemplateFile");
			this.btnBrowseTemplateFile.Name = "btnBrowseTemplateFile";
			this.btnBrowseTemplateFile.Click += new System.EventHandler(this.btnBrowseTemplateFile_Clicked);
			// 
			// comboTemplateFileName
			// 
			resources.ApplyResources(this.comboTemplateFileName, "comboTemplateFileName");
			this.comboTemplateFileName.Name = "comboTemplateFileName";
			this.comboTemplateFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTemplateFileName.Properties.Buttons"))))});
			this.comboTemplateFileName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboTemplateFileName.SelectedIndexChanged += new System.EventHandler(this.comboTemplateFileName_SelectedIndexChanged);
			this.comboTemplateFileName.EditValueChanged += new System.EventHandler(this.comboTemplateFileName_EditValueChanged);
			// 
			// labelTemplateFileName
			// 
			resources.ApplyResources(this.labelTemplateFileName, "labelTemplateFileName");
			this.labelTemplateFileName.Name = "labelTemplateFileName";
			// 
			// comboWeightTableTemplate
			// 
			resources.ApplyResources(this.comboWeightTableTemplate, "comboWeightTableTemplate");
			this.comboWeightTableTemplate.Name = "comboWeightTableTemplate";
			this.comboWeightTableTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWeightTableTemplate.Properties.Buttons"))))});
			this.comboWeightTableTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWeightTableTemplate.EditValueChanged += new System.EventHandler(this.comboWeightTableTemplate_EditValueChanged);
			// 
			// comboSODTemplate
			// 
			resources.ApplyResources(this.comboSODTemplate, "comboSODTemplate");
			this.comboSODTemplate.Name = "comboSODTemplate";
			this.comboSODTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSODTemplate.Properties.Buttons"))))});
			this.comboSODTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSODTemplate.EditValueChanged += new System.EventHandler(this.comboSODTemplate_EditValueChanged);
			// 
			// comboRevTableTemplate
			// 
			resources.ApplyResources(this.comboRevTableTemplate, "comboRevTableTemplate");
			this.comboRevTableTemplate.Name = "comboRevTableTemplate";
			this.comboRevTableTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboRevTableTemplate.Properties.Buttons"))))});
			this.comboRevTableTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboRevTableTemplate.EditValueChanged += new System.EventHandler(this.comboRevTableTemplate_EditValueChanged);
			// 
			// labelWeightTableTemplate
			// 
			resources.ApplyResources(this.labelWeightTableTemplate, "labelWeightTableTemplate");
			this.labelWeightTableTemplate.Name = "labelWeightTableTemplate";
			// 
			// labelSODTemplate
			// 
			resources.ApplyResources(this.labelSODTemplate, "labelSODTemplate");
			this.labelSODTemplate.Name = "labelSODTemplate";
			// 
			// labelRevTableTemplate
			// 
			resources.ApplyResources(this.labelRevTableTemplate, "labelRevTableTemplate");
			this.labelRevTableTemplate.Name = "labelRevTableTemplate";
			// 
			// comboTableType
			// 
			resources.ApplyResources(this.comboTableType, "comboTableType");
			this.comboTableType.Name = "comboTableType";
			this.comboTableType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTableType.Properties.Buttons"))))});
			this.comboTableType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboTableType.Properties.Items"),
            resources.GetString("comboTableType.Properties.Items1")});
			this.comboTableType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboTableType.SelectedIndexChanged += new System.EventHandler(this.comboTableType_SelectedIndexChanged);
			this.comboTableType.EditValueChanged += new System.EventHandler(this.comboTableType_EditValueChanged);
			// 
			// labelTableType
			// 
			resources.ApplyResources(this.labelTableType, "labelTableType");
			this.labelTableType.Name = "labelTableType";
			// 
			// labelNoOfLines
			// 
			resources.ApplyResources(this.labelNoOfLines, "labelNoOfLines");
			this.labelNoOfLines.Name = "labelNoOfLines";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.checkPlaceShapeDiagramTable);
			this.groupBox1.Controls.Add(this.labelDisplayScheduleBy);
			this.groupBox1.Controls.Add(this.comboDisplayScheduleBy);
			this.groupBox1.Controls.Add(this.comboShapeTableType);
			this.groupBox1.Controls.Add(this.labelShapeTableType);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkPlaceWeightSummaryTable);
			this.groupBox2.Controls.Add(this.checkPlaceWeightTableByCustomSort);
			this.groupBox2.Controls.Add(this.comboWeightListStatus);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// checkPlaceWeightSummaryTable
			// 
			resources.ApplyResources(this.checkPlaceWeightSummaryTable, "checkPlaceWeightSummaryTable");
			this.checkPlaceWeightSummaryTable.Name = "checkPlaceWeightSummaryTable";
			this.checkPlaceWeightSummaryTable.Properties.Caption = resources.GetString("checkPlaceWeightSummaryTable.Properties.Caption");
			this.checkPlaceWeightSummaryTable.CheckedChanged += new System.EventHandler(this.checkPlaceWeightSummaryTable_CheckedChanged);
			this.checkPlaceWeightSummaryTable.EditValueChanged += new System.EventHandler(this.checkPlaceWeightSummaryTable_EditValueChanged);
			// 
			// checkPlaceWeightTableByCustomSort
			// 
			resources.ApplyResources(this.checkPlaceWeightTableByCustomSort, "checkPlaceWeightTableByCustomSort");
			this.checkPlaceWeightTableByCustomSort.Name = "checkPlaceWeightTableByCustomSort";
			this.checkPlaceWeightTableByCustomSort.Properties.Caption = resources.GetString("checkPlaceWeightTableByCustomSort.Properties.Caption");
			this.checkPlaceWeightTableByCustomSort.EditValueChanged += new System.EventHandler(this.checkPlaceWeightTableByCustomSort_EditValueChanged);
			// 
			// comboWeightListStatus
			// 
			resources.ApplyResources(this.comboWeightListStatus, "comboWeightListStatus");
			this.comboWeightListStatus.Name = "comboWeightListStatus";
			this.comboWeightListStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWeightListStatus.Properties.Buttons"))))});
			this.comboWeightListStatus.Properties.Items.AddRange(new object[] {
            resources.GetString("comboWeightListStatus.Properties.Items"),
            resources.GetString("comboWeightListStatus.Properties.Items1"),
            resources.GetString("comboWeightListStatus.Properties.Items2")});
			this.comboWeightListStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWeightListStatus.SelectedIndexChanged += new System.EventHandler(this.comboWeightListStatus_SelectedIndexChanged);
			// 
			// checkPlaceShapeDiagramTable
			// 
			resources.ApplyResources(this.checkPlaceShapeDiagramTable, "checkPlaceShapeDiagramTable");
			this.checkPlaceShapeDiagramTable.Name = "checkPlaceShapeDiagramTable";
			this.checkPlaceShapeDiagramTable.Properties.Caption = resources.GetString("checkPlaceShapeDiagramTable.Properties.Caption");
			this.checkPlaceShapeDiagramTable.EditValueChanged += new System.EventHandler(this.checkPlaceShapeDiagramTable_EditValueChanged);
			// 
			// comboShapeTableType
			// 
			resources.ApplyResources(this.comboShapeTableType, "comboShapeTableType");
			this.comboShapeTableType.Name = "comboShapeTableType";
			this.comboShapeTableType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboShapeTableType.Properties.Buttons"))))});
			this.comboShapeTableType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboShapeTableType.Properties.Items"),
            resources.GetString("comboShapeTableType.Properties.Items1"),
            resources.GetString("comboShapeTableType.Properties.Items2"),
            resources.GetString("comboShapeTableType.Properties.Items3")});
			this.comboShapeTableType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboShapeTableType.EditValueChanged += new System.EventHandler(this.comboShapeTableType_EditValueChanged);
			// 
			// labelShapeTableType
			// 
			resources.ApplyResources(this.labelShapeTableType, "labelShapeTableType");
			this.labelShapeTableType.Name = "labelShapeTableType";
			// 
			// IssueRevisionTab
			// 
			this.IssueRevisionTab.Controls.Add(this.groupBoxTrackChanges);
			this.IssueRevisionTab.Controls.Add(this.groupBoxCustomSettings);
			this.IssueRevisionTab.Controls.Add(this.groupBoxIssueRevision);
			resources.ApplyResources(this.IssueRevisionTab, "IssueRevisionTab");
			this.IssueRevisionTab.Name = "IssueRevisionTab";
			// 
			// groupBoxCustomSettings
			// 
			this.groupBoxCustomSettings.Controls.Add(this.checkShowFirstIssuedRevisionMark);
			this.groupBoxCustomSettings.Controls.Add(this.checkAlwaysIssueSchedule);
			this.groupBoxCustomSettings.Controls.Add(this.comboLockIssuedPages);
			this.groupBoxCustomSettings.Controls.Add(this.labelLockIssuedPages);
			this.groupBoxCustomSettings.Controls.Add(this.comboSchHeaderRevMark);
			this.groupBoxCustomSettings.Controls.Add(this.comboBoxEdit_ShowRevMarks);
			this.groupBoxCustomSettings.Controls.Add(this.comboShowRevHistory);
			this.groupBoxCustomSettings.Controls.Add(this.labelSchHeaderRevMark);
			this.groupBoxCustomSettings.Controls.Add(this.label_RevMarks);
			this.groupBoxCustomSettings.Controls.Add(this.label1);
			this.groupBoxCustomSettings.Controls.Add(this.checkLockIssuedPages);
			resources.ApplyResources(this.groupBoxCustomSettings, "groupBoxCustomSettings");
			this.groupBoxCustomSettings.Name = "groupBoxCustomSettings";
			this.groupBoxCustomSettings.TabStop = false;
			// 
			// checkShowFirstIssuedRevisionMark
			// 
			resources.ApplyResources(this.checkShowFirstIssuedRevisionMark, "checkShowFirstIssuedRevisionMark");
			this.checkShowFirstIssuedRevisionMark.Name = "checkShowFirstIssuedRevisionMark";
			this.checkShowFirstIssuedRevisionMark.UseVisualStyleBackColor = true;
			this.checkShowFirstIssuedRevisionMark.CheckedChanged += new System.EventHandler(this.checkShowFirstIssuedRevisionMark_CheckedChanged);
			// 
			// checkAlwaysIssueSchedule
			// 
			this.checkAlwaysIssueSchedule.Checked = true;
			this.checkAlwaysIssueSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.checkAlwaysIssueSchedule, "checkAlwaysIssueSchedule");
			this.checkAlwaysIssueSchedule.Name = "checkAlwaysIssueSchedule";
			this.checkAlwaysIssueSchedule.CheckedChanged += new System.EventHandler(this.checkAlwaysIssueSchedule_CheckedChanged);
			// 
			// comboLockIssuedPages
			// 
			resources.ApplyResources(this.comboLockIssuedPages, "comboLockIssuedPages");
			this.comboLockIssuedPages.Name = "comboLockIssuedPages";
			this.comboLockIssuedPages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLockIssuedPages.Properties.Buttons"))))});
			this.comboLockIssuedPages.Properties.Items.AddRange(new object[] {
            resources.GetString("comboLockIssuedPages.Properties.Items"),
            resources.GetString("comboLockIssuedPages.Properties.Items1"),
            resources.GetString("comboLockIssuedPages.Properties.Items2")});
			this.comboLockIssuedPages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboLockIssuedPages.EditValueChanged += new System.EventHandler(this.comboLockIssuedPages_EditValueChanged);
			// 
			// labelLockIssuedPages
			// 
			resources.ApplyResources(this.labelLockIssuedPages, "labelLockIssuedPages");
			this.labelLockIssuedPages.Name = "labelLockIssuedPages";
			// 
			// comboSchHeaderRevMark
			// 
			resources.ApplyResources(this.comboSchHeaderRevMark, "comboSchHeaderRevMark");
			this.comboSchHeaderRevMark.Name = "comboSchHeaderRevMark";
			this.comboSchHeaderRevMark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSchHeaderRevMark.Properties.Buttons"))))});
			this.comboSchHeaderRevMark.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSchHeaderRevMark.Properties.Items"),
            resources.GetString("comboSchHeaderRevMark.Properties.Items1")});
			this.comboSchHeaderRevMark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSchHeaderRevMark.EditValueChanged += new System.EventHandler(this.comboSchHeaderRevMark_EditValueChanged);
			// 
			// comboBoxEdit_ShowRevMarks
			// 
			resources.ApplyResources(this.comboBoxEdit_ShowRevMarks, "comboBoxEdit_ShowRevMarks");
			this.comboBoxEdit_ShowRevMarks.Name = "comboBoxEdit_ShowRevMarks";
			this.comboBoxEdit_ShowRevMarks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ShowRevMarks.Properties.Buttons"))))});
			this.comboBoxEdit_ShowRevMarks.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_ShowRevMarks.Properties.Items"),
            resources.GetString("comboBoxEdit_ShowRevMarks.Properties.Items1")});
			this.comboBoxEdit_ShowRevMarks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_ShowRevMarks.EditValueChanged += new System.EventHandler(this.comboBoxEdit_ShowRevMarks_EditValueChanged);
			// 
			// comboShowRevHistory
			// 
			resources.ApplyResources(this.comboShowRevHistory, "comboShowRevHistory");
			this.comboShowRevHistory.Name = "comboShowRevHistory";
			this.comboShowRevHistory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboShowRevHistory.Properties.Buttons"))))});
			this.comboShowRevHistory.Properties.Items.AddRange(new object[] {
            resources.GetString("comboShowRevHistory.Properties.Items"),
            resources.GetString("comboShowRevHistory.Properties.Items1")});
			this.comboShowRevHistory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboShowRevHistory.EditValueChanged += new System.EventHandler(this.comboShowRevHistory_EditValueChanged);
			// 
			// labelSchHeaderRevMark
			// 
			resources.ApplyResources(this.labelSchHeaderRevMark, "labelSchHeaderRevMark");
			this.labelSchHeaderRevMark.Name = "labelSchHeaderRevMark";
			// 
			// label_RevMarks
			// 
			resources.ApplyResources(this.label_RevMarks, "label_RevMarks");
			this.label_RevMarks.Name = "label_RevMarks";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// checkLockIssuedPages
			// 
			resources.ApplyResources(this.checkLockIssuedPages, "checkLockIssuedPages");
			this.checkLockIssuedPages.Name = "checkLockIssuedPages";
			this.checkLockIssuedPages.CheckedChanged += new System.EventHandler(this.checkLockIssuedPages_CheckedChanged);
			// 
			// LocalisationTab
			// 
			this.LocalisationTab.Controls.Add(this.comboLanguage);
			this.LocalisationTab.Controls.Add(this.groupBoxDimDisplay);
			this.LocalisationTab.Controls.Add(this.groupBoxAdvancedUnits);
			this.LocalisationTab.Controls.Add(this.groupBoxUnits);
			this.LocalisationTab.Controls.Add(this.labelLanguage);
			resources.ApplyResources(this.LocalisationTab, "LocalisationTab");
			this.LocalisationTab.Name = "LocalisationTab";
			// 
			// comboLanguage
			// 
			resources.ApplyResources(this.comboLanguage, "comboLanguage");
			this.comboLanguage.Name = "comboLanguage";
			this.comboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLanguage.Properties.Buttons"))))});
			this.comboLanguage.Properties.Items.AddRange(new object[] {
            resources.GetString("comboLanguage.Properties.Items"),
            resources.GetString("comboLanguage.Properties.Items1")});
			this.comboLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboLanguage.EditValueChanged += new System.EventHandler(this.comboLanguage_EditValueChanged);
			// 
			// groupBoxAdvancedUnits
			// 
			this.groupBoxAdvancedUnits.Controls.Add(this.textTotalWeightPrecision);
			this.groupBoxAdvancedUnits.Controls.Add(this.textWeightPrecision);
			this.groupBoxAdvancedUnits.Controls.Add(this.textTotalLengthPrecision);
			this.groupBoxAdvancedUnits.Controls.Add(this.textLengthPrecision);
			this.groupBoxAdvancedUnits.Controls.Add(this.comboTotalWtUnits);
			this.groupBoxAdvancedUnits.Controls.Add(this.comboWtUnits);
			this.groupBoxAdvancedUnits.Controls.Add(this.comboTotalLengthUnits);
			this.groupBoxAdvancedUnits.Controls.Add(this.comboLengthUnits);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelTotalWeight);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelWeight);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelTotalLength);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelLength);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelPrecision);
			this.groupBoxAdvancedUnits.Controls.Add(this.labelUnits);
			resources.ApplyResources(this.groupBoxAdvancedUnits, "groupBoxAdvancedUnits");
			this.groupBoxAdvancedUnits.Name = "groupBoxAdvancedUnits";
			this.groupBoxAdvancedUnits.TabStop = false;
			// 
			// textTotalWeightPrecision
			// 
			resources.ApplyResources(this.textTotalWeightPrecision, "textTotalWeightPrecision");
			this.textTotalWeightPrecision.Name = "textTotalWeightPrecision";
			this.textTotalWeightPrecision.EditValueChanged += new System.EventHandler(this.textTotalWeightPrecision_EditValueChanged);
			// 
			// textWeightPrecision
			// 
			resources.ApplyResources(this.textWeightPrecision, "textWeightPrecision");
			this.textWeightPrecision.Name = "textWeightPrecision";
			this.textWeightPrecision.EditValueChanged += new System.EventHandler(this.textWeightPrecision_EditValueChanged);
			// 
			// textTotalLengthPrecision
			// 
			resources.ApplyResources(this.textTotalLengthPrecision, "textTotalLengthPrecision");
			this.textTotalLengthPrecision.Name = "textTotalLengthPrecision";
			this.textTotalLengthPrecision.EditValueChanged += new System.EventHandler(this.textTotalLengthPrecision_EditValueChanged);
			// 
			// textLengthPrecision
			// 
			resources.ApplyResources(this.textLengthPrecision, "textLengthPrecision");
			this.textLengthPrecision.Name = "textLengthPrecision";
			this.textLengthPrecision.EditValueChanged += new System.EventHandler(this.textLengthPrecision_EditValueChanged);
			// 
			// comboTotalWtUnits
			// 
			resources.ApplyResources(this.comboTotalWtUnits, "comboTotalWtUnits");
			this.comboTotalWtUnits.Name = "comboTotalWtUnits";
			this.comboTotalWtUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTotalWtUnits.Properties.Buttons"))))});
			this.comboTotalWtUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboTotalWtUnits.Properties.Items"),
            resources.GetString("comboTotalWtUnits.Properties.Items1")});
			this.comboTotalWtUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboTotalWtUnits.SelectedIndexChanged += new System.EventHandler(this.comboTotalWtUnits_SelectedIndexChanged);
			this.comboTotalWtUnits.EditValueChanged += new System.EventHandler(this.comboTotalWtUnits_EditValueChanged);
			// 
			// labelTotalWeight
			// 
			resources.ApplyResources(this.labelTotalWeight, "labelTotalWeight");
			this.labelTotalWeight.Name = "labelTotalWeight";
			// 
			// labelWeight
			// 
			resources.ApplyResources(this.labelWeight, "labelWeight");
			this.labelWeight.Name = "labelWeight";
			// 
			// labelTotalLength
			// 
			resources.ApplyResources(this.labelTotalLength, "labelTotalLength");
			this.labelTotalLength.Name = "labelTotalLength";
			// 
			// labelLength
			// 
			resources.ApplyResources(this.labelLength, "labelLength");
			this.labelLength.Name = "labelLength";
			// 
			// labelPrecision
			// 
			resources.ApplyResources(this.labelPrecision, "labelPrecision");
			this.labelPrecision.Name = "labelPrecision";
			// 
			// labelUnits
			// 
			resources.ApplyResources(this.labelUnits, "labelUnits");
			this.labelUnits.Name = "labelUnits";
			// 
			// groupBoxUnits
			// 
			this.groupBoxUnits.Controls.Add(this.comboWeightUnits);
			this.groupBoxUnits.Controls.Add(this.comboDimensionUnits);
			this.groupBoxUnits.Controls.Add(this.comboBarsizeUnits);
			this.groupBoxUnits.Controls.Add(this.labelWeightUnits);
			this.groupBoxUnits.Controls.Add(this.labelDimensionUnits);
			this.groupBoxUnits.Controls.Add(this.labelBarsizeUnits);
			resources.ApplyResources(this.groupBoxUnits, "groupBoxUnits");
			this.groupBoxUnits.Name = "groupBoxUnits";
			this.groupBoxUnits.TabStop = false;
			// 
			// comboWeightUnits
			// 
			resources.ApplyResources(this.comboWeightUnits, "comboWeightUnits");
			this.comboWeightUnits.Name = "comboWeightUnits";
			this.comboWeightUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWeightUnits.Properties.Buttons"))))});
			this.comboWeightUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboWeightUnits.Properties.Items"),
            resources.GetString("comboWeightUnits.Properties.Items1")});
			this.comboWeightUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWeightUnits.SelectedIndexChanged += new System.EventHandler(this.comboWeightUnits_SelectedIndexChanged);
			this.comboWeightUnits.EditValueChanged += new System.EventHandler(this.comboWeightUnits_EditValueChanged);
			// 
			// comboDimensionUnits
			// 
			resources.ApplyResources(this.comboDimensionUnits, "comboDimensionUnits");
			this.comboDimensionUnits.Name = "comboDimensionUnits";
			this.comboDimensionUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboDimensionUnits.Properties.Buttons"))))});
			this.comboDimensionUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboDimensionUnits.Properties.Items"),
            resources.GetString("comboDimensionUnits.Properties.Items1")});
			this.comboDimensionUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboDimensionUnits.SelectedIndexChanged += new System.EventHandler(this.comboDimensionUnits_SelectedIndexChanged);
			this.comboDimensionUnits.EditValueChanged += new System.EventHandler(this.comboDimensionUnits_EditValueChanged);
			// 
			// comboBarsizeUnits
			// 
			resources.ApplyResources(this.comboBarsizeUnits, "comboBarsizeUnits");
			this.comboBarsizeUnits.Name = "comboBarsizeUnits";
			this.comboBarsizeUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBarsizeUnits.Properties.Buttons"))))});
			this.comboBarsizeUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBarsizeUnits.Properties.Items"),
            resources.GetString("comboBarsizeUnits.Properties.Items1"),
            resources.GetString("comboBarsizeUnits.Properties.Items2")});
			this.comboBarsizeUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBarsizeUnits.EditValueChanged += new System.EventHandler(this.comboBarsizeUnits_EditValueChanged);
			// 
			// labelWeightUnits
			// 
			resources.ApplyResources(this.labelWeightUnits, "labelWeightUnits");
			this.labelWeightUnits.Name = "labelWeightUnits";
			// 
			// labelDimensionUnits
			// 
			resources.ApplyResources(this.labelDimensionUnits, "labelDimensionUnits");
			this.labelDimensionUnits.Name = "labelDimensionUnits";
			// 
			// labelLanguage
			// 
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			this.labelLanguage.Name = "labelLanguage";
			// 
			// ReleaseOrderTab
			// 
			this.ReleaseOrderTab.Controls.Add(this.groupStockBarOptimizer);
			this.ReleaseOrderTab.Controls.Add(this.groupBox_ProdSystem);
			resources.ApplyResources(this.ReleaseOrderTab, "ReleaseOrderTab");
			this.ReleaseOrderTab.Name = "ReleaseOrderTab";
			// 
			// groupStockBarOptimizer
			// 
			this.groupStockBarOptimizer.Controls.Add(this.buttonOffcutFileName);
			this.groupStockBarOptimizer.Controls.Add(this.textOffcutFileName);
			this.groupStockBarOptimizer.Controls.Add(this.labelControl1);
			resources.ApplyResources(this.groupStockBarOptimizer, "groupStockBarOptimizer");
			this.groupStockBarOptimizer.Name = "groupStockBarOptimizer";
			this.groupStockBarOptimizer.TabStop = false;
			// 
			// buttonOffcutFileName
			// 
			resources.ApplyResources(this.buttonOffcutFileName, "buttonOffcutFileName");
			this.buttonOffcutFileName.Name = "buttonOffcutFileName";
			this.buttonOffcutFileName.Click += new System.EventHandler(this.buttonOffcutFileName_Click);
			// 
			// textOffcutFileName
			// 
			resources.ApplyResources(this.textOffcutFileName, "textOffcutFileName");
			this.textOffcutFileName.Name = "textOffcutFileName";
			this.textOffcutFileName.EditValueChanged += new System.EventHandler(this.textOffcutFileName_EditValueChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// groupBox_ProdSystem
			// 
			this.groupBox_ProdSystem.Controls.Add(this.labelReleaseColour);
			this.groupBox_ProdSystem.Controls.Add(this.comboLabelColourOptions);
			this.groupBox_ProdSystem.Controls.Add(this.buttonRelRegFilePath);
			this.groupBox_ProdSystem.Controls.Add(this.textReleaseRegisterFileName);
			this.groupBox_ProdSystem.Controls.Add(this.lblRelRegisterPath);
			this.groupBox_ProdSystem.Controls.Add(this.chkReleaseRegisterFile);
			this.groupBox_ProdSystem.Controls.Add(this.buttonReleaseBrowse);
			this.groupBox_ProdSystem.Controls.Add(this.textReleaseFileName);
			this.groupBox_ProdSystem.Controls.Add(this.labelReleaseFilename);
			this.groupBox_ProdSystem.Controls.Add(this.checkEnableReleasesFeature);
			this.groupBox_ProdSystem.Controls.Add(this.checkReleaseStatusFile);
			this.groupBox_ProdSystem.Controls.Add(this.btn_ConfigurePO);
			this.groupBox_ProdSystem.Controls.Add(this.btnDefBrowse);
			this.groupBox_ProdSystem.Controls.Add(this.textBoxProdOutPath);
			this.groupBox_ProdSystem.Controls.Add(this.labelProdOutPath);
			this.groupBox_ProdSystem.Controls.Add(this.labelProdOutSystem);
			this.groupBox_ProdSystem.Controls.Add(this.comboProdOutputSystem);
			resources.ApplyResources(this.groupBox_ProdSystem, "groupBox_ProdSystem");
			this.groupBox_ProdSystem.Name = "groupBox_ProdSystem";
			this.groupBox_ProdSystem.TabStop = false;
			// 
			// labelReleaseColour
			// 
			resources.ApplyResources(this.labelReleaseColour, "labelReleaseColour");
			this.labelReleaseColour.Name = "labelReleaseColour";
			// 
			// comboLabelColourOptions
			// 
			resources.ApplyResources(this.comboLabelColourOptions, "comboLabelColourOptions");
			this.comboLabelColourOptions.Name = "comboLabelColourOptions";
			this.comboLabelColourOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboLabelColourOptions.Properties.Buttons"))))});
			this.comboLabelColourOptions.Properties.DropDownRows = 10;
			this.comboLabelColourOptions.Properties.Items.AddRange(new object[] {
            resources.GetString("comboLabelColourOptions.Properties.Items"),
            resources.GetString("comboLabelColourOptions.Properties.Items1")});
			this.comboLabelColourOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboLabelColourOptions.EditValueChanged += new System.EventHandler(this.comboLabelColourOptions_EditValueChanged);
			// 
			// buttonRelRegFilePath
			// 
			resources.ApplyResources(this.buttonRelRegFilePath, "buttonRelRegFilePath");
			this.buttonRelRegFilePath.Name = "buttonRelRegFilePath";
			this.buttonRelRegFilePath.Click += new System.EventHandler(this.buttonRelRegFilePath_Click);
			// 
			// textReleaseRegisterFileName
			// 
			resources.ApplyResources(this.textReleaseRegisterFileName, "textReleaseRegisterFileName");
			this.textReleaseRegisterFileName.Name = "textReleaseRegisterFileName";
			this.textReleaseRegisterFileName.EditValueChanged += new System.EventHandler(this.textReleaseRegisterFileName_EditValueChanged);
			// 
			// lblRelRegisterPath
			// 
			resources.ApplyResources(this.lblRelRegisterPath, "lblRelRegisterPath");
			this.lblRelRegisterPath.Name = "lblRelRegisterPath";
			// 
			// chkReleaseRegisterFile
			// 
			this.chkReleaseRegisterFile.AllowDrop = true;
			resources.ApplyResources(this.chkReleaseRegisterFile, "chkReleaseRegisterFile");
			this.chkReleaseRegisterFile.Name = "chkReleaseRegisterFile";
			this.chkReleaseRegisterFile.Properties.Caption = resources.GetString("chkReleaseRegisterFile.Properties.Caption");
			this.chkReleaseRegisterFile.CheckedChanged += new System.EventHandler(this.chkReleaseRegisterFile_CheckedChanged);
			this.chkReleaseRegisterFile.EnabledChanged += new System.EventHandler(this.chkReleaseRegisterFile_EnabledChanged);
			// 
			// buttonReleaseBrowse
			// 
			resources.ApplyResources(this.buttonReleaseBrowse, "buttonReleaseBrowse");
			this.buttonReleaseBrowse.Name = "buttonReleaseBrowse";
			this.buttonReleaseBrowse.Click += new System.EventHandler(this.buttonReleaseBrowse_Click);
			// 
			// textReleaseFileName
			// 
			resources.ApplyResources(this.textReleaseFileName, "textReleaseFileName");
			this.textReleaseFileName.Name = "textReleaseFileName";
			this.textReleaseFileName.EditValueChanged += new System.EventHandler(this.textReleaseFileName_EditValueChanged);
			// 
			// labelReleaseFilename
			// 
			resources.ApplyResources(this.labelReleaseFilename, "labelReleaseFilename");
			this.labelReleaseFilename.Name = "labelReleaseFilename";
			// 
			// checkEnableReleasesFeature
			// 
			resources.ApplyResources(this.checkEnableReleasesFeature, "checkEnableReleasesFeature");
			this.checkEnableReleasesFeature.Name = "checkEnableReleasesFeature";
			this.checkEnableReleasesFeature.Properties.Caption = resources.GetString("checkEnableReleasesFeature.Properties.Caption");
			this.checkEnableReleasesFeature.CheckedChanged += new System.EventHandler(this.checkEnableReleasesFeature_CheckedChanged_1);
			// 
			// checkReleaseStatusFile
			// 
			resources.ApplyResources(this.checkReleaseStatusFile, "checkReleaseStatusFile");
			this.checkReleaseStatusFile.Name = "checkReleaseStatusFile";
			this.checkReleaseStatusFile.Properties.Caption = resources.GetString("checkReleaseStatusFile.Properties.Caption");
			this.checkReleaseStatusFile.CheckedChanged += new System.EventHandler(this.checkReleaseStatusFile_CheckedChanged);
			this.checkReleaseStatusFile.EnabledChanged += new System.EventHandler(this.checkReleaseStatusFile_EnabledChanged);
			// 
			// btn_ConfigurePO
			// 
			resources.ApplyResources(this.btn_ConfigurePO, "btn_ConfigurePO");
			this.btn_ConfigurePO.Name = "btn_ConfigurePO";
			this.btn_ConfigurePO.Click += new System.EventHandler(this.btn_ConfigurePO_Click);
			// 
			// btnDefBrowse
			// 
			resources.ApplyResources(this.btnDefBrowse, "btnDefBrowse");
			this.btnDefBrowse.Name = "btnDefBrowse";
			this.btnDefBrowse.Click += new System.EventHandler(this.btnDefBrowse_Clicked);
			// 
			// textBoxProdOutPath
			// 
			resources.ApplyResources(this.textBoxProdOutPath, "textBoxProdOutPath");
			this.textBoxProdOutPath.Name = "textBoxProdOutPath";
			this.textBoxProdOutPath.TextChanged += new System.EventHandler(this.textBoxProdOutPath_TextChanged);
			// 
			// labelProdOutPath
			// 
			resources.ApplyResources(this.labelProdOutPath, "labelProdOutPath");
			this.labelProdOutPath.Name = "labelProdOutPath";
			// 
			// comboProdOutputSystem
			// 
			resources.ApplyResources(this.comboProdOutputSystem, "comboProdOutputSystem");
			this.comboProdOutputSystem.Name = "comboProdOutputSystem";
			this.comboProdOutputSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboProdOutputSystem.Properties.Buttons"))))});
			this.comboProdOutputSystem.Properties.DropDownRows = 10;
			this.comboProdOutputSystem.Properties.Items.AddRange(new object[] {
            resources.GetString("comboProdOutputSystem.Properties.Items"),
            resources.GetString("comboProdOutputSystem.Properties.Items1"),
            resources.GetString("comboProdOutputSystem.Properties.Items2"),
            resources.GetString("comboProdOutputSystem.Properties.Items3"),
            resources.GetString("comboProdOutputSystem.Properties.Items4"),
            resources.GetString("comboProdOutputSystem.Properties.Items5"),
            resources.GetString("comboProdOutputSystem.Properties.Items6")});
			this.comboProdOutputSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboProdOutputSystem.SelectedIndexChanged += new System.EventHandler(this.comboProdOutputSystem_SelectedIndexChanged);
			this.comboProdOutputSystem.EditValueChanged += new System.EventHandler(this.comboProdOutputSystem_EditValueChanged);
			// 
			// ReportTab
			// 
			this.ReportTab.Controls.Add(this.groupBoxWeightSummary);
			this.ReportTab.Controls.Add(this.groupBoxWeightReport);
			this.ReportTab.Controls.Add(this.groupBoxExcelReport);
			this.ReportTab.Controls.Add(this.groupBoxBarScheduleReport);
			resources.ApplyResources(this.ReportTab, "ReportTab");
			this.ReportTab.Name = "ReportTab";
			// 
			// groupBoxWeightSummary
			// 
			this.groupBoxWeightSummary.Controls.Add(this.btnCustWgtSumTemplate);
			this.groupBoxWeightSummary.Controls.Add(this.labelSummaryRepTemplate);
			this.groupBoxWeightSummary.Controls.Add(this.comboSummaryRepTemplate);
			this.groupBoxWeightSummary.Controls.Add(this.btnBrowseWgtSumTemplate);
			resources.ApplyResources(this.groupBoxWeightSummary, "groupBoxWeightSummary");
			this.groupBoxWeightSummary.Name = "groupBoxWeightSummary";
			this.groupBoxWeightSummary.TabStop = false;
			// 
			// groupBoxWeightReport
			// 
			this.groupBoxWeightReport.Controls.Add(this.labelWeightRepTemplate);
			this.groupBoxWeightReport.Controls.Add(this.btnCustWgtTemplate);
			this.groupBoxWeightReport.Controls.Add(this.btnBrowseWgtTemplate);
			this.groupBoxWeightReport.Controls.Add(this.comboWeightRepTemplate);
			resources.ApplyResources(this.groupBoxWeightReport, "groupBoxWeightReport");
			this.groupBoxWeightReport.Name = "groupBoxWeightReport";
			this.groupBoxWeightReport.TabStop = false;
			// 
			// groupBoxExcelReport
			// 
			this.groupBoxExcelReport.Controls.Add(this.btnBrowseWgtSummExcelTemplate);
			this.groupBoxExcelReport.Controls.Add(this.btnBrowseWgtRotExcelTemplate);
			this.groupBoxExcelReport.Controls.Add(this.comboWgtSumExcelRptTemplate);
			this.groupBoxExcelReport.Controls.Add(this.label5);
			this.groupBoxExcelReport.Controls.Add(this.btnBrowseSchedExcelTemplate);
			this.groupBoxExcelReport.Controls.Add(this.comboWgtRptExcelRptTemplate);
			this.groupBoxExcelReport.Controls.Add(this.label4);
			this.groupBoxExcelReport.Controls.Add(this.comboSchedExcelRptTemplate);
			this.groupBoxExcelReport.Controls.Add(this.ExcelTemplatLabel);
			resources.ApplyResources(this.groupBoxExcelReport, "groupBoxExcelReport");
			this.groupBoxExcelReport.Name = "groupBoxExcelReport";
			this.groupBoxExcelReport.TabStop = false;
			// 
			// btnBrowseWgtSummExcelTemplate
			// 
			resources.ApplyResources(this.btnBrowseWgtSummExcelTemplate, "btnBrowseWgtSummExcelTemplate");
			this.btnBrowseWgtSummExcelTemplate.Name = "btnBrowseWgtSummExcelTemplate";
			this.btnBrowseWgtSummExcelTemplate.Click += new System.EventHandler(this.btnBrowseWgtSummExcelTemplate_Click);
			// 
			// btnBrowseWgtRotExcelTemplate
			// 
			resources.ApplyResources(this.btnBrowseWgtRotExcelTemplate, "btnBrowseWgtRotExcelTemplate");
			this.btnBrowseWgtRotExcelTemplate.Name = "btnBrowseWgtRotExcelTemplate";
			this.btnBrowseWgtRotExcelTemplate.Click += new System.EventHandler(this.btnBrowseWgtRotExcelTemplate_Click);
			// 
			// comboWgtSumExcelRptTemplate
			// 
			resources.ApplyResources(this.comboWgtSumExcelRptTemplate, "comboWgtSumExcelRptTemplate");
			this.comboWgtSumExcelRptTemplate.Name = "comboWgtSumExcelRptTemplate";
			this.comboWgtSumExcelRptTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWgtSumExcelRptTemplate.Properties.Buttons"))))});
			this.comboWgtSumExcelRptTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWgtSumExcelRptTemplate.EditValueChanged += new System.EventHandler(this.comboWgtSumExcelRptTemplate_EditValueChanged_1);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// btnBrowseSchedExcelTemplate
			// 
			resources.ApplyResources(this.btnBrowseSchedExcelTemplate, "btnBrowseSchedExcelTemplate");
			this.btnBrowseSchedExcelTemplate.Name = "btnBrowseSchedExcelTemplate";
			this.btnBrowseSchedExcelTemplate.Click += new System.EventHandler(this.btnBrowseExcelTemplate_Click);
			// 
			// comboWgtRptExcelRptTemplate
			// 
			resources.ApplyResources(this.comboWgtRptExcelRptTemplate, "comboWgtRptExcelRptTemplate");
			this.comboWgtRptExcelRptTemplate.Name = "comboWgtRptExcelRptTemplate";
			this.comboWgtRptExcelRptTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboWgtRptExcelRptTemplate.Properties.Buttons"))))});
			this.comboWgtRptExcelRptTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboWgtRptExcelRptTemplate.EditValueChanged += new System.EventHandler(this.comboWgtRptExcelRptTemplate_EditValueChanged_1);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// comboSchedExcelRptTemplate
			// 
			resources.ApplyResources(this.comboSchedExcelRptTemplate, "comboSchedExcelRptTemplate");
			this.comboSchedExcelRptTemplate.Name = "comboSchedExcelRptTemplate";
			this.comboSchedExcelRptTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSchedExcelRptTemplate.Properties.Buttons"))))});
			this.comboSchedExcelRptTemplate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSchedExcelRptTemplate.EditValueChanged += new System.EventHandler(this.comboExcelRptTemplate_EditValueChanged);
			// 
			// ExcelTemplatLabel
			// 
			resources.ApplyResources(this.ExcelTemplatLabel, "ExcelTemplatLabel");
			this.ExcelTemplatLabel.Name = "ExcelTemplatLabel";
			// 
			// tabEstimate
			// 
			this.tabEstimate.BackColor = System.Drawing.SystemColors.Control;
			this.tabEstimate.Controls.Add(this.groupBidStructure);
			this.tabEstimate.Controls.Add(this.groupBidItem);
			resources.ApplyResources(this.tabEstimate, "tabEstimate");
			this.tabEstimate.Name = "tabEstimate";
			// 
			// groupBidStructure
			// 
			this.groupBidStructure.Controls.Add(this.checkReportBarsWithUnavailableBidStructure);
			this.groupBidStructure.Controls.Add(this.buttonBidStructureLocation);
			this.groupBidStructure.Controls.Add(this.textBidStructureLocation);
			this.groupBidStructure.Controls.Add(this.labelBidStructureLocation);
			this.groupBidStructure.Controls.Add(this.checkImportBidStructure);
			this.groupBidStructure.Controls.Add(this.checkInsistBidStructure);
			this.groupBidStructure.Controls.Add(this.checkEnableBidStructure);
			resources.ApplyResources(this.groupBidStructure, "groupBidStructure");
			this.groupBidStructure.Name = "groupBidStructure";
			this.groupBidStructure.TabStop = false;
			// 
			// checkReportBarsWithUnavailableBidStructure
			// 
			resources.ApplyResources(this.checkReportBarsWithUnavailableBidStructure, "checkReportBarsWithUnavailableBidStructure");
			this.checkReportBarsWithUnavailableBidStructure.Name = "checkReportBarsWithUnavailableBidStructure";
			this.checkReportBarsWithUnavailableBidStructure.Properties.Appearance.Options.UseTextOptions = true;
			this.checkReportBarsWithUnavailableBidStructure.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.checkReportBarsWithUnavailableBidStructure.Properties.AutoHeight = ((bool)(resources.GetObject("checkReportBarsWithUnavailableBidStructure.Properties.AutoHeight")));
			this.checkReportBarsWithUnavailableBidStructure.Properties.Caption = resources.GetString("checkReportBarsWithUnavailableBidStructure.Properties.Caption");
			this.checkReportBarsWithUnavailableBidStructure.CheckedChanged += new System.EventHandler(this.checkReportBarsWithUnavailableBidStructure_CheckedChanged);
			// 
			// buttonBidStructureLocation
			// 
			resources.ApplyResources(this.buttonBidStructureLocation, "buttonBidStructureLocation");
			this.buttonBidStructureLocation.Name = "buttonBidStructureLocation";
			this.buttonBidStructureLocation.Click += new System.EventHandler(this.buttonBidStructureLocation_Click);
			// 
			// textBidStructureLocation
			// 
			resources.ApplyResources(this.textBidStructureLocation, "textBidStructureLocation");
			this.textBidStructureLocation.Name = "textBidStructureLocation";
			this.textBidStructureLocation.EditValueChanged += new System.EventHandler(this.textBidStructureLocation_EditValueChanged);
			// 
			// labelBidStructureLocation
			// 
			resources.ApplyResources(this.labelBidStructureLocation, "labelBidStructureLocation");
			this.labelBidStructureLocation.Name = "labelBidStructureLocation";
			// 
			// checkImportBidStructure
			// 
			resources.ApplyResources(this.checkImportBidStructure, "checkImportBidStructure");
			this.checkImportBidStructure.Name = "checkImportBidStructure";
			this.checkImportBidStructure.Properties.Caption = resources.GetString("checkImportBidStructure.Properties.Caption");
			this.checkImportBidStructure.CheckedChanged += new System.EventHandler(this.checkImportBidStructure_CheckedChanged);
			// 
			// checkInsistBidStructure
			// 
			resources.ApplyResources(this.checkInsistBidStructure, "checkInsistBidStructure");
			this.checkInsistBidStructure.Name = "checkInsistBidStructure";
			this.checkInsistBidStructure.Properties.Caption = resources.GetString("checkInsistBidStructure.Properties.Caption");
			this.checkInsistBidStructure.CheckedChanged += new System.EventHandler(this.checkInsistBidStructure_CheckedChanged);
			// 
			// checkEnableBidStructure
			// 
			resources.ApplyResources(this.checkEnableBidStructure, "checkEnableBidStructure");
			this.checkEnableBidStructure.Name = "checkEnableBidStructure";
			this.checkEnableBidStructure.Properties.Caption = resources.GetString("checkEnableBidStructure.Properties.Caption");
			this.checkEnableBidStructure.CheckedChanged += new System.EventHandler(this.checkEnableBidStructure_CheckedChanged);
			// 
			// groupBidItem
			// 
			this.groupBidItem.Controls.Add(this.checkReportBarsWithUnavailableBidItem);
			this.groupBidItem.Controls.Add(this.buttonBidItemLocation);
			this.groupBidItem.Controls.Add(this.textBidItemLocation);
			this.groupBidItem.Controls.Add(this.labelBidItemLocation);
			this.groupBidItem.Controls.Add(this.checkImportBidItem);
			this.groupBidItem.Controls.Add(this.checkInsistBidItem);
			this.groupBidItem.Controls.Add(this.checkEnableBidItem);
			resources.ApplyResources(this.groupBidItem, "groupBidItem");
			this.groupBidItem.Name = "groupBidItem";
			this.groupBidItem.TabStop = false;
			// 
			// checkReportBarsWithUnavailableBidItem
			// 
			resources.ApplyResources(this.checkReportBarsWithUnavailableBidItem, "checkReportBarsWithUnavailableBidItem");
			this.checkReportBarsWithUnavailableBidItem.Name = "checkReportBarsWithUnavailableBidItem";
			this.checkReportBarsWithUnavailableBidItem.Properties.Appearance.Options.UseTextOptions = true;
			this.checkReportBarsWithUnavailableBidItem.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.checkReportBarsWithUnavailableBidItem.Properties.AutoHeight = ((bool)(resources.GetObject("checkReportBarsWithUnavailableBidItem.Properties.AutoHeight")));
			this.checkReportBarsWithUnavailableBidItem.Properties.Caption = resources.GetString("checkReportBarsWithUnavailableBidItem.Properties.Caption");
			this.checkReportBarsWithUnavailableBidItem.CheckedChanged += new System.EventHandler(this.checkReportBarsWithUnavailableBidItem_CheckedChanged);
			// 
			// buttonBidItemLocation
			// 
			resources.ApplyResources(this.buttonBidItemLocation, "buttonBidItemLocation");
			this.buttonBidItemLocation.Name = "buttonBidItemLocation";
			this.buttonBidItemLocation.Click += new System.EventHandler(this.buttonBidItemLocation_Click);
			// 
			// textBidItemLocation
			// 
			resources.ApplyResources(this.textBidItemLocation, "textBidItemLocation");
			this.textBidItemLocation.Name = "textBidItemLocation";
			this.textBidItemLocation.EditValueChanged += new System.EventHandler(this.textBidItemLoaction_EditValueChanged);
			// 
			// labelBidItemLocation
			// 
			resources.ApplyResources(this.labelBidItemLocation, "labelBidItemLocation");
			this.labelBidItemLocation.Name = "labelBidItemLocation";
			// 
			// checkImportBidItem
			// 
			resources.ApplyResources(this.checkImportBidItem, "checkImportBidItem");
			this.checkImportBidItem.Name = "checkImportBidItem";
			this.checkImportBidItem.Properties.Caption = resources.GetString("checkImportBidItem.Properties.Caption");
			this.checkImportBidItem.CheckedChanged += new System.EventHandler(this.checkImportBidItems_CheckedChanged);
			// 
			// checkInsistBidItem
			// 
			resources.ApplyResources(this.checkInsistBidItem, "checkInsistBidItem");
			this.checkInsistBidItem.Name = "checkInsistBidItem";
			this.checkInsistBidItem.Properties.Caption = resources.GetString("checkInsistBidItem.Properties.Caption");
			this.checkInsistBidItem.CheckedChanged += new System.EventHandler(this.checkInsistBidItem_CheckedChanged);
			// 
			// checkEnableBidItem
			// 
			resources.ApplyResources(this.checkEnableBidItem, "checkEnableBidItem");
			this.checkEnableBidItem.Name = "checkEnableBidItem";
			this.checkEnableBidItem.Properties.Caption = resources.GetString("checkEnableBidItem.Properties.Caption");
			this.checkEnableBidItem.CheckedChanged += new System.EventHandler(this.checkEnableBidItem_CheckedChanged);
			// 
			// checkUseRounding
			// 
			resources.ApplyResources(this.checkUseRounding, "checkUseRounding");
			this.checkUseRounding.Name = "checkUseRounding";
			this.checkUseRounding.Properties.Caption = resources.GetString("checkUseRounding.Properties.Caption");
			// 
			// btnConfigHelp
			// 
			this.btnConfigHelp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigHelp.ImageOptions.Image")));
			resources.ApplyResources(this.btnConfigHelp, "btnConfigHelp");
			this.btnConfigHelp.Name = "btnConfigHelp";
			this.btnConfigHelp.Click += new System.EventHandler(this.btnConfigHelp_Clicked);
			// 
			// btnConfigCancel
			// 
			this.btnConfigCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnConfigCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigCancel.ImageOptions.Image")));
			resources.ApplyResources(this.btnConfigCancel, "btnConfigCancel");
			this.btnConfigCancel.Name = "btnConfigCancel";
			this.btnConfigCancel.Click += new System.EventHandler(this.btnConfigCancel_Clicked);
			// 
			// btnConfigOK
			// 
			resources.ApplyResources(this.btnConfigOK, "btnConfigOK");
			this.btnConfigOK.Name = "btnConfigOK";
			this.btnConfigOK.Click += new System.EventHandler(this.btnConfigOK_Clicked);
			// 
			// btn_ConfigSaveAs
			// 
			resources.ApplyResources(this.btn_ConfigSaveAs, "btn_ConfigSaveAs");
			this.btn_ConfigSaveAs.Name = "btn_ConfigSaveAs";
			this.btn_ConfigSaveAs.Click += new System.EventHandler(this.btn_ConfigSaveAs_Clicked);
			// 
			// btnConfigSetAsDefault
			// 
			resources.ApplyResources(this.btnConfigSetAsDefault, "btnConfigSetAsDefault");
			this.btnConfigSetAsDefault.Name = "btnConfigSetAsDefault";
			this.btnConfigSetAsDefault.Click += new System.EventHandler(this.btnConfigSetAsDefault_Click);
			// 
			// DisplayError
			// 
			this.DisplayError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.DisplayError.ContainerControl = this;
			this.DisplayError.DataMember = "";
			// 
			// dxErrorProviderOffcutFileName
			// 
			this.dxErrorProviderOffcutFileName.ContainerControl = this;
			// 
			// RevisionDataSet
			// 
			this.RevisionDataSet.DataSetName = "RevisionDataSet";
			this.RevisionDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.RevisionDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.RevisionMarkTable,
            this.IssueTypeTable});
			// 
			// ConfigurationDialog
			// 
			this.AcceptButton = this.btnConfigOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnConfigCancel;
			this.Controls.Add(this.btnConfigSetAsDefault);
			this.Controls.Add(this.btnConfigHelp);
			this.Controls.Add(this.btnConfigCancel);
			this.Controls.Add(this.btnConfigOK);
			this.Controls.Add(this.configTabControl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.checkUseRounding);
			this.Controls.Add(this.btn_ConfigSaveAs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigurationDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationDialog_FormClosing);
			this.Load += new System.EventHandler(this.ConfigurationDialog_Load);
			this.panel1.ResumeLayout(false);
			this.groupBoxDetailing.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkDefineReleases.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDefineMembers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboLengthUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTotalLengthUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWtUnits.Properties)).EndInit();
			this.groupBoxIssueRevision.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textRevCloudEndWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textRevCloudStartWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchedRevSystem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlRevisionLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RevisionMarkTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRevisionLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextRevisionMark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlIssueTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IssueTypeTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextIssueType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryRevisionCloudLayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryRevisoinCalloutLayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDisplayScheduleBy.Properties)).EndInit();
			this.groupBoxBarScheduleReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSchedRepTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSummaryRepTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightRepTemplate.Properties)).EndInit();
			this.groupBoxDimDisplay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkRemoveLeadingZero.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseDash.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseFraction.Properties)).EndInit();
			this.groupBoxTrackChanges.ResumeLayout(false);
			this.groupBoxTrackChanges.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textRevisionCloudOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboStrikeoutFormat.Properties)).EndInit();
			this.configTabControl.ResumeLayout(false);
			this.GeneralTab.ResumeLayout(false);
			this.groupBoxManagement.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboManagementSystemFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textManagementFileLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioManagementSystemFileLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboManagementSystem.Properties)).EndInit();
			this.groupBoxElectronicData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboElectronicFileFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkOutputElectronicData.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textElectronicFileFixedLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioElectronicFileLocation.Properties)).EndInit();
			this.ScheduleTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textNoOfLines.Properties)).EndInit();
			this.groupBoxSOD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayBarMarkForCoupledStraightBars.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayBarMark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkShowDimensionedSketches.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeCoupledStraightBars.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkDisplayLegDimensions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeLinearTaperedRangeBars.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeStraightBars.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIncludeBlankLines.Properties)).EndInit();
			this.groupBoxTemplate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboTextListTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTemplateFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightTableTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSODTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboRevTableTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTableType.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceWeightSummaryTable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceWeightTableByCustomSort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWeightListStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkPlaceShapeDiagramTable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShapeTableType.Properties)).EndInit();
			this.IssueRevisionTab.ResumeLayout(false);
			this.groupBoxCustomSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboLockIssuedPages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchHeaderRevMark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ShowRevMarks.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboShowRevHistory.Properties)).EndInit();
			this.LocalisationTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboLanguage.Properties)).EndInit();
			this.groupBoxAdvancedUnits.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textTotalWeightPrecision.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textWeightPrecision.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textTotalLengthPrecision.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textLengthPrecision.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboTotalWtUnits.Properties)).EndInit();
			this.groupBoxUnits.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboWeightUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDimensionUnits.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBarsizeUnits.Properties)).EndInit();
			this.ReleaseOrderTab.ResumeLayout(false);
			this.groupStockBarOptimizer.ResumeLayout(false);
			this.groupStockBarOptimizer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textOffcutFileName.Properties)).EndInit();
			this.groupBox_ProdSystem.ResumeLayout(false);
			this.groupBox_ProdSystem.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboLabelColourOptions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textReleaseRegisterFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReleaseRegisterFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textReleaseFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableReleasesFeature.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReleaseStatusFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProdOutputSystem.Properties)).EndInit();
			this.ReportTab.ResumeLayout(false);
			this.groupBoxWeightSummary.ResumeLayout(false);
			this.groupBoxWeightReport.ResumeLayout(false);
			this.groupBoxExcelReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboWgtSumExcelRptTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboWgtRptExcelRptTemplate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSchedExcelRptTemplate.Properties)).EndInit();
			this.tabEstimate.ResumeLayout(false);
			this.groupBidStructure.ResumeLayout(false);
			this.groupBidStructure.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReportBarsWithUnavailableBidStructure.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBidStructureLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImportBidStructure.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkInsistBidStructure.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableBidStructure.Properties)).EndInit();
			this.groupBidItem.ResumeLayout(false);
			this.groupBidItem.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkReportBarsWithUnavailableBidItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBidItemLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImportBidItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkInsistBidItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableBidItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkUseRounding.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DisplayError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderOffcutFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RevisionDataSet)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
