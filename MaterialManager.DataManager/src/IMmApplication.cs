/*
 * Declares the operations a host calls to edit and query the schedule lines of a drawing sheet:
 * combining barsets, attaching and detaching diagrams, inserting, deleting, moving, ordering and
 * sorting lines, and reading filtered sets of lines and bar-size conversions. Most members take a
 * DrawingSheetNo string to pick the sheet and an integer line number within it. Results come back
 * through ref parameters, except for GetOrderedLineNo and ValidateAndFindInsertionPoint. With ref
 * the implementation can assign a whole new array, so callers should read their variable after the
 * call rather than keep the array they passed in.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// ComVisible(false) keeps this interface out of what COM sees, even though every member
    /// carries a DispId.
    /// </summary>
    [ComVisible(false)]
    public interface IMmApplication
    {
        [DispId(1)]
        void CombineBarsets(string DrawingSheetNo, int lineNo, int[] lineNosToBeCombined);
        [DispId(2)]
        void AttachDiagram(string DrawingSheetNo, int lineNo);
        [DispId(3)]
        void DetachDiagram(string DrawingSheetNo, int lineNo);
        [DispId(4)]
        void MoveToNewPage(int lineNo);
        [DispId(5)]
        void InsertBlankLine(string DrawingSheetNo, int atLineNo, int iNoOfLines, bool bIsDiagramLine);
        [DispId(6)]
        void DeleteBlankLine(string DrawingSheetNo, int lineNo);
        [DispId(7)]
        void DeleteDiagramLines(string DrawingSheetNo, int lineNo, int iNoOfLines);
        [DispId(8)]
        void AddNotes(string DrawingSheetNo, int lineNo, string notes);
        /// <summary>
        /// RemoveNotes and MoveToNewPage take only a line number with no DrawingSheetNo, unlike
        /// AddNotes, so which sheet they act on is left to the implementation.
        /// </summary>
        [DispId(9)]
        void RemoveNotes(int lineNo);
        [DispId(10)]
        void DeleteScheduleLine(string DrawingSheetNo, int lineNo);
        [DispId(11)]
        void OrderScheduleLines(string DrawingSheetNo);
        [DispId(12)]
        Int32 GetOrderedLineNo(string DrawingSheetNo, int lineNo);
        [DispId(13)]
        void AdjustDiagramLinesToFitInPage(string DrawingSheetNo, int linesPerPage);
        [DispId(14)]
        void CheckAndAddOrRemoveScheduleSheets(string DrawingSheetNo, int linesPerPage);
        [DispId(15)]
        void SortSchedulePageView(string DrawingSheetNo, string formattedSortOrder, int diagramLines, int linesPerPage);
        [DispId(16)]
        void MoveScheduleLines(string DrawingSheetNo, int insertionPoint, int[] linesMoved);
        /// <summary>
        /// Returns a bool and also writes correctInsertPt through ref, so the caller's variable may
        /// change whatever the result; the value passed in is visible to the implementation too.
        /// </summary>
        [DispId(17)]
        bool ValidateAndFindInsertionPoint(string DrawingSheetNo, int lineNo, ref int correctInsertPt);
        [DispId(18)]
        void GetBarsetsWithUniqueBarmarks(string DrawingSheetNo, ref MmBarset[] barsets);
        [DispId(19)]
        void GetScheduleLinesWithSameBarmark(string DrawingSheetNo, string barMark, ref MmSchedulePageLine[] schedPageLines);
        [DispId(20)]
        void GetScheduleLinesWithStdShapeCode(string DrawingSheetNo, ref MmSchedulePageLine[] schedPageLines);
        [DispId(21)]
        void GetScheduleLinesWithSpecialShapeCode(string DrawingSheetNo, ref MmSchedulePageLine[] schedPageLines);
        [DispId(22)]
        void GetScheduleLinesWithDifferentColumnValues(string DrawingSheetNo, string columnName, string SortOrder, ref MmSchedulePageLine[] schedPageLines);
        [DispId(23)]
        void GetFormattedBarSize(string sGrade, int iDiameter, string barSize, ref string sFormattedBarSize);
        [DispId(24)]
        void GetConvertedBarDiameter(string sGrade, string sAlternateSize, ref int iDiameter);
        [DispId(25)]
        void LoadXMLConfig();
        [DispId(26)]
        void GetSchedulePageLines(string DrawingSheetNo, ref MmSchedulePageLine[] schedPageLines);
        [DispId(27)]
        void DeleteAllBlankScheduleLines(string DrawingSheetNo);
        [DispId(28)]
        void GetScheduleLinesWithUniqueBarmarkMemberRelease(string DrawingSheetNo, ref MmSchedulePageLine[] schedPageLines);
        [DispId(29)]
        void GetScheduleLinesWithSameBarmarkMemberRelease(string DrawingSheetNo, string sBarmark, string sMemberTitle, string sRelease, ref MmSchedulePageLine[] schedPageLines);
        [DispId(30)]
        void GetScheduleFormatOption(string DrawingSheetNo, ref string sScheduleFormat);
        [DispId(31)]
        void UpdateScheduleFormatOption(string DrawingSheetNo, string sScheduleFormat);
        /// <summary>
        /// This overload adds two bool flags to the earlier InsertBlankLine and has its own
        /// dispatch id, 32, so the two signatures stay separate by id.
        /// </summary>
        [DispId(32)]
        void InsertBlankLine(string DrawingSheetNo, int atLineNo, int iNoOfLines, bool bIsDiagramLine, bool bNotesLine, bool bPageBreak);
        [DispId(33)]
        void SortSchedulePageViewHandlingPins(string DrawingSheetNo, string formattedSortOrder, int diagramLines, int linesPerPage);
    }
}
