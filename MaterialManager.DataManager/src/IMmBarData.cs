/*
 * Declares a property-only interface for one bar line, holding text fields for identity, counts
 * and length plus whole-number shape dimensions, and hidden from COM, unlike the other bar
 * interfaces here.
 */
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// Not COM-visible, so these DispIds are unused until the interface is exposed.
    /// </summary>
    [ComVisible(false)]
    public interface IMmBarData
    {
        /// <summary>
        /// Identifiers, counts and lengths are strings here, while the Dim members below are ints.
        /// </summary>
        [DispId(1)]
        string LineIdentifier { get; set; }
        [DispId(2)]
        string LineCounter { get; set; }
        [DispId(3)]
        string ReleaseCode { get; set; }
        [DispId(4)]
        string FullBarMark { get; set; }
        [DispId(5)]
        string BarType { get; set; }
        [DispId(6)]
        string BarSize { get; set; }
        [DispId(7)]
        string ReleaseCodeMultiplier { get; set; }
        [DispId(8)]
        string NumberofBars { get; set; }
        [DispId(9)]
        string BarLength { get; set; }
        [DispId(10)]
        string DisplayShape { get; set; }
        /// <summary>
        /// These dimensions are ints, while IMmBarmark declares DimA to DimR as doubles, so copying
        /// values between the two needs an explicit conversion.
        /// </summary>
        [DispId(11)]
        int DimA { get; set; }
        [DispId(12)]
        int DimB { get; set; }
        [DispId(13)]
        int DimC { get; set; }
        /// <summary>
        /// No DimD or DimI is declared here, so DimE follows DimC directly at id 14.
        /// </summary>
        [DispId(14)]
        int DimE { get; set; }
        [DispId(15)]
        int DimF { get; set; }
        [DispId(16)]
        int DimG { get; set; }
        [DispId(17)]
        int DimH { get; set; }
        [DispId(18)]
        int DimJ { get; set; }
        [DispId(19)]
        int DimK { get; set; }
        [DispId(20)]
        int DimO { get; set; }
        [DispId(21)]
        int DimR { get; set; }
        /// <summary>
        /// RevisionLetter holds the highest id, 22, so a new member would take 23.
        /// </summary>
        [DispId(22)]
        string RevisionLetter { get; set; }
    }
}
