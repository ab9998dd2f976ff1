using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Defines the events of IIssueDrawingSheetDialog
    /// </summary>
    [ComVisible(false)]
    public delegate void LabelColourOptionDelegate();
    /// <summary>
    /// Represents the method that will handle to change show First issued revision marker event.
    /// </summary> 
    [ComVisible(false)]
    public delegate void ShowFirstIssuedRevisionMarkEventHandler();

    /// <summary>
    /// The two delegates above are kept out of COM, so callers of this interface get its results
    /// only through these methods.
    /// </summary>
    [ComVisible(true)]
    [Guid("A5E468FE-C6FA-42C7-8102-89D4FCC39457")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIssueDrawingSheetDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string DrawingFileID { set; get; }

        /// <summary>
        /// Read after the dialog closes, with GetDialogStatus, to learn which sheet was issued.
        /// </summary>
        [DispId(4)]
        string GetIssuedDrawingSheetNumber();

        /// <summary>
        /// Says whether the schedule should be issued with the drawing sheet.
        /// </summary>
        [DispId(5)]
        bool IsIssueScheduleChecked();

        [DispId(6)]
        void SetCountryFilter(int iCountry);

        [DispId(7)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(8)]
        string CurrentDrawingSheetNo { set; get; }
    }
}
