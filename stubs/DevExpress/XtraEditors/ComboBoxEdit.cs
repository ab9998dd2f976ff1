// Stand-in for DevExpress: a combo box editor. EditValue is the chosen item (or the text typed when typing is allowed);
// the drop-down lists Properties.Items; SelectedIndex follows EditValue and raises SelectedIndexChanged.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        private int _lastIndex = -1;
        private ListBox _list;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>Index of EditValue in the items (matching by value, else by text), or -1.</summary>
        public virtual int SelectedIndex
        {
            get { return FindIndex(EditValue); }
            set
            {
                if (value < 0 || value >= Properties.Items.Count) EditValue = null;
                else EditValue = Properties.Items[value];
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value; }
        }

        private int FindIndex(object value)
        {
            if (value == null || value is DBNull) return -1;
            int i = Properties.Items.IndexOf(value);
            if (i >= 0) return i;
            string s = Convert.ToString(value, CultureInfo.CurrentCulture);
            for (int k = 0; k < Properties.Items.Count; k++)
                if (Convert.ToString(Properties.Items[k], CultureInfo.CurrentCulture) == s) return k;
            return -1;
        }

        /// <summary>Typed text becomes the matching item, or the text itself.</summary>
        protected override object ParseText(string text)
        {
            for (int k = 0; k < Properties.Items.Count; k++)
                if (Convert.ToString(Properties.Items[k], CultureInfo.CurrentCulture) == text) return Properties.Items[k];
            return text;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            int i = SelectedIndex;
            if (i != _lastIndex)
            {
                _lastIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedIndexChanged(this);
            }
        }

        protected override Control CreatePopupControl()
        {
            // The drop-down is a WinForms ListBox in this stub; DevExpress shows its own list
            // control in the popup.
            _list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            foreach (var item in Properties.Items) _list.Items.Add(item);
            _list.SelectedIndex = SelectedIndex;
            _list.Height = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * _list.ItemHeight + 4;
            _list.MouseClick += (s, e) => { if (_list.SelectedIndex >= 0) ClosePopup(); };
            _list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return _list;
        }

        protected override object GetPopupValue() => _list != null && _list.SelectedIndex >= 0 ? _list.SelectedItem : EditValue;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly || IsPopupOpen || Properties.Items.Count == 0) return;
            if (e.KeyCode == Keys.Down && !e.Alt) { SelectedIndex = Math.Min(SelectedIndex + 1, Properties.Items.Count - 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up && !e.Alt) { SelectedIndex = Math.Max(SelectedIndex - 1, 0); e.Handled = true; }
        }
    }
}
