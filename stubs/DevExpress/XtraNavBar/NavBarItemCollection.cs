// Stand-in for DevExpress: the link items of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavBarItemCollection : Collection<NavBarItem>
    {
        public void AddRange(NavBarItem[] items)
        {
            foreach (var i in items) Add(i);
        }
    }
}
