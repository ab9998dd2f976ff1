// Stand-in for DevExpress: handler of a bar item's ItemClick event.
namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
