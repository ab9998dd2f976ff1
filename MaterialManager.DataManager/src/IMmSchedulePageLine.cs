/*
 * Declares one line of a schedule page as a COM dispatch interface. It holds the dimension values
 * DimA to DimK, DimO and DimR, the bar's identity and size, quantities, lengths and weight, the
 * line's place on a page and drawing sheet, the ids of related records, and display strings. All
 * members are read-write properties. Dispatch ids 1 to 54 are each used once, but the source order
 * differs from the numbering: GrossLength and NetLength, ids 53 and 54, sit between Length and
 * LineNo.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("CA86AA80-A0F0-483C-AEF5-C9FE020D9E2C")]
    public interface IMmSchedulePageLine
    {
        /// <summary>
        /// Every dimension property is a double, so a value such as 1250.5 is kept as given.
        /// </summary>
        [DispId(1)]
        double DimA
        {
            get;
            set;
        }

        [DispId(2)]
        double DimB
        {
            get;
            set;
        }

        [DispId(3)]
        double DimC
        {
            get;
            set;
        }

        [DispId(4)]
        double DimD
        {
            get;
            set;
        }

        [DispId(5)]
        double DimE
        {
            get;
            set;
        }

        [DispId(6)]
        double DimF
        {
            get;
            set;
        }

        [DispId(7)]
        double DimG
        {
            get;
            set;
        }

        [DispId(8)]
        double DimH
        {
            get;
            set;
        }

        [DispId(9)]
        double DimI
        {
            get;
            set;
        }

        [DispId(10)]
        double DimJ
        {
            get;
            set;
        }

        [DispId(11)]
        double DimK
        {
            get;
            set;
        }

        [DispId(12)]
        double DimO
        {
            get;
            set;
        }

        [DispId(13)]
        double DimR
        {
            get;
            set;
        }

        /// <summary>
        /// Barmark and BarSize are strings and Diameter is a double, so a size label and its
        /// numeric diameter are held apart. Nothing here keeps them in step.
        /// </summary>
        [DispId(14)]
        string Barmark
        {
            get;
            set;
        }

        /// <summary>
        /// BarsetMultiplier is an int and MemberMultiplier is a short, so their upper limits
        /// differ: 2147483647 and 32767.
        /// </summary>
        [DispId(15)]
        int BarsetMultiplier
        {
            get;
            set;
        }

        [DispId(16)]
        string BarSize
        {
            get;
            set;
        }

        [DispId(17)]
        double Diameter
        {
            get;
            set;
        }

        /// <summary>
        /// The drawing is referred to by the int ids DrawingFileId and DrawingSheetId and by the
        /// DrawingSheetNo string. The interface does not link these values.
        /// </summary>
        [DispId(18)]
        int DrawingFileId
        {
            get;
            set;
        }

        [DispId(19)]
        string DrawingSheetNo
        {
            get;
            set;
        }

        [DispId(20)]
        short GroupId
        {
            get;
            set;
        }

        [DispId(21)]
        bool IsDiagramLine
        {
            get;
            set;
        }

        /// <summary>
        /// IsStriked is a short, not a bool, so it can hold more than two values. The interface
        /// does not say which values are used.
        /// </summary>
        [DispId(22)]
        short IsStriked
        {
            get;
            set;
        }

        [DispId(23)]
        string JobNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Length, GrossLength and NetLength are three independent doubles, and nothing in the
        /// interface derives one from another.
        /// </summary>
        [DispId(24)]
        double Length
        {
            get;
            set;
        }

        /// <summary>
        /// A new member should take the next free dispatch id, 55, because existing numbers
        /// identify members to late-bound callers.
        /// </summary>
        [DispId(53)]
        double GrossLength
        {
            get;
            set;
        }

        [DispId(54)]
        double NetLength
        {
            get;
            set;
        }

        [DispId(25)]
        int LineNo
        {
            get;
            set;
        }

        [DispId(26)]
        short MemberMultiplier
        {
            get;
            set;
        }

        [DispId(27)]
        string MemberTitle
        {
            get;
            set;
        }

        /// <summary>
        /// NoOfBars is a double, as are TotalQuantity and TotQtyPerMember. QuantityDisplay is a
        /// separate string, so the shown text need not match these numbers.
        /// </summary>
        [DispId(28)]
        double NoOfBars
        {
            get;
            set;
        }

        [DispId(29)]
        string Notes
        {
            get;
            set;
        }

        [DispId(30)]
        int PageNo
        {
            get;
            set;
        }

        [DispId(31)]
        string QuantityDisplay
        {
            get;
            set;
        }

        /// <summary>
        /// The release is given both as this ReleaseNumber string and as the ReleaseId int at id
        /// 43. They are set independently.
        /// </summary>
        [DispId(32)]
        string ReleaseNumber
        {
            get;
            set;
        }

        [DispId(33)]
        string ShapeCode
        {
            get;
            set;
        }

        [DispId(34)]
        string ShapeCodeDisplay
        {
            get;
            set;
        }

        [DispId(35)]
        double TotalQuantity
        {
            get;
            set;
        }

        [DispId(36)]
        string Type
        {
            get;
            set;
        }

        [DispId(37)]
        string TypeOfRange
        {
            get;
            set;
        }

        [DispId(38)]
        double UnitWeight
        {
            get;
            set;
        }

        [DispId(39)]
        double TotQtyPerMember
        {
            get;
            set;
        }

        /// <summary>
        /// LineNo, OrderedLineNo and PinnedLineNo are three separate ints, so a line can keep a
        /// different number for each. The interface does not say how they relate.
        /// </summary>
        [DispId(40)]
        int OrderedLineNo
        {
            get;
            set;
        }

        [DispId(41)]
        int DrawingSheetId
        {
            get;
            set;
        }

        [DispId(42)]
        int MemberId
        {
            get;
            set;
        }

        [DispId(43)]
        int ReleaseId
        {
            get;
            set;
        }

        /// <summary>
        /// The two coupler parts are referred to only by int ids, one property for each part.
        /// </summary>
        [DispId(44)]
        int CouplerPart1Id
        {
            get;
            set;
        }

        [DispId(45)]
        int CouplerPart2Id
        {
            get;
            set;
        }

        [DispId(46)]
        string Multi
        {
            get;
            set;
        }

        [DispId(47)]
        string FreeLegDimension
        {
            get;
            set;
        }

        [DispId(48)]
        int LineType
        {
            get;
            set;
        }

        [DispId(49)]
        string ShapeCategory
        {
            get;
            set;
        }

        [DispId(50)]
        string RevisionMark
        {
            get;
            set;
        }

        [DispId(51)]
        int PinnedLineNo
        {
            get;
            set;
        }
        /// <summary>
        /// ShapeCodeSort, ShapeCode and ShapeCodeDisplay are three separate strings, so the sort
        /// value and the shown text can differ from the code itself.
        /// </summary>
        [DispId(52)]
        string ShapeCodeSort
        {
            get;
            set;
        }
    }
}
