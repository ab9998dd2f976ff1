/*
 * Checks the schedule page view of sheet 2 after a blank line is inserted. Quantities are
 * multiplied out per bar set and per member, and the blank line stays as a row with null fields.
 */
using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class SchedulePageViewTests
    {
        [Fact]
        public void PageViewCountsBarsTimesBarsetAndMemberMultipliersAndKeepsBlankLines()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                dm.FindMaximumScheduleLineNo(2);
                dm.InsertBlankLine(2, 3, 1, false);
                dm.RefreshScheduleView();

                MmSchedulePageLine[] lines = null;
                dm.GetBarsetsOfScheduleSheet(2, 1, ref lines);
                MmSchedulePageLine links = lines.Single(l => l.Barmark == "A02");
                // 6 bars, bar set multiplier 2, member B1 multiplier 2.
                Assert.Equal(12, links.TotQtyPerMember);
                // TotQtyPerMember is 6 × 2 = 12, and TotalQuantity also applies the member
                // multiplier: 12 × 2 = 24.
                Assert.Equal(24, links.TotalQuantity);
                Assert.Equal("2", links.Multi);
                Assert.Equal(2, links.MemberMultiplier);

                var blank = dm.MmDataSet.SchedulePageView.Single(r => r.DrawingSheetId == 2 && r.OrderedLineNo == 3);
                Assert.True(blank.IsBarmarkNull());
                Assert.True(blank.IsIsStrikedNull());
            }
        }
    }
}
