/*
 * Declares a COM dispatch interface for choosing a release and sub-release through a material data
 * manager. Each has its own current and selected members, and a switch sets whether the cancel
 * option is shown.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("6D42BD57-4610-4F2A-B4AC-042C285CF4F6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleaseDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string GetCurrentRelease();

        [DispId(4)]
        void SetCurrentRelease(string sCurrentRelease);

        [DispId(6)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(7)]
        void SetShowCancelStatus(bool showCancel);

        /// <summary>
        /// Current and selected values are separate members; nothing in this interface ties one to
        /// the other.
        /// </summary>
        [DispId(8)]
        void SetSelectedRelease(string release);

        [DispId(9)]
        string GetCurrentSubRelease();

        [DispId(10)]
        void SetCurrentSubRelease(string subRelease);

        [DispId(11)]
        void SetSelectedSubRelease(string subRelease);
    }
}
