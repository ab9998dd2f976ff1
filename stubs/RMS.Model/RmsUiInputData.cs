// Stand-in for RMS.Model: the project and run data of an RMS production (order) file.
namespace RMS.Model
{
    public class RmsUiInputData
    {
        public string ProjectName { get; set; }
        public string Address { get; set; }
        public string Contractor { get; set; }
        public string ContractorNo { get; set; }
        public string Date { get; set; }
        public string Run { get; set; }
        public string BidItem { get; set; }
        public string Time { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string Placing { get; set; }
        public string Color { get; set; }
        public string DrawnBy { get; set; }
    }
}
