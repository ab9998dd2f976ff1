/*
 * Declares a COM dispatch interface for choosing a drawing sheet: the caller hands over a material
 * data manager and may set an initial sheet, shows the dialog, and reads its status and the
 * current sheet.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("C864B45F-C39F-4948-8D56-4EBCC7851603")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDrawingSheetDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string GetCurrentDrawingSheet();

        [DispId(4)]
        void SetCurrentDrawingSheet(string sCurrentDrawingSheet);

        [DispId(5)]
        void SetDataManager(IMaterialDataManager dataMgr);
    }
}
