#pragma warning disable CA1416

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

using global::CuttingStockOptimiser.OffcutViewer.Helpers;
using global::CuttingStockOptimiser.OffcutViewer.Model;
using global::CuttingStockOptimiser.OffcutViewer.UserControl;

namespace CuttingStockOptimiser.OffcutViewer
{
    /// <summary>
    /// Public methods for Cutting Stock Optimiser.
    /// </summary>
#pragma warning disable CA1416
    public partial class CuttingStockOptimiser
    {
        /// <summary>
        /// Flie formats can be used in the application.
        /// </summary>
        internal enum EFileFormat
        {
            None = 0,
            TextFileFormat,
            CsvFileFormat,
            XmlFileFormat,
            ExcelFileFormat,
        }

        /// <summary>
        /// File input/output results.
        /// </summary>
        internal enum EFileIoResult
        {
            None = 0,
            Success,
            InvalidFileName,
            FileNotFound,
            InvalidDataFormat,
            NoDataFound,
            FileNameIsEmpty,
            FileNotAccessible,
            InvalidFileFormat,
            NoOffcutData
        }

        public enum EResult
        {
            None = 0,
            Success,
            Failed,
            DimensionUnitNotSet,
            InvalidDataFormat
        }

        public enum CsoDimensionUnitType
        {
            None = 0,
            Metric,
            Imperial
        };

        public enum CsoWeightUnitType
        {
            None = 0,
            Kg,
            Tonnes,
        }

        // ReSharper disable once InconsistentNaming
        private static object? _offCutPaletteSet = null!;

        // The Type representing the PaletteSet class (cached for subsequent calls)
        private static Type? _paletteSetType;

        // Reference to the user control that will hold the palette contents
        // ReSharper disable once FieldCanBeMadeReadOnly.Local
        private static CsoOffCutPaletteUserControl? _userControlForPalette;

        /// <summary>
        /// Dispose method to clean up resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _userControlForPalette?.Dispose();
            }
        }

        /// <summary>
        /// Dispose method to clean up resources.
        /// </summary>
        public void Dispose()
        {
            // Only the palette user control is released. The palette set object is kept in the
            // static field.
            Dispose(true);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CuttingStockOptimiser"/> class.
        /// </summary>
        public CuttingStockOptimiser()
        {
            // Assembly resolution is set up per instance. The static entry points do not do this
            // themselves.
            AssemblyResolver.Initialize();
        }

        /// <summary>
        /// Displays the off-cut list using the latest input from the CsoConfiguration file.
        /// </summary>
        /// <remarks>
        /// Reads the CSV file generated from the Cutting Stock Optimiser software,
        /// extracts the relevant settings and deletes the original CSV file.
        /// The extracted information is then passed to the <c>DisplayOffCutList</c> method.
        /// </remarks>
        public static void DisplayOffCutList()
        {
            try
            {
                // The configuration is read before the exchange file is deleted, so each file is
                // used by only one call.
                var isConfigFileRead = ReadCsoConfigurationFile(
                    out var offCutFileName,
                    out var paletteTitle,
                    out var dimensionUnit,
                    out var unitWeightFileName,
                    out var offCutTagPrefix,
                    out var unitWeightList);

                // The exchange file is deleted even when reading failed, so a bad or partial file
                // is not read again on the next call.
                DeleteCsvFile(Properties.Resource.CSV_FILE_NAME);

                if (!isConfigFileRead)
                {
                    return;
                }

                // Enum.Parse throws on an empty or unknown unit. This happens when the settings
                // row had fewer than five fields. The outer catch swallows the exception and no
                // palette is shown. The parse ignores case, so "metric" and "Metric" both match.
                var parsedDimensionUnit = (CsoDimensionUnitType)Enum.Parse(
                    typeof(CsoDimensionUnitType), dimensionUnit, ignoreCase: true);

                DisplayOffCutList(
                    offCutFileName,
                    paletteTitle,
                    parsedDimensionUnit,
                    unitWeightFileName,
                    unitWeightList,
                    offCutTagPrefix);
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// The file layout is a header on line 0 and five settings on line 1: off-cut file, title,
        /// unit, weight file and tag prefix. Further down, a marker line starts the weight rows,
        /// which have the form Type,BarSize,UnitWeight. The method returns true once the file is
        /// read, even if no weight rows were found.
        /// </summary>
        private static bool ReadCsoConfigurationFile(
            out string offCutFileName,
            out string paletteTitle,
            out string dimensionUnit,
            out string unitWeightFileName,
            out string offCutTagPrefix,
            out Dictionary<KeyValuePair<string, string>, double> unitWeightList)
        {
            offCutFileName = string.Empty;
            paletteTitle = string.Empty;
            dimensionUnit = string.Empty;
            unitWeightFileName = string.Empty;
            offCutTagPrefix = string.Empty;
            // Every out value is set first, so callers get defined values on every early return
            // and after a swallowed exception.
            unitWeightList = [];

            try
            {
                var csvFileName = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        Properties.Resource.CADS_Folder,
                        Properties.Resource.RC2D_Folder),
                    Properties.Resource.CSV_FILE_NAME);

                if (!File.Exists(csvFileName))
                {
                    return false;
                }

                // ToList reads the whole file and releases the file handle before DeleteCsvFile
                // tries to remove it.
                var lines = File.ReadLines(csvFileName).ToList();
                if (lines.Count < 1)
                {
                    return false;
                }

                // Line 1 holds the settings, and line 0 is treated as a header. If this row has
                // fewer than five fields, all settings stay empty.
                var csvData = lines[1].Split(',');
                if (csvData.Length >= 5)
                {
                    offCutFileName = csvData[0].Trim();
                    paletteTitle = csvData[1].Trim();
                    dimensionUnit = csvData[2].Trim();
                    unitWeightFileName = csvData[3].Trim();
                    offCutTagPrefix = csvData[4].Trim();
                }

                var recordFound = false;
                // The settings row is also visited here, but it is ignored because no marker has
                // been seen yet.
                foreach (var line in lines.Skip(1))
                {
                    var recordItem = line.Trim();
                    if (string.IsNullOrWhiteSpace(recordItem))
                    {
                        continue;
                    }

                    // Only rows after this marker line are treated as unit weights. Everything
                    // before it is skipped.
                    if (recordItem.StartsWith(Properties.Resource.UNIT_WEIGHT_LIST, StringComparison.OrdinalIgnoreCase))
                    {
                        recordFound = true;
                        continue;
                    }

                    if (!recordFound)
                    {
                        continue;
                    }

                    var csvRecord = recordItem.Split(',');
                    // The column header row is skipped. The match needs exact case and untrimmed
                    // field text, so " Type" would not match here. Such a row would then fail the
                    // number parse below.
                    if (csvRecord is ["Type", "BarSize", "UnitWeight", ..])
                    {
                        continue;
                    }

                    if (csvRecord.Length < 3)
                    {
                        continue;
                    }

                    var type = csvRecord[0].Trim();
                    var barSize = csvRecord[1].Trim();
                    
                    // Rows with a non-numeric weight are skipped rather than failing the whole
                    // read. The parse uses the invariant culture.
                    if (!double.TryParse(csvRecord[2].Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var unitWeight))
                    {
                        continue;
                    }

                    var key = new KeyValuePair<string, string>(type, barSize);
                    // The indexer is used, so a duplicate Type/BarSize pair keeps the last weight
                    // instead of throwing.
                    unitWeightList[key] = unitWeight;
                }

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Deletes the specified CSV file from the designated folder.
        /// </summary>
        public static void DeleteCsvFile(string fileName)
        {
            try
            {
                // This is the same shared data folder used by both readers, so the same file name
                // always maps to the same path.
                var fullPath = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        Properties.Resource.CADS_Folder,
                        Properties.Resource.RC2D_Folder),
                    fileName);

                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Returns the type <see cref="Type"/> representing the AutoCAD PaletteSet class.
        /// </summary>
        private static Type? GetPaletteSetType()
        {
            try
            {
                // The host assembly is found by module name among the assemblies already loaded,
                // so there is no compile-time reference to the host. The result is null when the
                // host module is not loaded. It is also null when the first matching module lacks
                // the type.
                var paletteSetType = AppDomain.CurrentDomain
                    .GetAssemblies()
                    .Select(assembly => assembly.GetModule("acmgd.dll"))
                    .Where(module => module != null)
                    .Select(module => module?.GetType("Autodesk.AutoCAD.Windows.PaletteSet"))
                    .FirstOrDefault();
                
                return paletteSetType;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to retrieve the PaletteSet type.", ex);
            }
        }

        /// <summary>
        /// Displays the list of available off-cuts.<br/>Values are read from a configuration file.
        /// </summary>
        /// <param name="offCutFileName">The file name of the <b>off-cut list</b> file.</param>
        /// <param name="windowCaption">The title to display when showing the off-cut list window.</param>
        /// <param name="dimensionUnit">The unit for off-cut measurements (e.g., mm or inches).</param>
        /// <param name="unitWeightFileName">Specifies the file path or identifier for a file containing CSO member's unit weight data.</param>
        /// <param name="unitWeightList"></param>
        /// <param name="offCutTagPrefix">A prefix string to be applied to the off-cut tag instances</param>
        public static bool DisplayOffCutList(
            string offCutFileName,
            string windowCaption,
            CsoDimensionUnitType dimensionUnit, 
            string unitWeightFileName, 
            Dictionary<KeyValuePair<string, string>, double> unitWeightList, 
            string offCutTagPrefix)
        {
            try
            {
                // This is true only on the call that first resolves the type. Dock, dock-enabled
                // and size are therefore applied once per process.
                var newPaletteTypeCreated = false;
                // If empty, load the type and save it for future calls
                if (_paletteSetType == null)
                {
                    _paletteSetType = GetPaletteSetType();

                    if (_paletteSetType == null)
                    {
                        return false;
                    }

                    newPaletteTypeCreated = true;
                }

                bool isExistingPalette = false;
                // Only one palette set exists per process and it is reused on later calls. The
                // caption is passed as the only constructor argument, so a later caption does not
                // rename an existing set.
                if (_offCutPaletteSet is null)
                {
                    // Create a new instance of PaletteSet
                    _offCutPaletteSet = Activator.CreateInstance(_paletteSetType, windowCaption);
                    if (_offCutPaletteSet == null)

                    {
                        return false;
                    }
                }
                else
                {
                    isExistingPalette = true;
                }

                // Show the newly created (or just modified) PaletteSet
                SetPaletteFocus(keepFocus: true);
                // Focus is set before the set is made visible. Both setters quietly do nothing if
                // the property is not found.
                SetPaletteVisibility(visible: true);

                if (newPaletteTypeCreated)
                {
                    // Dock and DockEnabled are both set to DockSides.None, which leaves the set
                    // floating and unable to dock.
                    SetPaletteDock();
                    SetPaletteDockEnabled();                    
                    
                    // Resize the palette set
                    var sizeProperty = _paletteSetType.GetProperty("Size");
                    if (sizeProperty == null)
                    {
                        return false;
                    }

                    // The set starts at 300 by 800 pixels. This is applied only on first creation,
                    // so a size changed by the user is kept on later calls.
                    var newSize = new Size(300, 800);
                    sizeProperty.SetValue(_offCutPaletteSet, newSize);
                }

                // For a reused set, true is passed so the previous palette tab is removed before
                // the new one is added.
                return AddPaletteToPaletteSet(
                    offCutFileName,
                    windowCaption,
                    isExistingPalette,
                    dimensionUnit,
                    unitWeightFileName,
                    unitWeightList,
                    offCutTagPrefix);
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Sets the visibility state of the PaletteSet.
        /// </summary>
        /// <param name="visible">Indicates whether the palette should be visible</param>
        private static void SetPaletteVisibility(bool visible)
        {
            try
            {
                if (_offCutPaletteSet == null)
                {
                    return;
                }

                var visibleProperty = _paletteSetType?.GetProperty("Visible");
                if (visibleProperty == null)
                {
                    return;
                }
                
                visibleProperty.SetValue(_offCutPaletteSet, visible);
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Sets the visibility keep focus property of the PaletteSet.
        /// </summary>
        /// <param name="keepFocus">Indicates whether the palette should have focus always</param>
        private static void SetPaletteFocus(bool keepFocus)
        {
            try
            {
                if (_offCutPaletteSet == null)
                {
                    return;
                }

                var keepFocusProperty = _paletteSetType?.GetProperty("KeepFocus");
                if (keepFocusProperty == null)
                {
                    return;
                }

                keepFocusProperty.SetValue(_offCutPaletteSet, keepFocus);
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Locks the palette set to prevent docking actions.
        /// </summary>
        private static void SetPaletteDockEnabled()
        {
            try
            {
                if (_offCutPaletteSet == null)
                {
                    return;
                }

                var dockEnabledProperty = _paletteSetType?.GetProperty("DockEnabled");
                if (dockEnabledProperty == null)
                {
                    return;
                }

                var dockSidesType = GetDockSidesType();
                var noneDockSidesField = dockSidesType?.GetField("None");
                if (noneDockSidesField == null)
                {
                    return;
                }

                // DockSides.None is a static field, so the object passed to GetValue is ignored.
                var noneDockSidesValue = noneDockSidesField.GetValue(dockSidesType);
                if (noneDockSidesValue == null)
                {
                    return;
                }

                dockEnabledProperty.SetValue(_offCutPaletteSet, noneDockSidesValue);
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        private static void SetPaletteDock()
        {
            try
            {
                if (_offCutPaletteSet == null)
                {
                    return;
                }

                var dockPropertyInfo = _paletteSetType?.GetProperty("Dock");
                if (dockPropertyInfo == null)
                {
                    return;
                }

                var dockSidesType = GetDockSidesType();
                var noneDockSidesField = dockSidesType?.GetField("None");
                if (noneDockSidesField == null)
                {
                    return;
                }

                var noneDockSidesValue = noneDockSidesField.GetValue(dockSidesType);
                if (noneDockSidesValue == null)
                {
                    return;
                }

                dockPropertyInfo.SetValue(_offCutPaletteSet, noneDockSidesValue);
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        private static Type? GetDockSidesType()
        {
            try
            {
                var dockSidesType = AppDomain.CurrentDomain
                    .GetAssemblies()
                    .Select(assembly => assembly.GetModule("acmgd.dll"))
                    .Where(module => module != null)
                    .Select(module => module?.GetType("Autodesk.AutoCAD.Windows.DockSides"))
                    .FirstOrDefault();
                return dockSidesType;
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Adds the user control to the Cutting Stock Optimiser palette set.
        /// </summary>
        /// <param name="offCutFileName">The full name of the off-cut list file.</param>
        /// <param name="windowCaption"></param>
        /// <param name="removeExistingPalette">If true, removes an existing palette first</param>
        /// <param name="dimensionUnit">Indicates which UoM settings to assign to the palette.</param>
        /// <param name="unitWeightFileName">Specifies the file path or identifier for a file containing CSO member's unit weight data.</param>
        /// <param name="unitWeightList"></param>
        /// <param name="offCutTagPrefix">A prefix string to be applied to the off-cut tag instances</param>
        private static bool AddPaletteToPaletteSet(
            string offCutFileName,
            string windowCaption,
            bool removeExistingPalette, 
            CsoDimensionUnitType dimensionUnit, 
            string unitWeightFileName, 
            Dictionary<KeyValuePair<string, string>, double> unitWeightList, 
            string offCutTagPrefix)
        {
            try
            {
                if (_offCutPaletteSet == null)
                {
                    return false;
                }

                if (removeExistingPalette)
                {
                    // Remove any existing palettes first
                    var removeMethod = _paletteSetType?.GetMethod("Remove");
                    if (removeMethod == null)
                    {
                        return false;
                    }
                    
                    // Remove(0) drops the first palette, which relies on each call having added
                    // exactly one.
                    removeMethod.Invoke(_offCutPaletteSet, [0]);
                }

                // Now dynamically invoke public void Add(string name, Control control)
                var parameters = new[]
                {
                    typeof(string),
                    typeof(System.Windows.Forms.Control)
                };
                
                // The overload is looked up by its exact parameter types (string, Control).
                // Without them, another Add overload could be picked.
                var addMethod = _paletteSetType?.GetMethod("Add", parameters);
                if (addMethod == null)
                {
                    return false;
                }
                
                // Create and assign an instance of the user control for the palette
                _userControlForPalette = new CsoOffCutPaletteUserControl(unitWeightFileName)
                {
                    UnitWeight = unitWeightList,
                    OffCutTagPrefix = offCutTagPrefix,
                    OffCutFileName = offCutFileName,
                    DimensionUnit = dimensionUnit,
                };
                
                // The string is the name the palette is added under.
                addMethod.Invoke(_offCutPaletteSet, ["usercontrolvariablename", _userControlForPalette ]);

                // Data is loaded only after the control is attached, so the messages and display
                // refer to the added palette.
                var isDataRefreshed = _userControlForPalette.RefreshOffCutList(out var message, windowCaption);
                if (isDataRefreshed)
                {
                    return isDataRefreshed;
                }

                // make it invisible (but the 'Add" operation actually woreked)
                SetPaletteVisibility(visible: false);

                // The message box is shown only when a caption is given, because the caption
                // doubles as its title.
                if (windowCaption != null)
                {
                    CsoOffCutPaletteUserControl.ShowMessageBox(message, windowCaption);
                }
                
                return isDataRefreshed;
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }
    }

    #pragma warning restore CA1416
}
