// Stand-in for DevExpress: an item of a checked list: a value, its description and check state.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
        private CheckState _state;

        public CheckedListBoxItem() { }

        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked, true) { }

        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true) { }

        public CheckedListBoxItem(object value, CheckState checkState) : this(value, null, checkState, true) { }

        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked, true) { }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true) { }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            _state = checkState;
            Enabled = enabled;
        }

        internal event EventHandler Changed;

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public CheckState CheckState
        {
            get { return _state; }
            set
            {
                if (_state == value) return;
                _state = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void InvertCheckState() => CheckState = _state == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

        public override string ToString() => Description ?? Convert.ToString(Value);
    }
}
