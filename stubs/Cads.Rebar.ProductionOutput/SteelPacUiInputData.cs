// Stand-in for the Cads.Rebar.ProductionOutput writers: the UI input data of one output system.
namespace Cads.Rebar.ProductionOutput.SteelPAC
{
    public class SteelPacUiInputData
    {
        public string ContractNo { get; set; }
        public string ContractStandard { get; set; }
        public string DisplayLegDim { get; set; }
        public string OutputDiagramFor99Shapes { get; set; }
        public string OutputDiagramForStdShapes { get; set; }
        public string PrefixFor99Shapes { get; set; }
        public string SiteReference { get; set; }
        public string ProdOutputSettings { get; set; }
    }
}
