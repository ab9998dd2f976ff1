// Stand-in for the Cads.Rebar.ProductionOutput writers: the UI input data of one output system.
namespace Cads.Rebar.ProductionOutput.SouleSle
{
    public class SouleSleUiInputData
    {
        public string JobNumber { get; set; }
        public string JobName { get; set; }
        public string BidItem { get; set; }
        public string SacCode { get; set; }
        public string DateTimeOrdered { get; set; }
        public string AccountCode { get; set; }
        public string Color { get; set; }
        public string DateFirm { get; set; }
        public string GroupNumber { get; set; }
        public string FabricationShop { get; set; }
        public string DateTimeWanted { get; set; }
        public string Detailer { get; set; }
        public string DrawingNumber { get; set; }
        public string ShipTo { get; set; }
        public string ShipVia { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string OutputDiagramForStraightBars { get; set; }
        public string ProdOutputSettings { get; set; }
        public bool DrawingDefaultInfo { get; set; }
        public string OutputFileName { get; set; }
    }
}
