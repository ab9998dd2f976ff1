/*
 * Holds the settings for SOD output: a filter, table and shape-table types, and template names for
 * the main, revision, weight and text-list tables. It also holds flags that include or hide bar
 * kinds, dimensions and extra tables, the tapered-bar text and its location, a struck-out format,
 * a scale factor and a fixed height. COM clients reach it through IMmSODConfig under a fixed GUID
 * and ProgId. Nothing here checks or derives a setting; each property stores and returns a value,
 * so this class enforces no link between settings.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("F69C8FA6-BDFC-4683-9AA0-08491921B1F3")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmSODConfig.25.0")]
    public class MmSODConfig : IMmSODConfig
    {
        private string _filter;
        private string _tableType;
        /// <summary>
        /// Holds whole numbers only, and no unit or range is enforced here.
        /// </summary>
        private int _fixedHeight;
        private bool _inclStraightBar;
        private bool _inclBlankLine;
        private bool _inclCouplStrBar;
        private bool _useRounding;
        private bool _inclLinTapRangeBar;
        private bool _dispRunOutDim;
        private bool _dispLegDim;
        /// <summary>
        /// Backs ShowTaperedBarsStatus, so the property name differs from this field's name.
        /// </summary>
        private bool _showTaperedBars;
        /// <summary>
        /// Backs TaperBarText, and taperedBarTextLocation backs TaperBarTextLocation; these two
        /// fields have no leading underscore.
        /// </summary>
        private string taperedBarText;
        private ETaperBarTextLocation taperedBarTextLocation;
        /// <summary>
        /// Template names are plain strings. Nothing here checks that a file exists or that the
        /// string is a path.
        /// </summary>
        private string _tblTemplateFile;
        private string _revTableTemplate;
        private string _sodTemplate;
        private string _weightTableTemplate;
        private string _shapeTableType;
        private bool _placeWgtSumTable;
        private bool _placeShpDgmTable;
        private string _struckOutFormat;
        private string _textListTemplate;
        private bool _combineBarsWhilePlacingSOD;
        private double _sodScaleFactor;

        /// <summary>
        /// Turns every flag off, sets every template and text to "", sets FixedHeight and
        /// SODScaleFactor to 0, and sets the tapered-bar location to TaperBarTextLocation_None.
        /// ShowFirstIssuedRevisionMark is not assigned, but as a bool auto-property it also starts
        /// false, so every flag on a new object is false.
        /// </summary>
        public MmSODConfig()
        {
            Filter = "";
            TableType  = "";
            FixedHeight = 0;
            InclStraightBar = false;
            InclBlankLine = false;
            InclCouplStrBar = false;
            UseRounding = false;
            InclLinTapRangeBar = false;
            DispRunOutDim = false;
            DispLegDim = false;
            ShowTaperedBarsStatus = false;
            TaperBarText = "";                                      
            TaperBarTextLocation = ETaperBarTextLocation.TaperBarTextLocation_None;
            TblTemplateFile = "";
            RevTableTemplate = "";
            SODTemplate = "";
            WeightTableTemplate = "";
            ShapeTableType = "";
            PlaceShpDgmTable = false;
            PlaceWgtSumTable = false;
            StruckOutFormat = "";
            TextListTemplate = "";
            CombineBarsWhilePlacingSOD = false;
            // The scale factor starts at 0, not 1, so a value multiplied by it before any caller
            // sets it becomes 0; for example, 250 times 0 gives 0.
            SODScaleFactor = 0;
            PlaceWgtTableByUiSort = false;
        }
        #region IMmSODConfig Members

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public string TableType
        {
            get { return _tableType; }
            set { _tableType = value; }
        }

        public int FixedHeight
        {
            get { return _fixedHeight; }
            set { _fixedHeight = value; }
        }

        public bool InclStraightBar
        {
            get { return _inclStraightBar; }
            set { _inclStraightBar = value; }
        }

        public bool InclBlankLine
        {
            get { return _inclBlankLine; }
            set { _inclBlankLine = value; }
        }

        public bool InclCouplStrBar
        {
            get { return _inclCouplStrBar; }
            set { _inclCouplStrBar = value; }
        }

        public bool UseRounding
        {
            get { return _useRounding; }
            set { _useRounding = value; }
        }

        public bool InclLinTapRangeBar
        {
            get { return _inclLinTapRangeBar; }
            set { _inclLinTapRangeBar = value; }
        }

        public bool DispRunOutDim
        {
            get { return _dispRunOutDim; }
            set { _dispRunOutDim = value; }
        }

        public bool DispLegDim
        {
            get { return _dispLegDim; }
            set { _dispLegDim = value; }
        }

        public bool ShowTaperedBarsStatus
        {
            get { return _showTaperedBars; }
            set { _showTaperedBars = value; }
        }

        public string TaperBarText
        {
            get { return taperedBarText; }
            set { taperedBarText = value; }
        }

        /// <summary>
        /// Stores any ETaperBarTextLocation value unchanged, including one cast from an int outside
        /// the named members.
        /// </summary>
        public ETaperBarTextLocation TaperBarTextLocation
        {
            get { return taperedBarTextLocation; }
            set { taperedBarTextLocation = value; }
        }

        public string TblTemplateFile
        {
            get { return _tblTemplateFile; }
            set { _tblTemplateFile = value; }
        }

        public string RevTableTemplate
        {
            get { return _revTableTemplate; }
            set { _revTableTemplate = value; }
        }

        public string SODTemplate
        {
            get { return _sodTemplate; }
            set { _sodTemplate = value; }
        }

        public string WeightTableTemplate
        {
            get { return _weightTableTemplate; }
            set { _weightTableTemplate = value; }
        }

        public string ShapeTableType
        {
            get { return _shapeTableType; }
            set { _shapeTableType = value; }
        }

        /// <summary>
        /// PlaceWgtSumTable and PlaceShpDgmTable are independent flags, so either, both or neither
        /// may be set.
        /// </summary>
        public bool PlaceWgtSumTable
        {
            get { return _placeWgtSumTable; }
            set { _placeWgtSumTable = value; }
        }
        
        public bool PlaceShpDgmTable
        {
            get { return _placeShpDgmTable; }
            set { _placeShpDgmTable = value; }
        }

        public string StruckOutFormat
        {
            get { return _struckOutFormat; }
            set { _struckOutFormat = value; }
        }

        public string TextListTemplate
        {
            get { return _textListTemplate; }
            set { _textListTemplate = value; }
        }

        /// <summary>
        /// Only a stored flag; no combining happens in this class.
        /// </summary>
        public bool CombineBarsWhilePlacingSOD
        {
            get { return _combineBarsWhilePlacingSOD; }
            set { _combineBarsWhilePlacingSOD = value; }
        }
        /// <summary>
        /// An auto-property with no named field, unlike its neighbours, and it keeps the bool
        /// default of false.
        /// </summary>
        public bool ShowFirstIssuedRevisionMark { get; set; }

        public double SODScaleFactor
        {
            get { return _sodScaleFactor; }
            set { _sodScaleFactor = value; }
        }

        /// <summary>
        /// An auto-property that the constructor sets to false, the same as its default.
        /// </summary>
        public bool PlaceWgtTableByUiSort {  get; set; }
        #endregion
    }
}
