// Stand-in for DevExpress: settings of a check box editor (grid columns using it show check boxes).
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = string.Empty;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public bool FullFocusRect { get; set; }
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }

        public override string GetDisplayText(object value)
            => Equals(value, ValueChecked) || (value is bool b && b) ? "Checked" : "Unchecked";
    }
}
