/*
 * Turns rows of the in-memory MaterialDataSet into the text shown in schedule headers, footers and
 * line cells. Both GetHeaderFooterColumnValue overloads first look up the project and its customer
 * and company. They then read from a ScheduleSheet row when a page is given, or from the
 * DrawingSheet row for the whole sheet. GetSODColumnValue reads one cell from the filtered
 * SchedulePageView table and formats numbers through MmUnitsManager. Total weights for tapered
 * ranges go through GetFormattedTotalWeight, which asks GetAllTaperedSchedulePageViewRows for
 * every line of the same barset. Results come back through a ref string, and lookup failures are
 * raised as MmException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Methods

        #region Public

        /// <summary>
        /// Fills columnValue for a header or footer field of a drawing sheet. A positive pageNo
        /// reads page-level values from the ScheduleSheet row for that page. Otherwise the values
        /// come from the DrawingSheet row itself. All lookups are fixed to job "2000".
        /// </summary>
        public void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo,
            int drawingSheetId)
        {
            // If the project row is missing, projectRow is null and the next line throws.
            MaterialDataSet.ProjectRow projectRow = MmDataSet.Project.FindByJobNumber(Constants.StrJobNumber);
            // The customer and company rows are looked up for every request. A missing row here
            // only throws later, if the column asked for reads it, such as Client or CompanyName.
            MaterialDataSet.CustomerRow customerRow =
                MmDataSet.Customer.FindByCompanyIdCustomerId(projectRow.CompanyId, projectRow.CustomerId);
            MaterialDataSet.CompanyRow companyRow = MmDataSet.Company.FindByCompanyId(projectRow.CompanyId);

            if (pageNo > 0)
            {
                int noOfPages = 0;
                // This GetNoOfPages overload is keyed by drawing sheet id and fills noOfPages.
                // Zero or less means the sheet has no schedule pages.
                GetNoOfPages(ref noOfPages, drawingSheetId);
                if (noOfPages <= 0)
                {
                    throw new MmException(
                        string.Format(CultureInfo.InvariantCulture,
                            "DrawingSheet with Id {0} does not contain any Schedule Pages.", drawingSheetId));
                }

                // The pageNo <= 0 test can never be true here, since this branch is only entered
                // with pageNo > 0. Only the upper bound has an effect.
                if (pageNo <= 0 || pageNo > noOfPages)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,
                        "PageNo Should be between 1 and {0}.", noOfPages));
                }

                // All three values are written as quoted literals in the DataTable filter. For
                // example, pageNo 2 and sheet id 15 give SheetNo='2' AND DrawingSheetId='15' plus
                // the job number term.
                string filter =
                    string.Format(CultureInfo.InvariantCulture,
                        "SheetNo='{0}' AND DrawingSheetId='{1}' AND JobNumber='{2}'", pageNo, drawingSheetId,
                        Constants.StrJobNumber);
                DataRow[] scheduleSheetRows = MmDataSet.ScheduleSheet.Select(filter);
                // When several rows match, neither this branch nor the Length == 0 branch runs.
                // columnValue is then returned unchanged, with no error.
                if ((scheduleSheetRows != null) && (scheduleSheetRows.Length == 1))
                {
                    // Project-level names are answered before the schedule row is read, so they
                    // work whatever columns ScheduleSheet has.
                    if (columnName == "CompanyName")
                    {
                        columnValue = companyRow.Name;
                    }
                    else if (columnName == "ProjectName")
                    {
                        columnValue = projectRow.JobName;
                    }
                    else if (columnName == "SiteReference")
                    {
                        columnValue = projectRow.SiteReference1;
                    }
                    else if (columnName == "Client")
                    {
                        columnValue = customerRow.Name;
                    }
                    else if (columnName == "ProductVersionNumber")
                    {
                        columnValue = ProductVersionNumber;
                    }
                    else if (columnName == "ProductName")
                    {
                        columnValue = ProductName;
                    }
                    else
                    {
                        // Any other name is read as a ScheduleSheet column. A name the table does
                        // not have makes the DataRow indexer throw.
                        MaterialDataSet.ScheduleSheetRow schdlSheetRow =
                            (MaterialDataSet.ScheduleSheetRow) scheduleSheetRows[0];
                        // These columns are cast straight to DateTime, so a DBNull value throws.
                        if (columnName == "CheckedDate" || columnName == "PreparedDate")
                        {
                            DateTime chkOrPrpdDate = (DateTime) schdlSheetRow[columnName];
                            // ToShortDateString uses the current culture, so the printed form
                            // follows the regional settings of the running machine.
                            columnValue = chkOrPrpdDate.ToShortDateString();
                        }
                        else
                        {
                            columnValue = schdlSheetRow[columnName].ToString();
                        }
                    }
                }
                else if (scheduleSheetRows.Length == 0)
                {
                    // No ScheduleSheet row for the page is an error, and the message names the
                    // page number.
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,
                        "No rows selected with SheetNo:{0}.", pageNo));
                }
            }
            else
            {
                // With no page given, the sheet is fetched by its key of sheet id and job number,
                // rather than through a filter expression.
                MaterialDataSet.DrawingSheetRow drawingSheetRow =
                    MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
                if (drawingSheetRow != null)
                {
                    if (columnName == "CompanyName")
                    {
                        columnValue = companyRow.Name;
                    }
                    else if (columnName == "ProjectName")
                    {
                        columnValue = projectRow.JobName;
                    }
                    else if (columnName == "SiteReference")
                    {
                        columnValue = projectRow.SiteReference1;
                    }
                    else if (columnName == "Client")
                    {
                        columnValue = customerRow.Name;
                    }
                    else if (columnName == "CheckedDate" || columnName == "PreparedDate")
                    {
                        // The sheet-level dates come from the DrawingSheet row, not from any
                        // schedule page.
                        DateTime chkOrPrpdDate = (DateTime) drawingSheetRow[columnName];
                        columnValue = chkOrPrpdDate.ToShortDateString();
                    }
                    else if (columnName == "ProductVersionNumber")
                    {
                        columnValue = ProductVersionNumber;
                    }
                    else if (columnName == "ProductName")
                    {
                        columnValue = ProductName;
                    }
                    else
                    {
                        // Unlisted names fall back to DrawingSheet's own columns, and an unknown
                        // column name throws from the indexer.
                        columnValue = drawingSheetRow[columnName].ToString();
                    }
                }
                else
                {
                    // An unknown sheet id always ends here, whatever column was asked for.
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,
                        "DrawingSheet with Id {0} can not be found.", drawingSheetId));
                }
            }
        }

        /// <summary>
        /// Fills columnValue for a header or footer field selected by filterColumn: MemberTitle,
        /// ReleaseNumber or DrawingSheetNo. On entry, columnValue holds the filter value. It is
        /// replaced by the result, and any other filterColumn leaves it as an empty string.
        /// </summary>
        public void GetHeaderFooterColumnValue(string columnName, ref string columnValue, string filterColumn,
            int pageNo)
        {
            // noOfPages is filled only on the member and release path. The drawing sheet path
            // counts its pages from ScheduleSheet directly.
            int noOfPages = 0;
            string tmpColVal = columnValue; //To get the data from tables when columnValue remains blank in footer.xml
            // Clearing the value first means every path that assigns nothing returns "". This also
            // covers description lookups that find no non-null field.
            columnValue = "";
            // A blank filter value is treated as "UNASSIGNED", so unassigned members and releases
            // still resolve.
            if (string.IsNullOrEmpty(tmpColVal)) tmpColVal = "UNASSIGNED";

            // The same project, customer and company lookups as the other overload. A missing
            // project row throws at the customer lookup.
            MaterialDataSet.ProjectRow projectRow = MmDataSet.Project.FindByJobNumber(Constants.StrJobNumber);
            MaterialDataSet.CustomerRow customerRow =
                MmDataSet.Customer.FindByCompanyIdCustomerId(projectRow.CompanyId, projectRow.CustomerId);
            MaterialDataSet.CompanyRow companyRow = MmDataSet.Company.FindByCompanyId(projectRow.CompanyId);

            if (filterColumn == "MemberTitle" || filterColumn == "ReleaseNumber")
            {
                // This GetNoOfPages overload is keyed by the filter column and its value, for
                // example MemberTitle and "UNASSIGNED".
                GetNoOfPages(ref noOfPages, filterColumn, tmpColVal);
                // This only throws for a negative page count, and only when lines per page is
                // configured. A count of 0 passes.
                if (ConfigLinesPerPage > 0 && noOfPages < 0)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,
                        " {0} {1} does not contain any Schedule Pages.", filterColumn, tmpColVal));
                }

                // This path has no page-specific row, and pageNo is not used. Each value is
                // project-level, the filter value itself, or a lookup by that value.
                if (columnName == "CompanyName")
                {
                    columnValue = companyRow.Name;
                }
                else if (columnName == "ProjectName")
                {
                    columnValue = projectRow.JobName;
                }
                else if (columnName == "SiteReference1")
                {
                    columnValue = projectRow.SiteReference1;
                }
                else if (columnName == "SiteReference2")
                {
                    columnValue = projectRow.SiteReference2;
                }
                else if (columnName == "JobNumber")
                {
                    columnValue = projectRow.DisplayJobNumber;
                }
                else if (columnName == "Client")
                {
                    columnValue = customerRow.Name;
                }
                else if (columnName == "MemberTitle" || columnName == "ReleaseNumber")
                {
                    // Echoes the filter value back, with a blank already turned into "UNASSIGNED".
                    columnValue = tmpColVal;
                }
                else if (columnName == "ProductVersionNumber")
                {
                    columnValue = ProductVersionNumber;
                }
                else if (columnName == "ProductName")
                {
                    columnValue = ProductName;
                }
                else if (columnName.StartsWith("ReleaseDescription") && filterColumn == "ReleaseNumber")
                {
                    // StartsWith admits all three ReleaseDescription names. Any other name with
                    // that prefix gets past this test but matches none of the exact tests inside,
                    // so it stays "".
                    string displayReleaseNumber = tmpColVal;
                    // The comparison is against the display form of the release number, so it
                    // matches what the header shows, ignoring case. Only the first matching
                    // release with a non-null field is used.
                    var releaseRows = MmDataSet.MaterialRelease.Where(releaseRow =>
                            GetDisplayReleaseNumber(releaseRow.ReleaseNumber, releaseRow.SubRelease)
                                .Equals(displayReleaseNumber, StringComparison.InvariantCultureIgnoreCase))
                        .Select(releaseRow => releaseRow);

                    if (releaseRows != null)
                    {
                        // Enumerating runs the filter, so GetDisplayReleaseNumber is called once
                        // for each release row until a match with a non-null field is found.
                        foreach (MaterialDataSet.MaterialReleaseRow relRow in releaseRows)
                        {
                            if (relRow != null)
                            {
                                if (columnName.Equals("ReleaseDescription"))
                                {
                                    // if Name is not null
                                    if (!relRow.IsNameNull())
                                    {
                                        columnValue = relRow.Name.ToString();
                                        break;
                                    }
                                }
                                else if (columnName.Equals("ReleaseDescription1"))
                                {
                                    if (!relRow.IsDescription1Null())
                                    {
                                        columnValue = relRow.Description1.ToString();
                                        break;
                                    }
                                }
                                else if (columnName.Equals("ReleaseDescription2"))
                                {
                                    if (!relRow.IsDescription2Null())
                                    {
                                        columnValue = relRow.Description2.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (columnName == "MemberDescription" && filterColumn == "MemberTitle")
                {
                    // Member titles are compared ignoring case with the invariant culture. The
                    // first member in table order that has a non-null description wins, and none
                    // leaves "".
                    var memberDescription = MmDataSet.Member.Where(Members =>
                            Members.MemberTitle.ToString().Equals(tmpColVal, StringComparison.InvariantCultureIgnoreCase))
                        .Select(Members => Members);
                    if (memberDescription != null)
                    {
                        foreach (MaterialDataSet.MemberRow memberRow in memberDescription)
                        {
                            if (!memberRow.IsDescriptionNull())
                            {
                                columnValue = memberRow.Description.ToString();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // On this path unlisted names give an empty string. On the drawing sheet path
                    // below they are read as row columns instead.
                    columnValue = "";
                }
            }
            else if (filterColumn == "DrawingSheetNo")
            {
                // Both page paths below depend on the id and row found here, taken from the first
                // sheet whose number matches.
                int drawingSheetId = 0;
                MaterialDataSet.DrawingSheetRow drawingSheetRow = null;
                // The sheet number is passed through DoubleQuotes before going into the Select
                // filter expression. Only the first matching sheet is used.
                string filter = string.Format(CultureInfo.InvariantCulture,
                    "DrawingSheetNo='{0}' AND JobNumber='{1}'", DoubleQuotes(tmpColVal), Constants.StrJobNumber);
                DataRow[] drawingSheetRows = MmDataSet.DrawingSheet.Select(filter);
                if ((drawingSheetRows != null) && (drawingSheetRows.Length > 0))
                {
                    // If several sheets share the number, the first row Select returns is used and
                    // the others are ignored.
                    drawingSheetRow = (MaterialDataSet.DrawingSheetRow) drawingSheetRows[0];
                    drawingSheetId = drawingSheetRow.DrawingSheetId;
                }
                else
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture,
                        "DrawingSheet {0} does not exist.", tmpColVal));
                }

                // Any positive pageNo is first checked against the number of ScheduleSheet rows
                // for the sheet, so it must lie between 1 and that count.
                if (pageNo > 0)
                {
                    //Checking existance of DrawingSheet
                    string dsFilter = string.Format(CultureInfo.InvariantCulture,
                        "JobNumber = '{0}' AND DrawingSheetId = '{1}'", Constants.StrJobNumber, drawingSheetId);
                    // Counting every ScheduleSheet row of the sheet gives its page count. For
                    // example, 3 rows allow pageNo 1 to 3, and pageNo 4 throws.
                    DataRow[] drawingSheetRowsW = MmDataSet.ScheduleSheet.Select(dsFilter);
                    if (drawingSheetRowsW != null)
                    {
                        if (drawingSheetRowsW.Length == 0)
                        {
                            throw new MmException(string.Format(CultureInfo.InvariantCulture,
                                "DrawingSheet {0} does not contain any Schedule Pages.", tmpColVal));
                        }
                        if (pageNo <= 0 || pageNo > drawingSheetRowsW.Length)
                        {
                            throw new MmException(string.Format(CultureInfo.InvariantCulture,
                                "PageNo Should be between 1 and {0}.", drawingSheetRowsW.Length));
                        }
                    }

                    string filter1 = string.Format(CultureInfo.InvariantCulture,
                        "JobNumber='{0}' AND SheetNo='{1}' AND DrawingSheetId='{2}'", Constants.StrJobNumber, pageNo,
                        drawingSheetId);
                    // Exactly one schedule row is expected for a page of a sheet.
                    DataRow[] scheduleSheetRows = MmDataSet.ScheduleSheet.Select(filter1);
                    if ((scheduleSheetRows != null) && (scheduleSheetRows.Length == 1))
                    {
                        // Even on the page path, Location, MaterialFor, Code, Originator, Zone,
                        // Level, Type and Role come from the sheet row, not the page row.
                        if (columnName == "CompanyName")
                        {
                            columnValue = companyRow.Name;
                        }
                        else if (columnName == "ProjectName")
                        {
                            columnValue = projectRow.JobName;
                        }
                        else if (columnName == "Location")
                        {
                            columnValue = drawingSheetRow.Location;
                        }
                        else if (columnName == "SiteReference1")
                        {
                            columnValue = projectRow.SiteReference1;
                        }
                        else if (columnName == "SiteReference2")
                        {
                            columnValue = projectRow.SiteReference2;
                        }
                        else if (columnName == "MaterialFor")
                        {
                            columnValue = drawingSheetRow.MaterialFor;
                        }
                        else if (columnName == "RevDate")
                        {
                            // RevDate is always printed blank on this path.
                            columnValue = string.Empty;
                        }
                        else if (columnName == "Client")
                        {
                            columnValue = customerRow.Name;
                        }
                        else if (columnName == "JobNumber")
                        {
                            columnValue = projectRow.DisplayJobNumber;
                        }
                        else if (columnName == "DrawingSheetNo")
                        {
                            // The sheet number is echoed as the caller gave it, not as stored.
                            columnValue = tmpColVal;
                        }
                        else if (columnName == "DrawingSetNumber")
                        {
                            columnValue = projectRow.DrawingSetNumber;
                        }
                        else if (columnName == "Code")
                        {
                            columnValue = drawingSheetRow.Code;
                        }
                        else if (columnName == "Originator")
                        {
                            columnValue = drawingSheetRow.Originator;
                        }
                        else if (columnName == "Zone")
                        {
                            columnValue = drawingSheetRow.Zone;
                        }
                        else if (columnName == "Level")
                        {
                            columnValue = drawingSheetRow.Level;
                        }
                        else if (columnName == "Type")
                        {
                            columnValue = drawingSheetRow.Type;
                        }
                        else if (columnName == "Role")
                        {
                            columnValue = drawingSheetRow.Role;
                        }
                        else if (columnName == "ProductVersionNumber")
                        {
                            columnValue = ProductVersionNumber;
                        }
                        else if (columnName == "ProductName")
                        {
                            columnValue = ProductName;
                        }
                        else
                        {
                            MaterialDataSet.ScheduleSheetRow schdlSheetRow =
                                (MaterialDataSet.ScheduleSheetRow) scheduleSheetRows[0];

                            if (columnName.Equals("IssuedDate"))
                            {
                                // The revision row is keyed by the page's own revision level and
                                // sheet number. Each page therefore reports the issue date of its
                                // current revision, and the level is narrowed to short to fit the
                                // key.
                                MaterialDataSet.ScheduleRevisionRow scheduleRevisionRow =
                                    MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(
                                        schdlSheetRow.DrawingSheetId,
                                        schdlSheetRow.JobNumber, (short) schdlSheetRow.RevisionLevel,
                                        schdlSheetRow.SheetNo);
                                if (scheduleRevisionRow != null)
                                {
                                    // Both cases produce the same output. The date format follows
                                    // the current culture either way.
                                    switch (Country)
                                    {
                                        case ECountry.USA:
                                            columnValue = scheduleRevisionRow.IssuedDate.ToShortDateString();
                                            break;
                                        default:
                                            columnValue = scheduleRevisionRow.IssuedDate.ToShortDateString();
                                            break;
                                    }
                                }
                                else
                                {
                                    // A page with no revision row prints a blank issued date
                                    // rather than raising an error.
                                    columnValue = string.Empty;
                                }
                            }

                            else if (columnName == "CheckedDate" || columnName == "PreparedDate")
                            {
                                DateTime chkOrPrpdDate = (DateTime) schdlSheetRow[columnName];
                                switch (Country)
                                {
                                    case ECountry.USA:
                                        columnValue = chkOrPrpdDate.ToShortDateString();
                                        break;
                                    default:
                                        columnValue = chkOrPrpdDate.ToShortDateString();
                                        break;
                                }
                            }
                            else
                            {
                                // Other names are read as ScheduleSheet columns, and DBNull prints
                                // as an empty string.
                                columnValue = schdlSheetRow[columnName].ToString();
                            }
                        }
                    }
                    else if (scheduleSheetRows.Length == 0)
                    {
                        // The message names both the page number and the sheet number the caller
                        // gave.
                        throw new MmException(string.Format(CultureInfo.InvariantCulture,
                            "No rows are selected with SheetNo {0} and DrawingSheetNo {1}.", pageNo, tmpColVal));
                    }
                }
                else
                {
                    // The page-0 path reads from the sheet-level row. Some fields still come from
                    // drawingSheetRow, which is the same sheet found by number above.
                    MaterialDataSet.DrawingSheetRow drawingSheetRows1 =
                        MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
                    // The sheet found by number above is fetched again by its key. drawingSheetRow
                    // and drawingSheetRows1 refer to the same sheet, so the fields read from
                    // either agree.
                    if (drawingSheetRows1 != null)
                    {
                        if (columnName == "CompanyName")
                        {
                            columnValue = companyRow.Name;
                        }
                        else if (columnName == "ProjectName")
                        {
                            columnValue = projectRow.JobName;
                        }
                        else if (columnName == "Location")
                        {
                            columnValue = drawingSheetRow.Location;
                        }
                        else if (columnName == "SiteReference1")
                        {
                            columnValue = projectRow.SiteReference1;
                        }
                        else if (columnName == "SiteReference2")
                        {
                            columnValue = projectRow.SiteReference2;
                        }
                        else if (columnName == "MaterialFor")
                        {
                            columnValue = drawingSheetRow.MaterialFor;
                        }
                        else if (columnName == "DrawingSetNumber")
                        {
                            columnValue = projectRow.DrawingSetNumber;
                        }
                        else if (columnName == "Code")
                        {
                            columnValue = drawingSheetRow.Code;
                        }
                        else if (columnName == "Originator")
                        {
                            columnValue = drawingSheetRow.Originator;
                        }
                        else if (columnName == "Zone")
                        {
                            columnValue = drawingSheetRow.Zone;
                        }
                        else if (columnName == "Level")
                        {
                            columnValue = drawingSheetRow.Level;
                        }
                        else if (columnName == "Type")
                        {
                            columnValue = drawingSheetRow.Type;
                        }
                        else if (columnName == "Role")
                        {
                            columnValue = drawingSheetRow.Role;
                        }
                        else if (columnName == "ProductVersionNumber")
                        {
                            columnValue = ProductVersionNumber;
                        }
                        else if (columnName == "ProductName")
                        {
                            columnValue = ProductName;
                        }
                        else if (columnName == "RevDate")
                        {
                            columnValue = string.Empty;
                        }
                        else if (columnName == "Client")
                        {
                            columnValue = customerRow.Name;
                        }
                        else if (columnName == "SheetNo")
                        {
                            // There is no single page at sheet level, so SheetNo prints blank.
                            columnValue = string.Empty;
                        }
                        else if (string.Compare(columnName, "PreparedBy", true, CultureInfo.InvariantCulture) == 0)
                        {
                            // Only this name is matched ignoring case, and it reads the DrawnBy
                            // column.
                            columnValue = drawingSheetRows1.DrawnBy;
                        }
                        else if (columnName.Equals("IssuedDate"))
                        {
                            // At sheet level the issued date comes from DrawingSheetRevision at
                            // the sheet's current revision level, not from ScheduleRevision.
                            MaterialDataSet.DrawingSheetRevisionRow drawingSheetRevRow =
                                MmDataSet.DrawingSheetRevision.FindByDrawingSheetIdJobNumberRevisionLevel(
                                    drawingSheetRows1.DrawingSheetId, drawingSheetRows1.JobNumber,
                                    drawingSheetRows1.RevisionLevel);
                            if (drawingSheetRevRow != null)
                            {
                                switch (Country)
                                {
                                    case ECountry.USA:
                                        columnValue = drawingSheetRevRow.IssuedDate.ToShortDateString();
                                        break;
                                    default:
                                        columnValue = drawingSheetRevRow.IssuedDate.ToShortDateString();
                                        break;
                                }
                            }
                            else
                            {
                                columnValue = string.Empty;
                            }
                        }

                        else if (columnName == "CheckedDate" || columnName == "PreparedDate")
                        {
                            DateTime chkOrPrpdDate = (DateTime) drawingSheetRows1[columnName];
                            switch (Country)
                            {
                                case ECountry.USA:
                                    columnValue = chkOrPrpdDate.ToShortDateString();
                                    break;
                                default:
                                    columnValue = chkOrPrpdDate.ToShortDateString();
                                    break;
                            }
                        }
                        else
                        {
                            // Unlisted names are read from the sheet row. An unknown column
                            // throws, and DBNull prints as an empty string.
                            columnValue = drawingSheetRows1[columnName].ToString();
                        }
                    }
                    else
                    {
                        // The message uses the sheet number the caller gave.
                        throw new MmException(string.Format(CultureInfo.InvariantCulture,
                            "DrawingSheetNo {0} can not be found.", tmpColVal));
                    }
                }
            }
        }

        /// <summary>
        /// Fills one cell of a schedule line. LineNo is 1-based and indexes the filtered
        /// SchedulePageView table, so a value of 0 or past the row count throws. An empty table
        /// always gives an empty string.
        /// </summary>
        public void GetSODColumnValue(string columnName, ref string columnValue, int LineNo)
        {
            // This is checked before the table is read, so R is blank even when the table is
            // empty.
            if (columnName == "R" && DisableRDimension)
            {
                columnValue = string.Empty;
                return;
            }

            // Line numbers refer to the table after MmSODFilter has applied its filter, not to the
            // full schedule.
            MaterialDataSet.SchedulePageViewDataTable schdlePgViewTable =
                (MaterialDataSet.SchedulePageViewDataTable) MmSODFilter.FilteredDataSet.Tables["SchedulePageView"];
            if (schdlePgViewTable.Rows.Count > 0)
            {
                // LineNo is converted to a zero-based index, so LineNo 1 reads Rows[0].
                MaterialDataSet.SchedulePageViewRow schdlePgViewRow =
                    (MaterialDataSet.SchedulePageViewRow) schdlePgViewTable.Rows[LineNo - 1];
                if (columnName == "A" || columnName == "B" || columnName == "C" || columnName == "D" ||
                    columnName == "E" || columnName == "F" || columnName == "G" || columnName == "H" ||
                    columnName == "I" || columnName == "J" || columnName == "GrossLength" || columnName == "NetLength" ||
                    columnName == "K" || columnName == "O" || columnName == "R" || columnName == "Length")
                {
                    // Every name in this list must be a double column in SchedulePageView, or the
                    // unboxing cast throws.
                    double columnValNum = (double) schdlePgViewRow[columnName];
                    // Zero dimensions print blank. Leg dimensions of straight bars print blank
                    // unless DispLegDim is set, but the length columns are always shown.
                    if ((columnValNum == 0) || // don't print 0 values
                        (!SODConfig.DispLegDim && // only print leg dim if config says so
                         string.Compare(schdlePgViewRow.ShapeCategory, "Straight") == 0 &&
                         !columnName.Equals("GrossLength") && !columnName.Equals("NetLength") &&
                         !columnName.Equals("Length")))
                    {
                        columnValue = "";
                    }
                    else if (columnName.Equals("J") && (schdlePgViewRow.NoOfTurns > 0))
                    {
                        // A bar with turns shows its turn count in column J instead of a length,
                        // as a plain integer. For example, 3 turns print "3".
                        columnValue = schdlePgViewRow.NoOfTurns.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // The number is formatted in the current display units by MmUnitsManager
                        // before the free-leg handling below.
                        MmUnitsManager.GetFormattedDimension(columnValNum, ref columnValue);
                        // Names in FreeLegDimension are comma-separated and matched exactly, with
                        // no trimming. A match is wrapped in parentheses when DispRunOutDim is
                        // set, and blanked otherwise.
                        if (SODConfig.DispRunOutDim)
                        {
                            if (!string.IsNullOrEmpty(schdlePgViewRow.FreeLegDimension))
                            {
                                // For example, FreeLegDimension "A,C" with DispRunOutDim set turns
                                // column C's formatted value into "(value)". The list "A, C" would
                                // not match C because of the space.
                                string[] freeLegDimNames = schdlePgViewRow.FreeLegDimension.Split(',');
                                for (int i = 0; i < freeLegDimNames.Length; i++)
                                {
                                    if (columnName.Equals(freeLegDimNames[i]))
                                    {
                                        columnValue = string.Format(CultureInfo.InvariantCulture, "({0})", columnValue);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(schdlePgViewRow.FreeLegDimension))
                            {
                                string[] freeLegDimNames = schdlePgViewRow.FreeLegDimension.Split(',');
                                for (int i = 0; i < freeLegDimNames.Length; i++)
                                {
                                    if (columnName.Equals(freeLegDimNames[i]))
                                    {
                                        // With DispRunOutDim off, free legs that the first test
                                        // left visible are blanked here.
                                        columnValue = "";
                                    }
                                }
                            }
                        }
                    }
                }
                else if (columnName.Equals("TotalLength"))
                {
                    object columnValNum = schdlePgViewRow[columnName];
                    // A DBNull value passes this null check and then fails the double cast.
                    if (columnValNum != null)
                    {
                        double theval = (double) columnValNum;
                        // The total dimension has its own formatter, separate from leg dimensions.
                        MmUnitsManager.GetFormattedTotalDimension(theval, ref columnValue);
                    }
                }
                else if (columnName == "UnitWeight")
                {
                    double uniwgt = (double) schdlePgViewRow[columnName];
                    // The text depends on both the dimension and the weight display unit modes.
                    columnValue = MmUnitsManager.GetFormattedUnitWeight(uniwgt, DimensionDisplayUnitMode,
                        WeightDisplayUnitMode);
                }
                else if (columnName == "ActualTotalWeight")
                {
                    double tw =
                        (double) schdlePgViewRow["TotalWeight"];
                    // The same variable is used as both input and output, so tw holds the
                    // display-unit weight. It is then printed unformatted with the invariant
                    // culture.
                    MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(tw, ref tw);
                    // The invariant culture prints a '.' decimal separator and full precision,
                    // with no unit text.
                    columnValue = tw.ToString(CultureInfo.InvariantCulture);
                }
                else if (columnName == "TotalWeight")
                {
                    // The whole filtered table is passed in so a tapered range can be totalled
                    // across all of its lines.
                    GetFormattedTotalWeight(schdlePgViewTable.Select(), schdlePgViewRow, ref columnValue);
                }
                else if (columnName == "TotQtyPerMember" || columnName == "TotalQuantity")
                {
                    double totalQty = (double) schdlePgViewRow[columnName];
                    // The format "f0" rounds to a whole number, so 12.6 prints as 13.
                    columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f0}", totalQty);
                }
                else if (string.Compare(columnName, "CouplerLabel1") == 0)
                {
                    // Coupler labels are looked up by barmark. The other coupler fields below use
                    // part ids 1 and 2.
                    GetCouplerLabelData1(schdlePgViewRow.Barmark, ref columnValue);
                }
                else if (string.Compare(columnName, "CouplerLabel2") == 0)
                {
                    GetCouplerLabelData2(schdlePgViewRow.Barmark, ref columnValue);
                }
                else if (string.Compare(columnName, "CT1") == 0)
                {
                    // CT1 and CT2 map to part ids 1 and 2 through GetCouplerType, which returns ""
                    // when no coupler matches.
                    columnValue = GetCouplerType(schdlePgViewRow.CouplerPart1Id);
                }
                else if (string.Compare(columnName, "CT2") == 0)
                {
                    columnValue = GetCouplerType(schdlePgViewRow.CouplerPart2Id);
                }
                else if (columnName == "WeightPerBar")
                {
                    // The value is turned into text and parsed back with the current culture
                    // before it is formatted as a weight.
                    MmUnitsManager.GetFormattedWeight(Convert.ToDouble(schdlePgViewRow[columnName].ToString()),
                        ref columnValue);
                }
                else if (columnName.Equals("CouplerEndPrepCode1"))
                {
                    columnValue = GetCouplerEndPrepCode(schdlePgViewRow.CouplerPart1Id);
                }
                else if (columnName.Equals("CouplerEndPrepCode2"))
                {
                    columnValue = GetCouplerEndPrepCode(schdlePgViewRow.CouplerPart2Id);
                }
                else if (columnName.Equals("CouplerProductCode1"))
                {
                    columnValue = GetCouplerProductCode(schdlePgViewRow.CouplerPart1Id);
                }
                else if (columnName.Equals("CouplerProductCode2"))
                {
                    columnValue = GetCouplerProductCode(schdlePgViewRow.CouplerPart2Id);
                }
                else if (columnName.Equals("CouplerProductDescription1"))
                {
                    columnValue = GetCouplerProductDescription(schdlePgViewRow.CouplerPart1Id);
                }
                else if (columnName.Equals("CouplerProductDescription2"))
                {
                    columnValue = GetCouplerProductDescription(schdlePgViewRow.CouplerPart2Id);
                }
                else if (schdlePgViewTable.Columns.Contains(columnName))
                {
                    //validating numeric value for extended barmark tables columns - [ << NOT Barmark table >> ]
                    if (MmDataSet.ExtendedBarmark.Columns.Contains(columnName) &&
                        !string.Equals(columnName, MmDataSet.ExtendedBarmark.BarmarkColumn.ToString(),
                            StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(columnName, MmDataSet.ExtendedBarmark.JobNumberColumn.ToString(),
                            StringComparison.OrdinalIgnoreCase) &&
                        schdlePgViewRow[columnName] != System.DBNull.Value && (double) schdlePgViewRow[columnName] > 0)
                    {
                        // Extended barmark columns, other than Barmark and JobNumber, that hold a
                        // positive number are formatted as dimensions. Zero, negative and null
                        // values are printed raw.
                        MmUnitsManager.GetFormattedDimension((double) schdlePgViewRow[columnName], ref columnValue);
                    }
                    else
                    {
                        // Any other SchedulePageView column prints its raw ToString text, and
                        // DBNull gives "".
                        columnValue = schdlePgViewRow[columnName].ToString();
                    }
                }
                else
                {
                    // Names that are not columns of the table give an empty string rather than
                    // throwing.
                    columnValue = string.Empty;
                }
            }
            else
            {
                // With no lines in the filtered table, LineNo is never used.
                columnValue = "";
            }
        }

        /// <summary>
        /// Returns the coupler type of the first coupler with this part id in job "2000". When
        /// there is none, it returns an empty string. Any failure is rethrown as MmException, which
        /// keeps only the message.
        /// </summary>
        public string GetCouplerType(int couplerPartId)
        {
            try
            {
                // The first coupler in table order with this part id and job number is taken. The
                // job number is compared with an exact, case-sensitive Equals.
                var couplerRow =
                    MmDataSet.Coupler.Where(row => row.PartNoId == couplerPartId && row.JobNumber.Equals(Constants.StrJobNumber))
                        .FirstOrDefault();
                if (couplerRow != null)
                {
                    return couplerRow.CouplerType;
                }

                return string.Empty;
            }
            catch (Exception e)
            {
                // Only the message is kept. No inner exception is attached, unlike the two methods
                // below, which pass the caught exception along.
                throw new MmException(e.Message);
            }
        }

        /// <summary>
        /// Formats the total weight for one schedule line. When a tapered range shows only its
        /// first and last bar, the line carrying the range sums the weight of every bar in it.
        /// Lines with TaperedId 0 print "-" instead.
        /// </summary>
        public bool GetFormattedTotalWeight(DataRow[] schedulePageRows, MaterialDataSet.SchedulePageViewRow schedulePageRow,
            ref string formattedTotalWeight)
        {
            try
            {
                double totalWeight = 0;
                // All three conditions must hold to use the tapered total. Any other line prints
                // its own TotalWeight.
                if (!schedulePageRow.IsTypeOfRangeNull() && IsTaperedRange(schedulePageRow.TypeOfRange) &&
                    MmConfigManager.ShowOnlyFirstAndLastBarOfTaperedRange())
                {
                    // A TaperedId of 0 marks a bar whose weight is already counted in the range
                    // total, so a dash is shown in its place.
                    if (schedulePageRow.TaperedId == 0)
                    {
                        formattedTotalWeight = "-";
                        return true;
                    }

                    // The whole filtered page table is searched, so lines of the same barset on
                    // other pages are not included.
                    IEnumerable<MaterialDataSet.SchedulePageViewRow> taperedSchdlePgViewRows =
                        GetAllTaperedSchedulePageViewRows(schedulePageRows, schedulePageRow);

                    // If no related rows are found, the line's own weight is used rather than
                    // leaving the cell blank.
                    if ((taperedSchdlePgViewRows == null) || (taperedSchdlePgViewRows.Count() == 0))
                    {
                        totalWeight = schedulePageRow.TotalWeight;
                    }
                    else
                    {
                        // Only bars with the same struck-out state are summed, so struck bars and
                        // live bars are never totalled together. For example, live weights 10, 12
                        // and 14 give 36, and a struck 8 is left out.
                        totalWeight = taperedSchdlePgViewRows.Where(row => row.IsStriked == schedulePageRow.IsStriked).Sum(row => row.TotalWeight);
                    }
                }
                else
                {
                    totalWeight = schedulePageRow.TotalWeight;
                }

                // MmUnitsManager converts and formats the total in the display units, whichever
                // branch chose it.
                MmUnitsManager.GetFormattedTotalWeight(totalWeight, ref formattedTotalWeight);
                // Success always returns true. Failures throw MmException rather than returning
                // false.
                return true;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Collects every schedule line in the same tapered barset as schedulePageRow, but only
        /// among the rows passed in. It returns null when there are no input rows, when the line
        /// has no barset with a number and a non-blank id, or when no line numbers are found. The
        /// result is deferred, so it is evaluated each time it is enumerated.
        /// </summary>
        public IEnumerable<MaterialDataSet.SchedulePageViewRow> GetAllTaperedSchedulePageViewRows(DataRow[] schedulePageRows,
            MaterialDataSet.SchedulePageViewRow schedulePageRow)
        {
            try
            {
                // CopyToDataTable below needs at least one row, and a null input is treated the
                // same as an empty one.
                if (schedulePageRows == null || schedulePageRows.Count() == 0)
                {
                    return null;
                }

                // The barset of the current line comes from the first TaperedBarset row for the
                // same line, sheet and job that has a barset number and a non-blank id.
                var taperedBarsetId = MmDataSet.TaperedBarset
                    .Where(row => !row.IsBarsetNumberNull() && !string.IsNullOrWhiteSpace(row.BarsetId) &&
                                  row.LineNo.Equals(schedulePageRow.LineNo) &&
                                  row.DrawingSheetId.Equals(schedulePageRow.DrawingSheetId) &&
                                  row.JobNumber.Equals(schedulePageRow.JobNumber, StringComparison.OrdinalIgnoreCase))
                    .Select(taperedBarsetRow => taperedBarsetRow.BarsetId).FirstOrDefault();

                if (string.IsNullOrWhiteSpace(taperedBarsetId))
                {
                    return null;
                }

                // This collects the lines that ScheduleLineBarset links to the same barset on this
                // sheet and job. BarsetId and JobNumber are compared ignoring case.
                var scheduleLineNos = MmDataSet.ScheduleLineBarset
                    .Where(row => row.BarsetId.Equals(taperedBarsetId, StringComparison.OrdinalIgnoreCase) &&
                                  row.DrawingSheetId.Equals(schedulePageRow.DrawingSheetId) &&
                                  row.JobNumber.Equals(schedulePageRow.JobNumber, StringComparison.OrdinalIgnoreCase))
                    .Select(scheduleLineBarsetRow => scheduleLineBarsetRow.LineNo).ToList();

                // Like the lookups before it, this one is limited to the drawing sheet.
                var taperedBarLineNos = MmDataSet.TaperedBarset.Where(row =>
                        row.BarsetId.Equals(taperedBarsetId, StringComparison.OrdinalIgnoreCase) &&
                        row.DrawingSheetId.Equals(schedulePageRow.DrawingSheetId) &&
                        row.JobNumber.Equals(schedulePageRow.JobNumber, StringComparison.OrdinalIgnoreCase))
                    .Select(taperedBarsetRow => taperedBarsetRow.LineNo).ToList();

                if ((scheduleLineNos != null) && (scheduleLineNos.Count > 0))
                {
                    // Line numbers from ScheduleLineBarset are appended to those from
                    // TaperedBarset. Duplicates are harmless because the final filter only tests
                    // Contains.
                    taperedBarLineNos.AddRange(scheduleLineNos);
                }

                // Without any line numbers there is nothing to match, so the caller falls back to
                // the line's own weight.
                if ((taperedBarLineNos == null) || (taperedBarLineNos.Count == 0))
                {
                    return null;
                }

                // The rows are copied into a fresh typed table so the typed row API can be used.
                // The caller's table is never modified.
                MaterialDataSet.SchedulePageViewDataTable _schdlePgViewTable =
                    new MaterialDataSet.SchedulePageViewDataTable();
                // CopyToDataTable throws on an empty array, which is why the early return for an
                // empty input comes first.
                _schdlePgViewTable.Merge(schedulePageRows.CopyToDataTable());
                // AcceptChanges marks every copied row Unchanged, so the copy holds no pending
                // edits.
                _schdlePgViewTable.AcceptChanges();

                // A row must share the job and sheet of the current line and carry one of the
                // collected line numbers. The current line is included whenever its own number is
                // in the list.
                return _schdlePgViewTable.Where(row =>
                    (row != null) && (!row.IsJobNumberNull()) && (!row.IsDrawingSheetIdNull()) &&
                    row.JobNumber.Equals(schedulePageRow.JobNumber, StringComparison.OrdinalIgnoreCase) &&
                    row.DrawingSheetId.Equals(schedulePageRow.DrawingSheetId) &&
                    taperedBarLineNos.Contains(row.LineNo));
            }
            catch (Exception e)
            {
                // The caught exception is kept as the inner exception, so its stack trace is
                // preserved.
                throw new MmException(e.Message, e);
            }
        }

        #endregion Public

        #endregion Methods
    }
}
