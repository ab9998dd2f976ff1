/*
 * Orders release 1 through the production output and then unorders it, and checks that electronic
 * output to a missing folder names that folder in its result. Ordering writes order1.sle in the
 * host folder and sets IsOrdered on the release. Unordering with the same release number clears it
 * again.
 */
using System.IO;
using System.Linq;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class OrderTests
    {
        [Fact]
        public void OrderWritesTheProductionOutputAndUnorderReleasesIt()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                var order = new MmOrderData { OutputPath = host.Folder, OutputFileName = "order1", ShowUiMsgBox = false };
                // A release order is described by ReleaseNumber, UniqueOrderNo and an empty
                // SubRelease.
                order.AddReleaseOrderData(new MmReleaseOrderData { ReleaseNumber = "1", UniqueOrderNo = "1001", SubRelease = "" });
                string[] ordered = null;
                dm.OrderMaterialsSouleSle(order, new MmSouleSleInputData { JobNumber = "2000", JobName = "Sample Job" }, ref ordered);

                // A file named tempFile.txt is placed in the output folder first, to show that
                // IsOutputDirectoryValid leaves an existing file of that name untouched.
                File.WriteAllText(Path.Combine(host.Folder, "tempFile.txt"), "kept");
                Assert.True(BizUtility.IsOutputDirectoryValid(host.Folder));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(host.Folder, "tempFile.txt")));

                string file = Path.Combine(host.Folder, "order1.sle");
                Assert.True(File.Exists(file));
                // Bar set 1F2 with mark A01 from release 1 must appear on a line starting with
                // BARSET.
                Assert.Contains(File.ReadAllLines(file), l => l.StartsWith("BARSET,1F2,A01"));
                Assert.True(dm.MmDataSet.MaterialRelease.First(r => r.ReleaseNumber == "1").IsOrdered);

                var unorder = new MmUnOrderData { OutputPath = host.Folder, ShowUiMsgBox = false, ProductionSystemName = "Soule" };
                unorder.AddReleaseUnOrderData(new MmReleaseUnOrderData { ReleaseNumber = "1", SubRelease = "" });
                string[] unordered = null;
                dm.UnOrderMaterials(unorder, ref unordered);
                Assert.False(dm.MmDataSet.MaterialRelease.First(r => r.ReleaseNumber == "1").IsOrdered);
            }
        }

        [Fact]
        public void SteelPacOutputToAMissingFolderReturnsItsWarning()
        {
            using (var host = new DataManagerHost())
            {
                string missing = Path.Combine(host.Folder, "missing");
                string result = host.Manager.GenerateSteelPacOutput(
                    new MmElectronicOutputUiData { OutputPath = missing, DrawingSheetNo = "S-101", OutputFileName = "steelpac" },
                    new MmSteelPacUiData { OutputLogFileName = "SteelPAC.log" });
                // The result text is expected to contain the missing folder's path instead of an
                // exception being thrown.
                Assert.Contains(missing, result);
            }
        }
    }
}
