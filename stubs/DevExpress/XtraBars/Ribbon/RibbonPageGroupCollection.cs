// Stand-in for DevExpress: the groups of a ribbon page.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        private readonly List<RibbonPageGroup> _groups = new List<RibbonPageGroup>();
        private readonly RibbonPage _page;

        public RibbonPageGroupCollection(RibbonPage page) { _page = page; }

        public int Count => _groups.Count;

        public RibbonPageGroup this[int index] => _groups[index];

        public void Add(RibbonPageGroup group)
        {
            group.Page = _page;
            _groups.Add(group);
            _page.Rebuild();
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (var g in groups) Add(g);
        }

        public void Remove(RibbonPageGroup group)
        {
            _groups.Remove(group);
            _page.Rebuild();
        }

        public IEnumerator<RibbonPageGroup> GetEnumerator() => _groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _groups.GetEnumerator();
    }
}
