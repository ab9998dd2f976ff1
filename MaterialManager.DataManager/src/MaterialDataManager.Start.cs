using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// The start of the data manager: what the host's creation sets up, the values the host sets,
    /// and the readers it hands out.
    /// </summary>
    public partial class MaterialDataManager
    {
        /// <summary>
        /// Registry value naming the folder that stands for the install and working folders
        /// (ExeDir) on a machine without the CAD product. It is read from
        /// HKCU\SOFTWARE\CADS\MaterialManager\WorkingDirectory; when absent the process's
        /// working directory is used.
        /// </summary>
        public const string WorkingDirectoryRegistryKey = @"SOFTWARE\CADS\MaterialManager";

        /// <summary>
        /// Creates the data manager the way the host's ProgId creation does: an empty data set,
        /// the configuration manager over it, the units managers, the SOD filter and the readers.
        /// </summary>
        public MaterialDataManager()
        {
            MmDataSet = new MaterialDataSet();
            MmDataSet.ApplyColumnLengths();
            _mmDataSet = MmDataSet;
            _mmDataSetExtension = new MaterialDataSetExtension();
            _mmConfig = new Config { ParentDM = this };
            _mmSODConfig = new Config { ParentDM = this };
            MmUnitsManager = new UnitsManager();
            _rcUnitsManager = new UnitsManager();
            _mmSODFilter = new DataSetFilter(MmDataSet);
            _sodConfig = new MmSODConfig();
            UnorderedReleaseListBuffer = new List<MmMaterialRelease>();

            JobFilter = Properties.Resources.JobNumber;
            Country = ECountry.Country_US;
            _productName = string.Empty;
            ACADVersion = string.Empty;
            ProductVersionNumber = string.Empty;
            DefFileName = string.Empty;
            ClientWorkingDirectory = GetDefaultWorkingDirectory();
            ClientInstalledWorkingDirectory = ClientWorkingDirectory;
            CurrentLoadedConfigurationXMLFile = string.Empty;
            CurrentConfigXmlFilenameWithPath = string.Empty;
            ConfigXMLFileName = string.Empty;
            ShapeDiagramPath = string.Empty;
            DefUnitString = string.Empty;

            _members = new MemberReader();
            _members.SetDataManager(this);
            _releases = new MaterialReleaseReader();
            _releases.SetDataManager(this);
            _drawingSheets = new DrawingSheetReader();
            _drawingSheets.SetDataManager(this);
            bidItems = new BidItemReader();
            bidItems.SetDataManager(this);
            bidStructures = new BidStructureReader();
            bidStructures.SetDataManager(this);
        }

        /// <summary>Raised after the schedule page view has been rebuilt (RefreshScheduleView).</summary>
        public event ScheduleRefreshHandler ScheduleRefreshed;

        /// <summary>
        /// The working folder this machine stands in for the product's folders: the registry
        /// value WorkingDirectory under HKCU\SOFTWARE\CADS\MaterialManager, else the process's
        /// current directory. It ends with a separator, as the code joins names to it directly.
        /// </summary>
        public static string GetDefaultWorkingDirectory()
        {
            string folder = null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(WorkingDirectoryRegistryKey))
                {
                    folder = key?.GetValue("WorkingDirectory") as string;
                }
            }
            catch (Exception)
            {
                folder = null;
            }

            if (string.IsNullOrEmpty(folder))
            {
                folder = Directory.GetCurrentDirectory();
            }

            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                folder += Path.DirectorySeparatorChar;
            }

            return folder;
        }

        #region values the host sets

        public string ACADVersion { get; set; }

        public string ProductVersionNumber { get; set; }

        public string DefFileName { get; set; }

        public string ConfigXMLFileName { get; set; }

        public string DefUnitString { get; set; }

        public string ShapeDiagramPath { get; set; }

        public string CurrentConfigXmlFilenameWithPath { get; set; }

        public string ClientInstalledWorkingDirectory { get; set; }

        public string CurrentLoadedConfigurationXMLFile { get; set; }

        public string DrawingFileIdFilter { get; set; }

        public string DrawingSheetNoFilter { get; set; }

        public bool DisplayEandRDimsInSingleField { get; set; }

        /// <summary>The CAD window is maximised (set by the host).</summary>
        public bool AcWinIsMax
        {
            get { return _acWinIsMax; }
            set { _acWinIsMax = value; }
        }

        public bool ExtendedBarDimensionsFeatureEnabled { get; set; }

        /// <summary>
        /// The working folder of the client; names are joined to it directly, so a separator is
        /// added at its end.
        /// </summary>
        public string ClientWorkingDirectory
        {
            get
            {
                return _clientWorkingDirectory;
            }

            set
            {
                _clientWorkingDirectory = value;
                if (!string.IsNullOrEmpty(value) && !value.EndsWith("\\", StringComparison.Ordinal) && !value.EndsWith("/", StringComparison.Ordinal))
                {
                    _clientWorkingDirectory = value + Path.DirectorySeparatorChar;
                }

                MmClientWorkingDirectory = _clientWorkingDirectory;
            }
        }

        private string _clientWorkingDirectory;

        #endregion

        #region licence flags the host sets

        /// <summary>Set by the host from its licence; false until it does.</summary>
        public bool IsUpgradeLicense { get; set; }

        /// <summary>Set by the host from its licence; false until it does.</summary>
        public bool IsLitePlusLicenseFound { get; set; }

        /// <summary>Set by the host from its licence; false until it does.</summary>
        public bool IsRcLiteExtendedFeatureLicenseFound { get; set; }

        /// <summary>Set by the host from its licence; false until it does.</summary>
        public bool IsRcLitePremiumLicenseFound { get; set; }

        /// <summary>Set by the host from its licence; gates the India offcut palette.</summary>
        public bool IsStockBarOptimiserAllowed
        {
            get { return _isStockBarOptimiserAllowed; }
            set { _isStockBarOptimiserAllowed = value; }
        }

        /// <summary>The licence details text the host hands over; kept as given.</summary>
        public string LicenseDetails { get; private set; }

        public void SetLicenseDetails(string licenseDetails)
        {
            LicenseDetails = licenseDetails;
        }

        #endregion

        #region managers and readers

        /// <summary>The configuration of the drawing (the loaded configuration XML).</summary>
        public Config MmConfigManager
        {
            get { return _mmConfig; }
            set { _mmConfig = value; }
        }

        /// <summary>Configuration manager for the SOD settings.</summary>
        public Config MmSODConfigManager
        {
            get { return _mmSODConfig; }
            set { _mmSODConfig = value; }
        }

        /// <summary>Units of the CAD product (base units of the data).</summary>
        public UnitsManager RcUnitsManager
        {
            get { return _rcUnitsManager; }
            set { _rcUnitsManager = value; }
        }

        /// <summary>The filter the schedule of data (SOD) reads through.</summary>
        public DataSetFilter MmSODFilter
        {
            get { return _mmSODFilter; }
            set { _mmSODFilter = value; }
        }

        public MaterialDataSetExtension MmDataSetExtension
        {
            get { return _mmDataSetExtension; }
            set { _mmDataSetExtension = value; }
        }

        /// <summary>The SOD settings last read from the configuration.</summary>
        public MmSODConfig SODConfig
        {
            get { return _sodConfig; }
            set { _sodConfig = value; }
        }

        public MemberReader Members
        {
            get { return _members; }
            set { _members = value; }
        }

        public MaterialReleaseReader Releases
        {
            get { return _releases; }
            set { _releases = value; }
        }

        public DrawingSheetReader DrawingSheets
        {
            get { return _drawingSheets; }
            set { _drawingSheets = value; }
        }

        public BidItemReader BidItems
        {
            get { return bidItems; }
            set { bidItems = value; }
        }

        public BidStructureReader BidStructures
        {
            get { return bidStructures; }
            set { bidStructures = value; }
        }

        #endregion

        #region state

        /// <summary>Lines per page of a fixed-length schedule (SOD/FixedHeight); 0 for variable length.</summary>
        public int ConfigLinesPerPage { get; set; }

        /// <summary>Issue type revisions are on (IssueRevision/IssueTypeRevision).</summary>
        public bool IssueTypeRevision { get; set; }

        public bool ReleaseStatus
        {
            get { return _releaseStatus; }
            set { _releaseStatus = value; }
        }

        public string CurrentMember
        {
            get { return _currentMember; }
            set { _currentMember = value; }
        }

        public string CurrentRelease
        {
            get { return _currentRelease; }
            set { _currentRelease = value; }
        }

        public string CurrentSubRelease
        {
            get { return _currentSubRelease; }
            set { _currentSubRelease = value; }
        }

        public string CurrentDrawingSheet
        {
            get { return _currentDrawingSheet; }
            set { _currentDrawingSheet = value; }
        }

        public string CurrentBidItem
        {
            get { return currentBidItem; }
            set { currentBidItem = value; }
        }

        public string CurrentBidStructure
        {
            get { return currentBidStructure; }
            set { currentBidStructure = value; }
        }

        public bool ShowTaperedBarsStatus
        {
            get { return showTaperedBars; }
            set { showTaperedBars = value; }
        }

        /// <summary>Straight bars go into the SOD (CreateSODFilter).</summary>
        public bool Incl_StraightBarsForSOD { get; set; } = true;

        public bool DimensionSketches
        {
            get { return _dimensionsketches; }
            set { _dimensionsketches = value; }
        }

        public bool InvalidFlagSOD
        {
            get { return invalidFlag_SOD; }
            set { invalidFlag_SOD = value; }
        }

        public ELabelColorOption LabelColourOption
        {
            get { return _lableColorOption; }
            set { _lableColorOption = value; }
        }

        /// <summary>Extended leg dimensions are shown on rows of their own (SOD/DisplayExtendedLegDimsInMultipleRows).</summary>
        public bool DisplayExtendedLegDimsInMultipleRows
        {
            get { return _displayExtendedLegDimsInMultipleRows; }
            set { _displayExtendedLegDimsInMultipleRows = value; }
        }

        /// <summary>Bars are combined before production output (config token ProductionOutput).</summary>
        public bool ProductionOutput { get; set; }

        /// <summary>Bars are always combined (config token Always).</summary>
        public bool Always
        {
            get { return _Always; }
            set { _Always = value; }
        }

        public EBarSizeConfig BarSizeConfiguration
        {
            get { return MmUnitsManager.BarSizeConfiguration; }
            set { MmUnitsManager.BarSizeConfiguration = value; }
        }

        public EBarSizeUnitType BarSizeDisplayUnitType
        {
            get { return MmUnitsManager.BarSizeDisplayUnitType; }
            set { MmUnitsManager.BarSizeDisplayUnitType = value; }
        }

        public EUnitType DimensionDisplayUnitType
        {
            get { return MmUnitsManager.DimensionDispUnitType; }
            set { MmUnitsManager.DimensionDispUnitType = value; }
        }

        public EUnitType WeightDisplayUnitType
        {
            get { return MmUnitsManager.WeightDispUnitType; }
            set { MmUnitsManager.WeightDispUnitType = value; }
        }

        public EUnitType LengthDisplayUnitType
        {
            get { return MmUnitsManager.DimensionDispUnitType; }
        }

        public int LengthPrecision
        {
            get { return MmUnitsManager.LengthPrecision; }
        }

        /// <summary>Names of the extended bar dimensions configured (Schedules/ExtendedBarLegDimensions).</summary>
        public List<string> ExtendedBarDimensions
        {
            get
            {
                string[] dims = MmConfigManager.GetListConfigValue(MmConfigManager.GetXmlTokenPath("Schedules/ExtendedBarLegDimensions"));
                return dims == null ? new List<string>() : dims.Where(d => !string.IsNullOrWhiteSpace(d)).ToList();
            }
        }

        /// <summary>The column type of an extended dimension column.</summary>
        public static Type ExtendedDimensionColumnType
        {
            get { return typeof(double); }
        }

        #endregion
    }
}
