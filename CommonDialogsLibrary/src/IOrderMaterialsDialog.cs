/*
 * Declares a COM dispatch interface for ordering materials: the caller sets the data manager and
 * production system, and shows the dialog. It reads back the status, the selected release numbers,
 * a UON string and an output path, the last three through ref parameters.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("AF885B36-BEA8-4A63-98C3-9CC1A2979E45")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOrderMaterialsDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string ProductionSystem { set; get; }

        [DispId(5)]
        void GetSelectedReleaseNos(ref string[] sReleaseNos);

        [DispId(6)]
        void GetUON(ref string sUON);

        [DispId(7)]
        void GetOutputPath(ref string sPath);

        [DispId(8)]
        void SetDataManager(IMaterialDataManager dataMgr);
    }
}
