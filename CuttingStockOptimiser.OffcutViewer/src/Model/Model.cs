// The Model namespace is named by a using directive in CuttingStockOptimiserPublic.cs; no type of it is used.
namespace CuttingStockOptimiser.OffcutViewer.Model
{
}
