/*
 * Carries job, material, accounting and shipping fields as free-form strings exposed to COM only
 * via IMmPinnacleInputData; nothing here validates or relates them, so unset values remain null.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmPinnacleInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("1B244133-63BF-4BE2-9E4C-560AC41C532B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmPinnacleInputData.25.0")]
    public class MmPinnacleInputData : IMmPinnacleInputData
    {
        public string JobNumber { get; set; }
        public string SubJob { get; set; }
        public string MaterialClass { get; set; }
        public string Grade { get; set; }
        public string SACCode { get; set; }
        public string FabricationLocation { get; set; }
        public string AccountingCode { get; set; }
        public string LineNumber { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
        public string Detailer { get; set; }
        public string Colors { get; set; }
        /// <summary>
        /// Date and time are separate strings stored exactly as set, with no format enforced or
        /// checked here.
        /// </summary>
        public string ScheduleShipDate { get; set; }
        public string ScheduleShipTime { get; set; }

        /// <summary>
        /// Needed public and parameterless so COM can create it.
        /// </summary>
        public MmPinnacleInputData()
        {
        }
    }
}
