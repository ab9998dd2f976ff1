#pragma warning disable CA1416

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using CuttingStockOptimiser.OffcutViewer.Helpers;
using CuttingStockOptimiser.OffcutViewer.UserControl;

namespace CuttingStockOptimiser.OffcutViewer
{
    /// <summary>Includes extended public methods for the Cutting Stock Optimiser application.</summary>
    public partial class CuttingStockOptimiser
    {
        /// <summary>Updates the Off-cut List Viewer display when an Off-cut List CSV file is created.</summary>
        /// <remarks>Reads an Off-cut List CSV file generated from the Cutting Stock Optimiser software,
        /// extracts the relevant settings and updates the display</remarks>
        public static void RefreshOffcutList()
        {
            try
            {
                // If the file is missing or malformed, both values stay empty.
                ReadOffcutInputCsvFile(out var offCutFileName, out var dimensionUnit);

                // The input file is deleted whether or not it was read, so the same request is not
                // applied twice.
                DeleteCsvFile(Properties.Resource.OFFCUT_INPUT_FILE);

                // An empty unit makes Enum.Parse throw, and the empty catch swallows it, so
                // nothing is refreshed. Text that parses to None returns early.
                var parsedDimensionUnit = (CsoDimensionUnitType)Enum.Parse(
                    typeof(CsoDimensionUnitType), dimensionUnit, ignoreCase: true);
                
                if (parsedDimensionUnit == CsoDimensionUnitType.None)
                {
                    return;
                }

                RefreshOffcutList(offCutFileName, parsedDimensionUnit);
            }
            catch(Exception)
            {
            }
        }

        private static void ReadOffcutInputCsvFile(out string offCutFileName, out string dimensionUnit)
        {
            offCutFileName = string.Empty;
            dimensionUnit = string.Empty;

            try
            {
                var csvFileName = Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        Properties.Resource.CADS_Folder,
                        Properties.Resource.RC2D_Folder),
                    Properties.Resource.OFFCUT_INPUT_FILE);

                if (!File.Exists(csvFileName))
                {
                    return;
                }

                var lines = File.ReadLines(csvFileName).ToList();
                if (lines.Count < 1)
                {
                    return;
                }

                // Read CSV data
                var csvData = lines[1].Split(',');
                // Exactly two fields are needed. A row with an extra comma, such as a path
                // containing one, is ignored.
                if (csvData.Length != 2)
                {
                    return;
                }

                offCutFileName = csvData[0].Trim();
                dimensionUnit = csvData[1].Trim();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Updates the Off-cut List Viewer display.</summary>
        /// <param name="offcutFileName"></param>
        /// <param name="dimensionUnit"></param>
        /// <remarks>This method can be called from the Cutting Stock Optimiser software to update any open Off-cut List Viewer.
        /// <para>
        /// For example, when the software refreshes the off-cuts list or applies a new set of UoM settings
        /// the Off-cut List Viewer will be updated automatically.
        /// </para>
        /// </remarks>
        public static bool RefreshOffcutList(string offcutFileName, CsoDimensionUnitType dimensionUnit)
        {
            try
            {
                // This only updates an existing, visible palette. It never creates one, so calling
                // it with no palette open does nothing.
                if (_userControlForPalette is null || !IsOffcutPaletteVisible())
                {
                    return false;   // no palette was created to refresh or it was invisible
                }

                _userControlForPalette.DimensionUnit = dimensionUnit;
                _userControlForPalette.OffCutFileName = offcutFileName;

                // An empty caption is passed and the message is discarded, so a failed refresh
                // here shows nothing to the user.
                var isDataRefreshed = _userControlForPalette.RefreshOffCutList(out _, "");
                return isDataRefreshed;
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }

        /// <summary>
        /// When no type is given, it is looked up again rather than taken from the cached field.
        /// </summary>
        private static bool IsOffcutPaletteVisible(Type? paletteSetType = null)
        {
            try
            {
                // If empty, load the type
                if (paletteSetType == null)
                {
                    paletteSetType = GetPaletteSetType();

                    if (paletteSetType == null)
                    {
                        return false;
                    }
                }

                var visibleProperty = paletteSetType.GetProperty("Visible");
                if (visibleProperty == null)
                {
                    return false;
                }

                var objectValue = visibleProperty.GetValue(_offCutPaletteSet);
                // The boxed bool becomes "True" or "False". If the value is null, the empty string
                // fails TryParse and the result is false.
                var isVisible = (objectValue ?? string.Empty).ToString();
                
                return bool.TryParse(isVisible, out var visible) && visible;
            }
            catch (Exception exception)
            {
                throw new CuttingStockOptimiserException(exception.Message, exception);
            }
        }
    }
    #pragma warning restore CA1416
}
