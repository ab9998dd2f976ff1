// Stand-in for DevExpress: the items of an image combo box, found by value.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)base[index]; }
            set { base[index] = value; }
        }

        public int Add(ImageComboBoxItem item) => base.Add(item);

        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);

        /// <summary>The item whose Value equals <paramref name="value"/>, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this)
                if (Equals(item.Value, value) || (item.Value != null && value != null && Convert.ToString(item.Value) == Convert.ToString(value))) return item;
            return null;
        }
    }
}
