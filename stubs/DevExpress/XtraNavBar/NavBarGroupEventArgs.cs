// Stand-in for DevExpress: arguments naming a navigation bar group (ActiveGroupChanged).
using System;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }

        public NavBarGroup Group { get; }
    }
}
