/*
 * Declares a COM dispatch interface for unissuing a drawing sheet: the caller sets the data
 * manager, drawing file ID and current sheet, and shows the dialog. It reads back the status, the
 * unissued sheet number and whether the schedule option was checked.
 */
using System;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("3B8F773B-1E97-4794-A83D-6CE6FD19EDF2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUnissueDrawingSheetDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string DrawingFileID { set; get; }

        [DispId(4)]
        String GetUnissuedDrawingSheetNumber();

        [DispId(5)]
        bool IsUnissueScheduleChecked();

        [DispId(7)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(8)]
        string CurrentDrawingSheetNo { set; get; }
    }
}
