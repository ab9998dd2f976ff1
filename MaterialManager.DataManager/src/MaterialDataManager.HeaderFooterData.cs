/*
 * Answers paging and header/footer questions for a printed schedule by querying the typed
 * MaterialDataSet in MmDataSet; two members read the filtered copy in MmSODFilter.FilteredDataSet
 * instead. Line counts come from DataTable.Select filter strings that combine page bounds, drawing
 * sheet and an optional column/value pair. Page counts come from one of three sources: a fixed
 * page height from the SOD configuration, the highest stored PageNo, or a line count divided by
 * ConfigLinesPerPage. Header data is assembled from DrawingSheet, ScheduleSheet, the revision
 * tables, Project, Customer and Company, and footers come from the foot notes of a ScheduleSheet
 * row. Results go back through ref or out parameters, and GetHeaderFooterColumnValue depends on
 * GetNoOfPages for its page range check.
 */
namespace MaterialManager.DataManager
{
  using System;
  using System.Data;
  using System.Globalization;
  using System.Linq;

  /// <summary>
  /// This interface provides methods to access schedule information from a MaterialDataSet.
  /// During initialisation of this interface a MaterialDataSet has to be supplied.
  /// </summary>
  public partial class MaterialDataManager : IMaterialDataManager
  {
    /// <summary>
    /// Obtain the count of total number of lines in schedule
    /// </summary>
    /// <param name="noOfLines">Total lines count</param>
    public void GetNoOfLines(ref int noOfLines)
    {
      // Counts rows of SchedulePageView in MmSODFilter.FilteredDataSet, not in MmDataSet, so the
      // result reflects whatever filtering produced that data set. The table is looked up by name
      // and must exist there.
      noOfLines = this.MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows.Count;
    }

    /// <summary>
    /// returns the count of  Rows in the ScheduleLine table
    /// based on the PageNo
    /// </summary>
    /// <param name="pageStart">Starting Page no</param>
    /// <param name="pageEnd">Ending Page no</param>
    /// <returns>The Count of the Rows in the ScheduleLineTable</returns>
    public int GetNoOfLines(int pageStart, int pageEnd)
    {
      // The drawing sheet number is fixed, so only lines of sheet "100" inside the page range are
      // counted. Both pageStart and pageEnd are inclusive.
      string drawingSheetNo = @"100";

      // Now Retrieve the Line info from the ScheduleLine Table
      string sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND DrawingSheetNo = '{2}'", pageStart, pageEnd, DoubleQuotes(drawingSheetNo));
      // GetLength(0) on the one-dimensional array returned by Select equals its Length, which is
      // the number of matching ScheduleLine rows.
      return this.MmDataSet.ScheduleLine.Select(sFilter).GetLength(0);
    }

    /// <summary>
    /// Gets the number of rows of the schedule line for a page (range)
    /// </summary>
    /// <param name="pageStart">Start page</param>
    /// <param name="pageEnd">End page</param>
    /// <param name="noOfLines">Number of rows</param>
    /// <param name="drawingSheetId">The drawing sheet id.</param>
    public void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, int drawingSheetId)
    {
      // Now Retrieve the Line info from the ScheduleLine Table
      string sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND DrawingSheetId = '{2}'", pageStart, pageEnd, drawingSheetId);
      // Uses the same inclusive page range as the overload above but keys on DrawingSheetId.
      // Example: pageStart 2, pageEnd 4 and drawingSheetId 7 count the ScheduleLine rows of sheet
      // 7 on pages 2, 3 and 4.
      noOfLines = this.MmDataSet.ScheduleLine.Select(sFilter).Length;
    }

    /// <summary>
    /// Gets the total number of lines.
    /// </summary>
    /// <param name="noOfLines">The total number of lines</param>
    /// <param name="filterColumn">The column to use for filtering.</param>
    /// <param name="filterValue">The column value to use for filtering.</param>
    /// <param name="pageStart">The beginning page</param>
    /// <param name="pageEnd">The end page</param>
    public void GetNoOfLines(ref int noOfLines, string filterColumn, string filterValue, int pageStart, int pageEnd)
    {
      // The filter is built in two passes. The first pass handles only the DrawingSheetNo column
      // together with page bounds. The second, general pass runs when the first produced no
      // filter.
      string sFilter = null;

      // Null and empty strings are treated alike, for both the column and the value.
      bool bFilterValue = !string.IsNullOrEmpty(filterValue);
      bool bFilterColumn = !string.IsNullOrEmpty(filterColumn);

      if (bFilterValue)
      {
        // Page bounds are honoured only when the column is exactly "DrawingSheetNo", compared
        // case-sensitively. Any other column ignores pageStart and pageEnd entirely.
        if (bFilterColumn
          && filterColumn == "DrawingSheetNo")
        {
          // Filter on both drawingsheet number and pagenos
          if ((pageStart <= pageEnd) && pageStart > 0)
          {
            // A usable range needs pageStart of at least 1 and no greater than pageEnd, with both
            // bounds inclusive. Example: 2..5 with value A1 gives PageNo>=2 AND PageNo<=5 AND
            // DrawingSheetNo = 'A1', the value first passing through DoubleQuotes.
            sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND {2} = '{3}'", pageStart, pageEnd, filterColumn, DoubleQuotes(filterValue));
          }
          else if (pageStart <= 0 && pageEnd <= 0)
          {
            // Only filter on drawingsheetnumber
            sFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, DoubleQuotes(filterValue));
          }
        }
      }

      // Other combinations leave sFilter null here and fall through to the general pass. Examples
      // are pageStart 3 with pageEnd 1, or pageStart 0 with pageEnd 4. That pass counts the whole
      // sheet with no page bounds.
      if (sFilter != null)
      {
        // This count comes from MmDataSet.SchedulePageView, unlike the ref-only overload, which
        // reads the filtered data set.
        noOfLines = this.MmDataSet.SchedulePageView.Select(sFilter).Length;
        return;
      }

      // The general pass works as follows. A value with a column becomes an equality test, and a
      // column without a value counts rows where that column is NULL. A value without a column
      // builds no filter.
      if (bFilterValue)
      {
        // a filter value is defined
        if (bFilterColumn)
        {
          // and a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, DoubleQuotes(filterValue));
        }
      }
      else
      {
        // no filter value is defined
        if (bFilterColumn)
        {
          // but a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "{0} IS NULL ", filterColumn);
        }
        else
        {
          // there is no filter
          sFilter = null;
        }
      }

      // When no filter could be built, every row of SchedulePageView is counted. This includes the
      // case of a value given without a column.
      if (sFilter != null)
      {
        noOfLines = this.MmDataSet.SchedulePageView.Select(sFilter).Length;
        return;
      }

      // Filter all data
      noOfLines = this.MmDataSet.SchedulePageView.Select().Length;
    }

    /// <summary>
    /// Gets the total number of lines. (Following the same format as old version of SMT high end)
    /// </summary>
    /// <param name="pageStart">Start page</param>
    /// <param name="pageEnd">End page</param>
    /// <param name="noOfLines">Number of rows</param>
    /// <param name="drawingSheetNo">The drawing sheet number</param>
    /// <param name="filterValue">The column value to use for filtering.</param>
    /// <param name="filterColumn">The column to use for filtering.</param>
    /// <param name="sortColumn">The column to use for sorting (obsolete).</param>
    public void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, string drawingSheetNo, string filterValue, string filterColumn, string sortColumn)
    {
      // Each filter in this overload includes the inclusive page range and the drawing sheet
      // number. The page bounds go in as given, so an inverted range such as 5..2 matches no rows.
      string sFilter = null;

      // A null or empty sheet number is counted as the sheet stored under the literal
      // "UNASSIGNED".
      if (string.IsNullOrEmpty(drawingSheetNo))
      {
        drawingSheetNo = "UNASSIGNED";
      }

      bool bFilterValue = !string.IsNullOrEmpty(filterValue);
      bool bFilterColumn = !string.IsNullOrEmpty(filterColumn);

      // A value without a column leaves sFilter null, so none of the three filters below is built.
      if (bFilterValue)
      {
        // a filter value is defined
        if (bFilterColumn)
        {
          // and a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND {2} = '{3}' AND DrawingSheetNo='{4}'", pageStart, pageEnd, filterColumn, DoubleQuotes(filterValue), DoubleQuotes(drawingSheetNo));
        }
      }
      else
      {
        // no filter value is defined
        if (bFilterColumn)
        {
          // but a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND {2} IS NULL AND DrawingSheetNo='{3}'", pageStart, pageEnd, filterColumn, DoubleQuotes(drawingSheetNo));
        }
        else
        {
          // there is no filter
          sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND DrawingSheetNo='{2}'", pageStart, pageEnd, DoubleQuotes(drawingSheetNo));
        }
      }

      // GetLength(0) equals the number of SchedulePageView rows matched by the filter.
      noOfLines = this.MmDataSet.SchedulePageView.Select(sFilter).GetLength(0);
    }

    /// <summary>
    /// Determines the number of pages based on a fixed layout
    /// </summary>
    /// <param name="noOfPages">The number of pages</param>
    public void GetNoOfPages(ref int noOfPages)
    {
      // Fills a fresh MmSODConfig from the current SOD configuration through GetSODConfig before
      // its layout settings are read.
      MmSODConfig sodConfig = new MmSODConfig();
      this.GetSODConfig(ref sodConfig);
      // When Incl_StraightBarsForSOD is off, InclStraightBar is cleared and InclCouplStrBar is set
      // on this local config.
      if (!this.Incl_StraightBarsForSOD)
      {
        sodConfig.InclStraightBar = false;
        sodConfig.InclCouplStrBar = true;
      }

      // FixedHeight serves as the number of lines per page.
      int noOfLinesPerPage = sodConfig.FixedHeight;
      // Only the exact, case-sensitive TableType "Fixed Length" pages the data. Every other table
      // type counts as a single page, however many lines there are.
      if (sodConfig.TableType.Equals("Fixed Length"))
      {
        int noOfLines = this.MmSODFilter.FilteredDataSet.Tables["SchedulePageView"].Rows.Count;
        // This is ceiling division over the filtered line count. Example: 25 lines at 10 per page
        // give 25/10 = 2, plus 1 for the remainder 5, so 3 pages. 20 lines give exactly 2.
        noOfPages = noOfLines / noOfLinesPerPage;
        if (noOfLines % noOfLinesPerPage > 0)
        {
          noOfPages = noOfPages + 1;
        }
      }
      else
      {
        noOfPages = 1;
      }
    }

    /// <summary>
    /// Determines the number of pages based on the actual data
    /// <return>Return type of int for getting the maximum number of TotalPages</return>
    /// </summary>
    public int GetNoOfPages()
    {
      // Now find the last Page No
      int noOfPages = 0;
      // The aggregate Max(PageNo) inside the filter selects every ScheduleLine row on the highest
      // page number in the whole table, regardless of drawing sheet or job.
      string sFilter = string.Format(CultureInfo.InvariantCulture, "PageNo=Max(PageNo)");
      DataRow[] Rows = this.MmDataSet.ScheduleLine.Select(sFilter);
      if (Rows != null)
      {
        if (Rows.Length >= 1)
        {
          // All selected rows share the maximum PageNo, so the first row is enough. Example: lines
          // on pages 1, 1 and 3 give 3.
          noOfPages = ((MaterialDataSet.ScheduleLineRow)Rows[0]).PageNo;
        }
        else if (Rows.Length == 0)
        {
          // An empty ScheduleLine table yields 0 pages.
          noOfPages = 0;
        }
      }

      return noOfPages;
    }

    /// <summary>
    /// Determines the number of pages based on the actual data
    /// </summary>
    /// <param name="noOfPages">The number of pages</param>
    /// <param name="drawingSheetId">The drawing sheet id.</param>
    public void GetNoOfPages(ref int noOfPages, int drawingSheetId)
    {
      // Selects the lines of one drawing sheet for the job held in Constants.StrJobNumber.
      string strFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
      DataRow[] rows = this.MmDataSet.ScheduleLine.Select(strFilter);

      if (rows != null)
      {
        if (rows.Length >= 1)
        {
          // noOfPages is not reset first; it is only raised to each larger PageNo, so the caller's
          // incoming value acts as a floor. Example: starting at 0 with lines on pages 1, 3 and 2
          // gives 3. Starting at 5 leaves 5. No matching lines leave it unchanged.
          foreach (MaterialDataSet.ScheduleLineRow scheduleLineRow in rows.Cast<MaterialDataSet.ScheduleLineRow>())
          {
            if (noOfPages < scheduleLineRow.PageNo)
            {
              noOfPages = scheduleLineRow.PageNo;
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets the no of pages. (Following the same format as old version of SMT high end)
    /// </summary>
    /// <param name="noOfPages">Number of pages</param>
    /// <param name="filterColumn">The column to use for filtering.</param>
    /// <param name="filterValue">The column value to use for filtering.</param>
    public void GetNoOfPages(ref int noOfPages, string filterColumn, string filterValue)
    {
      // The page count is the number of lines matching the column/value filter divided by
      // ConfigLinesPerPage, rounded up. Unlike the first overload above, no page bounds apply
      // here.
      int noOfLines = 0;
      string sFilter = null;

      bool bFilterValue = !string.IsNullOrEmpty(filterValue);
      bool bFilterColumn = !string.IsNullOrEmpty(filterColumn);

      if (bFilterValue)
      {
        // a filter value is defined
        if (bFilterColumn)
        {
          // and a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, DoubleQuotes(filterValue));
        }
      }
      else
      {
        // no filter value is defined
        if (bFilterColumn)
        {
          // but a filter column is defined
          sFilter = string.Format(CultureInfo.InvariantCulture, "{0} IS NULL ", filterColumn);
        }
        else
        {
          // there is no filter
          sFilter = null;
        }
      }

      // A value without a column, or neither one given, counts every SchedulePageView row.
      if (sFilter != null)
      {
        noOfLines = this.MmDataSet.SchedulePageView.Select(sFilter).Length;
      }
      else
      {
        noOfLines = this.MmDataSet.SchedulePageView.Select().Length;
      }

      // A lines-per-page setting of zero gives 0 pages instead of dividing by zero. A negative
      // setting leaves noOfPages at the caller's value.
      if (this.ConfigLinesPerPage == 0)
      {
        noOfPages = 0;
      }
      else if (this.ConfigLinesPerPage > 0)
      {
        // Example: 45 lines with ConfigLinesPerPage 20 give 45/20 = 2 with remainder 5, so 3
        // pages.
        noOfPages = noOfLines / this.ConfigLinesPerPage;
        if ((noOfLines % this.ConfigLinesPerPage) > 0)
        {
          noOfPages = noOfPages + 1;
        }
      }
    }

    /// <summary>
    /// Get the schedule sheet header data for a specific page number
    /// </summary>
    /// <param name="header"> data about schedule header</param>
    /// <param name="pageNo">the number of the page</param>
    public void GetHeaderData(ref MmHeader header, int pageNo)
    {
      // SheetNo is matched as quoted text against every ScheduleSheet row, across all drawing
      // sheets and jobs.
      string sFilter = string.Format(CultureInfo.InvariantCulture, "SheetNo='{0}'", pageNo);
      DataRow[] Rows = this.MmDataSet.ScheduleSheet.Select(sFilter);
      // Header fields are filled only when exactly one sheet row matches. With two or more matches
      // the header is left as passed in.
      if (Rows != null && Rows.Length == 1)
      {
        MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)Rows[0];
        header.CheckedBy = oScheduleSheetRow.CheckedBy;
        // Dates become short date strings in the current culture.
        header.CheckedDate = oScheduleSheetRow.CheckedDate.ToShortDateString();
        header.DrawingSheetId = oScheduleSheetRow.DrawingSheetId;
        header.DrawnBy = oScheduleSheetRow.PreparedBy;
        header.DrawnDate = oScheduleSheetRow.PreparedDate.ToShortDateString();
        header.JobNumber = oScheduleSheetRow.JobNumber;
        header.SheetNo = oScheduleSheetRow.SheetNo;
      }
      else if (Rows.Length == 0)
      {
        // A missing sheet is an error for the header, whereas GetFooterData leaves the footer
        // unchanged in the same case.
        throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows selected with SheetNo:{0}.", pageNo));
      }
    }

    /// <summary>
    /// obtains the info about the header for a given DrawingSheet and PageNo
    /// </summary>
    /// <param name="header">The schedule sheet header data</param>
    /// <param name="pageNo">the number of the page</param>
    /// <param name="drawingSheetId">ID of the drawingsheet</param>
    public void GetHeaderData(ref MmHeader header, int pageNo, int drawingSheetId)
    {
      // Both lookups use primary key finds with Constants.StrJobNumber as the job. The page number
      // is passed as invariant-culture text because SheetNo is a string key.
      MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(drawingSheetId, Constants.StrJobNumber, pageNo.ToString(CultureInfo.InvariantCulture));

      MaterialDataSet.DrawingSheetRow oDrawingSheet = this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);

      // Drawing sheet fields are filled independently of the schedule sheet, so they are set even
      // when the page has no ScheduleSheet row.
      if (oDrawingSheet != null)
      {
        header.Location = oDrawingSheet.Location;
        header.MaterialFor = oDrawingSheet.MaterialFor;
        header.Code = oDrawingSheet.Code;
        header.Originator = oDrawingSheet.Originator;
        header.Zone = oDrawingSheet.Zone;
        header.Level = oDrawingSheet.Level;
        header.Type = oDrawingSheet.Type;
        header.Role = oDrawingSheet.Role;
      }

      // Everything below needs the sheet row for this page. Without it, the header keeps its prior
      // values for these fields, including RevisionMark and the user fields.
      if (oScheduleSheetRow != null)
      {
        header.CheckedBy = oScheduleSheetRow.CheckedBy;
        header.CheckedDate = oScheduleSheetRow.CheckedDate.ToShortDateString();

        string drawingSheetNumber = string.Empty;
        // The local starts empty before GetDrawingSheetNo fills it from the drawing sheet id.
        this.GetDrawingSheetNo(drawingSheetId, ref drawingSheetNumber);

        header.DrawingSheetNo = drawingSheetNumber;

        header.DrawingSheetId = oScheduleSheetRow.DrawingSheetId;
        header.DrawnBy = oScheduleSheetRow.PreparedBy;
        header.DrawnDate = oScheduleSheetRow.PreparedDate.ToShortDateString();
        header.JobNumber = oScheduleSheetRow.JobNumber;
        header.IssueStatus = oScheduleSheetRow.IssueStatus;

        // The project is found by the job number just copied from the sheet row. If it is missing,
        // DisplayJobNumber and Address keep their earlier values.
        MaterialDataSet.ProjectRow projectTable = this.MmDataSet.Project.FindByJobNumber(header.JobNumber);

        if (projectTable != null)
        {
          header.DisplayJobNumber = projectTable.DisplayJobNumber;
          header.Address = projectTable.Address;
        }

        header.SheetNo = oScheduleSheetRow.SheetNo;
        // The revision is looked up at the sheet's own RevisionLevel, narrowed to short for the
        // key. No revision row gives an empty IssuedDate.
        MaterialDataSet.ScheduleRevisionRow oScheduleRevisionRow = this.MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(oScheduleSheetRow.DrawingSheetId, oScheduleSheetRow.JobNumber, (short)oScheduleSheetRow.RevisionLevel, oScheduleSheetRow.SheetNo);
        if (oScheduleRevisionRow != null)
        {
          header.IssuedDate = oScheduleRevisionRow.IssuedDate.ToShortDateString();
        }
        else
        {
          header.IssuedDate = string.Empty;
        }

        // In each of the twenty user fields below, a DB null becomes an empty string and any
        // stored text is copied as is.
        if (oScheduleSheetRow.IsUserField1Null())
        {
          header.UserField1 = "";
        }
        else
        {
          header.UserField1 = oScheduleSheetRow.UserField1;
        }

        if (oScheduleSheetRow.IsUserField2Null())
        {
          header.UserField2 = "";
        }
        else
        {
          header.UserField2 = oScheduleSheetRow.UserField2;
        }

        if (oScheduleSheetRow.IsUserField3Null())
        {
          header.UserField3 = "";
        }
        else
        {
          header.UserField3 = oScheduleSheetRow.UserField3;
        }

        if (oScheduleSheetRow.IsUserField4Null())
        {
          header.UserField4 = "";
        }
        else
        {
          header.UserField4 = oScheduleSheetRow.UserField4;
        }

        if (oScheduleSheetRow.IsUserField5Null())
        {
          header.UserField5 = "";
        }
        else
        {
          header.UserField5 = oScheduleSheetRow.UserField5;
        }

        if (oScheduleSheetRow.IsUserField6Null())
        {
          header.UserField6 = string.Empty;
        }
        else
        {
          header.UserField6 = oScheduleSheetRow.UserField6;
        }

        if (oScheduleSheetRow.IsUserField7Null())
        {
          header.UserField7 = string.Empty;
        }
        else
        {
          header.UserField7 = oScheduleSheetRow.UserField7;
        }

        if (oScheduleSheetRow.IsUserField8Null())
        {
          header.UserField8 = string.Empty;
        }
        else
        {
          header.UserField8 = oScheduleSheetRow.UserField8;
        }

        if (oScheduleSheetRow.IsUserField9Null())
        {
          header.UserField9 = string.Empty;
        }
        else
        {
          header.UserField9 = oScheduleSheetRow.UserField9;
        }

        if (oScheduleSheetRow.IsUserField10Null())
        {
          header.UserField10 = string.Empty;
        }
        else
        {
          header.UserField10 = oScheduleSheetRow.UserField10;
        }

        if (oScheduleSheetRow.IsUserField11Null())
        {
          header.UserField11 = string.Empty;
        }
        else
        {
          header.UserField11 = oScheduleSheetRow.UserField11;
        }

        if (oScheduleSheetRow.IsUserField12Null())
        {
          header.UserField12 = string.Empty;
        }
        else
        {
          header.UserField12 = oScheduleSheetRow.UserField12;
        }

        if (oScheduleSheetRow.IsUserField13Null())
        {
          header.UserField13 = string.Empty;
        }
        else
        {
          header.UserField13 = oScheduleSheetRow.UserField13;
        }

        if (oScheduleSheetRow.IsUserField14Null())
        {
          header.UserField14 = string.Empty;
        }
        else
        {
          header.UserField14 = oScheduleSheetRow.UserField14;
        }

        if (oScheduleSheetRow.IsUserField15Null())
        {
          header.UserField15 = string.Empty;
        }
        else
        {
          header.UserField15 = oScheduleSheetRow.UserField15;
        }

        if (oScheduleSheetRow.IsUserField16Null())
        {
          header.UserField16 = string.Empty;
        }
        else
        {
          header.UserField16 = oScheduleSheetRow.UserField16;
        }

        if (oScheduleSheetRow.IsUserField17Null())
        {
          header.UserField17 = string.Empty;
        }
        else
        {
          header.UserField17 = oScheduleSheetRow.UserField17;
        }

        if (oScheduleSheetRow.IsUserField18Null())
        {
          header.UserField18 = string.Empty;
        }
        else
        {
          header.UserField18 = oScheduleSheetRow.UserField18;
        }

        if (oScheduleSheetRow.IsUserField19Null())
        {
          header.UserField19 = string.Empty;
        }
        else
        {
          header.UserField19 = oScheduleSheetRow.UserField19;
        }

        if (oScheduleSheetRow.IsUserField20Null())
        {
          header.UserField20 = string.Empty;
        }
        else
        {
          header.UserField20 = oScheduleSheetRow.UserField20;
        }

        // The company, customer and project names come from the project linked to the sheet's job.
        // The customer is keyed by the company id and customer id held on that project.
        MaterialDataSet.ProjectRow mmProject = this.MmDataSet.Project.FindByJobNumber(oScheduleSheetRow.JobNumber);
        MaterialDataSet.CustomerRow mmCustomer = this.MmDataSet.Customer.FindByCompanyIdCustomerId(mmProject.CompanyId, mmProject.CustomerId);
        MaterialDataSet.CompanyRow mmCompany = this.MmDataSet.Company.FindByCompanyId(mmProject.CompanyId);
        header.CompanyName = mmCompany["Name"].ToString();
        header.CustomerName = mmCustomer["Name"].ToString();
        header.JobName = mmProject["JobName"].ToString();
        header.SiteReference1 = mmProject["SiteReference1"].ToString();
        header.SiteReference2 = mmProject["SiteReference2"].ToString();

        // RevisionMark becomes the mark of the highest RevisionLevel among this page's schedule
        // view rows. The start value of -1 lets level 0 qualify.
        int maxRevisionLevel = -1;
        string revisionMark = string.Empty;
        // The guard checks this.SchedulePageView, while the query below runs on
        // MmDataSet.SchedulePageView.
        if (this.SchedulePageView.Rows.Count > 0)
        {
          //Assumed that a sheet revision will be always there
          string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId = '{1}' AND PageNo='{2}'", oScheduleSheetRow.JobNumber, oScheduleSheetRow.DrawingSheetId, pageNo);
          // Rows are matched on the job, drawing sheet and page of this sheet row.
          DataRow[] idrArray = this.MmDataSet.SchedulePageView.Select(filter);
          if (idrArray != null && idrArray.Length > 0)
          {
            foreach (MaterialDataSet.SchedulePageViewRow schedulePageViewRow in idrArray.Cast<MaterialDataSet.SchedulePageViewRow>())
            {
              if (schedulePageViewRow.IsBarmarkNull() == false && string.IsNullOrEmpty(schedulePageViewRow.Barmark) == false) // A empty row is also inserted in SchedulePageView table. We need to exclude those rows.
              {
                // The strict comparison keeps the first row seen at a tied level. Example: levels
                // 1 "A", 2 "B" and 2 "C" in that order give "B".
                if (schedulePageViewRow.RevisionLevel > maxRevisionLevel)
                {
                  maxRevisionLevel = schedulePageViewRow.RevisionLevel;
                  revisionMark = schedulePageViewRow.RevisionMark;
                }
              }
            }
          }
        }

        // With no qualifying row, the mark is set to empty rather than left unchanged.
        header.RevisionMark = revisionMark;
      }
    }

    /// <summary>
    /// Gets the info about the Footer for a given page
    /// </summary>
    /// <param name="footer">Footer content</param>
    /// <param name="pageNo">Page no for the page</param>
    public void GetFooterData(ref MmFooter footer, int pageNo)
    {
      // The footer lookup matches by sheet number alone, across all drawing sheets.
      string sFilter = string.Format(CultureInfo.InvariantCulture, "SheetNo='{0}'", pageNo);
      DataRow[] Rows = this.MmDataSet.ScheduleSheet.Select(sFilter);
      // Exactly one match fills both foot notes. Zero or several matches leave the footer as
      // passed in, and no error is raised.
      if (Rows != null && Rows.Length == 1)
      {
        MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)Rows[0];
        footer.FootNote1 = oScheduleSheetRow.FootNote1;
        footer.FootNote2 = oScheduleSheetRow.FootNote2;
      }
    }

    /// <summary>
    /// Gets the info about the Footer for a given pageno and drawingsheetid (combination can be used only once in dataset)
    /// </summary>
    /// <param name="footer">Footer content</param>
    /// <param name="pageNo">Page no for the page</param>
    /// <param name="drawingSheetId">The drawing sheet id.</param>
    public void GetFooterData(ref MmFooter footer, int pageNo, int drawingSheetId)
    {
      // Adding the drawing sheet id matches the page within one sheet; the job is not part of this
      // filter.
      string sFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND SheetNo='{1}'", drawingSheetId, pageNo);
      DataRow[] Rows = this.MmDataSet.ScheduleSheet.Select(sFilter);

      if (Rows == null)
      {
        return;
      }

      // As in the overload above, only a single match is copied; otherwise the footer is
      // untouched.
      if (Rows.Length == 1)
      {
        MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)Rows[0];
        footer.FootNote1 = oScheduleSheetRow.FootNote1;
        footer.FootNote2 = oScheduleSheetRow.FootNote2;
      }
    }

    /// <summary>
    /// Gets all header and footer fields for the 'header' and 'footer' regions.
    /// </summary>
    /// <remarks>Current values are set on misc fields and company/site/layout reference fields.
    /// Remaining misc fields are set using user field values.</remarks>
    /// <param name="drawingSheetId">ID of the drawing sheet</param>
    /// <param name="header">Header fields</param>
    /// <param name="footer">Footer fields</param>
    public void GetDrawingSheetHeaderAndFooter(
      int drawingSheetId,
      ref MmHeader header,
      ref MmFooter footer)
    {
      // This header is built at drawing sheet level, not page level. Its data comes from the
      // DrawingSheet row for this id and Constants.StrJobNumber, that sheet's current revision,
      // schedule sheet 1, and the linked project, customer and company.
      MaterialDataSet.DrawingSheetRow oDrawingSheet = this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);

      if (oDrawingSheet != null)
      {
        header.CheckedBy = oDrawingSheet.CheckedBy;
        // Dates here use Convert.ToString, which gives the full date and time text in the current
        // culture, unlike the short dates used for page headers.
        header.CheckedDate = Convert.ToString(oDrawingSheet.CheckedDate);
        header.DrawingSheetId = oDrawingSheet.DrawingSheetId;
        header.DrawingSheetNo = oDrawingSheet.DrawingSheetNo;
        header.DrawnBy = oDrawingSheet.DrawnBy;
        header.DrawnDate = Convert.ToString(oDrawingSheet.PreparedDate);
        header.JobNumber = oDrawingSheet.JobNumber;
        header.Location = oDrawingSheet.Location;
        header.MaterialFor = oDrawingSheet.MaterialFor;

        // The revision row is found at the drawing sheet's current RevisionLevel.
        MaterialDataSet.DrawingSheetRevisionRow oDrawingSheetRevisionRow =
          this.MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(
          oDrawingSheet.DrawingSheetId,
          oDrawingSheet.JobNumber,
          oDrawingSheet.RevisionLevel);

        // If that revision row is absent, both IssuedDate and RevisionMark become empty.
        if (oDrawingSheetRevisionRow != null)
        {
          header.IssuedDate = oDrawingSheetRevisionRow.IssuedDate.ToShortDateString();
          header.RevisionMark = oDrawingSheetRevisionRow.RevisionMark;
        }
        else
        {
          header.IssuedDate = string.Empty;
          header.RevisionMark = string.Empty;
        }

        // Foot note data is stored in record with SheetNo = 1.
        MaterialDataSet.ScheduleSheetRow scheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(oDrawingSheet.DrawingSheetId, oDrawingSheet.JobNumber, "1");
        // Without sheet 1, the foot notes and user fields are not touched, and DrawnDate keeps the
        // drawing sheet's PreparedDate.
        if (scheduleSheetRow != null)
        {
          // Reading through the column indexer turns a DB null into an empty string, because
          // DBNull.ToString returns an empty string.
          footer.FootNote1 = scheduleSheetRow["FootNote1"].ToString();
          footer.FootNote2 = scheduleSheetRow["FootNote2"].ToString();
          // Overwrites the DrawnDate set above from the drawing sheet with the PreparedDate of
          // sheet 1.
          header.DrawnDate = Convert.ToString(scheduleSheetRow.PreparedDate);

          // User fields.
          if (scheduleSheetRow.IsUserField1Null())
          {
            header.UserField1 = "";
          }
          else
          {
            header.UserField1 = scheduleSheetRow.UserField1;
          }

          if (scheduleSheetRow.IsUserField2Null())
          {
            header.UserField2 = "";
          }
          else
          {
            header.UserField2 = scheduleSheetRow.UserField2;
          }

          if (scheduleSheetRow.IsUserField3Null())
          {
            header.UserField3 = "";
          }
          else
          {
            header.UserField3 = scheduleSheetRow.UserField3;
          }

          if (scheduleSheetRow.IsUserField4Null())
          {
            header.UserField4 = "";
          }
          else
          {
            header.UserField4 = scheduleSheetRow.UserField4;
          }

          if (scheduleSheetRow.IsUserField5Null())
          {
            header.UserField5 = "";
          }
          else
          {
            header.UserField5 = scheduleSheetRow.UserField5;
          }

          if (scheduleSheetRow.IsUserField6Null())
          {
            header.UserField6 = string.Empty;
          }
          else
          {
            header.UserField6 = scheduleSheetRow.UserField6;
          }

          if (scheduleSheetRow.IsUserField7Null())
          {
            header.UserField7 = string.Empty;
          }
          else
          {
            header.UserField7 = scheduleSheetRow.UserField7;
          }

          if (scheduleSheetRow.IsUserField8Null())
          {
            header.UserField8 = string.Empty;
          }
          else
          {
            header.UserField8 = scheduleSheetRow.UserField8;
          }

          if (scheduleSheetRow.IsUserField9Null())
          {
            header.UserField9 = string.Empty;
          }
          else
          {
            header.UserField9 = scheduleSheetRow.UserField9;
          }

          if (scheduleSheetRow.IsUserField10Null())
          {
            header.UserField10 = string.Empty;
          }
          else
          {
            header.UserField10 = scheduleSheetRow.UserField10;
          }

          if (scheduleSheetRow.IsUserField11Null())
          {
            header.UserField11 = string.Empty;
          }
          else
          {
            header.UserField11 = scheduleSheetRow.UserField11;
          }

          if (scheduleSheetRow.IsUserField12Null())
          {
            header.UserField12 = string.Empty;
          }
          else
          {
            header.UserField12 = scheduleSheetRow.UserField12;
          }

          if (scheduleSheetRow.IsUserField13Null())
          {
            header.UserField13 = string.Empty;
          }
          else
          {
            header.UserField13 = scheduleSheetRow.UserField13;
          }

          if (scheduleSheetRow.IsUserField14Null())
          {
            header.UserField14 = string.Empty;
          }
          else
          {
            header.UserField14 = scheduleSheetRow.UserField14;
          }

          if (scheduleSheetRow.IsUserField15Null())
          {
            header.UserField15 = string.Empty;
          }
          else
          {
            header.UserField15 = scheduleSheetRow.UserField15;
          }

          if (scheduleSheetRow.IsUserField16Null())
          {
            header.UserField16 = string.Empty;
          }
          else
          {
            header.UserField16 = scheduleSheetRow.UserField16;
          }

          if (scheduleSheetRow.IsUserField17Null())
          {
            header.UserField17 = string.Empty;
          }
          else
          {
            header.UserField17 = scheduleSheetRow.UserField17;
          }

          if (scheduleSheetRow.IsUserField18Null())
          {
            header.UserField18 = string.Empty;
          }
          else
          {
            header.UserField18 = scheduleSheetRow.UserField18;
          }

          if (scheduleSheetRow.IsUserField19Null())
          {
            header.UserField19 = string.Empty;
          }
          else
          {
            header.UserField19 = scheduleSheetRow.UserField19;
          }

          if (scheduleSheetRow.IsUserField20Null())
          {
            header.UserField20 = string.Empty;
          }
          else
          {
            header.UserField20 = scheduleSheetRow.UserField20;
          }
        }

        // The project, customer and company are found through the drawing sheet's job number.
        MaterialDataSet.ProjectRow mmProject = this.MmDataSet.Project.FindByJobNumber(oDrawingSheet.JobNumber);
        MaterialDataSet.CustomerRow mmCustomer = this.MmDataSet.Customer.FindByCompanyIdCustomerId(mmProject.CompanyId, mmProject.CustomerId);
        MaterialDataSet.CompanyRow mmCompany = this.MmDataSet.Company.FindByCompanyId(mmProject.CompanyId);

        // Names are copied only from rows that were found, so a missing company or customer leaves
        // those header fields unchanged.
        if (mmCompany != null)
        {
          header.CompanyName = mmCompany["Name"].ToString();
        }

        if (mmCustomer != null)
        {
          header.CustomerName = mmCustomer["Name"].ToString();
        }

        if (mmProject != null)
        {
          header.JobName = mmProject["JobName"].ToString();
          header.SiteReference1 = mmProject["SiteReference1"].ToString();
          header.SiteReference2 = mmProject["SiteReference2"].ToString();
          header.DisplayJobNumber = mmProject["DisplayJobNumber"].ToString();
          header.DrawingSetNumber = mmProject["DrawingSetNumber"].ToString();
          header.Address = mmProject["Address"].ToString();
        }
      }
      else
      {
        // An unknown drawing sheet id is an error here, unlike the page-level header, which fills
        // whatever it can find.
        throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheet with ID {0} does not exist.", drawingSheetId));
      }
    }

    /// <summary>
    /// Gets the information for the user field specified by the user
    /// </summary>
    /// <param name="DrawingSheetId"> specifying the id of the drawing sheet</param>
    /// <param name="userFieldId">The user field id.</param>
    /// <param name="pageNo">the number of the page required to set header and footer data</param>
    /// <param name="FieldName">Gets the name of the user field</param>
    /// <param name="FieldValue">Gets the Value of the User field</param>
    public void GetUserFieldInfo(
      int DrawingSheetId,
      UserFields userFieldId,
      int pageNo,
      out string FieldName,
      out string FieldValue)
    {
      // Both outputs start empty, so every early exit returns empty strings unless a default label
      // was set.
      FieldName = string.Empty;
      FieldValue = string.Empty;
      string dataUserField = string.Empty;

      MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = null;

      // The keys use this.JobFilter passed through DoubleQuotes as the job number, rather than
      // Constants.StrJobNumber as in the header methods. A missing drawing sheet leaves both
      // outputs empty.
      MaterialDataSet.DrawingSheetRow oDrawingSheetRow = this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(DrawingSheetId, DoubleQuotes(this.JobFilter));

      if (oDrawingSheetRow != null)
      {
        // A page number of zero or less falls back to sheet "1".
        if (pageNo > 0)
        {
          oScheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(DrawingSheetId, DoubleQuotes(this.JobFilter), pageNo.ToString(CultureInfo.InvariantCulture));
        }
        else
        {
          oScheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(DrawingSheetId, DoubleQuotes(this.JobFilter), "1");
        }

        // If the User selects a UserField.
        if (oScheduleSheetRow != null)
        {
          // Each case reads one stored user field. When it is empty, FieldName gets a default
          // label such as "User field 3" and FieldValue stays empty. A userFieldId outside the
          // twenty cases leaves both outputs empty.
          switch (userFieldId)
          {
            case UserFields.UserField1:
              dataUserField = oScheduleSheetRow.UserField1;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 1";
              }

              break;
            case UserFields.UserField2:
              dataUserField = oScheduleSheetRow.UserField2;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 2";
              }

              break;
            case UserFields.UserField3:
              dataUserField = oScheduleSheetRow.UserField3;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 3";
              }

              break;
            case UserFields.UserField4:
              dataUserField = oScheduleSheetRow.UserField4;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 4";
              }

              break;
            case UserFields.UserField5:
              dataUserField = oScheduleSheetRow.UserField5;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 5";
              }

              break;
            case UserFields.UserField6:
              dataUserField = oScheduleSheetRow.UserField6;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 6";
              }

              break;
            case UserFields.UserField7:
              dataUserField = oScheduleSheetRow.UserField7;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 7";
              }

              break;
            case UserFields.UserField8:
              dataUserField = oScheduleSheetRow.UserField8;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 8";
              }

              break;
            case UserFields.UserField9:
              dataUserField = oScheduleSheetRow.UserField9;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 9";
              }

              break;
            case UserFields.UserField10:
              dataUserField = oScheduleSheetRow.UserField10;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 10";
              }

              break;
            case UserFields.UserField11:
              dataUserField = oScheduleSheetRow.UserField11;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 11";
              }

              break;
            case UserFields.UserField12:
              dataUserField = oScheduleSheetRow.UserField12;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 12";
              }

              break;
            case UserFields.UserField13:
              dataUserField = oScheduleSheetRow.UserField13;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 13";
              }

              break;
            case UserFields.UserField14:
              dataUserField = oScheduleSheetRow.UserField14;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 14";
              }

              break;
            case UserFields.UserField15:
              dataUserField = oScheduleSheetRow.UserField15;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 15";
              }

              break;
            case UserFields.UserField16:
              dataUserField = oScheduleSheetRow.UserField16;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 16";
              }

              break;
            case UserFields.UserField17:
              dataUserField = oScheduleSheetRow.UserField17;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 17";
              }

              break;
            case UserFields.UserField18:
              dataUserField = oScheduleSheetRow.UserField18;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 18";
              }

              break;
            case UserFields.UserField19:
              dataUserField = oScheduleSheetRow.UserField19;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 19";
              }

              break;
            case UserFields.UserField20:
              dataUserField = oScheduleSheetRow.UserField20;
              if (string.IsNullOrEmpty(dataUserField))
              {
                FieldName = @"User field 20";
              }

              break;
          }

          // Now separate the name and value
          if (string.IsNullOrEmpty(dataUserField))
          {
            // An empty field returns with just the default label set.
            return;
          }

          // The stored text holds the name and value separated by the first "<>". Example:
          // "Grade<>B500" gives iPos 5, name "Grade" and value "B500".
          int iPos = dataUserField.IndexOf("<>");
          // Text without "<>" leaves both FieldName and FieldValue empty, and no default label is
          // set in that case.
          if (iPos >= 0)
          {
            // A separator at the very end gives the name and an empty value. Example: "Grade<>"
            // has length 7 and iPos 5.
            if (iPos == dataUserField.Length - 2)
            {
              FieldName = dataUserField.Substring(0, iPos);
              FieldValue = string.Empty;
            }
            else
            {
              FieldName = dataUserField.Substring(0, iPos);
              FieldValue = dataUserField.Substring(iPos + 2, dataUserField.Length - (iPos + 2));
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets the HeaderFooter field Value for the Page no passed as a parameter
    /// </summary>
    /// <param name="columnName">column name which is to be found</param>
    /// <param name="columnValue">value of the column which is required</param>
    /// <param name="pageNo">page no for which data is required</param>
    public void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo)
    {
      // Valid pages run from 1 to the highest PageNo in ScheduleLine, as found by GetNoOfPages.
      // With no lines, noOfPages is 0 and every pageNo fails. Example: a highest page of 4 with
      // pageNo 5 throws "PageNo Should be between 1 and 4.".
      int noOfPages = this.GetNoOfPages();
      if (pageNo <= 0 || pageNo > noOfPages)
      {
        throw new MmException(string.Format(CultureInfo.InvariantCulture, "PageNo Should be between 1 and {0}.", noOfPages));
      }

      // Get the information from the DataTable for the Page Passed.
      string sFilter = string.Format(CultureInfo.InvariantCulture, "SheetNo='{0}'", pageNo);
      // Sheet rows are matched by SheetNo alone, across all drawing sheets.
      DataRow[] Rows = this.MmDataSet.ScheduleSheet.Select(sFilter);
      // With several matches nothing is written and no error is raised. With none, an MmException
      // follows.
      if (Rows != null && Rows.Length == 1)
      {
        // Populate the Header now
        if (columnName == "CompanyName")
        {
          columnValue = "RALNELIX Software";
          return;
        }

        if (columnName == "ProjectName")
        {
          columnValue = "Sample Project";
          return;
        }

        if (columnName == "SiteReference")
        {
          columnValue = "SiteRef1";
          return;
        }

        if (columnName == "Client")
        {
          columnValue = "Client1";
          return;
        }

        if (columnName == "ProductVersionNumber")
        {
          columnValue = this.ProductVersionNumber;
          return;
        }

        if (columnName == "ProductName")
        {
          columnValue = this.ProductName;
          return;
        }

        MaterialDataSet.ScheduleSheetRow oScheduleSheetRow = (MaterialDataSet.ScheduleSheetRow)Rows[0];
        // Any other name is read from the sheet row by column name. An unknown column makes the
        // DataRow indexer throw ArgumentException, and a DB null yields an empty string.
        columnValue = oScheduleSheetRow[columnName].ToString();
      }
      else if (Rows.Length == 0)
      {
        throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows selected with SheetNo:{0}.", pageNo));
      }
    }
  }
}
