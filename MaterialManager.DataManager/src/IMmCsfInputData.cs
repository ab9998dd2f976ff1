/*
 * Collects the heading and formatting inputs used to produce CSF output for COM clients. These
 * include job, customer and drawing details, revision and date text, two footnotes, a default-info
 * flag and dimension display options. Every property is read/write, and DispIds run from 1 to 17
 * in declaration order.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{

    /// <summary>
    /// Managed Material CSF Input Data Interface
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2009028C-B526-42EA-8747-C179CEE4A4B9")]
    public interface IMmCsfInputData
    {
        [DispId(1)]
        string JobNo
        {
            get;
            set;
        }

        [DispId(2)]
        string JobName
        {
            get;
            set;
        }


        [DispId(3)]
        string Customer
        {
            get;
            set;
        }


        [DispId(4)]
        string DrawingNo
        {
            get;
            set;
        }


        [DispId(5)]
        string DrawnBy
        {
            get;
            set;
        }


        [DispId(6)]
        string Location
        {
            get;
            set;
        }


        [DispId(7)]
        string MaterialFor
        {
            get;
            set;
        }


        [DispId(8)]
        string Revised
        {
            get;
            set;
        }


        /// <summary>
        /// Date and Revised are strings, so no date format is enforced here. Readers must parse
        /// whatever text the writer supplied.
        /// </summary>
        [DispId(9)]
        string Date
        {
            get;
            set;
        }


        [DispId(10)]
        string FootNote1
        {
            get;
            set;
        }


        [DispId(11)]
        string FootNote2
        {
            get;
            set;
        }


        /// <summary>
        /// DrawingDefaultInfo is the only bool in this interface. The option-like properties that
        /// follow are typed as strings.
        /// </summary>
        [DispId(12)]
        bool DrawingDefaultInfo
        {
            get;
            set;
        }


        [DispId(13)]
        string ProdOutputSettings
        {
            get;
            set;
        }


        /// <summary>
        /// UseDashForInches, ShowZeroFeet, ShowZeroInches and IncludeBarMarkForStraightBars carry
        /// their settings as text. The code that writes them and the code that reads them must
        /// agree on the exact values.
        /// </summary>
        [DispId(14)]
        string UseDashForInches
        {
            get;
            set;
        }


        [DispId(15)]
        string ShowZeroFeet
        {
            get;
            set;
        }


        [DispId(16)]
        string ShowZeroInches
        {
            get;
            set;
        }


        [DispId(17)]
        string IncludeBarMarkForStraightBars
        {
            get;
            set;
        }
    }
}
