/*
 * Tests for issuing and unissuing drawing and schedule sheets, deleting an issued sheet, clearing
 * schedule revision history, ordering schedule lines and updating a drawing sheet. They run
 * against the sample data under job number "2000", mostly on its drawing sheet 2. Revision objects
 * are built inline and passed to the manager, and the results are checked on MmDataSet rows found
 * by their composite keys of sheet id and job number.
 */
using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class IssueTests
    {
        [Fact]
        public void DrawingAndScheduleSheetIssueAndUnissue()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                dm.IssueDrawingSheetR(2, new MmDrawingSheetRevision { JobNumber = "2000", DrawingSheetId = 2, DrawingSheetNo = "S-101", IssueType = "Construction", Description = "First issue", IssuedBy = "tester", IssuedDate = "2024-02-01", RevisionEvent = "Issue" });
                MmDrawingSheetRevision revision = new MmDrawingSheetRevision();
                dm.GetDrawingSheetCurrentRevision(2, ref revision);
                Assert.Equal("First issue", revision.Description);
                // Issuing a drawing sheet is expected to leave it StagedIssued, not fully issued.
                Assert.Equal((byte)eIssueStatus.StagedIssued, dm.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(2, "2000").IssueStatus);

                var scheduleRevision = new MmScheduleSheetRevision { JobNumber = "2000", DrawingSheetId = 2, SheetNo = "1", IssueType = "Construction", Description = "First issue", IssuedBy = "tester", IssuedDate = "2024-02-01", RevisionEvent = "Issue" };
                dm.IssueScheduleSheet(2, scheduleRevision);
                Assert.True(dm.IsScheduleSheetIssued(2));

                // The schedule sheet is unissued before its drawing sheet, after which the drawing
                // sheet is expected to be back to Unissued.
                dm.UnissueScheduleSheet(2);
                dm.UnissueDrawingSheet(2);
                Assert.Equal((byte)eIssueStatus.Unissued, dm.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(2, "2000").IssueStatus);

                // The flag starts as true, so the assertion that follows proves the call itself
                // set it to false.
                bool revMarkUpdated = true;
                dm.UpdateBarsetRevisionMark("1F2", "ZZ", ref revMarkUpdated);
                Assert.False(revMarkUpdated);
            }
        }

        [Fact]
        public void DeletingAnIssuedSheetSavesTheRemovalOfItsBarsetRevisions()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int sheetId = 0;
                // The new sheet's id comes back through sheetId.
                dm.AddDrawingSheet(new MmDrawingSheet { JobNumber = "2000", DrawingSheetNo = "S-102", DrawingFileId = 4, ModelName = "default" }, ref sheetId);
                string id = null;
                MmBarset barset = BarDataTests.NewBarset("A01", 3);
                // This puts the bar set on the new sheet, so issuing that sheet creates revision
                // rows for it.
                barset.DrawingSheetId = sheetId;
                dm.AddBarset(barset, ref id, null, null);
                dm.IssueScheduleSheet(sheetId, new MmScheduleSheetRevision { JobNumber = "2000", DrawingSheetId = sheetId, SheetNo = "1", IssueType = "Construction", Description = "First issue", IssuedBy = "tester", IssuedDate = "2024-02-01", RevisionEvent = "Issue" });
                // Issuing is expected to create BarsetScheduleSheetRevision rows for the sheet.
                Assert.NotEmpty(dm.MmDataSet.BarsetScheduleSheetRevision.Where(r => r.DrawingSheetId == sheetId));
                // The sheet's only bar set is struck, so the delete has none to move to UNASSIGNED.
                dm.MmDataSet.Barset.FindByBarsetIdJobNumber(id, "2000").IsStriked = true;

                dm.DeleteDrawingSheet(sheetId);
                // GetChanges returns null when the table has no pending changes, so a null here
                // means the deletion's removal of revision rows was saved rather than left
                // pending.
                Assert.Null(dm.MmDataSet.BarsetScheduleSheetRevision.GetChanges());
            }
        }

        [Fact]
        public void ScheduleRevisionHistoryKeepsStruckBarsWhenAskedTo()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string id = null;
                dm.AddBarset(BarDataTests.NewBarset("A01", 3), ref id, null, null);
                dm.IssueScheduleSheet(2, new MmScheduleSheetRevision { JobNumber = "2000", DrawingSheetId = 2, SheetNo = "1", IssueType = "Construction", Description = "First issue", IssuedBy = "tester", IssuedDate = "2024-02-01", RevisionEvent = "Issue" });
                MaterialDataSet.BarsetRow row = dm.MmDataSet.Barset.FindByBarsetIdJobNumber(id, "2000");
                row.IsStriked = true;
                // The struck flag is set on both the bar set row and its schedule line row, found
                // by bar set, sheet, job and line number.
                dm.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(id, 2, "2000", row.LineNo).IsStriked = true;

                // The bar set must still exist after the history of sheet 2 is cleared.
                dm.DeleteScheduleRevisionHistory(2, false);
                bool exists = false;
                dm.IsBarsetExisting(id, ref exists);
                Assert.True(exists);
            }
        }

        [Fact]
        public void FirstAndLastScheduleLinesComeFromTheRowsOwnSheet()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                // Two further schedule lines are added to the table. The result must still come
                // only from the rows passed in.
                dm.MmDataSet.ScheduleLine.AddScheduleLineRow(1, false, false, "2000", 1, 1, " ", 50, 1, -1, 0, 0);
                dm.MmDataSet.ScheduleLine.AddScheduleLineRow(1, false, false, "2000", 2, 1, " ", 60, 1, -1, 0, 0);
                System.Collections.ArrayList orderedLineNos = null;
                // The rows for sheet 2 are passed sorted by LineNo, and the result list is
                // expected to hold line numbers 1 and 2.
                dm.GetFirstandLastScheduleLineNo(dm.MmDataSet.ScheduleLineBarset.Select("DrawingSheetId = 2", "LineNo"), ref orderedLineNos);
                Assert.Equal(new object[] { 1, 2 }, orderedLineNos.ToArray());
            }
        }

        [Fact]
        public void DrawingSheetUpdateKeepsItsPreparedDate()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                MmDrawingSheet sheet = new MmDrawingSheet();
                dm.GetDrawingSheet(2, ref sheet);
                // The prepared date is given as a string and must be stored in the row as the
                // matching DateTime.
                sheet.PreparedDate = "2024-03-05";
                int id = 2;
                // The sheet id is passed by ref.
                dm.UpdateDrawingSheet(ref id, sheet);
                Assert.Equal(new System.DateTime(2024, 3, 5), dm.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(2, "2000").PreparedDate);
            }
        }
    }
}
