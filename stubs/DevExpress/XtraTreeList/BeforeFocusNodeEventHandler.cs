// Stand-in for DevExpress: handler of a tree list's BeforeFocusNode event.
namespace DevExpress.XtraTreeList
{
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
}
