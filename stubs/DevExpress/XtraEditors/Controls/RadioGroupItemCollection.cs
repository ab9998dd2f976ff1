// Stand-in for DevExpress: the options of a radio group.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : IEnumerable<RadioGroupItem>, IEnumerable
    {
        private readonly List<RadioGroupItem> _items = new List<RadioGroupItem>();

        internal event EventHandler Changed;

        public int Count => _items.Count;

        public RadioGroupItem this[int index] => _items[index];

        public int Add(RadioGroupItem item)
        {
            _items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
            return _items.Count - 1;
        }

        public void AddRange(RadioGroupItem[] items)
        {
            _items.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Insert(int index, RadioGroupItem item)
        {
            _items.Insert(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Remove(RadioGroupItem item)
        {
            _items.Remove(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void RemoveAt(int index) => Remove(_items[index]);

        public void Clear()
        {
            _items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public int IndexOf(RadioGroupItem item) => _items.IndexOf(item);

        /// <summary>Index of the item whose value equals <paramref name="value"/>, or -1.</summary>
        public int GetItemIndexByValue(object value) => _items.FindIndex(i => Equals(i.Value, value));

        public IEnumerator<RadioGroupItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
