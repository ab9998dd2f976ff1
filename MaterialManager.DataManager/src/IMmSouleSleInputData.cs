/*
 * Declares the input for Soule SLE output as a COM dispatch interface with nineteen read-write
 * properties, ids 1 to 19. It covers job and bid details, account and colour codes, dates, the
 * fabrication shop, detailer and drawing number, shipping, straight-bar options and production
 * settings. DrawingDefaultInfo is the only member that is not a string.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The blank line before the declaration does not detach these attributes, which still apply to
    /// the interface.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("49346414-0CD3-4FB4-90A9-15CA0E25EFA0")]

    public interface IMmSouleSleInputData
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

        /// <summary>
        /// DateTimeWanted, DateFirm and DateTimeOrdered are strings, so no date or time format is
        /// checked here.
        /// </summary>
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

        [DispId(11)]
        string Detailer
        {
            get;
            set;
        }

        [DispId(12)]
        string DrawingNumber
        {
            get;
            set;
        }

        [DispId(13)]
        string DateTimeOrdered
        {
            get;
            set;
        }

        [DispId(14)]
        string ShipTo
        {
            get;
            set;
        }

        [DispId(15)]
        string ShipVia
        {
            get;
            set;
        }

        /// <summary>
        /// The straight-bar options are strings, not bools like DrawingDefaultInfo, so the
        /// interface does not limit them to two values.
        /// </summary>
        [DispId(16)]
        string IncludeBarMarkForStraightBars
        {
            get;
            set;
        }

        [DispId(17)]
        string OutputDiagramForStraightBars
        {
            get;
            set;
        }

        [DispId(18)]
        string ProdOutputSettings
        {
            get;
            set;
        }

        [DispId(19)]
        bool DrawingDefaultInfo
        {
            get;
            set;
        }
    }
}
