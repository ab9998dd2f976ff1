/*
 * Defines a dispatch-only COM interface for a flat set of job, drawing and output settings,
 * reached through the fixed Guid and dispatch ids 1 to 50. Every property is read-write and, apart
 * from DrawingDefaultInfo, typed as string, so weights, counts, units and yes/no options all
 * travel as text and the interface itself does no parsing or checking.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// InterfaceIsIDispatch means callers go through IDispatch only and find members by name or by
    /// these dispatch ids, so renumbering an id or changing the Guid changes what clients already
    /// built against it bind to.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A6F96C59-BF88-400B-8FB8-9B689705BE4F")]
    public interface IMmAsaCadInputData
    {
        [DispId(1)] string JobNumber { get; set; }
        [DispId(2)] string JobName { get; set; }
        [DispId(3)] string Customer { get; set; }
        [DispId(4)] string DrawingNumber { get; set; }
        [DispId(5)] string DrawnBy { get; set; }
        [DispId(6)] string Reference { get; set; }
        [DispId(7)] string SACCode { get; set; }
        [DispId(8)] string BidItem { get; set; }
        [DispId(9)] string Recut { get; set; }
        /// <summary>
        /// Both bundle weights are strings, so any text, including an empty one, is accepted here
        /// and conversion is left to whoever reads them.
        /// </summary>
        [DispId(10)] string StraightBundleWeight { get; set; }
        [DispId(11)] string BentBundleWeight { get; set; }
        [DispId(12)] string OutputMode { get; set; }
        [DispId(13)] string IncludeBarMarkForStraightBars { get; set; }
        [DispId(14)] string FileNamePrefix { get; set; }
        [DispId(15)] string FormatSandTBars { get; set; }
        [DispId(16)] string UseFforR { get; set; }
        [DispId(17)] string ShowNumberOfStirupsInJDim { get; set; }
        [DispId(18)] string LengthStr { get; set; }
        [DispId(19)] string DimStr { get; set; }
        [DispId(20)] string UnitsNumImperial { get; set; }
        [DispId(21)] string UnitsNumMetric { get; set; }
        [DispId(22)] string StripSizeChars { get; set; }
        [DispId(23)] string MaxNumberDims { get; set; }
        [DispId(24)] string CouplerText { get; set; }
        [DispId(25)] string NumberOfStirupsSuffixString { get; set; }
        [DispId(26)] string Line1A { get; set; }
        [DispId(27)] string Line2R { get; set; }
        [DispId(28)] string Line2RCoupler1CodePos { get; set; }
        [DispId(29)] string Line2RCoupler2CodePos { get; set; }
        [DispId(30)] string Line2RBCCodePos { get; set; }
        [DispId(31)] string Line2RBCDCodePos { get; set; }
        [DispId(32)] string Line2RCriticalDimensionCodePos { get; set; }
        [DispId(33)] string Line3B { get; set; }
        [DispId(34)] string Line6RStraight { get; set; }
        [DispId(35)] string Line6RNotStraight { get; set; }
        [DispId(36)] string Line6RCoupler1CodePos { get; set; }
        [DispId(37)] string Line6RCoupler2CodePos { get; set; }
        [DispId(38)] string New4T { get; set; }
        [DispId(39)] string Blank4T { get; set; }
        [DispId(40)] string Line8 { get; set; }
        [DispId(41)] string EndLine8 { get; set; }
        [DispId(42)] string ProdOutputSettings { get; set; }
        [DispId(43)] string UseSubReleaseFromReleaseNumber { get; set; }
        [DispId(44)] string SubRelease { get; set; }
        [DispId(45)] string AllowMultipleGrades { get; set; }
        [DispId(46)] string SoftMetricHooks { get; set; }
        [DispId(47)] string SizeUnit { get; set; }
        [DispId(48)] string LengthUnit { get; set; }
        [DispId(49)] string WeightUnit { get; set; }
        /// <summary>
        /// The only property typed bool, so it has no empty or unparseable state, unlike the
        /// text-typed options above.
        /// </summary>
        [DispId(50)] bool DrawingDefaultInfo { get; set; }
    }
}
