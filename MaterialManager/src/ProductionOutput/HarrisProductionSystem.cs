/*
 * Writes the bar lines of releases to a tab separated file. There are two entry points: electronic
 * output takes every release for which CheckForDrawingFileName is false, and a production order
 * takes ReleaseIds. Both go through Write, which records the releases it wrote and the ones it
 * skipped. On success it also records OutputFilePath. The bool overloads add an optional warning
 * box on failure.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MaterialManager.DataManager;
using MaterialManager.ScheduledElectronicFiles;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// Writes the Harris production file (tab separated, TSV): one record a bar line of each
    /// release. As electronic output it takes every release that has bars; as an order it takes
    /// the releases in ReleaseIds.
    /// </summary>
    public class HarrisProductionSystem
    {
        public MaterialDataManager DataManager { get; set; }

        /// <summary>
        /// The output file (.tsv), or a folder where the file is named after the drawing.
        /// </summary>
        public string OutPutLocation { get; set; }

        public List<int> ReleaseIds { get; set; }

        /// <summary>
        /// Release numbers written by the last Write call; reset at the start of each call.
        /// </summary>
        public List<string> OutputReleases { get; private set; }

        public List<string> IgnoredReleases { get; private set; }

        /// <summary>
        /// Set only when a file is written; a failed call leaves the earlier value.
        /// </summary>
        public string OutputFilePath { get; private set; }

        public bool CreateElectronicOutPutFile()
        {
            return CreateElectronicOutPutFile(true);
        }

        public bool CreateElectronicOutPutFile(bool displayWarning)
        {
            string message = string.Empty;
            bool written = CreateElectronicOutPutFile(ref message);
            if (!written && displayWarning)
                MessageBox.Show(message, DataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return written;
        }

        public bool CreateElectronicOutPutFile(ref string message)
        {
            MmMaterialRelease[] releases = null;
            // A null release array is treated as no releases.
            DataManager.GetAllReleases(ref releases);
            var ids = (releases ?? new MmMaterialRelease[0])
                .Where(r => !DataManager.CheckForDrawingFileName(r.ReleaseNumber))
                .Select(r => r.ReleaseId).ToList();
            return Write(ids, ref message);
        }

        public bool CreateProductionOutputFile(ref string message)
        {
            // A null ReleaseIds is treated as empty, which ends in the empty-releases warning.
            return Write(ReleaseIds ?? new List<int>(), ref message);
        }

        private bool Write(List<int> releaseIds, ref string message)
        {
            OutputReleases = new List<string>();
            IgnoredReleases = new List<string>();
            var rows = new List<ScheduleOutputRow>();
            foreach (int releaseId in releaseIds)
            {
                string releaseNumber = string.Empty;
                // The release number is only used for the written and skipped lists.
                DataManager.GetReleaseNumber(releaseId, ref releaseNumber);
                // Rows are fetched one release at a time so releases without bars can be told
                // apart; output keeps the order of releaseIds.
                List<ScheduleOutputRow> releaseRows = ScheduleOutputRows.ForReleases(DataManager, new[] { releaseId });
                if (releaseRows.Count == 0)
                {
                    IgnoredReleases.Add(releaseNumber);
                    continue;
                }
                OutputReleases.Add(releaseNumber);
                rows.AddRange(releaseRows);
            }
            // Fails only when no release had rows; the two lists are still filled.
            if (rows.Count == 0)
            {
                message = MaterialManager.ElectronicOutput.ElectronicOutputResources.Electronic_Output_Harris_Warning_Empty_Releases;
                return false;
            }
            string path = OutPutLocation ?? string.Empty;
            // Any location not ending in .tsv (any case) is taken as a folder: "out" becomes
            // "out\<drawing name>.tsv".
            if (!string.Equals(Path.GetExtension(path), ".tsv", System.StringComparison.OrdinalIgnoreCase))
                path = Path.Combine(path, ScheduleOutputRows.DrawingName(DataManager) + ".tsv");
            // The header is the eight fixed names, then DimNames, then Weight; the row lambda
            // below must keep that order so columns align.
            var header = new List<string[]>
            {
                new[] { "Release", "Sheet", "BarMark", "Type", "Size", "Quantity", "Length", "Shape" }.Concat(ScheduleOutputRow.DimNames).Concat(new[] { "Weight" }).ToArray()
            };
            ScheduleOutputRows.WriteDelimited(path, '\t', header, rows, r =>
                new[] { r.ReleaseNumber, r.DrawingSheetNo, r.Barmark, r.Type, r.Size, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode }
                    .Concat(r.Dims.Select(ScheduleOutputRow.Num)).Concat(new[] { ScheduleOutputRow.Num(r.TotalWeight) }));
            OutputFilePath = path;
            message = path;
            return true;
        }
    }
}
