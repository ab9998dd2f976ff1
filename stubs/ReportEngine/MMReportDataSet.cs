// Stand-in for ReportEngine: the data set a report is built on (one table of report lines).
using System.Data;

namespace ReportEngine
{
    public class MMReportDataSet : DataSet
    {
        public MMReportDataSet()
        {
            DataSetName = "MMReportDataSet";
        }
    }
}
