// Stand-in for DevExpress: settings of an image combo box: items standing for values, shown by description.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }

        public override string GetDisplayText(object value)
        {
            var item = Items.GetItem(value);
            return item != null ? item.Description : base.GetDisplayText(value);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new ImageComboBoxEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
