using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmReleaseUnOrderData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("F82DFBE9-E54E-46F3-A0D7-D3EEA96BF051")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmReleaseUnOrderData.25.0")]
    public class MmReleaseUnOrderData : IMmReleaseUnOrderData
    {
        public string ReleaseNumber { get; set; }
        public string SubRelease { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmReleaseUnOrderData()
        {
        }
    }
}
