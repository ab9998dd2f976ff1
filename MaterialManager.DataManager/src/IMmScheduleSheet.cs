/*
 * Declares a schedule sheet header as a COM dispatch interface. It holds job and sheet
 * identifiers, who prepared and checked the sheet and when, two footnotes, a lock flag with its
 * reason, and the current revision level and issue details. The dates are plain strings, so no
 * date format is enforced here.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("35378315-9A6B-4884-AEFC-534E54486B52")]
    public interface IMmScheduleSheet
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        /// <summary>
        /// DrawingSheetId carries dispatch id 14 even though it is declared second. Late-bound
        /// callers go by the number, not the position.
        /// </summary>
        [DispId(14)]
        int DrawingSheetId
        {
            get;
            set;
        }

        [DispId(2)]
        string DrawingSheetNo
        {
            get;
            set;
        }

        [DispId(3)]
        string SheetNo
        {
            get;
            set;
        }

        [DispId(4)]
        string PreparedBy
        {
            get;
            set;
        }

        [DispId(5)]
        string PreparedDate
        {
            get;
            set;
        }

        [DispId(6)]
        string CheckedBy
        {
            get;
            set;
        }

        [DispId(7)]
        string CheckedDate
        {
            get;
            set;
        }

        [DispId(8)]
        string FootNote1
        {
            get;
            set;
        }

        [DispId(9)]
        string FootNote2
        {
            get;
            set;
        }

        [DispId(10)]
        bool IsLocked
        {
            get;
            set;
        }

        [DispId(11)]
        string LockedReason
        {
            get;
            set;
        }

        /// <summary>
        /// RevisionLevel is an int here but a short in IMmScheduleSheetRevision and
        /// IMmProjectRevision, so a value above 32767 does not fit those.
        /// </summary>
        [DispId(12)]
        int RevisionLevel
        {
            get;
            set;
        }

        [DispId(13)]
        string IssueType
        {
            get;
            set;
        }

        [DispId(15)]
        int IssueStatus
        {
            get;
            set;
        }
    }
}
