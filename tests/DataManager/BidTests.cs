/*
 * Exercises bid items and bid structures on the sample drawing data that DataManagerHost loads.
 * One test adds, updates and deletes a bid item by the id AddBidItem hands back, then imports both
 * kinds from tab-separated files named in the configuration. The other reads the detailed weight
 * of bars tied to a bid item and to a bid structure. Each test works on its own host, which is
 * disposed at the end.
 */
using System.IO;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class BidTests
    {
        [Fact]
        public void BidItemsAreAddedUpdatedDeletedAndImported()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                int id = 0;
                // AddBidItem writes the new row's id into id. The update, lookup and delete below
                // all use that id, since rows are found by job number plus id.
                dm.AddBidItem(new MmBidItem { JobNumber = "2000", BidItem = "BI-02", Description = "Slabs", EstimatedWeight = 50 }, ref id);
                Assert.True(dm.IsBidItemExist("2000", "BI-02"));
                dm.UpdateBidItem(new MmBidItem { JobNumber = "2000", BidItemId = id, BidItem = "BI-02", Description = "Slabs and walls", EstimatedWeight = 60 }, id);
                Assert.Equal("Slabs and walls", dm.MmDataSet.BidItem.FindByJobNumberBidItemId("2000", id).Description);
                dm.DeleteBidItem(id);
                Assert.False(dm.IsBidItemExist("2000", "BI-02"));

                string file = Path.Combine(host.Folder, "biditems.txt");
                // The bid item lines carry four tab-separated fields with the third left empty,
                // while the bid structure lines further down carry three.
                File.WriteAllLines(file, new[] { "BI-01\tBeams\t\t900", "BI-03\tFootings\t\t40" });
                // The user turns the import on and names the file in the configuration.
                dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem"), "UserVal", "true");
                // Both the ImportBidItem switch and its FileLocation value are set before the
                // call. With false as its first argument, the file comes from this configuration
                // value, and read reports that it was read.
                dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/FileLocation"), "UserVal", file);
                string fileName = null;
                bool read = false;
                Assert.True(dm.ImportBidItemFromFile(false, ref fileName, ref read));
                Assert.True(read);
                // BI-03 was never added by hand, so finding it shows the row came from the file.
                Assert.True(dm.IsBidItemExist("2000", "BI-03"));

                string structures = Path.Combine(host.Folder, "bidstructures.txt");
                File.WriteAllLines(structures, new[] { "BS-01\tSuperstructure\t1000", "BS-02\tFoundations\t200" });
                dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure"), "UserVal", "true");
                dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation"), "UserVal", structures);
                // The same ref variables are passed again, and only the existence of BS-02 is
                // checked afterwards.
                Assert.True(dm.ImportBidStructureFromFile(false, ref fileName, ref read));
                Assert.True(dm.IsBidStructureExist("2000", "BS-02"));
            }
        }

        [Fact]
        public void BidItemAndBidStructureWithTheSameBarsReportOneDetailedWeight()
        {
            using (var host = new DataManagerHost())
            {
                // The sample's two bar sets are in both BI-01 and BS-01 (ids 2); the schedule shows them as 0.050 and
                // 0.088 in its total weight units (tonnes).
                Assert.Equal(0.138, host.Manager.GetTotalWeightofBidItem(2));
                // Both totals are expected to be 0.050 + 0.088 = 0.138. The same bars, counted
                // under bid item 2 and bid structure 2, give one equal figure.
                Assert.Equal(0.138, host.Manager.GetTotalWeightofBidStructure(2));
            }
        }
    }
}
