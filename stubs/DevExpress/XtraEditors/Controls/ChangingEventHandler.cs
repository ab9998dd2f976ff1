// Stand-in for DevExpress: handler of an editor's value-changing event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
