namespace MaterialManager.DataManager
{
    /// <summary>
    /// Column lengths that the code trims values to (it reads Column.MaxLength): the bid item and
    /// bid structure codes and descriptions and the release's sheet number, the same lengths the
    /// dialogs' editors allow, and the bar set's label notes, which the CAD side sends in and
    /// which take the longest text field of the drawing's data.
    /// </summary>
    public partial class MaterialDataSet
    {
        internal void ApplyColumnLengths()
        {
            BidItem.BidItemColumn.MaxLength = 20;
            BidItem.DescriptionColumn.MaxLength = 50;
            BidStructure.CodeColumn.MaxLength = 20;
            BidStructure.DescriptionColumn.MaxLength = 50;
            MaterialRelease.SheetNumberColumn.MaxLength = 10;
            Barset.BarLabelNotesColumn.MaxLength = 255;
            Barset.ExtraLabelNotes1Column.MaxLength = 255;
            Barset.ExtraLabelNotes2Column.MaxLength = 255;
            Barset.ExtraLabelNotes3Column.MaxLength = 255;
            Barset.ExtraLabelNotes4Column.MaxLength = 255;
        }
    }
}
