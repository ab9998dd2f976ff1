/*
 * Exposes to IDispatch callers the settings of an electronic output: output path and file name,
 * the drawing sheet, and whether to show a message box.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MaterialManager.DataManager
{
	#region IMmElectronicOutputUiData
	[ComVisible(true), Guid("B3B29188-CB46-45D4-AF27-8946E7CB8668")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMmElectronicOutputUiData
	{
		[DispId(1)]
		string OutputPath { set; get; }
		[DispId(2)]
		string DrawingSheetNo { set; get; }
		[DispId(3)]
		Boolean ShowUiMsgBox { set; get; }
		[DispId(4)]
		string OutputFileName { set; get; }
	}
	#endregion
}
