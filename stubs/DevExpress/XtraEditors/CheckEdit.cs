// Stand-in for DevExpress: a check editor on a Windows Forms CheckBox; EditValue is ValueChecked/ValueUnchecked.
// Check editors sharing a RadioGroupIndex in one parent act as radio buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box;

        public CheckEdit()
        {
            _box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false, Text = Properties.Caption };
            _box.CheckStateChanged += (s, e) => { if (!IsDisplayingValue) OnBoxChanged(); };
            ForwardEvents(_box);
            Controls.Add(_box);
            Size = new Size(75, 19);
            base.EditValue = false;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public CheckState CheckState
        {
            get
            {
                if (IsChecked(EditValue)) return CheckState.Checked;
                if (Properties.AllowGrayed && (EditValue == null || EditValue is DBNull || Equals(EditValue, Properties.ValueGrayed))) return CheckState.Indeterminate;
                return CheckState.Unchecked;
            }
            set
            {
                EditValue = value == CheckState.Checked ? Properties.ValueChecked
                    : value == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked;
            }
        }

        private bool IsChecked(object v) => Equals(v, Properties.ValueChecked) || (v is bool b && b && Equals(Properties.ValueChecked, true));

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        /// <summary>Changes the check as a click on the box does.</summary>
        internal void Toggle() => _box.CheckState = _box.Checked ? CheckState.Unchecked : CheckState.Checked;

        private void OnBoxChanged()
        {
            if (Properties.ReadOnly)
            {
                OnEditValueDisplay(EditValue);
                return;
            }
            // Clicking a checked editor that has a RadioGroupIndex unchecks it here, unlike
            // DevExpress, where a checked editor in a radio group stays checked until another in
            // its group is chosen.
            var state = _box.CheckState;
            SetEditValue(state == CheckState.Checked ? Properties.ValueChecked
                : state == CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked, false);
        }

        protected override void OnEditValueDisplay(object value)
        {
            if (_box == null) return;
            _box.ThreeState = Properties.AllowGrayed;
            _box.CheckState = CheckState;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c is CheckEdit other && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
            CheckedChanged?.Invoke(this, e);
            CheckStateChanged?.Invoke(this, e);
            Properties.RaiseCheckedChanged(this, e);
        }

        protected override void OnPropertiesChanged()
        {
            if (_box == null) return;
            _box.Text = Properties.Caption;
            var a = Properties.Appearance;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) _box.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) _box.BackColor = a.BackColor;
            if (a.Options.UseFont && a.HasFont) _box.Font = a.Font;
            _box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            _box.Appearance = Appearance.Normal;
            _box.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }
}
