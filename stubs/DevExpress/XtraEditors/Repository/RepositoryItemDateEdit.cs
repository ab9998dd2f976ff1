// Stand-in for DevExpress: settings of a date editor: range, null date and formats (short date unless set).
using System;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public object NullDate { get; set; } = DateTime.MinValue;
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
        public bool VistaEditTime { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? string.Empty;
            if (value is DateTime d)
            {
                // In this stub a date equal to NullDate shows NullText only when it is also
                // DateTime.MinValue, while DevExpress shows NullText for any date equal to
                // NullDate.
                if (NullDate is DateTime nd && d == nd && d == DateTime.MinValue) return NullText ?? string.Empty;
                if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.GetDisplayText(d);
                return d.ToString("d", CultureInfo.CurrentCulture);
            }
            return base.GetDisplayText(value);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new DateEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
