// Stand-in for DevExpress: settings of a checked combo box: the items to check and the separator of the checked values' text.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public bool SynchronizeEditValueWithCheckedItems { get; set; } = true;
        public DefaultBoolean ForceUpdateEditValue { get; set; } = DefaultBoolean.Default;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public int DropDownRows { get; set; } = 7;

        /// <summary>The checked values as text, joined by the separator.</summary>
        internal string GetCheckedText()
            => string.Join(SeparatorChar + " ", Items.GetCheckedValues());

        protected internal override BaseEdit CreateEditor()
        {
            var e = new CheckedComboBoxEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
