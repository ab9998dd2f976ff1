// Stand-in for Pinnacle.Model: the job data of a Pinnacle electronic schedule file.
namespace Pinnacle.Model
{
    public class PinnacleEOUiData
    {
        public string JobNumber { get; set; }
        public string Grade { get; set; }
        public string SacCode { get; set; }
        public string Description { get; set; }
        public string JobName { get; set; }
    }
}
