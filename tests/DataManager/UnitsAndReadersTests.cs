/*
 * Checks number formatting by the units manager, the reader objects that list members, releases,
 * drawing sheets, bid items and bid structures, and logging to a CSV file named after the drawing.
 * Unit settings are changed on MmUnitsManager before each formatting call, so the results depend
 * on that order of calls.
 */
using System.IO;
using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class UnitsAndReadersTests
    {
        [Fact]
        public void UnitsFormatMetricAndImperial()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string text = null;
                dm.GetFormattedDimension(1234.4, ref text);
                // With the starting metric settings, 1234.4 rounds to 1234 with no unit text.
                Assert.Equal("1234", text);

                dm.MmUnitsManager.DimensionDisplayUnitMode = EUnitMode.UNITMODE_IMPERIAL;
                dm.MmUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_FT_INCH;
                dm.GetFormattedDimension(1536.7, ref text);
                // 1536.7 mm is 1536.7 / 25.4 = 60.5 inches, which is 5 feet 0 1/2 inches.
                Assert.Equal("5' 0 1/2\"", text);

                dm.MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITTYPE_FT_INCH;
                dm.MmUnitsManager.RemoveLeadingZeroFeet = true;
                dm.MmUnitsManager.GetFormattedTotalDimension(165.1, ref text);
                // 165.1 mm is 6.5 inches, and with RemoveLeadingZeroFeet the zero-feet part is
                // dropped.
                Assert.Equal("6 1/2\"", text);

                double converted = 0;
                string unit = null;
                dm.GetConvertedWeightAndUnitValue(1000, EValueType.Summary, ref converted, ref unit);
                // A summary weight of 1000 converts to 1.0, compared to six decimal places.
                Assert.Equal(1.0, converted, 6);
            }
        }

        [Fact]
        public void ReadersListTheirRows()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                object item = null;
                Assert.Equal(2, dm.Members.ItemCount);
                dm.Members.GetItemAt(true, 1, ref item);
                Assert.Equal("B1", ((MmMember)item).MemberTitle);
                Assert.Equal(2, dm.Releases.ItemCount);
                dm.Releases.GetItemAt(true, 1, ref item);
                Assert.Equal("1", ((MmMaterialRelease)item).ReleaseNumber);
                // Drawing sheets use the GetItemAt overload without the boolean that the other
                // readers take.
                dm.DrawingSheets.GetItemAt(1, ref item);
                Assert.Equal("S-101", ((MmDrawingSheet)item).DrawingSheetNo);
                dm.BidItems.GetItemAt(true, 1, ref item);
                Assert.Equal("BI-01", ((MmBidItem)item).BidItem);
                dm.BidStructures.GetItemAt(true, 1, ref item);
                Assert.Equal("BS-01", ((MmBidStructure)item).Code);
            }
        }

        [Fact]
        public void LogMessagesGoToTheDrawingsLogFile()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                // A unique drawing name makes the log file's name unique, so Assert.Single finds
                // only this test's file.
                dm.DrawingFileName = Path.Combine(host.Folder, "log-" + System.Guid.NewGuid().ToString("N") + ".dwg");
                dm.Log_Info("loaded sample", true);
                // The log is written under the user's application data folder, and only its file
                // name follows the drawing.
                string logFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "cads", "rc", "Log");
                string[] logs = Directory.GetFiles(logFolder, Path.GetFileNameWithoutExtension(dm.DrawingFileName) + "*.csv");
                Assert.Single(logs);
                Assert.Contains("loaded sample", File.ReadAllText(logs[0]));
                // The log is deleted here because it sits outside host.Folder.
                File.Delete(logs[0]);
            }
        }
    }
}
