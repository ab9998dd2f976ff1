/*
 * Declares the settings for placing SOD output as a COM dispatch interface. It holds string
 * filters, table types and template file paths, boolean switches for what to include, place or
 * display, an integer fixed height and a double scale factor. Every member is a read-write
 * property and no methods are declared. Dispatch ids run from 1 to 24, except for TaperBarText and
 * TaperBarTextLocation, which carry none.
 */
#pragma warning disable CS1591
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    ///<summary>
    /// Summary description for IMmSODConfig.
    ///</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("FE8CD73E-E678-4047-B7DA-922D2CB15E20")]
    public interface IMmSODConfig
    {
        [DispId(1)]
        string Filter
        {
            get;
            set;
        }

        [DispId(2)]
        string TableType
        {
            get;
            set;
        }

        /// <summary>
        /// FixedHeight is an int, so it cannot hold a fractional height, unlike the double
        /// SODScaleFactor.
        /// </summary>
        [DispId(3)]
        int FixedHeight
        {
            get;
            set;
        }

        [DispId(4)]
        bool InclStraightBar
        {
            get;
            set;
        }

        [DispId(5)]
        bool InclBlankLine
        {
            get;
            set;
        }

        [DispId(6)]
        bool InclCouplStrBar
        {
            get;
            set;
        }

        [DispId(7)]
        bool UseRounding
        {
            get;
            set;
        }

        [DispId(8)]
        bool InclLinTapRangeBar
        {
            get; set;
        }

        [DispId(9)]
        bool DispRunOutDim
        {
            get; set;
        }

        [DispId(10)]
        bool DispLegDim
        {
            get; set;
        }

        /// <summary>
        /// TblTemplateFile, RevTableTemplate, SODTemplate, WeightTableTemplate and TextListTemplate
        /// are plain strings. Nothing in this interface checks that they name existing files.
        /// </summary>
        [DispId(11)]
        string TblTemplateFile
        {
            get;
            set;
        }

        [DispId(12)]
        string RevTableTemplate
        {
            get;
            set;
        }

        [DispId(13)]
        string SODTemplate
        {
            get;
            set;
        }

        [DispId(14)]
        string WeightTableTemplate
        {
            get;
            set;
        }

        [DispId(15)]
        string ShapeTableType
        {
            get;
            set;
        }

        [DispId(16)]
        bool PlaceWgtSumTable
        {
            get;
            set;
        }

        [DispId(17)]
        bool PlaceShpDgmTable
        {
            get;
            set;
        }

        [DispId(18)]
        string StruckOutFormat
        {
            get;
            set;
        }

        [DispId(19)]
        string TextListTemplate
        {
            get;
            set;
        }

        [DispId(20)]
        bool ShowTaperedBarsStatus
        {
            get;
            set;
        }

        /// <summary>
        /// TaperBarText and TaperBarTextLocation have no DispId attribute, so they have no fixed
        /// dispatch id in this declaration and a late-bound caller has to bind to them by name.
        /// </summary>
        string TaperBarText { get; set; }
  
        ETaperBarTextLocation TaperBarTextLocation { get; set; }
  
        /// <summary>
        /// Numbering resumes at 21 after the two unnumbered taper members and continues from the
        /// last fixed id, 20.
        /// </summary>
        [DispId(21)]
        bool CombineBarsWhilePlacingSOD
        {
            get;
            set;
        }

        [DispId(22)]
        bool ShowFirstIssuedRevisionMark
        {
            get;
            set;
        }

        [DispId(23)]
        double SODScaleFactor
        {
            get;
            set;
        }

        [DispId(24)]
        bool PlaceWgtTableByUiSort
        {
            get;
            set;
        }
    }
}
