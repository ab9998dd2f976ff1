/*
 * COM-visible property bag for the IMmSouleSleInputData interface. It carries no behaviour. It
 * holds job, order, shipping and output-option values, all as strings except the
 * DrawingDefaultInfo flag. Because the class interface is None, COM callers reach the members only
 * through that interface. A reader gets the text exactly as the host set it, and any conversion is
 * left to the code that consumes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmSouleSleInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("638F3960-BDE4-48BA-B92D-0799F64C69AA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmSouleSleInputData.25.0")]
    public class MmSouleSleInputData : IMmSouleSleInputData
    {
        /// <summary>
        /// Every string property starts as null, so an unset field reaches the consumer as null and
        /// not as an empty string.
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
        public string Detailer { get; set; }
        public string DrawingNumber { get; set; }
        public string DateTimeOrdered { get; set; }
        public string ShipTo { get; set; }
        public string ShipVia { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string OutputDiagramForStraightBars { get; set; }
        public string ProdOutputSettings { get; set; }
        /// <summary>
        /// This is the only boolean member. Its default is false, so an unset value cannot be told
        /// apart from an explicit false.
        /// </summary>
        public bool DrawingDefaultInfo { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmSouleSleInputData()
        {
        }
    }
}
