// Stand-in for DevExpress: handler of a popup editor's CloseUp event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}
