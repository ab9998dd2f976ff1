/*
 * Reads the user's unit, precision and format choices from MmConfigManager and copies them into
 * MmUnitsManager. It also inserts blank lines into a drawing sheet's material schedule, renumbers
 * the lines after them and keeps ScheduleSheet page rows in step. Several getters read single
 * config values by token path, and helpers double a given character in a string. Each config read
 * is two calls: GetXmlTokenPath turns a token into a path, then GetAttribConfigValue reads that
 * path's "UserVal" attribute.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Cads.Rebar.ProductionOutputDataModel;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Provides access to the schedules and members tables for read/write from/to the DB.
    /// Provides access to Unit Manager and Config Manager to allow tracking of the user configuration settings.
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region  Material Schedule update

        /// <summary>
        /// For each setting, builds the token path, reads its "UserVal" and maps the text to an
        /// enum or number on MmUnitsManager. Text matches are exact and case-sensitive except for
        /// the two weight unit reads. A value that matches no case leaves that MmUnitsManager
        /// property as it was. The bar size mapping must run before
        /// IsBarSizeDisplayUnitSameAsSizeConfig is called, because that result is taken from the
        /// freshly set display type.
        /// </summary>
        public void SetupMmUnitsManager()
        {
            // xMatch and userVal are reused for every setting that follows, so each read must
            // fetch its own path before its value.
            string xMatch = MmConfigManager.GetXmlTokenPath("BarSize");
            const string xAttrib = "UserVal";
            string userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // The resulting display type depends on both the fixed BarSizeConfiguration and the
            // user's choice. For example, BARSIZECONFIG_USASMMT with "Imperial" gives
            // BARSIZE_UNITTYPE_USASMMT_ALTERNATE, while BARSIZECONFIG_METRIC ignores userVal
            // entirely. A configuration with no case here leaves the display type unchanged.
            switch (BarSizeConfiguration)
            {
                case EBarSizeConfig.BARSIZECONFIG_METRIC:
                    MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC;
                    break;

                // Under the US type configuration, "Metric" and "Soft Metric" both give the plain
                // metric display, and only "Imperial" gives the US imperial display.
                case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                    switch (userVal)
                    {
                        case "Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC;
                            break;

                        case "Imperial":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPE_USIMPERIAL;
                            break;

                        case "Soft Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC;
                            break;
                    }

                    break;

                // For USASMMT, "Metric" and "Soft Metric" both map to the soft-metric display
                // type.
                case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                    switch (userVal)
                    {
                        case "Metric":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USASMMT_SOFTMETRIC;
                            break;

                        case "Imperial":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USASMMT_ALTERNATE;
                            break;

                        case "Soft Metric":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USASMMT_SOFTMETRIC;
                            break;
                    }

                    break;

                // For USATYPEM, "Metric" and "Soft Metric" both map to the soft-metric display
                // type.
                case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                    switch (userVal)
                    {
                        case "Metric":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC;
                            break;

                        case "Imperial":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_ALTERNATE;
                            break;

                        case "Soft Metric":
                            MmUnitsManager.BarSizeDisplayUnitType =
                                EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC;
                            break;
                    }

                    break;

                // For CANADA, each of the three recognised values gives the same CANADA display
                // type. Any other text leaves the previous setting in place.
                case EBarSizeConfig.BARSIZECONFIG_CANADA:
                    switch (userVal)
                    {
                        case "Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA;
                            break;

                        case "Imperial":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA;
                            break;

                        case "Soft Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA;
                            break;
                    }

                    break;

                // As with CANADA, the three recognised values all give CANADA3, so only an
                // unrecognised value changes the outcome, by leaving the old type.
                case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                    switch (userVal)
                    {
                        case "Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA3;
                            break;

                        case "Imperial":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA3;
                            break;

                        case "Soft Metric":
                            MmUnitsManager.BarSizeDisplayUnitType = EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA3;
                            break;
                    }

                    break;
            }

            // Cached here, after the display type was set above, so callers can read the
            // comparison without recomputing it.
            BarSizeDisplayUnitSameAsSizeConfig = IsBarSizeDisplayUnitSameAsSizeConfig();

            // Get the user config Dimension option
            xMatch = MmConfigManager.GetXmlTokenPath("Dimension");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // The dimension mode accepts only "Metric" or "Imperial"; other text keeps the earlier
            // mode.
            switch (userVal)
            {
                case "Metric":
                    MmUnitsManager.DimensionDisplayUnitMode = EUnitMode.UNITMODE_METRIC;
                    break;

                case "Imperial":
                    MmUnitsManager.DimensionDisplayUnitMode = EUnitMode.UNITMODE_IMPERIAL;
                    break;
            }

            // get the user configuration for Length
            xMatch = MmConfigManager.GetXmlTokenPath("Length");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // The per-line length display unit. The five strings must match exactly, so "MM" or
            // "Feet And Inches" would be ignored.
            switch (userVal)
            {
                case "Feet and inches":
                    MmUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_FT_INCH;
                    break;

                case "Decimal feet":
                    MmUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_DEC_FT;
                    break;

                case "mm":
                    MmUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_MM;
                    break;

                case "cm":
                    MmUnitsManager.DimensionDispUnitType = EUnitType.UNITYTPE_CM;
                    break;

                case "m":
                    MmUnitsManager.DimensionDispUnitType = EUnitType.UNITTYPE_M;
                    break;
            }

            // Get the user configuration for TotalLength
            xMatch = MmConfigManager.GetXmlTokenPath("TotalLength");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // Same mapping as Length, applied to the summary (total) length display instead.
            switch (userVal)
            {
                case "Feet and inches":
                    MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITTYPE_FT_INCH;
                    break;

                case "Decimal feet":
                    MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITTYPE_DEC_FT;
                    break;

                case "mm":
                    MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITTYPE_MM;
                    break;

                case "cm":
                    MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITYTPE_CM;
                    break;

                case "m":
                    MmUnitsManager.DimensionSummaryDisplayUnitType = EUnitType.UNITTYPE_M;
                    break;
            }

            // get the user configuration for Weight. METRIC or IMPERIAL
            xMatch = MmConfigManager.GetXmlTokenPath("Weight");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // Sets only the metric or imperial weight mode; the specific weight unit comes from
            // the nested "Weight/Weight" token below.
            switch (userVal)
            {
                case "Metric":
                    MmUnitsManager.WeightDisplayUnitMode = EUnitMode.UNITMODE_METRIC;
                    break;

                case "Imperial":
                    MmUnitsManager.WeightDisplayUnitMode = EUnitMode.UNITMODE_IMPERIAL;
                    break;
            }

            // Get the user configuration for Weight option to Lbs, Tons, Kgs, Tonnes
            xMatch = MmConfigManager.GetXmlTokenPath("Weight/Weight");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // Lower-cased with the invariant culture so "Lbs", "LBS" and "lbs" all select pounds
            // whatever the machine locale.
            switch (userVal.ToLower(CultureInfo.InvariantCulture))
            {
                case "lbs":
                    MmUnitsManager.WeightDispUnitType = EUnitType.UNITTYPE_LB;
                    break;

                case "tons":
                    MmUnitsManager.WeightDispUnitType = EUnitType.UNITTYPE_TON;
                    break;

                case "kgs":
                    MmUnitsManager.WeightDispUnitType = EUnitType.UNITTYPE_KG;
                    break;

                case "tonnes":
                    MmUnitsManager.WeightDispUnitType = EUnitType.UNITTYPE_TONNE;
                    break;
            }

            // Get the user configuration for Total Weight option
            xMatch = MmConfigManager.GetXmlTokenPath("TotalWeight");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);

            // Uses the same case-insensitive mapping as the per-line weight above, applied to the
            // summary weight unit.
            switch (userVal.ToLower(CultureInfo.InvariantCulture))
            {
                // get the user configuration for Total weight option
                case "lbs":
                    MmUnitsManager.WeightSummaryDisplayUnitType = EUnitType.UNITTYPE_LB;
                    break;

                case "tons":
                    MmUnitsManager.WeightSummaryDisplayUnitType = EUnitType.UNITTYPE_TON;
                    break;

                case "kgs":
                    MmUnitsManager.WeightSummaryDisplayUnitType = EUnitType.UNITTYPE_KG;
                    break;

                case "tonnes":
                    MmUnitsManager.WeightSummaryDisplayUnitType = EUnitType.UNITTYPE_TONNE;
                    break;
            }

            // Convert.ToInt32 with the invariant culture turns "2" into 2. A null value gives 0,
            // and non-numeric text throws FormatException.
            xMatch = MmConfigManager.GetXmlTokenPath("Length/Precision");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            // Length precision is the number applied to per-line lengths; TotalLengthPrecision
            // below covers summary lengths separately.
            MmUnitsManager.LengthPrecision = Convert.ToInt32(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("TotalLength/Precision");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            MmUnitsManager.TotalLengthPrecision = Convert.ToInt32(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("Weight/Weight/Precision");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            MmUnitsManager.WeightPrecision = Convert.ToInt32(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("TotalWeight/Precision");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            MmUnitsManager.TotalWeightPrecision = Convert.ToInt32(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("FractionSymbol");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            // Convert.ToBoolean accepts "True" or "False" in any letter case. Null gives false,
            // and other text such as "Yes" or "1" throws FormatException.
            MmUnitsManager.UseFractionSymbols = Convert.ToBoolean(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("DashForInches");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            MmUnitsManager.UseDashForInches = Convert.ToBoolean(userVal, CultureInfo.InvariantCulture);

            xMatch = MmConfigManager.GetXmlTokenPath("RemoveLeadingZero");
            userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            // Last of the three formatting flags; together they control fraction symbols, a dash
            // for inches and dropping a leading zero in feet.
            MmUnitsManager.RemoveLeadingZeroFeet = Convert.ToBoolean(userVal, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The Material Schedule allows you to insert a blank line at a specified position and no of lines
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="atLineNo"></param>
        /// <param name="iNoOfLines"></param>
        /// <param name="notes"></param>
        /// <param name="lineType"></param>
        /// <param name="revisionLevel"></param>
        public void InsertScheduleLine(int drawingSheetId, int atLineNo, int iNoOfLines, string notes, int lineType, int revisionLevel)
        {
            // Inserts iNoOfLines lines at atLineNo on one drawing sheet. Work is done only when
            // the sheet row exists for Constants.StrJobNumber and the sheet already has at least
            // one schedule line. Lines at or after atLineNo are shifted down first, then the new
            // rows are added. lastSheetNo remembers the last page whose ScheduleSheet row was
            // checked, so a run of lines on one page triggers only one lookup. The value carries
            // over from the shift loop into the add loop.
            int lastSheetNo = 0;

            MaterialDataSet.ScheduleLineDataTable scheduleLine = MmDataSet.ScheduleLine;
            MaterialDataSet.DrawingSheetRow drawingSheet =
                MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(
                    drawingSheetId,
                    Constants.StrJobNumber);

            // Selects every existing line of the sheet. The first of these supplies the JobNumber
            // for the new rows, which is why a sheet with no lines gets nothing inserted.
            var tableExpression = string.Format(
                CultureInfo.InvariantCulture,
                "DrawingSheetId = '{0}'",
                drawingSheetId);

            DataRow[] scheduleLineTable = scheduleLine.Select(tableExpression);

            if (null != drawingSheet)
            {
                if ((scheduleLineTable != null) && (scheduleLineTable.Length != 0))
                {
                    // Snapshot of the running maximum. New rows take numbers above it, and the
                    // field is advanced by iNoOfLines after the add loop.
                    int iCurScheduleLineNo = _iMaxScheduleLineNo;


                    int iAtLineNo = atLineNo;

                    // Stays -1 and is passed as-is to every new row.
                    int iAtSheetNo = -1;

                    tableExpression = string.Format(
                        CultureInfo.InvariantCulture,
                        "DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}'",
                        drawingSheetId,
                        iAtLineNo);

                    // Sorted ascending by OrderedLineNo, so page numbers come in rising order and
                    // the lastSheetNo check sees each page change once.
                    DataRow[] scheduleLineRows = scheduleLine.Select(tableExpression, "OrderedLineNo");

                    if ((scheduleLineRows != null) && (scheduleLineRows.Length != 0))
                    {
                        for (int i = 0; i < scheduleLineRows.Length; i++)
                        {
                            MaterialDataSet.ScheduleLineRow currentMusicLineRow =
                                (MaterialDataSet.ScheduleLineRow) scheduleLineRows[i];

                            currentMusicLineRow.OrderedLineNo = currentMusicLineRow.OrderedLineNo + iNoOfLines;
                            currentMusicLineRow.PageNo = CalculatePageNo(
                                currentMusicLineRow.OrderedLineNo,
                                drawingSheetId);

                            // On entering a new page, make sure a ScheduleSheet row exists for it.
                            if (lastSheetNo != currentMusicLineRow.PageNo)
                            {
                                lastSheetNo = currentMusicLineRow.PageNo;

                                // See if the entry exists in the schedule sheet
                                MaterialDataSet.ScheduleSheetRow scheduleSheetRow =
                                    MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                        drawingSheet.DrawingSheetId,
                                        drawingSheet.JobNumber,
                                        lastSheetNo.ToString(CultureInfo.InvariantCulture));

                                if (scheduleSheetRow == null)
                                {
                                    scheduleSheetRow =
                                        (MaterialDataSet.ScheduleSheetRow) MmDataSet.ScheduleSheet.NewRow();

                                    // The 19 values are positional, so their order must match the
                                    // ScheduleSheet column order exactly. The new page copies the
                                    // checker, drawer and dates from the drawing sheet, is marked
                                    // "Not Locked", gets revisionLevel, and stores its sheet
                                    // number as a string.
                                    scheduleSheetRow.ItemArray = new object[] { drawingSheet.CheckedBy, drawingSheet.CheckedDate, drawingSheet.DrawingSheetId, "", "", false, 0, "", drawingSheet.JobNumber, "Not Locked", drawingSheet.DrawnBy, drawingSheet.PreparedDate, revisionLevel, lastSheetNo.ToString(CultureInfo.InvariantCulture), "", "", "", "", "" };

                                    MmDataSet.ScheduleSheet.AddScheduleSheetRow(scheduleSheetRow);
                                }
                                else
                                {
                                    // An existing page with an issue status above 0, other than 2,
                                    // is set to 2. Pages at 0 or already at 2 are left unchanged.
                                    if ((scheduleSheetRow.IssueStatus > 0) && (scheduleSheetRow.IssueStatus != 2))
                                    {
                                       scheduleSheetRow.IssueStatus = 2;
                                    }
                                }
                            }
                        }
                    }

                    // now add the row(s).
                    for (int i = 0; i < iNoOfLines; i++)
                    {
                        // page No
                        var iCurAtLineNo = iAtLineNo + i;
                        // New lines take positions atLineNo, atLineNo+1 and so on, which the shift
                        // above has just freed. Each position's page gets the same ScheduleSheet
                        // check as the shifted lines.
                        var iCurAtSheetNo = CalculatePageNo(iCurAtLineNo, drawingSheetId);

                        if (lastSheetNo != iCurAtSheetNo)
                        {
                            lastSheetNo = iCurAtSheetNo;

                            // See if the entry exists in the schedule sheet
                            MaterialDataSet.ScheduleSheetRow scheduleSheetRow =
                                MmDataSet.ScheduleSheet.FindByDrawingSheetIdJobNumberSheetNo(
                                    drawingSheet.DrawingSheetId,
                                    drawingSheet.JobNumber,
                                    lastSheetNo.ToString(CultureInfo.InvariantCulture));

                            if (scheduleSheetRow == null)
                            {
                                scheduleSheetRow =
                                    (MaterialDataSet.ScheduleSheetRow) MmDataSet.ScheduleSheet.NewRow();

                                scheduleSheetRow.ItemArray = new object[] { drawingSheet.CheckedBy, drawingSheet.CheckedDate, drawingSheet.DrawingSheetId, "", "", false, 0, "", drawingSheet.JobNumber, "Not Locked", drawingSheet.DrawnBy, drawingSheet.PreparedDate, revisionLevel, lastSheetNo.ToString(CultureInfo.InvariantCulture), "", "", "", "", "" };

                                MmDataSet.ScheduleSheet.AddScheduleSheetRow(scheduleSheetRow);
                            }
                            else
                            {
                                if ((scheduleSheetRow.IssueStatus > 0) && (scheduleSheetRow.IssueStatus != 2))
                                {
                                    scheduleSheetRow.IssueStatus = 2;
                                }
                            }
                        }

                        // Example: with _iMaxScheduleLineNo at 40 and two lines inserted at 5, the
                        // new rows get 41 and 42 from the counter and positions 5 and 6. The
                        // counter then becomes 42.
                        int iCurOrderedLineNo = iCurScheduleLineNo + 1 + i;
                        string sCurNotes = notes;

                        // lineType is cast unchecked, so values above 255 wrap; 257 becomes 1.
                        // Both boolean flags start false and the last two columns start at 0.
                        scheduleLine.AddScheduleLineRow(
                            drawingSheetId,
                            false,
                            false,
                            ((MaterialDataSet.ScheduleLineRow) scheduleLineTable[0]).JobNumber,
                            iCurOrderedLineNo,
                            unchecked((byte) lineType),
                            sCurNotes,
                            iCurAtLineNo,
                            iCurAtSheetNo,
                            iAtSheetNo,
                            0,
                            0);
                    }

                    _iMaxScheduleLineNo = _iMaxScheduleLineNo + iNoOfLines;
                }

                    // If not in update mode update the Schedule Line Table
                    if (!IsUpdateInAction)
                {
                    // Reached whenever the drawing sheet exists, even if no lines were inserted.
                    // While IsUpdateInAction is true, the table update is left for later.
                    MmDataSet.UpdateScheduleLineTable();
                }
            }
        }

#endregion Material Schedule update

        /// <summary>
        /// Initializes reader references
        /// </summary>
        private void InitializeReaders()
        {
            // Each reader is created and then given a back-reference to this manager through
            // SetDataManager, so it can reach the shared data.
            Members = new MemberReader();
            Members.SetDataManager(this);

            Releases = new MaterialReleaseReader();
            Releases.SetDataManager(this);

            DrawingSheets = new DrawingSheetReader();
            DrawingSheets.SetDataManager(this);

            BidItems = new BidItemReader();
            BidItems.SetDataManager(this);

            BidStructures = new BidStructureReader();
            BidStructures.SetDataManager(this);
        }

        /// <summary>
        /// get Barsize config
        /// </summary>
        public string GetBarSizeConfig()
        {
            // Reads the bar size setting through its full configuration path. An empty string is
            // returned when the path resolves to nothing.
            string xMatch = null;
            const string xAttrib = "UserVal";
            //reference to user set value
            string userVal = string.Empty;

            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/Localisation/Units/BarSize");
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }

        /// <summary>
        /// get strike out format
        /// </summary>
        public string GetStrikeOutFormat()
        {
            // Returns the struck-out format text unchanged, or an empty string when the token path
            // is not found.
            string xMatch = null;
            const string xAttrib = "UserVal";
            //reference to user set value
            string userVal = string.Empty;

            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/Schedules/AcadTables/SOD/StruckOutFormat");
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }

        /// <summary>
        /// get Revision cloud offset
        /// </summary>
        public double GetRevisionCloudOffset()
        {
            // Returns 0 when the path or its value is empty. Otherwise the text is parsed with the
            // invariant culture, so "1.5" reads as 1.5 on any locale. Non-numeric text throws
            // FormatException.
            string xMatch = null;
            const string xAttrib = "UserVal";
            //reference to user set value
            double offsetOut = 0;

            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/IssueRevision/RevisionCloudOffset");
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                string userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
                if (!string.IsNullOrEmpty(userVal))
                {
                    offsetOut = Convert.ToDouble(userVal, CultureInfo.InvariantCulture);
                }
            }

            return offsetOut;
        }

        /// <summary>
        /// returns the revision cloud start width
        /// </summary>
        public double GetRevisionCloudStartWidth()
        {
            // Same pattern as the offset getter: 0 for a missing path or value, else an
            // invariant-culture double.
            string xMatch = null;
            const string xAttrib = "UserVal";

            //reference to user set value
            double widthOut = 0;

            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/IssueRevision/RevisionCloudStartWidth");
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                string userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
                if (!string.IsNullOrEmpty(userVal))
                {
                    widthOut = Convert.ToDouble(userVal, CultureInfo.InvariantCulture);
                }
            }

            return widthOut;
        }

        /// <summary>
        /// returns the Revision cloud end width
        /// </summary>
        public double GetRevisionCloudEndWidth()
        {
            // Same pattern as the start width: 0 for a missing path or value, else an
            // invariant-culture double.
            string xMatch = null;
            const string xAttrib = "UserVal";

            //reference to user set value
            double widthOut = 0;

            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/IssueRevision/RevisionCloudEndWidth");
            if (!string.IsNullOrEmpty((xMatch)))
            {
                //get current value
                string userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
                if (!string.IsNullOrEmpty(userVal))
                {
                    widthOut = Convert.ToDouble(userVal, CultureInfo.InvariantCulture);
                }
            }

            return widthOut;
        }
       
        /// <summary>
        /// returns the weight list status
        /// </summary>
        public string GetWeightListStatus()
        {
            // Returns the configured text as-is, or an empty string when the path is not found.
            string xMatch = null;
            const string xAttrib = "UserVal";

            //reference to user set value
            string userVal = string.Empty;


            xMatch = MmConfigManager.GetXmlTokenPath("Configuration/Schedules/AcadTables/SOD/WeightListStatus");
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }

        #region ASA
        /// <summary>
        /// Gets the ASA config value. Refactored into its own function because the ASA DDL is common across ASA_AutoCad, ASA_AutoCadDim and ASA_RDX output
        /// </summary>
        /// <param name="asaToken">The asaToken to be read</param>
        /// <returns>The config value</returns>
        public string GetASAConfigValue(string asaToken)
        {
            // The token is prefixed so that "X" becomes "ProductionOutputConfig/ASA/ASA_X". A null
            // or empty token is returned unchanged, so null gives null rather than an empty
            // string.
            string xMatch = null;
            const string xAttrib = "UserVal";
            var userVal = string.Empty;

            if (!string.IsNullOrEmpty(asaToken))
            {
                asaToken = "ProductionOutputConfig/ASA/ASA_" + asaToken;
            }
            else
            {
                return asaToken;
            }

            xMatch = MmConfigManager.GetXmlTokenPath(asaToken);
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }

        #endregion ASA

        #region Soule Options
        /// <summary>
        /// Gets the Soule config value.
        /// </summary>
        /// <param name="sleToken">The sleToken to be read</param>
        /// <returns>The config value</returns>
        public bool GetSouleConfigOption(string sleToken)
        {
            // Only the exact text "Yes" counts as true. "yes", "Y", an empty value and a missing
            // token all give false.
            return GetSouleConfigValue(sleToken) == "Yes" ? true : false;
        }

        /// <summary>
        /// Builds "ProductionOutputConfig/Soule/Soule_" plus the token. Unlike the ASA and RMS
        /// getters, a null or empty token yields an empty string, not the token itself.
        /// </summary>
        public string GetSouleConfigValue(string sleToken)
        {
            string xMatch = null;
            const string xAttrib = "UserVal";
            string userVal = string.Empty;

            if (string.IsNullOrEmpty(sleToken))
            {
                return userVal;
            }

            sleToken = "ProductionOutputConfig/Soule/Soule_" + sleToken;

            xMatch = MmConfigManager.GetXmlTokenPath(sleToken);
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }

        #endregion Soule Options

        #region RMS
        /// <summary>
        /// Gets the RMS config value.
        /// </summary>
        /// <param name="rmsToken">The rmsToken to be read</param>
        public string GetRMSConfigValue(string rmsToken)
        {
            // Builds "ProductionOutputConfig/RMS/RMS_" plus the token. A null or empty token is
            // returned unchanged, as in the ASA getter.
            string xMatch = null;
            const string xAttrib = "UserVal";
            var userVal = string.Empty;

            if (!string.IsNullOrEmpty(rmsToken))
            {
                rmsToken = "ProductionOutputConfig/RMS/RMS_" + rmsToken;
            }
            else
            {
                return rmsToken;
            }

            xMatch = MmConfigManager.GetXmlTokenPath(rmsToken);
            if (!string.IsNullOrEmpty(xMatch))
            {
                //get current value
                userVal = MmConfigManager.GetAttribConfigValue(xMatch, xAttrib);
            }

            return userVal;
        }
        #endregion RMS

        #region string utility

        /// <summary>
        /// Doubles the specified character.
        /// </summary>
        /// <param name="doubleChar">The double character.</param>
        /// <param name="queryString">The query string.</param>
        /// <param name="resultString">The result string.</param>
        public void DoubleChar(char doubleChar, string queryString, ref string resultString)
        {
            // Scans the original string and inserts each extra copy into the builder at the
            // original index plus the number of copies already inserted. Example with '\'' and
            // "a'b'c": the first hit at 1 is inserted at 1, giving "a''b'c". The next hit at 3 is
            // inserted at 3+1=4, giving "a''b''c". A null input gives an empty result.
            var sbuild = new StringBuilder(queryString);

            if (!string.IsNullOrEmpty(queryString))
            {
                int iStartIndex, iStringLen, iSearchResults;
                int iSearchLen = 0;

                iSearchResults = 0;
                iStringLen = queryString.Length;
                int iMultiplier = 0;

                iStartIndex = 0;
                // Once iStartIndex reaches the length, IndexOf searches a zero-length range and
                // returns -1, which ends the loop.
                while ((iStartIndex <= iStringLen) && (iSearchResults > -1))
                {
                    iSearchLen = iStringLen - iStartIndex;
                    iSearchResults = queryString.IndexOf(doubleChar, iStartIndex, iSearchLen);

                    if (iSearchResults == -1)
                    {
                        break;
                    }

                    sbuild.Insert(iSearchResults + iMultiplier, doubleChar);

                    // Searching resumes just after the hit in the unmodified queryString, so the
                    // inserted copies are never found again.
                    iStartIndex = iSearchResults + 1;
                    iMultiplier++;
                }
            }
            resultString = sbuild.ToString();
        }

        /// <summary>
        /// Doubles the character
        /// </summary>
        /// <param name="doubleChar">a char to duplicate</param>
        /// <param name="queryString">the query string.</param>
        /// <returns>The query string with the character duplicated</returns>
        private static string DoubleChar(char doubleChar, string queryString)
        {
            // Same algorithm as the public overload, but it returns the result instead of writing
            // to a ref parameter.
            var sbuild = new StringBuilder(queryString);

            if (!string.IsNullOrEmpty(queryString))
            {
                int iStartIndex, iStringLen, iSearchResults;
                int iSearchLen = 0;

                iSearchResults = 0;
                iStringLen = queryString.Length;
                int iMultiplier = 0;

                iStartIndex = 0;
                while ((iStartIndex <= iStringLen) && (iSearchResults > -1))
                {
                    iSearchLen = iStringLen - iStartIndex;
                    iSearchResults = queryString.IndexOf(doubleChar, iStartIndex, iSearchLen);

                    if (iSearchResults == -1)
                    {
                        break;
                    }

                    sbuild.Insert(iSearchResults + iMultiplier, doubleChar);
                    iStartIndex = iSearchResults + 1;
                    iMultiplier++;
                }
            }
            return sbuild.ToString();
        }

        /// <summary>
        /// Doubles up the specified queryString.
        /// Quick and dirty addition to change ' to '' to avoid passing through literals in the xml as multiple quotes.
        /// </summary>
        /// <param name="queryString">The query string.</param>
        public static string DoubleQuotes(string queryString)
        {
            // The DoubleChar algorithm fixed to the apostrophe: "it's" becomes "it''s" and "''"
            // becomes "''''". Null or empty input gives an empty string.
            var sbuild = new StringBuilder(queryString);

            if (!string.IsNullOrEmpty(queryString))
            {
                int iStartIndex, iStringLen, iSearchResults;
                int iSearchLen = 0;

                iSearchResults = 0;
                iStringLen = queryString.Length;
                int iMultiplier = 0;

                iStartIndex = 0;
                while ((iStartIndex <= iStringLen) && (iSearchResults > -1))
                {
                    iSearchLen = iStringLen - iStartIndex;
                    iSearchResults = queryString.IndexOf('\'', iStartIndex, iSearchLen);

                    if (iSearchResults == -1)
                    {
                        break;
                    }

                    sbuild.Insert(iSearchResults + iMultiplier, '\'');
                    iStartIndex = iSearchResults + 1;
                    iMultiplier++;
                }
            }
            return sbuild.ToString();
        }

        #endregion string utility
    }
}
