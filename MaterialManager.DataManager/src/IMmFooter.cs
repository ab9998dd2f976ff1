/*
 * Holds the two footnote texts of an output footer as a COM-visible, IDispatch-only interface with
 * DispIds 1 and 2.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MaterialManager.DataManager
{
	#region IMmFooter
	[ComVisible(true), Guid("246F6F46-3F09-4985-AFC3-AEBB672EB5FB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMmFooter
	{
		[DispId(1)]
		string FootNote1 { set; get; }
		[DispId(2)]
		string FootNote2 { set; get; }
	}
	#endregion
}
