// Stand-in for DevExpress: a combo box whose drop-down is a checked list; on close, when a check was changed in it,
// EditValue becomes the checked values joined by the separator, and checking follows EditValue when
// SynchronizeEditValueWithCheckedItems is on.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private CheckedListBox _list;
        private bool _checkChanged;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override bool AcceptOnOutsideClick => true;

        protected override Control CreatePopupControl()
        {
            // The drop-down is a WinForms CheckedListBox in this stub; DevExpress shows its own
            // checked list control in the popup.
            _list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
            _checkChanged = false;
            foreach (var item in Properties.Items) _list.Items.Add(item, item.CheckState);
            _list.Height = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * _list.ItemHeight + 6;
            _list.ItemCheck += (s, e) =>
            {
                if (e.Index >= 0 && e.Index < Properties.Items.Count) Properties.Items[e.Index].CheckState = e.NewValue;
                _checkChanged |= e.NewValue != e.CurrentValue;
            };
            _list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return _list;
        }

        protected override object GetPopupValue() => _checkChanged ? Properties.GetCheckedText() : EditValue;

        public void CheckAll()
        {
            foreach (var i in Properties.Items) i.CheckState = CheckState.Checked;
            RefreshEditValue();
        }

        public void SetEditValue(object value)
        {
            EditValue = value;
        }

        /// <summary>Makes EditValue the checked values' text.</summary>
        public void RefreshEditValue() => EditValue = Properties.GetCheckedText();

        protected override void OnEditValueChanged(EventArgs e)
        {
            if (Properties.SynchronizeEditValueWithCheckedItems)
            {
                var parts = (Convert.ToString(EditValue) ?? string.Empty).Split(Properties.SeparatorChar).Select(p => p.Trim()).ToList();
                foreach (var item in Properties.Items)
                    item.CheckState = parts.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            base.OnEditValueChanged(e);
        }
    }
}
