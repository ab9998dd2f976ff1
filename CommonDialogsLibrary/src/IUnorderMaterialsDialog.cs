/*
 * Declares a COM dispatch interface for unordering materials: the caller supplies a material data
 * manager, shows the dialog, and reads its status and the chosen release numbers through a ref
 * string array.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("9F2AB144-3740-4FDA-B663-797C418F213D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IUnorderMaterialsDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(4)]
        void GetSelectedReleaseNos(ref string[] sReleaseNos);

        [DispId(5)]
        void SetDataManager(IMaterialDataManager dataMgr);
    }
}
