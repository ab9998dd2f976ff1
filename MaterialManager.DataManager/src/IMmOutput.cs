/*
 * Declares the read side of output generation. It supplies page and line counts, per-page header
 * and footer data, single column values by line, bulk data arrays, project and revision lookups,
 * bar mark and bar set lists and shape diagram bytes. Many queries have overloads adding a drawing
 * sheet number, page range or filter and sort columns, each with its own DispId. The interface is
 * hidden from COM, so those overloads never reach IDispatch.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    #region IMmOutput
    [ComVisible(false)]
    public interface IMmOutput
    {
        [DispId(1)]
        void GetSODConfig(ref MmSODConfig sodConfig);
        /// <summary>
        /// The three filter calls return nothing and hand out no filter object, so any filter they
        /// build stays with the implementing instance.
        /// </summary>
        [DispId(2)]
        void ClearSODFilter();
        [DispId(3)]
        void AddSODFilter(string filterBy, string filterValue);
        [DispId(4)]
        void CreateSODFilter();
        /// <summary>
        /// Counts come in two styles: this overload and most others fill a ref int, while
        /// GetNoOfLines(int, int) and GetNoOfPages() return the count.
        /// </summary>
        [DispId(5)]
        void GetNoOfLines(ref int noOfLines);
        [DispId(6)]
        int GetNoOfLines(int pageStart, int pageEnd);
        [DispId(7)]
        void GetNoOfPages(ref int noOfPages);
        [DispId(8)]
        int GetNoOfPages();
        [DispId(9)]
        void GetHeaderData(ref MmHeader header, int pageNo);
        [DispId(10)]
        void GetHeaderData(ref MmHeader header, int pageNo, string DrawingSheetNo);
        [DispId(11)]
        void GetFooterData(ref MmFooter footer, int pageNo);
        [DispId(12)]
        void GetFooterData(ref MmFooter footer, int pageNo, string DrawingSheetNo);
        [DispId(13)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo);
        [DispId(14)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo, string DrawingSheetNo);
        /// <summary>
        /// This overload has the same argument count as the DrawingSheetNo one, with the string and
        /// int positions swapped. Argument order alone decides which one runs.
        /// </summary>
        [DispId(15)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, string filterColumn, int pageNo);
        [DispId(16)]
        void GetSODColumnValue(string columnName, ref string columnValue, Int32 LineNo);
        [DispId(17)]
        void GetSODColumnValue(string columnName, ref string columnValue, Int32 LineNo, string filterColumn, string sortColumn,int pageStart, int pageEnd);
        /// <summary>
        /// pageStart and pageEnd are marked Optional with no default, so a C# caller that omits
        /// them passes 0 for each.
        /// </summary>
        [DispId(18)]
        void GetSODData(ref MmSODData[] sodData, [Optional] int pageStart, [Optional] int pageEnd);
        [DispId(19)]
        void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, string DrawingSheetNo);
        [DispId(20)]
        void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, string DrawingSheetNo, string filterValue, string filterColumn, string sortColumn);
        [DispId(21)]
        void GetNoOfLines(ref int noOfLines, string filterColumn, string filterValue, int pageStart, int pageEnd);
        [DispId(22)]
        void GetNoOfPages(ref int noOfPages, string DrawingSheetNo);
        [DispId(23)]
        void GetNoOfPages(ref int noOfPages, string filterColumn, string filterValue);
        [DispId(24)]
        void GetSODColumnValue(string columnName, ref string columnValue, Int32 LineNo, string DrawingSheetNo);
        [DispId(25)]
        void GetSODColumnValue(string columnName, ref string columnValue, Int32 LineNo, string filterColumn, string sortColumn, string DrawingSheetNo);
        [DispId(26)]
        void GetSchedulePageLine(string DrawingSheetNo, int lineNo, ref MmSchedulePageLine schedulePageLine);
        [DispId(27)]
        void UpdateHeaderFooterData(string DrawingSheetNo, int pageNo, int configMode, MmHeader header, MmFooter footer);
        [DispId(28)]
        void GetTotalWeightOfDrawingSheet(string DrawingSheetNo, ref double TotalWeight);
        [DispId(29)]
        void GetProject(string JobNumber, ref MmProject project);
        [DispId(30)]
        void GetShapeDiagramData(string shapeDiagram, ref byte[] shapeDiagramData);
        /// <summary>
        /// Bar marks and bar sets come back as two arrays through separate ref parameters, by
        /// release number here and by drawing sheet number in DispId 33.
        /// </summary>
        [DispId(31)]
        void GetAllBarMarksAndBarsetsOfRelease(string releaseNo, ref MmBarmark[] barmarks, ref MmBarset[] barsets);
        [DispId(32)]
        void GetTotalQuantityOfBarset(string BarsetId, ref double totalQty);
        [DispId(33)]
        void GetAllBarMarksAndBarsetsOfDrawingSheet(string DrawingSheetNo, ref MmBarmark[] barmarks, ref MmBarset[] barsets);
        /// <summary>
        /// Revision rows are read as a count from GetNoOfRevisionLines, then one string per column
        /// and line from GetRevisionData.
        /// </summary>
        [DispId(34)]
        void GetNoOfRevisionLines(string dwgSheetNo, ref int noOfRevLines);
        [DispId(35)]
        void GetRevisionData(string dwgSheetNo, string columnName, ref string columnValue, int lineNo);
        /// <summary>
        /// Returns the number of config lines to be skipped for header/footer.
        /// </summary>
        [DispId(36)]
        void GetNoOfConfigFixedLines(ref int noOfFixedLines);
    }
    #endregion
}
