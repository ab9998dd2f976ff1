/*
 * Describes one member record to IDispatch callers as read-write properties: title, description,
 * structure type, group, multiplier, level, concrete grade, job, model, unique id and UI index.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
	#region IMmMember
	[ComVisible(true), Guid("65A6DF5F-3478-4313-B6F3-05654EF2B0D7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMmMember
	{
		/// <summary>
		/// MemberId is declared first but holds DispId 11, between UniqueId's 10 and UiIndex's 12,
		/// so the next free DispId is 13.
		/// </summary>
		[DispId(11)]
		int MemberId { set; get; }
		[DispId(1)]
		string MemberTitle { set; get; }
		[DispId(2)]
		string Description { set; get; }
		[DispId(3)]
		string StructureType { set; get; }
		[DispId(4)]
		string GroupName { set; get; }
		[DispId(5)]
		int Multiplier { set; get; }
		[DispId(6)]
		double MemberLevel { set; get; }
		[DispId(7)]
		string ConcreteGrade { set; get; }
		[DispId(8)]
		string JobNumber { set; get; }
		[DispId(9)]
		string ModelName { set; get; }
		[DispId(10)]
		string UniqueId { set; get; }
		[DispId(12)]
		int UiIndex { set; get; }
	}
	#endregion
}
