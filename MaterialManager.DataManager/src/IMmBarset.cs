/*
 * Declares the COM dispatch interface for a single barset record. It carries identifiers, the
 * links to member, drawing sheet, release, bid item, bid structure and billing code, quantities,
 * lock and strike flags, and label text. Every member is a read/write property. Late-bound clients
 * reach each property by its DispId rather than by its name.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{

	/// <summary>
	/// Managed Material Barset Interface
	/// </summary>
	[ComVisibleAttribute(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E0FD4BFD-5CEF-48C2-97FA-EF97C7D328B7")]
	public interface IMmBarset
	{
		#region Properties

		[DispId(1)]
		string BarsetId { get; set; }

		[DispId(2)]
		string Barmark { get; set; }

		[DispId(3)]
		string BarSupportSymbol { get; set; }

		/// <summary>
		/// MemberId, DrawingSheetId and ReleaseId use DispIds 24, 25 and 26, and ids 4, 8 and 18
		/// are not used in this interface. COM clients dispatch by number, so renumbering any
		/// property breaks callers already built against these ids.
		/// </summary>
		[DispId(24)]
		int MemberId { get; set; }

		[DispId(5)]
		int Multiplier { get; set; }

		[DispId(6)]
		string Description { get; set; }

		[DispId(7)]
		string ModelName { get; set; }

		[DispId(25)]
		int DrawingSheetId { get; set; }

		[DispId(9)]
		short GroupId { get; set; }
		
		[DispId(10)]
		bool IsLocked { get; set; }

		[DispId(11)]
		bool IsStriked { get; set; }

		[DispId(12)]
		string IssueType { get; set; }

		[DispId(13)]
		string JobNumber { get; set; }

		[DispId(14)]
		int LineNo { get; set; }

		[DispId(15)]
		string LockedReason { get; set; }

		[DispId(16)]
		short NoOfSupports { get; set; }

		[DispId(17)]
		int Quantity { get; set; }

		[DispId(26)]
		int ReleaseId { get; set; }

		[DispId(19)]
		short RevisionLevel { get; set; }

		[DispId(20)]
		int SheetNo { get; set; }

		[DispId(21)]
		short StageNo { get; set; }

		[DispId(22)]
		string TypeOfRange { get; set; }

		[DispId(23)]
		string UniqueId { get; set; }

        /// <summary>
        /// DispIds 27 to 42 run in sequence. A new property needs an id that is not already taken
        /// anywhere in this interface.
        /// </summary>
        [DispId(27)]
        bool IsIncomplete { get; set; }

        [DispId(28)]
        int BidItemId { get; set; }

        [DispId(29)]
        int BidStructureId { get; set; }

        [DispId(30)]
        int BillingCodeId { get; set; }

        [DispId(31)]
        int Coupler1BidItemId { get; set; }

        [DispId(32)]
        int Coupler2BidItemId { get; set; }

        [DispId(33)]
        int Coupler1BillingCodeId { get; set; }

        [DispId(34)]
        int Coupler2BillingCodeId { get; set; }

        [DispId(35)]
        int HiddenMultiplier { get; set; }

        [DispId(36)]
        string BarLabelNotes { get; set; }

        [DispId(37)]
        string ExtraLabelNotes1 { get; set; }

        [DispId(38)]
        string ExtraLabelNotes2 { get; set; }

        [DispId(39)]
        string ExtraLabelNotes3 { get; set; }

        [DispId(40)]
        string ExtraLabelNotes4 { get; set; }

        /// <summary>
        /// DisplaySpacing and BarsetNumber also appear on IMmBarsetPartialRow, where they use
        /// DispIds 1 and 2.
        /// </summary>
        [DispId(41)]
        string DisplaySpacing { get; set; }

        [DispId(42)]
        string BarsetNumber { get; set; }

        #endregion
	}
}
