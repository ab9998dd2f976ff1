// Stand-in for DevExpress: handler of a popup editor's Closed event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
