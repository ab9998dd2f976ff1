// Stand-in for DevExpress: the style format conditions of a view.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class StyleFormatConditionCollection : IEnumerable<StyleFormatCondition>
    {
        private readonly List<StyleFormatCondition> _items = new List<StyleFormatCondition>();
        private readonly ColumnView _view;

        public StyleFormatConditionCollection(ColumnView view) { _view = view; }

        public int Count => _items.Count;

        public StyleFormatCondition this[int index] => _items[index];

        public int Add(StyleFormatCondition condition)
        {
            _items.Add(condition);
            _view?.Invalidate();
            return _items.Count - 1;
        }

        public void AddRange(StyleFormatCondition[] conditions)
        {
            _items.AddRange(conditions);
            _view?.Invalidate();
        }

        public void Clear() => _items.Clear();

        public IEnumerator<StyleFormatCondition> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }
}
