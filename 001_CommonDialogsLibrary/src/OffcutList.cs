using System.Collections.Generic;
using MaterialManager.DataManager;
using CuttingStockOptimiser.OffcutViewer;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Shows and refreshes the offcut list palette (part 002) for ICommonDialogs, in the dimension unit of the
    /// drawing's data.
    /// </summary>
    internal static class OffcutList
    {
        private static CuttingStockOptimiser.CsoDimensionUnitType Unit(MaterialDataManager dataManager)
        {
            return dataManager.MmUnitsManager.DimensionDisplayUnitMode == EUnitMode.Imperial
                ? CuttingStockOptimiser.CsoDimensionUnitType.Imperial
                : CuttingStockOptimiser.CsoDimensionUnitType.Metric;
        }

        internal static bool Display(MaterialDataManager dataManager, string offcutFileName, string windowCaption)
        {
            return CuttingStockOptimiser.DisplayOffCutList(offcutFileName, windowCaption, Unit(dataManager), string.Empty,
                new Dictionary<KeyValuePair<string, string>, double>(), string.Empty);
        }

        internal static bool Refresh(MaterialDataManager dataManager, string offcutFileName)
        {
            return CuttingStockOptimiser.RefreshOffcutList(offcutFileName, Unit(dataManager));
        }
    }
}
