// Stand-in for DevExpress: how a lookup editor searches as the user types.
namespace DevExpress.XtraEditors.Controls
{
    public enum SearchMode
    {
        OnlyInPopup,
        AutoComplete,
        AutoFilter,
        AutoSearch
    }
}
