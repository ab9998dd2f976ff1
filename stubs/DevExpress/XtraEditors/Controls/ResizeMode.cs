// Stand-in for DevExpress: how a popup follows resizing.
namespace DevExpress.XtraEditors.Controls
{
    public enum ResizeMode
    {
        Default,
        FrameResize,
        LiveResize
    }
}
