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

                dm.MmDataSet.Barset.FindByBarsetIdJobNumber("1F2", "2000").Description = "Changed";
                string saved = Path.Combine(host.Folder, "saved.xml");
                dm.PackDataToXml(saved);

                var other = new MaterialDataManager();
                other.ExtractDataFromXml(saved);
                Assert.Equal("Changed", other.MmDataSet.Barset.FindByBarsetIdJobNumber("1F2", "2000").Description);
            }
        }
    }
}
