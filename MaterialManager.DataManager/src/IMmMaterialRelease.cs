/*
 * Presents one material release record to COM callers through IDispatch as read-write properties:
 * identifiers, ordering state and date, colour values, company, job and a UI index.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MaterialManager.DataManager
{
	#region IMmMaterialRelease
	[ComVisible(true), Guid("3D2834BF-BE5C-40A0-8328-68489DC0C39F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmMaterialRelease
	{
		[DispId(1)]
		int ReleaseId { set; get; }
		[DispId(2)]
		string ReleaseNumber { set; get; }
		[DispId(3)]
		string Name { set; get; }
		[DispId(4)]
		string UON { set; get; }
		[DispId(5)]
		string SAC { set; get; }
		[DispId(6)]
		string BidItem { set; get; }
		[DispId(7)]
		string OrderedDate { set; get; }
		[DispId(8)]
		int ColorCode { set; get; }
		[DispId(9)]
		string CompanyId { set; get; }
		[DispId(10)]
		Boolean IsOrdered { set; get; }
		[DispId(11)]
		string JobNumber { set; get; }
		[DispId(12)]
		int UIIndex { set; get; }
		[DispId(13)]
		Int16 ColorIndex { set; get; }
        /// <summary>
        /// DispIds run 1 to 14 in declaration order, so a new property takes 15.
        /// </summary>
        [DispId(14)]
        string SubRelease { set; get; }
    }
	#endregion
}
