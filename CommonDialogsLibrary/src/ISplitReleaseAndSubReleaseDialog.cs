/*
 * Declares a COM dispatch interface for a release and sub-release split dialog. The caller sets
 * the data manager, picks a release by numeric ID and sets a split-by string. It reads back the
 * status, the split-by value and the current release and sub-release, both as strings.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("3021AF4D-E097-4104-9027-0C7F05F2FC15")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISplitReleaseAndSubReleaseDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(6)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(7)]
        void SetSubReleaseSplitBy(string subReleaseSplitBy);

        [DispId(8)]
        string GetSubReleaseSplitBy();

        [DispId(9)]
        string GetCurrentRelease();

        [DispId(10)]
        string GetCurrentSubRelease();

        [DispId(11)]
        void SetCurrentReleaseId(int releaseId);

    }
}
