// Stand-in for DevExpress: handler of a navigation bar link click.
namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
