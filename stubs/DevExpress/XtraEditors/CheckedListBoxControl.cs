// Stand-in for DevExpress: a checked list box: items (CheckedListBoxItem or plain values) with check states, shown on a
// Windows Forms CheckedListBox; checking raises ItemChecking (cancellable) and ItemCheck. An item that is not enabled is
// drawn disabled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly CheckedListBox _list;
        private bool _syncing;

        public CheckedListBoxControl()
        {
            _list = new ItemList(this) { Dock = DockStyle.Fill, IntegralHeight = false };
            _list.ItemCheck += OnListItemCheck;
            _list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            _list.KeyDown += (s, e) => OnKeyDown(e);
            _list.Click += (s, e) => OnClick(e);
            _list.DoubleClick += (s, e) => OnDoubleClick(e);
            _list.MouseDown += (s, e) => OnMouseDown(e);
            Controls.Add(_list);
            Items.Changed += (s, e) => RebuildList();
            Items.ItemChanged += (s, item) => ShowItemState(item);
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public bool CheckOnClick
        {
            get { return _list.CheckOnClick; }
            set { _list.CheckOnClick = value; }
        }

        public bool MultiColumn { get { return _list.MultiColumn; } set { _list.MultiColumn = value; } }

        public SelectionMode SelectionMode { get { return _list.SelectionMode; } set { _list.SelectionMode = value; } }

        /// <summary>
        /// HotTrackItems and BorderStyle are only stored, and Appearance and LookAndFeel are never
        /// applied to the list; in DevExpress they highlight the item under the mouse, set the
        /// border and style the control.
        /// </summary>
        public bool HotTrackItems { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex { get { return _list.SelectedIndex; } set { _list.SelectedIndex = value; } }

        public object SelectedItem => SelectedIndex >= 0 ? Items[SelectedIndex] : null;

        public object SelectedValue => (SelectedItem as CheckedListBoxItem)?.Value;

        /// <summary>The checked items.</summary>
        public List<CheckedListBoxItem> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToList();

        public List<int> CheckedIndices => Enumerable.Range(0, Items.Count).Where(i => Items[i].CheckState == CheckState.Checked).ToList();

        public int ItemCount => Items.Count;

        public bool GetItemChecked(int index) => Items[index].CheckState == CheckState.Checked;

        public CheckState GetItemCheckState(int index) => Items[index].CheckState;

        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= Items.Count) return;
            var old = Items[index].CheckState;
            if (old == state) return;
            var checking = new ItemCheckingEventArgs(index, state, old);
            ItemChecking?.Invoke(this, checking);
            if (checking.Cancel) { ShowItemState(Items[index]); return; }
            Items[index].CheckState = checking.NewValue;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, checking.NewValue));
        }

        public object GetItemValue(int index) => Items[index].Value;

        public string GetItemText(int index) => Items[index].ToString();

        public void CheckAll()
        {
            for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true);
        }

        public void UnCheckAll()
        {
            for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false);
        }

        public void BeginUpdate() => Items.BeginUpdate();

        public void EndUpdate() => Items.EndUpdate();

        private void RebuildList()
        {
            _syncing = true;
            try
            {
                _list.BeginUpdate();
                _list.Items.Clear();
                foreach (var item in Items) _list.Items.Add(item, item.CheckState);
                _list.EndUpdate();
            }
            finally { _syncing = false; }
        }

        private void ShowItemState(CheckedListBoxItem item)
        {
            int i = Items.IndexOf(item);
            if (i < 0 || i >= _list.Items.Count || _list.GetItemCheckState(i) == item.CheckState) return;
            _syncing = true;
            try { _list.SetItemCheckState(i, item.CheckState); }
            finally { _syncing = false; }
        }

        /// <summary>The list that shows the items: an item that is not enabled is drawn in the disabled text colour, and
        /// not as selected.</summary>
        private sealed class ItemList : CheckedListBox
        {
            private readonly CheckedListBoxControl _owner;

            public ItemList(CheckedListBoxControl owner) { _owner = owner; }

            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                if (e.Index >= 0 && e.Index < _owner.Items.Count && !_owner.Items[e.Index].Enabled)
                    e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index,
                        (e.State | DrawItemState.Disabled) & ~DrawItemState.Selected, SystemColors.GrayText, e.BackColor);
                base.OnDrawItem(e);
            }
        }

        private void OnListItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (_syncing || e.Index < 0 || e.Index >= Items.Count) return;
            var item = Items[e.Index];
            if (!item.Enabled) { e.NewValue = e.CurrentValue; return; }
            var checking = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
            ItemChecking?.Invoke(this, checking);
            if (checking.Cancel) { e.NewValue = e.CurrentValue; return; }
            e.NewValue = checking.NewValue;
            _syncing = true;
            try { item.CheckState = checking.NewValue; }
            finally { _syncing = false; }
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, checking.NewValue));
        }
    }
}
