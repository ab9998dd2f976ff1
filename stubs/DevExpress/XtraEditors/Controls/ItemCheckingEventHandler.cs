// Stand-in for DevExpress: handler of a checked list's ItemChecking event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}
