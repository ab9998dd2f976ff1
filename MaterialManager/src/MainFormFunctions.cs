/*
 * Builds the main form's schedule views: it applies segregation (blank lines or page breaks) after
 * a drawing sheet's format option changes, sets display text for dimension cells, saves and
 * restores grid and navigation-tree layouts, and sets which columns each country sees. A format
 * change flows from the sheet's format option to its first sort column and segregate-with setting,
 * then into insertion, page-line adjustment and a schedule refresh. Layout files all live in
 * MmDataManager.ClientWorkingDirectory, which is created when a file name is first asked for. Save
 * methods replace an existing file only when canOverwrite is true. Nearly every method rewraps any
 * exception as an MmException that carries only the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MaterialManager.DataManager;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Environment = System.Environment;

namespace MaterialManager
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Schedule Views Setup / Formatted Schedule Specific Methods

        /// <summary>
        /// Reads the format option for the sheet name from GetDrawingSheet, while dwgSheetId is
        /// used only for the page-break line and maximum line number lookups. Both should refer to
        /// the same sheet. The sort-column and segregate-with settings then choose one of several
        /// insertion and adjustment paths.
        /// </summary>
        public void UpdateScheduleForFormatOptionChanges(bool refresh, int dwgSheetId)
        {
            string dwgSheet = GetDrawingSheet();
            string formatOption = string.Empty;

            // formatOption is filled by reference and stays empty when no format option is
            // returned. The two lookups below then receive that empty value.
            MmDataManager.GetScheduleFormatOption(dwgSheet, ref formatOption);

            bool bSortColumn = false;
            string sortOn = string.Empty;

            // The sort column is stored in the segregateColumn field, so it outlives this call and
            // stays set even if a later format option has no sort column.
            if (MmDataManager.GetFormatFirstSortColumn(formatOption, ref sortOn))
            {
                segregateColumn = sortOn; bSortColumn = true;
            }

            bool bSegregateWith = false;
            string segactionValue = string.Empty;
            string segwithValue = string.Empty;
            // Three values come back by reference: whether segregation is on, the action name, and
            // a segregate-with value that nothing below reads.
            MaterialDataManager.GetFormatSegregateWith(formatOption, ref bSegregateWith, ref segactionValue, ref segwithValue);
            bool isPageBreakInserted = false;
            // Segregation applies only to a sorted schedule. Without a first sort column the
            // segregate-with setting is ignored and only the maximum line number and the schedule
            // are recomputed.
            if (bSortColumn == true)
            {
                if (bSegregateWith == true)
                {
                    // fixedScheduleLength decides how a page break is inserted. Only the
                    // fixed-length page-break path sets isPageBreakInserted. The variable-length
                    // page-break path and both blank-line paths end in AdjustSchedule(true)
                    // instead.
                    if (fixedScheduleLength == true)
                    {
                        // The action is matched case-sensitively against "Blankline" and
                        // "Pagebreak". Any other value inserts nothing and still falls through to
                        // AdjustSchedule(true).
                        if (segactionValue == "Blankline")
                        {
                            InsertSegregationBlankLine(dwgSheet, sortOn, "ASC");
                        }
                        else if (segactionValue == "Pagebreak")
                        {
                            // Setting the flag before the insert sends this case into the
                            // page-line merging below rather than the plain AdjustSchedule path.
                            isPageBreakInserted = true;
                            InsertPageBreak(dwgSheet, sortOn, "ASC");
                        }
                    }
                    else
                    {
                        if (segactionValue == "Blankline")
                        {
                            InsertSegregationBlankLine(dwgSheet, sortOn, "ASC");
                        }
                        else if (segactionValue == "Pagebreak")
                        {
                            InsertPageBreakForVariableLength(dwgSheet, sortOn, "ASC");
                        }
                    }
                    // After fixed-length page breaks, the segregation lines and the sheet's
                    // explicit page-break lines are merged, and the diagram lines are fitted to
                    // pages before the sheets and the view are refreshed.
                    if (isPageBreakInserted)
                    {
                        //explicit page break inserted. So get the line nos for explicit page breaks and adjust the schedule diag line
                        int[] explicitPageBreakLines = null;

                        // explicitPageBreakLines stays null when no explicit break lines come
                        // back. Both null checks below rely on that.
                        MmDataManager.GetAllExplicitPageBreakLineNos(dwgSheetId, ref explicitPageBreakLines);

                        // Despite their names, countOfExplicitLines holds the number of entries in
                        // linesNosForSegregation, and countOfSegLines holds the number of explicit
                        // page-break lines.
                        int countOfSegLines = 0;
                        int countOfExplicitLines = linesNosForSegregation.Count;

                        if (explicitPageBreakLines != null)
                        {
                            countOfSegLines = explicitPageBreakLines.Count();
                        }

                        // The array holds the segregation lines first and the explicit break lines
                        // after them, unsorted. For example, 3 segregation lines and 2 explicit
                        // lines give 5 slots: indexes 0 to 2 come from linesNosForSegregation and
                        // indexes 3 to 4 from explicitPageBreakLines.
                        int[] pageLines = new int[countOfExplicitLines + countOfSegLines];

                        // linesNosForSegregation is a form field that this method reads but does
                        // not fill.
                        linesNosForSegregation.CopyTo(pageLines);

                        if (explicitPageBreakLines != null)
                        {
                            explicitPageBreakLines.CopyTo(pageLines, countOfExplicitLines);
                        }

                        // Diagram lines are adjusted first so that the following sheet count check
                        // sees the final layout. The view refresh comes last.
                        MmDataManager.AdjustDiagramLinesToFitInPage(dwgSheetId, linesPerPage, pageLines);

                        MmDataManager.CheckAndAddOrRemoveScheduleSheets(dwgSheetId, linesPerPage);
                        MmDataManager.RefreshScheduleView();
                    }
                    else
                    {
                        AdjustSchedule(true);
                    }

                }
                else
                {
                    // The maximum line number is computed for its side effect before the schedule
                    // is adjusted, because its result is not kept here.
                    MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
                    AdjustSchedule(true);
                }
            }
            else //sorted on ima description
            {
                MmDataManager.FindMaximumScheduleLineNo(dwgSheetId);
                AdjustSchedule(true);

            }
        }

        /// <summary>
        /// Sets DisplayText for one dimension cell and returns true only when the cell being drawn
        /// belongs to gridColumn. A caller can therefore try each dimension column in turn and stop
        /// at the first match. Zero values, and struck-out rows when the strike-out format is
        /// BlankLine, are drawn blank.
        /// </summary>
        private bool GetFormattedDisplayDimensionValue(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, DevExpress.XtraGrid.Columns.GridColumn gridColumn, double gridColValue, MaterialDataSet.SchedulePageViewRow schedViewRow, string segregatedColumn, bool displayFirstLine)
        {
            string dispText = string.Empty;
            bool found = false;
            if (e.Column == gridColumn)
            {

                // When displayFirstLine is set and this grid column maps to the segregated column,
                // the value is shown only on segregated lines, so repeated values within a group
                // are blanked.
                if (displayFirstLine && MapSegregatedColumnWithScheduleView(segregatedColumn, gridColumn.Name))
                {
                    // Decides per row whether this line is a segregated line, using the row's own
                    // sheet id and line number.
                    bool isBaseSheet = IsSegregatedLine(schedViewRow.DrawingSheetId, schedViewRow.LineNo);
                    if (isBaseSheet)
                    {
                        // A zero dimension, or a struck row while strikeOutFormat is BlankLine,
                        // shows an empty cell even on a segregated line.
                        if (gridColValue == 0 || (schedViewRow.IsStriked != 0 && strikeOutFormat == EStrikeOutFormat.BlankLine))
                        {
                            e.DisplayText = string.Empty;
                        }
                        else
                        {
                            // This branch shows the unit manager's text as it is and does not call
                            // FormatImperialDimension, unlike the branch below.
                            MmDataManager.MmUnitsManager.GetFormattedDimension(gridColValue, ref dispText);
                            e.DisplayText = dispText;
                        }
                    }
                    else
                    {
                        e.DisplayText = string.Empty;
                    }
                }
                else
                {
                    // Same blanking rule as the segregated branch: zero, or struck while the
                    // strike-out format is BlankLine.
                    if ((gridColValue == 0) || ((schedViewRow.IsStriked != 0) && strikeOutFormat == EStrikeOutFormat.BlankLine))
                    {
                        e.DisplayText = string.Empty;
                    }
                    else
                    {
                        MmDataManager.MmUnitsManager.GetFormattedDimension(gridColValue, ref dispText);
                        // Post-processes the formatted text through FormatImperialDimension, by
                        // reference, before showing it.
                        FormatImperialDimension(ref dispText);
                        e.DisplayText = dispText;
                    }
                }
                // Handled stays false so the grid still draws the cell itself, using the
                // DisplayText set above.
                e.Handled = false;
                found = true;
            }
            return found;
        }

        #endregion

        #region FreeForm Schedule Specific Methods

        /// <summary>
        /// The free-form counterpart has no zero or strike-out blanking and no imperial
        /// post-formatting, so a zero value is formatted and shown like any other. It returns true
        /// only for the matching column.
        /// </summary>
        private bool GetFreeFormDisplayDimensionValue(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, DevExpress.XtraGrid.Columns.GridColumn gridColumn, double gridColValue)
        {
            string dispText = string.Empty;

            if (e.Column == gridColumn)
            {
                MmDataManager.MmUnitsManager.GetFormattedDimension(gridColValue, ref dispText);
                e.DisplayText = dispText;
                e.Handled = false;
                return true;
            }
            return false;
        }

        #endregion

        #region Layout Persistence

        /// <summary>
        /// Creates the working directory as a side effect, so even asking for the file name can
        /// create a folder. Directory or path errors surface as MmException with only the message
        /// kept.
        /// </summary>
        private string GetFormattedScheduleSessionLayoutFilename()
        {
            try
            {
                // Every layout file in this region uses this same directory. The session and
                // default files differ only by the resource file name.
                string fullPathScheduleSessionLayoutDir = MmDataManager.ClientWorkingDirectory;

                if (!Directory.Exists(fullPathScheduleSessionLayoutDir))
                    Directory.CreateDirectory(fullPathScheduleSessionLayoutDir);

                return Path.Combine(fullPathScheduleSessionLayoutDir, MmResources.Formatted_Schedule_Session_Layout_Filename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }


        /// <summary>
        /// Determines the Formatted Schedule Default Layout Filename
        /// </summary>
        /// <returns></returns>
        private string GetFormattedScheduleDefaultLayoutFilename()
        {
            // Uses the same directory logic as the session file name. Only the resource file name
            // picked below differs.
            try
            {
                string fullPathScheduleDefaultLayoutDir = MmDataManager.ClientWorkingDirectory;

                if (!Directory.Exists(fullPathScheduleDefaultLayoutDir))
                    Directory.CreateDirectory(fullPathScheduleDefaultLayoutDir);

                return Path.Combine(fullPathScheduleDefaultLayoutDir, MmResources.Formatted_Schedule_Default_Layout_Filename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Returns false when no session file exists and leaves the grid's current layout
        /// unchanged. Any failure is wrapped a second time, because the helper already throws
        /// MmException.
        /// </summary>
        private bool RestoreFormattedScheduleSessionLayout()
        {
            try
            {
                string layoutFilename = GetFormattedScheduleSessionLayoutFilename();

                return RestoreFormattedScheduleLayout(layoutFilename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Same as the session restore but reads the default layout file. It returns false when
        /// that file is absent.
        /// </summary>
        private bool RestoreFormattedScheduleDefaultLayout()
        {
            try
            {
                string layoutFilename = GetFormattedScheduleDefaultLayoutFilename();

                return RestoreFormattedScheduleLayout(layoutFilename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// The file's existence is checked first, so a missing file yields false instead of an
        /// exception. Errors from RestoreLayoutFromXml itself, such as an unreadable file, are
        /// rethrown as MmException.
        /// </summary>
        private bool RestoreFormattedScheduleLayout(string layoutFilename)
        {
            try
            {
                if (File.Exists(layoutFilename))
                {
                    gridViewSchedulePage.RestoreLayoutFromXml(layoutFilename);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }


        /// <summary>
        /// With canOverwrite false, this writes only when no session file exists yet and returns
        /// false when it skips the write.
        /// </summary>
        private bool SaveFormattedScheduleSessionLayout(bool canOverwrite)
        {
            try
            {
                string layoutFilename = GetFormattedScheduleSessionLayoutFilename();
                return SaveFormattedScheduleLayout(canOverwrite, layoutFilename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Default-layout save. With canOverwrite false, an existing default file is kept, so the
        /// first layout written stays the default.
        /// </summary>
        private bool SaveFormattedScheduleDefaultLayout(bool canOverwrite)
        {
            try
            {
                string layoutFilename = GetFormattedScheduleDefaultLayoutFilename();
                return SaveFormattedScheduleLayout(canOverwrite, layoutFilename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Writes gridViewSchedulePage when the file is absent or canOverwrite is true. It returns
        /// whether a write happened.
        /// </summary>
        private bool SaveFormattedScheduleLayout(bool canOverwrite, string layoutFilename)
        {
            try
            {
                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    gridViewSchedulePage.SaveLayoutToXml(layoutFilename);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }


        /// <summary>
        /// Free-form session file name, built in the same working directory as the formatted layout
        /// files.
        /// </summary>
        private string GetFreeFormScheduleSessionLayoutFilename()
        {
            try
            {
                string fullPathScheduleSessionLayoutDir = MmDataManager.ClientWorkingDirectory;
                if (!Directory.Exists(fullPathScheduleSessionLayoutDir))
                    Directory.CreateDirectory(fullPathScheduleSessionLayoutDir);
                return Path.Combine(fullPathScheduleSessionLayoutDir, MmResources.FreeForm_Schedule_Session_Layout_Filename);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Stores the key's full registry name in FreeFormScheduleLayoutRegistryLocation whenever a
        /// key is obtained. The free-form grid layout is written there only when GetRegistryKey
        /// reports the key as newly created, so an existing stored default is not replaced.
        /// </summary>
        private void SaveFreeFormScheduleDefaultLayoutToRegistry()
        {
            try
            {
                bool isRegKeyCreated = false;
                Microsoft.Win32.RegistryKey mmFreeFormScheduleRegKey = MmDataManager.GetRegistryKey(false, MmResources.FreeForm_Schedule_Default_Layout_Registry_Keyname, true, out isRegKeyCreated);
                if (mmFreeFormScheduleRegKey != null)
                {
                    // The location field is set even when nothing is written, so later code using
                    // it points at the existing key.
                    FreeFormScheduleLayoutRegistryLocation = mmFreeFormScheduleRegKey.Name;

                    if (isRegKeyCreated)
                    {
                        barSetViewsAdvBandedGridView.SaveLayoutToRegistry(FreeFormScheduleLayoutRegistryLocation);
                    }
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Same overwrite rule as the formatted save, applied to barSetViewsAdvBandedGridView. It
        /// returns false when an existing file is kept.
        /// </summary>
        private bool SaveFreeFormScheduleSessionLayout(bool canOverwrite)
        {
            try
            {
                string layoutFilename = GetFreeFormScheduleSessionLayoutFilename();

                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    barSetViewsAdvBandedGridView.SaveLayoutToXml(layoutFilename);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Restores the free-form grid and then refreshes its column headers and footers. It
        /// returns false, doing neither, when no session file exists.
        /// </summary>
        private bool RestoreFreeFormScheduleSessionLayout()
        {
            try
            {
                string layoutFilename = GetFreeFormScheduleSessionLayoutFilename();
                if (File.Exists(layoutFilename))
                {
                    barSetViewsAdvBandedGridView.RestoreLayoutFromXml(layoutFilename);
                    // Runs only after a successful restore, so the headers and footers are rebuilt
                    // against the restored layout.
                    RefreshFreeFormColumnHeaderAndFooter();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// This saves gridViewSchedulePage, the formatted view, under the
        /// formatted-schedule key. As elsewhere, it writes only when the
        /// key is newly created.
        /// </summary>
        private void SaveFormattedScheduleDefaultLayoutToRegistry()
        {
            try
            {
                bool isRegKeyCreated = false;
                Microsoft.Win32.RegistryKey mmFormattedScheduleRegKey = MmDataManager.GetRegistryKey(false, MmResources.Formatted_Schedule_Default_Layout_Registry_Keyname, true, out isRegKeyCreated);
                if (mmFormattedScheduleRegKey != null)
                {
                    // The location is recorded even when the key already existed and no layout is
                    // written.
                    FormattedScheduleLayoutRegistryLocation = mmFormattedScheduleRegKey.Name;

                    if (isRegKeyCreated)
                    {
                        gridViewSchedulePage.SaveLayoutToRegistry(FormattedScheduleLayoutRegistryLocation);
                    }
                }
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        #endregion

        #region Dimension Column Widths and Column Arrangement

        /// <summary>
        /// Applies one minimum width to the dimension columns of both layouts, formatted first. An
        /// exception in the first call skips the free-form columns.
        /// </summary>
        private void SetMinimumWidthForDimensionColumns(int minWidth)
        {
            try
            {
                SetMinimumWidthForDimensionColumnsInFormattedLayout(minWidth);
                SetMinimumWidthForDimensionColumnsInFreeFormLayout(minWidth);
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Sets the minimum width on 15 free-form columns: dimensions A to K, O and R, plus gross
        /// and net length. A dimension column not listed here keeps its own minimum width.
        /// </summary>
        private void SetMinimumWidthForDimensionColumnsInFreeFormLayout(int minWidth)
        {
            try
            {
                colA1.MinWidth = minWidth;
                colB1.MinWidth = minWidth;
                colC1.MinWidth = minWidth;
                colD1.MinWidth = minWidth;
                colE1.MinWidth = minWidth;
                colF1.MinWidth = minWidth;
                colG1.MinWidth = minWidth;
                colH1.MinWidth = minWidth;
                colI1.MinWidth = minWidth;
                colJ1.MinWidth = minWidth;
                colK1.MinWidth = minWidth;
                colO1.MinWidth = minWidth;
                colR1.MinWidth = minWidth;
                gridColFreeFormGrossLength.MinWidth = minWidth;
                gridColFreeFormNetLength.MinWidth = minWidth;

            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }


        /// <summary>
        /// The formatted view's list mirrors the free-form list one for one: the same 15 dimension
        /// letters plus gross and net length.
        /// </summary>
        private void SetMinimumWidthForDimensionColumnsInFormattedLayout(int minWidth)
        {
            try
            {
                colDimA.MinWidth = minWidth;
                colDimB.MinWidth = minWidth;
                colDimC.MinWidth = minWidth;
                colDimD.MinWidth = minWidth;
                colDimE.MinWidth = minWidth;
                colDimF.MinWidth = minWidth;
                colDimG.MinWidth = minWidth;
                colDimH.MinWidth = minWidth;
                colDimI.MinWidth = minWidth;
                colDimJ.MinWidth = minWidth;
                colDimK.MinWidth = minWidth;
                colDimO.MinWidth = minWidth;
                colDimR.MinWidth = minWidth;
                gridColFormattedGrossLength.MinWidth = minWidth;
                gridColFormattedNetLength.MinWidth = minWidth;
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }


        /// <summary>
        /// Arrange the grid columns including formatted layout and free form schedule layout depending upon country
        /// and its most of the setting for the grid columns depending upon country. 
        /// setting for specific columns based on some condition should go into their respective methods like ArrangeAdvBandedFormattedViewColumns
        /// </summary>
        private void ArrangeGridColumns()
        {
            // Only the three listed countries change columns here. Any other value skips straight
            // to the extended bar dimension call after the switch. Within a case, later calls for
            // the same column override earlier ones.
            switch (MmDataManager.Country)
            {
                case ECountry.B_EU:
                case ECountry.D_UK:
                    {
                        colShapeCode1.Visible = true;
                        colShapeCode1.OptionsColumn.ShowInCustomizationForm = false;

                        colBendType1.Visible = false;
                        colBendType1.OptionsColumn.ShowInCustomizationForm = false;


                        // J, K and O start hidden but stay in the customization form, so a user
                        // can add them back.
                        colDimJ.Visible = false;
                        colDimJ.OptionsColumn.ShowInCustomizationForm = true;
                        colDimK.Visible = false;
                        colDimK.OptionsColumn.ShowInCustomizationForm = true;
                        colDimO.Visible = false;
                        colDimO.OptionsColumn.ShowInCustomizationForm = true;

                        colType.Visible = false;
                        colType.OptionsColumn.ShowInCustomizationForm = true;

                        colDisplayBarSize.Visible = false;
                        colDisplayBarSize.OptionsColumn.ShowInCustomizationForm = true;

                        colReleaseNumber.Visible = false;
                        colReleaseNumber.OptionsColumn.ShowInCustomizationForm = true;

                        colDimE.Caption = "E";
                        // colE is hidden and also removed from the customization form, because
                        // showInCustomization is false.
                        SetDisplayStatusOfColumnInGridView(colE, false, true);

                        SetDisplayStatusOfColumnInGridView(colR, true, false);
                        SetDisplayStatusOfColumnInGridView(colDimR, false, false);

                        colDimE1.Caption = "E";
                        colE1.Caption = "E";
                        // colR1 is hidden here, but the calls at 545 and 582 reset it. Its final
                        // state is visible and listed in the customization form.
                        colR1.Visible = false;
                        colDimR1.Visible = false;
                        colR1.OptionsColumn.ShowInCustomizationForm = false;
                        colDimR1.OptionsColumn.ShowInCustomizationForm = false;

                        SetDisplayStatusOfColumnInGridView(colR1, true, false);
                        SetDisplayStatusOfColumnInGridView(colDimR1, false, false);

                        SetDisplayStatusOfColumnInGridView(colReleaseNumber1, true, false);

                        // The R-leg handling runs only when the BS 8666:2020 option is enabled.
                        if (MmDataManager.IsBs86662020Enabled == true)
                        {
                            EnableDisableRLegInUk();
                        }

                        SetDisplayStatusOfColumnInGridView(colSubRelease1, true, false);
                        SetDisplayStatusOfColumnInGridView(colTotalLength, true, false);

                        SetDisplayStatusOfColumnInGridView(colF1, true, false);
                        SetDisplayStatusOfColumnInGridView(colG1, true, false);
                        SetDisplayStatusOfColumnInGridView(colH1, true, false);
                        SetDisplayStatusOfColumnInGridView(colI1, true, false);
                        SetDisplayStatusOfColumnInGridView(colJ1, true, false);
                        SetDisplayStatusOfColumnInGridView(colK1, true, false);
                        SetDisplayStatusOfColumnInGridView(colO1, true, false);
                        SetDisplayStatusOfColumnInGridView(colMemberDescription1, true, false);
                        SetDisplayStatusOfColumnInGridView(colReleaseDescription1, true, false);

                        SetDisplayStatusOfColumnInGridView(colF, false, false);
                        SetDisplayStatusOfColumnInGridView(colG, false, false);
                        SetDisplayStatusOfColumnInGridView(colH, false, false);
                        SetDisplayStatusOfColumnInGridView(colI, false, false);
                        // colDimF is first made available but hidden. The call at 579 then makes
                        // it visible by default, and that later call is the state that holds.
                        SetDisplayStatusOfColumnInGridView(colDimF, true, false);
                        SetDisplayStatusOfColumnInGridView(colDimG, true, false);
                        SetDisplayStatusOfColumnInGridView(colDimH, true, false);
                        SetDisplayStatusOfColumnInGridView(colDimI, true, false);
                        SetDisplayStatusOfColumnInGridView(colMemberDescription, true, false);
                        SetDisplayStatusOfColumnInGridView(colReleaseDescription, true, false);

                        SetDisplayStatusOfColumnInGridView(colDimF, true, true);
                        SetDisplayStatusOfColumnInGridView(colF1, true, true);
                        SetDisplayStatusOfColumnInGridView(colR, true, true);
                        SetDisplayStatusOfColumnInGridView(colR1, true, true);
                        SetDisplayStatusOfColumnInGridView(colTotWeight, true, true);
                        SetDisplayStatusOfColumnInGridView(colRevisionMark, true, true);
                        SetDisplayStatusOfColumnInGridView(colRevMark, true, true);

                        // These two calls already hide the columns. The direct assignments after
                        // them also hide the "1" counterparts without changing their
                        // customization-form setting.
                        SetDisplayStatusOfColumnInGridView(colFreeAlternateSize, false, false);
                        SetDisplayStatusOfColumnInGridView(colAlternateSize, false, false);

                        colFreeAlternateSize.Visible = false;
                        colAlternateSize.Visible = false;
                        colAlternateSize1.Visible = false;
                        colFreeAlternateSize1.Visible = false;

                        SetDisplayStatusOfColumnInGridView(colTotalBarLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFreeFormGrossLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFreeFormNetLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedGrossLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedNetLength, true, false);

                        break;
                    }
                case ECountry.A_Canada:
                    {
                        colBendType1.Visible = false;
                        colBendType1.OptionsColumn.ShowInCustomizationForm = false;

                        colType.Visible = false;
                        colType.OptionsColumn.ShowInCustomizationForm = true;
                        

                        SetDisplayStatusOfColumnInGridView(colMemberTitle1, true, false);
                        SetDisplayStatusOfColumnInGridView(colMultiplier, true, false);
                        SetDisplayStatusOfColumnInGridView(colTotQtyPerMember, true, false);

                        SetDisplayStatusOfColumnInGridView(colShapeCode, true, true);
                        SetDisplayStatusOfColumnInGridView(colDimH, true, true);
                        SetDisplayStatusOfColumnInGridView(colDimJ, true, true);
                        SetDisplayStatusOfColumnInGridView(colDimK, true, true);
                        SetDisplayStatusOfColumnInGridView(colDimO, true, true);
                        SetDisplayStatusOfColumnInGridView(colDimR, true, true);

                        SetDisplayStatusOfColumnInGridView(colDimI, false, false);
                        SetDisplayStatusOfColumnInGridView(colMemberDescription, true, false);
                        SetDisplayStatusOfColumnInGridView(colReleaseDescription, true, false);

                        SetDisplayStatusOfColumnInGridView(colF, false, false);
                        SetDisplayStatusOfColumnInGridView(colG, false, false);
                        SetDisplayStatusOfColumnInGridView(colH, false, false);
                        SetDisplayStatusOfColumnInGridView(colI, false, false);
                        SetDisplayStatusOfColumnInGridView(colI1, false, false);

                        SetDisplayStatusOfColumnInGridView(colR1, true, true);

                        SetDisplayStatusOfColumnInGridView(colMemberTitle, true, false);
                        SetDisplayStatusOfColumnInGridView(colMultiplier1, true, false);
                        SetDisplayStatusOfColumnInGridView(colTotQtyPerMember1, true, false);

                        SetDisplayStatusOfColumnInGridView(colMemberDescription1, true, false);
                        SetDisplayStatusOfColumnInGridView(colReleaseDescription1, true, false);

                        SetDisplayStatusOfColumnInGridView(colTotalBarLength, true, false);
                        SetDisplayStatusOfColumnInGridView(colAlternateSize, true, false);

                        SetDisplayStatusOfColumnInGridView(gridColFreeFormGrossLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFreeFormNetLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedGrossLength, true, false);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedNetLength, true, false);

                        // Only the captions of colType1 and colShapeCode1 change. Their visibility
                        // is left as it is.
                        colType1.Caption = @"Grade";
                        colShapeCode1.Caption = @"Bend Type";

                        SetDisplayStatusOfColumnInGridView(colTotWeight, true, true);
                        SetDisplayStatusOfColumnInGridView(colSubRelease1, true, false);

                        break;
                    }
                // The US case removes the I, K and O dimension columns from both views. It is also
                // the only case here that shows gross and net length by default; the other two
                // cases list those columns as hidden.
                case ECountry.C_US:
                    {
                        colShapeCode1.Visible = true;
                        colShapeCode1.OptionsColumn.ShowInCustomizationForm = true;

                        colBendType1.Visible = false;
                        colBendType1.OptionsColumn.ShowInCustomizationForm = false;

                        colAlternateSize.Visible = false;
                        colAlternateSize.OptionsColumn.ShowInCustomizationForm = false;

                        colAlternateSize1.Visible = false;
                        colAlternateSize1.OptionsColumn.ShowInCustomizationForm = false;

                        colFreeAlternateSize.Visible = false;
                        colFreeAlternateSize.OptionsColumn.ShowInCustomizationForm = false;

                        colFreeAlternateSize1.Visible = false;
                        colFreeAlternateSize1.OptionsColumn.ShowInCustomizationForm = false;

                        colTypeSize.Visible = false;
                        colTypeSize.OptionsColumn.ShowInCustomizationForm = true;

                        SetDisplayStatusOfColumnInGridView(colReleaseNumber1, true, false);
                        SetDisplayStatusOfColumnInGridView(colSubRelease1, true, false);

                        SetDisplayStatusOfColumnInGridView(colTotalBarLength, true, false);

                        SetDisplayStatusOfColumnInGridView(colI, false, false);
                        SetDisplayStatusOfColumnInGridView(colK, false, false);
                        SetDisplayStatusOfColumnInGridView(colO, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimI, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimK, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimO, false, false);

                        SetDisplayStatusOfColumnInGridView(colI1, false, false);
                        SetDisplayStatusOfColumnInGridView(colK1, false, false);
                        SetDisplayStatusOfColumnInGridView(colO1, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimI1, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimK1, false, false);
                        SetDisplayStatusOfColumnInGridView(colDimO1, false, false);

                        SetDisplayStatusOfColumnInGridView(gridColFreeFormGrossLength, true, true);
                        SetDisplayStatusOfColumnInGridView(gridColFreeFormNetLength, true, true);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedGrossLength, true, true);
                        SetDisplayStatusOfColumnInGridView(gridColFormattedNetLength, true, true);
                        SetDisplayStatusOfColumnInGridView(colReleaseDescription, true, false);

                        break;
                    }
            }

            // Runs for every country value, after the switch, so the extended bar dimension
            // columns are always set to available and visible by default.
            SetDisplayStatusOfExtdBarDimsColumnsInGridView(true, true);
        }

        /// <summary>
        /// When showInCustomization is false, the column is hidden and unlisted whatever
        /// showDefault says, so (false, true) acts like (false, false). (true, false) hides the
        /// column but lets the user add it; (true, true) shows it.
        /// </summary>
        private static void SetDisplayStatusOfColumnInGridView(DevExpress.XtraGrid.Columns.GridColumn gridColumn,
            bool showInCustomization, bool showDefault)
        {
            if (showInCustomization)
            {
                gridColumn.Visible = showDefault;
                gridColumn.OptionsColumn.ShowInCustomizationForm = showInCustomization;
            }
            else
            {
                gridColumn.Visible = false;
                gridColumn.OptionsColumn.ShowInCustomizationForm = false;
            }
            
        }


        #endregion

        #region Saves and Restores the names of the visible columns

        /// <summary>
        /// Saves the layouts of all five navigation trees, each to its own file. Each file is
        /// checked on its own, so with canOverwrite false, missing files are created and existing
        /// ones kept. It returns true whenever no exception occurs, and an exception stops the
        /// remaining trees.
        /// </summary>
        private bool SaveNavigationPanelLayout(bool canOverwrite, bool isDefaultLayout = false)
        {
            try
            {
                // isDefaultLayout picks the default-layout or session-layout set of file names for
                // every page.
                string layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.DrawingSheet);
                
                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    treeScheduleSheets.SaveLayoutToXml(layoutFilename);
                }

                layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.Release);

                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    treeList2.SaveLayoutToXml(layoutFilename);
                }

                layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.Member);

                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    treeList_Members.SaveLayoutToXml(layoutFilename);
                }
                
                layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.BidItem);

                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    treelistBidItem.SaveLayoutToXml(layoutFilename);
                }

                layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.BidStructure);

                if (!File.Exists(layoutFilename) || canOverwrite == true)
                {
                    treelistBidStructure.SaveLayoutToXml(layoutFilename);
                }

                return true;
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        /// <summary>
        /// Maps a page to its default or session file name. A page with no case here, such as All,
        /// returns an empty string. Directory errors are not wrapped here but by the calling try
        /// blocks.
        /// </summary>
        private string GetNavigationPanelLayoutFilename(bool isDefaultLayout, NavigationPanelPageEnum page)
        {
            string navigationPanelLayoutPath = MmDataManager.ClientWorkingDirectory;

            if (!Directory.Exists(navigationPanelLayoutPath))
                Directory.CreateDirectory(navigationPanelLayoutPath);

            string layoutFileName = string.Empty;

            if (isDefaultLayout)
            {
                switch (page)
                {
                    case NavigationPanelPageEnum.DrawingSheet:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_DrawingSheet_Default_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.Release:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_Release_Default_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.Member:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_Member_Default_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.BidItem:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_BidItem_Default_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.BidStructure:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_BidStructure_Default_Layout_Filename);
                        break;
                }
            }
            else
            {
                switch (page)
                {
                    case NavigationPanelPageEnum.DrawingSheet:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_DrawingSheet_Session_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.Release:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_Release_Session_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.Member:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_Member_Session_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.BidItem:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_BidItem_Session_Layout_Filename);
                        break;
                    case NavigationPanelPageEnum.BidStructure:
                        layoutFileName = Path.Combine(navigationPanelLayoutPath, MmResources.Navigation_Panel_BidStructure_Session_Layout_Filename);
                        break;
                }
            }
            return layoutFileName;
        }


        /// <summary>
        /// With the default All, all five trees are restored; a specific page restores only that
        /// tree. Missing files are skipped silently, and unlike the grid restore methods this
        /// returns true even when no file was found.
        /// </summary>
        private bool RestoreNavigationPanelLayout(NavigationPanelPageEnum navPage = NavigationPanelPageEnum.All, bool isDefaultLayout = false)
        {
            try
            {
                string layoutFilename = string.Empty;

                if (navPage == NavigationPanelPageEnum.All || navPage == NavigationPanelPageEnum.DrawingSheet)
                {
                    layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.DrawingSheet);

                    if (File.Exists(layoutFilename))
                    {
                        treeScheduleSheets.RestoreLayoutFromXml(layoutFilename);
                    }
                }

                if (navPage == NavigationPanelPageEnum.All || navPage == NavigationPanelPageEnum.Release)
                {
                    layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.Release);

                    if (File.Exists(layoutFilename))
                    {
                        treeList2.RestoreLayoutFromXml(layoutFilename);
                    }
                }

                if (navPage == NavigationPanelPageEnum.All || navPage == NavigationPanelPageEnum.Member)
                {
                    layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.Member);

                    if (File.Exists(layoutFilename))
                    {
                        treeList_Members.RestoreLayoutFromXml(layoutFilename);
                    }
                }

                if (navPage == NavigationPanelPageEnum.All || navPage == NavigationPanelPageEnum.BidItem)
                {
                    layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.BidItem);

                    if (File.Exists(layoutFilename))
                    {
                        treelistBidItem.RestoreLayoutFromXml(layoutFilename);
                    }
                }

                if (navPage == NavigationPanelPageEnum.All || navPage == NavigationPanelPageEnum.BidStructure)
                {
                    layoutFilename = GetNavigationPanelLayoutFilename(isDefaultLayout, NavigationPanelPageEnum.BidStructure);

                    if (File.Exists(layoutFilename))
                    {
                        treelistBidStructure.RestoreLayoutFromXml(layoutFilename);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                throw new MaterialManager.DataManager.MmException(e.Message);
            }
        }

        #endregion
    }
}
