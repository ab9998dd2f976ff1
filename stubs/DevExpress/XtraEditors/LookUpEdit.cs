// Stand-in for DevExpress: a lookup editor: EditValue is the value field of the chosen row of Properties.DataSource,
// shown by its display field; the drop-down lists the rows by the visible columns.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : PopupBaseEdit
    {
        private ListView _popup;

        public LookUpEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>Index of the chosen row in the data source, or -1.</summary>
        public int ItemIndex
        {
            get
            {
                var list = Properties.GetList();
                var row = Properties.GetDataSourceRowByKeyValue(EditValue);
                return list == null || row == null ? -1 : list.IndexOf(row);
            }
            set { EditValue = Properties.GetKeyValue(value); }
        }

        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);

        public object GetColumnValue(string fieldName) => Properties.GetField(GetSelectedDataRow(), fieldName);

        /// <summary>
        /// The drop-down here is a Windows Forms ListView, not the DevExpress lookup popup. Its
        /// column widths are three times LookUpColumnInfo.Width, with a minimum of 40, and its
        /// height allows about 18 pixels a row. For example, 5 rows with DropDownRows 7 gives 5 *
        /// 18 + 24 = 114.
        /// </summary>
        protected override Control CreatePopupControl()
        {
            _popup = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None };
            var cols = Properties.Columns.Where(c => c.Visible).ToList();
            if (cols.Count == 0) cols.Add(new LookUpColumnInfo(Properties.DisplayMember));
            foreach (var c in cols) _popup.Columns.Add(string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption, Math.Max(40, c.Width * 3));
            var list = Properties.GetList();
            int current = ItemIndex;
            if (list != null)
                for (int i = 0; i < list.Count; i++)
                {
                    var values = cols.Select(c => Convert.ToString(Properties.GetField(list[i], c.FieldName), CultureInfo.CurrentCulture)).ToArray();
                    var item = new ListViewItem(values) { Tag = i };
                    _popup.Items.Add(item);
                    if (i == current) item.Selected = true;
                }
            _popup.Height = Math.Max(1, Math.Min(_popup.Items.Count, Properties.DropDownRows)) * 18 + 24;
            _popup.Width = Math.Max(Width, _popup.Columns.Cast<ColumnHeader>().Sum(c => c.Width) + 6);
            _popup.MouseClick += (s, e) => ClosePopup();
            _popup.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return _popup;
        }

        protected override object GetPopupValue()
            => _popup != null && _popup.SelectedItems.Count > 0 ? Properties.GetKeyValue((int)_popup.SelectedItems[0].Tag) : EditValue;

        protected override object ParseText(string text)
        {
            var list = Properties.GetList();
            if (list != null)
                foreach (var row in list)
                    if (Convert.ToString(Properties.GetField(row, Properties.DisplayMember), CultureInfo.CurrentCulture) == text)
                        return Properties.GetField(row, Properties.ValueMember);
            return EditValue;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
        }
    }
}
