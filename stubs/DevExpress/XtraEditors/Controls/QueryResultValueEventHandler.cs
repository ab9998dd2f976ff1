// Stand-in for DevExpress: handler asking for a popup container's value.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}
