// Stand-in for Pinnacle.Model: the job data of a Pinnacle production (order) file.
namespace Pinnacle.Model
{
    public class PinnacleUiData
    {
        public string JobNumber { get; set; }
        public string SubJob { get; set; }
        public string MaterialClass { get; set; }
        public string Grade { get; set; }
        public string SACCode { get; set; }
        public string FabricationLocation { get; set; }
        public string AccountingCode { get; set; }
        public string LineNumber { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
        public string Detailer { get; set; }
        public string Colors { get; set; }
        public string ScheduleShipDate { get; set; }
        public string ScheduleShipTime { get; set; }
    }
}
