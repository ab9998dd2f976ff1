// Stand-in for DevExpress: the views a grid control holds.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class BaseViewCollection : IEnumerable<BaseView>
    {
        private readonly List<BaseView> _items = new List<BaseView>();
        private readonly GridControl _owner;

        public BaseViewCollection(GridControl owner) { _owner = owner; }

        public int Count => _items.Count;

        public BaseView this[int index] => _items[index];

        public void Add(BaseView view)
        {
            if (view == null || _items.Contains(view)) return;
            _items.Add(view);
            view.GridControl = _owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (var v in views) Add(v);
        }

        public void Remove(BaseView view) => _items.Remove(view);

        public bool Contains(BaseView view) => _items.Contains(view);

        public IEnumerator<BaseView> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
