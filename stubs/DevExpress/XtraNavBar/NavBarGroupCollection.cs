// Stand-in for DevExpress: the groups of a navigation bar.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupCollection : IEnumerable<NavBarGroup>
    {
        private readonly List<NavBarGroup> _groups = new List<NavBarGroup>();
        private readonly NavBarControl _owner;

        public NavBarGroupCollection(NavBarControl owner) { _owner = owner; }

        public int Count => _groups.Count;

        public NavBarGroup this[int index] => _groups[index];

        public NavBarGroup this[string caption] => _groups.Find(g => g.Caption == caption);

        public NavBarGroup Add()
        {
            var g = new NavBarGroup();
            Add(g);
            return g;
        }

        public void Add(NavBarGroup group)
        {
            if (_groups.Contains(group)) return;
            group.NavBar = _owner;
            _groups.Add(group);
            _owner.LayoutGroups();
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (var g in groups) Add(g);
        }

        public int IndexOf(NavBarGroup group) => _groups.IndexOf(group);

        public IEnumerator<NavBarGroup> GetEnumerator() => _groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _groups.GetEnumerator();
    }
}
