// Stand-in for DevExpress: handler asking for a popup container editor's text.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}
