// Stand-in for DevExpress: the image settings of a SimpleButton.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        private Image _image;
        private int _imageIndex = -1;
        private ImageList _imageList;

        internal event EventHandler Changed;

        public Image Image { get { return _image; } set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageList ImageList { get { return _imageList; } set { _imageList = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get; set; } = ImageLocation.Default;

        /// <summary>The image to show: the explicit one, else the indexed image of the list.</summary>
        internal Image Resolve()
        {
            if (_image != null) return _image;
            if (_imageList != null && _imageIndex >= 0 && _imageIndex < _imageList.Images.Count) return _imageList.Images[_imageIndex];
            return null;
        }
    }
}
