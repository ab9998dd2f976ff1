namespace MaterialManager.DataManager
{
    /// <summary>
    /// Column lengths that the bid item and bid structure code trims values to (the import and
    /// the dialogs read Column.MaxLength); the same lengths the dialogs' editors allow.
    /// </summary>
    public partial class MaterialDataSet
    {
        internal void ApplyColumnLengths()
        {
            BidItem.BidItemColumn.MaxLength = 20;
            BidItem.DescriptionColumn.MaxLength = 50;
            BidStructure.CodeColumn.MaxLength = 20;
            BidStructure.DescriptionColumn.MaxLength = 50;
        }
    }
}
