using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MaterialManager.DataManager;

namespace MaterialManager.ScheduledElectronicFiles
{
    /// <summary>
    /// Writes the Schnell machine file (text) of one drawing sheet. The bending geometry of each
    /// bar mark comes from the host: SchnellOutput is raised with a ShapeGeometry that the host
    /// fills in.
    /// </summary>
    public class SEOSchnell
    {
        public MaterialDataManager MmDataManager { get; set; }

        /// <summary>
        /// The output file, or with IsCalledFromOnSave the output folder.
        /// </summary>
        public string OutputPath { get; set; }

        public string DrawingSheetNumber { get; set; }

        public bool IsCalledFromOnSave { get; set; }

        public event OnSchnellOutputDelegate SchnellOutput;

        public bool WriteSchnellOutputToFile()
        {
            string message = string.Empty;
            return WriteSchnellOutputToFile(ref message);
        }

        public bool WriteSchnellOutputToFile(ref string message)
        {
            List<ScheduleOutputRow> rows = ScheduleOutputRows.ForDrawingSheets(MmDataManager, new[] { DrawingSheetNumber });
            if (rows.Count == 0)
            {
                message = MaterialManager.ElectronicOutput.ElectronicOutputResources.Electronic_Output_Warning_Empty_Bar_Set;
                return false;
            }
            string path = OutputPath;
            if (IsCalledFromOnSave || string.IsNullOrEmpty(Path.GetExtension(path)))
                path = Path.Combine(OutputPath ?? string.Empty, ScheduleOutputRows.DrawingName(MmDataManager) + "_" + DrawingSheetNumber + ".txt");

            var geometries = new Dictionary<string, string>();
            foreach (string barmark in rows.Select(r => r.Barmark).Distinct())
            {
                var shapeGeometry = new ShapeGeometry { Barmark = barmark };
                SchnellOutput?.Invoke(shapeGeometry);
                geometries[barmark] = shapeGeometry.Geometry ?? string.Empty;
            }
            var header = new List<string[]> { new[] { "SCHNELL", ScheduleOutputRows.DrawingName(MmDataManager), DrawingSheetNumber } };
            ScheduleOutputRows.WriteDelimited(path, ';', header, rows, r => new[]
            {
                r.Barmark, r.Size, r.Type, r.Quantity.ToString(CultureInfo.InvariantCulture), ScheduleOutputRow.Num(r.Length), r.ShapeCode, geometries[r.Barmark]
            });
            message = path;
            // The window's success message names the file written.
            MmDataManager.OutputFileName = System.IO.Path.GetFileName(path);
            return true;
        }
    }
}
