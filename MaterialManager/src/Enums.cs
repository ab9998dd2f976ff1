namespace MaterialManager
{
    /// <summary>
    /// The scope that a report preview asks the host about (BarSchedulePreview's searchScope).
    /// </summary>
    public enum ESearchScope
    {
        AllBarSet = 0,
        DrawingSheet = 1,
        Member = 2,
        Release = 3,
        BidItem = 4,
        BidStructure = 5
    }

    /// <summary>
    /// How struck-out lines show (configuration SOD/StruckOutFormat: "Strike through" or "Blank line").
    /// </summary>
    public enum EStrikeOutFormat
    {
        StrikeThrough = 0,
        BlankLine = 1
    }

    /// <summary>
    /// ScheduleLine.LineType of a line that holds a bar item.
    /// </summary>
    public enum ScheduleLineType
    {
        ItemLine = 1
    }
}
