// Stand-in for DevExpress: a date editor: EditValue is a DateTime (or null), typed as text or picked on a drop-down calendar.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar _calendar;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        /// <summary>The date shown (DateTime.MinValue when empty).</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            DateTimeChanged?.Invoke(this, e);
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return Properties.AllowNullInput != DevExpress.Utils.DefaultBoolean.False ? null : EditValue;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? (object)d : EditValue;
        }

        protected override Control CreatePopupControl()
        {
            // The drop-down here is a Windows Forms MonthCalendar, not the DevExpress calendar.
            // Picking a date keeps the time of day already held in EditValue.
            _calendar = new MonthCalendar { MaxSelectionCount = 1 };
            var single = _calendar.SingleMonthSize;
            _calendar.Size = new System.Drawing.Size(Math.Max(single.Width, 240), Math.Max(single.Height, 190));
            if (Properties.MinValue != DateTime.MinValue) _calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue != DateTime.MinValue) _calendar.MaxDate = Properties.MaxValue;
            if (EditValue is DateTime d && d >= _calendar.MinDate && d <= _calendar.MaxDate) _calendar.SetDate(d);
            _calendar.DateSelected += (s, e) => ClosePopup();
            _calendar.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return _calendar;
        }

        protected override object GetPopupValue()
        {
            if (_calendar == null) return EditValue;
            var day = _calendar.SelectionStart.Date;
            return EditValue is DateTime old ? day + old.TimeOfDay : day;
        }
    }
}
