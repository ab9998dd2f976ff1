// Stand-in for DevExpress: an item of an image combo box: the value it stands for, its description and image index.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(object value) : this(System.Convert.ToString(value), value, -1) { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; } = string.Empty;
        public int ImageIndex { get; set; } = -1;

        public override string ToString() => Description;
    }
}
