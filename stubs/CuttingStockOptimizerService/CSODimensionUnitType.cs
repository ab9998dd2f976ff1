// Stand-in for the cutting stock optimiser service: the unit in which an offcut input CSV file is written.
namespace Ralnelix.CuttingStockOptimizerService
{
    public enum CSODimensionUnitType
    {
        Inch,
        Millimeter
    }
}
