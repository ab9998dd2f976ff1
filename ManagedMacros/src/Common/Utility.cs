using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;

namespace ManagedMacros.Common
{
    public static class Utility
    {
        /// <summary>
        /// The enum values that pass the filter, keyed by their name as shown (displayNames: "Non_Tapered" shows as
        /// "Non Tapered", "LinearTapered" as "Linear Tapered").
        /// </summary>
        public static Dictionary<string, T> AsDictionary<T>(Func<T, bool> filter, bool displayNames) where T : struct, Enum
        {
            Dictionary<string, T> items = new();
            foreach (T value in (T[])Enum.GetValues(typeof(T)))
            {
                if (filter(value))
                    items.Add(displayNames ? DisplayName(value.ToString()) : value.ToString(), value);
            }
            return items;
        }

        private static string DisplayName(string name)
        {
            StringBuilder text = new();
            for (int i = 0; i < name.Length; i++)
            {
                if (name[i] == '_')
                    text.Append(' ');
                else
                {
                    if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1]))
                        text.Append(' ');
                    text.Append(name[i]);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// The title for a dialog, or null to keep the one it has.
        /// </summary>
        public static string GetDialogName(string name)
        {
            return string.IsNullOrWhiteSpace(name) ? null : name;
        }

        /// <summary>
        /// True when the typed text must be refused: numbers take digits and one decimal point; imperial lengths
        /// also take feet, inch, hyphen, space and fraction marks.
        /// </summary>
        public static bool ValidateInputKeys(TextBox textBox, string text, bool imperial)
        {
            string kept = textBox == null ? string.Empty : textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength);
            foreach (char c in text ?? string.Empty)
            {
                if (char.IsDigit(c))
                    continue;
                if (c == '.' && !kept.Contains("."))
                {
                    kept += c;
                    continue;
                }
                if (imperial && "'\"- /".IndexOf(c) >= 0)
                    continue;
                return true;
            }
            return false;
        }
    }
}
