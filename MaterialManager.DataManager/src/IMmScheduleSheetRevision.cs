/*
 * Declares one revision entry of a schedule sheet for COM clients. It holds the sheet the entry
 * belongs to, the issue type, level, event and description, who issued it and when, and its mark.
 * Dispatch ids 1 to 11 are used, with DrawingSheetId at 11 even though it is declared second.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("EF81A3F3-F513-4FCF-84E7-D5E4245B6D7A")]
    public interface IMmScheduleSheetRevision
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(11)]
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
        string IssueType
        {
            get;
            set;
        }

        [DispId(5)]
        short RevisionLevel
        {
            get;
            set;
        }

        [DispId(6)]
        string RevisionEvent
        {
            get;
            set;
        }

        [DispId(7)]
        string Description
        {
            get;
            set;
        }

        [DispId(8)]
        string IssuedBy
        {
            get;
            set;
        }

        [DispId(9)]
        string IssuedDate
        {
            get;
            set;
        }

        [DispId(10)]
        string RevisionMark
        {
            get;
            set;
        }

        /// <summary>
        /// RevisionStage has no DispId attribute, so it has no fixed dispatch id in this
        /// declaration and late-bound callers must bind to it by name.
        /// </summary>
        short RevisionStage
        {
            get;
            set;
        }
    }
}
