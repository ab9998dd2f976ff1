namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    /// <summary>Country the product runs for; USA and UK are the names some files use for Country_US and Country_UK.</summary>
    [ComVisible(true)]
    public enum ECountry
    {
        Country_US = 0,
        Country_UK = 1,
        Country_IND = 2,
        Country_UK_BS4466 = 3,
        Australia = 4,
        Canada = 5,
        NewZealand = 6,
        Singapore = 7,
        HONGKONG = 8,
        SOUTH_AFRICA = 9,
        SOUTH_KOREA = 10,
        Germany = 11,
        Denmark = 12,
        CN = 13,
        BG = 14,
        B_EU = 15,
        CENA = 16,
        EI = 17,
        eTAI = 18,
        NorthAmerica = 19,
        Other = 20,
        ECadsreinforceCountry = 21,
        ERebarCADCountry = 22,
        COUNTRY_BRUNEI = 23,
        COUNTRY_MALAYSIA = 24,
        COUNTRY_PHILIPPINES = 25,
        ECountry_UAE = 26,

        USA = Country_US,
        US = Country_US,
        United_States = Country_US,
        UnitedStates = Country_US,
        America = Country_US,
        American_US = Country_US,
        C_US = Country_US,
        eUSA = Country_US,
        EC_USA = Country_US,
        ccUsa = Country_US,
        UK = Country_UK,
        UnitedKingdom = Country_UK,
        British = Country_UK,
        BritishStandard = Country_UK,
        D_UK = Country_UK,
        eUK = Country_UK,
        ECountry_UK = Country_UK,
        UK8666 = Country_UK,
        India = Country_IND,
        Indian = Country_IND,
        IS = Country_IND,
        UKBS4466 = Country_UK_BS4466,
        AU = Australia,
        AUS = Australia,
        AUSTRALIA = Australia,
        AUSTRALIAN = Australia,
        eAUS = Australia,
        EC_AUSTRALIA = Australia,
        ECountry_Australasia = Australia,
        ccAustralia = Australia,
        NSW = Australia,
        Ireland = EI,
        CANADA = Canada,
        A_Canada = Canada,
        eCAN = Canada,
        Canadian_Metric = Canada,
        CAN_WSD = Canada,
        NZ = NewZealand,
        New_Zealand = NewZealand,
        EC_NEW_ZEALAND = NewZealand,
        ccNewZealand = NewZealand,
        SINGAPORE = Singapore,
        COUNTRY_SINGAPORE = Singapore,
        EC_SINGAPORE = Singapore,
        Hong_Kong = HONGKONG,
        SouthAfrica = SOUTH_AFRICA,
        ECountry_RSA = SOUTH_AFRICA,
        ccOtherCountry = Other
    }

    /// <summary>Units of length and weight used by the units managers.</summary>
    [ComVisible(true)]
    public enum EUnitType
    {
        UNITTYPE_MM = 0,
        UNITYTPE_CM = 1,
        UNITTYPE_M = 2,
        UNITTYPE_DEC_FT = 3,
        UNITTYPE_FT_INCH = 4,
        UNITTYPE_KG = 5,
        UNITTYPE_LB = 6,
        UNITTYPE_TON = 7,
        UNITTYPE_TONNE = 8,
        MM = UNITTYPE_MM,
        CM = UNITYTPE_CM,
        M = UNITTYPE_M,
        DECFT = UNITTYPE_DEC_FT,
        FTINCHES = UNITTYPE_FT_INCH,
        KGS = UNITTYPE_KG,
        LBS = UNITTYPE_LB,
        TONS = UNITTYPE_TON,
        TONNES = UNITTYPE_TONNE
    }

    /// <summary>Unit mode of the configuration.</summary>
    [ComVisible(true)]
    public enum EUnitMode
    {
        UNITMODE_METRIC = 0,
        UNITMODE_IMPERIAL = 1,
        UNITMODE_SOFTMETRIC = 2,
        METRIC = UNITMODE_METRIC,
        IMPERIAL = UNITMODE_IMPERIAL,
        Metric = UNITMODE_METRIC,
        Imperial = UNITMODE_IMPERIAL
    }

    /// <summary>How bar sizes are shown (the BarSizeMapping column used).</summary>
    [ComVisible(true)]
    public enum EBarSizeUnitType
    {
        BARSIZE_UNITTYPE_METRIC = 0,
        BARSIZE_UNITTYPE_RCLAB = 1,
        BARSIZE_UNITTYPE_RCLAB_ALTERNATE = 2,
        BARSIZE_UNITTYPE_RCLAB_SOFTMETRIC = 3,
        BARSIZE_UNITTYPE_USASMMT_ALTERNATE = 4,
        BARSIZE_UNITTYPE_USASMMT_SOFTMETRIC = 5,
        BARSIZE_UNITTYPE_USATYPE_USIMPERIAL = 6,
        BARSIZE_UNITTYPE_USATYPEM_ALTERNATE = 7,
        BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC = 8,
        BARSIZE_UNITTYPE_CANADA = 9,
        BARSIZE_UNITTYPE_CANADA3 = 10,
        MIXED_METRIC = BARSIZE_UNITTYPE_METRIC,
        MIXED_IMPERIAL = BARSIZE_UNITTYPE_USATYPE_USIMPERIAL,
        METRIC = BARSIZE_UNITTYPE_USASMMT_SOFTMETRIC,
        IMPERIAL = BARSIZE_UNITTYPE_USASMMT_ALTERNATE,
        HARD_METRIC = BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC,
        HARD_IMPERIAL = BARSIZE_UNITTYPE_USATYPEM_ALTERNATE
    }

    /// <summary>Bar size configuration of the bar list.</summary>
    [ComVisible(true)]
    public enum EBarSizeConfig
    {
        BARSIZECONFIG_METRIC = 0,
        BARSIZECONFIG_USATYPE = 1,
        BARSIZECONFIG_USASMMT = 2,
        BARSIZECONFIG_RCLAB = 3,
        BARSIZECONFIG_USATYPEM = 4,
        BARSIZECONFIG_CANADA = 5,
        BARSIZECONFIG_CANADA3 = 6,
        Metric = BARSIZECONFIG_METRIC,
        Imperial = BARSIZECONFIG_USATYPE,
        SoftMetric = BARSIZECONFIG_USASMMT,
        MetricAndSoftMetric = BARSIZECONFIG_RCLAB,
        ImperialAndSoftMetric = BARSIZECONFIG_USATYPEM,
        MIX_ALL_UNITS = BARSIZECONFIG_METRIC,
        MIX_METRIC_ONLY = BARSIZECONFIG_USATYPE,
        MIX_IMPERIAL_ONLY = BARSIZECONFIG_USASMMT,
        MIX_HARD_METRIC = BARSIZECONFIG_USATYPEM
    }

    /// <summary>Which lines auto-combine looks at.</summary>
    [ComVisible(true)]
    public enum EAutocombine
    {
        Filter_All = 0,
        Filter_DrawingSheet = 1,
        Filter_Member = 2,
        Filter_Release = 3,

        /// <summary>Names the callers use when they combine the lines of one drawing sheet.</summary>
        ALL = Filter_DrawingSheet,
        AUTOCOMBINE_ALL = Filter_DrawingSheet,
        SK_AUTOCOMBINE_APPROXIMATE = Filter_DrawingSheet,
        MarksInJob = Filter_DrawingSheet,
        STANDARD = Filter_DrawingSheet,
        BarSchedule = Filter_DrawingSheet,
        BBSuggestsNew = Filter_DrawingSheet,
        eActiveAutocombine = Filter_DrawingSheet
    }

    /// <summary>Grouping of the bar list when bars are combined.</summary>
    [ComVisible(true)]
    public enum EGroupBarListForCombine
    {
        DrawingSheet = 0,
        Member = 1,
        Release = 2,
        BidItem = 3,
        BidStructure = 4,
        BillingCode = 5
    }

    /// <summary>When a bar label takes its release colour.</summary>
    [ComVisible(true)]
    public enum ELabelColorOption
    {
        Release_Assignment = 0,
        Order_Materials = 1,
        COLOUR_BY_RELEASING = Release_Assignment,
        COLOUR_BY_ORDERING = Order_Materials
    }

    /// <summary>Single value or summary value (its own display unit).</summary>
    [ComVisible(true)]
    public enum EValueType
    {
        Single = 0,
        Summary = 1
    }

    /// <summary>Where the tapered bar text goes on the schedule.</summary>
    [ComVisible(true)]
    public enum ETaperBarTextLocation
    {
        TaperBarTextLocation_None = 0,
        TaperBarTextLocation_AboveFirstTaperBar = 1,
        TaperBarTextLocation_BetweenFirstAndLastTaperBar = 2,
        TaperBarTextLocation_AfterLastTaperBar = 3
    }

    /// <summary>Detailed weight against estimated weight.</summary>
    [ComVisible(true)]
    public enum EEstimateStatus
    {
        NoEstimate = 0,
        MatchEstimated = 1,
        BelowEstimated = 2,
        ExceedsEstimated = 3,
        None = NoEstimate,
        Estimated = MatchEstimated
    }

    /// <summary>How diagrams are attached to schedule lines.</summary>
    [ComVisible(true)]
    public enum EAttachDiagramOption
    {
        AttachDiagram_Manual = 0,
        AttachDiagram_FirstInstance_99 = 1,
        AttachDiagram_FirstInstance_All = 2,
        AttachDiagram_EveryInstance_99 = 3,
        AttachDiagram_EveryInstance_All = 4,
        eManualPlacementOnly = AttachDiagram_Manual,
        eApplyToFirstInstance_99Shape = AttachDiagram_FirstInstance_99,
        eApplyToFirstInstance_AllShape = AttachDiagram_FirstInstance_All,
        eApplyToEveryInstance_99Shape = AttachDiagram_EveryInstance_99,
        eApplyToEveryInstance_AllShape = AttachDiagram_EveryInstance_All,
        Never = AttachDiagram_Manual,
        FirstInstanceOfAllShapeCodes = AttachDiagram_FirstInstance_All,
        First99InstanceOfShapeCodes = AttachDiagram_FirstInstance_99,
        AllFirstInstanceOfAllShapeCodes = AttachDiagram_EveryInstance_All,
        First99InstanceOfAllShapeCodes = AttachDiagram_EveryInstance_99
    }

    /// <summary>Kind of a schedule page line.</summary>
    public enum EPageLineType
    {
        Blank = 0,
        Bar = 1
    }

    /// <summary>Strike/lock state kept in the IsStriked column.</summary>
    public enum EIsStriked
    {
        NotStriked = 0,
        IsStriked = 1,
        IsLocked = 2
    }

    /// <summary>Issue status of a drawing sheet (DrawingSheet.IssueStatus).</summary>
    public enum eIssueStatus
    {
        Unissued = 0,
        Edited = 1,
        ReIssued = 2,
        UnissuedEdited = 3,
        StagedIssued = 4,
        StagedReIssued = 5
    }

    /// <summary>Issue status of a schedule sheet (ScheduleSheet.IssueStatus): the issue sets 1 (issued) or 3 (reissued), an edit after issue sets 2.</summary>
    public enum EstimateIssueStatus
    {
        NOT_ISSUED = 0,
        ISSUED = 1,
        ADDITIONS = 2,
        ISSUED_WITH_ADDITIONS = 3
    }

    /// <summary>Issue status of a revision.</summary>
    public enum IssueStatusTypes
    {
        Pending = 0,
        Issued = 1
    }

    /// <summary>Line type bits of a schedule line: 1 barset, 2 tapered.</summary>
    public enum ColumnLineType
    {
        blank = 0,
        barset = 1,
        barsetRangeMix = 3
    }

    /// <summary>Line type of a schedule line.</summary>
    public enum MmEnumLineType
    {
        BlankLine = 0,
        BarsetLine = 1
    }

    /// <summary>Diagram type of a schedule line.</summary>
    public enum MmEnumDiagramType
    {
        NoType = 0
    }

    /// <summary>Smart bar list flags of a schedule line.</summary>
    public enum MmEnumDiagramOption
    {
        NONEWANDIDENTICAL = 0
    }

    /// <summary>Line type of a schedule line.</summary>
    public enum ConstScheduleLineType
    {
        Empty = 0,
        Barset = 1
    }

    /// <summary>Bits of ScheduleLine.LineType.</summary>
    public enum LINE_TYPE
    {
        BARSET_LINE = 1,
        TAPERED_LINE = 2,
        DIAGRAM_LINE = 4
    }

    /// <summary>Data type written beside a configuration value.</summary>
    public enum ConfigDataType
    {
        Boolean = 0,
        String = 1,
        Integer = 2,
        Others = 3
    }

    /// <summary>Range type values kept in Barset.TypeOfRange.</summary>
    public static class MmEnums
    {
        public enum RangeType
        {
            FourColBarLowerValTaperedDiffWithShort = 20,
            FourColBarHigherValTaperedDiffWithShort = 21,
            FourColBarValueQtyTaperedDiffWithShort = 22
        }
    }

    /// <summary>Range feature codes kept in Barset.TypeOfRange.</summary>
    public static class CodeManager
    {
        public enum RANGE_FEATURES
        {
            RECT_PANEL = 3,
            TWO_WAY_WALL = 12,
            CYLINDRICAL_PANEL = 13
        }
    }

    /// <summary>Constant values shared by the data manager.</summary>
    public static class Constants
    {
        /// <summary>The job number that every row is kept under.</summary>
        public const string StrJobNumber = "2000";
    }
}
