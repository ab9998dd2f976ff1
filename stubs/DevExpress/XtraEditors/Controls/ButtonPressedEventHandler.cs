// Stand-in for DevExpress: handler of a button editor's ButtonClick and ButtonPressed events.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
