using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MaterialManager.ScheduledElectronicFiles;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the Romac production file (.rom, tab separated) of the releases to order.
    /// </summary>
    public class POROMAC : ReleaseFileWriter
    {
        public void ShowFile()
        {
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForReleases(MmDataManager, m_ReleaseIds);
            var header = new List<string[]> { new[] { "ROMAC", ScheduleOutputRows.DrawingName(MmDataManager), rows.Count.ToString(CultureInfo.InvariantCulture) } };
            ScheduleOutputRows.WriteDelimited(m_sPath, '\t', header, rows, r =>
                new[] { r.ReleaseNumber, r.Barmark, r.Size, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode }
                    .Concat(r.Dims.Select(ScheduleOutputRow.Num)).Concat(new[] { ScheduleOutputRow.Num(r.TotalWeight) }));
        }
    }
}
