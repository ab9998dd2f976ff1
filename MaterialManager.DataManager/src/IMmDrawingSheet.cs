/*
 * Exposes a drawing sheet record to COM callers as IDispatch-only read-write properties with no
 * methods. Callers reach each property by its DispId, and registered clients find the interface by
 * its Guid, so changing the Guid or any DispId breaks existing callers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
	#region IMmDrawingSheet
	[ComVisible(true), Guid("EBA56A59-7993-44E6-A49C-086D8991CF86")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMmDrawingSheet
	{
		[DispId(1)]
		string DrawingSheetNo { set; get; }
		[DispId(2)]
		Int32 DrawingFileId { set; get; }
		[DispId(3)]
		Int32 DrawingSheetId { set; get; }
		[DispId(4)]
		string Description { set; get; }
		[DispId(5)]
		string DrawnBy { set; get; }
		[DispId(6)]
		string DrawnDate { set; get; }
		[DispId(7)]
		string PreparedDate { set; get; }
		[DispId(8)]
		string CheckedBy { set; get; }
		[DispId(9)]
		string CheckedDate { set; get; }
		[DispId(10)]
		string ApprovedBy { set; get; }
		[DispId(11)]
		string ApprovedDate { set; get; }
		[DispId(12)]
		double TotalWeight { set; get; }
		[DispId(13)]
		Int16 RevisionLevel { set; get; }
		[DispId(14)]
		string IssueType { set; get; }
		/// <summary>
		/// IssueStatus is a byte here, but IMmHeader holds it as Int32 and IMmIssue returns it
		/// through a ref int. Values widen into those types, but going back needs a value from 0 to
		/// 255.
		/// </summary>
		[DispId(15)]
		byte IssueStatus { set; get; }
		[DispId(16)]
		Boolean IsLocked { set; get; }
		[DispId(17)]
		string LockedReason { set; get; }
		[DispId(18)]
		string JobNumber { set; get; }
		[DispId(19)]
		string ModelName { set; get; }
		[DispId(20)]
		string SortOrder { set; get; }
		[DispId(21)]
		Int32 VersionNo { set; get; }
		[DispId(22)]
		string Location { set; get; }
		[DispId(23)]
		string MaterialFor { set; get; }
		[DispId(24)]
		string Code { set; get; }
		[DispId(25)]
		string Originator { set; get; }
		[DispId(26)]
		string Zone { set; get; }
		[DispId(27)]
		string Level { set; get; }
		[DispId(28)]
		string Type { set; get; }
		/// <summary>
		/// DispIds 1 to 29 are all taken, so a new property needs 30 or higher to leave existing
		/// numbers unchanged.
		/// </summary>
		[DispId(29)]
		string Role { set; get; }

	}
	#endregion

}
