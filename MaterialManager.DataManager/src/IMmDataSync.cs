/*
 * Declares the managed operations that keep barsets, barmarks, members, releases, tapered barsets,
 * couplers and bar supports in step. It also covers attaching barsets to drawing sheets, releases
 * and members, and reading lock, strike and next-id state. Most calls take a barset id string as
 * their key. Results come back through ref parameters, so callers must pass an initialized
 * variable, and the implementation may replace it. ComVisible(false) keeps the interface off the
 * COM surface, even though every method carries a DispId.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
	[ComVisible(false)]
	public interface IMmDataSync
	{
		#region Barset

		#region Public Methods

		/// <summary>
		/// BarsetId and bm are ref parameters, so the implementation can write back the ids it ends
		/// up using for the caller to read after the call.
		/// </summary>
		[DispId(1)]
		void SyncBarset(MmBarset barset, MmBarmark Barmark, MmMember member, int tapperedId, ref string BarsetId, ref string bm);

		[DispId(2)]
		void AddBarset(MmBarset barset, ref string BarsetId);

		/// <summary>
		/// UpdateBarset has two overloads. This one, DispId 3, takes the id by value. The DispId 6
		/// overload takes it by ref and adds a needsScheduleLine flag, so it can return a different
		/// id.
		/// </summary>
		[DispId(3)]
		void UpdateBarset(string BarsetId, MmBarset barset);

		[DispId(4)]
		void GetBarset(string BarsetId, ref MmBarset barset);

		/// <summary>
		/// DeleteBarset has two overloads. This one, DispId 5, takes only the id, while DispId 7
		/// adds a toBeDeleted flag.
		/// </summary>
		[DispId(5)]
		void DeleteBarset(string BarsetId);

		[DispId(6)]
		void UpdateBarset(ref string BarsetId, MmBarset barset, bool needsScheduleLine);

		[DispId(7)]
		void DeleteBarset(string BarsetId, bool toBeDeleted);

		#endregion

		#endregion

		#region Barmark

		#region Public Methods

		[DispId(8)]
		void SyncBarmark(MmBarmark Barmark, MmCoupler coupler1, MmCoupler coupler2);

		[DispId(9)]
		void AddBarmark(MmBarmark Barmark, ref string bm);

		[DispId(10)]
		void UpdateBarmark(MmBarmark Barmark);

		[DispId(11)]
		void GetBarmark(string bm, ref MmBarmark Barmark);

		[DispId(12)]
		void DeleteBarmark(string bm);

		#endregion

		#endregion

		#region Member

		#region Public Methods

		[DispId(13)]
		void SyncMember(MmMember member);

		/// <summary>
		/// AddMember has two overloads. This one, DispId 14, returns no id. The DispId 15 overload
		/// also writes the member id into its ref argument.
		/// </summary>
		[DispId(14)]
		void AddMember(MmMember member);

		[DispId(15)]
		void AddMember(MmMember member, ref string MemberId);

		[DispId(16)]
		void UpdateMember(MmMember member, string memtitle);

		[DispId(17)]
		void GetMember(ref MmMember member, string membertitle);

		/// <summary>
		/// The count returned here pairs with the index-based GetMemberTitle overloads that follow.
		/// </summary>
		[DispId(18)]
		int GetNoOfMembers();

		[DispId(19)]
		string GetMemberTitle(int index);

		/// <summary>
		/// This GetMemberTitle overload returns the title through a ref argument rather than as a
		/// return value. Otherwise it has the same index parameter as the DispId 19 overload.
		/// </summary>
		[DispId(20)]
		void GetMemberTitle(int index, ref string MemberTitle);

		[DispId(21)]
		void DeleteMember(string member);

		[DispId(22)]
		void GetAllMembers(ref MmMember[] members);

		[DispId(23)]
		void GetAllBarsetsOfMember(string memberTitle, string ModelName, string UniqueId, ref MmBarset[] barsets);
		
		#endregion

		#endregion

		#region Release

		#region Public Methods

		[DispId(24)]
		void AddReleasedBarset(int ReleaseId, MmReleasedBarset releasedBarset);

		[DispId(25)]
		void UpdateReleasedBarset(MmReleasedBarset releasedbarset);
		
        #endregion

		#endregion

		#region Tapered Barset

		#region Public Methods

		/// <summary>
		/// The tapered barset methods use DispIds 58 to 60, which are numbered after GetNextId and
		/// SetNextId even though they are declared earlier.
		/// </summary>
		[DispId(58)]
		void AddTaperedBarset(string BarsetId, MmTaperedBarset taperedBarset);

		[DispId(59)]
		void UpdateTaperedBarset(string BarsetId, MmTaperedBarset taperedBarset);

		[DispId(60)]
		void DeleteTaperedBarset(string BarsetId);
		
        #endregion

		#endregion

		#region Couplers

		#region Public Methods

		[DispId(26)]
		void AddCoupler1(string bm, MmCoupler coupler);

		[DispId(27)]
		void GetCoupler1(string bm, ref MmCoupler coupler);

		[DispId(28)]
		void RemoveCoupler1(string bm);
       
		/// <summary>
        /// To Add Coupler-2
        /// </summary>
        [DispId(29)]
		void AddCoupler2(string bm, MmCoupler coupler);

		[DispId(30)]
		void GetCoupler2(string bm, ref MmCoupler coupler);

		[DispId(31)]
		void RemoveCoupler2(string bm);
		
        #endregion

		#endregion

		#region Barsupport

		#region Public Methods

		[DispId(32)]
		void AddBarSupport(string BarsetId, MmBarSupport barSupport);

		[DispId(33)]
		void GetBarSupport(string BarsetId, ref MmBarSupport barSupport);

		[DispId(34)]
		void RemoveBarSupport(string BarsetId);

		[DispId(35)]
		int GetNoOfBarSupports(string BarsetId);

		[DispId(36)]
		void SetNoOfBarSupports(string BarsetId, int noOfSupports);
		
        #endregion

		#endregion

		#region Attach and Detach

		#region Public Methods

		[DispId(37)]
		void AttachToDrawingSheet(string BarsetId, MmDrawingSheet drawingSheet);

		[DispId(38)]
		void AttachToDrawingSheetByDrawingSheetNo(string BarsetId, string DrawingSheetNo);

		[DispId(39)]
		void DetachFromDrawingSheet(string BarsetId);

		/// <summary>
		/// This call both returns a bool and fills the ref drawingSheet, so the caller gets the
		/// attachment state and the sheet in one call.
		/// </summary>
		[DispId(40)]
		bool IsAttachedWithDrawingSheet(string BarsetId, ref MmDrawingSheet drawingSheet);

		[DispId(41)]
		void GetDrawingSheetOfBarset(string BarsetId, ref MmDrawingSheet drawingSheet);

		/// <summary>
		/// AttachToRelease and its release-number variant take a Quantity, as does
		/// DetachFromRelease, so release attachment is by quantity rather than all or nothing.
		/// </summary>
		[DispId(42)]
		void AttachToRelease(string BarsetId, int Quantity, MmMaterialRelease release);

		[DispId(43)]
		void AttachToReleaseByReleaseNo(string BarsetId, int Quantity, string releaseNo);

		[DispId(44)]
		void DetachFromRelease(string BarsetId, int Quantity);

		[DispId(45)]
		bool IsAttachedWithRelease(string BarsetId, ref MmMaterialRelease release);

		[DispId(46)]
		void GetReleaseOfBarset(string BarsetId, ref MmMaterialRelease release);

		[DispId(47)]
		void AttachToMember(string BarsetId, MmMember member);

		[DispId(48)]
		void AttachToMemberById(string BarsetId, string MemberId);

		[DispId(49)]
		void DetachFromMember(string BarsetId);

		[DispId(50)]
		bool IsAttachedWithMember(string BarsetId, ref MmMember member);

		[DispId(51)]
		void GetMemberOfBarset(string BarsetId, ref MmMember member);

		#endregion

		#endregion

		#region Others

		#region Public Methods

		[DispId(52)]
		bool IsMemberOfTaperedRange(string BarsetId);

		[DispId(53)]
		bool IsBarsetStriked(string BarsetId);
        
		/// <summary>
        /// Checks barset is locked or not
        /// </summary>
        /// <param name="BarsetId">string</param>
        /// <returns>
        /// True - if the barset is locked
        /// False - if the barset is not locked.
        /// </returns>
        [DispId(54)]
		bool IsBarsetLocked(string BarsetId);

		[DispId(55)]
		void GetBarsetLockedReason(string BarsetId, ref string reason);

		/// <summary>
		/// GetNextId returns a long, keyed by a field name string. SetNextId takes only the field
		/// name and no value.
		/// </summary>
		[DispId(56)]
		long GetNextId(string fieldName);

		[DispId(57)]
		void SetNextId(string fieldName);
		
        #endregion

		#endregion
	}
}
