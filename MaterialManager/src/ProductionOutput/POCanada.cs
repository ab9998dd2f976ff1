/*
 * Writes the bar lines of the releases in m_ReleaseIds to a comma separated file at m_sPath, after
 * a WID header row holding the drawing name and job filter.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MaterialManager.ScheduledElectronicFiles;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the Canada Wide production file (.wid, comma separated) of the releases to order.
    /// </summary>
    public class POCanada : ReleaseFileWriter
    {
        /// <summary>
        /// Size comes before Type here, dimensions follow the shape code, and no weight column is
        /// written.
        /// </summary>
        public void ShowFile()
        {
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForReleases(MmDataManager, m_ReleaseIds);
            var header = new List<string[]> { new[] { "WID", ScheduleOutputRows.DrawingName(MmDataManager), MmDataManager.JobFilter } };
            ScheduleOutputRows.WriteDelimited(m_sPath, ',', header, rows, r =>
                new[] { r.ReleaseNumber, r.Barmark, r.Size, r.Type, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode }
                    .Concat(r.Dims.Select(ScheduleOutputRow.Num)));
        }
    }
}
