// Stand-in for DevExpress: the images of a bar item.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        private Image _image;
        private Image _largeImage;
        private int _imageIndex = -1;

        internal event EventHandler Changed;

        public Image Image { get { return _image; } set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get { return _largeImage; } set { _largeImage = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int LargeImageIndex { get; set; } = -1;

        internal Image Resolve(object images)
        {
            if (_image != null) return _image;
            if (images is ImageList list && _imageIndex >= 0 && _imageIndex < list.Images.Count) return list.Images[_imageIndex];
            // Falls back to the large image. LargeImageIndex is never read here, while DevExpress
            // uses both for large display.
            return _largeImage;
        }
    }
}
