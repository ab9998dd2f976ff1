/*
 * Describes one revision entry of a drawing sheet as an IDispatch-only COM interface of read-write
 * properties.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
	#region IMmDrawingSheetRevision
    [ComVisible(true), Guid("903559F2-EDFA-4D8F-98AC-4CA9C88240F4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmDrawingSheetRevision
    {     
		[DispId(1)]
		string JobNumber { set; get; }
		/// <summary>
		/// DrawingSheetId is declared second but holds DispId 11, so DispIds here do not follow
		/// declaration order and the next free number is 12.
		/// </summary>
		[DispId(11)]
		Int32 DrawingSheetId { set; get; }
		[DispId(2)]
		string DrawingSheetNo { set; get; }
		[DispId(3)]
		string IssueType { set; get; }
		[DispId(4)]
		Int16 RevisionLevel { set; get; }
		[DispId(5)]
		string RevisionEvent { set; get; }
		[DispId(6)]
		string Description { set; get; }
		[DispId(7)]
		string IssuedBy { set; get; }
		[DispId(8)]
		string IssuedDate { set; get; }
		[DispId(9)]
		double TotalWeight { set; get; }	
		[DispId(10)]
		string RevisionMark { set; get; }
	}
	#endregion

}
