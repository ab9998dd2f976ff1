/*
 * Covers editing the schedule lines of drawing sheet 2: inserting blank lines, notes and page
 * breaks, and sorting the page view. It also covers AutoCombine, which puts all bars of one mark
 * on one line, filtered by drawing sheet or by member. Edits change ScheduleLine and
 * ScheduleLineBarset rows, and RefreshScheduleView rebuilds the page view from them while raising
 * ScheduleRefreshed once per call. Checks that read SchedulePageView therefore hold only after a
 * refresh.
 */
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
                // One blank line adds exactly one ScheduleLine row.
                Assert.Equal(before + 1, dm.MmDataSet.ScheduleLine.Count);

                dm.AddNotes(2, 1, "Lap 500");
                // Schedule lines are keyed by sheet id, job number and line number.
                Assert.Equal("Lap 500", dm.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(2, "2000", 1).Notes);

                dm.FlagScheduleLineAsPageBreak(2, 1);
                // Sorting on Barmark DESC turns the sample's A01, A02 order into A02, A01 once the
                // view is refreshed.
                dm.SortSchedulePageView(2, "Barmark DESC", 3, dm.ConfigLinesPerPage);
                int refreshed = 0;
                // The handler is attached just before the refresh, so it counts only that one
                // call.
                dm.ScheduleRefreshed += (sender, e) => refreshed++;
                dm.RefreshScheduleView();
                Assert.Equal(1, refreshed);
                // Blank rows have a null Barmark and are filtered out before the order is
                // compared.
                var ordered = dm.MmDataSet.SchedulePageView.Where(r => r.DrawingSheetId == 2 && !r.IsBarmarkNull()).OrderBy(r => r.OrderedLineNo).Select(r => r.Barmark).ToList();
                Assert.Equal(new[] { "A02", "A01" }, ordered);
            }
        }

        [Fact]
        public void AutoCombinePutsBarsOfOneMarkOnOneLine()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string id = null;
                MmBarset barset = BarDataTests.NewBarset("A01", 3);
                barset.ReleaseId = 2;
                barset.BidItemId = 2;
                barset.BidStructureId = 2;
                dm.AddBarset(barset, ref id, null, null);
                dm.RefreshScheduleView();
                // The extra A01 bar set makes a third schedule line on sheet 2 before combining.
                Assert.Equal(3, dm.MmDataSet.ScheduleLine.Count(r => r.DrawingSheetId == 2));

                // With Filter_DrawingSheet, the filter value is the sheet number S-101, not its
                // id.
                dm.AutoCombine(EAutocombine.Filter_DrawingSheet, "S-101");
                var linesOfA01 = dm.MmDataSet.ScheduleLineBarset.Where(r => r.DrawingSheetId == 2 && r.Barmark == "A01").Select(r => r.LineNo).Distinct().ToList();
                // After combining, every A01 row on sheet 2 shares one line number.
                Assert.Single(linesOfA01);
            }
        }

        [Fact]
        public void AutoCombineByMemberGoesPastASheetWithoutItsBars()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int sheetId = 0;
                // S-102 is a new sheet, so the only bars on sheetId are the two added in the loop.
                dm.AddDrawingSheet(new MmDrawingSheet { JobNumber = "2000", DrawingSheetNo = "S-102", DrawingFileId = 4, ModelName = "default" }, ref sheetId);
                int memberId = 0;
                dm.AddMember(new MmMember { MemberTitle = "C2", Description = "Column", JobNumber = "2000", ModelName = "default", UniqueId = "uniqueid", Multiplier = 1 }, ref memberId);
                for (int i = 0; i < 2; i++)
                {
                    string id = null;
                    MmBarset barset = BarDataTests.NewBarset("A01", 3);
                    barset.DrawingSheetId = sheetId;
                    barset.MemberId = memberId;
                    barset.ReleaseId = 2;
                    barset.BidItemId = 2;
                    barset.BidStructureId = 2;
                    dm.AddBarset(barset, ref id, null, null);
                }
                dm.RefreshScheduleView();
                // The two bar sets on the new sheet start on two separate lines.
                Assert.Equal(2, dm.MmDataSet.ScheduleLineBarset.Where(r => r.DrawingSheetId == sheetId).Select(r => r.LineNo).Distinct().Count());

                // Filtering by member title C2 reaches the new sheet even though sheet 2 holds no
                // bars of that member, and its two lines become one.
                dm.AutoCombine(EAutocombine.Filter_Member, "C2");
                Assert.Single(dm.MmDataSet.ScheduleLineBarset.Where(r => r.DrawingSheetId == sheetId).Select(r => r.LineNo).Distinct());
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
                var footer = new MmFooter();
                dm.GetFooterData(ref footer, 1, 2);
                Assert.Equal("Foot note 1", footer.FootNote1);

                int lines = 0;
                // Counting by DrawingSheetNo S-101 finds the sample's two lines.
                dm.GetNoOfLines(ref lines, "DrawingSheetNo", "S-101", 0, 0);
                Assert.Equal(2, lines);
                int pages = 0;
                dm.GetNoOfPages(ref pages, 2);
                Assert.Equal(1, pages);

                string value = null;
                dm.GetSODColumnValue("Barmark", ref value, 1, "S-101");
                Assert.Equal("A01", value);

                // The SOD filter is cleared, given one condition and built, in that order, before
                // the overload with no arguments counts the filtered lines.
                dm.ClearSODFilter();
                dm.AddSODFilter("DrawingSheetNo", "S-101");
                dm.CreateSODFilter();
                int sodLines = 0;
                dm.GetNoOfLines(ref sodLines);
                Assert.Equal(2, sodLines);
                dm.GetSODColumnValue("Barmark", ref value, 2);
                Assert.Equal("A02", value);

                double total = 0;
                dm.GetTotalWeightOfDrawingSheet("S-101", ref total);
                Assert.True(total > 0);
            }
        }
    }
}
