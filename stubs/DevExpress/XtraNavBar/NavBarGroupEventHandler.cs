// Stand-in for DevExpress: handler of navigation bar group events.
namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
}
