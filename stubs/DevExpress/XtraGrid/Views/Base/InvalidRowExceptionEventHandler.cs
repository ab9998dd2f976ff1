// Stand-in for DevExpress: handler of a view's InvalidRowException event.
namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
}
