using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// MmPinnacleElectronicOutputUiData
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("CF1CB4BC-EEE5-46BF-BA88-2A5C2A27E1FA"), ProgId("DataManager.MmPinnacleElectronicOutputUiData.25.0"), ComVisible(true)]
    public class MmPinnacleElectronicOutputUiData : DataManager.IMmPinnacleElectronicOutputUiData
    {
        /// <summary>         
        /// JobNumber 
        /// </summary>         
        public string JobNumber { get; set; }

        /// <summary>         
        /// JobName 
        /// </summary>         
        public string JobName { get; set; }

        /// <summary>         
        /// Grade 
        /// </summary>         
        public string Grade { get; set; }

        /// <summary>         
        /// SacCode 
        /// </summary>         
        public string SacCode { get; set; }

        /// <summary>         
        /// Description 
        /// </summary>         
        public string Description { get; set; }
    }
}
