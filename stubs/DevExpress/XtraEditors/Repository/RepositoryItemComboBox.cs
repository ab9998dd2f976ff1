// Stand-in for DevExpress: settings of a combo box editor: its items and drop-down settings.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();

        public ComboBoxItemCollection Items { get; }

        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public int DropDownItemHeight { get; set; }
        public bool HighlightedItemStyle { get; set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new ComboBoxEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
