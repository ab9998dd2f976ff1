// Stand-in for DevExpress: handler of an XtraTabControl's SelectedPageChanged event.
namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
