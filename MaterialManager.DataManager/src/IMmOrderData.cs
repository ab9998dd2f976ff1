/*
 * Gathers output settings and release order entries for COM callers, with entries added one at a
 * time and counted through a read-only property.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MaterialManager.DataManager
{
    #region IMmOrderData
    [ComVisible(true), Guid("474E9F0E-21F6-4451-8312-127EDCF71C89")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmOrderData
	{
		/// <summary>
		/// OutputPath, ShowUiMsgBox and OutputFileName share names with IMmElectronicOutputUiData
		/// but use DispIds 1, 2, 3 there being 1, 3, 4, so numbers are not interchangeable.
		/// </summary>
		[DispId(1)]
        string OutputPath { set; get; }
		[DispId(2)]
        bool ShowUiMsgBox { set; get; }
		[DispId(3)]
        string OutputFileName { set; get; }
		[DispId(4)]
        void AddReleaseOrderData(IMmReleaseOrderData releaseOrderData);
		[DispId(5)]
        int ReleaseOrderDataCount { get; }
	}
    #endregion
}
