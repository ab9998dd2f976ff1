// Stand-in for DevExpress: the items of a combo box editor.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : IList
    {
        private readonly List<object> _items = new List<object>();
        private int _update;

        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (_update == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        public int Count => _items.Count;

        public object this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; OnChanged(); }
        }

        public int Add(object item)
        {
            _items.Add(item);
            OnChanged();
            return _items.Count - 1;
        }

        public void AddRange(object[] items)
        {
            _items.AddRange(items);
            OnChanged();
        }

        public void AddRange(ICollection items)
        {
            foreach (var i in items) _items.Add(i);
            OnChanged();
        }

        public void Insert(int index, object item)
        {
            _items.Insert(index, item);
            OnChanged();
        }

        public void Remove(object item)
        {
            if (_items.Remove(item)) OnChanged();
        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
            OnChanged();
        }

        public void Clear()
        {
            _items.Clear();
            OnChanged();
        }

        public bool Contains(object item) => _items.Contains(item);

        public int IndexOf(object item) => _items.IndexOf(item);

        public void BeginUpdate() => _update++;

        public void EndUpdate()
        {
            if (_update > 0) _update--;
            OnChanged();
        }

        public void Assign(ComboBoxItemCollection other)
        {
            _items.Clear();
            _items.AddRange(other._items);
            OnChanged();
        }

        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }
}
