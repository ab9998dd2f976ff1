// Stand-in for DevExpress: handler of a container's ValidatingEditor event.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
