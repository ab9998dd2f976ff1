/*
 * Drives the offcut palette the way the host does, through the static entry points on the Cso
 * class, and checks what its grid ends up holding and drawing. Each test writes offcut CSV files
 * into its own temp folder and, for the exchange-file entry points, a settings or refresh file
 * under the shared CommonApplicationData folder, then asserts on the grid's rows and painted
 * cells. Every palette and grid access is wrapped in UiThread.Run, and the helpers find the
 * palette by searching the open forms for its user control. Dispose removes the files and any
 * exchange folders that the tests created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cso = CuttingStockOptimiser.OffcutViewer.CuttingStockOptimiser;
using CuttingStockOptimiser.OffcutViewer.UserControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Unit = CuttingStockOptimiser.OffcutViewer.CuttingStockOptimiser.CsoDimensionUnitType;

namespace Tests.OffcutViewer
{
    /// <summary>
    /// Part 002's jobs as the host calls them: the palette is shown in acmgd's PaletteSet (the stand-in,
    /// loaded like the host has it), on the host's UI thread. One class, so the tests that share the one
    /// palette set of the process run one after another.
    /// </summary>
    public sealed class OffcutPaletteTests : IDisposable
    {
        /// <summary>
        /// Passed to every palette call; the tag marks the tests expect, such as B500B-12-01, read
        /// grade, size and a two-digit counter.
        /// </summary>
        private const string TagPrefix = "$BTYPE-$BDIAM-";

        // The exchange files are read from CommonApplicationData/<CADS_Folder>/<RC2D_Folder>.
        private static readonly string ExchangeFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CADS", "RC2D");

        /// <summary>
        /// The "{0}" is part of the path as written here and is never formatted; the settings test
        /// creates a folder with that literal name.
        /// </summary>
        private static readonly string SettingsExchangeFile = Path.Combine(ExchangeFolder, "{0}\\CSV_File.csv");
        private static readonly string RefreshExchangeFile = Path.Combine(ExchangeFolder, "Daily_Offcuts 3-8m");

        /// <summary>
        /// A fresh folder per test instance, since xUnit builds a new instance for every test, so
        /// offcut files never collide between tests.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "offcut-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Both flags are read before any test creates folders, so Dispose deletes only what the
        /// test run itself made.
        /// </summary>
        private readonly bool _hostFolderExisted = Directory.Exists(Path.GetDirectoryName(ExchangeFolder));
        private readonly bool _exchangeFolderExisted = Directory.Exists(ExchangeFolder);
        /// <summary>
        /// Full path of the XML unit-weight file written by the constructor, handed to every
        /// palette call.
        /// </summary>
        private readonly string _unitWeights;

        /// <summary>
        /// Runs once, before the first instance is built, so the assembly is already loaded when
        /// any test opens a palette.
        /// </summary>
        static OffcutPaletteTests()
        {
            // The host has acmgd loaded; the palette code looks for PaletteSet among the loaded assemblies.
            Assembly.Load("acmgd");
        }

        public OffcutPaletteTests()
        {
            Directory.CreateDirectory(_folder);
            // Weights are kg per metre keyed by grade and size; B500C has only size 16 and B500B
            // has 12 and 16, enough for the grouping and override cases.
            _unitWeights = Write("UnitWeights.xml",
                "<CsoUiDataSet>" +
                "<UnitWeights><Grade>B500B</Grade><Size>12</Size><UnitWeight>0.888</UnitWeight></UnitWeights>" +
                "<UnitWeights><Grade>B500B</Grade><Size>16</Size><UnitWeight>1.579</UnitWeight></UnitWeights>" +
                "<UnitWeights><Grade>B500C</Grade><Size>16</Size><UnitWeight>1.6</UnitWeight></UnitWeights>" +
                "</CsoUiDataSet>");
        }

        public void Dispose()
        {
            // Hiding the window leaves the shared palette set ready for the next test; the null
            // check covers tests that never opened it.
            UiThread.Run(() => { PaletteWindow()?.Hide(); });
            Directory.Delete(_folder, true);
            File.Delete(SettingsExchangeFile);
            File.Delete(RefreshExchangeFile);
            // The outer CADS folder is removed only if it did not exist before; otherwise only
            // RC2D is removed if the test created it, so folders already on the machine are kept.
            if (!_hostFolderExisted && Directory.Exists(Path.GetDirectoryName(ExchangeFolder)))
            {
                Directory.Delete(Path.GetDirectoryName(ExchangeFolder), true);
            }
            else if (!_exchangeFolderExisted && Directory.Exists(ExchangeFolder))
            {
                Directory.Delete(ExchangeFolder, true);
            }
        }

        [Fact]
        public void DisplayOffCutList_FromExchangeSettingsFile_ShowsPaletteWithItsUnitWeights()
        {
            // Row layout for unversioned files is grade, size, length in mm, quantity.
            var offcuts = Write("offcuts.csv", "B500B,12,3200,4", "B500B,16,4100,3");
            // The name holds a backslash: a folder "{0}" on Windows and with MONO_IOMAP, part of the name without.
            Directory.CreateDirectory(Path.Combine(ExchangeFolder, "{0}"));
            // A header and data row naming the offcut file, title, unit, XML weight file and tag
            // prefix, then a unit-weight section whose entries override the XML.
            File.WriteAllLines(SettingsExchangeFile, new[]
            {
                "OffcutFile,Title,Unit,UnitWeightFile,TagPrefix",
                $"{offcuts},Offcuts,metric,{_unitWeights},{TagPrefix}",
                "Unit Weight List",
                "Type,BarSize,UnitWeight",
                "B500B,12,1.0",
            });

            UiThread.Run(() => Cso.DisplayOffCutList());

            // The palette consumes the settings file: it is deleted once read.
            Assert.False(File.Exists(SettingsExchangeFile));
            // 1.0 kg/m from the exchange file wins over the XML's 0.888; 16 mm has only the XML's 1.579.
            Assert.Equal(new[] { "B500B-12-01 3200 4 12.8", "B500B-16-01 4100 3 19.422" }, ShownRows().Where(IsDataRow));
        }

        [Fact]
        public void DisplayOffCutList_UnderACommaDecimalCulture_ReadsTheExchangeFilesDotDecimalWeights()
        {
            var offcuts = Write("offcuts.csv", "B500B,12,3200,4");
            Directory.CreateDirectory(Path.Combine(ExchangeFolder, "{0}"));
            File.WriteAllLines(SettingsExchangeFile, new[]
            {
                "OffcutFile,Title,Unit,UnitWeightFile,TagPrefix",
                $"{offcuts},Offcuts,metric,{_unitWeights},{TagPrefix}",
                "Unit Weight List",
                "Type,BarSize,UnitWeight",
                "B500B,12,1.5",
            });

            UiThread.Run(() =>
            {
                // The culture is set only around the call and restored in finally, so later tests
                // on the same thread keep the original culture.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Cso.DisplayOffCutList();
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            });

            // 3.2 × 4 × 1.5 = 19.2 shows that "1.5" was read as one and a half, not as fifteen or
            // a parse failure.
            Assert.Equal(new[] { "B500B-12-01 3200 4 19.2" }, ShownRows().Where(IsDataRow));
        }

        [Fact]
        public void DisplayOffCutList_WithArguments_ShowsOnePaletteAndReusesTheSet()
        {
            var first = Write("first.csv", "B500B,12,3200,4");
            var second = Write("second.csv", "B500B,16,4100,3");

            // Both calls go into the same process-wide palette set; the second must replace the
            // first file's rows rather than open another palette.
            Assert.True(UiThread.Run(() => Show(first, Unit.Metric)));
            Assert.True(UiThread.Run(() => Show(second, Unit.Metric)));

            Assert.True(UiThread.Run(() => PaletteWindow().Visible));
            // Exactly one palette control across the window proves the set was reused.
            Assert.Single(UiThread.Run(() => Descendants(PaletteWindow()).OfType<CsoOffCutPaletteUserControl>().ToList()));
            Assert.Equal(new[] { "B500B-16-01 4100 3 19.422" }, ShownRows().Where(IsDataRow));
        }

        [Fact]
        public void Palette_GroupsGradesAndSizes_WithTagMarksAndTotalWeights()
        {
            // Rows are given out of order and with two 12 mm B500B lengths, so grouping, sorting
            // and per-group tag numbering are all exercised.
            var offcuts = Write("offcuts.csv", "B500C,16,3750,5", "B500B,12,3200,4", "B500B,16,4100,3", "B500B,12,5400,2");

            Assert.True(UiThread.Run(() => Show(offcuts, Unit.Metric)));

            // Grades and sizes sort ascending and tags count up in file order inside each
            // grade-size group, e.g. 3200 → -01 and 5400 → -02; 3.75 × 5 × 1.6 = 30 uses B500C's
            // own weight.
            Assert.Equal(new[]
            {
                "Grade B500B",
                "  Size 12",
                "B500B-12-01 3200 4 11.366",
                "B500B-12-02 5400 2 9.59",
                "  Size 16",
                "B500B-16-01 4100 3 19.422",
                "Grade B500C",
                "  Size 16",
                "B500C-16-01 3750 5 30",
            }, ShownRows());
        }

        [Fact]
        public void Palette_VersionedFile_ShowsTheFilesTagMarksAndWeights()
        {
            // With the version header, the tag mark and total weight come from the file as given:
            // 11.5 is shown instead of the computed 3.2 × 4 × 0.888 = 11.366.
            var offcuts = Write("offcuts.csv",
                "isFileContainVersionInfo,2",
                "Grade,Size,Length,Qty,TagMark,TotalWeight",
                "B500B,12,3200,4,T-7,11.5");

            Assert.True(UiThread.Run(() => Show(offcuts, Unit.Metric)));

            Assert.Equal(new[] { "T-7 3200 4 11.5" }, ShownRows().Where(IsDataRow));
        }

        [Fact]
        public void RefreshOffcutList_FromExchangeFile_ShowsTheChangedFile()
        {
            var offcuts = Write("offcuts.csv", "B500B,12,3200,4");
            var changed = Write("changed.csv", "B500B,12,2100,1", "B500B,16,4100,3");
            Assert.True(UiThread.Run(() => Show(offcuts, Unit.Metric)));
            Directory.CreateDirectory(ExchangeFolder);
            // The refresh file names only the offcut file and unit; the palette keeps its other
            // settings from the earlier Show.
            File.WriteAllLines(RefreshExchangeFile, new[] { "OffcutFile,Unit", $"{changed},Metric" });

            UiThread.Run(() => Cso.RefreshOffcutList());

            Assert.False(File.Exists(RefreshExchangeFile));
            // The changed file replaces the rows, with 2.1 × 1 × 0.888 = 1.865 recomputed from the
            // XML weight.
            Assert.Equal(new[] { "B500B-12-01 2100 1 1.865", "B500B-16-01 4100 3 19.422" }, ShownRows().Where(IsDataRow));
        }

        [Fact]
        public void Palette_ShowsLengthsInMetricAndImperialUnits()
        {
            var metric = Write("metric.csv", "B500B,12,3200,4");
            // Imperial lengths are feet and inches, with or without the dash between them.
            var imperial = Write("imperial.csv", "B500B,12,10'-6\",4", "B500B,16,8'0\",1");
            Assert.True(UiThread.Run(() => Show(metric, Unit.Metric)));
            Assert.Equal(new[] { "3200" }, DrawnLengths());

            // The refresh call with a file and unit switches both without reopening the palette.
            Assert.True(UiThread.Run(() => Cso.RefreshOffcutList(imperial, Unit.Imperial)));

            // Stored in millimetres (weights use them), drawn in feet and inches.
            Assert.Equal(new[] { "B500B-12-01 3200 4 11.366", "B500B-16-01 2438 1 3.85" }, ShownRows().Where(IsDataRow));
            // The drawn text is formatted back from the stored millimetres, so "8'0\"" in the file
            // is drawn as "8'-0\"".
            Assert.Equal(new[] { "10'-6\"", "8'-0\"" }, DrawnLengths());
        }

        [Theory]
        [InlineData("offcuts.txt", "B500B,12,3200,4", "Error_File_Name_Offcut_InvalidFileFormat")]
        [InlineData("offcuts.csv", "B500B,12,3200,4,T-1", "Error_File_Offcut_InvalidDataFormat")]
        [InlineData("offcuts.csv", "", "Error_Offcut_DataNotFound")]
        public void BadOffcutFile_GivesItsResult(string name, string content, string expectedMessage)
        {
            // An empty array writes a zero-length file; writing an empty string instead would
            // leave one blank line.
            var file = Write(name, content.Length == 0 ? new string[0] : new[] { content });

            var result = UiThread.Run(() =>
            {
                // The control is built directly, outside any palette set, so its own result and
                // message are checked without a window.
                using (var palette = new CsoOffCutPaletteUserControl(_unitWeights) { OffCutFileName = file, DimensionUnit = Unit.Metric })
                {
                    // Each case fails a different check: the .txt extension, a five-column row
                    // without the version header, and a file with no rows.
                    var refreshed = palette.RefreshOffCutList(out var message);
                    return (refreshed, message);
                }
            });

            Assert.Equal((false, expectedMessage), result);
            // The host's call hides the palette; with no caption it shows no message box.
            Assert.False(UiThread.Run(() => Cso.DisplayOffCutList(file, null, Unit.Metric, _unitWeights, new Dictionary<KeyValuePair<string, string>, double>(), TagPrefix)));
            Assert.False(UiThread.Run(() => PaletteWindow().Visible));
        }

        [Fact]
        public void PaletteGrid_DrawsTheRowsItWasGiven()
        {
            var offcuts = Write("offcuts.csv", "B500B,12,3200,4", "B500C,16,3750,5");
            Assert.True(UiThread.Run(() => Show(offcuts, Unit.Metric)));

            var drawn = UiThread.Run(() =>
            {
                // A cell may be painted more than once; each is taken once.
                var cells = new List<string>();
                var drawnCells = new HashSet<(int, string)>();
                // The handler must be attached before Paint, because only cells drawn during that
                // paint are collected.
                Grid().CustomDrawCell += (sender, e) =>
                {
                    // Set.Add returns false on a repeat, so each (row, field) pair is recorded
                    // once however many times it is painted.
                    if (drawnCells.Add((e.RowHandle, e.Column.FieldName)))
                    {
                        cells.Add(e.Column.FieldName + "=" + e.DisplayText);
                    }
                };
                using (var bitmap = Paint())
                {
                    var colours = new HashSet<int>();
                    // Sampling every second pixel is enough to tell a drawn grid from a blank
                    // surface and keeps GetPixel calls down.
                    for (var x = 0; x < bitmap.Width; x += 2)
                    {
                        for (var y = 0; y < bitmap.Height; y += 2)
                        {
                            colours.Add(bitmap.GetPixel(x, y).ToArgb());
                        }
                    }

                    return (cells, colours: colours.Count);
                }
            });

            // The 300 pixel wide palette shows Length, Qty and Tag Mark; Total Weight is scrolled off to the right.
            Assert.Equal(
                new[] { "Length=3200", "Qty=4", "TagMark=B500B-12-01", "Length=3750", "Qty=5", "TagMark=B500C-16-01" },
                drawn.cells);
            // More than two colours means more than a background and one line colour were painted.
            Assert.True(drawn.colours > 2, "the grid area is blank");
        }

        /// <summary>
        /// The caption "Offcuts" is given so failures show messages; the empty dictionary supplies
        /// no weight overrides, leaving the XML weights in force.
        /// </summary>
        private bool Show(string offcutFile, Unit unit)
        {
            return Cso.DisplayOffCutList(offcutFile, "Offcuts", unit, _unitWeights,
                new Dictionary<KeyValuePair<string, string>, double>(), TagPrefix);
        }

        /// <summary>
        /// Returns the full path, which the tests pass on as the offcut file name.
        /// </summary>
        private string Write(string name, params string[] lines)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Relies on the indented labels that ShownRows gives group rows; every other row is a data
        /// row.
        /// </summary>
        private static bool IsDataRow(string row) => !row.StartsWith("Grade ") && !row.StartsWith("  Size ");

        /// <summary>The palette set's window: the open form holding the offcut palette control.</summary>
        private static Form PaletteWindow()
        {
            // Returns null when no open form holds the control, e.g. before any palette was shown.
            return Application.OpenForms.Cast<Form>()
                .FirstOrDefault(form => Descendants(form).OfType<CsoOffCutPaletteUserControl>().Any());
        }

        /// <summary>
        /// Depth-first and pre-order: each child is yielded before its own children, to any depth.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static GridView Grid()
        {
            // Single throws if the window holds no grid or more than one, so a test fails loudly
            // on an unexpected layout.
            return (GridView)Descendants(PaletteWindow()).OfType<GridControl>().Single().MainView;
        }

        /// <summary>Paints the palette's grid as the window shows it (the grid stand-in draws on a DataGridView).</summary>
        private static Bitmap Paint()
        {
            // The picture is taken from the DataGridView inside the grid control, since that is
            // the surface the window paints.
            var grid = Descendants(PaletteWindow()).OfType<GridControl>().Single();
            var surface = Descendants(grid).OfType<DataGridView>().Single();
            // The caller owns the bitmap and must dispose it.
            var bitmap = new Bitmap(surface.Width, surface.Height);
            surface.DrawToBitmap(bitmap, new Rectangle(Point.Empty, surface.Size));
            return bitmap;
        }

        /// <summary>The grid's rows top to bottom: group rows, then data rows as "TagMark Length Qty TotalWeight".</summary>
        private static List<string> ShownRows()
        {
            return UiThread.Run(() =>
            {
                var view = Grid();
                var rows = new List<string>();
                // Visible indexes run over group and data rows in display order and are turned
                // into row handles before any value is read.
                for (var i = 0; i < view.RowCount; i++)
                {
                    var handle = view.GetVisibleRowHandle(i);
                    if (view.IsGroupRow(handle))
                    {
                        // Level 0 is a grade group and level 1 a size group; each level indents
                        // the label by two spaces.
                        var level = view.GetRowLevel(handle);
                        var field = level == 0 ? "Grade" : "Size";
                        rows.Add(new string(' ', 2 * level) + field + " " + view.GetRowCellValue(handle, field));
                    }
                    else
                    {
                        // Values are formatted with the invariant culture so weights always print
                        // with a dot, e.g. 19.422, whatever the thread culture.
                        rows.Add(string.Join(" ", new[] { "TagMark", "Length", "Qty", "TotalWeight" }
                            .Select(field => Convert.ToString(view.GetRowCellValue(handle, field), System.Globalization.CultureInfo.InvariantCulture))));
                    }
                }

                return rows;
            });
        }

        /// <summary>The Length texts that the grid draws, after the palette's CustomDrawCell handler.</summary>
        private static List<string> DrawnLengths()
        {
            return UiThread.Run(() =>
            {
                var lengths = new List<string>();
                var drawnRows = new HashSet<int>();
                var view = Grid();
                // Sees the DisplayText the palette's own CustomDrawCell handler has set, which is
                // how imperial lengths appear as feet and inches.
                void Capture(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
                {
                    // A cell may be painted more than once; each row's Length is taken once.
                    if (e.Column.FieldName == "Length" && drawnRows.Add(e.RowHandle))
                    {
                        lengths.Add(e.DisplayText);
                    }
                }

                // The handler is attached for this one paint only and removed afterwards, so later
                // paints add nothing to the list.
                view.CustomDrawCell += Capture;
                Paint().Dispose();
                view.CustomDrawCell -= Capture;
                return lengths;
            });
        }
    }
}
