/*
 * Wraps the cutting stock optimiser's two offcut list calls so that both the first display and
 * every later refresh pass a dimension unit derived from the data manager's current display unit
 * mode; the optimiser's boolean result is returned unchanged.
 */
using System.Collections.Generic;
using MaterialManager.DataManager;
using Cso = CuttingStockOptimiser.OffcutViewer.CuttingStockOptimiser;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Shows and refreshes the offcut list palette (part 002) for ICommonDialogs, in the dimension unit of the
    /// drawing's data.
    /// </summary>
    internal static class OffcutList
    {
        private static Cso.CsoDimensionUnitType Unit(MaterialDataManager dataManager)
        {
            // Any unit mode other than EUnitMode.Imperial maps to Metric.
            return dataManager.MmUnitsManager.DimensionDisplayUnitMode == EUnitMode.Imperial
                ? Cso.CsoDimensionUnitType.Imperial
                : Cso.CsoDimensionUnitType.Metric;
        }

        internal static bool Display(MaterialDataManager dataManager, string offcutFileName, string windowCaption)
        {
            // Empty strings and an empty dictionary fill the remaining arguments of the display
            // call.
            return Cso.DisplayOffCutList(offcutFileName, windowCaption, Unit(dataManager), string.Empty,
                new Dictionary<KeyValuePair<string, string>, double>(), string.Empty);
        }

        internal static bool Refresh(MaterialDataManager dataManager, string offcutFileName)
        {
            return Cso.RefreshOffcutList(offcutFileName, Unit(dataManager));
        }
    }
}
