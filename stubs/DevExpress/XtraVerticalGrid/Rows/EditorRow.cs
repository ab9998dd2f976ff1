// Stand-in for DevExpress: a vertical grid row that shows a caption and an editor for its value.
namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRow : BaseRow
    {
        public EditorRow() { }

        public EditorRow(string fieldName) { Properties.FieldName = fieldName; Properties.Caption = fieldName; }

        protected override RowProperties CreateProperties() => new EditorRowProperties();

        public new EditorRowProperties Properties => (EditorRowProperties)base.Properties;
    }
}
