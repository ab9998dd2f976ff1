using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmOrderData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("A6E48D77-3E99-44E9-9D96-0C3D5E1C53E7")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmOrderData.25.0")]
    public class MmOrderData : IMmOrderData
    {
        public string OutputPath { get; set; }
        public bool ShowUiMsgBox { get; set; }
        public string OutputFileName { get; set; }

        /// <summary>The releases to order, in the order they were added.</summary>
        public List<IMmReleaseOrderData> ReleaseOrderDataList { get; } = new List<IMmReleaseOrderData>();

        public int ReleaseOrderDataCount => ReleaseOrderDataList.Count;

        public void AddReleaseOrderData(IMmReleaseOrderData releaseOrderData)
        {
            ReleaseOrderDataList.Add(releaseOrderData);
        }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmOrderData()
        {
        }
    }
}
