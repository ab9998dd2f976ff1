/*
 * Declares a COM dispatch interface for a weight report dialog that takes a material data manager,
 * is shown by DisplayDialog and reports its status.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("D6F577EB-7D2A-41C0-8F46-063EBAC9765C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWeightReportDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(4)]
        void SetDataManager(IMaterialDataManager dataMgr);
    }
}
