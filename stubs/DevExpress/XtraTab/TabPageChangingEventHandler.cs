// Stand-in for DevExpress: handler of an XtraTabControl's SelectedPageChanging event.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
