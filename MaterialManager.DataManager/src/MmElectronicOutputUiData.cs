using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// MmElectronicOutputUiData
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("7443DBC7-76E1-4420-8FA2-CB5673FBCDAE"), ProgId("DataManager.MmElectronicOutputUiData.25.0"), ComVisible(true)]
    public class MmElectronicOutputUiData : DataManager.IMmElectronicOutputUiData
    {
        /// <summary>         
        /// OutputPath 
        /// </summary>         
        public string OutputPath { get; set; }

        /// <summary>         
        /// DrawingSheetNo 
        /// </summary>         
        public string DrawingSheetNo { get; set; }

        /// <summary>         
        /// ShowUiMsgBox 
        /// </summary>         
        public bool ShowUiMsgBox { get; set; }

        /// <summary>         
        /// OutputFileName 
        /// </summary>         
        public string OutputFileName { get; set; }
    }

}
