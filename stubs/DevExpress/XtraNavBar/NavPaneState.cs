// Stand-in for DevExpress: whether the navigation pane is expanded.
namespace DevExpress.XtraNavBar
{
    public enum NavPaneState
    {
        Expanded,
        Collapsed
    }
}
