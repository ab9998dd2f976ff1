// Stand-in for DevExpress: the settings of a vertical grid row (its caption).
using System;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        private string _caption = string.Empty;

        internal event EventHandler Changed;

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; OnChanged(); }
        }

        public string CustomizationCaption { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public DevExpress.Utils.FormatInfo Format { get; } = new DevExpress.Utils.FormatInfo();
    }
}
