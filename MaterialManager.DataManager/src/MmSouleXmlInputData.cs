/*
 * COM-visible property bag for the IMmSouleXmlInputData interface, filled by the host and then
 * read by the data manager. It repeats most of the SLE job fields and adds recut, coupler and
 * tapered-bar output switches. Every switch is held as a string, so the format of "true"-style
 * values is settled by whoever writes and reads them, not by this class. The class has no logic
 * and no shared state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmSouleXmlInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("C0B00CC4-8331-495F-9F72-26CA1775C437")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmSouleXmlInputData.25.0")]
    public class MmSouleXmlInputData : IMmSouleXmlInputData
    {
        /// <summary>
        /// All members here are strings and start as null until the host assigns them.
        /// </summary>
        public string JobNumber { get; set; }
        public string JobName { get; set; }
        public string BidItem { get; set; }
        public string SacCode { get; set; }
        public string DateTimeWanted { get; set; }
        public string AccountCode { get; set; }
        public string Color { get; set; }
        public string DateFirm { get; set; }
        public string GroupNumber { get; set; }
        public string FabricationShop { get; set; }
        public string DateTimeOrdered { get; set; }
        public string Detailer { get; set; }
        public string DrawingNumber { get; set; }
        public string Recut { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string IncludeBarMarkForStraightCoupledAndThreadedBars { get; set; }
        public string IncludeBarMarkForTaperedStraightBars { get; set; }
        public string IncludeBarMarkForTaperedStraightCoupledAndThreadedBars { get; set; }
        public string OutputDiagramDataToSpecialBarsOnly { get; set; }
        public string IncludeCouplerData { get; set; }
        public string ProdOutputSettings { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmSouleXmlInputData()
        {
        }
    }
}
