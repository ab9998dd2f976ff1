/*
 * Ties a coupler to a bar mark for late-bound COM callers, carrying job and bar mark keys, a
 * coupler part id, end treatment, length adjustment, target size, symbol type, label data and two
 * end dimension names.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    using MaterialManager.DataManager;
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("657CA05D-A43A-457A-9EBA-69219380AA6E")]
    public interface IMmBarmarkCoupler
    {
        [DispId(1)] string JobNumber { get; set; }
        [DispId(2)] string BarmarkId { get; set; }
        [DispId(3)] int CouplerPartId { get; set; }
        /// <summary>
        /// Dispatch ids jump from 3 to 7 here, so 4 to 6 are unused.
        /// </summary>
        [DispId(7)] string EndTreatment { get; set; }
        [DispId(8)] double LengthAdjustment { get; set; }
        [DispId(9)] string ToSize { get; set; }
        [DispId(10)] MmCoupler Coupler { get; set; }
        [DispId(11)] int SymbolType { get; set; }
        [DispId(12)] string LabelData { get; set; }
        [DispId(13)] string CouplerEnd1DimName { get; set; }
        [DispId(14)] string CouplerEnd2DimName { get; set; }
    }
}
