/*
 * Declares the input for Soule XML output as a COM dispatch interface of twenty-one read-write
 * string properties, ids 1 to 21. It shares the job, bid, account, date, shop, detailer and
 * drawing fields with IMmSouleSleInputData. It adds Recut, finer options for straight, tapered,
 * coupled and threaded bars, and coupler data. It lacks the shipping fields and
 * DrawingDefaultInfo.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("E8EAF3DA-6418-4A65-8A09-3362A40C945C")]
    public interface IMmSouleXmlInputData
    {
        [DispId(1)]
        string JobNumber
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
        string BidItem
        {
            get;
            set;
        }

        [DispId(4)]
        string SacCode
        {
            get;
            set;
        }

        [DispId(5)]
        string DateTimeWanted
        {
            get;
            set;
        }

        [DispId(6)]
        string AccountCode
        {
            get;
            set;
        }

        [DispId(7)]
        string Color
        {
            get;
            set;
        }

        [DispId(8)]
        string DateFirm
        {
            get;
            set;
        }

        [DispId(9)]
        string GroupNumber
        {
            get;
            set;
        }

        [DispId(10)]
        string FabricationShop
        {
            get;
            set;
        }

        /// <summary>
        /// DateTimeOrdered, Detailer and DrawingNumber have ids 11, 12 and 13 here but 13, 11 and
        /// 12 in IMmSouleSleInputData. A caller binding by number must use the ids of the interface
        /// it actually holds.
        /// </summary>
        [DispId(11)]
        string DateTimeOrdered
        {
            get;
            set;
        }

        [DispId(12)]
        string Detailer
        {
            get;
            set;
        }

        [DispId(13)]
        string DrawingNumber
        {
            get;
            set;
        }

        [DispId(14)]
        string Recut
        {
            get;
            set;
        }

        /// <summary>
        /// The four IncludeBarMark options and OutputDiagramDataToSpecialBarsOnly are strings, like
        /// every member here, so nothing limits them to two values.
        /// </summary>
        [DispId(15)]
        string IncludeBarMarkForStraightBars
        {
            get;
            set;
        }

        [DispId(16)]
        string IncludeBarMarkForStraightCoupledAndThreadedBars
        {
            get;
            set;
        }

        [DispId(17)]
        string IncludeBarMarkForTaperedStraightBars
        {
            get;
            set;
        }

        [DispId(18)]
        string IncludeBarMarkForTaperedStraightCoupledAndThreadedBars
        {
            get;
            set;
        }

        [DispId(19)]
        string OutputDiagramDataToSpecialBarsOnly
        {
            get;
            set;
        }

        [DispId(20)]
        string IncludeCouplerData
        {
            get;
            set;
        }

        [DispId(21)]
        string ProdOutputSettings
        {
            get;
            set;
        }
    }
}
