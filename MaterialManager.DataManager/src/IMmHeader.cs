/*
 * Carries the header fields of an output page to COM callers through IDispatch. These cover job
 * and customer details, drawing sheet identity, drawn, checked and issue data, and twenty free
 * user fields. They also include the code, originator, zone, level, type and role fields that
 * IMmDrawingSheet has too.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MaterialManager.DataManager
{
	#region IMmHeader
	[ComVisible(true), Guid("ED2193EB-F408-4A50-B9DF-29C0820CAB9A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMmHeader
	{
		[DispId(1)]
		string CompanyName { set; get; }
		[DispId(2)]
		string CustomerName { set; get; }
		[DispId(3)]
		string JobNumber { set; get; }
		[DispId(4)]
		string JobName { set; get; }
		/// <summary>
		/// DispId 23 sits between 5 and 6 in declaration order. DispIds 1 to 48 are all used with
		/// no gaps, so a new property needs 49 or above.
		/// </summary>
		[DispId(23)]
		Int32 DrawingSheetId { set; get; }
		[DispId(5)]
		string DrawingSheetNo { set; get; }
		[DispId(6)]
		string SheetNo { set; get; }
		[DispId(7)]
		string RevisionMark { set; get; }
		[DispId(8)]
		string RevisedDate { set; get; }
		[DispId(9)]
		string SiteReference1 { set; get; }
		[DispId(10)]
		string SiteReference2 { set; get; }
		[DispId(11)]
		string DrawnBy { set; get; }
		[DispId(12)]
		string DrawnDate { set; get; }
		[DispId(13)]
		string CheckedBy { set; get; }
		[DispId(14)]
		string CheckedDate { set; get; }
		[DispId(15)]
		string UserField1 { set; get; }
		[DispId(16)]
		string UserField2 { set; get; }
		[DispId(17)]
		string UserField3 { set; get; }
		[DispId(18)]
		string UserField4 { set; get; }
		[DispId(19)]
		string UserField5 { set; get; }
		/// <summary>
		/// UserField6 to UserField20 take DispIds 28 to 42 rather than following UserField5's 19,
		/// because 20 to 27 belong to the fields declared below. Callers binding by number must use
		/// these values, not the field index.
		/// </summary>
		[DispId(28)]
		string UserField6 { set; get; }
		[DispId(29)]
		string UserField7 { set; get; }
		[DispId(30)]
		string UserField8 { set; get; }
		[DispId(31)]
		string UserField9 { set; get; }
		[DispId(32)]
		string UserField10 { set; get; }
		[DispId(33)]
		string UserField11 { set; get; }
		[DispId(34)]
		string UserField12 { set; get; }
		[DispId(35)]
		string UserField13 { set; get; }
		[DispId(36)]
		string UserField14 { set; get; }
		[DispId(37)]
		string UserField15 { set; get; }
		[DispId(38)]
		string UserField16 { set; get; }
		[DispId(39)]
		string UserField17 { set; get; }
		[DispId(40)]
		string UserField18 { set; get; }
		[DispId(41)]
		string UserField19 { set; get; }
		[DispId(42)]
		string UserField20 { set; get; }
		
		[DispId(20)]
		string IssuedDate { set; get; }
		[DispId(21)]
		string DisplayJobNumber { set; get; }
		[DispId(22)]
		string Address { set; get; }
		[DispId(24)]
		string Location { set; get; }
		[DispId(25)]
		string MaterialFor { set; get; }
		/// <summary>
		/// IssueStatus is Int32 here but byte on IMmDrawingSheet, so a status copied from a drawing
		/// sheet always fits.
		/// </summary>
		[DispId(26)]
		Int32 IssueStatus { set; get; }
		[DispId(27)]
		string DrawingSetNumber { set; get; }
		[DispId(43)]
		string Code { set; get; }
		[DispId(44)]
		string Originator { set; get; }
		[DispId(45)]
		string Zone { set; get; }
		[DispId(46)]
		string Level { set; get; }
		[DispId(47)]
		string Type { set; get; }
		[DispId(48)]
		string Role { set; get; }
	}
	#endregion

}
