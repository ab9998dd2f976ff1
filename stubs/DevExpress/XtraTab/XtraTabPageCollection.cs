// Stand-in for DevExpress: the pages of an XtraTabControl, hidden pages included.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        private readonly XtraTabControl _owner;

        public XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }

        public int Count => _pages.Count;

        public XtraTabPage this[int index] => _pages[index];

        public XtraTabPage Add(string text)
        {
            var p = new XtraTabPage(text);
            Add(p);
            return p;
        }

        public void Add(XtraTabPage page)
        {
            if (_pages.Contains(page)) return;
            page.TabControl = _owner;
            _pages.Add(page);
            _owner.UpdatePageVisibility();
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var p in pages) Add(p);
        }

        public void Insert(int index, XtraTabPage page)
        {
            page.TabControl = _owner;
            _pages.Insert(index, page);
            _owner.UpdatePageVisibility();
        }

        public void Remove(XtraTabPage page)
        {
            _pages.Remove(page);
            _owner.UpdatePageVisibility();
        }

        public void Clear()
        {
            _pages.Clear();
            _owner.UpdatePageVisibility();
        }

        public bool Contains(XtraTabPage page) => _pages.Contains(page);

        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _pages.GetEnumerator();
    }
}
