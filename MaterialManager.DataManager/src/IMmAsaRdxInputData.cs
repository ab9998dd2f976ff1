/*
 * Declares the job settings that a late-bound COM client passes in for one job, as named
 * properties that are read and written through IDispatch. The client finds each property by its
 * name or its DispId, not by where it sits in the declaration. Nearly every value is carried as
 * text, so any parsing, unit handling or range check is left to the code that reads it.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Dispatch-only job settings under a fixed GUID. The ids run 1 to 55 with no gaps, so a new
    /// member should take 56.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("9D5D91FA-3C8A-46A2-849C-816C4235B188")]
    public interface IMmAsaRdxInputData
    {
        /// <summary>
        /// A dispatch client binds to this number. Renumbering or reusing an id changes which
        /// property an existing caller reaches, even when the name stays the same.
        /// </summary>
        [DispId(1)]
        string JobId { get; set; }
        [DispId(2)]
        string JobName { get; set; }
        [DispId(3)]
        string ControlCode { get; set; }
        [DispId(4)]
        string SoId { get; set; }
        [DispId(5)]
        string CustomerId { get; set; }
        [DispId(6)]
        string CustomerName { get; set; }
        [DispId(7)]
        string AlternateCustomerName { get; set; }
        [DispId(8)]
        string SubReleaseId { get; set; }
        [DispId(9)]
        string RevisionNumber { get; set; }
        [DispId(10)]
        string Description { get; set; }
        [DispId(11)]
        string DrawingNo { get; set; }
        [DispId(12)]
        string Reference { get; set; }
        /// <summary>
        /// The date is held as a string, so its format is whatever the producer writes and the
        /// reader parses.
        /// </summary>
        [DispId(13)]
        string ReqDeliveryDate { get; set; }
        [DispId(14)]
        string DrawnBy { get; set; }
        [DispId(15)]
        string DetailingLocationId { get; set; }
        [DispId(16)]
        string OriginalFabricationLocationId { get; set; }
        [DispId(17)]
        string WeightCalcId { get; set; }
        /// <summary>
        /// Yes/no style settings such as Recut come across as free text. The code that reads them
        /// decides which spellings count as set.
        /// </summary>
        [DispId(18)]
        string Recut { get; set; }
        /// <summary>
        /// The bundle weights are text, so their number format and unit are whatever the producer
        /// writes. Nothing here converts them.
        /// </summary>
        [DispId(19)]
        string StraightBundleWeight { get; set; }
        [DispId(20)]
        string BentBundleWeight { get; set; }
        [DispId(21)]
        string SoftMetricHooks { get; set; }
        [DispId(22)]
        string BuildingCodeId { get; set; }
        [DispId(23)]
        string BuildingCodeVersion { get; set; }
        [DispId(24)]
        string LapTableName { get; set; }
        [DispId(25)]
        string DetailingLap { get; set; }
        [DispId(26)]
        string ConcreteStrength { get; set; }
        [DispId(27)]
        string SteelCountryId { get; set; }
        [DispId(28)]
        string DisableBarmarks { get; set; }
        [DispId(29)]
        string AlphaCharacter { get; set; }
        [DispId(30)]
        string BentVaryCodeId { get; set; }
        [DispId(31)]
        string StraightVaryCodeId { get; set; }
        [DispId(32)]
        string UniqueStraightMarks { get; set; }
        [DispId(33)]
        string UniqueBentMarks { get; set; }
        /// <summary>
        /// The precision settings are also text. Any numeric meaning is applied by the reader.
        /// </summary>
        [DispId(34)]
        string BendPrecision { get; set; }
        [DispId(35)]
        string CuttingPrecision { get; set; }
        [DispId(36)]
        string AsaFileVersion { get; set; }
        [DispId(37)]
        string AllowMultipleGrades { get; set; }
        [DispId(38)]
        string IncludeBarMarkForStraightBars { get; set; }
        [DispId(39)]
        string IncludeBarMarkForStraightVaryingBars { get; set; }
        [DispId(40)]
        string MaterialTypeId { get; set; }
        /// <summary>
        /// Also a date kept as text, with the same format rule as ReqDeliveryDate.
        /// </summary>
        [DispId(41)]
        string ExportDate { get; set; }
        [DispId(42)]
        string GenerateTags { get; set; }
        [DispId(43)]
        string Accumulate { get; set; }
        [DispId(44)]
        string DirectShip { get; set; }
        [DispId(45)]
        string LineClosed { get; set; }
        [DispId(46)]
        string ProdOutputSettings { get; set; }
        [DispId(47)]
        string AutoMark { get; set; }
        [DispId(48)]
        string PlacingCodeId { get; set; }
        [DispId(49)]
        string ExcuseCodeId { get; set; }
        [DispId(50)]
        string BidItemId { get; set; }
        /// <summary>
        /// The only bool in this interface. All other flags, such as Accumulate and DirectShip, are
        /// strings.
        /// </summary>
        [DispId(51)]
        bool DrawingDefaultInfo { get; set; }
        /// <summary>
        /// The quantity unit of measure is text, like the other settings, with no fixed set of
        /// values enforced here.
        /// </summary>
        [DispId(52)]
        string QtyUM { get; set; }
        [DispId(53)]
        string OutputCouplers { get; set; }
        [DispId(54)]
        string OutputOtherAccessories { get; set; }
        /// <summary>
        /// Clients bind through IDispatch by name or id, not by position. A member can be placed
        /// anywhere in the list as long as its id stays unique.
        /// </summary>
        [DispId(55)]
        string IncludeBarMarkForStraightCoupledAndThreadedBars { get; set; }
    }
}
