namespace CommonDialogsLibrary.RangeTextConfiguration
{
    #region Using directives

    using System;

    using MaterialManager.DataManager;

    #endregion

    /// <summary>
    /// Class representing a Range Text Format
    /// </summary>
    public class RangeTextConfig
    {
        /// <summary>
        /// Gets or sets Range Type Index
        /// </summary>
        
        public int RangeTypeIndex { get; set; }

        /// <summary>
        /// Gets or sets Text Format 1
        /// </summary>
        public string TextFormat1 { get; set; }

        /// <summary>
        /// Gets or sets Text Format 2
        /// </summary>
        public string TextFormat2 { get; set; }

        /// <summary>
        /// Gets or sets Text Alignment1
        /// </summary>
        public string TextAlignment1 { get; set; }

        /// <summary>
        /// Gets or sets Text Alignment 2
        /// </summary>
        public string TextAlignment2 { get; set; }

        /// <summary>
        /// Gets or sets Display Text
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Constructor for class
        /// </summary>
        public RangeTextConfig(int rangeTypeIndex, string textFormat1, string textAlignment1, string textFormat2, string textAlignment2)
        {
            // Any failure while building the object is rethrown as MmException, keeping the
            // original as the inner exception.
            try
            {
                this.RangeTypeIndex = rangeTypeIndex;
                // The display text is resolved once, here; setting RangeTypeIndex later does not
                // update DisplayText.
                this.DisplayText = GetRangeTypeDisplayText(rangeTypeIndex);
                this.TextFormat1 = textFormat1;
                this.TextAlignment1 = textAlignment1;
                this.TextFormat2 = textFormat2;
                this.TextAlignment2 = textAlignment2;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Gets the range type display text corresponding to its index.
        /// </summary>
        /// <param name="rangeTypeIndex">Range type index</param>
        /// <returns>Range type display index</returns>
        private static string GetRangeTypeDisplayText(int rangeTypeIndex)
        {
            // The cast does not check the value, so an index with no matching RangeType member
            // falls through the switch and gives an empty string.
            var rangeType = (RangeType)rangeTypeIndex;
            // Empty is also the result for RangeType.None, so callers cannot tell None apart from
            // an unknown index.
            var displayText = string.Empty;

            // Each label comes from Resource at call time, so the text follows the current UI
            // culture when the object is built.
            switch (rangeType)
            {
                case RangeType.SingleFixedPitchRange:
                    displayText = Resource.Range_Type_Single_Fixed_Pitch_Range;
                    break;
                case RangeType.SingleMultiplePitchRange:
                    displayText = Resource.Range_Type_Single_Multiple_Pitch_Range;
                    break;
                case RangeType.AlternateRange:
                    displayText = Resource.Range_Type_Alternate_Range;
                    break;
                case RangeType.AlternateSingleFixedPitchRange:
                    displayText = Resource.Range_Type_Alternate_Single_Fixed_Pitch_Range;
                    break;
                case RangeType.AlternateMultiplePitchRange:
                    displayText = Resource.Range_Type_Alternate_Multiple_Pitch_Range;
                    break;
                case RangeType.StaggeredFixedPitchRange:
                    displayText = Resource.Range_Type_Staggered_Fixed_Pitch_Range;
                    break;
                case RangeType.StaggeredMultiplePitchRange:
                    displayText = Resource.Range_Type_Staggered_Multiple_Pitch_Range;
                    break;
                case RangeType.TaperedRange:
                    displayText = Resource.Range_Type_Tapered_Range;
                    break;
                case RangeType.SingleIndicatorRange:
                    displayText = Resource.Range_Type_Single_Indicator_Range;
                    break;
                case RangeType.None:
                    break;
            }

            return displayText;
        }
    }

    /// <summary>
    /// Defines display name and keyword for each RangeTextFormat
    /// </summary>
    public class RangeTextFormat
    {
        /// <summary>
        /// Gets or sets UId
        /// </summary>
        public int UId { get; set; }

        /// <summary>
        /// Gets or sets Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets Display Text
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Gets or sets keyword
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>  
        /// Constructor for RangeTextFormat  
        /// </summary>  
        public RangeTextFormat(int id, int uId, string displayText, string keyword)
        {
            // Id and UId are stored as given; this class does not check that either is unique or
            // that the keyword is non-empty.
            this.Id = id;
            this.UId = uId;
            this.DisplayText = displayText;
            this.Keyword = keyword;
        }
    }
}
