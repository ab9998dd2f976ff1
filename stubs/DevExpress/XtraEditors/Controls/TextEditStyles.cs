// Stand-in for DevExpress: whether a button editor's text box is shown and editable.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }
}
