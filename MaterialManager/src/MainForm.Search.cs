/*
 * Sets grid column captions from the configured unit labels, and runs the schedule search toolbar.
 * ShowSearchBar fills the option combo from config. UpdateSearchStringList then fills the value
 * combo with the distinct values, for the chosen option, in a copy of the active grid's rows.
 * SearchSchedule finds SchedulePageView rows whose field equals the typed value, maps them to row
 * handles in the active grid, selects them and reports the count. The active grid is picked from
 * the selected tab, and the search methods mostly catch MmException, show it in a message box and
 * return null, zero or a default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MaterialManager.DataManager;

namespace MaterialManager
{
  partial class MainForm
  {

    protected internal void EnableDisableRLegInUk()
    {
      // For UK and Ireland, the dimension "E" is shown together with "R" due to "obtuseness".
      if (MmDataManager.Country == DataManager.ECountry.UnitedKingdom ||
        MmDataManager.Country == DataManager.ECountry.Ireland)
      {
        // UK and Ireland get a separate "E" caption only when the extended dimensions feature is
        // licensed and the single-field setting is off; any other combination in these countries
        // shows "E/R", and other countries keep their captions untouched.
        if (MmDataManager.IsFeatureLicensed(DataManager.MmFeatures.Extended_Bar_Dimensions)
          && MmDataManager.DisplayEandRDimsInSingleField == false)
        {
          this.colDimE.Caption = "E";
          this.colDimE1.Caption = "E";
          this.colE1.Caption = "E";
        }
        else
        {
          this.colDimE.Caption = "E/R";
          this.colDimE1.Caption = "E/R";
          this.colE1.Caption = "E/R";
        }
      }
    }

    /// <summary>
    /// Builds each caption from a unit label read from config, so the formatted view's headers
    /// follow the configured weight and length units; it must run again after those units change
    /// for the headers to update.
    /// </summary>
    private void RefreshFormattedColumnHeader()
    {
      string unitLabel = MmDataManager.GetConfigData("Weight/Weight");
      this.colPerBarWeight.Caption = "Weight per Bar (" + unitLabel + ")";
      string lengthLabel = MmDataManager.GetConfigData("Length");
      this.gridColFormattedGrossLength.Caption = "Gross Length (" + lengthLabel + ")";
      this.gridColFormattedNetLength.Caption = "Nett Length (" + lengthLabel + ")";
      this.colDimLength.Caption = "Bar Length (" + lengthLabel + ")";

      string totalWeightLabel = MmDataManager.GetConfigData("TotalWeight");
      this.colTotWeight.Caption = "Total Weight (" + totalWeightLabel + ")";
      string totalLengthLabel = MmDataManager.GetConfigData("TotalLength");
      this.colTotalBarLength.Caption = "Total Bar Length (" + totalLengthLabel + ")";
    }

    /// <summary>
    /// Same caption scheme as the formatted view but for the free-form grid's columns, plus the
    /// total weight footer format.
    /// </summary>
    private void RefreshFreeFormColumnHeaderAndFooter()
    {
      string unitLabel = MmDataManager.GetConfigData("Weight/Weight");
      this.colUnitWeight1.Caption = "Weight per Bar (" + unitLabel + ")";
      string lengthLabel = MmDataManager.GetConfigData("Length");
      this.gridColFreeFormGrossLength.Caption = "Gross Length (" + lengthLabel + ")";
      this.gridColFreeFormNetLength.Caption = "Nett Length (" + lengthLabel + ")";
      this.colLength1.Caption = "Bar Length (" + lengthLabel + ")";

      string totalWeightLabel = MmDataManager.GetConfigData("TotalWeight");
      this.colTotalWeight1.Caption = "Total Weight (" + totalWeightLabel + ")";
      object summaryValue = this.colTotalWeight1.SummaryItem.SummaryValue;
      // The footer format is only touched when there is a summary value and a bar set; otherwise
      // the previous format stays.
      if (summaryValue != null && MmDataManager.MmDataSet.Barset != null)
      {
        // With the custom format "#.###" a zero prints as an empty string, so an empty bar set
        // with a total of "0" shows a blank footer rather than a lone unit label; a total of
        // 1234.5 shows "1234.5" followed by the label.
        if (MmDataManager.MmDataSet.Barset.Count == 0 && summaryValue.ToString().Equals("0"))
        {
          this.colTotalWeight1.SummaryItem.DisplayFormat = "{0:#.###}";
        }
        else
        {
          this.colTotalWeight1.SummaryItem.DisplayFormat = "{0:#.###} " + totalWeightLabel;
        }
      }
      string totalLengthLabel = MmDataManager.GetConfigData("TotalLength");
      this.colTotalLength.Caption = "Total Bar Length (" + totalLengthLabel + ")";
    }

    #region Search Toolbar

    /// <summary>
    /// Called when the search ribbon button is used; the ribbon button stays disabled while the
    /// toolbar is open and ValidateSearchRibbonItem re-enables it and hides the toolbar.
    /// </summary>
    private void ShowSearchBar()
    {
      try
      {
        // Disable the search item.
        this.btnRibbonSearch.Enabled = false;

        // Make the search toolbar visible.
        this.toolStripSearch.Visible = true;

        // Display searchable options
        this.toolStripComboSearchOption.Items.Clear();

        // Search config file for show/hide search options
        string[] searchOptions = this.GetSearchOptionListConfig();
        // An empty option list leaves the toolbar visible with no options and returns before the
        // search button, input field and result label are reset.
        if (searchOptions == null || searchOptions.Length == 0)
        {
          return;
        }

        // Populate search options to combo box
        foreach (string searchOption in searchOptions)
        {
          // The order in which options are added matters: UpdateSearchStringList casts the combo
          // position straight to ScheduleSearchOptionEnum.
          this.toolStripComboSearchOption.Items.Add(searchOption);
        }

        // Read in default search option
        string defaultSearchOption = this.GetSearchOptionConfig();

        // Default search option to previous search option
        this.toolStripComboSearchOption.SelectedIndex = this.toolStripComboSearchOption.Items.IndexOf(defaultSearchOption);

        // Disable the search button
        this.toolStripButtonSearch.Enabled = false;

        // Reset the search input field
        this.toolStripComboSearchString.Text = string.Empty;
        this.toolStripComboSearchString.Focus();

        // Reset the search results
        this.toolStripLabelResult.Enabled = false;
        this.toolStripLabelResult.Text = string.Empty;
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Fills the value drop-down for the currently chosen option; the list is cleared first, so it
    /// is empty when no option is chosen or no values exist.
    /// </summary>
    private void UpdateSearchStringList()
    {
      try
      {
        this.toolStripComboSearchString.Items.Clear();

        int selectedOptionIndex = this.toolStripComboSearchOption.SelectedIndex;
        // SelectedIndex is -1 when nothing is chosen, for instance when the stored default was not
        // in the option list.
        if (selectedOptionIndex < 0)
        {
          return;
        }

        // Position 0 maps to the enum member with value 0, position 1 to value 1 and so on, so the
        // listed options must appear in enum order.
        ScheduleSearchOptionEnum searchOption = (ScheduleSearchOptionEnum)selectedOptionIndex;

        string[] searchStringList = this.GetSearchStringList(searchOption);
        if (searchStringList == null)
        {
          return;
        }

        foreach (string searchString in searchStringList)
        {
          this.toolStripComboSearchString.Items.Add(searchString);
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Returns the distinct values of one field from the active grid's rows; an enum value outside
    /// the four handled cases returns null.
    /// </summary>
    private string[] GetSearchStringList(ScheduleSearchOptionEnum searchOption)
    {
      string[] searchStringList = null;

      try
      {
        switch (searchOption)
        {
          case ScheduleSearchOptionEnum.ByBarMark:
            searchStringList = this.GetAllBarMarksInSchedulePageView();
            break;

          case ScheduleSearchOptionEnum.ByShapeCode:
            searchStringList = this.GetAllBarShapeCodesInSchedulePageView();
            break;

          case ScheduleSearchOptionEnum.ByBarSize:
            searchStringList = this.GetAllBarSizesInSchedulePageView();
            break;

          case ScheduleSearchOptionEnum.ByBarGrade:
            searchStringList = this.GetAllBarTypesInSchedulePageView();
            break;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return searchStringList;
    }

    /// <summary>
    /// Enables the ribbon search button only when the active grid, the SchedulePageView table both
    /// have rows and the formatted view warning is hidden. It always hides the toolbar, so any open
    /// search is closed. Unlike the other handlers it rethrows after showing the message.
    /// </summary>
    internal void ValidateSearchRibbonItem()
    {
      try
      {
        int schedRowsCount = MmDataManager.MmDataSet.SchedulePageView.Rows.Count;

        if (this.GetActiveGridView().RowCount == 0 || schedRowsCount == 0 || this.FormattedViewWarningLabel.Visible)
        {
          this.btnRibbonSearch.Enabled = false;  //disable button
        }
        else
        {
          this.btnRibbonSearch.Enabled = true;   //enable button
        }

        // Hide the search toolbar.
        this.toolStripSearch.Visible = false;
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        throw;
      }
    }

    private void ValidateSearchButton()
    {
      try
      {
        // Whitespace-only input counts as empty, so "   " keeps the search button disabled.
        if (this.toolStripComboSearchString.Text.Trim().Length == 0)
        {
          this.toolStripButtonSearch.Enabled = false;  //disable button
        }
        else
        {
          this.toolStripButtonSearch.Enabled = true;   //enable button
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Selects the matching rows and then shows the count; an early return in the selection step
    /// yields 0 and "No matches found".
    /// </summary>
    private void SearchSchedule()
    {
      try
      {
        int selectionCount = this.SelectSearchedScheduleLines();
        this.DisplaySearchResult(selectionCount);
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void DisplaySearchResult(int searchedRowsCount)
    {
      try
      {
        // Enable the label.
        this.toolStripLabelResult.Enabled = true;


        // A negative count matches no branch and leaves the previous label text in place.
        if (searchedRowsCount == 0)
        {
          this.toolStripLabelResult.Text = "No matches found";
        }
        else if (searchedRowsCount == 1)
        {
          this.toolStripLabelResult.Text = "1 match found";
        }
        else if (searchedRowsCount > 1)
        {
          this.toolStripLabelResult.Text = searchedRowsCount.ToString(CultureInfo.InvariantCulture) + " matches found";
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Returns the number of grid rows selected; 0 when the input, option or active grid is missing
    /// or nothing matched.
    /// </summary>
    private int SelectSearchedScheduleLines()
    {
      int selectionCount = 0;

      try
      {
        string searchString = this.toolStripComboSearchString.Text;
        if (string.IsNullOrEmpty(searchString))
        {
          return selectionCount;
        }

        string searchOptionString = this.toolStripComboSearchOption.Text;
        if (string.IsNullOrEmpty(searchOptionString))
        {
          return selectionCount;
        }

        GridView gridView = this.GetActiveGridView();
        if (gridView == null)
        {
          return selectionCount;
        }

        // The selection is cleared before matching, so rows from a previous search never stay
        // selected, even when this search finds nothing.
        gridView.Focus();
        gridView.ClearSelection();

        ArrayList searchedRows = this.GetSearchedRows(gridView, searchString, searchOptionString);
        if (searchedRows == null || searchedRows.Count == 0)
        {
          return selectionCount;
        }

        selectionCount = searchedRows.Count;
        // Each entry is a grid row handle boxed as an object, so it is converted back to int
        // before selecting.
        for (int index = 0; index < selectionCount; ++index)
        {
          // Select the row.
          gridView.SelectRow(Convert.ToInt32(searchedRows[index], CultureInfo.InvariantCulture));
        }

        this.HighlightDependentRowsForSearchedRows();
        // Focus moves to the first match in the order the matches were found; with matches at
        // handles 3 and 7 the grid focuses handle 3 and the label reads "2 matches found".
        gridView.FocusedRowHandle = Convert.ToInt32(searchedRows[0], CultureInfo.InvariantCulture);
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return selectionCount;
    }

    /// <summary>
    /// Tab 0 maps to the schedule page grid and tab 1 to the bar set banded grid; any other tab
    /// returns null, which callers treat as nothing to search.
    /// </summary>
    private GridView GetActiveGridView()
    {
      GridView gridView = null;
      try
      {
        if (this.xtraTabControl1.SelectedTabPageIndex == 0)
        {
          gridView = this.gridViewSchedulePage;
        }
        else if (this.xtraTabControl1.SelectedTabPageIndex == 1)
        {
          gridView = this.barSetViewsAdvBandedGridView;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return gridView;
    }

    /// <summary>
    /// Finds the matching data rows first, then translates them into handles of the given grid;
    /// null means no query could be built.
    /// </summary>
    private ArrayList GetSearchedRows(GridView gridView, string searchString, string searchOptionString)
    {
      ArrayList searchedRows = null;
      try
      {
        IEnumerable<MaterialDataSet.SchedulePageViewRow> schedQuery = this.GetSearchedRowsInSchedulePageView(searchString, searchOptionString);
        if (schedQuery == null)
        {
          return searchedRows;
        }

        searchedRows = this.GetSearchedRowsInGridView(schedQuery, gridView);
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return searchedRows;
    }

    /// <summary>
    /// Returns a deferred LINQ query, so the table is only read when the caller enumerates it, and
    /// errors raised then are not caught here.
    /// </summary>
    private IEnumerable<MaterialDataSet.SchedulePageViewRow> GetSearchedRowsInSchedulePageView(string searchString, string searchOptionString)
    {
      IEnumerable<MaterialDataSet.SchedulePageViewRow> schedQuery = null;
      try
      {
        // Whitespace-only input returns null, but other input is not trimmed: " 01" does not equal
        // "01".
        if (searchString.Trim().Length == 0)
        {
          return schedQuery;
        }

        // Each case compares one field against the whole search string ignoring case; there is no
        // partial matching, so "01" does not match "010".
        switch (this.GetSearchOption(searchOptionString))
        {
          case ScheduleSearchOptionEnum.ByBarMark:
            schedQuery =
            from schedRow in MmDataManager.MmDataSet.SchedulePageView.Where(schedRow =>
              schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
            where schedRow.Barmark.Equals(searchString, StringComparison.InvariantCultureIgnoreCase)
            select schedRow;
            break;

          case ScheduleSearchOptionEnum.ByShapeCode:
            schedQuery =
            from schedRow in MmDataManager.MmDataSet.SchedulePageView.Where(schedRow =>
              schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
            where schedRow.ShapeCode.Equals(searchString, StringComparison.InvariantCultureIgnoreCase)
            select schedRow;
            break;

          case ScheduleSearchOptionEnum.ByBarSize:
            schedQuery =
            from schedRow in MmDataManager.MmDataSet.SchedulePageView.Where(schedRow =>
              schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
            where schedRow.BarSize.Equals(searchString, StringComparison.InvariantCultureIgnoreCase)
            select schedRow;
            break;

          case ScheduleSearchOptionEnum.ByBarGrade:
            schedQuery =
            from schedRow in MmDataManager.MmDataSet.SchedulePageView.Where(schedRow =>
              schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
            where schedRow.Type.Equals(searchString, StringComparison.InvariantCultureIgnoreCase)
            select schedRow;
            break;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return schedQuery;
    }

    /// <summary>
    /// Maps the displayed option text back to the enum through the Index attributes in config,
    /// falling back to ByBarMark when nothing matches.
    /// </summary>
    private ScheduleSearchOptionEnum GetSearchOption(string searchOptionString)
    {
      ScheduleSearchOptionEnum searchOption = ScheduleSearchOptionEnum.ByBarMark;

      try
      {
        // Define path in config file where search options are listed.
        // Eg. of search option list:
        //
        //    <Schedules>
        //      <Search>
        //        <Options>
        //          <Option Value="By Bar Mark" Index="0" />
        //          <Option Value="By Shape Code" Index="1" />
        //          <Option Value="By Bar Size" Index="2" />
        //          <Option Value="By Bar Grade" Index="3" />
        //        </Options>
        //      </Search>
        //    </Schedules>
        string xmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Schedules/Search/Options");

        string attribName = "Option";
        string[] attribValues = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlPath, attribName);

        attribName = "Index";
        // The two arrays are read in parallel: the value at position ii pairs with the index at
        // position ii.
        string[] index = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlPath, attribName);

        // Search config for searchOption
        for (int ii = 0; ii < attribValues.Length; ii++)
        {
          // Case-insensitive, so "by shape code" matches "By Shape Code"; with the sample config
          // its Index "1" becomes the enum member with value 1.
          if (attribValues[ii].Equals(searchOptionString, StringComparison.InvariantCultureIgnoreCase))
          {
            searchOption = (ScheduleSearchOptionEnum)Convert.ToInt32(index[ii], CultureInfo.InvariantCulture);
            break;
          }
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return searchOption;
    }

    /// <summary>
    /// For every matched data row it scans every grid row and records the handle of each one
    /// holding the same row object (reference equality), so the cost grows with matches times grid
    /// rows, and rows absent from the grid, such as filtered ones, are skipped.
    /// </summary>
    private ArrayList GetSearchedRowsInGridView(IEnumerable<MaterialDataSet.SchedulePageViewRow> schedQuery, GridView gridView)
    {
      ArrayList searchedRows = null;
      try
      {
        if (schedQuery == null)
        {
          return searchedRows;
        }

        searchedRows = new ArrayList();
        foreach (MaterialDataSet.SchedulePageViewRow schedRow in schedQuery)
        {
          for (int rowHandle = 0; rowHandle < gridView.RowCount; ++rowHandle)
          {
            MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)gridView.GetDataRow(rowHandle);
            if (schedRow == row)
            {
              searchedRows.Add(rowHandle);
            }
          }
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return searchedRows;
    }

    /// <summary>
    /// Copies the rows the active grid currently shows into a new SchedulePageView table, so the
    /// value lists reflect only what the user can see.
    /// </summary>
    private MaterialDataSet.SchedulePageViewDataTable GetActiveGridViewDataSource()
    {
      MaterialDataSet.SchedulePageViewDataTable gridViewSource = null;

      try
      {
        GridView gridView = this.GetActiveGridView();
        if (gridView == null)
        {
          return gridViewSource;
        }

        gridViewSource = new MaterialDataSet.SchedulePageViewDataTable();

        // The extended dimension columns are added before copying so that each source ItemArray,
        // which carries those columns when the feature is on, fits the destination's columns.
        if (MmDataManager.ExtendedBarDimensionsFeatureEnabled)
        {
          foreach (string dimVariable in MmDataManager.ExtendedBarDimensions)
          {
            DataColumn col = new DataColumn(dimVariable, MaterialDataManager.ExtendedDimensionColumnType);
            gridViewSource.Columns.Add(col);
          }
        }

        for (int rowHandle = 0; rowHandle < gridView.RowCount; ++rowHandle)
        {
          MaterialDataSet.SchedulePageViewRow srcRow = (MaterialDataSet.SchedulePageViewRow)gridView.GetDataRow(rowHandle);
          MaterialDataSet.SchedulePageViewRow destRow = (MaterialDataSet.SchedulePageViewRow)gridViewSource.NewRow();
          // Copying ItemArray gives the new row the same values while keeping it independent of
          // the grid's source table.
          destRow.ItemArray = srcRow.ItemArray;
          gridViewSource.AddSchedulePageViewRow(destRow);
        }
        // Marks every copied row as unchanged, so the copy carries no pending changes.
        gridViewSource.AcceptChanges();
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return gridViewSource;
    }

    private string[] GetAllBarMarksInSchedulePageView()
    {
      string[] barMarks = null;

      try
      {
        // The copy is made once here, when the query is built; the grouping itself runs twice,
        // once for Count and once for the loop.
        var query =
          from schedRow in this.GetActiveGridViewDataSource().Where(schedRow =>
            schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
          group schedRow by new { schedRow.Barmark } into groupData
          select new { groupData.Key.Barmark };

        int count = query.Count();
        if (count == 0)
        {
          // No rows yields null, not an empty array, and the value drop-down stays empty.
          return barMarks;
        }

        barMarks = new string[count];
        int index = 0;
        // Grouping keeps the order of first appearance, so bar marks "01", "02", "01" give ["01",
        // "02"].
        foreach (var groupData in query)
        {
          barMarks[index] = groupData.Barmark.ToString();
          ++index;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return barMarks;
    }

    /// <summary>
    /// Same pattern as the bar mark list, grouping the shown rows by shape code.
    /// </summary>
    private string[] GetAllBarShapeCodesInSchedulePageView()
    {
      string[] barShapeCodes = null;

      try
      {
        var query =
          from schedRow in this.GetActiveGridViewDataSource().Where(schedRow =>
            schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
          group schedRow by new { schedRow.ShapeCode } into groupData
          select new { groupData.Key.ShapeCode };

        int count = query.Count();
        if (count == 0)
        {
          return barShapeCodes;
        }

        barShapeCodes = new string[count];
        int index = 0;
        foreach (var groupData in query)
        {
          barShapeCodes[index] = groupData.ShapeCode.ToString();
          ++index;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return barShapeCodes;
    }

    /// <summary>
    /// Same pattern, grouping the shown rows by bar size.
    /// </summary>
    private string[] GetAllBarSizesInSchedulePageView()
    {
      string[] barSizes = null;

      try
      {
        var query =
          from schedRow in this.GetActiveGridViewDataSource().Where(schedRow =>
            schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
          group schedRow by new { schedRow.BarSize } into groupData
          select new { groupData.Key.BarSize };

        int count = query.Count();
        if (count == 0)
        {
          return barSizes;
        }

        barSizes = new string[count];
        int index = 0;
        foreach (var groupData in query)
        {
          barSizes[index] = groupData.BarSize.ToString();
          ++index;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return barSizes;
    }

    /// <summary>
    /// Same pattern, grouping by the Type field, which the search matches when the bar grade option
    /// is chosen.
    /// </summary>
    private string[] GetAllBarTypesInSchedulePageView()
    {
      string[] barTypes = null;

      try
      {
        var query =
          from schedRow in this.GetActiveGridViewDataSource().Where(schedRow =>
            schedRow.LineType == (int)ScheduleLineType.ItemLine || !schedRow.IsBarmarkNull())
          group schedRow by new { schedRow.Type } into groupData
          select new { groupData.Key.Type };

        int count = query.Count();
        if (count == 0)
        {
          return barTypes;
        }

        barTypes = new string[count];
        int index = 0;
        foreach (var groupData in query)
        {
          barTypes[index] = groupData.Type.ToString();
          ++index;
        }
      }
      catch (DataManager.MmException ex)
      {
        MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return barTypes;
    }

    #endregion Search Toolbar

  }
}
