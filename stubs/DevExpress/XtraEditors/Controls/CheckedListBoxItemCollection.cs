// Stand-in for DevExpress: the items of a checked list or checked combo box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>, IEnumerable
    {
        private readonly List<CheckedListBoxItem> _items = new List<CheckedListBoxItem>();
        private int _update;

        /// <summary>Raised when items are added or removed.</summary>
        internal event EventHandler Changed;

        /// <summary>Raised when an item's check state changes.</summary>
        internal event EventHandler<CheckedListBoxItem> ItemChanged;

        private void OnChanged()
        {
            if (_update == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        public int Count => _items.Count;

        public CheckedListBoxItem this[int index] => _items[index];

        /// <summary>The item with this value, or null.</summary>
        public CheckedListBoxItem this[object value] => _items.FirstOrDefault(i => Equals(i.Value, value));

        public int Add(CheckedListBoxItem item)
        {
            item.Changed += OnItemChanged;
            _items.Add(item);
            OnChanged();
            return _items.Count - 1;
        }

        private void OnItemChanged(object sender, EventArgs e) => ItemChanged?.Invoke(this, (CheckedListBoxItem)sender);

        public int Add(object value) => Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));

        public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));

        public int Add(object value, CheckState checkState) => Add(new CheckedListBoxItem(value, checkState));

        public int Add(object value, string description) => Add(new CheckedListBoxItem(value, description));

        public int Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState, enabled));

        public int Add(object value, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, null, checkState, enabled));

        public void AddRange(CheckedListBoxItem[] items)
        {
            _update++;
            foreach (var i in items) Add(i);
            _update--;
            OnChanged();
        }

        public void AddRange(object[] values)
        {
            _update++;
            foreach (var v in values) Add(v);
            _update--;
            OnChanged();
        }

        public void Insert(int index, CheckedListBoxItem item)
        {
            item.Changed += OnItemChanged;
            _items.Insert(index, item);
            OnChanged();
        }

        public void Remove(CheckedListBoxItem item)
        {
            if (_items.Remove(item)) { item.Changed -= OnItemChanged; OnChanged(); }
        }

        public void Remove(object value)
        {
            var item = value as CheckedListBoxItem ?? this[value];
            if (item != null) Remove(item);
        }

        public void RemoveAt(int index) => Remove(_items[index]);

        public void Clear()
        {
            foreach (var i in _items) i.Changed -= OnItemChanged;
            _items.Clear();
            OnChanged();
        }

        public int IndexOf(CheckedListBoxItem item) => _items.IndexOf(item);

        public int IndexOf(object value) => _items.FindIndex(i => Equals(i.Value, value));

        public bool Contains(object value) => value is CheckedListBoxItem c ? _items.Contains(c) : IndexOf(value) >= 0;

        public void BeginUpdate() => _update++;

        public void EndUpdate()
        {
            if (_update > 0) _update--;
            OnChanged();
        }

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues() => _items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();

        public IEnumerator<CheckedListBoxItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
