// Stand-in for DevExpress: settings of a lookup editor: the list it looks values up in, its value and display fields, and drop-down columns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;

        public object DataSource { get { return _dataSource; } set { _dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public bool AutoSearchColumnIndex { get; set; }

        /// <summary>The rows of the data source.</summary>
        internal IList GetList() => _dataSource == null ? null : ListBindingHelper.GetList(_dataSource, null) as IList;

        internal object GetField(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p?.GetValue(row);
        }

        /// <summary>The data source row whose value field equals <paramref name="keyValue"/>, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            var list = GetList();
            if (list == null || keyValue == null || keyValue is DBNull) return null;
            foreach (var row in list)
            {
                var v = GetField(row, _valueMember);
                if (Equals(v, keyValue) || Convert.ToString(v, CultureInfo.InvariantCulture) == Convert.ToString(keyValue, CultureInfo.InvariantCulture)) return row;
            }
            return null;
        }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var list = GetList();
            return list != null && rowIndex >= 0 && rowIndex < list.Count ? GetField(list[rowIndex], fieldName) : null;
        }

        public object GetKeyValue(int rowIndex) => GetDataSourceValue(_valueMember, rowIndex);

        public object GetDisplayValueByKeyValue(object keyValue) => GetField(GetDataSourceRowByKeyValue(keyValue), _displayMember);

        public override string GetDisplayText(object value)
        {
            var row = GetDataSourceRowByKeyValue(value);
            if (row == null) return value == null || value is DBNull ? NullText ?? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            return Convert.ToString(GetField(row, _displayMember), CultureInfo.CurrentCulture);
        }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new LookUpEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
