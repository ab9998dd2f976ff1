// The helpers and the palette control name the enums nested in CuttingStockOptimiser (EFileIoResult,
// EFileFormat, EResult, CsoDimensionUnitType, CsoWeightUnitType) without their class.
global using static CuttingStockOptimiser.OffcutViewer.CuttingStockOptimiser;
