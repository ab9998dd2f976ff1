/*
 * Carries the data of one barmark as a COM-creatable object: text identifiers and codes, a set of
 * lettered dimensions and other numeric values, end-treatment and coupler fields, and an
 * open-ended dictionary of extra named dimensions. Every property reads and writes its value
 * directly, with no checks or conversions, so a caller gets back exactly what it stored. The
 * constructor gives each string a non-null value and leaves the numbers at 0. The one method,
 * AddOrUpdateExtendedBarDimsDictItem, is the path that keeps the dictionary non-null while it adds
 * or replaces an entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach the object only through the interfaces it
    /// implements. The Guid and ProgId identify the class in COM registration, so changing either
    /// breaks clients that bind through the old values.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("423CFD2D-B1A4-40F2-BF0D-D1A8B402D8A4")]
    [ProgId("DataManager.MmBarmark.25.0")]
    public class MmBarmark : IMmBarmark
    {
        private string _JobNumber;
        private string _Barmark;
        private string _Suffix;
        private string _Prefix;
        private string _ShapeCode;
        private string _ShapeCodeDisplay;
        private string _Type;
        private string _Size;
        /// <summary>
        /// None of the double fields is set in the constructor, so each starts at 0, and a caller
        /// cannot tell that apart from a stored zero.
        /// </summary>
        private double _Diameter;
        private double _Length;
        private double _DimA;
        private double _DimB;
        private double _DimC;
        private double _DimD;
        private double _DimE;
        private double _DimF;
        private double _DimG;
        private double _DimH;
        private double _DimI;
        private double _DimJ;
        private double _DimK;
        private double _DimO;
        private double _DimR;
        private double _BCD;
        private string _CriticalDimension;
        private bool _IsSpecial;
        private string _ShapeCategory;
        private double _UnitWeight;
        private string _Coupler1PartNo;
        private string _Coupler2PartNo;
        private double _noOfTurns;
        private string _freeLegDimension;
        private int _BC;
        private double _bottomXtraTurns;
        private double _topXtraTurns;
        private string _dimNoOfTurns;
        private string _dimBottomXtraTurns;
        private string _dimTopXtraTurns;
        private string _barmarkSort;
        private string _alternateSize;
        /// <summary>
        /// These six lower-case fields back EndTreatment1/2, EndAdjustmentValue1/2, LengthFormula
        /// and Coating, in the same way as the underscored fields above.
        /// </summary>
        private string endTreatment1;
        private string endTreatment2;
        private double endAdjustmentValue1;
        private double endAdjustmentValue2;
        private string lengthFormula;
        private string coating;

        /// <summary>
        /// Holds extra dimensions keyed by name, beyond the fixed lettered ones. The setter is
        /// public, so a caller can replace the dictionary or set it to null;
        /// AddOrUpdateExtendedBarDimsDictItem repairs null by creating a new empty dictionary. Keys
        /// use the default case-sensitive string comparer, so "a" and "A" are separate entries.
        /// </summary>
        public Dictionary<string, double> ExtendedBarDimsDict { get; set; }

        /// <summary>
        /// Reading any string property of a new instance never yields null. Coating starts as
        /// "Black" rather than empty, and IsSpecial is set to false explicitly even though that is
        /// also its default.
        /// </summary>
        public MmBarmark()
        {
            JobNumber = string.Empty;
            Barmark = string.Empty;
            Suffix = string.Empty;
            Prefix = string.Empty;
            ShapeCode = string.Empty;
            ShapeCodeDisplay = string.Empty;
            Type = string.Empty;
            Size = string.Empty;
            CriticalDimension = string.Empty;
            IsSpecial = false;
            ShapeCategory = string.Empty;
            Coupler1PartNo = string.Empty;
            Coupler2PartNo = string.Empty;
            FreeLegDimension = string.Empty;
            DimNoOfTurns = string.Empty;
            DimBottomXtraTurns = string.Empty;
            DimTopXtraTurns = string.Empty;
            // These six are assigned through their fields rather than their properties; because
            // the properties only pass values through, the result is the same.
            _barmarkSort = string.Empty;
            _alternateSize = string.Empty;
            endTreatment1 = string.Empty;
            endTreatment2 = string.Empty;
            lengthFormula = string.Empty;
            coating = "Black";
            ExtendedBarDimsDict = new Dictionary<string, double>();
        }

        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }

        public string Barmark { get => _Barmark; set => _Barmark = value; }
        public string Suffix { get => _Suffix; set => _Suffix = value; }
        public string Prefix { get => _Prefix; set => _Prefix = value; }
        public string ShapeCode { get => _ShapeCode; set => _ShapeCode = value; }
        public string ShapeCodeDisplay { get => _ShapeCodeDisplay; set => _ShapeCodeDisplay = value; }
        public string Type { get => _Type; set => _Type = value; }
        public string Size { get => _Size; set => _Size = value; }
        public double Diameter { get => _Diameter; set => _Diameter = value; }
        public double Length { get => _Length; set => _Length = value; }
        /// <summary>
        /// GrossLength and NetLength are auto-properties with no named field and are not set in the
        /// constructor, so they start at 0. Nothing here links either one to Length.
        /// </summary>
        public double GrossLength { get; set; }
        public double NetLength { get; set; }
        public double DimA { get => _DimA; set => _DimA = value; }
        public double DimB { get => _DimB; set => _DimB = value; }
        public double DimC { get => _DimC; set => _DimC = value; }
        public double DimD { get => _DimD; set => _DimD = value; }
        public double DimE { get => _DimE; set => _DimE = value; }
        public double DimF { get => _DimF; set => _DimF = value; }
        public double DimG { get => _DimG; set => _DimG = value; }
        public double DimH { get => _DimH; set => _DimH = value; }
        public double DimI { get => _DimI; set => _DimI = value; }
        public double DimJ { get => _DimJ; set => _DimJ = value; }
        public double DimK { get => _DimK; set => _DimK = value; }
        public double DimO { get => _DimO; set => _DimO = value; }
        public double DimR { get => _DimR; set => _DimR = value; }
        public double BCD { get => _BCD; set => _BCD = value; }
        public string CriticalDimension { get => _CriticalDimension; set => _CriticalDimension = value; }
        public bool IsSpecial { get => _IsSpecial; set => _IsSpecial = value; }
        public string ShapeCategory { get => _ShapeCategory; set => _ShapeCategory = value; }
        public double UnitWeight { get => _UnitWeight; set => _UnitWeight = value; }
        public string Coupler1PartNo { get => _Coupler1PartNo; set => _Coupler1PartNo = value; }
        public string Coupler2PartNo { get => _Coupler2PartNo; set => _Coupler2PartNo = value; }
        public double NoOfTurns { get => _noOfTurns; set => _noOfTurns = value; }
        public string FreeLegDimension { get => _freeLegDimension; set => _freeLegDimension = value; }
        public int BC { get => _BC; set => _BC = value; }
        public double BottomXtraTurns { get => _bottomXtraTurns; set => _bottomXtraTurns = value; }
        public double TopXtraTurns { get => _topXtraTurns; set => _topXtraTurns = value; }
        public string DimNoOfTurns { get => _dimNoOfTurns; set => _dimNoOfTurns = value; }
        public string DimBottomXtraTurns { get => _dimBottomXtraTurns; set => _dimBottomXtraTurns = value; }
        public string DimTopXtraTurns { get => _dimTopXtraTurns; set => _dimTopXtraTurns = value; }
        public string BarmarkSort { get => _barmarkSort; set => _barmarkSort = value; }
        public string AlternateSize { get => _alternateSize; set => _alternateSize = value; }
        public string EndTreatment1 { get => endTreatment1; set => endTreatment1 = value; }
        public string EndTreatment2 { get => endTreatment2; set => endTreatment2 = value; }
        public double EndAdjustmentValue1 { get => endAdjustmentValue1; set => endAdjustmentValue1 = value; }
        public double EndAdjustmentValue2 { get => endAdjustmentValue2; set => endAdjustmentValue2 = value; }
        public string LengthFormula { get => lengthFormula; set => lengthFormula = value; }
        public string Coating { get => coating; set => coating = value; }

        /// <summary>
        /// Adds or replaces one extra dimension. A null dictionary is created first; a null, empty
        /// or whitespace-only name then returns with no change; otherwise the indexer overwrites
        /// any existing value. For example, calling with ("X", 5) and then ("X", 7) leaves a single
        /// entry, X = 7. Because the null check comes before the name check, even an ignored call
        /// leaves ExtendedBarDimsDict non-null.
        /// </summary>
        public void AddOrUpdateExtendedBarDimsDictItem(string extendedDimName, double dimValue)
        {
            if(ExtendedBarDimsDict == null)
            {
                ExtendedBarDimsDict = new Dictionary<string, double>();
            }
            // Checking the name before using the indexer also keeps a null key away from
            // Dictionary, whose indexer throws ArgumentNullException for null keys.
            if(string.IsNullOrWhiteSpace(extendedDimName)==true)
            {
                return;
            }
            ExtendedBarDimsDict[extendedDimName] = dimValue;
        }
    }
}
