/*
 * Declares a COM dispatch interface for unissuing a schedule: the caller sets the data manager,
 * drawing file ID and sheet numbers, can enable or disable the sheet combo box, shows the dialog
 * and reads its status.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("045D5A7E-F51F-4BE2-A8A1-DBA40C2144F2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUnissueScheduleDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string DrawingFileID { set; get; }

        [DispId(4)]
        string DrawingSheetNumber { set; get; }

        [DispId(5)]
        void EnableDrawingSheetCombo(bool bEnable);

        [DispId(7)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(8)]
        string CurrentDrawingSheetNo { set; get; }
    }
}
