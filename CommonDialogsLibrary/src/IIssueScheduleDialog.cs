/*
 * Declares a COM dispatch interface for issuing a schedule: the caller sets the data manager,
 * drawing file ID and sheet numbers, can enable or disable the sheet combo, and shows the dialog.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [Guid("455957F0-07D2-459D-B31A-9873A0B9F073")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIssueScheduleDialog
    {
        [DispId(1)]
        void DisplayDialog();

        [DispId(2)]
        bool GetDialogStatus();

        [DispId(3)]
        string DrawingFileID { set; get; }

        [DispId(4)]
        string DrawingSheetNumber { set; get; }

        /// <summary>
        /// The issue date comes back as three separate out integers rather than as one date value.
        /// </summary>
        [DispId(6)]
        void GetScheduleIssueDate(out int iYear, out int iMonth, out int iDay);

        [DispId(7)]
        void EnableDrawingSheetCombo(bool bEnable);

        [DispId(9)]
        void SetDataManager(IMaterialDataManager dataMgr);

        [DispId(10)]
        string CurrentDrawingSheetNo { set; get; }
    }
}
