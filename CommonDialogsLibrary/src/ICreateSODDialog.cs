/*
 * Declares a COM dispatch interface for a dialog that selects items through a material data
 * manager, with an integer filter option and a flag for including straight bars. It also declares
 * a delegate that carries a drawing sheet number.
 */
using System;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Defines the events of ICreateSODDialog
    /// </summary>
    /// <param name="sDwgSheet"> Drawing sheet number</param>
    public delegate void InvalidateSODDelegate(string sDwgSheet);

    [ComVisible(true)]
    [Guid("F04DDAE3-E038-4640-B7DB-745788003669")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICreateSODDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(4)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(5)]
        void SetFilterOption(int iFilter);

        /// <summary>
        /// The selection comes back through an out parameter, so the callee assigns the MmStrArray
        /// and the caller passes none in.
        /// </summary>
        [DispId(6)]
        void GetSelectedItem(out MmStrArray sSelectedItem);

        [DispId(7)]
        bool InclStraightBarsForSOD { get; set; }
    }
}
