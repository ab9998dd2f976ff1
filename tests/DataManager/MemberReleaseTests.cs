/*
 * Tests for adding, reading and deleting members and material releases, for linking a bar set to
 * both, and for how a release's OrderedDate string becomes a DateTime. Each test works on a fresh
 * DataManagerHost loaded with the sample data for job "2000".
 */
using System;
using System.Globalization;
using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class MemberReleaseTests
    {
        [Fact]
        public void MembersAndReleasesAreNumberedAndTakeBarsets()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int memberId = 0;
                dm.AddMember(new MmMember { MemberTitle = "C1", Description = "Column", JobNumber = "2000", ModelName = "default", UniqueId = "c1", Multiplier = 1 }, ref memberId);
                // The assertion only requires the new member's id to be above 2.
                Assert.True(memberId > 2);
                MmMember member = new MmMember();
                dm.GetMember(ref member, memberId);
                Assert.Equal("C1", member.MemberTitle);

                int releaseId = 0;
                dm.AddRelease(new MmMaterialRelease { ReleaseNumber = "2", Name = "Second pour", JobNumber = "2000", OrderedDate = "" }, ref releaseId);
                // With the sample data, the new release is expected to get id 3.
                Assert.Equal(3, releaseId);
                MmMaterialRelease release = new MmMaterialRelease();
                dm.GetRelease(releaseId, ref release);
                Assert.Equal("Second pour", release.Name);
                // Deleting release 1 is expected to throw MmException.
                Assert.Throws<MmException>(() => dm.DeleteRelease(1));

                string mark = null;
                dm.AddBarmark(BarDataTests.NewBarmark("C10", 2500), ref mark);
                string barsetId = null;
                MmBarset added = BarDataTests.NewBarset("C10", 4);
                added.ReleaseId = releaseId;
                dm.AddBarset(added, ref barsetId, null, null);
                // The bar set is added with only its release set, then updated with the member, so
                // the update path has to store MemberId.
                added.MemberId = memberId;
                dm.UpdateBarset(ref barsetId, added, true, null, null);
                var barset = new MmBarset();
                dm.GetBarset(barsetId, ref barset);
                Assert.Equal(memberId, barset.MemberId);
                Assert.True(dm.DoesReleaseContainsBarsets(release.ReleaseNumber));

                dm.DeleteMember(memberId);
                // After the delete, a lookup by the member's full composite key is expected to
                // find nothing.
                Assert.Null(dm.MmDataSet.Member.FindByJobNumberMemberIdModelNameUniqueId("2000", memberId, "default", "c1"));
            }
        }

        [Fact]
        public void OrderedDateIsReadAsTheProgramWritesItElseInTheCurrentCulture()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int releaseId = 0;
                // The date string comes from the program's own formatter, and AddRelease must read
                // it back as the same DateTime.
                dm.AddRelease(new MmMaterialRelease { ReleaseNumber = "2", JobNumber = "2000", IsOrdered = true, OrderedDate = MaterialDataManager.GetFormattedOrderedDate(new DateTime(2021, 3, 5)) }, ref releaseId);
                Assert.Equal(new DateTime(2021, 3, 5), dm.MmDataSet.MaterialRelease.Single(r => r.ReleaseId == releaseId).OrderedDate);

                CultureInfo culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                try
                {
                    // The string is month-first, as en-US writes it. A day-first reading would
                    // fail, because 25 is not a valid month.
                    dm.AddRelease(new MmMaterialRelease { ReleaseNumber = "3", JobNumber = "2000", IsOrdered = true, OrderedDate = "12/25/2021" }, ref releaseId);
                }
                finally
                {
                    // The parse has already happened inside AddRelease, so the culture can be
                    // restored before the assertion.
                    CultureInfo.CurrentCulture = culture;
                }
                Assert.Equal(new DateTime(2021, 12, 25), dm.MmDataSet.MaterialRelease.Single(r => r.ReleaseId == releaseId).OrderedDate);
            }
        }
    }
}
