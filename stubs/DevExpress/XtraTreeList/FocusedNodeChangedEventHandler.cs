// Stand-in for DevExpress: handler of a tree list's FocusedNodeChanged event.
namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
