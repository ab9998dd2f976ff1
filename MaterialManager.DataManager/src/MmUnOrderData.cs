using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmUnOrderInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("092A0F88-34AD-4DD9-AF5A-994E1DBF55E8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmUnOrderData.25.0")]
    public class MmUnOrderData : IMmUnOrderInputData
    {
        public string OutputPath { get; set; }
        public bool ShowUiMsgBox { get; set; }
        public string ProductionSystemName { get; set; }

        /// <summary>The releases to unorder, in the order they were added.</summary>
        public List<IMmReleaseUnOrderData> ReleaseUnOrderDataList { get; } = new List<IMmReleaseUnOrderData>();

        public int ReleaseUnOrderDataCount => ReleaseUnOrderDataList.Count;

        public void AddReleaseUnOrderData(IMmReleaseUnOrderData releaseUnOrderData)
        {
            ReleaseUnOrderDataList.Add(releaseUnOrderData);
        }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmUnOrderData()
        {
        }
    }
}
