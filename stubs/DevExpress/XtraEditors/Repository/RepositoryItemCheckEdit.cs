// Stand-in for DevExpress: settings of a check box editor (grid columns using it show check boxes).
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "Check";

        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public System.Drawing.ContentAlignment GlyphVAlignment { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public bool FullFocusRect { get; set; }
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        internal void RaiseCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged?.Invoke(sender, e);
            CheckStateChanged?.Invoke(sender, e);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new CheckEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }

        public override string GetDisplayText(object value)
            => Equals(value, ValueChecked) || (value is bool b && b) ? "Checked" : "Unchecked";
    }
}
