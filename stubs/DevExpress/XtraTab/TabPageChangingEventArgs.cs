// Stand-in for DevExpress: arguments of an XtraTabControl's SelectedPageChanging event; the handler may cancel.
namespace DevExpress.XtraTab
{
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }

        public bool Cancel { get; set; }
    }
}
