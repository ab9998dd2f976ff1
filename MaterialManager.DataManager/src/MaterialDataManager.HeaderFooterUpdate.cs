/*
 * Reads schedule-page lines out of the in-memory MaterialDataSet as formatted text or whole
 * records, and writes header, footer, user-field and project data back into its tables. The
 * GetSODColumnValue overloads find a row in SchedulePageView by a 1-based line number, after
 * filtering by drawing sheet, an optional column value, a page range or a sort column, and then
 * format one column as a string. GetSchedulePageLine and GetProject copy a whole matching row into
 * a ref parameter owned by the caller. UpdateHeaderFooterData and SetUserFieldInfo change rows in
 * the DrawingSheet, ScheduleSheet, Project, Company and Customer tables, and then push those
 * tables through the MmDataSet Update methods unless IsUpdateInAction is set. Every method reads
 * MmDataSet directly, so it has to be assigned before any call.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Cads.Rebar.ProductionOutput.CSF;
using Cads.Rebar.ProductionOutput.SouleXML;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Implements the IMaterialDataManager interface
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region constants


        #endregion constants

        #region properties

        /// <summary>
        /// Get-only, so its value is fixed when the object is built. When true, every
        /// GetSODColumnValue overload returns an empty string for column "R" before any lookup. A
        /// missing drawing sheet therefore raises no error for that column.
        /// </summary>
        public bool DisableRDimension { get; }

        /// <summary>
        /// <see cref="IMaterialDataManager.DimensionDisplayUnitMode"/>
        /// </summary>
        public EUnitMode DimensionDisplayUnitMode
        {
            // In the paged GetSODColumnValue overload this mode is passed, together with
            // WeightDisplayUnitMode, to MmUnitsManager when a UnitWeight value is formatted.
            get; set;
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.WeightDisplayUnitMode"/>
        /// </summary>
        public EUnitMode WeightDisplayUnitMode
        {
            // Read together with DimensionDisplayUnitMode when UnitWeight is formatted. Changing
            // it changes that column's text on the next call, with no other refresh.
            get; set;
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.JobFilter"/>
        /// </summary>
        public string JobFilter
        {
            // Used by SetUserFieldInfo as the job number for its drawing-sheet and schedule-sheet
            // key lookups, after being passed through DoubleQuotes.
            get; set;
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.MmDataSet"/>
        /// </summary>
        public MaterialDataSet MmDataSet
        {
            // Every method in this file reads and writes through this data set. Changes are made
            // in memory first and reach the backing store only through its Update methods.
            get; set;
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.SchedulePageView"/>
        /// </summary>
        public MaterialDataSet.SchedulePageViewDataTable SchedulePageView
        {
            get
            {
                // Returns the live table on each call, so a DataView built on it sees the rows as
                // they are at that moment.
                return MmDataSet.SchedulePageView;
            }
        }

        /// <summary>
        /// Returns whether an update procedure is running.
        /// Table updates are disabled during update.
        /// </summary>
        private bool IsUpdateInAction
        {
            // Only read here, never set. UpdateHeaderFooterData and SetUserFieldInfo check it
            // before pushing tables, so while it is true their edits stay only in MmDataSet.
            get; set;
        }
        /// <summary>
        /// The paged GetSODColumnValue overload uses it to convert dimension columns and to format
        /// UnitWeight, so it has to be assigned before those columns are asked for.
        /// </summary>
        public UnitsManager MmUnitsManager { get; set; }

        public ECountry Country { get; set; }

        #endregion properties

        #region methods

        /// <summary>
        /// <see cref="IMaterialDataManager.GetSODColumnValue"/>
        /// </summary>
        public void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string drawingSheetNo)
        {
            try
            {

                // Checked inside the try, but it returns before anything can throw, so a disabled
                // "R" never produces an exception.
                if (columnName == "R" && this.DisableRDimension)
                {
                    columnValue = string.Empty;
                    return;
                }

                // A null or empty sheet number is replaced by the literal sheet name "UNASSIGNED",
                // so callers without a sheet read that sheet's lines.
                if (string.IsNullOrEmpty(drawingSheetNo))
                {
                    drawingSheetNo = "UNASSIGNED";
                }

                // Built only after the sheet and LineNo checks pass, so a bad sheet never reaches
                // the view filter.
                string sqlFilter = null;
                int drawingSheetId = 0;
                // The sheet is looked up only under job number "2000". A sheet number missing from
                // that job throws, even when it exists under another job.
                string sqlFilter1 = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo='{0}' AND JobNumber='{1}'", DoubleQuotes(drawingSheetNo), Constants.StrJobNumber);
                // If more than one row matches, only the first is used. An empty array leads to
                // the not-found exception below.
                DataRow[] rows = this.MmDataSet.DrawingSheet.Select(sqlFilter1);
                if (rows != null && rows.Length > 0)
                {
                    // Rows of the typed DrawingSheet table are DrawingSheetRow instances, so the
                    // as-cast yields the row and its id can be read directly.
                    drawingSheetId = (rows[0] as MaterialDataSet.DrawingSheetRow).DrawingSheetId;
                }
                else
                {
                    // This is thrown inside the try, so the caller receives it wrapped in a second
                    // MmException that carries the same message.
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheet {0} does not exist.", drawingSheetNo));
                }

                int totalLines = 0;
                int totalPages = 0;
                // The page count is fetched first because the line count is taken over the range
                // from page 1 to totalPages. For a sheet of 3 pages, lines are counted on pages 1
                // through 3.
                GetNoOfPages(ref totalPages, drawingSheetId);
                // Both counts come back through ref parameters that start at 0. If nothing is
                // filled in, totalLines stays 0 and the next check throws.
                GetNoOfLines(1, totalPages, ref totalLines, drawingSheetId);
                if (totalLines <= 0)
                {
                    throw new MmException("No rows are selected from Schedule Page.");
                }
                // LineNo is 1-based and has to fall within the counted lines. Otherwise the view
                // indexer below would throw instead of giving this clearer message.
                if (LineNo > totalLines || LineNo < 1)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "LineNo Should be between 1 and {0}.", totalLines));
                }
                // The view is filtered by sheet number alone, while the line count came from the
                // sheet id. LineNo indexes into this view, so both have to describe the same rows.
                sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(drawingSheetNo));
                // A fresh DataView is built on every call with no Sort, so row order follows the
                // underlying table and LineNo 1 maps to index 0.
                DataView dataView = new DataView(this.SchedulePageView);
                dataView.RowFilter = sqlFilter;
                // Doubles are formatted straight from model units with no display-unit conversion.
                // Quantity columns get whole numbers, and every other double gets one decimal, so
                // 1250.46 gives "1250.5" and a quantity of 12.0 gives "12".
                if (dataView[LineNo - 1][columnName].GetType() == typeof(double))
                {
                    double valueInModelUnits = (double)(dataView[LineNo - 1][columnName]);
                    if (columnName != "TotQtyPerMember" && columnName != "TotalQuantity")
                    {
                        // The invariant culture fixes the decimal separator as '.', whatever the
                        // user's regional settings.
                        columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f1}", valueInModelUnits);
                    }
                    else
                    {
                        // f0 rounds to a whole number, so a quantity of 12.6 is shown as "13".
                        columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f0}", valueInModelUnits);
                    }
                }
                else
                {
                    // A DBNull cell fails the double type test above and reaches this branch,
                    // where ToString gives an empty string instead of throwing.
                    columnValue = dataView[LineNo - 1][columnName].ToString();
                }
            }
            catch (Exception exp)
            {

                // Every failure, including the MmExceptions thrown above, is rewrapped here.
                // Callers always see an MmException whose inner exception is the original.
                throw new MmException(exp.Message, exp);
            }
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.GetSODColumnValue"/>
        /// </summary>
        public void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string filterColumn,
                          string sortColumn, int pageStart, int pageEnd)
        {

            // Returns before the filter value in columnValue is read, so the caller gets an empty
            // string back in place of its filter text.
            if (columnName == "R" && this.DisableRDimension)
            {
                columnValue = string.Empty;
                return;
            }

            // Paged lookup: a filter is chosen from filterColumn, the incoming columnValue and the
            // page range, rows are selected and sorted by sortColumn, and the row at LineNo is
            // formatted with unit conversion for dimension columns.
            string sqlFilter = null;
            int totalLines = 0;
            DataRow[] rows = null;

            // columnValue is both the filter value on input and the result on output. An empty
            // input means "filter on IS NULL" or "no filter" instead of "match empty".
            bool emptyColumnValue = String.IsNullOrEmpty(columnValue);
            bool emptyFilterColumn = String.IsNullOrEmpty(filterColumn);

            // A non-empty value together with an empty filterColumn builds no filter anywhere
            // below, so the whole view is searched and the value is ignored.
            if (!emptyColumnValue)
            {
                // Page ranges apply only when filtering by DrawingSheetNo. A mixed range, such as
                // pageStart 0 with pageEnd 5, sets no filter here and falls through to the unpaged
                // filter below.
                if (!emptyFilterColumn && filterColumn == "DrawingSheetNo")
                {
                    // Both bounds are inclusive. With pageStart 2 and pageEnd 3, lines on pages 2
                    // and 3 are returned.
                    if (pageStart <= pageEnd && pageStart > 0)
                    {
                        // With pageStart 2, pageEnd 3 and filterColumn "DrawingSheetNo", the
                        // filter reads PageNo>=2 AND PageNo<=3 AND DrawingSheetNo = '…', with the
                        // DoubleQuotes result placed inside the quotes.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "PageNo>={0} AND PageNo<={1} AND {2} = '{3}'", pageStart, pageEnd, filterColumn, DoubleQuotes(columnValue));
                    }
                    else if (pageStart <= 0 && pageEnd <= 0)
                    {
                        // Both bounds at zero or below mean "all pages", which gives the same
                        // filter the unpaged branch would build.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, DoubleQuotes(columnValue));
                    }
                }
            }
            // sqlFilter is non-null here only when one of the DrawingSheetNo branches above built
            // it.
            if (sqlFilter != null)
            {
                // Select sorts the result by sortColumn. An empty sortColumn leaves the table's
                // default order, and LineNo then counts positions in that order.
                rows = this.MmDataSet.SchedulePageView.Select(sqlFilter, sortColumn);
                if (rows != null)
                {
                    totalLines = rows.Length;
                }
            }
            else
            {
                // Reached for any filter column other than DrawingSheetNo, for a mixed page range,
                // or when the filter value is empty.
                if (!emptyColumnValue)
                {
                    if (!emptyFilterColumn)
                    {
                        // A filter on any other column ignores pageStart and pageEnd completely.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, DoubleQuotes(columnValue));
                    }
                }
                else
                {
                    if (!emptyFilterColumn)
                    {
                        // With filterColumn "Notes" this gives "Notes IS NULL ", which matches
                        // only rows where that column holds no value. An empty string stored in
                        // the column does not match.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "{0} IS NULL ", filterColumn);
                    }
                    else
                    {
                        // A null filter makes Select return every row of the view, sorted by
                        // sortColumn.
                        sqlFilter = null;
                    }
                }

                // The same Select call as above, so both paths count totalLines from the returned
                // array.
                rows = this.MmDataSet.SchedulePageView.Select(sqlFilter, sortColumn);
                if (rows != null)
                {
                    totalLines = rows.Length;
                }
            }

            // Unlike the other overloads, an empty result is not an error. The output is cleared
            // and the method returns quietly.
            if (totalLines <= 0)
            {
                // The caller's filter value is replaced by an empty string, so an empty output can
                // mean either an empty cell or no matching rows.
                columnValue = "";
                return;
            }

            // Checked only after the empty case, so an out-of-range LineNo throws only when some
            // rows matched. With 5 rows and LineNo 6 the message reads "LineNo should be between 1
            // and 5".
            if (totalLines < LineNo || LineNo < 1)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "LineNo should be between {0} and {1}", 1, totalLines));
            }

            if (rows != null && rows.Length > 0)
            {
                // LineNo is 1-based, so LineNo 1 reads rows[0] of the sorted result.
                MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)rows[LineNo - 1];
                // Dimension and length columns are converted from model units to display units
                // before one-decimal formatting. The other overloads do not convert.
                if (columnName == "A" ||
                    columnName == "B" ||
                    columnName == "C" ||
                    columnName == "D" ||
                    columnName == "E" ||
                    columnName == "F" ||
                    columnName == "G" ||
                    columnName == "H" ||
                    columnName == "I" ||
                    columnName == "J" ||
                    columnName == "GrossLength" ||
                    columnName == "NetLength" ||
                    columnName == "K" ||
                    columnName == "O" ||
                    columnName == "R" ||
                    columnName == "Length"
                    )
                {
                    // The cell has to hold a double, because the unboxing cast accepts nothing
                    // else.
                    double modelValue = (double)row[columnName];
                    // The same variable is passed as input and as ref output, so the converted
                    // display value replaces the model value before formatting.
                    this.MmUnitsManager.GetConvertedDimensionValueInDisplayUnits(modelValue, ref modelValue);
                    columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f1}", modelValue);
                }
                else if (columnName == "UnitWeight")
                {
                    // Read in model units and handed unconverted to the units manager, which also
                    // decides the text format.
                    double modelValue = (double)row[columnName];
                    // Unit weight depends on both the length and weight display modes, so it is
                    // formatted by the units manager instead of here.
                    columnValue = this.MmUnitsManager.GetFormattedUnitWeight(modelValue, this.DimensionDisplayUnitMode, this.WeightDisplayUnitMode);
                }
                else if (columnName == "TotQtyPerMember" ||
                    columnName == "TotalQuantity"
                    )
                {
                    double modelValue = (double)row[columnName];
                    // f0 rounds, so 7.5 quantities cannot be shown here. A value of 7.6 is shown
                    // as "8".
                    columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f0}", modelValue);
                }
                else
                {
                    // All other columns are shown as stored. A DBNull cell becomes an empty
                    // string.
                    columnValue = row[columnName].ToString();
                }
            }
            else
            {
                columnValue = "";
            }
        }

        /// <summary>
        /// Sheet-scoped lookup that combines the sheet check of the first overload with the
        /// filter-column rules of the paged one, and also applies sortColumn to the view. No try
        /// block surrounds it, so its MmExceptions reach the caller unwrapped.
        /// </summary>
        public void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string filterColumn,
                         string sortColumn, string drawingSheetNo)
        {
            if (columnName == "R" && this.DisableRDimension)
            {
                columnValue = string.Empty;
                return;
            }

            // As in the first overload, a missing sheet number reads the sheet named "UNASSIGNED".
            if (string.IsNullOrEmpty(drawingSheetNo))
            {
                drawingSheetNo = "UNASSIGNED";
            }

            int drawingSheetId = 0;
            // The resolved drawingSheetId is used only to count pages. The line count and the view
            // below both work from the sheet number.
            string sqlFilter1 = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo='{0}' AND JobNumber='{1}'", DoubleQuotes(drawingSheetNo), Constants.StrJobNumber);
            DataRow[] rows = this.MmDataSet.DrawingSheet.Select(sqlFilter1);
            if (rows != null && rows.Length > 0)
            {
                drawingSheetId = (rows[0] as MaterialDataSet.DrawingSheetRow).DrawingSheetId;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "DrawingSheet {0} does not exist.", drawingSheetNo));
            }

            string sqlFilter = null;

            // columnValue is read here as the filter value and overwritten only at the end, after
            // the row is found.
            bool emptyColumnValue = String.IsNullOrEmpty(columnValue);
            bool emptyFilterColumn = String.IsNullOrEmpty(filterColumn);

            int totalLines = 0;
            int totalPages = 0;
            GetNoOfPages(ref totalPages, drawingSheetId);
            // Lines are counted with the same filter value, filter column and sort as the view
            // built below. Both have to agree for LineNo to index the intended line.
            GetNoOfLines(1, totalPages, ref totalLines, drawingSheetNo, columnValue, filterColumn, sortColumn);
            // Unlike the paged overload, an empty result here is an error rather than an empty
            // output.
            if (totalLines <= 0)
            {
                throw new MmException("No rows are selected after filtering and sorting.");
            }
            // With 8 matching lines, LineNo 0 or 9 throws and LineNo 1 to 8 continue.
            if (LineNo > totalLines || LineNo < 1)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "LineNo Should be between 1 and {0}.", totalLines));
            }

            // The non-short-circuit & is used, but both operands are plain bools, so the result
            // matches &&.
            if (!emptyColumnValue & !emptyFilterColumn)
            {
                // Both parts of the filter are passed through DoubleQuotes, and the result is
                // always restricted to the one sheet.
                sqlFilter = string.Format(CultureInfo.InvariantCulture, "{0} = '{1}' AND DrawingSheetNo='{2}'", filterColumn, DoubleQuotes(columnValue), DoubleQuotes(drawingSheetNo));
            }
            else
            {
                if (!emptyFilterColumn)
                {
                    // An empty filter value with a named column selects that sheet's rows where
                    // the column is null.
                    sqlFilter = string.Format(CultureInfo.InvariantCulture, "{0} IS NULL AND DrawingSheetNo='{1}'", filterColumn, DoubleQuotes(drawingSheetNo));
                }
                else
                {
                    // With no filter column, any value in columnValue is ignored and the whole
                    // sheet is used.
                    sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo='{0}'", DoubleQuotes(drawingSheetNo));
                }
            }
            DataView dataView = new DataView(this.SchedulePageView);
            dataView.RowFilter = sqlFilter;
            // The sort is applied so LineNo counts positions in sorted order, not insertion order.
            dataView.Sort = sortColumn;
            // Unlike the paged overload, doubles here are formatted in model units without
            // conversion.
            if (dataView[LineNo - 1][columnName].GetType() == typeof(double))
            {
                double valueInModelUnits = (double)(dataView[LineNo - 1][columnName]);

                if (columnName != "TotQtyPerMember" && columnName != "TotalQuantity")
                {
                    columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f1}", valueInModelUnits);
                }
                else
                {
                    columnValue = string.Format(CultureInfo.InvariantCulture, "{0:f0}", valueInModelUnits);
                }
            }
            else
            {
                // Non-double cells, DBNull included, are returned through ToString.
                columnValue = dataView[LineNo - 1][columnName].ToString();
            }
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.GetSODData"/>
        /// </summary>
        public void GetSODData(
                               ref MmSODData[] sodData,
                               [Optional] int pageStart,
                               [Optional] int pageEnd)
        {
        }

        #endregion methods

        #region IMaterialDataManager members

        /// <summary>
        /// <see cref="IMaterialDataManager.GetSchedulePageLine"/>
        /// </summary>
        public void GetSchedulePageLine(string drawingSheetNo, int lineNo, ref MmSchedulePageLine schedulePageLine)
        {
            // LineNo is compared as a quoted string. The DataSet expression converts it for the
            // comparison against the column type.
            string sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' AND LineNo = '{1}'",
                                            DoubleQuotes(drawingSheetNo), lineNo);
            // Select is called without a sort, since only a single match is accepted.
            DataRow[] rows = this.MmDataSet.SchedulePageView.Select(sqlFilter);
            // Exactly one match is needed. If more than one row matches, nothing is copied and
            // nothing is thrown, so the caller's struct stays as passed.
            if (rows != null && rows.Length == 1)
            {
                // The ref parameter lets the field assignments below reach the caller's variable.
                MaterialDataSet.SchedulePageViewRow row = (MaterialDataSet.SchedulePageViewRow)rows[0];
                // Every field is read through its typed accessor, so each one besides Notes has to
                // hold a value.
                schedulePageLine.DimA = row.A;
                schedulePageLine.DimB = row.B;
                schedulePageLine.DimC = row.C;
                schedulePageLine.DimD = row.D;
                schedulePageLine.DimE = row.E;
                schedulePageLine.DimF = row.F;
                schedulePageLine.DimG = row.G;
                schedulePageLine.DimH = row.H;
                schedulePageLine.DimI = row.I;
                schedulePageLine.DimJ = row.J;
                schedulePageLine.DimK = row.K;
                schedulePageLine.DimO = row.O;
                schedulePageLine.DimR = row.R;
                schedulePageLine.Barmark = row.Barmark;
                schedulePageLine.BarSize = row.BarSize;
                schedulePageLine.Diameter = row.Diameter;
                schedulePageLine.DrawingSheetNo = row.DrawingSheetNo;
                schedulePageLine.IsDiagramLine = row.IsDiagramLine;
                schedulePageLine.IsStriked = row.IsStriked;
                schedulePageLine.Length = row.Length;
                schedulePageLine.GrossLength = row.GrossLength;
                schedulePageLine.NetLength = row.NetLength;
                schedulePageLine.LineNo = row.LineNo;
                schedulePageLine.MemberTitle = row.MemberTitle;
                // Notes is the only nullable field guarded here. A null in another typed column
                // would make its typed accessor throw.
                if (row.IsNotesNull())
                {
                    schedulePageLine.Notes = "";
                }
                else
                {
                    schedulePageLine.Notes = row.Notes;
                }
                schedulePageLine.PageNo = row.PageNo;
                schedulePageLine.QuantityDisplay = row.QuantityDisplay;
                schedulePageLine.ReleaseNumber = row.ReleaseNumber;
                schedulePageLine.ShapeCode = row.ShapeCode;
                schedulePageLine.ShapeCodeDisplay = row.ShapeCodeDisplay;
                schedulePageLine.ShapeCodeSort = row.ShapeCodeSort;
                schedulePageLine.TotalQuantity = row.TotalQuantity;
                schedulePageLine.Type = row.Type;
                schedulePageLine.UnitWeight = row.UnitWeight;
                schedulePageLine.OrderedLineNo = row.OrderedLineNo;
                schedulePageLine.DrawingSheetId = row.DrawingSheetId;
                schedulePageLine.MemberId = row.MemberId;
                schedulePageLine.ReleaseId = row.ReleaseId;
            }
            else if (rows.Length == 0)
            {
                // Only the zero-match case throws. The message does not include the sheet or line
                // that was asked for.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows selected for the Schedule line."));
            }
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.UpdateHeaderFooterData"/>
        /// </summary>
        public void UpdateHeaderFooterData(int drawingSheetId, int pageNo, int configMode,
                                           MmHeader header, MmFooter footer)
        {
            // Header data is spread across several tables: sheet details go to DrawingSheet, names
            // to Company and Customer, job details to Project, and dates, user fields and
            // footnotes to ScheduleSheet rows chosen by pageNo and configMode. All touched tables
            // are then pushed together.
            MaterialDataSet.ScheduleSheetDataTable scheduleSheet = this.MmDataSet.ScheduleSheet;
            // Only the per-page switch below fills this in.
            string sqlFilter = "";
            // Company and customer rows are fixed to id "1000". Header names go only to those
            // rows, and missing rows are skipped without error.
            MaterialDataSet.CompanyRow company = MmDataSet.Company.FindByCompanyId("1000");
            MaterialDataSet.CustomerRow customer = MmDataSet.Customer.FindByCompanyIdCustomerId("1000", "1000");
            // The project is found by the header's own job number, while the drawing sheet uses
            // Constants.StrJobNumber. An unknown header job skips all project edits without error.
            MaterialDataSet.ProjectRow project = MmDataSet.Project.FindByJobNumber(header.JobNumber);
            // A null result skips the sheet edits below, but the rest of the method still runs.
            MaterialDataSet.DrawingSheetRow drawingSheet = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
            if (drawingSheet != null)
            {
                // These two fields are copied even when the header value is empty, which clears
                // the stored text.
                drawingSheet.Location = header.Location;
                drawingSheet.MaterialFor = header.MaterialFor;


                // These header fields overwrite the sheet only when supplied, so an empty value
                // keeps the stored one. Location and MaterialFor above are always overwritten.
                if (!string.IsNullOrEmpty(header.Code))
                {
                    drawingSheet.Code = header.Code;
                }

                if (!string.IsNullOrEmpty(header.Originator))
                {
                    drawingSheet.Originator = header.Originator;
                }

                if (!string.IsNullOrEmpty(header.Zone))
                {
                    drawingSheet.Zone = header.Zone;
                }

                if (!string.IsNullOrEmpty(header.Level))
                {
                    drawingSheet.Level = header.Level;
                }
                if (!string.IsNullOrEmpty(header.Type))
                {
                    drawingSheet.Type = header.Type;
                }

                if (!string.IsNullOrEmpty(header.Role))
                {
                    drawingSheet.Role = header.Role;
                }
            }
            // The name is overwritten even when the header value is empty.
            if (company != null)
            {
                company.Name = header.CompanyName;
            }
            if (customer != null)
            {
                customer.Name = header.CustomerName;
            }
            if (project != null)
            {
                project.DisplayJobNumber = header.DisplayJobNumber;
                project.DrawingSetNumber = header.DrawingSetNumber;
                // The release table is kept in step with the project's drawing set and display job
                // numbers.
                UpdateReleaseTableForDrawingSetNumber(header.DrawingSetNumber);
                UpdateReleaseTableForDisplayJobNumber(header.DisplayJobNumber);
                // Address, job name and site references are copied as given, so empty header
                // values clear them.
                project.Address = header.Address;
                project.JobName = header.JobName;
                project.SiteReference1 = header.SiteReference1;
                project.SiteReference2 = header.SiteReference2;
            }

            // Page 0 means the whole sheet. Every schedule sheet row for it gets the header dates,
            // names and footnotes, but not the user fields.
            if (pageNo == 0)
            {
                // This finds the same row as drawingSheet above. In this branch it also receives
                // the checked and drawn names and dates.
                MaterialDataSet.DrawingSheetRow drawingSheetRow = MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(drawingSheetId, Constants.StrJobNumber);
                // The sheet id is quoted and compared as text in the DataSet expression. The job
                // number limits the rows to Constants.StrJobNumber.
                string sqlFilter1 = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId = '{1}'", Constants.StrJobNumber, drawingSheetId);
                DataRow[] scheduleSheetRows = MmDataSet.ScheduleSheet.Select(sqlFilter1);
                DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
                dateFormat.ShortDatePattern = "dd/MM/yyyy";

                if (drawingSheetRow != null)
                {
                    drawingSheetRow.Location = header.Location;
                    drawingSheetRow.MaterialFor = header.MaterialFor;
                    drawingSheetRow.CheckedBy = header.CheckedBy;
                    try
                    {
                        // Convert.ToDateTime parses with the current culture. Unparseable text
                        // falls back to today. A null input gives DateTime.MinValue rather than an
                        // exception.
                        drawingSheetRow.CheckedDate = Convert.ToDateTime(header.CheckedDate);
                    }
                    catch (FormatException)
                    {
                        // Only FormatException is caught, so any other parse failure leaves this
                        // method.
                        drawingSheetRow.CheckedDate = DateTime.Today;
                    }
                    drawingSheetRow.DrawnBy = header.DrawnBy;
                    try
                    {
                        // The drawn date is tried first against the current culture's short date
                        // pattern, then with general parsing, then falls back to today.
                        string culture = new CultureInfo(CultureInfo.CurrentCulture.Name, true).DateTimeFormat.ShortDatePattern;

                        // The pattern comes from the current culture but parsing uses the
                        // invariant provider, so text must follow that pattern's field order
                        // exactly. A null DrawnDate raises ArgumentNullException, which this catch
                        // does not handle.
                        drawingSheetRow.PreparedDate = DateTime.ParseExact(
                            header.DrawnDate,
                            culture,
                            CultureInfo.InvariantCulture
                            );
                    }
                    catch (FormatException)
                    {
                        try
                        {
                            drawingSheetRow.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                        }
                        catch
                        {
                            drawingSheetRow.PreparedDate = DateTime.Today;
                        }
                    }
                }

                if (scheduleSheetRows != null && scheduleSheetRows.Length > 0)
                {
                    // Each page row of the sheet receives the same names, dates and footnotes.
                    foreach (MaterialDataSet.ScheduleSheetRow scheduleSheetRow in scheduleSheetRows)
                    {
                        scheduleSheetRow.CheckedBy = header.CheckedBy;
                        try
                        {
                            scheduleSheetRow.CheckedDate = Convert.ToDateTime(header.CheckedDate);
                        }
                        catch (FormatException)
                        {
                            scheduleSheetRow.CheckedDate = DateTime.Today;
                        }
                        try
                        {
                            string culture = new CultureInfo(CultureInfo.CurrentCulture.Name, true).DateTimeFormat.ShortDatePattern;

                            scheduleSheetRow.PreparedDate = DateTime.ParseExact(
                                header.DrawnDate,
                                culture,
                                CultureInfo.InvariantCulture
                                );
                        }
                        catch (FormatException)
                        {
                            try
                            {
                                scheduleSheetRow.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                            }
                            catch
                            {
                                scheduleSheetRow.PreparedDate = DateTime.Today;
                            }
                        }
                        // The schedule sheet's preparer is taken from the header's DrawnBy.
                        scheduleSheetRow.PreparedBy = header.DrawnBy;
                        // Footnotes are copied as given, so empty footer values clear each page's
                        // notes.
                        scheduleSheetRow.FootNote1 = footer.FootNote1;
                        scheduleSheetRow.FootNote2 = footer.FootNote2;
                    }
                }
            }
            else
            {
                // configMode chooses the scope for a given page. 0 updates every sheet row, 1
                // updates the row for pageNo, and 2 updates the row for pageNo + 1.
                switch (configMode)
                {
                    // Any configMode other than 0, 1 or 2 changes no schedule sheet row, but the
                    // company, customer, project and sheet edits above are still pushed. Case 0
                    // matches rows by sheet id alone, without the job number used for page 0.
                    case 0:
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId= '{0}'", drawingSheetId);
                        DataRow[] rows = scheduleSheet.Select(sqlFilter);
                        if (rows == null)
                        {
                            break;
                        }
                        for (int i = 0; i < rows.Length; ++i)
                        {
                            // Rows of the typed ScheduleSheet table cast to ScheduleSheetRow.
                            MaterialDataSet.ScheduleSheetRow row = rows[i] as MaterialDataSet.ScheduleSheetRow;
                            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
                            dateFormat.ShortDatePattern = "dd/MM/yyyy";
                            row.CheckedBy = header.CheckedBy;
                            try
                            {
                                row.CheckedDate = Convert.ToDateTime(header.CheckedDate);
                            }
                            catch (FormatException)
                            {
                                row.CheckedDate = DateTime.Today;
                            }
                            // PreparedBy is written before the dates so it is set even if a date
                            // parse throws a non-format exception.
                            row.PreparedBy = header.DrawnBy;
                            try
                            {
                                string culture = new CultureInfo(CultureInfo.CurrentCulture.Name, true).DateTimeFormat.ShortDatePattern;

                                row.PreparedDate = DateTime.ParseExact(
                                    header.DrawnDate,
                                    culture,
                                    CultureInfo.InvariantCulture
                                    );
                            }
                            catch (FormatException)
                            {
                                try
                                {
                                    row.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                                }
                                catch
                                {
                                    row.PreparedDate = DateTime.Today;
                                }
                            }
                            try
                            {
                                // This second assignment overwrites the culture-pattern parse just
                                // above, so the prepared date here always comes from
                                // Convert.ToDateTime.
                                row.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                            }
                            catch (FormatException)
                            {
                                row.PreparedDate = DateTime.Today;
                            }


                            // User fields are copied verbatim from the header, so they replace any
                            // "name<>value" text stored earlier by SetUserFieldInfo.
                            row.UserField1 = header.UserField1;
                            row.UserField2 = header.UserField2;
                            row.UserField3 = header.UserField3;
                            row.UserField4 = header.UserField4;
                            row.UserField5 = header.UserField5;
                            row.UserField6 = header.UserField6;
                            row.UserField7 = header.UserField7;
                            row.UserField8 = header.UserField8;
                            row.UserField9 = header.UserField9;
                            row.UserField10 = header.UserField10;
                            row.UserField11 = header.UserField11;
                            row.UserField12 = header.UserField12;
                            row.UserField13 = header.UserField13;
                            row.UserField14 = header.UserField14;
                            row.UserField15 = header.UserField15;
                            row.UserField16 = header.UserField16;
                            row.UserField17 = header.UserField17;
                            row.UserField18 = header.UserField18;
                            row.UserField19 = header.UserField19;
                            row.UserField20 = header.UserField20;
                            row.FootNote1 = footer.FootNote1;
                            row.FootNote2 = footer.FootNote2;
                        }
                        break;
                    case 1:
                        // The page number is compared as quoted text against SheetNo. pageNo 3
                        // gives SheetNo = '3'.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND SheetNo = '{1}'", drawingSheetId, pageNo);
                        DataRow[] row1 = scheduleSheet.Select(sqlFilter);
                        // The single page row is updated only if exactly one row matches. No match
                        // or duplicates leave everything unchanged without error.
                        if (row1 != null && row1.Length == 1)
                        {
                            MaterialDataSet.ScheduleSheetRow scheduleRow = row1[0] as MaterialDataSet.ScheduleSheetRow;
                            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
                            dateFormat.ShortDatePattern = "dd/MM/yyyy";
                            scheduleRow.CheckedBy = header.CheckedBy;
                            try
                            {
                                scheduleRow.CheckedDate = Convert.ToDateTime(header.CheckedDate);
                            }
                            catch (FormatException)
                            {
                                scheduleRow.CheckedDate = DateTime.Today;
                            }
                            scheduleRow.PreparedBy = header.DrawnBy;
                            try
                            {
                                // Here DrawnDate goes straight to Convert.ToDateTime, with no
                                // culture-pattern attempt first.
                                scheduleRow.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                            }
                            catch (FormatException)
                            {
                                scheduleRow.PreparedDate = DateTime.Today;
                            }
                            scheduleRow.UserField1 = header.UserField1;
                            scheduleRow.UserField2 = header.UserField2;
                            scheduleRow.UserField3 = header.UserField3;
                            scheduleRow.UserField4 = header.UserField4;
                            scheduleRow.UserField5 = header.UserField5;
                            scheduleRow.UserField6 = header.UserField6;
                            scheduleRow.UserField7 = header.UserField7;
                            scheduleRow.UserField8 = header.UserField8;
                            scheduleRow.UserField9 = header.UserField9;
                            scheduleRow.UserField10 = header.UserField10;
                            scheduleRow.UserField11 = header.UserField11;
                            scheduleRow.UserField12 = header.UserField12;
                            scheduleRow.UserField13 = header.UserField13;
                            scheduleRow.UserField14 = header.UserField14;
                            scheduleRow.UserField15 = header.UserField15;
                            scheduleRow.UserField16 = header.UserField16;
                            scheduleRow.UserField17 = header.UserField17;
                            scheduleRow.UserField18 = header.UserField18;
                            scheduleRow.UserField19 = header.UserField19;
                            scheduleRow.UserField20 = header.UserField20;
                            scheduleRow.FootNote1 = footer.FootNote1;
                            scheduleRow.FootNote2 = footer.FootNote2;
                        }
                        break;
                    case 2:
                        // pageNo 3 gives SheetNo = '4', so the row one past the page passed in is
                        // updated.
                        sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND SheetNo = '{1}'", drawingSheetId, (pageNo + 1));
                        DataRow[] row2 = scheduleSheet.Select(sqlFilter);
                        if (row2 != null && row2.Length == 1)
                        {
                            MaterialDataSet.ScheduleSheetRow scheduleRow = row2[0] as MaterialDataSet.ScheduleSheetRow;
                            DateTimeFormatInfo dateFormat = new DateTimeFormatInfo();
                            dateFormat.ShortDatePattern = "dd/MM/yyyy";
                            scheduleRow.CheckedBy = header.CheckedBy;
                            try
                            {
                                scheduleRow.CheckedDate = Convert.ToDateTime(header.CheckedDate);
                            }
                            catch (FormatException)
                            {
                                scheduleRow.CheckedDate = DateTime.Today;
                            }
                            scheduleRow.PreparedBy = header.DrawnBy;
                            try
                            {
                                scheduleRow.PreparedDate = Convert.ToDateTime(header.DrawnDate);
                            }
                            catch (FormatException)
                            {
                                scheduleRow.PreparedDate = DateTime.Today;
                            }
                            scheduleRow.UserField1 = header.UserField1;
                            scheduleRow.UserField2 = header.UserField2;
                            scheduleRow.UserField3 = header.UserField3;
                            scheduleRow.UserField4 = header.UserField4;
                            scheduleRow.UserField5 = header.UserField5;
                            scheduleRow.UserField6 = header.UserField6;
                            scheduleRow.UserField7 = header.UserField7;
                            scheduleRow.UserField8 = header.UserField8;
                            scheduleRow.UserField9 = header.UserField9;
                            scheduleRow.UserField10 = header.UserField10;
                            scheduleRow.UserField11 = header.UserField11;
                            scheduleRow.UserField12 = header.UserField12;
                            scheduleRow.UserField13 = header.UserField13;
                            scheduleRow.UserField14 = header.UserField14;
                            scheduleRow.UserField15 = header.UserField15;
                            scheduleRow.UserField16 = header.UserField16;
                            scheduleRow.UserField17 = header.UserField17;
                            scheduleRow.UserField18 = header.UserField18;
                            scheduleRow.UserField19 = header.UserField19;
                            scheduleRow.UserField20 = header.UserField20;
                            scheduleRow.FootNote1 = footer.FootNote1;
                            scheduleRow.FootNote2 = footer.FootNote2;
                        }
                        break;
                }
            }

            // Writes to the backing store are held back while a batch update is running, and the
            // changes stay in the DataSet until then.
            if (!IsUpdateInAction)
            {
                // All five tables are pushed in this order on every call, whichever branch ran.
                MmDataSet.UpdateCompanyTable();
                MmDataSet.UpdateCustomerTable();
                MmDataSet.UpdateProjectTable();
                MmDataSet.UpdateDrawingSheetTable();
                MmDataSet.UpdateScheduleSheetTable();
            }
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.SetUserFieldInfo"/>
        /// </summary>
        public void SetUserFieldInfo(int DrawingSheetId, UserFields userFieldId, int pageNo,
                                     string FieldName, string FieldValue)
        {
            // Writes one user field as "name<>value" text into the ScheduleSheet row of one page,
            // or into every page row of a sheet, then pushes ScheduleSheet unless a batch update
            // is running.
            string fieldInfo = string.Empty;
            MaterialDataSet.ScheduleSheetRow scheduleSheetRow = null;

            // The field is stored as "name<>value", so FieldName "Grade" with FieldValue "B500"
            // gives "Grade<>B500". An empty name makes the call do nothing.
            if (!string.IsNullOrEmpty(FieldName))
            {
                fieldInfo = string.Format(CultureInfo.InvariantCulture, "{0}<>{1}", FieldName, FieldValue);
            }
            else
            {
                return;
            }

            // The sheet and page rows are found by the job filter, unlike the fixed "2000" used
            // elsewhere.
            if (this.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(DrawingSheetId, DoubleQuotes(this.JobFilter)) != null)
            {
                // A positive pageNo updates only that page's row, and the page number is matched
                // as an invariant-culture string. Zero or a negative value updates every page of
                // the sheet.
                if (pageNo > 0)
                {
                    // The page row is found by the sheet id, job filter and page number as text. A
                    // missing row changes nothing but still leads to the push below.
                    scheduleSheetRow = this.MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                       DrawingSheetId, DoubleQuotes(this.JobFilter), pageNo.ToString(CultureInfo.InvariantCulture));
                    if (scheduleSheetRow != null)
                    {
                        // A userFieldId outside UserField1 to UserField20 matches no case and
                        // writes nothing.
                        switch (userFieldId)
                        {
                            case UserFields.UserField1:
                                scheduleSheetRow.UserField1 = fieldInfo;
                                break;
                            case UserFields.UserField2:
                                scheduleSheetRow.UserField2 = fieldInfo;
                                break;
                            case UserFields.UserField3:
                                scheduleSheetRow.UserField3 = fieldInfo;
                                break;
                            case UserFields.UserField4:
                                scheduleSheetRow.UserField4 = fieldInfo;
                                break;
                            case UserFields.UserField5:
                                scheduleSheetRow.UserField5 = fieldInfo;
                                break;
                            case UserFields.UserField6:
                                scheduleSheetRow.UserField6 = fieldInfo;
                                break;
                            case UserFields.UserField7:
                                scheduleSheetRow.UserField7 = fieldInfo;
                                break;
                            case UserFields.UserField8:
                                scheduleSheetRow.UserField8 = fieldInfo;
                                break;
                            case UserFields.UserField9:
                                scheduleSheetRow.UserField9 = fieldInfo;
                                break;
                            case UserFields.UserField10:
                                scheduleSheetRow.UserField10 = fieldInfo;
                                break;
                            case UserFields.UserField11:
                                scheduleSheetRow.UserField11 = fieldInfo;
                                break;
                            case UserFields.UserField12:
                                scheduleSheetRow.UserField12 = fieldInfo;
                                break;
                            case UserFields.UserField13:
                                scheduleSheetRow.UserField13 = fieldInfo;
                                break;
                            case UserFields.UserField14:
                                scheduleSheetRow.UserField14 = fieldInfo;
                                break;
                            case UserFields.UserField15:
                                scheduleSheetRow.UserField15 = fieldInfo;
                                break;
                            case UserFields.UserField16:
                                scheduleSheetRow.UserField16 = fieldInfo;
                                break;
                            case UserFields.UserField17:
                                scheduleSheetRow.UserField17 = fieldInfo;
                                break;
                            case UserFields.UserField18:
                                scheduleSheetRow.UserField18 = fieldInfo;
                                break;
                            case UserFields.UserField19:
                                scheduleSheetRow.UserField19 = fieldInfo;
                                break;
                            case UserFields.UserField20:
                                scheduleSheetRow.UserField20 = fieldInfo;
                                break;
                        }
                    }
                }
                else
                {
                    // The all-pages branch selects by sheet id alone, so the job filter used in
                    // the key lookups does not narrow it.
                    string sqlFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId= '{0}'", DrawingSheetId);
                    DataRow[] rows = this.MmDataSet.ScheduleSheet.Select(sqlFilter);
                    // Each selected row receives the same text in the same field slot.
                    for (int i = 0; i < rows.Length; ++i)
                    {
                        MaterialDataSet.ScheduleSheetRow row = rows[i] as MaterialDataSet.ScheduleSheetRow;
                        switch (userFieldId)
                        {
                            case UserFields.UserField1:
                                row.UserField1 = fieldInfo;
                                break;
                            case UserFields.UserField2:
                                row.UserField2 = fieldInfo;
                                break;
                            case UserFields.UserField3:
                                row.UserField3 = fieldInfo;
                                break;
                            case UserFields.UserField4:
                                row.UserField4 = fieldInfo;
                                break;
                            case UserFields.UserField5:
                                row.UserField5 = fieldInfo;
                                break;
                            case UserFields.UserField6:
                                row.UserField6 = fieldInfo;
                                break;
                            case UserFields.UserField7:
                                row.UserField7 = fieldInfo;
                                break;
                            case UserFields.UserField8:
                                row.UserField8 = fieldInfo;
                                break;
                            case UserFields.UserField9:
                                row.UserField9 = fieldInfo;
                                break;
                            case UserFields.UserField10:
                                row.UserField10 = fieldInfo;
                                break;
                            case UserFields.UserField11:
                                row.UserField11 = fieldInfo;
                                break;
                            case UserFields.UserField12:
                                row.UserField12 = fieldInfo;
                                break;
                            case UserFields.UserField13:
                                row.UserField13 = fieldInfo;
                                break;
                            case UserFields.UserField14:
                                row.UserField14 = fieldInfo;
                                break;
                            case UserFields.UserField15:
                                row.UserField15 = fieldInfo;
                                break;
                            case UserFields.UserField16:
                                row.UserField16 = fieldInfo;
                                break;
                            case UserFields.UserField17:
                                row.UserField17 = fieldInfo;
                                break;
                            case UserFields.UserField18:
                                row.UserField18 = fieldInfo;
                                break;
                            case UserFields.UserField19:
                                row.UserField19 = fieldInfo;
                                break;
                            case UserFields.UserField20:
                                row.UserField20 = fieldInfo;
                                break;
                        }
                    }
                }
                // Reached only when the sheet was found. An unknown sheet id returns with no
                // change and no push.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateScheduleSheetTable();
                }
            }
        }

        /// <summary>
        /// <see cref="IMaterialDataManager.GetProject"/>
        /// </summary>
        public void GetProject(string jobNumber, ref MmProject project)
        {
            // The job number has to match the primary key exactly. No filter or trimming is
            // applied.
            MaterialDataSet.ProjectRow projectRow = this.MmDataSet.Project.FindByJobNumber(jobNumber);
            if (projectRow != null)
            {
                // ToString turns a DBNull column into an empty string, so optional project fields
                // come back empty instead of throwing.
                project.DisplayJobNumber = projectRow["DisplayJobNumber"].ToString();
                project.Address = projectRow["Address"].ToString();
                project.City = projectRow["City"].ToString();
                project.CompanyId = projectRow["CompanyId"].ToString();
                project.Country = projectRow["Country"].ToString();
                project.CustomerId = projectRow["CustomerId"].ToString();
                project.Email = projectRow["Email"].ToString();
                project.Fax = projectRow["Fax"].ToString();
                project.JobName = projectRow["JobName"].ToString();
                // The job number is read back from the row rather than copied from the argument.
                project.JobNumber = projectRow["JobNumber"].ToString();
                project.Phone = projectRow["Phone"].ToString();
                project.PostalCode = projectRow["PostalCode"].ToString();
                project.State = projectRow["State"].ToString();
                project.Web = projectRow["Web"].ToString();
                project.SiteReference1 = projectRow["SiteReference1"].ToString();
                project.SiteReference2 = projectRow["SiteReference2"].ToString();
            }
            else
            {
                // A missing job always throws, and the ref project keeps whatever values it held
                // before the call.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows are selected for the JobNumber:{0}.",
                                           jobNumber));
            }
        }

        #endregion IMaterialDataManager members
    }
}
