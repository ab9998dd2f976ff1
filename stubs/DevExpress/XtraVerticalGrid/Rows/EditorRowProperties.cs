// Stand-in for DevExpress: the settings of an editor row: its value, field name, editor and read-only state.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRowProperties : RowProperties
    {
        private object _value;
        private RepositoryItem _rowEdit;
        private bool _readOnly;

        /// <summary>The value the row holds and shows.</summary>
        public object Value
        {
            get { return _value; }
            set { if (!Equals(_value, value)) { _value = value; OnChanged(); } }
        }

        public string FieldName { get; set; } = string.Empty;

        public RepositoryItem RowEdit
        {
            get { return _rowEdit; }
            set { _rowEdit = value; OnChanged(); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        public bool AllowEdit { get; set; } = true;

        internal void SetValueSilently(object value) => _value = value;
    }
}
