// Stand-in for DevExpress: whether a column sorts by its value or its display text.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }
}
