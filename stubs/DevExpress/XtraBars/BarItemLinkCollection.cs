// Stand-in for DevExpress: the item links of a bar, sub-menu or ribbon group.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();

        public BarItemLinkCollection(object owner) { Owner = owner; }

        public object Owner { get; }

        internal event EventHandler Changed;

        public int Count => _links.Count;

        public BarItemLink this[int index] => _links[index];

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item) { BeginGroup = beginGroup };
            _links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (var i in items) Add(i);
        }

        public void Remove(BarItemLink link)
        {
            _links.Remove(link);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            _links.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<BarItemLink> GetEnumerator() => _links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _links.GetEnumerator();
    }
}
