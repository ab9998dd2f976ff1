// Stand-in for DevExpress: an image combo box editor: EditValue is the chosen item's Value, shown by its description.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        public override int SelectedIndex
        {
            get { var item = Properties.Items.GetItem(EditValue); return item == null ? -1 : Properties.Items.IndexOf(item); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        public new ImageComboBoxItem SelectedItem
        {
            get { return Properties.Items.GetItem(EditValue); }
            set { EditValue = value?.Value; }
        }

        protected override object ParseText(string text)
        {
            foreach (ImageComboBoxItem i in Properties.Items) if (i.Description == text) return i.Value;
            return text;
        }

        protected override object GetPopupValue() => base.GetPopupValue() is ImageComboBoxItem i ? i.Value : EditValue;
    }
}
