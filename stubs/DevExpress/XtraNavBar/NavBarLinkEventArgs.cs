// Stand-in for DevExpress: arguments of a navigation bar link click.
using System;

namespace DevExpress.XtraNavBar
{
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItem item) { Item = item; }

        public NavBarItem Item { get; }
    }
}
