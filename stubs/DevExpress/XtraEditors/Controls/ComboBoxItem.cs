// Stand-in for DevExpress: an item of a combo box that stands for a value.
namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItem
    {
        public ComboBoxItem() { }

        public ComboBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public override string ToString() => System.Convert.ToString(Value);
    }
}
