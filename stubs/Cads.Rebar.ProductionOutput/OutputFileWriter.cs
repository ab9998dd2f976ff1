// Stand-in for the Cads.Rebar.ProductionOutput writers: the part they share, writing one output file from the data handed over.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Cads.Rebar.ProductionOutputDataModel;

namespace Cads.Rebar.ProductionOutput
{
    /// <summary>
    /// Writes the releases or drawing sheets of a ProductionOutputData as a delimited text file:
    /// a header naming the system, the UI input values, then the releases, bar marks and bar sets.
    /// </summary>
    public abstract class OutputFileWriter
    {
        protected OutputFileWriter(ProductionOutputData productionOutputData, PoUnitsManager unitsManager)
        {
            OutputData = productionOutputData;
            UnitsManager = unitsManager ?? new PoUnitsManager();
        }

        protected ProductionOutputData OutputData { get; }

        protected PoUnitsManager UnitsManager { get; }

        protected abstract string SystemName { get; }

        /// <summary>The path written: the data's file name, or the input's OutputFileName in the same folder.</summary>
        protected string ResolvePath(string outputFileName)
        {
            string path = OutputData.OutputFileName;
            if (!string.IsNullOrWhiteSpace(outputFileName))
            {
                string extension = Path.GetExtension(path);
                path = Path.Combine(Path.GetDirectoryName(path) ?? string.Empty, outputFileName + extension);
            }

            return path;
        }

        /// <summary>Writes the file; false with the reason in message when there is nothing to write or it can't be written.</summary>
        protected bool Write(string path, object uiInputData, ref string message)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    message = "No output file name was given.";
                    return false;
                }

                List<BarSet> barSets = OutputData.BarSets;
                if (barSets.Count == 0)
                {
                    message = "There are no bar sets to write.";
                    return false;
                }

                var lines = new List<string>();
                lines.Add(Join("SYSTEM", SystemName));
                if (!string.IsNullOrEmpty(OutputData.UniqueOrderNo))
                {
                    lines.Add(Join("ORDER", OutputData.UniqueOrderNo));
                }

                if (uiInputData != null)
                {
                    foreach (PropertyInfo property in uiInputData.GetType().GetProperties().OrderBy(p => p.Name))
                    {
                        lines.Add(Join("INPUT", property.Name, Convert.ToString(property.GetValue(uiInputData, null), CultureInfo.InvariantCulture)));
                    }
                }

                var releaseIds = new HashSet<long>(barSets.Select(b => b.ReleaseId));
                foreach (MaterialRelease release in OutputData.DataProvider.GetReleases().Where(r => releaseIds.Contains(r.ReleaseId)))
                {
                    lines.Add(Join("RELEASE", release.ReleaseNumber, release.SubRelease, release.Name, release.ColorCode.ToString(CultureInfo.InvariantCulture)));
                }

                var marks = new HashSet<string>(barSets.Where(b => b.BarMark != null).Select(b => b.BarMark.Mark));
                foreach (BarMark barMark in OutputData.BarMarks.Where(m => marks.Contains(m.Mark)))
                {
                    var dims = barMark.DimList.Where(d => d.Value != 0).Select(d => d.Key + "=" + UnitsManager.FormatLength(d.Value));
                    lines.Add(Join("BARMARK", barMark.Mark, barMark.Size, barMark.Type, barMark.ShapeCode, UnitsManager.FormatLength(barMark.Length), string.Join(" ", dims)));
                }

                foreach (BarSet barSet in barSets)
                {
                    lines.Add(Join("BARSET", barSet.BarsetId.ToString(CultureInfo.InvariantCulture), barSet.BarMark != null ? barSet.BarMark.Mark : string.Empty,
                        barSet.Quantity.ToString(CultureInfo.InvariantCulture), barSet.ReleaseId.ToString(CultureInfo.InvariantCulture),
                        barSet.DrawingSheetId.ToString(CultureInfo.InvariantCulture)));
                }

                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                File.WriteAllLines(path, lines);
                message = string.Format(CultureInfo.InvariantCulture, "{0} file {1} written with {2} bar set(s).", SystemName, path, barSets.Count);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        private static string Join(params string[] fields)
        {
            return string.Join(",", fields.Select(f => (f ?? string.Empty).Replace(",", " ")));
        }
    }
}
