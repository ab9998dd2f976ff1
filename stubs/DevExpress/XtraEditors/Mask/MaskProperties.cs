// Stand-in for DevExpress: the input mask of a text editor. Numeric masks accept numbers only; RegEx and Regular masks
// accept text that the expression matches.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskType MaskType { get; set; } = MaskType.None;
        public string EditMask { get; set; } = string.Empty;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public CultureInfo Culture { get; set; }

        /// <summary>True when <paramref name="text"/> is acceptable (partial input included for numeric masks).</summary>
        public bool IsAcceptable(string text, bool complete)
        {
            if (string.IsNullOrEmpty(text)) return IgnoreMaskBlank || !complete;
            switch (MaskType)
            {
                case MaskType.Numeric:
                    var nf = (Culture ?? CultureInfo.CurrentCulture).NumberFormat;
                    string pattern = "^-?\\d*(" + Regex.Escape(nf.NumberDecimalSeparator) + "\\d*)?$";
                    string t = text.Replace(nf.NumberGroupSeparator, string.Empty);
                    if (!Regex.IsMatch(t, pattern)) return false;
                    if (!string.IsNullOrEmpty(EditMask) && !EditMask.Contains(".") && !EditMask.StartsWith("n", StringComparison.OrdinalIgnoreCase) && !EditMask.StartsWith("f", StringComparison.OrdinalIgnoreCase)
                        && t.Contains(nf.NumberDecimalSeparator)) return false;
                    return true;
                case MaskType.RegEx:
                case MaskType.Regular:
                    if (string.IsNullOrEmpty(EditMask)) return true;
                    // Partial input is never checked against the expression in this stub, while a
                    // DevExpress RegEx mask rejects a typed character that cannot lead to a match.
                    if (complete) return Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                    return true;
                default:
                    return true;
            }
        }
    }
}
