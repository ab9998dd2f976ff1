/*
 * Declares a COM dispatch interface for an electronic schedule file dialog. A caller supplies a
 * material data manager, drawing file ID and schedule format, and shows the dialog. It reads back
 * the status, the chosen drawing sheet numbers and an output path, the last two through ref
 * parameters.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("B31C4531-00DB-4FE2-B9B5-2895766059C7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICreateElectronicScheduleFileDialog
    {
        [DispId(1)]
        void DisplayDialog();
        [DispId(2)]
        bool GetDialogStatus();
        [DispId(3)]
        string DrawingFileID { set; get; }
        [DispId(5)]
        void SetDataManager(IMaterialDataManager dataMgr);
        [DispId(6)]
        void GetSelectedDrawingSheetNos(ref string[] sDwgSheetNos);
        [DispId(7)]
        void GetOutputPath(ref string sPath);
        [DispId(8)]
        string ScheduleFileFormat { set; get; }
    }
}
