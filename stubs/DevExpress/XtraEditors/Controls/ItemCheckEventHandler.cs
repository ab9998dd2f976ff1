// Stand-in for DevExpress: handler of a checked list's ItemCheck event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
