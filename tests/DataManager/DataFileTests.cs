/*
 * Covers reading and writing the drawing's material data as XML. The sample file loads with two
 * bar sets and schema version 23.0, and edits survive PackDataToXml followed by ExtractDataFromXml
 * into a fresh manager. Files with an older VersionNo are upgraded on load. Older files are made
 * by rewriting the VersionNo text of the sample and are written as .xml beside a .dwg path,
 * because the extract is given the drawing path.
 */
using System.IO;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class DataFileTests
    {
        [Fact]
        public void LoadsDrawingDataAndSavesItBack()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                Assert.Equal(2, dm.MmDataSet.Barset.Count);
                string version = null;
                dm.GetDatabaseVersion(ref version);
                Assert.Equal("23.0", version);

                // Bar sets are keyed by id and job number, and the row is changed in place in the
                // data set before packing.
                dm.MmDataSet.Barset.FindByBarsetIdJobNumber("1F2", "2000").Description = "Changed";
                string saved = Path.Combine(host.Folder, "saved.xml");
                dm.PackDataToXml(saved);

                // A new manager holds no data of its own, so the Changed description can only come
                // from the saved file.
                var other = new MaterialDataManager();
                other.ExtractDataFromXml(saved);
                Assert.Equal("Changed", other.MmDataSet.Barset.FindByBarsetIdJobNumber("1F2", "2000").Description);
            }
        }

        [Fact]
        public void OlderDataFileIsUpgradedToTheCurrentSchema()
        {
            using (var host = new DataManagerHost())
            {
                string old = File.ReadAllText(host.DataFile).Replace("<VersionNo>23.0</VersionNo>", "<VersionNo>11.0</VersionNo>");
                string oldFile = Path.Combine(host.Folder, "old.dwg");
                // Only the .xml file is written. ExtractDataFromXml is handed the .dwg name and
                // reads the matching .xml.
                File.WriteAllText(Path.ChangeExtension(oldFile, ".xml"), old);

                MaterialDataManager dm = host.Manager;
                dm.ExtractDataFromXml(oldFile);
                double initial = 0, modified = 0;
                // The upgrade reports the version it started from and the one it reached: 11.0 and
                // 23.0 here.
                dm.GetDatasetSchemaVersion(ref initial, ref modified);
                Assert.Equal(11.0, initial);
                Assert.Equal(23.0, modified);
                Assert.Equal(2, dm.MmDataSet.Barset.Count);
            }
        }

        [Fact]
        public void ScheduleRevisionWithoutStageGetsTheDefaultStageOnUpgrade()
        {
            using (var host = new DataManagerHost())
            {
                string old = File.ReadAllText(host.DataFile).Replace("<VersionNo>23.0</VersionNo>", "<VersionNo>3.0</VersionNo>")
                    .Replace("</MaterialDataSet>", "<ScheduleRevision><DrawingSheetId>2</DrawingSheetId><JobNumber>2000</JobNumber><RevisionLevel>0</RevisionLevel><SheetNo>1</SheetNo></ScheduleRevision></MaterialDataSet>");
                string oldFile = Path.Combine(host.Folder, "old.dwg");
                File.WriteAllText(Path.ChangeExtension(oldFile, ".xml"), old);

                MaterialDataManager dm = host.Manager;
                dm.ExtractDataFromXml(oldFile);
                Assert.Equal(0, dm.MmDataSet.ScheduleRevision[0].RevisionStage);
            }
        }

        [Fact]
        public void MissingDataFileIsReported()
        {
            var dm = new MaterialDataManager();
            // The path lies under a folder the test never creates, so the load fails with
            // MmException.
            Assert.Throws<MmException>(() => dm.ExtractDataFromXml(Path.Combine(Path.GetTempPath(), "p003test", "none.xml")));
        }
    }
}
