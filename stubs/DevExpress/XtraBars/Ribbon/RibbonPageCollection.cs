// Stand-in for DevExpress: the pages of a ribbon.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        private readonly List<RibbonPage> _pages = new List<RibbonPage>();
        private readonly RibbonControl _ribbon;

        public RibbonPageCollection(RibbonControl ribbon) { _ribbon = ribbon; }

        public int Count => _pages.Count;

        public RibbonPage this[int index] => _pages[index];

        public void Add(RibbonPage page)
        {
            page.Ribbon = _ribbon;
            _pages.Add(page);
            page.Rebuild();
            _ribbon.RebuildPages();
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (var p in pages) Add(p);
        }

        public void Remove(RibbonPage page)
        {
            _pages.Remove(page);
            _ribbon.RebuildPages();
        }

        public int IndexOf(RibbonPage page) => _pages.IndexOf(page);

        public IEnumerator<RibbonPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _pages.GetEnumerator();
    }
}
