using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class ScheduleTests
    {
        [Fact]
        public void LayoutEditsInsertNotesPageBreakAndSort()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int before = dm.MmDataSet.ScheduleLine.Count;
                dm.FindMaximumScheduleLineNo(2);
                dm.InsertBlankLine(2, 2, 1, false);
                Assert.Equal(before + 1, dm.MmDataSet.ScheduleLine.Count);

                dm.AddNotes(2, 1, "Lap 500");
                Assert.Equal("Lap 500", dm.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(2, "2000", 1).Notes);

                dm.FlagScheduleLineAsPageBreak(2, 1);
                dm.SortSchedulePageView(2, "Barmark DESC", 3, dm.ConfigLinesPerPage);
                dm.RefreshScheduleView();
                var ordered = dm.MmDataSet.SchedulePageView.Where(r => r.DrawingSheetId == 2 && !r.IsBarmarkNull()).OrderBy(r => r.OrderedLineNo).Select(r => r.Barmark).ToList();
                Assert.Equal(new[] { "A02", "A01" }, ordered);
            }
        }

        [Fact]
        public void ScheduleDataHeaderLinesPagesAndTotals()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                var header = new MmHeader();
                dm.GetHeaderData(ref header, 1, 2);
                Assert.Equal("S-101", header.DrawingSheetNo);

                int lines = 0;
                dm.GetNoOfLines(ref lines, "DrawingSheetNo", "S-101", 0, 0);
                Assert.Equal(2, lines);
                int pages = 0;
                dm.GetNoOfPages(ref pages, 2);
                Assert.Equal(1, pages);

                string value = null;
                dm.GetSODColumnValue("Barmark", ref value, 1, "S-101");
                Assert.Equal("A01", value);

                double total = 0;
                dm.GetTotalWeightOfDrawingSheet("S-101", ref total);
                Assert.True(total > 0);
            }
        }
    }
}
