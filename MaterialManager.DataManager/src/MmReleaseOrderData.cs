using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmReleaseOrderData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("194731F5-0135-416F-8403-425454487DE4")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmReleaseOrderData.25.0")]
    public class MmReleaseOrderData : IMmReleaseOrderData
    {
        public string ReleaseNumber { get; set; }
        public string UniqueOrderNo { get; set; }
        public string SubRelease { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmReleaseOrderData()
        {
        }
    }
}
