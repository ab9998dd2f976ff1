#region using directives

using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Cads.Rebar.ProductionOutput.SteelPAC;
using Cads.Rebar.ProductionOutputDataModel;
#endregion

namespace MaterialManager.DataManager
{
    /// <summary>
    /// DataManager library exposed as a Com interface
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Apis used by E&E

        /// <summary>
        /// Returns Format string being build from current config.
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <returns>Format string</returns>
        public void BuildFormatStringFromCurrentConfig(ref string scheduleFormatOption)
        {
            scheduleFormatOption = string.Empty;
            string strPath, strAttrib;
            string sortCol1, sortCol2, sortCol3, attachDgm, segregateWith, dispFirstLine;

            // Get the values from Config and build the schedule format string
            // First sorting column
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortCol");
            strAttrib = "UserVal";
            sortCol1 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortOrder");
            string sortOrder1 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // The sort order is appended as " A" or " D". Any other value leaves the column name
            // without a suffix.
            if (sortOrder1 == "ASC")
            {
                sortCol1 += " A";
            }
            else if (sortOrder1 == "DESC")
            {
                sortCol1 += " D";
            }

            // Second sorting
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortCol");
            sortCol2 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortOrder");
            string sortOrder2 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            if (sortOrder2 == "ASC")
            {
                sortCol2 += " A";
            }
            else if (sortOrder2 == "DESC")
            {
                sortCol2 += " D";
            }

            // Third sorting
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortCol");
            sortCol3 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortOrder");
            string sortOrder3 = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            if (sortOrder3 == "ASC")
            {
                sortCol3 += " A";
            }
            else if (sortOrder3 == "DESC")
            {
                sortCol3 += " D";
            }

            // Attach Diagram
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram");
            attachDgm = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            switch (attachDgm)
            {
                case "Manual placement":
                    attachDgm = "Manual";
                    break;
                case "First instance":
                    attachDgm = "FirstInstance";
                    strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/FirstInstance");
                    // "Every shape" maps to " All". Any other sub-option is written as " 99".
                    if (MmConfigManager.GetAttribConfigValue(strPath, strAttrib).CompareTo("Every shape") == 0)
                    {
                        attachDgm += " All";
                    }
                    else
                    {
                        attachDgm += " 99";
                    }
                    break;
                case "Every instance":
                    attachDgm = "EveryInstance";
                    strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/EveryInstance");
                    if (MmConfigManager.GetAttribConfigValue(strPath, strAttrib).CompareTo("Every shape") == 0)
                    {
                        attachDgm += " All";
                    }
                    else
                    {
                        attachDgm += " 99";
                    }
                    break;
                // An unknown or empty diagram option falls back to "Manual".
                default:
                    attachDgm = "Manual";
                    break;
            }

            // Segregate With
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/SegregateWith");
            segregateWith = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // Values other than the two known labels are passed into AutoPB unchanged.
            if (segregateWith.Equals("Blank line"))
            {
                segregateWith = "Blankline";
            }
            else if (segregateWith.Equals("Page break"))
            {
                segregateWith = "Pagebreak";
            }

            // Disp first line
            strPath = MmConfigManager.GetXmlTokenPath("PresetFormat/SegregatedItemOnFirstLineOnly");
            dispFirstLine = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // Only the exact text "true" gives "Y". Any other text, including "True", gives "N".
            if (dispFirstLine.Equals("true"))
            {
                dispFirstLine = "Y";
            }
            else
            {
                dispFirstLine = "N";
            }

            // Build the format string
            scheduleFormatOption = string.Format(CultureInfo.InvariantCulture, "<Sortcol1>{0}</Sortcol1>" +
                                      "<Sortcol2>{1}</Sortcol2>" +
                                      "<Sortcol3>{2}</Sortcol3>" +
                                      "<AttachDiagram>{3}</AttachDiagram>" +
                                      "<AutoPB>{4}</AutoPB>" +
                                      "<DispFirstLine>{5}</DispFirstLine>",
                                      sortCol1,
                                      sortCol2,
                                      sortCol3,
                                      attachDgm,
                                      segregateWith,
                                      dispFirstLine);

        }

        /// <summary>
        /// Returns the popup dialog config flag
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        /// <param name="isPopup">Flag to toggle main window(true) and limited dialog(false)</param>
        public void GetPopupDialogConfigFlag(int dialogId, ref bool isPopup)
        {
            string strPath = null;
            string strAttrib = "UserVal";

            // Dialog ids other than 0 and 1 leave isPopup unchanged.
            if (dialogId == 0)
            {
                strPath = MmConfigManager.GetXmlTokenPath("Configuration/CadsRC/RCV09/ShowMemberDlg");
                if (strPath != null)
                {
                    // bool.Parse throws if the stored value is not "true" or "false" in any letter
                    // case. If the path is null, isPopup keeps the caller's value.
                    isPopup = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));
                }
            }
            else if (dialogId == 1)
            {
                strPath = MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/EnableReleasesFeature");
                if (strPath != null)
                {
                    // When releases are disabled, the release dialog is never shown, whatever
                    // ShowReleaseDlg says.
                    if (bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib)) == true)
                    {
                        strPath = MmConfigManager.GetXmlTokenPath("Configuration/CadsRC/RCV09/ShowReleaseDlg");
                        if (strPath != null)
                        {
                            isPopup = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));
                        }
                    }
                    else
                    {
                        isPopup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the callout block name for Issue and Revision
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="calloutBlockName"></param>
        public void GetRevCallOutBlock(ref string calloutBlockName)
        {
            string strPath = null;
            string strAttrib = "UserVal";

            // Get the value of call out block
            strPath = MmConfigManager.GetXmlTokenPath("Configuration/IssueRevision/CallOutBlock");
            // If the token path is missing, calloutBlockName keeps the caller's value.
            if (!string.IsNullOrEmpty(strPath))
            {
                calloutBlockName = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            }
        }

        /// <summary>
        /// Function to flag a given line as page break (LineType).
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="dwgSheetId">drawing sheet id</param>
        /// <param name="iLineNo">line no</param>
        public void FlagScheduleLineAsPageBreak(int dwgSheetId, int iLineNo)
        {
            //1. Get schedule Line reference
            MaterialDataSet.ScheduleLineDataTable scheduleLineTable = MmDataSet.ScheduleLine;
            string strSelect = null;

            strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'",
                        dwgSheetId, iLineNo);
            DataRow[] rows = scheduleLineTable.Select(strSelect);

            // With no row for this line number, nothing is flagged and nothing is saved.
            if ((rows.Length == 0) && rows != null)
            {
                return;
            }

            // The line no should be valid 

            MaterialDataSet.ScheduleLineRow schedLine;

            // Check if the page number (of the given ordered line no) is locked
            // If it is locked, then move to the next line
            if (IsScheduleSheetLocked(dwgSheetId, ((MaterialDataSet.ScheduleLineRow)rows[0]).PageNo))
            {
                strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo = '{1}'",
                dwgSheetId, ((MaterialDataSet.ScheduleLineRow)rows[0]).OrderedLineNo + 1);
            }
            else
            {
                strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' ",
                dwgSheetId);

                DataRow[] rLines = scheduleLineTable.Select(strSelect);
                // Set the page break flag to corresponding line number.

                if (rLines != null)
                {
                    foreach (MaterialDataSet.ScheduleLineRow lRow in rLines)
                    {
                        // A line pinned to the requested number takes the flag in its place. The
                        // search stops at the first such line; otherwise the requested line number
                        // itself is used.
                        if (lRow.PinnedLineNo == iLineNo)
                        {
                            strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'",
                                                    dwgSheetId, lRow.LineNo);
                            break;
                        }
                        strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'",
                                                    dwgSheetId, iLineNo);
                    }
                }
            }

            // The select string built above decides which row gets the flag. If no row matches,
            // nothing is changed.
            rows = scheduleLineTable.Select(strSelect);

            if (rows.Length == 0)
            {
                return;
            }

            schedLine = (MaterialDataSet.ScheduleLineRow)rows[0];
            if (schedLine != null)
            {
                // Set bit 2 (4) to indicate that this is a page break line
                schedLine.LineType = (byte)(schedLine.LineType | 4);
            }

            // While a batch update is in progress the write-back is deferred. The caller is then
            // expected to update the ScheduleLine table once at the end.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Unflag all the schedule lines as page break. This will put the last line on the
        /// drawing sheet in the 'Other Items'.
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="dwgSheetId">DrawingSheetId</param>
        public void UnflagAllScheduleLinesAsPageBreak(int dwgSheetId)
        {
            //1. Get schedule Line reference
            MaterialDataSet.ScheduleLineDataTable scheduleLineTable = MmDataSet.ScheduleLine;
            string strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'",
                        dwgSheetId);
            DataRow[] rows = scheduleLineTable.Select(strSelect);

            if (rows == null)
            {
                return;
            }
            else if (rows.Length == 0)
            {
                return;
            }

            MaterialDataSet.ScheduleLineRow schedLine;

            // The line no should be valid 
            for (int iRowIndex = 0; iRowIndex < rows.Length; iRowIndex++)
            {
                schedLine = (MaterialDataSet.ScheduleLineRow)rows[iRowIndex];
                // Lines on locked pages keep their page break flags, and so do locked lines on
                // unlocked pages.
                if (IsScheduleSheetLocked(dwgSheetId, schedLine.PageNo))
                {
                    // no need of fagging this line as page break
                    continue;
                }

                if (!schedLine.IsLockedLine)
                {
                    // Reset page break flag
                    byte lineType = schedLine.LineType;
                    if ((lineType & 4) == 4)
                    {
                        // 0xFB is every bit except value 4, so only the page break flag is
                        // cleared. For example 7 becomes 3.
                        schedLine.LineType = (byte)(lineType & 0xFB);
                    }
                }
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Function to unflag a given line as page break (LineType).
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="dwgSheetId">drawing sheet id</param>
        /// <param name="iLineNo">line no</param>
        public void UnflagScheduleLineAsPageBreak(int dwgSheetId, int iLineNo)
        {
            //1. Get schedule Line reference
            MaterialDataSet.ScheduleLineDataTable scheduleLineTable = MmDataSet.ScheduleLine;
            string strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'",
                        dwgSheetId, iLineNo);
            DataRow[] rows = scheduleLineTable.Select(strSelect);

            if (rows == null)
            {
                return;
            }
            else if (rows.Length == 0)
            {
                return;
            }
            MaterialDataSet.ScheduleLineRow schedLine;

            // The line no should be valid 
            schedLine = (MaterialDataSet.ScheduleLineRow)rows[0];
            if (schedLine != null)
            {
                // Reset page break flag

                schedLine.LineType = (byte)(schedLine.LineType & 0xFB);
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Function to check a given line is flagged as page break (LineType)
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="dwgSheetId">drawing sheet id</param>
        /// <param name="iLineNo">line no</param> 
        public bool IsLineFlaggedAsPageBreak(int dwgSheetId, int iLineNo)
        {
            //1. Get schedule Line reference
            MaterialDataSet.ScheduleLineDataTable scheduleLineTable = MmDataSet.ScheduleLine;
            string strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'",
                        dwgSheetId, iLineNo);
            DataRow[] rows = scheduleLineTable.Select(strSelect);

            if (rows == null)
            {
                return false;
            }
            else if (rows.Length == 0)
            {
                return false;
            }
            MaterialDataSet.ScheduleLineRow schedLine;

            // The line no should be valid 
            schedLine = (MaterialDataSet.ScheduleLineRow)rows[0];
            if (schedLine != null)
            {
                // Check page break flag
                if ((schedLine.LineType & 4) == 4)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Recalculates the pages grouping based on the number of lines per page and indicates whether any line should have been idnetified as a start of a new page(page break logic)
        /// </summary>
        /// <param name="dwgSheetId">Drawing sheet id</param>
        public void RecalculateSchedulePagesBasedOnScheduleLength(int dwgSheetId)
        {
            // A value of zero in ConfigLinesPerPage means pages have variable length. Fixed-length
            // pages are ordered without deleting any sheets.
            if (ConfigLinesPerPage == 0)
            {
                // variable length pages
                // Remove the pages which have been added by the user
                // delete all, but lock the last page until a broken line flag for schedule page break is applied
                bool bLockedFound = false;
                string strSelect = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'",
                    dwgSheetId);
                DataRow[] rows = MmDataSet.ScheduleSheet.Select(strSelect);
                if ((rows != null) && (rows.Length > 0))
                {
                    foreach (MaterialDataSet.ScheduleSheetRow scheduleRow in rows)
                    {
                        // Sheet "1" is always kept. Other sheets are deleted in row order until
                        // the first locked one; from then on bLockedFound stays true, and that
                        // sheet and every later one are kept.
                        if (!scheduleRow.SheetNo.Equals("1"))
                        {
                            if ((!scheduleRow.IsLocked) && (!bLockedFound))
                            {
                                scheduleRow.Delete();
                            }
                            else
                            {
                                bLockedFound = true;
                            }
                        }
                    }
                }

                // Lines are re-ordered only after the surplus sheets are marked deleted, so they
                // are distributed over the sheets that remain.
                OrderScheduleLinesForVariableLength(dwgSheetId);
            }
            else
            {
                OrderScheduleLines(dwgSheetId);
            }

            // The sheet table is written back here. Any line changes made while ordering are not
            // saved by this method.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleSheetTable();
            }
        }

        /// <summary>
        /// Checks whether any schedule page has been locked for modification
        /// </summary>
        /// <returns>True if yes else False</returns>
        /// 
        /// This function is used by ReBarApp
        public bool IsAnyScheduleLocked()
        {
            MaterialDataSet.ScheduleSheetDataTable schedSheetTable = MmDataSet.ScheduleSheet;
            if (schedSheetTable == null)
            {
                return false;
            }

            DataRow[] rows = schedSheetTable.Select();
            if (rows == null)
            {
                return false;
            }

            if (rows.Length == 0)
            {
                return false;
            }

            for (int iRowIndex = 0; iRowIndex < rows.Length; iRowIndex++)
            {
                MaterialDataSet.ScheduleSheetRow schedSheet = (MaterialDataSet.ScheduleSheetRow)rows[iRowIndex];
                // The first locked sheet found returns true. An empty table gives false.
                if (schedSheet.IsLocked == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the given bit (1 to 8) of the LineType of a schedule line
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="bitIndex">bit index</param>
        public void SetLineTypeBit(int drawingSheetId, int lineNo, int bitIndex)
        {
            MaterialDataSet.ScheduleLineRow schedLine =
                MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);
            if (schedLine == null)
            {
                return;
            }

            // Bit indexes are 1-based, so index 1 is value 1 and index 3 is value 4. Indexes
            // outside 1 to 8 leave LineType unchanged, but the table is still written back.
            if ((bitIndex >= 1) && (bitIndex <= 8))
            {
                byte bitValue = (byte)Math.Pow(2, (bitIndex - 1));
                schedLine.LineType = (byte)(schedLine.LineType | bitValue);
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Resets the given bit (1 to 8) of the LineType of a schedule line
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="bitIndex">bit index</param>
        public void ResetLineTypeBit(int drawingSheetId, int lineNo, int bitIndex)
        {
            MaterialDataSet.ScheduleLineRow schedLine =
                MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);
            if (schedLine == null)
            {
                return;
            }

            if ((bitIndex >= 1) && (bitIndex <= 8))
            {
                byte bitValue = (byte)Math.Pow(2, (bitIndex - 1));
                // The complement of the bit is cast back to byte, so only the chosen bit is
                // cleared. For example index 2 on 7 gives 5.
                schedLine.LineType = (byte)(schedLine.LineType & ~bitValue);
            }

            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateScheduleLineTable();
            }
        }

        /// <summary>
        /// Checks whether the given bit (1 to 8) of the LineType of a schedule line is set
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="bitIndex">bit index</param>
        public bool IsLineTypeBitSet(int drawingSheetId, int lineNo, int bitIndex)
        {
            MaterialDataSet.ScheduleLineRow schedLine =
                MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(drawingSheetId, Constants.StrJobNumber, lineNo);
            if (schedLine == null)
            {
                return false;
            }

            // An index out of range reports false, the same as a missing line, so the caller
            // cannot tell the two cases apart.
            if ((bitIndex >= 1) && (bitIndex <= 8))
            {
                int bitValue = (int)Math.Pow(2, (bitIndex - 1));
                if ((schedLine.LineType & bitValue) > 0)
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Checks whether a given schedule line is a diagram line
        /// </summary>
        /// <param name="DrawingSheetId">drawing sheet id</param>
        /// <param name="schLineNo">schedule line no</param>
        /// <param name="isDgmLine">True if the line is a diagram line</param>
        public void IsDiagramLine(int DrawingSheetId, int schLineNo, ref bool isDgmLine)
        {
            try
            {
                MaterialDataSet.ScheduleLineRow schedLine =
                    MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(DrawingSheetId, DoubleQuotes(JobFilter), schLineNo);
                if (schedLine != null)
                {
                    isDgmLine = schedLine.IsDiagramLine;
                }
                else
                {
                    isDgmLine = false;
                }
            }
            catch
            {
                // Line could not be looked up
            }
        }

        /// <summary>
        /// Check whether a given line is a 'combined bar'.
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="lineType">Line Type</param>
        public bool IsCombinedBar(int drawingSheetId, int lineNo, int lineType)
        {
            // A positive line number reads the stored row. Zero or a negative number tests the
            // lineType argument instead, where bit 2 (value 2) marks a combined bar.
            if (lineNo > 0)
            {
                return IsLineTypeBitSet(drawingSheetId, lineNo, 2);
            }
            else
            {
                int intValue = (int)Math.Pow(2, (2 - 1));
                if ((lineType & intValue) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///  Function to check a given line is a 'normal bar' (LineType).
        ///  This method is used by IssueRevision Class 
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="lineType">Line Type</param>
        public bool IsNormalBar(int drawingSheetId, int lineNo, int lineType)
        {
            // A positive line number reads the stored row. Otherwise the lineType argument is
            // tested, where bit 1 (value 1) marks a normal bar.
            if (lineNo > 0)
            {
                return IsLineTypeBitSet(drawingSheetId, lineNo, 1);
            }
            else
            {
                int intValue = (int)Math.Pow(2, (1 - 1));
                if ((lineType & intValue) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check whether a given line is a 'Page break line'.
        /// This method is used by IssueRevision Class 
        /// </summary>
        /// <param name="drawingSheetId">drawing sheet id</param>
        /// <param name="lineNo">line no</param>
        /// <param name="lineType">Line Type</param>
        public bool IsPageBreakLine(int drawingSheetId, int lineNo, int lineType)
        {
            // Bit 3 (value 4) is the same page break bit that FlagScheduleLineAsPageBreak sets.
            if (lineNo > 0)
            {
                return IsLineTypeBitSet(drawingSheetId, lineNo, 3);
            }
            else
            {
                int intValue = 4;
                if ((lineType & intValue) > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks whether a given line in the drawingsheet is a "blank line" 
        /// A blank line is a line with no bars, are not diagrams, not bendlines, and no notes.
        /// This method is used by IssueRevision Class 
        /// </summary>
        /// <param name="drawingSheetId">DrawingSheetId to which the given line number is associated with</param>
        /// <param name="orderedLineNo">OrderedLineNumber of the line to be checked</param>
        /// <returns></returns>
        public bool IsBlankLine(int drawingSheetId, int orderedLineNo)
        {
            bool bIsBlankLine = false;
            MaterialDataSet.ScheduleLineRow schLineRowIter = null;

            string strSchLineFilter =
            string.Format(CultureInfo.InvariantCulture, 
                "JobNumber='{0}' AND DrawingSheetId='{1}' AND OrderedLineNo='{2}'",
                Constants.StrJobNumber, drawingSheetId, orderedLineNo);
            DataRow[] schLineRows = MmDataSet.ScheduleLine.Select(strSchLineFilter);
            // The line must match exactly one row. Zero matches or duplicates give false.
            if ((schLineRows != null) && (schLineRows.Length == 1))
            {
                schLineRowIter = (MaterialDataSet.ScheduleLineRow)schLineRows[0];
                //Mark the line as a blank line, if it is locked, so  we need not search the line to delete
                if (IsScheduleSheetLocked(drawingSheetId, schLineRowIter.PageNo))
                {
                    bIsBlankLine = true;
                }
                //A blank line is a line with no bars, are not diagrams, not bendlines, and no notes.
                if ((schLineRowIter.LineType == 0) &&
                    (schLineRowIter.IsDiagramLine != true) &&
                    (!ExtendedBarmarkUtility.IsExtendedBarmarkLine(schLineRowIter)))
                {
                    if ((schLineRowIter.IsNotesNull())
                        || (string.IsNullOrEmpty(schLineRowIter.Notes)))
                    {
                        bIsBlankLine = true;
                    }
                }
            }

            return bIsBlankLine;
        }

        /// <summary>
        /// Convert WBS Id into its corresponding field name
        /// This method is used by IssueRevision Class 
        /// </summary>
        /// <param name="segregatedcolumn"></param>
        /// <returns></returns>
        public static string CheckSegregatedColumnNameForCustomSort(string segregatedcolumn)
        {
            string segColName = null;
            segColName = segregatedcolumn;
            // Only the two sort ids are mapped to display columns. Any other name, including null,
            // is returned unchanged.
            switch (segregatedcolumn)
            {
                case "MemberSortId":
                    segColName = "MemberTitle";
                    break;
                case "ReleaseSortId":
                    segColName = "ReleaseNumber";
                    break;
            }
            return segColName;
        }

        #endregion

        #region public API(s)

        /// <summary>
        /// Gets SODConfig
        /// </summary>
        /// <param name="sodConfig">SOD Config</param>
        /// This function is used by MmPlaceSOD
        public void GetSODConfig(ref MmSODConfig sodConfig)
        {
            string strPath = null;
            string strAttrib = "UserVal";

            // Get SOD config
            strPath = MmConfigManager.GetXmlTokenPath("SOD/Filter");
            sodConfig.Filter = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/TableType");
            sodConfig.TableType = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
            // int.Parse and bool.Parse throw on empty or malformed configuration values, which
            // aborts the whole read part-way. Fields read before the failure stay set.
            sodConfig.FixedHeight = int.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib), 
                CultureInfo.InvariantCulture);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/InclStraightBar");
            sodConfig.InclStraightBar = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/InclBlankLine");
            sodConfig.InclBlankLine = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/InclCouplStrBar");
            sodConfig.InclCouplStrBar = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/InclLinTapRangeBar");
            sodConfig.InclLinTapRangeBar = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/UseRounding");
            sodConfig.UseRounding = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/DispRunOutDim");
            sodConfig.DispRunOutDim = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/DispLegDim");
            sodConfig.DispLegDim = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange");
            sodConfig.ShowTaperedBarsStatus = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange/AbbreviationText");
            sodConfig.TaperBarText = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange/TextLocation");
            // The location text is upper-cased so the match ignores case. Unknown text gives None.
            string sTextLocation = MmConfigManager.GetAttribConfigValue(strPath, strAttrib).ToUpper(CultureInfo.InvariantCulture);
            switch (sTextLocation)
            {
                case "ABOVE FIRST TAPERED RANGE BAR":
                    sodConfig.TaperBarTextLocation = ETaperBarTextLocation.TaperBarTextLocation_AboveFirstTaperBar;
                    break;
                case "BETWEEN FIRST AND LAST TAPERED RANGE BAR":
                    sodConfig.TaperBarTextLocation = ETaperBarTextLocation.TaperBarTextLocation_BetweenFirstAndLastTaperBar;
                    break;
                case "AFTER LAST TAPERED RANGE BAR":
                    sodConfig.TaperBarTextLocation = ETaperBarTextLocation.TaperBarTextLocation_AfterLastTaperBar;
                    break;
                default:
                    sodConfig.TaperBarTextLocation = ETaperBarTextLocation.TaperBarTextLocation_None;
                    break;
            }

            strPath = MmConfigManager.GetXmlTokenPath("AcadTables/TblTemplateFile");
            sodConfig.TblTemplateFile = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("RevisionTable/TemplateName");
            sodConfig.RevTableTemplate = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("WeightTable/TemplateName");
            sodConfig.WeightTableTemplate = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/TemplateName");
            sodConfig.SODTemplate = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            // Shape Table Configuration details
            strPath = MmConfigManager.GetXmlTokenPath("SOD/ShapeTableType");
            sodConfig.ShapeTableType = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            strPath = MmConfigManager.GetXmlTokenPath("SOD/PlaceShapeDiagramTable");
            sodConfig.PlaceShpDgmTable
                = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            strPath = MmConfigManager.GetXmlTokenPath("SOD/PlaceWeightSummaryTable");
            sodConfig.PlaceWgtSumTable
                = bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));

            // StruckOut Field format
            strPath = MmConfigManager.GetXmlTokenPath("SOD/StruckOutFormat");
            sodConfig.StruckOutFormat =
                    MmConfigManager.GetAttribConfigValue(strPath, strAttrib);

            //Text List Table
            strPath = MmConfigManager.GetXmlTokenPath("TextList/TemplateName");
            sodConfig.TextListTemplate =
                    MmConfigManager.GetAttribConfigValue(strPath, strAttrib);


            strPath = MmConfigManager.GetXmlTokenPath("Always");
            // If "Always" is true, the placement-specific option is never read.
            if (bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib)))
            {
                sodConfig.CombineBarsWhilePlacingSOD = true;
            }
            else
            {
                strPath = MmConfigManager.GetXmlTokenPath("AtSpecificInstance/PlacingSOD");
                sodConfig.CombineBarsWhilePlacingSOD =
                    bool.Parse(MmConfigManager.GetAttribConfigValue(strPath, strAttrib));
            }

            // Show Issue Mark for Preliminary release to false for SOD
            sodConfig.ShowFirstIssuedRevisionMark = MmConfigManager.ShowFirstIssuedRevisionMark;

            // Get SOD Scale Factor
            strPath = MmConfigManager.GetXmlTokenPath("SOD/SODScaleFactor");
            string strScaleFactor = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // This conversion uses the invariant culture, like the integer parse above, so the
            // decimal separator does not depend on the machine.
            sodConfig.SODScaleFactor = Convert.ToDouble(strScaleFactor, CultureInfo.InvariantCulture);

            // strScaleFactor is reused here to hold the weight summary sort option. Only the exact
            // text "true" enables sorting by UI order.
            if (sodConfig.Filter.Equals("Member"))
            {
                // Get Sequence placing option value for Weigh Summary as per Member
                strPath = MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryMemberByUI");
                strScaleFactor = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            }
            else if (sodConfig.Filter.Equals("Release"))
            {
                // Get Sequence placing option value for Weigh Summary as per Release
                strPath = MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryReleaseByUI");
                strScaleFactor = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            }
            else
            {
                strScaleFactor = null;
            }

            sodConfig.PlaceWgtTableByUiSort = !string.IsNullOrWhiteSpace(strScaleFactor) && strScaleFactor.Equals("true");
        }

        /// <summary>
        /// It returns the user selected mode for rendering the 'History' column in the schedule.
        /// This method is used by IssueRevision Class 
        /// </summary>
        public RevisionHistoryConfig GetRevisionHistoryConfig()
        {
            RevisionHistoryConfig revHisConfig = RevisionHistoryConfig.None;
            string strValue = GetConfigData("IssueRevision/RevHistoryDisp");
            // A missing value or an unknown label gives None.
            if (strValue != null)
            {
                if (strValue.Equals("Show current"))
                {
                    revHisConfig = RevisionHistoryConfig.ShowCurrent;
                }
                else if (strValue.Equals("Show all"))
                {
                    revHisConfig = RevisionHistoryConfig.ShowAll;
                }
            }

            return revHisConfig;
        }


        /// <summary>
        ///  It returns the user selected mode for rendering the Revision Mark Pages in the schedule.
        /// </summary>
        /// <returns>RevisionMarkPagesConfig</returns>
        public RevisionMarkPagesConfig GetRevisionMarkPagesConfig()
        {
            RevisionMarkPagesConfig RMPConfig = RevisionMarkPagesConfig.None;
            // A missing value or an unknown label gives None.
            string strValue = GetConfigData("IssueRevision/RevMarkPagesDisp");
            if (strValue != null)
            {
                if (strValue.Equals("Show all"))
                {
                    RMPConfig = RevisionMarkPagesConfig.ShowAll;
                }
                else if (strValue.Equals("Show issued"))
                {
                    RMPConfig = RevisionMarkPagesConfig.ShowIssued;
                }
            }

            return RMPConfig;
        }


        /// <summary>
        /// Get the 'Schedule page header Rev Option' from the config
        /// This method is used by IssueRevision Class
        /// </summary>
        /// <param name="revMarkConfig">RevMarkConfig</param>
        public void GetHeaderRevMarkConfig(ref string revMarkConfig)
        {
            string strPath = null;
            string strAttrib = "UserVal";

            strPath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
            revMarkConfig = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
        }
        
        /// <summary>
        /// Get the Precision value from the config
        /// </summary>
        /// <param name="totalWgtPrecision">Total Weight Precision</param>
        public void GetWeightPrecision(ref int totalWgtPrecision)
        {
            string strPath = null;
            string strAttrib = "UserVal";

            // Get Precision value from Config
            strPath = MmConfigManager.GetXmlTokenPath("Weight/TotalWeight/Precision");
            string strPrecision = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // An empty value leaves the caller's precision unchanged. Non-numeric text throws.
            if (!string.IsNullOrEmpty(strPrecision))
            {
                totalWgtPrecision =
                    int.Parse(strPrecision, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Invokes the Config API to get the Release configuration status
        /// </summary>
        /// <param name="ReleaseStatus">Flag to indicate whether 'Releases' feaure is enabled or disabled</param>
        /// This function is used by ReBarApp
        public void GetEnableReleasesFeatureConfigFlag(ref bool ReleaseStatus)
        {
            // Releases count as enabled unless a valid boolean says otherwise. A single space, an
            // empty value or an invalid value keep true.
            ReleaseStatus = true;
            string strPath = null;
            string strAttrib = "UserVal";
            strPath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/EnableReleasesFeature");
            string userVal = MmConfigManager.GetAttribConfigValue(strPath, strAttrib);
            // Valid Value
            if ((userVal != " ") && !string.IsNullOrEmpty(userVal))
            {
                try
                {
                    ReleaseStatus = Convert.ToBoolean(userVal, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // User entered invalid value
                }
            }
        }

        #endregion


        /// <summary>
        /// Clears the SOD filter
        /// This method is used by SODInterface Class
        /// </summary>
        public void ClearSODFilter()
        {
            // The first call creates the filter on MmDataSet. Later calls clear the existing one
            // and its view strings instead.
            if (MmSODFilter == null)
            {
                MmSODFilter = new DataSetFilter(MmDataSet);
            }
            else
            {
                MmSODFilter.ClearAll();
                MmSODFilter.RemoveAllStrings("SchedulePageView");
            }
        }

        /// <summary>
        /// Adds a SOD filter
        /// This method is used by SODInterface Class
        /// </summary>
        /// <param name="filterBy"></param>
        /// <param name="filterValue"></param>
        public void AddSODFilter(string filterBy, string filterValue)
        {
            // The value is passed through DoubleQuotes before being added. MmSODFilter must
            // already exist, as created by ClearSODFilter.
            MmSODFilter.AddSODFilter("SchedulePageView", filterBy, DoubleQuotes(filterValue));
        }

        /// <summary>
        /// Creates the SOD filter.
        /// This method is used by SODInterface Class
        /// </summary>
        public void CreateSODFilter()
        {
            string memberFilter = null;
            // The SODFilter extended property is read before this method applies its own filter,
            // so the member or release prefix checked later is the one set by the caller.
            if (MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].ExtendedProperties.ContainsKey("SODFilter"))
            {
                memberFilter = MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].ExtendedProperties["SODFilter"].ToString();
            }
            
            // The local copy is refilled from configuration by GetSODConfig, so the filter is
            // always built from current settings rather than from the cached SODConfig values.
            MmSODConfig localSODConfig = SODConfig;
            
            string whereClause = null;
            GetSODConfig(ref localSODConfig);

            // When straight bars are excluded for placement, coupled straight bars are still
            // forced in. This overrides whatever the configuration says for both flags.
            if(Incl_StraightBarsForSOD == false)
            {
                localSODConfig.InclStraightBar = false;
                localSODConfig.InclCouplStrBar = true;
            }

            string strParameterCondition = null;
            string strCategoryCondition = null;

            // Build the 'WHERE' Clause for Schedule Page View
            whereClause = string.Format(CultureInfo.InvariantCulture,
                    "(ShapeCategory ='{0}' OR ShapeCategory ='{1}' " +
                    "OR ShapeCategory ='{2}' OR ShapeCategory ='{3}' " +
                    "OR ShapeCategory ='{4}')",
                    "Bent", "Light", "Link",
                    "Heavy", "Spiral");

            if (localSODConfig.InclLinTapRangeBar)
            {
                strParameterCondition = string.Format(CultureInfo.InvariantCulture,
                                    "TypeOfRange='{0}' OR TypeOfRange='{1}' OR TypeOfRange='{2}'",
                                    "3", "12", "13");
            }

            if (localSODConfig.InclCouplStrBar)
            {
                // This joins the coupler test to the range test with OR and wraps both in one pair
                // of parentheses. That way the later AND with ShapeCategory applies to the whole
                // group.
                if (strParameterCondition != null)
                {
                    strParameterCondition = string.Format(CultureInfo.InvariantCulture,
                                        "({0} OR CouplerPart1Id > 0 OR CouplerPart2Id > 0)",
                                        strParameterCondition);
                }
                else
                {
                    strParameterCondition = string.Format(CultureInfo.InvariantCulture,
                                        "(CouplerPart1Id > 0 OR CouplerPart2Id > 0)");
                }
            }

            // If Straight couple bars' and 'bars that have different top diameter at each end'
            // are to be within the same category, then include the condition
            // that a straight bar should also be linked to couplers/Taper End Diameter format.
            if (strParameterCondition != null)
            {
                strCategoryCondition = "ShapeCategory='Straight'";
                strCategoryCondition = string.Format(CultureInfo.InvariantCulture,
                                        "({0} AND {1})", strCategoryCondition, strParameterCondition);
            }

            // The three include flags together mean every straight bar qualifies, so the
            // shape-category clause is dropped and no filter string is added for the view.
            if (localSODConfig.InclLinTapRangeBar &&
                localSODConfig.InclCouplStrBar && localSODConfig.InclStraightBar)
            {
                // Retain the whole category
                whereClause = null;
            }
            else if ((strCategoryCondition != null) && localSODConfig.InclStraightBar)
            {
                // Need to retain category and other straight bars
                string strOtherStraightBars = string.Format(CultureInfo.InvariantCulture,
                                        "(ShapeCategory='Straight' AND CouplerPart1Id = 0 " +
                                        "AND CouplerPart2Id = 0 AND TypeOfRange <> '{0}' " +
                                        "AND TypeOfRange <> '{1}' AND TypeOfRange <> '{2}')",
                                        "3", "12", "13");

                whereClause = string.Format(CultureInfo.InvariantCulture,
                                    "({0} OR {1} OR {2})", whereClause, strCategoryCondition,
                                    strOtherStraightBars);

            }
            else if ((strCategoryCondition == null) && localSODConfig.InclStraightBar)
            {
                // All the straight bars have to be retained
                string strOtherStraightBars = string.Format(CultureInfo.InvariantCulture,
                                        "(ShapeCategory='Straight' AND CouplerPart1Id = 0 " +
                                        "AND CouplerPart2Id = 0 AND TypeOfRange <> '{0}' " +
                                        "AND TypeOfRange <> '{1}' AND TypeOfRange <> '{2}')",
                                        "3", "12", "13");

                whereClause = string.Format(CultureInfo.InvariantCulture,
                                    "({0} OR {1})", whereClause, strOtherStraightBars);
            }
            else if (strCategoryCondition != null)
            {
                // Need to retain category only
                whereClause = string.Format(CultureInfo.InvariantCulture,
                                    "({0} OR {1})", whereClause, strCategoryCondition);
            }

            if (whereClause != null)
            {
                MmSODFilter.AddFilterString("SchedulePageView", whereClause);
            }
            MmSODFilter.AddSortString("SchedulePageView", "OrderedLineNo");
            MmSODFilter.ApplyFilterToTable("SchedulePageView");

            if (memberFilter!=null)
            {
                // For member or release filters, struck lines are removed on a second pass over
                // the already filtered set. The result is sorted by sheet and then line, so lines
                // from several drawing sheets stay grouped.
                if (memberFilter.StartsWith("MemberTitle") || memberFilter.StartsWith("ReleaseNumber"))
                {
                    string cond = "IsStriked='0'";
                    DataSetFilter memberDsFilter = new DataSetFilter(MmSODFilter.FilteredDataSet);
                    memberDsFilter.AddFilterString("SchedulePageView", cond);
                    memberDsFilter.AddSortString("SchedulePageView", "DrawingSheetId,OrderedLineNo");
                    memberDsFilter.ApplyFilterToTable("SchedulePageView");

                    // The second-pass result replaces the filtered data set that the combining
                    // step below reads.
                    MmSODFilter.FilteredDataSet = memberDsFilter.FilteredDataSet;
                }
            }


            // Combining needs the SOD filter text to pick its grouping option, so it is skipped
            // when no SODFilter property was set on the view.
            if (memberFilter != null && CombineBarMarksWithDifferentAssignment()==true)
            {
                EGroupBarListForCombine groupingOption = GetGroupingOptionForCombiningBMWithDiffAssignment(memberFilter);

                var matDataSet = (MaterialDataSet)MmSODFilter.FilteredDataSet;
                //Combine same shape bars across pages
                CombineBarsBasedOnBarmark(matDataSet.SchedulePageView, groupingOption);
            }
        }

        /// <summary>
        /// Get the group by column value for the given row based on the grouping option for combining barmarks
        /// </summary>
        /// <param name="grpColumn">Column to be grouped() DrawingSheet,Member,Release,BidItem,BidStructure BillingCode</param>
        /// <param name="schedPageViewRow">Schedule PageViewRow</param>
        /// <returns></returns>
        private static int GetGroupColumn(EGroupBarListForCombine grpColumn, MaterialDataSet.SchedulePageViewRow schedPageViewRow)
        {
            // An option not listed below groups every row under 0.
            int result = 0;
            switch (grpColumn)
            {
                case EGroupBarListForCombine.DrawingSheet:
                    result = schedPageViewRow.DrawingSheetId;
                    break;
                case EGroupBarListForCombine.Member:
                    result = schedPageViewRow.MemberId;
                    break;
                case EGroupBarListForCombine.Release:
                    result = schedPageViewRow.ReleaseId;
                    break;
                case EGroupBarListForCombine.BidItem:
                    result = schedPageViewRow.BidItemId;
                    break;
                case EGroupBarListForCombine.BidStructure:
                    result = schedPageViewRow.BidStructureId;
                    break;
                case EGroupBarListForCombine.BillingCode:
                    result = schedPageViewRow.BillingCodeId;
                    break;
            }
            return result;
        }
    }
}
