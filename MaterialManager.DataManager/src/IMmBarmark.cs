/*
 * Describes one bar mark as a dispatch-only COM interface: job, mark, prefix and suffix, shape
 * code, size and lengths, lettered dimensions, coupler part numbers, end treatments and coating.
 * Dimensions and lengths are doubles, while the turn counts also appear as strings, such as
 * DimNoOfTurns beside the double NoOfTurns. The numeric and text forms are separate properties
 * that nothing here keeps in step.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("5B73A69A-E034-4600-B2AA-963A1804C033")]
    public interface IMmBarmark
    {
        [DispId(1)]
        string JobNumber { get; set; }
        [DispId(2)]
        string Barmark { get; set; }
        [DispId(3)]
        string Suffix { get; set; }
        [DispId(4)]
        string Prefix { get; set; }
        [DispId(5)]
        string ShapeCode { get; set; }
        [DispId(6)]
        string ShapeCodeDisplay { get; set; }
        [DispId(7)]
        string Type { get; set; }
        [DispId(8)]
        string Size { get; set; }
        [DispId(9)]
        double Diameter { get; set; }
        [DispId(10)]
        double Length { get; set; }
        /// <summary>
        /// GrossLength and NetLength use ids 46 and 47 though declared between ids 10 and 11;
        /// IDispatch callers resolve members by id, not by source order, so these numbers must not
        /// be reassigned.
        /// </summary>
        [DispId(46)]
        double GrossLength { get; set; }
        [DispId(47)]
        double NetLength { get; set; }
        [DispId(11)]
        double DimA { get; set; }
        [DispId(12)]
        double DimB { get; set; }
        [DispId(13)]
        double DimC { get; set; }
        [DispId(14)]
        double DimD { get; set; }
        [DispId(15)]
        double DimE { get; set; }
        [DispId(16)]
        double DimF { get; set; }
        [DispId(17)]
        double DimG { get; set; }
        [DispId(18)]
        double DimH { get; set; }
        [DispId(19)]
        double DimI { get; set; }
        [DispId(20)]
        double DimJ { get; set; }
        [DispId(21)]
        double DimK { get; set; }
        [DispId(22)]
        double DimO { get; set; }
        [DispId(23)]
        double DimR { get; set; }
        [DispId(24)]
        double BCD { get; set; }
        [DispId(25)]
        string CriticalDimension { get; set; }
        [DispId(26)]
        bool IsSpecial { get; set; }
        [DispId(27)]
        string ShapeCategory { get; set; }
        [DispId(28)]
        double UnitWeight { get; set; }
        [DispId(29)]
        string Coupler1PartNo { get; set; }
        [DispId(30)]
        string Coupler2PartNo { get; set; }
        [DispId(31)]
        double NoOfTurns { get; set; }
        [DispId(32)]
        string FreeLegDimension { get; set; }
        [DispId(33)]
        int BC { get; set; }
        [DispId(34)]
        double BottomXtraTurns { get; set; }
        [DispId(35)]
        double TopXtraTurns { get; set; }
        [DispId(36)]
        string DimNoOfTurns { get; set; }
        [DispId(37)]
        string DimBottomXtraTurns { get; set; }
        [DispId(38)]
        string DimTopXtraTurns { get; set; }
        [DispId(39)]
        string BarmarkSort { get; set; }
        [DispId(40)]
        string AlternateSize { get; set; }
        [DispId(41)]
        string EndTreatment1 { get; set; }
        [DispId(42)]
        string EndTreatment2 { get; set; }
        [DispId(43)]
        double EndAdjustmentValue1 { get; set; }
        [DispId(44)]
        double EndAdjustmentValue2 { get; set; }
        [DispId(45)]
        string LengthFormula { get; set; }
        /// <summary>
        /// The one method here: it pairs a dimension name string with a double value, so a
        /// dimension can be passed without a property of its own; whether an existing name is
        /// replaced is up to the implementation.
        /// </summary>
        [DispId(48)]
        void AddOrUpdateExtendedBarDimsDictItem(string extendedDimName, double dimValue);
        /// <summary>
        /// Coating takes id 49, after the method's 48.
        /// </summary>
        [DispId(49)]
        string Coating { get; set; }
    }
}
