using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// MmSteelPacUiData
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("C7CD3118-7C64-4619-9B61-67BA389E1EEE"), ProgId("DataManager.MmSteelPacUiData.25.0"), ComVisible(true)]
    public class MmSteelPacUiData : DataManager.IMmSteelPacUiData
    {
        /// <summary>         
        /// ContractNo 
        /// </summary>         
        public string ContractNo { get; set; }
        /// <summary>         
        /// ContractStandard 
        /// </summary>         
        public string ContractStandard { get; set; }
        /// <summary>         
        /// DisplayLegDim 
        /// </summary>         
        public string DisplayLegDim { get; set; }
        /// <summary>         
        /// OutputDiagramForStdShapes 
        /// </summary>         
        public string OutputDiagramForStdShapes { get; set; }
        /// <summary>         
        /// OutputDiagramFor99Shapes 
        /// </summary>         
        public string OutputDiagramFor99Shapes { get; set; }
        /// <summary>         
        /// PrefixFor99Shapes 
        /// </summary>         
        public string PrefixFor99Shapes { get; set; }
        /// <summary>         
        /// SiteReference 
        /// </summary>         
        public string SiteReference { get; set; }
        /// <summary>         
        /// ProdOutputSettings 
        /// </summary>         
        public string ProdOutputSettings { get; set; }
        /// <summary>         
        /// OutputLogFileName 
        /// </summary>         
        public string OutputLogFileName { get; set; }
    }
}
