/*
 * Tests of MaterialDataManager's bar data. Each test opens its own DataManagerHost, works through
 * host.Manager and ends when the using block disposes the host. NewBarmark and NewBarset build a
 * complete bar mark and bar set for job "2000". The tests add these through the manager, change or
 * remove rows, then read the data back through the manager's getters and assert on what comes out.
 * The cases cover bar marks, bar sets, couplers, deletion, the order of tapered marks, metric size
 * mapping and reading a shape diagram file.
 */
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class BarDataTests
    {
        /// <summary>
        /// Builds a straight "#5" bar of shape "00". The one length goes into Length, GrossLength,
        /// NetLength and DimA, so a caller changes a single number; the UnitWeight of 1.552 is what
        /// the units check at the end of the first test expects back.
        /// </summary>
        internal static MmBarmark NewBarmark(string mark, double length)
        {
            return new MmBarmark
            {
                JobNumber = "2000", Barmark = mark, Prefix = "B", ShapeCode = "00", ShapeCodeDisplay = "00", Type = "US", Size = "#5",
                Diameter = 15.875, Length = length, GrossLength = length, NetLength = length, DimA = length, ShapeCategory = "Straight",
                UnitWeight = 1.552, BarmarkSort = "00010", LengthFormula = "A", Coating = "Black"
            };
        }

        /// <summary>
        /// Builds a bar set on drawing sheet 2, member 2 and release 1. Both multipliers are 1, so
        /// Quantity is the only count, and UniqueId is made from the mark (e.g. "B10" gives
        /// "U-B10"). The note fields are empty strings rather than null.
        /// </summary>
        internal static MmBarset NewBarset(string mark, int quantity)
        {
            return new MmBarset
            {
                Barmark = mark, JobNumber = "2000", DrawingSheetId = 2, MemberId = 2, Multiplier = 1, HiddenMultiplier = 1, Quantity = quantity,
                ReleaseId = 1, ModelName = "default", Description = "Top bars", TypeOfRange = "0", UniqueId = "U-" + mark, SheetNo = 1,
                BidItemId = 1, BidStructureId = 1, BarsetNumber = "3", BarLabelNotes = "", ExtraLabelNotes1 = "", ExtraLabelNotes2 = "",
                ExtraLabelNotes3 = "", ExtraLabelNotes4 = "", DisplaySpacing = "", BarSupportSymbol = "", IssueType = "", LockedReason = ""
            };
        }

        [Fact]
        public void BarmarkBarsetAndCouplerRoundTrip()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string mark = null;
                // The mark comes back through the ref argument, but the tests never read it.
                dm.AddBarmark(NewBarmark("B10", 3000), ref mark);
                var readMark = new MmBarmark();
                dm.GetBarmark("B10", ref readMark);
                Assert.Equal(3000, readMark.Length);

                string id = null;
                MmBarset barset = NewBarset("B10", 5);
                // The new bar set's id comes back through ref id. The two nulls are where the
                // tapered test passes its marks and their quantities.
                dm.AddBarset(barset, ref id, null, null);
                bool exists = false;
                dm.IsBarsetExisting(id, ref exists);
                Assert.True(exists);

                // The same object is changed from 5 to 7 and written back, so CompareBarset then
                // compares it with the stored row and must find them equal.
                barset.Quantity = 7;
                dm.UpdateBarset(ref id, barset, true, null, null);
                var read = new MmBarset();
                dm.GetBarset(id, ref read);
                Assert.Equal(7, read.Quantity);
                bool equal = false;
                dm.CompareBarset(barset, null, null, ref equal);
                Assert.True(equal);

                // The sample's bar set 1F3 has no released row.
                string unreleased = "1F3";
                var sampleBarset = new MmBarset();
                dm.GetBarset(unreleased, ref sampleBarset);
                // The quantity is raised by one from whatever the sample holds, so the assert
                // needs no fixed sample value. The id goes by ref because UpdateBarsetInfo takes
                // it that way.
                sampleBarset.Quantity++;
                dm.UpdateBarsetInfo(ref unreleased, sampleBarset, null, null, false);
                dm.GetBarset(unreleased, ref read);
                Assert.Equal(sampleBarset.Quantity, read.Quantity);

                dm.AddCoupler1("B10", new MmBarmarkCoupler { JobNumber = "2000", BarmarkId = "B10", CouplerPartId = 1, EndTreatment = "1", ToSize = "#5",
                    Coupler = new MmCoupler { JobNumber = "2000", PartNoId = 1, PartNo = "CP-16", Grade = "B500B", Manufacturer = "Acme" } });
                var coupler = new MmBarmarkCoupler();
                dm.GetCoupler1("B10", ref coupler);
                Assert.Equal("1", coupler.EndTreatment);

                // The exists flag from the earlier check is reused; after the delete it must be
                // set to false.
                dm.DeleteBarset(id, true);
                dm.IsBarsetExisting(id, ref exists);
                Assert.False(exists);

                // The display unit is switched to metres before B11 is added. The unit weight read
                // back with RC units must still be 1.552 to six decimals.
                dm.RcUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_M;
                dm.AddBarmark(NewBarmark("B11", 3), ref mark);
                dm.GetBarmarkWithRcUnits("B11", ref readMark);
                Assert.Equal(1.552, readMark.UnitWeight, 6);
            }
        }

        [Fact]
        public void BarsetWithoutScheduleLineLinkIsDeleted()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string mark = null;
                dm.AddBarmark(NewBarmark("B10", 3000), ref mark);
                string id = null;
                dm.AddBarset(NewBarset("B10", 5), ref id, null, null);
                // The row is looked up to get its DrawingSheetId and LineNo, which locate the bar
                // set's schedule-line link. Deleting that link leaves a bar set with none, and
                // DeleteBarset must still remove it.
                MaterialDataSet.BarsetRow row = dm.MmDataSet.Barset.FindByBarsetIdJobNumber(id, "2000");
                dm.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(id, row.DrawingSheetId, "2000", row.LineNo).Delete();

                dm.DeleteBarset(id, true);
                bool exists = true;
                dm.IsBarsetExisting(id, ref exists);
                Assert.False(exists);
            }
        }

        [Fact]
        public void TaperedBarmarksAreStoredInSuffixOrder()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string mark = null;
                // The marks are added out of order with lengths 1000, 1001 and 1002, each with the
                // digit after "T" as its suffix. The quantities {3, 1, 2} pair T3 with 3, T1 with
                // 1 and T2 with 2, so getting 1, 2, 3 back shows each quantity moved with its mark
                // when sorted.
                string[] marks = { "T3", "T1", "T2" };
                for (int i = 0; i < marks.Length; i++)
                {
                    MmBarmark barmark = NewBarmark(marks[i], 1000 + i);
                    barmark.Suffix = marks[i].Substring(1);
                    dm.AddBarmark(barmark, ref mark);
                }
                dm.AddBarmark(NewBarmark("T0", 2000), ref mark);
                MmBarset barset = NewBarset("T0", 1);
                // TypeOfRange is set to "20", in place of NewBarset's "0", for the bar set that
                // carries the tapered marks.
                barset.TypeOfRange = "20";
                string id = null;
                dm.AddBarset(barset, ref id, marks, new[] { 3, 1, 2 });
                string[] bms = null;
                int[] qtys = null;
                dm.GetTaperedBarmarks(id, ref bms, ref qtys);
                Assert.Equal(new[] { "T1", "T2", "T3" }, bms);
                Assert.Equal(new[] { 1, 2, 3 }, qtys);
            }
        }

        [Fact]
        public void SecondCouplerOnABarmarkWithoutACouplerRowGoesToPartTwo()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string mark = null;
                dm.AddBarmark(NewBarmark("B12", 3000), ref mark);
                // Removes the coupler row that adding B12 left in BarmarkCoupler, so AddCoupler2
                // runs on a bar mark with no coupler row.
                dm.MmDataSet.BarmarkCoupler.RemoveBarmarkCouplerRow(dm.MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber("B12", "2000"));
                dm.AddCoupler2("B12", new MmBarmarkCoupler { JobNumber = "2000", BarmarkId = "B12", CouplerPartId = 2, EndTreatment = "2", ToSize = "#5",
                    Coupler = new MmCoupler { JobNumber = "2000", PartNoId = 1, PartNo = "CP-16", Grade = "B500B", Manufacturer = "Acme" } });
                var coupler = new MmBarmarkCoupler();
                dm.GetCoupler2("B12", ref coupler);
                Assert.Equal("2", coupler.EndTreatment);
                dm.GetCoupler1("B12", ref coupler);
                // The same object is overwritten by GetCoupler1. An empty BarmarkId shows that
                // part one stayed unfilled while the coupler went to part two.
                Assert.Equal("", coupler.BarmarkId);
            }
        }

        [Fact]
        public void MetricBarSizeWithADecimalPartFindsItsDiameter()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                dm.RcUnitsManager.BarSizeConfiguration = EBarSizeConfig.BARSIZECONFIG_METRIC;
                // The size string "12.5" has a decimal part. Under the metric configuration it
                // must still resolve to a diameter of 12.5 after the mapping view is cleared.
                dm.AddOrUpdateBarSizeMapping("B500B", 12.5, "12.5", "", 12.5);
                dm.ClearBarSizeMappingView();
                double diameter = 0;
                dm.GetConvertedBarDiameter("B500B", "12.5", ref diameter);
                Assert.Equal(12.5, diameter);
            }
        }

        [Fact]
        public void ShapeDiagramIsReadFromTheCountrysFolder()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                // The working directory ends with a separator. The three-byte file "00.wmf" sits
                // in ShapeDiagrams/BS8666 under it, and asking for shape "00" must return exactly
                // those three bytes.
                dm.ClientWorkingDirectory = host.Folder + "/";
                string folder = System.IO.Path.Combine(host.Folder, "ShapeDiagrams", "BS8666");
                System.IO.Directory.CreateDirectory(folder);
                System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "00.wmf"), new byte[] { 1, 2, 3 });
                byte[] data = null;
                dm.GetShapeDiagramData("00", ref data);
                Assert.Equal(3, data.Length);
            }
        }
    }
}
