/*
 * Checks that AddBarset cuts a 300-character BarLabelNotes to the column's MaxLength while a short
 * extra note is stored unchanged, reading both back through GetBarset.
 */
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class LabelNotesTests
    {
        [Fact]
        public void BarsetLabelNotesAreCutToTheirColumnLength()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                MmBarset barset = BarDataTests.NewBarset("A01", 2);
                // 300 characters exceeds what the column allows, so the stored length equals
                // MaxLength.
                barset.BarLabelNotes = new string('x', 300);
                barset.ExtraLabelNotes1 = "Lap 500";
                string id = null;
                dm.AddBarset(barset, ref id, null, null);

                MmBarset read = new MmBarset();
                dm.GetBarset(id, ref read);
                Assert.Equal(dm.MmDataSet.Barset.BarLabelNotesColumn.MaxLength, read.BarLabelNotes.Length);
                Assert.Equal("Lap 500", read.ExtraLabelNotes1);
            }
        }
    }
}
