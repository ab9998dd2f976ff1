// Stand-in for DevExpress: the paint style family of a navigation bar.
namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind
    {
        Default,
        ExplorerBar,
        SideBar,
        NavigationPane,
        SkinExplorerBar,
        SkinNavigationPane
    }
}
