// Stand-in for the Cads.Rebar.ProductionOutput writers: the UI input data of one output system.
namespace Cads.Rebar.ProductionOutput.SouleXML
{
    public class SouleXmlUiInputData
    {
        public string JobNumber { get; set; }
        public string JobName { get; set; }
        public string BidItem { get; set; }
        public string SacCode { get; set; }
        public string DateOrdered { get; set; }
        public string AccountCode { get; set; }
        public string Color { get; set; }
        public string DateFirm { get; set; }
        public string GroupNumber { get; set; }
        public string FabricationShop { get; set; }
        public string DateWanted { get; set; }
        public string Detailer { get; set; }
        public string DrawingNumber { get; set; }
        public string RecutCode { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string IncludeBarMarkForStraightCoupledAndThreadedBars { get; set; }
        public string IncludeBarMarkForTaperedStraightBars { get; set; }
        public string IncludeBarMarkForTaperedStraightCoupledAndThreadedBars { get; set; }
        public string OutputDiagramDataToSpecialBarsOnly { get; set; }
        public string IncludeCouplerData { get; set; }
        public string ProdOutputSettings { get; set; }
        public string OutputFileName { get; set; }
    }
}
