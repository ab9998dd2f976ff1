/*
 * Converts between stored integer millimetre lengths and their user-facing text, and rescales
 * weights for display. GetDimension parses text into a long. It takes metric or unset input as a
 * plain integer, and imperial input as feet and inches through IsValidImperialDimension and
 * GetFeetAndInches, which yield millimetres. GetFormattedDimension runs the reverse path, turning
 * millimetres back into a feet-and-inches string whose hyphenated and plain forms both parse again
 * through GetDimension.
 */
using System;
using System.Globalization;
using System.Text;
using System.Linq;

namespace CuttingStockOptimiser.OffcutViewer.Helpers
{
    public class UnitsManager
    {
        private const long FeetToInchFactor = 12;
        private const double InchToMillimeterFactor = 25.4;

        /// <summary>
        /// Kg divides by 1000 and rounds to three decimals, so 1234.5678 gives 1.235; Tonnes passes
        /// the value through, and any other unit leaves 0.
        /// </summary>
        public static void GetConvertedWeight(double data , CsoWeightUnitType type , out double convertedData)
        {
            convertedData = 0;
            switch (type)
            {
                case CsoWeightUnitType.Kg:
                    convertedData = Math.Round((data / 1000), 3);
                    break;
                case CsoWeightUnitType.Tonnes:
                    convertedData = data;
                    break;
            }
        }

        /// <summary>
        /// Metric and None expect a whole number with no unit text; any unit other than these and
        /// Imperial returns DimensionUnitNotSet with dimension left at 0.
        /// </summary>
        public static EResult GetDimension(string dimensionData,  CsoDimensionUnitType dimensionUnit , out long dimension)
        {
            dimension = 0;
            if (string.IsNullOrEmpty(dimensionData))
            {
                return EResult.InvalidDataFormat;
            }
            switch (dimensionUnit)
            {
               case CsoDimensionUnitType.Metric:
                case CsoDimensionUnitType.None:
                    if (!long.TryParse(dimensionData, out dimension))
                    {
                        return EResult.InvalidDataFormat;
                    }
                    break;
               case CsoDimensionUnitType.Imperial:
                    if (!IsValidImperialDimension(dimensionData, out dimension))
                    {
                        return EResult.InvalidDataFormat;
                    }
                    break;
                default:
                    return EResult.DimensionUnitNotSet;
            }
            return EResult.Success;
        }

        private static bool IsValidImperialDimension(string dimensionData, out long dimension)
        {
            try
            {
                dimension = 0;
                if (string.IsNullOrEmpty(dimensionData))
                {
                    return false;
                }
                long inchValue;
                long feetValue;
                // Hyphens are removed first, so 10'-6" and 10'6" parse the same.
                if (!GetFeetAndInches(dimensionData.Replace("-", ""), out inchValue, out feetValue))
                {
                    return false;
                }
                // Total inches times 25.4, rounded to the nearest integer by Convert.ToInt32:
                // 10'6" is 126 inches, or 3200.4, stored as 3200.
                dimension = Convert.ToInt32(((feetValue * FeetToInchFactor) + inchValue) * InchToMillimeterFactor);
                return true;
            }
            catch (Exception e)
            {
                throw new CuttingStockOptimiserException(e.Message, e);
            }
        }

        private static bool GetFeetAndInches(string lengthData, out long inchValue, out long feetValue)
        {
            inchValue = 0;
            feetValue = 0;
            var dimension = lengthData.Trim();
            // The shortest accepted form is four characters, such as 1'2"; inputs like 1'" or 5"
            // fail here.
            if (dimension.Length < 4)
            {
                return false;
            }
            // The text must end with a double quote and contain exactly one apostrophe; every
            // double quote is removed before the split.
            if (dimension.Substring(dimension.Length - 1, 1).Equals("\""))
            {
                dimension = dimension.Replace("\"", "");
                if (dimension.Count(a => a.Equals('\'')) is > 1 or 0)
                {
                    return false;
                }
                string[] feetAndInches = dimension.Split('\'');
                if (feetAndInches.Count() != 2)
                {
                    return false;
                }
                string feet = feetAndInches[0];
                // The digit check on ASCII bytes rejects signs, spaces and decimal points, and
                // non-ASCII characters encode as '?' and fail too. An empty part passes this check
                // but fails TryParse below.
                if (Encoding.ASCII.GetBytes(feet).Any(a => a is < 48 or > 57))
                {
                    return false;
                }

                string inches = feetAndInches[1];
                if (Encoding.ASCII.GetBytes(inches).Any(a => a is < 48 or > 57))
                {
                    return false;
                }
                inchValue = 0;
                if (!long.TryParse(inches, out inchValue))
                {
                    return false;
                }
                // Inches must be 0 to 11; 12 or more belongs in the feet part.
                if (inchValue >= FeetToInchFactor)
                {
                    return false;
                }
                feetValue = 0;
                if (!long.TryParse(feet, out feetValue))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives an empty string; Metric and any other unit give the value's own text;
        /// Imperial input that does not parse as a double also gives an empty string.
        /// </summary>
        public static string GetFormattedDimension(object dimension, CsoDimensionUnitType dimensionUnit, bool addHyphen)
        {
            try
            {
                string length = string.Empty;
                if (dimension == null)
                {
                    return length;
                }
                switch (dimensionUnit)
                {
                    case CsoDimensionUnitType.Metric:
                        length = dimension.ToString();
                        break;
                    case CsoDimensionUnitType.Imperial:
                        
                        double lengthInDouble;
                        if (!Double.TryParse(dimension.ToString(), out lengthInDouble))
                        {
                            return length;
                        }

                        // For 3200 mm this is 125.98 inches: 10 feet with 5.98 inches left over,
                        // which rounds to 6 and gives 10'-6".
                        var lengthInInches = (lengthInDouble / InchToMillimeterFactor); 
                         var feet = Convert.ToInt32(Math.Truncate(lengthInInches / FeetToInchFactor));
                        var inches = Convert.ToInt32(lengthInInches % FeetToInchFactor);
                        // Rounding can reach 12: 3352 mm is 131.97 inches, 10 feet and 11.97
                        // inches, which rounds to 12 and carries to 11'-0".
                        if (inches == FeetToInchFactor)
                        { 
                            feet++;
                            inches = 0;
                        }
                        if(addHyphen)
                        {
                            length = feet.ToString(CultureInfo.CurrentCulture) + "'-" + inches.ToString(CultureInfo.CurrentCulture) + "\"";
                        }
                        else
                        {
                            length = feet.ToString(CultureInfo.CurrentCulture) + "'" + inches.ToString(CultureInfo.CurrentCulture) + "\"";
                        }
                        break;
                    default:
                        length = dimension.ToString();
                        break;
                }
                return length;
            }
            catch (Exception e)
            {
                throw new CuttingStockOptimiserException(e.Message, e);
            }
        }
    }
}
