/*
 * Holds a barset's order status as text fields plus an IsOrdered flag. ComVisible(false) keeps it
 * out of the COM type export.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed Material Barset Status Interface
    /// </summary>
    [ComVisibleAttribute(false)]
    public interface IMmBarsetStatus
    {
        /// <summary>
        /// MemberId is a string here but an int on IMmBarset, so values must be converted when
        /// moving between the two.
        /// </summary>
        [DispId(1)]
        string MemberId
        {
            get;
            set;
        }

        [DispId(2)]
        string DrawingSheetNo
        {
            get;
            set;
        }

        [DispId(3)]
        string Barmark
        {
            get;
            set;
        }

        [DispId(4)]
        string ReleaseName
        {
            get;
            set;
        }

        [DispId(5)]
        bool IsOrdered
        {
            get;
            set;
        }
    }
}
