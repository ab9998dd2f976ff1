// Stand-in for Interop.CADSUnitCom: the unit object that converts a value between units and formats it (decimal, or feet and inches with fractions).
using System;
using System.Globalization;

namespace Interop.CADSUnitCom
{
    /// <summary>Units the object knows; lengths convert among themselves, weights among themselves.</summary>
    public enum UnitType
    {
        UNITTYPE_MM = 0,
        UNITTYPE_CENTIMETERS = 1,
        UNITTYPE_M = 2,
        UNITTYPE_DEC_FT = 3,
        UNITTYPE_FT_INCH = 4,
        UNITTYPE_KG = 5,
        UNITTYPE_LB = 6,
        UNITTYPE_TON = 7,
        UNITTYPE_TONNE = 8
    }

    /// <summary>Decimal text, or fractions (feet and inches).</summary>
    public enum Format
    {
        FORMATTYPE_DEC = 0,
        FORMATTYPE_FRC = 1
    }

    /// <summary>
    /// Holds a value in BaseUnit and gives it in DisplayUnit. FT_INCH values are in inches;
    /// FormattedText writes them as feet and inches to the nearest 1/32 inch, for example 1' 5 1/2".
    /// </summary>
    public class UnitClass
    {
        public UnitType BaseUnit { get; set; } = UnitType.UNITTYPE_MM;

        public UnitType DisplayUnit { get; set; } = UnitType.UNITTYPE_MM;

        public Format DisplayFormat { get; set; } = Format.FORMATTYPE_DEC;

        public short NoOfDecimalPlaces { get; set; }

        /// <summary>The value in BaseUnit.</summary>
        public double Value { get; set; }

        /// <summary>Value in DisplayUnit, as text in DisplayFormat.</summary>
        public string FormattedText
        {
            get
            {
                double display = ConvertBaseToDispUnit(Value);
                if (DisplayUnit == UnitType.UNITTYPE_FT_INCH)
                {
                    return FormatFeetInches(display);
                }

                if (DisplayFormat == Format.FORMATTYPE_FRC)
                {
                    return FormatFraction(display);
                }

                int places = Math.Max(0, (int)NoOfDecimalPlaces);
                return Math.Round(display, places, MidpointRounding.AwayFromZero).ToString("F" + places, CultureInfo.InvariantCulture);
            }
        }

        public double ConvertBaseToDispUnit(double value)
        {
            return value * Factor(BaseUnit) / Factor(DisplayUnit);
        }

        public double ConvertDispToBaseUnit(double value)
        {
            return value * Factor(DisplayUnit) / Factor(BaseUnit);
        }

        /// <summary>Size of one unit in millimetres (lengths) or kilograms (weights).</summary>
        private static double Factor(UnitType unit)
        {
            switch (unit)
            {
                case UnitType.UNITTYPE_CENTIMETERS: return 10.0;
                case UnitType.UNITTYPE_M: return 1000.0;
                case UnitType.UNITTYPE_DEC_FT: return 304.8;
                case UnitType.UNITTYPE_FT_INCH: return 25.4;
                case UnitType.UNITTYPE_KG: return 1.0;
                case UnitType.UNITTYPE_LB: return 0.45359237;
                case UnitType.UNITTYPE_TON: return 907.18474;
                case UnitType.UNITTYPE_TONNE: return 1000.0;
                default: return 1.0;
            }
        }

        private static string FormatFeetInches(double inches)
        {
            string sign = inches < 0 ? "-" : string.Empty;
            long thirtySeconds = (long)Math.Round(Math.Abs(inches) * 32.0, MidpointRounding.AwayFromZero);
            long feet = thirtySeconds / (12 * 32);
            long restThirtySeconds = thirtySeconds % (12 * 32);
            long wholeInches = restThirtySeconds / 32;
            string fraction = Fraction(restThirtySeconds % 32, 32);

            string inchText;
            if (restThirtySeconds == 0)
            {
                inchText = string.Empty;
            }
            else if (wholeInches == 0)
            {
                inchText = fraction + "\"";
            }
            else
            {
                inchText = wholeInches.ToString(CultureInfo.InvariantCulture) + (fraction.Length > 0 ? " " + fraction : string.Empty) + "\"";
            }

            if (feet == 0)
            {
                return sign + (inchText.Length > 0 ? inchText : "0\"");
            }

            return sign + feet.ToString(CultureInfo.InvariantCulture) + "'" + (inchText.Length > 0 ? " " + inchText : string.Empty);
        }

        private static string FormatFraction(double value)
        {
            long thirtySeconds = (long)Math.Round(Math.Abs(value) * 32.0, MidpointRounding.AwayFromZero);
            long whole = thirtySeconds / 32;
            string fraction = Fraction(thirtySeconds % 32, 32);
            string text = whole == 0 && fraction.Length > 0 ? fraction : whole.ToString(CultureInfo.InvariantCulture) + (fraction.Length > 0 ? " " + fraction : string.Empty);
            return (value < 0 ? "-" : string.Empty) + text;
        }

        private static string Fraction(long numerator, long denominator)
        {
            if (numerator == 0)
            {
                return string.Empty;
            }

            while (numerator % 2 == 0)
            {
                numerator /= 2;
                denominator /= 2;
            }

            return numerator.ToString(CultureInfo.InvariantCulture) + "/" + denominator.ToString(CultureInfo.InvariantCulture);
        }
    }
}
