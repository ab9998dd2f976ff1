// Stand-in for DevExpress: a format type and string that turn a value into display text.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; } = FormatType.None;
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }

        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);

        /// <summary>Display text of <paramref name="value"/> under this format.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            IFormatProvider provider = Format ?? CultureInfo.CurrentCulture;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                string fmt = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
                if (FormatType == FormatType.Numeric && value is string s && double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out double d))
                    value = d;
                if (FormatType == FormatType.DateTime && value is string sd && DateTime.TryParse(sd, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime dt))
                    value = dt;
                return string.Format(provider, fmt, value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        public void Assign(FormatInfo other)
        {
            if (other == null) return;
            FormatType = other.FormatType;
            FormatString = other.FormatString;
            Format = other.Format;
        }
    }
}
