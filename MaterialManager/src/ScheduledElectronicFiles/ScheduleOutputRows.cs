/*
 * Builds the bar lines that the electronic and production output files write, and writes them as
 * delimited text. ForDrawingSheets and ForReleases each ask the data manager for the bar marks and
 * bar sets of one sheet or release at a time and pass them to Build. Build pairs each bar set with
 * its bar mark by name and adds the release number, the sheet number and the scheduled totals. The
 * resulting ScheduleOutputRow list is handed to WriteDelimited with a per-row field selector,
 * which writes the header records first and then one line per row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MaterialManager.DataManager;

namespace MaterialManager.ScheduledElectronicFiles
{
    /// <summary>
    /// One bar line of an output file: a bar set with the bar mark it uses.
    /// </summary>
    internal sealed class ScheduleOutputRow
    {
        public string DrawingSheetNo;
        public string ReleaseNumber;
        public string Barmark;
        public string Type;
        public string Size;
        public string ShapeCode;
        /// <summary>
        /// Sum of the schedule view's TotalQuantity for the bar set, so 0 when the view has no line
        /// for it.
        /// </summary>
        public double Quantity;
        public double Length;
        public double UnitWeight;
        public double TotalWeight;
        /// <summary>
        /// Values in the order of DimNames, so Dims[i] is the dimension named DimNames[i]; 13 zeros
        /// when the bar set's mark was not found.
        /// </summary>
        public double[] Dims;
        public MmBarmark BarmarkData;

        public static readonly string[] DimNames = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "O", "R" };

        /// <summary>
        /// Invariant culture with up to three decimals and no trailing zeros: 1234.5678 gives
        /// "1234.568", 2.0 gives "2" and 0.5 gives "0.5", whatever the machine's locale.
        /// </summary>
        public static string Num(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Collects the bar lines that the electronic output and production output files write,
    /// for drawing sheets or for releases, from the data manager.
    /// </summary>
    internal static class ScheduleOutputRows
    {
        public static List<ScheduleOutputRow> ForDrawingSheets(MaterialDataManager dataManager, IEnumerable<string> drawingSheetNos)
        {
            var rows = new List<ScheduleOutputRow>();
            // A null list of sheets gives an empty list; empty sheet numbers, and numbers for
            // which the lookup leaves the id at 0, add nothing.
            foreach (string drawingSheetNo in drawingSheetNos ?? Enumerable.Empty<string>())
            {
                if (string.IsNullOrEmpty(drawingSheetNo))
                    continue;
                int drawingSheetId = 0;
                dataManager.GetDrawingSheetId(drawingSheetNo, ref drawingSheetId);
                if (drawingSheetId == 0)
                    continue;
                MmBarmark[] barmarks = null;
                MmBarset[] barsets = null;
                dataManager.GetAllBarMarksAndBarsetsOfDrawingSheet(drawingSheetId, ref barmarks, ref barsets);
                // Build is a lazy iterator; AddRange runs it here, so its data manager calls run
                // inside this loop and not later when the list is read.
                rows.AddRange(Build(dataManager, barmarks, barsets, drawingSheetNo));
            }
            return rows;
        }

        public static List<ScheduleOutputRow> ForReleases(MaterialDataManager dataManager, IEnumerable<int> releaseIds)
        {
            var rows = new List<ScheduleOutputRow>();
            foreach (int releaseId in releaseIds ?? Enumerable.Empty<int>())
            {
                MmBarmark[] barmarks = null;
                MmBarset[] barsets = null;
                dataManager.GetAllBarMarksAndBarsetsOfRelease(releaseId, ref barmarks, ref barsets);
                // Passing null for the sheet number makes Build look up each bar set's own sheet.
                rows.AddRange(Build(dataManager, barmarks, barsets, null));
            }
            return rows;
        }

        private static IEnumerable<ScheduleOutputRow> Build(MaterialDataManager dataManager, MmBarmark[] barmarks, MmBarset[] barsets, string drawingSheetNo)
        {
            // The first bar mark of a name wins; later duplicates and marks with no name are
            // dropped, so each bar set resolves to at most one mark.
            var byMark = new Dictionary<string, MmBarmark>();
            foreach (MmBarmark barmark in barmarks ?? new MmBarmark[0])
            {
                if (barmark != null && barmark.Barmark != null && !byMark.ContainsKey(barmark.Barmark))
                    byMark.Add(barmark.Barmark, barmark);
            }
            var releaseNumbers = new Dictionary<int, string>();
            foreach (MmBarset barset in barsets ?? new MmBarset[0])
            {
                // Struck-through bar sets and bar sets with no bar mark name are not output; a bar
                // set whose mark is missing from byMark still gives a row, with empty text fields
                // and zero length and unit weight.
                if (barset == null || barset.IsStriked || string.IsNullOrEmpty(barset.Barmark))
                    continue;
                MmBarmark barmark;
                byMark.TryGetValue(barset.Barmark, out barmark);
                string releaseNumber;
                // Release numbers are cached per release id, so GetReleaseNumber runs once per
                // release; a null result is stored as empty.
                if (!releaseNumbers.TryGetValue(barset.ReleaseId, out releaseNumber))
                {
                    releaseNumber = string.Empty;
                    dataManager.GetReleaseNumber(barset.ReleaseId, ref releaseNumber);
                    releaseNumbers[barset.ReleaseId] = releaseNumber ?? string.Empty;
                }
                string sheetNo = drawingSheetNo;
                if (sheetNo == null)
                {
                    MmDrawingSheet sheet = null;
                    dataManager.GetDrawingSheetOfBarset(barset.BarsetId, ref sheet);
                    sheetNo = sheet != null ? sheet.DrawingSheetNo : string.Empty;
                }
                // The schedule's total bars (members included) and total weight of the bar set.
                var scheduled = dataManager.MmDataSet.SchedulePageView.Select(string.Format(CultureInfo.InvariantCulture, "BarsetId = '{0}'", barset.BarsetId)).Cast<MaterialDataSet.SchedulePageViewRow>().ToList();
                yield return new ScheduleOutputRow
                {
                    DrawingSheetNo = sheetNo,
                    ReleaseNumber = releaseNumber,
                    Barmark = barset.Barmark,
                    Type = barmark != null ? barmark.Type : string.Empty,
                    Size = barmark != null ? barmark.Size : string.Empty,
                    ShapeCode = barmark != null ? barmark.ShapeCode : string.Empty,
                    Quantity = scheduled.Sum(v => v.TotalQuantity),
                    Length = barmark != null ? barmark.Length : 0,
                    UnitWeight = barmark != null ? barmark.UnitWeight : 0,
                    TotalWeight = scheduled.Sum(v => v.TotalWeight),
                    Dims = barmark == null ? new double[ScheduleOutputRow.DimNames.Length] : new[]
                    {
                        barmark.DimA, barmark.DimB, barmark.DimC, barmark.DimD, barmark.DimE, barmark.DimF, barmark.DimG,
                        barmark.DimH, barmark.DimI, barmark.DimJ, barmark.DimK, barmark.DimO, barmark.DimR
                    },
                    BarmarkData = barmark,
                };
            }
        }

        /// <summary>
        /// Writes header fields and one record a row, fields joined by the separator.
        /// </summary>
        public static void WriteDelimited(string path, char separator, IEnumerable<string[]> headerRecords, IEnumerable<ScheduleOutputRow> rows, Func<ScheduleOutputRow, IEnumerable<string>> fields)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            // Overwrites any existing file and writes UTF-8 without a byte order mark.
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                foreach (string[] record in headerRecords ?? Enumerable.Empty<string[]>())
                    writer.WriteLine(string.Join(separator.ToString(), record.Select(f => Clean(f, separator))));
                foreach (ScheduleOutputRow row in rows)
                    writer.WriteLine(string.Join(separator.ToString(), fields(row).Select(f => Clean(f, separator))));
            }
        }

        /// <summary>
        /// Keeps a record on one line with its field count: the separator, CR and LF each become a
        /// space, so "A;B" with ';' reads "A B", and null becomes empty.
        /// </summary>
        private static string Clean(string field, char separator)
        {
            return (field ?? string.Empty).Replace(separator, ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        /// The drawing file name without folder or extension: Job1.dwg in any folder gives "Job1";
        /// a null name gives empty.
        /// </summary>
        public static string DrawingName(MaterialDataManager dataManager)
        {
            string fileName = string.Empty;
            dataManager.GetDrawingFileName(ref fileName);
            return Path.GetFileNameWithoutExtension(fileName ?? string.Empty);
        }
    }
}
