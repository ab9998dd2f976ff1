#region "Using"

using MaterialManager.DataManager;
using MaterialManager.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace MaterialManager
{
    /// <summary> Material Manager main window
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region "Property"
        /// <summary>
        /// Formatted view's Extended columns.
        /// </summary>
        public List<string> ExtdFormattedVisibleColumns { get; set; }

        /// <summary>
        /// Free form view's Extended columns.
        /// </summary>
        public List<string> ExtdFreeFormVisibleColumns { get; set; }

        #endregion

        #region Main
        /// <summary>
        ///  Sync Extended Bar's dimensions columns in schedulePageView to the MM main gridview.
        /// </summary>
        /// <remarks></remarks>
        private void SyncExtendedBarDimsDynamicColumnsToMmGridView()
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            // Both views are cleared of their prefixed columns before rebuilding, so columns from
            // a previously loaded file do not linger. The Add methods skip names that already
            // exist, so without this step stale columns would survive.
            RemoveExtendedBarDimDynamicColumnToFreeFormGridView();
            RemoveExtendedBarDimDynamicColumnToFormattedGridView();

            // With two or fewer columns in ExtendedBarmark, no dimension columns are built, and
            // the columns removed above stay removed.
            if (MmDataManager.MmDataSet.ExtendedBarmark.Columns.Count > 2)
            {
                foreach (string extendedBarDimension in MmDataManager.ExtendedBarDimensions)
                {
                    AddExtendedBarDimDynamicColumnToFreeFormGridView(extendedBarDimension);
                    AddExtendedBarDimDynamicColumnToFormattedGridView(extendedBarDimension);
                }
            }
        }

        /// <summary>
        ///  Remove 'Extd' prefixed columns from free form view gridview.
        /// </summary>
        /// <remarks></remarks>
        private void RemoveExtendedBarDimDynamicColumnToFreeFormGridView()
        {
            // Get the collection of columns to remove
            var cols = ((DevExpress.XtraGrid.Columns.GridColumnCollection)barSetViewsAdvBandedGridView.Columns)
                  .Where(col => col.Name.StartsWith(extdColumnNamePrefix))
                  .Select(column => column)
                  .ToList();

            // Remove the columns
            for (int i = 0; i < cols.Count; i++)
            {
                ((DevExpress.XtraGrid.Columns.GridColumnCollection)barSetViewsAdvBandedGridView.Columns).Remove(cols[i]);
            }
        }

        /// <summary>
        ///  Remove 'Extd' prefixed columns from formatted view gridview.
        /// </summary>
        /// <remarks></remarks>
        private void RemoveExtendedBarDimDynamicColumnToFormattedGridView()
        {
            // Get the collection of columns to remove
            var cols = ((DevExpress.XtraGrid.Columns.GridColumnCollection)gridViewSchedulePage.Columns)
                  .Where(col => col.Name.StartsWith(extdColumnNamePrefix))
                  .Select(column => column)
                  .ToList();

            // Remove the columns
            for (int i = 0; i < cols.Count; i++)
            {
                ((DevExpress.XtraGrid.Columns.GridColumnCollection)gridViewSchedulePage.Columns).Remove(cols[i]);
            }
        }

        /// <summary>
        ///  Add a new column based on ExtendedBarmark dimension to free form gridview.
        /// </summary>
        /// <param name="extendedBarDimension">Extended barmark's dimension.</param>
        /// <remarks></remarks>
        private void AddExtendedBarDimDynamicColumnToFreeFormGridView(string extendedBarDimension)
        {
            // Check if column exists
            if (barSetViewsAdvBandedGridView.Columns.ColumnByName(extdColumnNamePrefix+extendedBarDimension) != null)
            {
                return;
            }
            var column = new BandedGridColumn();
            column.Caption = extendedBarDimension;
            column.CustomizationCaption = extendedBarDimension;
            column.FieldName = extendedBarDimension;
            column.FieldNameSortGroup = extendedBarDimension;
            column.Name = extdColumnNamePrefix+extendedBarDimension;
            // New columns start hidden. SetDisplayStatusOfExtdBarDimsColumnsInGridView decides
            // later whether each one is shown.
            column.Visible = false;

            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.ReadOnly = true;
            column.OptionsColumn.AllowFocus = false;
            column.OptionsColumn.AllowGroup = DefaultBoolean.False;
            column.OptionsFilter.AllowFilter = false;

            barSetViewsAdvBandedGridView.Columns.Add(column);
            // A banded column is only laid out once it belongs to a band, so adding it to the
            // view's Columns alone would leave it unplaced.
            gridBand1.Columns.Add(column);
        }

        /// <summary>
        ///  Add a new column based on ExtendedBarmark dimension to formatted gridview.
        /// </summary>
        /// <param name="extendedBarDimension">Extended barmark's dimension.</param>
        /// <remarks></remarks>
        private void AddExtendedBarDimDynamicColumnToFormattedGridView(string extendedBarDimension)
        {
            // Check if column exists
            if (gridViewSchedulePage.Columns.ColumnByName(extdColumnNamePrefix+extendedBarDimension) != null)
            {
                return;
            }

            var extdBarDimCol = new GridColumn();
            extdBarDimCol.AppearanceCell.Options.UseTextOptions = true;
            extdBarDimCol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            extdBarDimCol.AppearanceHeader.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            extdBarDimCol.AppearanceHeader.Font = new Font("Arial", 8.25F);
            extdBarDimCol.AppearanceHeader.Options.UseBackColor = true;
            extdBarDimCol.AppearanceHeader.Options.UseFont = true;
            extdBarDimCol.AppearanceHeader.Options.UseTextOptions = true;
            extdBarDimCol.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            extdBarDimCol.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            extdBarDimCol.Caption = extendedBarDimension;
            extdBarDimCol.Name = extdColumnNamePrefix+extendedBarDimension;
            extdBarDimCol.CustomizationCaption = extendedBarDimension;
            extdBarDimCol.FieldName = extendedBarDimension;
            extdBarDimCol.OptionsColumn.AllowEdit = false;
            extdBarDimCol.OptionsColumn.AllowFocus = false;
            extdBarDimCol.OptionsColumn.AllowGroup = DefaultBoolean.False;
            extdBarDimCol.OptionsFilter.AllowFilter = false;
            extdBarDimCol.Visible = false;
            // A VisibleIndex of -1 keeps the column out of the visible order until it is
            // explicitly shown.
            extdBarDimCol.VisibleIndex = -1;
            extdBarDimCol.Width = 70;

            gridViewSchedulePage.Columns.Add(extdBarDimCol);
        }

        /// <summary>
        /// Occurs when [MainForm Deactivate].
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Deactivate(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Extended Bar Dimensions
        /// <summary>
        /// Set visibility based on config.
        /// </summary>
        /// <remarks></remarks>
        protected internal void SetVisibilityForBtnDisplayExtendedLegDimsInMultipleRows()
        {
            // Both buttons are hidden first, so they stay hidden unless some dimension has a
            // positive value in a live row.
            btnDisplayExtendedLegDimsInMultipleRows.Visibility = BarItemVisibility.Never;
            btnHideExtendedLegDimsInMultipleRows.Visibility = BarItemVisibility.Never;
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            // The first dimension with a positive value is enough to show both buttons. The loop
            // stops there.
            foreach (string extdDimCol in MmDataManager.ExtendedBarDimensions)
            {
                // ignore null or white spaces.
                if (string.IsNullOrWhiteSpace(extdDimCol))
                {
                    continue;
                }

                bool valueExists = MmDataManager.MmDataSet.SchedulePageView.Any(row =>  row != null
                                                                                        && row.RowState != DataRowState.Deleted
                                                                                        && row[extdDimCol] != DBNull.Value
                                                                                        && row[extdDimCol] != null
                                                                                        && !string.IsNullOrWhiteSpace(row[extdDimCol].ToString())
                                                                                        && (double)row[extdDimCol] > 0);

                // if any of the extended bar dims has value.
                if (valueExists)
                {
                    btnDisplayExtendedLegDimsInMultipleRows.Visibility = BarItemVisibility.Always;
                    btnHideExtendedLegDimsInMultipleRows.Visibility = BarItemVisibility.Always;
                    return;
                }
            }
        }

        /// <summary>
        /// Is the extended column value greater than zero, at least for one row.
        /// </summary>
        /// <param name="columnName">Name of extended bar marks column.</param>
        /// <returns>True if the extended bar marks column value greater than zero, otherwise false.</returns>
        private bool IsThisValidColumn(string columnName)
        {
            // exists column in schedulePageView datatable
            var col = MmDataManager.MmDataSet.SchedulePageView.Columns.Contains(columnName);
            if (col == false)
            {
                return false;
            }

            // exists some bar with value greater than zero
            if (MmDataManager.MmDataSet.SchedulePageView.Any(row => row != null
                                                                    && row.RowState != DataRowState.Deleted
                                                                    && row[columnName] != DBNull.Value
                                                                    && row[columnName] != null
                                                                    && !string.IsNullOrWhiteSpace(row[columnName].ToString())
                                                                    && Convert.ToDouble(row[columnName].ToString()) > 0) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the visible extended bar dims columns from config and sets their display status in the grid views.
        /// </summary>
        /// <remarks></remarks>
        protected internal void SetDisplayStatusOfExtdBarDimsColumnsInGridView(bool setInFreeFormView = true, bool setInFormattedView = true)
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            if (MmDataManager.ExtendedBarDimensionsFeatureEnabled == false)
            {
                return;
            }

            if (MmDataManager.MmDataSet.ExtendedBarmark.Columns.Count <= 2)
            {
                return;
            }

            // The current m_bRefresh value is saved here and restored at the end, so a caller's
            // setting survives this method.
            bool prevExtdRefresh = m_bRefresh;
            m_bRefresh = true;

            // Only the lists for the requested views are reloaded. The other list keeps what it
            // already holds.
            ReadExtendedBarLegDimensionsVisibleColumnsFromMmConfig(setInFreeFormView, setInFormattedView);

            if (ExtdFormattedVisibleColumns == null)
            {
                ExtdFormattedVisibleColumns = new List<string>();
            }

            if (ExtdFreeFormVisibleColumns == null)
            {
                ExtdFreeFormVisibleColumns = new List<string>();
            }

            foreach (string extendedBarDimension in MmDataManager.ExtendedBarDimensions)
            {
                if (string.IsNullOrWhiteSpace(extendedBarDimension))
                {
                    continue;
                }

                // A column counts as valid only if at least one non-deleted SchedulePageView row
                // holds a value above zero. It is passed on together with the config choice.
                bool isValidCol = false;
                if (IsThisValidColumn(extendedBarDimension)) //if value is greater than zero
                {
                    isValidCol = true;
                }

                if (setInFreeFormView)
                {
                    var foundFreeFormExtdCol = barSetViewsAdvBandedGridView.Columns.ColumnByName(extdColumnNamePrefix + extendedBarDimension);
                    if (foundFreeFormExtdCol == null)
                    {
                        continue;
                    }

                    // Config lists store bare dimension names, while grid columns carry the
                    // prefix. Lookups therefore use the bare name.
                    var extdColIsVisibleInMmConfig = ExtdFreeFormVisibleColumns.Contains(extendedBarDimension);
                    SetDisplayStatusOfColumnInGridView(foundFreeFormExtdCol, isValidCol, extdColIsVisibleInMmConfig);
                }

                if (setInFormattedView)
                {
                    var foundFormattedExtdCol = GridViewSchedulePage.Columns.ColumnByName(extdColumnNamePrefix + extendedBarDimension);
                    if (foundFormattedExtdCol != null)
                    {
                        var extdColIsVisibleInMmConfig = ExtdFormattedVisibleColumns.Contains(extendedBarDimension);
                        SetDisplayStatusOfColumnInGridView(foundFormattedExtdCol, isValidCol, extdColIsVisibleInMmConfig);
                    }
                }
            }

            m_bRefresh = prevExtdRefresh;
        }

        /// <summary>
        /// Read extended bar leg dimensions columns on formatted and  free form view layout file respectively. 
        /// </summary>
        /// <param name="freeForm"></param>
        /// <param name="formatted"></param>
        /// <returns></returns>
        private void ReadExtendedBarLegDimensionsVisibleColumnsFromMmConfig(bool freeForm, bool formatted)
        {
            if (ExtdFormattedVisibleColumns == null)
            {
                ExtdFormattedVisibleColumns = new List<string>();
            }

            if (ExtdFreeFormVisibleColumns == null)
            {
                ExtdFreeFormVisibleColumns = new List<string>();
            }

            // Only the lists for the requested views are cleared, so reading one view never
            // discards the other view's choices.
            if (formatted)
            {
                ExtdFormattedVisibleColumns.Clear();
            }

            if (freeForm)
            {
                ExtdFreeFormVisibleColumns.Clear();
            }

            // This check comes after the clear, so a file that is not an extended barmark file
            // leaves the requested lists empty rather than stale.
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            if (formatted)
            {
                string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(configNameForFormattedVisibleExtdCol);
                var cols = MmDataManager.MmConfigManager.GetListConfigValue(xmlTokenPath);

                if (cols != null)
                {
                    // Empty entries are dropped because the writers store an empty list as a
                    // single empty string. That entry reads back as an empty list.
                    ExtdFormattedVisibleColumns = cols.Where(col => col != string.Empty).ToList(); ;
                }
            }

            if (freeForm)
            {
                string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(configNameForFreeFormVisibleExtdCol);
                var cols = MmDataManager.MmConfigManager.GetListConfigValue(xmlTokenPath);

                if (cols != null)
                {
                    ExtdFreeFormVisibleColumns = cols.Where(col => col != string.Empty).ToList(); ;
                }
            }
        }

        /// <summary>
        /// Write to XML for extended bar dims columns via XML file.
        /// </summary>
        /// <remarks></remarks>
        private void WriteMmConfig_ExtdFormattedVisibleColumns()
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            if (ExtdFormattedVisibleColumns == null)
            {
                ExtdFormattedVisibleColumns = new List<string>();
            }

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(configNameForFormattedVisibleExtdCol);
            if (string.IsNullOrWhiteSpace(xmlTokenPath))
            {
                return;
            }

            // An empty selection is written as one empty-string entry rather than no entries. The
            // reader filters that entry out, giving an empty list again.
            if (ExtdFormattedVisibleColumns.Count == 0)
            {
                var list = new List<string>() { string.Empty };
                MmDataManager.MmConfigManager.SetListConfigValue(xmlTokenPath, list.ToArray());
            }
            else
            {
                MmDataManager.MmConfigManager.SetListConfigValue(xmlTokenPath, ExtdFormattedVisibleColumns.ToArray());
            }

            // Each write saves the whole XML file immediately.
            MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
        }

        /// <summary>
        /// Write to XML for extended bar dims columns via XML file.
        /// </summary>
        /// <remarks></remarks>
        private void WriteMmConfig_ExtdFreeFormVisibleColumns()
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            if (ExtdFreeFormVisibleColumns == null)
            {
                ExtdFreeFormVisibleColumns = new List<string>();
            }

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(configNameForFreeFormVisibleExtdCol);
            if (string.IsNullOrWhiteSpace(xmlTokenPath))
            {
                return;
            }

            // As with the formatted list, an empty selection is stored as a single empty string
            // that the reader discards.
            if (ExtdFreeFormVisibleColumns.Count == 0)
            {
                var list = new List<string>() { string.Empty };
                MmDataManager.MmConfigManager.SetListConfigValue(xmlTokenPath, list.ToArray());
            }
            else
            {
                MmDataManager.MmConfigManager.SetListConfigValue(xmlTokenPath, ExtdFreeFormVisibleColumns.ToArray());
            }

            MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
        }

        /// <summary>
        /// Update Extended Config after removed/added an extended bar dim.
        /// </summary>
        /// <param name="gridColumn">Column.</param>
        /// <param name="extendedVisibleColumns">Visible columns in config.</param>
        private void UpdateExtendedVisibleColumnsConfig(GridColumn gridColumn, List<string> extendedVisibleColumns)
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            // Grid column names carry the prefix and config entries do not. For example, a column
            // named with the prefix plus "F" is recorded as "F".
            string colname = gridColumn.Name.Replace(extdColumnNamePrefix, string.Empty);

            // Columns whose stripped name is not a known extended dimension are ignored, so
            // ordinary grid columns never enter the config list.
            if (MmDataManager.ExtendedBarDimensions == null || MmDataManager.ExtendedBarDimensions.Contains(colname) == false)
            {
                // only process extended columns.
                return;
            }

            if (extendedVisibleColumns == null)
            {
                extendedVisibleColumns = new List<string>();
            }

            // The list follows the column's current Visible state. A column that is shown is added
            // once, and a hidden one is removed if present.
            if (gridColumn.Visible)
            {
                if (extendedVisibleColumns.Contains(colname))
                {
                    return;
                }

                extendedVisibleColumns.Add(colname);
            }
            else
            {
                if (extendedVisibleColumns.Contains(colname))
                {
                    extendedVisibleColumns.Remove(colname);
                }
            }
        }

        /// <summary>
        /// Remove blank extended rows short cut.
        /// </summary>
        /// <param name="displayExtendedLegDimsInMultipleRows"></param>
        private void DisplayExtendedLegDimensionsInMultipleRows(bool displayExtendedLegDimsInMultipleRows)
        {
            try
            {
                // The choice is stored and written to config before any of the checks below. An
                // early return still persists the user's selection and updates the buttons.
                SetMmConfig_DisplayExtendedLegDimsInMultipleRows(displayExtendedLegDimsInMultipleRows);

                #region verify and return condition
                // check for extended bar dims feature is on.
                if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
                {
                    return;
                }

                // if linked with extended marks bdf.
                if (MmDataManager.MmDataSet.ExtendedBarmark.Count == 0)
                {
                    return;
                }

                // Hiding only changes data when some schedule line currently has ExtdRowsCount
                // above zero. Otherwise there is nothing to break down.
                if (displayExtendedLegDimsInMultipleRows == false) // Hide
                {
                    // ... and breakdown needed, otherwise return - no changes to data needed.
                    bool anyExtdRows = MmDataManager.MmDataSet.ScheduleLine.Any(r => r != null
                                                             && r.RowState != DataRowState.Deleted
                                                             && r.IsExtdRowsCountNull() == false
                                                             && r.ExtdRowsCount > 0);
                    if (anyExtdRows == false)
                    {
                        return;
                    }

                }
                #endregion verify and return condition

                // showWarning is true here, so a user-triggered display can report that the
                // configured page length is too short.
                RefreshDisplayExtendedLegDimensionsInMultipleRows(true);
            }
            catch (MmException excMaterialManager)
            {
                MessageBox.Show(excMaterialManager.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Set Mm configuration.
        /// </summary>
        /// <param name="value">Display extended leg dims in multiple rows.</param>
        /// <remarks></remarks>
        private void SetMmConfig_DisplayExtendedLegDimsInMultipleRows(bool value)
        {
            MmDataManager.DisplayExtendedLegDimsInMultipleRows = value;

            // The buttons are refreshed before the config write, so their enabled state matches
            // the new value even if the write returns early.
            RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility();

            // write only in XML file.
            WriteDisplayExtendedLegDimsInMultipleRowsToMmConfig();
        }

        /// <summary>
        /// Refresh for the display of extended bar dims columns.
        /// </summary>
        /// <param name="showWarning">show minimum no of lines in config warning.</param>
        /// <remarks></remarks>
        public void RefreshDisplayExtendedLegDimensionsInMultipleRows(bool showWarning = false)
        {
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            // during clearing of most recently used file, materials manager's data tables are empty.
            if (IsMaterialManagerOnline() == false)
            {
                return;
            }

            // Only a focused node at level 1 or deeper is processed. Root-level or missing focus
            // means there is no sheet to refresh.
            if (treeScheduleSheets?.FocusedNode == null)
            {
                return;
            }

            if (treeScheduleSheets.FocusedNode.Level < 1)
            {
                return;
            }

            // return if we don't have anything in the drawing sheets tab
            if (DoWeHaveDrawingSheet() == false)
            {
                return;
            }

            // get the ID of the drawing sheet currently displayed
            RefreshDisplayExtendedLegDimensionsInMultipleRows(GetDrawingSheetId(), showWarning);

            // set column layout when there is no customised layout file.
            if (System.IO.File.Exists(GetFormattedScheduleSessionLayoutFilename() ?? string.Empty) == false)
            {
                // extended bar marks column is smaller size.
                ResetDefaultFormattedViewExtendedColumnsSize(88);
            }
        }

        /// <summary>
        /// Processes extended dims rows adding.
        /// </summary>
        /// <param name="showWarning">show minimum no of lines in config warning.</param>
        /// <remarks></remarks>
        private void RefreshDisplayExtendedLegDimensionsInMultipleRows(int drawingSheetId, bool showWarning = false)
        {
            // exit if materials manager is offline or at logon page.
            if (IsMaterialManagerOnline() == false)
            {
                return;
            }

            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            if (MmDataManager.MmDataSet.ExtendedBarmark.Count == 0)
            {
                return;
            }

            // A drawing sheet id of 0 means no sheet is selected, so nothing is refreshed.
            if (drawingSheetId == 0)
            {
                return;
            }

            // This flag is set for the duration of the refresh and cleared at the end.
            showSearchBarOnEditingSchedule = true;

            // The previous cursor is kept so that it can be restored after the wait cursor.
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if (MmDataManager.DisplayExtendedLegDimsInMultipleRows)
            {
                MmDataManager.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);

                int outputValue = 0;
                // The minimum line check only applies when the schedule has a fixed page length.
                // outputValue receives that length.
                if (IsScheduleLengthFixed(ref outputValue))
                {
                    int minimumNoOfLines = MmDataManager.GetMinimumNoOfLinesPerPage();
                    if (outputValue < minimumNoOfLines)
                    {
                        // When the fixed page length is below the minimum, the display setting is
                        // forced off and saved. The data refresh is then repeated so that the
                        // extra rows are removed again.
                        SetMmConfig_DisplayExtendedLegDimsInMultipleRows(false); // hide as page limit is small.

                        // always update button's visibility
                        RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility();

                        // hide and refresh the repo items and grid control.
                        MmDataManager.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);

                        if (showWarning)
                        {
                            string message = string.Empty;
                            if (MmDataManager.Country == ECountry.US)
                            {
                                message = Resources.Validation_Warning_Config_NoOfLines_Min_Extd_Dims_US;
                            }
                            else
                            {
                                message = Resources.Validation_Warning_Config_NoOfLines_Min_Extd_Dims_UK_IS;
                            }

                            // The message reports one less than the minimum. For example, a
                            // minimum of 5 lines is shown as 4.
                            message = string.Format(message, minimumNoOfLines - 1);
                            MessageBox.Show(message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); // show limit warning
                        }
                    }
                }
            }
            else
            {
                // Hiding removes the blank schedule lines that were added for extended dimensions
                // and updates the focused line number.
                DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            }

            // Segregation is recalculated inside BeginUpdate/EndUpdate, and only then is the
            // schedule view refreshed.
            MmDataManager.BeginUpdate();
            SetSegregation();
            MmDataManager.EndUpdate();
            MmDataManager.RefreshScheduleView();

            // reset grid default views properties.
            gridViewSchedulePage.TopRowIndex = 0;
            gridViewSchedulePage.FocusedRowHandle = 0;
            gridViewSchedulePage.ClearSelection();
            gridViewSchedulePage.SelectRow(0);
            gridViewSchedulePage_customMouseup();

            Cursor.Current = previousCursor;
            showSearchBarOnEditingSchedule = false;
        }

        /// <summary>
        /// Refresh for the display of extended bar dims columns.
        /// </summary>
        /// <remarks></remarks>
        private void RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility()
        {
            // If bdf is not extended bar marks then don't have to process any sequence to adding rows.
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
            {
                return;
            }

            // we only have to show those buttons in schedule's tab page.
            if ((xtraTabControl1 != null) && xtraTabControl1.SelectedTabPageIndex == 0)
            {
                // adjust buttons' visibility behaviour
                btnDisplayExtendedLegDimsInMultipleRows.Enabled = MmDataManager.DisplayExtendedLegDimsInMultipleRows == false;
                btnHideExtendedLegDimsInMultipleRows.Enabled = MmDataManager.DisplayExtendedLegDimsInMultipleRows == true;
            }
            else
            {
                btnHideExtendedLegDimsInMultipleRows.Enabled = false;
                btnDisplayExtendedLegDimsInMultipleRows.Enabled = false;
            }

        }


        /// <summary>
        /// Write the display of extended leg dims in multiple rows to config.
        /// </summary>
        /// <remarks></remarks>
        private void WriteDisplayExtendedLegDimsInMultipleRowsToMmConfig()
        {
            // The setting is only written when extended dimensions are configured and the feature
            // is enabled.
            if (MmDataManager.ExtendedBarDimensions.Count == 0 || MmDataManager.ExtendedBarDimensionsFeatureEnabled == false)
            {
                // return if config doesn't have extended dimensions.
                return;
            }

            // if Extended bar dims config is not defined in config, we must add the config in the xml file.
            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DisplayExtendedLegDimsInMultipleRows");
            // The value is stored as the "UserVal" attribute, using the lowercase text "true" or
            // "false".
            string configName = "UserVal";
            string configValue = MmDataManager.DisplayExtendedLegDimsInMultipleRows ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(xmlTokenPath, configName, configValue);
            MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
        }

        /// <summary>
        /// Get LineNo from focused row.
        /// </summary>
        /// <returns>Row no from focused dataset.</returns>
        private int GetLineNoOfFocusedRow()
        {
            // The first selected row is made the focused row first, so the line number below comes
            // from it.
            SetFirstRowAsFucusedFromSelectedForGridViewSchedulePage();

            // LineNo must come from focused row and not the first selected row. This is because when an item is selected from the combobox, dataset refreshes and thereby UI refreshes.
            int mainRowHandle = GetMainRowHandleOfGridViewSchedulePage(gridViewSchedulePage.FocusedRowHandle);
            // The grid handle is mapped to its main row before the data row is read.
            var currentRow = (MaterialDataSet.SchedulePageViewRow)gridViewSchedulePage.GetDataRow(mainRowHandle);
            if (currentRow != null)
            {
                return currentRow.LineNo;
            }

            // -1 means no data row is behind the focused handle.
            return -1; ;
        }

        /// <summary>
        /// Get LineNo from first selected row.
        /// </summary>
        /// <returns>Row no from focused dataset.</returns>
        private int GetLineNoOfFirstSelectedRow()
        {
            var selectedRows = gridViewSchedulePage.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0)
            {
                // -1 means nothing is selected.
                return -1;
            }

            // Row handles start at 0 and OrderedLineNo starts at 1. For example, handle 0 matches
            // ordered line 1.
            int selectedOrderedLineNO = selectedRows.First() + 1;

            // If no live line matches, FirstOrDefault yields 0 rather than -1.
            return MmDataManager.MmDataSet.ScheduleLine.Where(r => r != null
                                                                    && r.RowState != DataRowState.Deleted
                                                                    && r.OrderedLineNo == selectedOrderedLineNO)
                                                                    .Select(r => r.LineNo)
                                                                    .FirstOrDefault();
        }

        #endregion
    }
}
