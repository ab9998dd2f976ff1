/*
 * Declares a COM dispatch interface for picking a member through a material data manager. Besides
 * getting and setting the current member, the caller can preselect a member, set whether
 * cancelling may close the dialog and disable the delete button.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("B3AF6EC4-4493-49A5-A822-0589E6727944")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMemberDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string GetCurrentMember();

        [DispId(4)]
        void SetCurrentMember(string sCurrentMember);

        [DispId(6)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(7)]
        void SetCancelEventStatus(bool canClose);

        [DispId(8)]
        void DisableDelete(bool disableDeleteButton);

        [DispId(9)]
        void SetSelectedMember(string member);
    }
}
