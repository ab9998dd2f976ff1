namespace CommonDialogsLibrary.RangeTextConfiguration
{
    /// <summary>
    /// One keyword of a range text format as the format dialog orders it: UId is its position in the format.
    /// </summary>
    public class RangeTextFormat
    {
        public RangeTextFormat(int uId, int id, string displayText, string keyword)
        {
            UId = uId;
            Id = id;
            DisplayText = displayText;
            Keyword = keyword;
        }

        /// <summary>Position of the keyword in the format; the dialog rewrites it on OK.</summary>
        public int UId { get; set; }

        /// <summary>Position of the keyword when the dialog was opened.</summary>
        public int Id { get; private set; }

        public string DisplayText { get; private set; }

        public string Keyword { get; private set; }
    }
}
