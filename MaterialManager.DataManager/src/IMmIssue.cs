/*
 * Declares issue management for drawing sheets and the schedule sheets addressed by their
 * DrawingSheetNo. It covers reading, adding, updating and deleting sheets and issuing or unissuing
 * them, with or without a revision record. It also answers issued, locked and revision queries and
 * reads or writes header and footer XML schemas per page. Results come back through ref
 * parameters, and yes/no checks through a bool return. Because the interface is not COM-visible,
 * its overloads never reach IDispatch, and the DispId attributes bind nothing for COM callers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    #region IMmIssue
    [ComVisible(false)]
    public interface IMmIssue
    {
        [DispId(1)]
        void UpdateDrawingFile(Int32 DrawingFileId, MmDrawingFile drawingFile);
        [DispId(2)]
        void GetDrawingFile(Int32 DrawingFileId, ref MmDrawingFile dwgfile);
        [DispId(3)]
        void SyncDrawingSheet(MmDrawingSheet dwgsheet);
        [DispId(4)]
        void AddDrawingSheet(MmDrawingSheet dwgsheet);
        [DispId(5)]
        void UpdateDrawingSheet(string DrawingSheetNo, MmDrawingSheet dwgsheet);
        [DispId(6)]
        void GetDrawingSheet(string DrawingSheetNo, ref MmDrawingSheet dwgsheet);
        [DispId(7)]
        void DeleteDrawingSheet(string DrawingSheetNo);
        [DispId(8)]
        void GetAllDrawingSheets(ref MmDrawingSheet[] dwgSheets);
        [DispId(9)]
        void IssueDrawingSheet(string DrawingSheetNo);
        /// <summary>
        /// IssueDrawingSheetR takes the revision by value while UnissueDrawingSheetR takes it by
        /// ref. Only the unissue variant can replace the caller's revision variable.
        /// </summary>
        [DispId(10)]
        void IssueDrawingSheetR(string DrawingSheetNo, MmDrawingSheetRevision revision);
        [DispId(11)]
        void UnissueDrawingSheet(string DrawingSheetNo);
        [DispId(12)]
        void UnissueDrawingSheetR(string DrawingSheetNo, ref MmDrawingSheetRevision revision);
        [DispId(13)]
        bool IsDrawingSheetIssued(string DrawingSheetNo);
        [DispId(14)]
        bool IsDrawingSheetUnissued(string DrawingSheetNo);
        [DispId(15)]
        void GetDrawingSheetCurrentRevision(string DrawingSheetNo, ref MmDrawingSheetRevision revision);
        [DispId(16)]
        void GetDrawingSheetNextRevision(string DrawingSheetNo, ref MmDrawingSheetRevision revision);
        /// <summary>
        /// Current and next revision lookups fill a single revision through ref, while the history
        /// is returned as an array whose length gives the number of entries.
        /// </summary>
        [DispId(17)]
        void GetDrawingSheetRevisionHistory(string DrawingSheetNo, ref MmDrawingSheetRevision[] revision);
        [DispId(18)]
        bool IsDrawingSheetLocked(string DrawingSheetNo);
        /// <summary>
        /// Shares DispId 1 with UpdateDrawingFile; this only works because the interface is hidden
        /// from COM.
        /// </summary>
        [DispId(1)]
        void GetDrawingSheetLockedReason(string DrawingSheetNo, ref string reason);
        [DispId(19)]
        void GetHeaderSchema(string DrawingSheetNo, int pageNo, ref string xmlSchema);
        [DispId(20)]
        void SetHeaderSchema(string DrawingSheetNo, int pageNo, string xmlSchema);
        [DispId(21)]
        void GetFooterSchema(string DrawingSheetNo, int pageNo, ref string xmlSchema);
        [DispId(22)]
        void SetFooterSchema(string DrawingSheetNo, int pageNo, string xmlSchema);
        [DispId(23)]
        void IssueScheduleSheet(string DrawingSheetNo);
        [DispId(24)]
        void IssueScheduleSheetR(string DrawingSheetNo, MmScheduleSheetRevision revision);
        [DispId(25)]
        void UnissueScheduleSheet(string DrawingSheetNo);
        [DispId(26)]
        void UnissueScheduleSheetR(string DrawingSheetNo, ref MmScheduleSheetRevision revision);
        [DispId(27)]
        bool IsScheduleSheetIssued(string DrawingSheetNo);
        [DispId(28)]
        bool IsScheduleSheetUnissued(string DrawingSheetNo);
        [DispId(29)]
        void GetScheduleSheetCurrentRevision(string DrawingSheetNo, ref MmScheduleSheetRevision revision);
        /// <summary>
        /// This overload of GetScheduleSheetCurrentRevision narrows the lookup by a string SheetNo.
        /// GetScheduleSheet takes SheetNo as an int, so callers convert between the two.
        /// </summary>
        [DispId(30)]
        void GetScheduleSheetCurrentRevision(string DrawingSheetNo, string SheetNo, ref MmScheduleSheetRevision revision);
        [DispId(31)]
        void GetScheduleSheetNextRevision(string DrawingSheetNo, ref MmScheduleSheetRevision revision);
        [DispId(32)]
        void GetScheduleSheetRevisionHistory(string DrawingSheetNo, ref MmScheduleSheetRevision[] revision);
        [DispId(33)]
        bool IsScheduleSheetLocked(string DrawingSheetNo);
        [DispId(34)]
        bool IsScheduleSheetLocked(string DrawingSheetNo, int PageNo);
        /// <summary>
        /// The reason comes back through the ref parameter, as in GetDrawingSheetLockedReason.
        /// </summary>
        [DispId(35)]
        void GetScheduleSheetLockedReason(string DrawingSheetNo, ref string reason);
        [DispId(36)]
        void GetAllScheduleSheets(string DrawingSheetNo, ref MmScheduleSheet[] schSheets);
        [DispId(37)]
        void GetScheduleSheet(string DrawingSheetNo, int SheetNo, ref MmScheduleSheet scheduleSheet);
        /// <summary>
        /// Project revisions are keyed by a short RevisionLevel and an IssueType string, matching
        /// the Int16 and string types of those properties on the drawing sheet and revision
        /// interfaces.
        /// </summary>
        [DispId(38)]
        void GetProjectRevision(short RevisionLevel, string IssueType, ref MmProjectRevision projectRevision);
        /// <summary>
        /// GetRevisionMark takes the numeric drawing sheet id and an int level rather than the
        /// sheet number. An Int16 RevisionLevel widens into iRevLevel without loss, e.g. 3 stays 3.
        /// </summary>
        [DispId(39)]
        void GetRevisionMark(int drawingSheetId, int iRevLevel, ref string RevisionMark);
        /// <summary>
        /// The status comes back as int, while IMmDrawingSheet stores a byte, so writing it back
        /// there needs a value from 0 to 255.
        /// </summary>
        [DispId(40)]
        void GetIssueStatusOfDrawingSheet(string DrawingSheetNo, ref int IssueStatus);
        [DispId(41)]
        void GetIssueStatusOfScheduleSheet(string DrawingSheetNo, string SheetNo, ref int IssueStatus);
    }
    #endregion
}
