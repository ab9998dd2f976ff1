// Stand-in for DevExpress: the items a BarManager (or ribbon) owns.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarManagerItems : IEnumerable<BarItem>
    {
        private readonly List<BarItem> _items = new List<BarItem>();
        private readonly BarManager _manager;

        public BarManagerItems(BarManager manager) { _manager = manager; }

        public int Count => _items.Count;

        public BarItem this[int index] => _items[index];

        public BarItem this[string name] => _items.Find(i => i.Name == name);

        public void Add(BarItem item)
        {
            if (item == null || _items.Contains(item)) return;
            _items.Add(item);
            if (_manager != null) item.Manager = _manager;
            // The Id is the item's index here, not taken from BarManager.MaxItemId as in
            // DevExpress.
            if (item.Id < 0) item.Id = _items.Count - 1;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (var i in items) Add(i);
        }

        public bool Contains(BarItem item) => _items.Contains(item);

        public IEnumerator<BarItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
