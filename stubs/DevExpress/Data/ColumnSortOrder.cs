// Stand-in for DevExpress: the sort direction of a column.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
