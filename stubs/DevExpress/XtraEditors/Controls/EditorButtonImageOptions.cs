// Stand-in for DevExpress: the image of an editor button.
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public ImageLocation Location { get; set; } = ImageLocation.MiddleCenter;
        public bool EnableTransparency { get; set; } = true;
    }
}
