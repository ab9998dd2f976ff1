// Stand-in for the Cads.Rebar.ProductionOutput writers: the UI input data of one output system.
namespace Cads.Rebar.ProductionOutput.CSF.Model
{
    public class CsfUiInputData
    {
        public string JobName { get; set; }
        public string JobNo { get; set; }
        public string Customer { get; set; }
        public string DrawingNo { get; set; }
        public string Date { get; set; }
        public string DrawnBy { get; set; }
        public string Location { get; set; }
        public string MaterialFor { get; set; }
        public string Revised { get; set; }
        public string FootNote1 { get; set; }
        public string FootNote2 { get; set; }
        public bool DrawingDefaultInfo { get; set; }
        public string ProdOutputSettings { get; set; }
        public string UseDashForInches { get; set; }
        public string ShowZeroFeet { get; set; }
        public string ShowZeroInches { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
    }
}
