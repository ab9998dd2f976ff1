// Stand-in for DevExpress: settings of a radio group: its options and how many columns they take.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int _columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get { return _columns; } set { _columns = value; OnPropertiesChanged(); } }
        public bool EnableFocusRect { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowAsyncSelection { get; set; }

        public override string GetDisplayText(object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(value);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new RadioGroup();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
