using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary.RangeTextConfiguration
{
    /// <summary>
    /// Enumeration represents the required config item input details
    /// </summary>
    [ComVisible(true)]
    [Guid("787D4B6E-73AE-4626-BFAE-63101CE5F626")]
    public enum RangeType
    {
        /// <summary>
        /// COM clients pass these values as integers, so members must not be reordered or given new
        /// values. None is 0, and each member that follows is one higher, up to 9 for
        /// SingleIndicatorRange.
        /// </summary>
        None = 0,
        SingleFixedPitchRange,
        SingleMultiplePitchRange,
        AlternateSingleFixedPitchRange,
        AlternateMultiplePitchRange,
        StaggeredFixedPitchRange,
        StaggeredMultiplePitchRange,
        TaperedRange,
        AlternateRange,
        SingleIndicatorRange
    };

    /// <summary>
    /// Dispatch IDs and the GUID are the contract with COM clients and must not be changed.
    /// </summary>
    [ComVisible(true)]
    [Guid("1314F5A4-2FAE-4045-8CE6-DB01D5CDCF78")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRangeTextConfigurationDialog
    {
        /// <summary>
        /// Initialises and displays the range text configuration file dialog by taking all required inputs from API
        /// </summary>
        [DispId(1)]
        void DisplayDialog();

        /// <summary>
        /// Indicates whether the configuration dialog is opened or closed. 
        /// Returns true value if configuration dialog is open and false if configuration dialog is closed.
        /// </summary>
        [DispId(2)]
        bool DialogStatus { get; }
        /// <summary>
        /// Gets or sets the title of range text configuration dialog. 
        /// </summary>
        [DispId(3)]
        string DialogTitle { get; set; }

        /// <summary>
        /// Adds a keyword and description in the dictionary. 
        /// </summary>
        /// <returns>Returns bool - True, for success; False, for failure</returns>
        [DispId(4)]
        bool AddRangeTextFormatKeyword(string keyword, string displayValue);

        /// <summary>
        /// Adds the values for first and (possibly) second text format items of indicated RangeType. 
        /// </summary>
        /// <returns>Returns bool - True, for success; False, for failure</returns>
        [DispId(5)]
        bool AddConfigItem(RangeType rangeType, string textFormat1, string textAlignment1, string textFormat2, string textAlignment2);

        /// <summary>
        /// Gets the values for requested config item - the values for first and (possibly) second text format items of indicated RangeType.
        /// </summary>
        /// <returns>Returns bool - True, for success; False, for failure</returns>
        [DispId(6)]
        bool GetConfigItem(RangeType rangeType, ref string textFormat1, ref string textAlignment1, ref string textFormat2, ref string textAlignment2);

        /// <summary>
        /// Gets or sets the style of range text (text format character). 
        /// </summary>
        [DispId(7)]
        string RangeTextStyle { set; get; }

        /// <summary>
        /// Gets or sets the range text height. 
        /// </summary>
        [DispId(8)]
        string RangeTextHeight { set; get; }

        /// <summary>
        /// Gets or sets the range text width factor. 
        /// </summary>
        [DispId(9)]
        string RangeTextWidthFactor { set; get; }
    }
}
