/*
 * Plain COM-visible property bag that a host fills before handing it to the data manager through
 * IMmAsaRdxInputData. Because the class interface is None, COM clients reach these members only
 * through that interface, never through an automatic class interface. The object holds no logic,
 * no validation and no shared state, so values arrive exactly as the host wrote them. Every member
 * is a string except DrawingDefaultInfo, which means flags, dates and numbers travel as text and
 * any parsing happens in whatever code reads them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmAsaRdxInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("EFFCACEA-00C2-4AB2-A183-0796E62A9898")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmAsaRdxInputData.25.0")]
    public class MmAsaRdxInputData : IMmAsaRdxInputData
    {
        /// <summary>
        /// Auto-properties start out null rather than empty, so a reader sees null for any field
        /// the host never set.
        /// </summary>
        public string JobId { get; set; }
        public string JobName { get; set; }
        public string ControlCode { get; set; }
        public string SoId { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string AlternateCustomerName { get; set; }
        public string SubReleaseId { get; set; }
        public string RevisionNumber { get; set; }
        public string Description { get; set; }
        public string DrawingNo { get; set; }
        public string Reference { get; set; }
        public string ReqDeliveryDate { get; set; }
        public string DrawnBy { get; set; }
        public string DetailingLocationId { get; set; }
        public string OriginalFabricationLocationId { get; set; }
        public string WeightCalcId { get; set; }
        public string Recut { get; set; }
        public string StraightBundleWeight { get; set; }
        public string BentBundleWeight { get; set; }
        public string SoftMetricHooks { get; set; }
        public string BuildingCodeId { get; set; }
        public string BuildingCodeVersion { get; set; }
        public string LapTableName { get; set; }
        public string DetailingLap { get; set; }
        public string ConcreteStrength { get; set; }
        public string SteelCountryId { get; set; }
        public string DisableBarmarks { get; set; }
        public string AlphaCharacter { get; set; }
        public string BentVaryCodeId { get; set; }
        public string StraightVaryCodeId { get; set; }
        public string UniqueStraightMarks { get; set; }
        public string UniqueBentMarks { get; set; }
        public string BendPrecision { get; set; }
        public string CuttingPrecision { get; set; }
        public string AsaFileVersion { get; set; }
        public string AllowMultipleGrades { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string IncludeBarMarkForStraightVaryingBars { get; set; }
        public string MaterialTypeId { get; set; }
        public string ExportDate { get; set; }
        public string GenerateTags { get; set; }
        public string Accumulate { get; set; }
        public string DirectShip { get; set; }
        public string LineClosed { get; set; }
        public string ProdOutputSettings { get; set; }
        public string AutoMark { get; set; }
        public string PlacingCodeId { get; set; }
        public string ExcuseCodeId { get; set; }
        public string BidItemId { get; set; }
        /// <summary>
        /// This is the only non-string member. It is false until the host sets it, so an unset
        /// value and an explicit false look the same.
        /// </summary>
        public bool DrawingDefaultInfo { get; set; }
        public string QtyUM { get; set; }
        public string OutputCouplers { get; set; }
        public string OutputOtherAccessories { get; set; }
        public string IncludeBarMarkForStraightCoupledAndThreadedBars { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmAsaRdxInputData()
        {
        }
    }
}
