/*
 * Converts and formats lengths and weights between fixed base units and user-chosen display units
 * by setting up one shared CADSUnitCom UnitClass object and asking it to convert or format. Most
 * public methods take the same path: map the stored base unit type onto the library's UnitType and
 * set it as BaseUnit, map the display or summary type (with a format and decimal count) onto
 * DisplayUnit, assign Value, then call ConvertBaseToDispUnit, ConvertDispToBaseUnit or read
 * FormattedText. Because the library object is shared, each call overwrites the settings the
 * previous call left behind. The dimension formatters then rewrite imperial text, and the weight
 * formatters pad to a fixed number of decimals.
 */
using System;
using System.Globalization;
using System.Text;


using Interop.CADSUnitCom;

using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{ 
    /// <summary>
    /// Holds the unit and precision settings and applies them through m_Units. Single values
    /// (Dimension/Weight) use the display unit types and the per-item precisions. Totals use the
    /// summary display types and the Tot* precisions. The display setters take effect on the next
    /// call, because every method reads the fields afresh.
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None)]
    public class UnitsManager
    {
        #region member variables
        /// <summary>
        /// The only converter instance, reused by every method. Each method reassigns BaseUnit,
        /// DisplayUnit, DisplayFormat and usually NoOfDecimalPlaces and Value before converting. A
        /// setting a method does not assign, such as the decimal count when the format is FRC,
        /// keeps the value from the previous call.
        /// </summary>
        private Interop.CADSUnitCom.UnitClass m_Units;
        /// <summary>
        /// The base modes have no setters, and only the constructor assigns them, so they stay
        /// metric for the life of the object.
        /// </summary>
        private EUnitMode m_DimensionBaseUnitMode;
        private EUnitMode m_WeightBaseUnitMode;
        private EUnitMode m_DimensionDispUnitMode;
        private EUnitMode m_WeightDispUnitMode;
        /// <summary>
        /// Only the constructor writes these two fields, so stored dimensions are always in
        /// millimetres and stored weights in kilograms. As a result, the base-unit switches in the
        /// methods below always take the MM or KG case.
        /// </summary>
        private EUnitType m_DimensionBaseUnitType;
        private EUnitType m_WeightBaseUnitType;
        /// <summary>
        /// These display types are chosen by callers through the setters. A method's display switch
        /// maps them to a library unit. A value outside that switch's cases leaves the display unit
        /// equal to the base unit, so the value passes through unconverted.
        /// </summary>
        private EUnitType m_DimensionDispUnitType;
        private EUnitType m_WeightDispUnitType;
        /// <summary>
        /// Used only by the Total* methods. The constructor defaults are metres and tonnes, so
        /// totals and single items can show in different units.
        /// </summary>
        private EUnitType m_DimSummaryDispUnitType;
        private EUnitType m_WgtSummaryDispUnitType;
        //
        private int m_LengthPrecision;
        /// <summary>
        /// Decimal counts used with DEC display formats and Math.Round. m_LengthPrecision is not
        /// set in the constructor, so it is 0 until LengthPrecision is assigned; the other three
        /// default to 3. Math.Round(double, int) throws ArgumentOutOfRangeException for values
        /// outside 0 to 15, so any precision used in a conversion must stay in that range.
        /// </summary>
        private int m_TotLengthPrecision;
        private int m_WeightPrecision;
        private int m_TotWeightPrecision;
        /// <summary>
        /// When true, the imperial dimension formatters replace the first matching "1/4", "1/2" or
        /// "3/4" in the text with a single-character fraction.
        /// </summary>
        private bool m_UseFractionSymbols;
        /// <summary>
        /// When true, the imperial dimension formatters overwrite the character right after the
        /// first feet mark with '-'.
        /// </summary>
        private bool m_UseDashForInches;
        /// <summary>
        /// Checked only in the imperial feet-and-inches post-pass. When false, a missing feet part
        /// is written as "0' ", and in GetFormattedDimension a fraction-only inch part gets a
        /// leading " 0".
        /// </summary>
        private bool removeLeadingZeroFeet;

        private EBarSizeConfig m_BarSizeConfig;
        private EBarSizeUnitType m_BarSizeBaseUnitType;
        private EBarSizeUnitType m_BarSizeDispUnitType;        
        #endregion

        #region properties
        /// <summary>
        /// Read-only, because the base units are fixed by the constructor; see the base unit type
        /// fields.
        /// </summary>
        public EUnitMode DimensionBaseUnitMode
        {
            get { return m_DimensionBaseUnitMode; }
        }
        public EUnitMode WeightBaseUnitMode
        {
            get { return m_WeightBaseUnitMode; }
        }
        /// <summary>
        /// The dimension formatters test this mode, not the display unit type, to decide whether to
        /// run the imperial text post-pass. It defaults to metric, so that pass is skipped until it
        /// is set to imperial.
        /// </summary>
        public EUnitMode DimensionDisplayUnitMode
        {
            get { return m_DimensionDispUnitMode; }
            set { m_DimensionDispUnitMode = value; }
        }
        public EUnitMode WeightDisplayUnitMode
        {
            get { return m_WeightDispUnitMode; }
            set { m_WeightDispUnitMode = value; }
        }
        public EBarSizeUnitType BarSizeBaseUnitType
        {
            get { return m_BarSizeBaseUnitType; }
        }
        public EUnitType DimensionBaseUnitType
        {
            get { return m_DimensionBaseUnitType; }
        }
        public EUnitType WeightBaseUnitType
        {
            get { return m_WeightBaseUnitType; }
        }
        public EBarSizeUnitType BarSizeDisplayUnitType
        {
            get { return m_BarSizeDispUnitType; }
            set { m_BarSizeDispUnitType = value; }
        }
        public EUnitType DimensionDispUnitType
        {
            get { return m_DimensionDispUnitType; }
            set { m_DimensionDispUnitType = value; }
        }
        public EUnitType WeightDispUnitType
        {
            get { return m_WeightDispUnitType; }
            set { m_WeightDispUnitType = value; }
        }
        public EUnitType DimensionSummaryDisplayUnitType
        {
            get { return m_DimSummaryDispUnitType; }
            set { m_DimSummaryDispUnitType = value; }
        }
        public EUnitType WeightSummaryDisplayUnitType
        {
            get { return m_WgtSummaryDispUnitType; }
            set { m_WgtSummaryDispUnitType = value; }
        }
        /// <summary>
        /// Applies to single dimensions shown in decimal feet, metres or centimetres. Millimetre
        /// and feet-and-inches displays always use 0 decimals, whatever this is set to.
        /// </summary>
        public int LengthPrecision
        {
            get { return m_LengthPrecision; }
            set { m_LengthPrecision = value; }
        }
        /// <summary>
        /// Same role as LengthPrecision, but for the summary display type used by the Total
        /// dimension methods.
        /// </summary>
        public int TotalLengthPrecision
        {
            get { return m_TotLengthPrecision; }
            set { m_TotLengthPrecision = value; }
        }
        /// <summary>
        /// Sets the decimal count for single weights: the library's NoOfDecimalPlaces, Math.Round,
        /// and the zero-padded format string in GetFormattedWeight and GetFormattedUnitWeight.
        /// </summary>
        public int WeightPrecision
        {
            get { return m_WeightPrecision; }
            set { m_WeightPrecision = value; }
        }
        public int TotalWeightPrecision
        {
            get { return m_TotWeightPrecision; }
            set { m_TotWeightPrecision = value; }
        }
        public bool UseFractionSymbols
        {
            get { return m_UseFractionSymbols; }
            set { m_UseFractionSymbols = value; }
        }
        public bool UseDashForInches
        {
            get { return m_UseDashForInches; }
            set { m_UseDashForInches = value; }
        }

        /// <summary>
        /// Affects only the imperial feet-and-inches post-pass; see the field for what it
        /// suppresses.
        /// </summary>
        public bool RemoveLeadingZeroFeet 
        {
            get { return removeLeadingZeroFeet; }
            set { removeLeadingZeroFeet = value; }
        }
        public EBarSizeConfig BarSizeConfiguration
        {
            get { return m_BarSizeConfig; }
            set { m_BarSizeConfig = value; }
        }        
        #endregion


        #region constructor
        /// <summary>
        /// Sets metric defaults: base mm/kg, display mm/kg for single values and m/tonne for
        /// totals, and precision 3 for total length, weight and total weight. Flags not assigned
        /// here start false, and LengthPrecision starts at 0.
        /// </summary>
        public UnitsManager()
        {
            // Creating the COM class needs the CADSUnitCom library registered on the machine. Any
            // failure surfaces here, at construction, rather than at the first conversion.
            m_Units = new Interop.CADSUnitCom.UnitClass();

            // default
            m_DimensionBaseUnitMode = EUnitMode.UNITMODE_METRIC;
            m_WeightBaseUnitMode = EUnitMode.UNITMODE_METRIC;
            m_BarSizeBaseUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC;

            m_DimensionBaseUnitType = EUnitType.UNITTYPE_MM;
            m_WeightBaseUnitType = EUnitType.UNITTYPE_KG;

            // default
            m_DimensionDispUnitMode = EUnitMode.UNITMODE_METRIC;
            m_WeightDispUnitMode = EUnitMode.UNITMODE_METRIC;
            m_BarSizeDispUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC;

            m_DimensionDispUnitType = EUnitType.UNITTYPE_MM;
            m_WeightDispUnitType = EUnitType.UNITTYPE_KG;
            // Totals default to coarser units than single items, so a list of millimetre lengths
            // sums into a metre figure and kilogram weights into tonnes.
            m_DimSummaryDispUnitType = EUnitType.UNITTYPE_M;
            m_WgtSummaryDispUnitType = EUnitType.UNITTYPE_TONNE;
            
            // default
            m_TotLengthPrecision = 3;
            // With these defaults, a weight of 12.3456 kg is rounded to 12.346, and the formatted
            // text keeps three decimals.
            m_WeightPrecision = 3;
            m_TotWeightPrecision = 3;
            
            // default
            m_BarSizeConfig = EBarSizeConfig.BARSIZECONFIG_METRIC;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Convert Dimension Based value in Display Units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedDimensionValueInDisplayUnits(double dValue, ref double dConvertedValue)
        {
            // Converts a stored dimension into the single-item display unit and rounds it to that
            // unit's decimal count. The result goes to dConvertedValue, and dValue is not changed.
            // The defaults are MM and 0 decimals, so an unmatched display type gives a plain
            // millimetre value rounded to a whole number.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format= Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            // Because the base type is fixed at mm, this switch always selects UNITTYPE_MM in the
            // shown code. The other cases map the remaining length types onto their library
            // counterparts, including the CM enum member onto UNITTYPE_CENTIMETERS.
            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;

            // Chooses the display unit together with its format and decimal count. Feet-and-inches
            // uses the fractional format FRC with 0 decimals. Millimetres use DEC with 0 decimals.
            // Decimal feet, metres and centimetres use DEC with LengthPrecision.
            switch (m_DimensionDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            // The decimal count is only pushed to the library for DEC. With FRC, NoOfDecimalPlaces
            // keeps whatever the previous call set.
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }

            // The value is both stored on the object and passed to the conversion call, so Value
            // also matches the input for any later FormattedText read.
            m_Units.Value = dValue;
            dConvertedValue = m_Units.ConvertBaseToDispUnit(dValue);
            // Math.Round uses round-half-to-even by default. With a millimetre display and 0
            // decimals, 1234.5 becomes 1234 while 1235.5 becomes 1236. If a metre conversion
            // returns 1.2345678 with precision 3, the result is 1.235.
            dConvertedValue = Math.Round(dConvertedValue, noOfDecimalPlaces);
        }

        /// <summary>
        /// Convert Weight Based value in Display Units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedWeightValueInDisplayUnits(double dValue, ref double dConvertedValue)
        {
            // Converts a stored weight into the single-item weight display unit and rounds it to
            // WeightPrecision. Only the four weight types are matched. Any other display type
            // leaves the display unit as kilograms, so the value is only rounded.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WeightDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            // The local format is never reassigned from DEC in this method, so this condition
            // always holds and WeightPrecision is always applied to the library.
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_WeightPrecision;
            }

            m_Units.Value = dValue;
            dConvertedValue = m_Units.ConvertBaseToDispUnit(dValue);
            // Rounded half-to-even with WeightPrecision. For example, 0.0625 at 3 decimals gives
            // 0.062, unlike the away-from-zero rounding people often expect.
            dConvertedValue = Math.Round(dConvertedValue, m_WeightPrecision);
        }

        /// <summary>
        /// Convert Total Dimension Based value in Display Units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedTotalDimensionValueInDisplayUnits(double dValue, ref double dConvertedValue)
        {
            // Same steps as the single-dimension conversion, but using the summary display type
            // and TotalLengthPrecision. With the default summary unit of metres and precision 3, a
            // stored 12345 mm comes back as 12.345 if the library divides by a thousand.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;

            }

            m_Units.BaseUnit = useUnit;

            // The same mapping as the single-item switch: feet-and-inches and millimetres get 0
            // decimals, and the decimal-based units take TotalLengthPrecision.
            switch (m_DimSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }
          
            m_Units.Value = dValue;
            dConvertedValue = m_Units.ConvertBaseToDispUnit(dValue);
            // Rounded half-to-even to the chosen decimal count, as in the single-dimension
            // conversion.
            dConvertedValue = Math.Round(dConvertedValue, noOfDecimalPlaces);
        }

        /// <summary>
        /// Convert Total Weight Based value in Display Units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedTotalWeightValueInDisplayUnits(double dValue, ref double dConvertedValue)
        {
            // Converts a stored weight into the summary weight display unit, which defaults to
            // tonnes. The library is told to use TotalWeightPrecision decimals.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WgtSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_TotWeightPrecision;
            }

            m_Units.Value = dValue;
            // Unlike the other base-to-display methods, no Math.Round follows. The value is
            // returned exactly as ConvertBaseToDispUnit produced it.
            dConvertedValue = m_Units.ConvertBaseToDispUnit(dValue); 
        }

        /// <summary>
        /// Dimension Based Values are converted and saved in base unit.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedDimensionValueInBaseUnits(double dValue, ref double dConvertedValue)
        {
            // Reverses the single-dimension conversion: dValue is taken to be in the display unit
            // and is returned in the base unit, millimetres, through ConvertDispToBaseUnit. The
            // display settings are set up the same way as in the display conversion, so both
            // directions agree on unit and format.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;

            switch (m_DimensionDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }

            m_Units.Value = dValue;
            // No rounding is applied here, so converting from metres or decimal feet can leave
            // fractional millimetres in the stored value.
            dConvertedValue = m_Units.ConvertDispToBaseUnit(dValue);
        }

        /// <summary>
        /// Weight Based Values are converted and saved in base unit.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedWeightValueInBaseUnits(double dValue, ref double dConvertedValue)
        {
            // Reverses the single-weight conversion: dValue is in the weight display unit and
            // comes back in kilograms, without rounding. An unmatched display type leaves both
            // units as kilograms, so the value is returned as given.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WeightDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_WeightPrecision;
            }

            m_Units.Value = dValue;
            // Any rounding here is up to the library. The code itself does not round the result.
            dConvertedValue = m_Units.ConvertDispToBaseUnit(dValue);
        }

        /// <summary>
        /// Total Dimension Based Values are converted and saved in base unit.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedTotalDimensionValueInBaseUnits(double dValue, ref double dConvertedValue)
        {
            // Converts a value shown in the summary dimension unit back to millimetres. It uses
            // the same unit, format and decimal setup as
            // GetConvertedTotalDimensionValueInDisplayUnits, and does not round.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;

            switch (m_DimSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }

            m_Units.Value = dValue;
            // The result is in millimetres, so callers should not assume it is a whole number.
            dConvertedValue = m_Units.ConvertDispToBaseUnit(dValue);
        }

        /// <summary>
        /// Weight Based Values are converted and saved in base unit.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dConvertedValue"></param>
        public void GetConvertedTotalWeightValueInBaseUnits(double dValue, ref double dConvertedValue)
        {
            // Converts a value shown in the summary weight unit back to kilograms. The library is
            // set to TotalWeightPrecision decimals, and the code does no rounding.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WgtSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_TotWeightPrecision;
            }

            m_Units.Value = dValue;
            // An unmatched summary type leaves the display unit as kilograms, so the input comes
            // back unchanged.
            dConvertedValue = m_Units.ConvertDispToBaseUnit(dValue);
        }

        /// <summary>
        /// Unit Manager rounds a metric Dimension to 1 mm.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="sRoundedDim"></param>
        public void GetRoundedDimensionForMetric(double dValue, ref string sRoundedDim)
        {
            // Produces text for a stored dimension in its own base unit with zero decimals, which
            // is whole millimetres given the fixed base. Because base and display units are the
            // same, no unit change happens. The text comes entirely from the library's
            // FormattedText for this Value.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;
            // Setting the display unit to the base unit makes the library format the value without
            // converting it.
            m_Units.DisplayUnit = useUnit;
            
            m_Units.NoOfDecimalPlaces = (short)0;
            m_Units.Value = dValue;
            m_Units.DisplayFormat = format;
            // FormattedText is built from the Value, units, decimal count and format assigned just
            // above, so every one of them must be set before this read.
            sRoundedDim = m_Units.FormattedText;
        }

        /// <summary>
        /// Dimension Based Values are formatted in the display units. After the required formatting we have to make sure that all
        /// cases will be covered
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="sFormattedText"></param>
        public void GetFormattedDimension(double dValue, ref string sFormattedText)
        {
            // Formats a stored dimension as display text for a single item. Millimetre and
            // feet-and-inches displays use the library's formatted text. Other units use a rounded
            // number written with the invariant culture. When the dimension display mode is
            // imperial, the text is then rewritten for feet-and-inches zero padding, the optional
            // dash and fraction symbols.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;

            switch (m_DimensionDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_LengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }


            m_Units.Value = dValue;

            // DisplayUnit is read back from the library right after being assigned, so this picks
            // the library's own text for millimetres and for the FRC feet-and-inches format.
            if (m_Units.DisplayUnit == UnitType.UNITTYPE_MM || m_Units.DisplayUnit == UnitType.UNITTYPE_FT_INCH)
            {
                sFormattedText = m_Units.FormattedText;
            }
            else
            {
                double convertedValue = m_Units.ConvertBaseToDispUnit(dValue);
                convertedValue = Math.Round(convertedValue, noOfDecimalPlaces);
                // Invariant culture always uses '.' as the decimal separator, and the plain
                // ToString drops trailing zeros. For example, 1.200 m prints as "1.2", not
                // "1.200".
                sFormattedText = convertedValue.ToString(CultureInfo.InvariantCulture);
            }
            // Runs only in imperial mode. The dash and fraction steps below run for any display
            // unit, but they only change text that has a feet mark or one of the listed fractions.
            if (m_DimensionDispUnitMode == EUnitMode.UNITMODE_IMPERIAL)
            {
                // add a 0 in front of fraction to the left of hypen so the format is ex. "1' 0-17/32""
                if (m_Units.DisplayUnit == UnitType.UNITTYPE_FT_INCH)
                {
                    // foot holds the index of the first feet mark, or -1 if there is none. The
                    // insertions below use foot + 1 as the point just after the mark.
                    int foot = -1;
                    foot = sFormattedText.IndexOf("'");
                    if (foot == -1 && !removeLeadingZeroFeet)
                    {
                        // Given text such as "6\"" with no feet part, this produces "0' 6\"". foot
                        // is then set to 1, the index of the inserted mark.
                        sFormattedText = sFormattedText.Insert(0, "0' ");
                        foot = 1;
                    }
                    char[] splitChar = { ' ' };
                    // The text is split on single spaces. Two parts means a feet part and one inch
                    // part. One part means the whole text is a single token, such as feet only.
                    string[] sFeetInches = sFormattedText.Split(splitChar);
                    if (sFeetInches.Length == 2)
                    {
                        if (sFeetInches[1].IndexOf('/') > 0 && !removeLeadingZeroFeet)
                        {
                            // Given "1' 17/32\"", the second part holds a '/' past index 0, so "
                            // 0" is inserted at index 2, giving "1' 0 17/32\"". Text with three
                            // parts, such as "0' 6 1/2\"", matches neither branch and is left as
                            // it is.
                            sFormattedText = sFormattedText.Insert(foot + 1, " 0");
                        }
                    } 
                    else if (sFeetInches !=null && sFeetInches.Length==1 && foot > 0)
                    {
                        // A single token with a feet mark after index 0, such as "5'", becomes "5'
                        // 0\"", so a bare feet value always shows zero inches. When foot is still
                        // -1, this branch is skipped.
                        sFormattedText = $"{sFormattedText.Insert(foot + 1, " 0\"")}";
                    }
                }

                // The builder starts from the text after zero padding, so the dash is placed
                // relative to any "0' " inserted above.
                StringBuilder modifiedDimension = new StringBuilder(sFormattedText);
                int apostropheIndex = -1;
                if (m_UseDashForInches)
                {

                    // The index is taken from the padded string, and the builder has the same
                    // content, so the index applies to both.
                    apostropheIndex = sFormattedText.IndexOf("'");
                    if (apostropheIndex > 0)
                    {
                        //Replace the space after the apostorpe with a '-'
                        if (apostropheIndex != modifiedDimension.Length - 1)
                        {
                            // Whatever character follows the mark is overwritten, not only a
                            // space. Given "1' 0 17/32\"", this gives "1'-0 17/32\"". A mark at
                            // the very end, or at index 0, leaves the text unchanged.
                            modifiedDimension[apostropheIndex + 1] = '-';
                        }



                    }
                }
                if (UseFractionSymbols)
                {
                    // Only these three fractions are searched, in this order. The other cases in
                    // the switch below cannot be reached from this list.
                    string[] imperialFormatSymbols = { "1/4", "1/2", "3/4" };
                    foreach (string fraction in imperialFormatSymbols)
                    {
                        // The search is a plain substring match on the padded text. A fraction at
                        // index 0 is not matched, because the test is > 0.
                        if (sFormattedText.IndexOf(fraction) > 0)
                        {
                            string replacementString = fraction;
                            switch (fraction)
                            {
                                case "1/4":
                                    replacementString = "¼";
                                    break;
                                case "1/2":
                                    replacementString = "½";
                                    break;
                                case "3/4":
                                    replacementString = "¾";
                                    break;
                                case "1/3":
                                    replacementString = "⅓";
                                    break;
                                case "2/3":
                                    replacementString = "⅔";
                                    break;
                                case "1/8":
                                    replacementString = "⅛";
                                    break;
                                case "3/8":
                                    replacementString = "⅜";
                                    break;
                                case "5/8":
                                    replacementString = "⅝";
                                    break;
                                case "7/8":
                                    replacementString = "⅞";
                                    break;
                            }
                            // Every occurrence of the first matching fraction is replaced, then
                            // the loop stops. For example, "2' 3 1/2\"" becomes "2' 3 ½\"", and a
                            // second, different fraction in the same text would stay as digits.
                            modifiedDimension = modifiedDimension.Replace(fraction, replacementString);
                            break;
                        }
                    }
                }

                // The rewritten text is returned only in imperial mode. Otherwise sFormattedText
                // keeps the text from the formatting step above.
                sFormattedText = modifiedDimension.ToString();
            }

        }

        /// <summary>
        /// Weight Based Values are formatted in the display units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="sFormattedText"></param>
        public void GetFormattedWeight(double dValue, ref string sFormattedText)
        {
            // Formats a stored weight in the single-item weight display unit. The value is
            // converted, rounded to WeightPrecision, and printed with exactly that many decimals,
            // keeping trailing zeros.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WeightDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_WeightPrecision;
            }

            m_Units.Value = dValue;

            double convertedValue = m_Units.ConvertBaseToDispUnit(dValue);
            convertedValue = Math.Round(convertedValue, m_WeightPrecision);
            // The format string is built one zero per decimal. With WeightPrecision 3 it becomes
            // "{0:0.000}", so 2.5 prints as "2.500" and 12.3456 prints as "12.346".
            string strFormatter = "{0:0.";
            for (int index = 0; index < m_WeightPrecision; index++)
            {
                strFormatter = strFormatter + "0";
            }
            strFormatter = strFormatter + "}";

            sFormattedText = string.Format(CultureInfo.InvariantCulture,strFormatter, Convert.ToDouble(convertedValue));
        }

        /// <summary>
        /// Builds the text for a per-length weight from two conversion factors, using the modes
        /// passed in rather than the stored display modes. The length factor is 1 base length unit
        /// (metres or decimal feet) in millimetres. The weight factor is 1 kg in kilograms or
        /// pounds. The result is unitWeightInBaseUnits times both factors, rounded and padded to
        /// WeightPrecision.
        /// </summary>
        public string GetFormattedUnitWeight(double unitWeightInBaseUnits, EUnitMode dimensionDisplayUnitMode, EUnitMode weightDisplayUnitMode)
        {
            try
            {
                string returnString = string.Empty;

                // A mode not listed here leaves BaseUnit and DisplayUnit as the previous call set
                // them, so the length factor would come from those units.
                switch (dimensionDisplayUnitMode)
                {
                    case EUnitMode.UNITMODE_METRIC:
                        m_Units.BaseUnit = UnitType.UNITTYPE_M;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_MM;
                        break;
                    case EUnitMode.UNITMODE_IMPERIAL:
                        m_Units.BaseUnit = UnitType.UNITTYPE_DEC_FT;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_MM;
                        break;
                    case EUnitMode.UNITMODE_SOFTMETRIC:
                        m_Units.BaseUnit = UnitType.UNITTYPE_M;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_MM;
                        break;
                }
                m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

                //Get the conversion factor for display length and base length.
                m_Units.Value = 1;
                // Converting 1 gives the multiplier from the base length unit to the display unit.
                // For example, if the library returns 1000 for metres to millimetres, factor1 is
                // 1000.
                double factor1 = m_Units.ConvertBaseToDispUnit(1);

                // Both metric and soft metric keep kilograms, so factor2 is only something other
                // than the kg-to-kg value when the mode is imperial.
                switch (weightDisplayUnitMode)
                {
                    case EUnitMode.UNITMODE_METRIC:
                        m_Units.BaseUnit = UnitType.UNITTYPE_KG;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_KG;
                        break;
                    case EUnitMode.UNITMODE_IMPERIAL:
                        m_Units.BaseUnit = UnitType.UNITTYPE_KG;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_LB;
                        break;
                    case EUnitMode.UNITMODE_SOFTMETRIC:
                        m_Units.BaseUnit = UnitType.UNITTYPE_KG;
                        m_Units.DisplayUnit = UnitType.UNITTYPE_KG;
                        break;
                }
                m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                //Get the conversion factor for display weight and base weight.
                m_Units.Value = 1;
                // Converting 1 kg gives the weight multiplier. With kg to kg this should be 1, so
                // the result depends only on the length factor.
                double factor2 = m_Units.ConvertBaseToDispUnit(1);


                double finalValue = 0;
                // For example, with factor1 1000, factor2 1 and an input of 0.888, finalValue is
                // 888. At precision 3 it prints as "888.000".
                finalValue = factor2 * factor1 * unitWeightInBaseUnits;

                // The same WeightPrecision is used for rounding and for padding, so the printed
                // decimals always match the rounding.
                finalValue = Math.Round(finalValue, m_WeightPrecision);
                string strFormatter = "{0:0.";
                for (int index = 0; index < m_WeightPrecision; index++)
                {
                    strFormatter = strFormatter + "0";
                }
                strFormatter = strFormatter + "}";
                returnString = string.Format(CultureInfo.InvariantCulture, strFormatter, Convert.ToDouble(finalValue));

                return returnString;

            }
            catch (Exception ex)
            {
                // Any failure, including from the COM object or from Math.Round with an
                // out-of-range precision, is rethrown as MmException. Only the original message is
                // carried over.
                throw new MmException(ex.Message);                
            }
        }

        /// <summary>
        /// Dimension Based Values are formatted in the display units. After the required formatting we have to make sure that all
        /// cases will be covered
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="sFormattedText"></param>
        public void GetFormattedTotalDimension(double dValue, ref string sFormattedText)
        {
            // The summary version of GetFormattedDimension. It uses the summary display type and
            // TotalLengthPrecision. The imperial post-pass still depends on the single-item
            // DimensionDisplayUnitMode, so totals are rewritten only when that mode is imperial.
            UnitType useUnit = UnitType.UNITTYPE_MM;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            int noOfDecimalPlaces = 0;

            switch (m_DimensionBaseUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    break;
                
            }

            m_Units.BaseUnit = useUnit;

            // With the default summary type of metres, this takes the decimal branch below, so
            // totals print as rounded invariant numbers such as "12.345".
            switch (m_DimSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_DEC_FT:
                    useUnit = UnitType.UNITTYPE_DEC_FT;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_FT_INCH:
                    useUnit = UnitType.UNITTYPE_FT_INCH;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_FRC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITTYPE_M:
                    useUnit = UnitType.UNITTYPE_M;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
                case EUnitType.UNITTYPE_MM:
                    useUnit = UnitType.UNITTYPE_MM;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = 0;
                    break;
                case EUnitType.UNITYTPE_CM:
                    useUnit = UnitType.UNITTYPE_CENTIMETERS;
                    format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
                    noOfDecimalPlaces = m_TotLengthPrecision;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = format;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)noOfDecimalPlaces;
            }

            m_Units.Value = dValue;

            if (m_Units.DisplayUnit == UnitType.UNITTYPE_MM || m_Units.DisplayUnit == UnitType.UNITTYPE_FT_INCH)
            {
                // Millimetre and feet-and-inches totals come straight from the library's
                // FormattedText.
                sFormattedText = m_Units.FormattedText;
            }
            else
            {
                double convertedValue = m_Units.ConvertBaseToDispUnit(dValue);
                convertedValue = Math.Round(convertedValue, noOfDecimalPlaces);
                // Trailing zeros are dropped here as well. A total of 12.300 m prints as "12.3".
                sFormattedText = convertedValue.ToString(CultureInfo.InvariantCulture);
            }
            if (m_DimensionDispUnitMode == EUnitMode.UNITMODE_IMPERIAL)
            {
                // add a 0 in front of fraction to the left of hypen so the format is ex. "1' 0-17/32""
                if (m_Units.DisplayUnit == UnitType.UNITTYPE_FT_INCH)
                {
                    int foot = -1;
                    foot = sFormattedText.IndexOf("'");
                    // When RemoveLeadingZeroFeet is true, text without a feet mark keeps foot at
                    // -1, and all the later insertions are skipped.
                    if (foot == -1 && !removeLeadingZeroFeet)
                    {
                        sFormattedText = sFormattedText.Insert(0, "0' ");
                        foot = 1;
                    }
                    char[] splitChar = { ' ' };
                    string[] sFeetInches = sFormattedText.Split(splitChar);
                    if (sFeetInches.Length == 2)
                    {
                        // Unlike GetFormattedDimension, this zero-padding is not gated on
                        // RemoveLeadingZeroFeet; text without a feet mark is left as it is.
                        if (sFeetInches[1].IndexOf('/') > 0 && foot != -1)
                        {
                            sFormattedText = sFormattedText.Insert(foot + 1, " 0");
                        }
                    }
                    else if (sFeetInches != null && sFeetInches.Length == 1 && foot > 0)
                    {
                        // A feet-only token such as "5'" gains " 0\"", the same as in the
                        // single-item formatter.
                        sFormattedText = $"{sFormattedText.Insert(foot + 1, " 0\"")}";
                    }
                }

                // The dash and fraction steps below work the same way as in GetFormattedDimension,
                // on the padded text.
                StringBuilder modifiedDimension = new StringBuilder(sFormattedText);
                int apostropheIndex = -1;
                if (m_UseDashForInches)
                {

                    apostropheIndex = sFormattedText.IndexOf("'");
                    if (apostropheIndex > 0)
                    {
                        //Replace the space after the apostorpe with a '-'
                        if (apostropheIndex != modifiedDimension.Length - 1)
                        {
                            // Overwrites the character after the first feet mark, unless the mark
                            // is the last character.
                            modifiedDimension[apostropheIndex + 1] = '-';
                        }



                    }
                }
                if (UseFractionSymbols)
                {
                    string[] imperialFormatSymbols = { "1/4", "1/2", "3/4" };
                    foreach (string fraction in imperialFormatSymbols)
                    {
                        // Only the first of "1/4", "1/2" and "3/4" found past index 0 is replaced,
                        // and every occurrence of it is changed.
                        if (sFormattedText.IndexOf(fraction) > 0)
                        {
                            string replacementString = fraction;
                            switch (fraction)
                            {
                                case "1/4":
                                    replacementString = "¼";
                                    break;
                                case "1/2":
                                    replacementString = "½";
                                    break;
                                case "3/4":
                                    replacementString = "¾";
                                    break;
                                case "1/3":
                                    replacementString = "⅓";
                                    break;
                                case "2/3":
                                    replacementString = "⅔";
                                    break;
                                case "1/8":
                                    replacementString = "⅛";
                                    break;
                                case "3/8":
                                    replacementString = "⅜";
                                    break;
                                case "5/8":
                                    replacementString = "⅝";
                                    break;
                                case "7/8":
                                    replacementString = "⅞";
                                    break;
                            }
                            modifiedDimension = modifiedDimension.Replace(fraction, replacementString);
                            break;
                        }
                    }
                }

                sFormattedText = modifiedDimension.ToString();
            }

        }

        /// <summary>
        /// Weight Based Values are formatted in the display units.
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="sFormattedText"></param>
        public void GetFormattedTotalWeight(double dValue, ref string sFormattedText)
        {
            // Formats a stored weight in the summary weight unit, which defaults to tonnes. It
            // rounds and pads to TotalWeightPrecision.
            UnitType useUnit = UnitType.UNITTYPE_KG;
            Interop.CADSUnitCom.Format format = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;

            switch (m_WeightBaseUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.BaseUnit = useUnit;

            switch (m_WgtSummaryDispUnitType)
            {
                case EUnitType.UNITTYPE_KG:
                    useUnit = UnitType.UNITTYPE_KG;
                    break;
                case EUnitType.UNITTYPE_TONNE:
                    useUnit = UnitType.UNITTYPE_TONNE;
                    break;
                case EUnitType.UNITTYPE_LB:
                    useUnit = UnitType.UNITTYPE_LB;
                    break;
                case EUnitType.UNITTYPE_TON:
                    useUnit = UnitType.UNITTYPE_TON;
                    break;
            }

            m_Units.DisplayUnit = useUnit;
            m_Units.DisplayFormat = Interop.CADSUnitCom.Format.FORMATTYPE_DEC;
            if (format == Interop.CADSUnitCom.Format.FORMATTYPE_DEC)
            {
                m_Units.NoOfDecimalPlaces = (short)m_TotWeightPrecision;
            }

            m_Units.Value = dValue;

            double convertedValue = m_Units.ConvertBaseToDispUnit(dValue);
            convertedValue = Math.Round(convertedValue, m_TotWeightPrecision);
            string strFormatter = "{0:0.";
            // With the default TotalWeightPrecision of 3, the format is "{0:0.000}", so a total of
            // 1.5 tonnes prints as "1.500".
            for (int index = 0; index < m_TotWeightPrecision; index++)
            {
                strFormatter = strFormatter + "0";
            }
            strFormatter = strFormatter + "}";

            // Invariant culture, so the text always uses '.' whatever the current locale.
            sFormattedText = string.Format(CultureInfo.InvariantCulture,strFormatter, Convert.ToDouble(convertedValue));
        }

        /// <summary>
        /// Returns the Weight units from UnitsManager as per the mode, displayed DoubleClicking a Weight Based Text
        /// </summary>
        /// <param name="bTotalWeight"></param>
        /// <returns></returns>
        /// <summary>The display unit of a single weight.</summary>
        public string GetWeightDisplayUnits() => GetWeightDisplayUnits(false);

        /// <summary>The display unit of a single dimension.</summary>
        public string GetDimensionDisplayUnits() => GetDimensionDisplayUnits(false);

        /// <summary>
        /// Returns the label for the current weight display unit. bTotalWeight chooses the summary
        /// unit instead of the single-item unit. The parameterless overload passes false.
        /// </summary>
        public string GetWeightDisplayUnits(bool bTotalWeight)
        {
            string useWeightUnit = "";
            EUnitType eUnitType = EUnitType.UNITTYPE_KG;

            if (bTotalWeight)
                eUnitType = m_WgtSummaryDispUnitType;
            else
                eUnitType = m_WeightDispUnitType;

            // Only the four weight types have labels. Any other value, such as a length type,
            // returns the empty string.
            switch (eUnitType)
            {
                case (EUnitType.UNITTYPE_KG):
                    useWeightUnit = "kgs";
                    break;
                case (EUnitType.UNITTYPE_LB):
                    useWeightUnit = "lbs";
                    break;
                case (EUnitType.UNITTYPE_TON):
                    useWeightUnit = "tons";
                    break;
                case (EUnitType.UNITTYPE_TONNE):
                    useWeightUnit = "tonnes";
                    break;
            }
            return useWeightUnit;
        }

        /// <summary>
        /// Returns the Dimension units from UnitsManager as per the mode, displayed DoubleClicking a Dimension Based Text
        /// </summary>
        /// <param name="bTotalDimension"></param>
        /// <returns></returns>
        public string GetDimensionDisplayUnits(bool bTotalDimension)
        {
            // Returns the label for the current dimension display unit. bTotalDimension chooses
            // the summary type, and the parameterless overload passes false.
            string useDimUnit = "";
            EUnitType eUnitType = EUnitType.UNITTYPE_MM;
            if (bTotalDimension)
                eUnitType = m_DimSummaryDispUnitType;
            else
                eUnitType = m_DimensionDispUnitType;
            
            // Each length type maps to a fixed label. A type outside these cases, such as a weight
            // type, gives the empty string.
            switch (eUnitType)
            {
                case (EUnitType.UNITTYPE_DEC_FT):
                    useDimUnit = "foot";
                    break;
                case (EUnitType.UNITTYPE_FT_INCH):
                    useDimUnit = "feet & inches";
                    break;
                case (EUnitType.UNITTYPE_M):
                    useDimUnit = "m";
                    break;
                case (EUnitType.UNITTYPE_MM):
                    useDimUnit = "mm";
                    break;
                case (EUnitType.UNITYTPE_CM):
                    useDimUnit = "cm";
                    break;
            }

            return useDimUnit;
        }
        #endregion
    }
}
