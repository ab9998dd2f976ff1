/*
 * Part of the COM-visible MaterialDataManager, covering weight-estimate classification, label-note
 * truncation, bar-size lookups, production output through SteelPACOutputWriter, a CSV logging
 * pipeline, accessory rows, release-description settings from the config, and feature licensing. A
 * drawn diameter comes first from an in-memory view filled by AddOrUpdateBarSizeMappingView and
 * falls back to the dataset table. Output generation validates the UI data, prepares the drawing
 * sheet's schedule, writes the file and appends a result text to a log in the output folder. Log
 * calls queue CSV rows in memory. Log_Write flushes the queue to a dated file under ErrorLog, and
 * logNow calls also append at once to a file under Log. Both files need DrawingFileName and
 * CadsRcPath to be set, and their names come from caches that those setters reset.
 */
using MaterialManager.DataManager;
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using MaterialManager.DataManager.Properties;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using Cads.Rebar.ProductionOutputDataModel;
using Cads.Rebar.ProductionOutput.SteelPAC;
using System.Runtime.InteropServices;
using Cads.Common.Math.FloatingPoint;
using Cads.Detailing.ExtendedBdfEncryptor;
using System.Text.RegularExpressions;

namespace MaterialManager.DataManager
{
    [Guid("33C64093-AEE8-47BE-9336-B86123380A1D")]
    [ProgId("DataManager.MaterialDataManager.25.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region ***CadsManager additional class***

        private string _drawingFileName = null;
        private string _cadsRcPath = null;
        /// <summary>
        /// Set by every EnqueueLogMessage call from its logNow argument and passed back in by
        /// MmLog_Info and MmLog_Error. An MM log entry is therefore written immediately only when
        /// the log call before it asked for that.
        /// </summary>
        private bool logNowFlagForMm = false;
        /// <summary>
        /// Created lazily with Limit 100 by InitializeLogMessageQueue. It holds formatted CSV rows
        /// until Log_WriteMessagesQueueToErrorLog appends them to disk and clears it.
        /// </summary>
        private FixedSizedQueue<string> _logMessagesQueue = null;
        /// <summary>
        /// These three caches count as not yet computed while blank. Their getters fill them on
        /// demand, and the DrawingFileName and CadsRcPath setters blank them again.
        /// </summary>
        private string _cadsApplicationDataPath = string.Empty;
        private string _drawingFileNameWithoutExtension = string.Empty;
        private string _LogFileName = string.Empty;
        /// <summary>
        /// Callers put this marker between a message and its method name. EnqueueLogMessage turns
        /// it into a comma after removing the other commas, so the method name lands in its own CSV
        /// column.
        /// </summary>
        private const string messageAndMethodDivider = "??";

        private const int UNASSIGNED = 1;
        private const int UNASSIGNEDBILLINGCODE = -1;

        private MaterialDataSet _mmDataSet;
        private MaterialDataSetExtension _mmDataSetExtension;
        private DataSetFilter _mmSODFilter;
        private bool _isUpdateInAction;
        private UnitsManager _mmUnitsManager;
        private UnitsManager _rcUnitsManager;
        private Config _mmConfig;
        private Config _mmSODConfig;
        private int _iMaxScheduleLineNo;
        private EAutocombine _combine;
        private bool _releaseStatus;
        private double _totalWeightInCadsRc;
        private MemberReader _members;
        private MaterialReleaseReader _releases;
        private DrawingSheetReader _drawingSheets;
        private BidItemReader bidItems;
        private BidStructureReader bidStructures;
        private ArrayList linesNosForSegregation;
        private MmSODConfig _sodConfig;
        private string _productName;
        private string _currentMember;
        private string _currentRelease;
        private string _currentDrawingSheet;
        private string currentBidItem;
        private string currentBidStructure;
        private string _outputFileName;
        private bool _outputDiagramToSpecialBarsOnly;
        private bool _enableReleaseStatus;
        private bool showTaperedBars;
        private string[] listOfLayerNames;
        private bool _dimensionsketches;
        private bool _differentissuetypeflag;
        private bool _dontShow;
        private double _InitialDatasetSchemaVersion;
        private double _ModifiedDatasetSchemaVersion;
        private ELabelColorOption _lableColorOption;
        private string _currentSubRelease;
        private bool _Always;
        public bool invalidFlag_SOD;
        private bool _exporttoExcel;
        private bool _exporttoPdf;
        private bool _print;
        public MaterialDataManager.SortColumnValues strSortColumnValue;
        private bool _acWinIsMax;
        private bool _isStockBarOptimiserAllowed;
        private bool isMMLoaded;
        private bool _displayExtendedLegDimsInMultipleRows;
        public const int MaximumSupportedExtdRowsLevel = 10;
        private const string AllUsers = "All users";
        private const string CurrentUser = "Current user";
        private const string Drawing = "Drawing";
        public List<MmMaterialRelease> UnorderedReleaseListBuffer;

        #endregion //***CadsManager additional class***

        #region ***CadsManager methods***

        #region extended_mark
        /// <summary>
        /// Only the estimate is rounded to TotalWeightPrecision; the detailed weight is compared as
        /// passed in. With precision 2, estWt 12.344 becomes 12.34, and a detailed weight of 12.34
        /// gives MatchEstimated, 12.30 gives BelowEstimated and 12.35 gives ExceedsEstimated. An
        /// estimate that rounds to 0 gives NoEstimate whatever was detailed. When no branch
        /// matches, as with a NaN weight, the initial NoEstimate is returned.
        /// </summary>
        public EEstimateStatus GetEstimateStatus(double estWt, double detailedWt)
        {
            EEstimateStatus estimateStatus = EEstimateStatus.NoEstimate;
            estWt = Math.Round(estWt, this.MmUnitsManager.TotalWeightPrecision);

            if (estWt == 0)
            {
                estimateStatus = EEstimateStatus.NoEstimate;
            }
            else if ((detailedWt - estWt) < 0)
            {
                estimateStatus = EEstimateStatus.BelowEstimated;
            }
            else if ((estWt - detailedWt) == 0)
            {
                estimateStatus = EEstimateStatus.MatchEstimated;
            }
            else if ((detailedWt - estWt) > 0)
            {
                estimateStatus = EEstimateStatus.ExceedsEstimated;
            }
            return estimateStatus;
        }

        /// <summary>
        /// Cuts each of the five note fields down to its dataset column's MaxLength so the barset
        /// fits the Barset table. A 25-character BarLabelNotes against a MaxLength of 20 keeps its
        /// first 20 characters. Empty or short notes are left untouched, and a missing dataset or
        /// barset returns with no change. Any exception is rethrown as MmException carrying the
        /// original message and inner exception.
        /// </summary>
        private void ValidateLabelNotes(MmBarset barset)
        {
            try
            {
                if ((this.MmDataSet == null) || (this.MmDataSet.Barset == null) || barset == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(barset.BarLabelNotes) && barset.BarLabelNotes.Length > this.MmDataSet.Barset.BarLabelNotesColumn.MaxLength)
                {
                    barset.BarLabelNotes = barset.BarLabelNotes.Substring(0, this.MmDataSet.Barset.BarLabelNotesColumn.MaxLength);
                }

                if (!string.IsNullOrEmpty(barset.ExtraLabelNotes1) && barset.ExtraLabelNotes1.Length > this.MmDataSet.Barset.ExtraLabelNotes1Column.MaxLength)
                {
                    barset.ExtraLabelNotes1 = barset.ExtraLabelNotes1.Substring(0, this.MmDataSet.Barset.ExtraLabelNotes1Column.MaxLength);
                }

                if (!string.IsNullOrEmpty(barset.ExtraLabelNotes2) && barset.ExtraLabelNotes2.Length > this.MmDataSet.Barset.ExtraLabelNotes2Column.MaxLength)
                {
                    barset.ExtraLabelNotes2 = barset.ExtraLabelNotes2.Substring(0, this.MmDataSet.Barset.ExtraLabelNotes2Column.MaxLength);
                }

                if (!string.IsNullOrEmpty(barset.ExtraLabelNotes3) && barset.ExtraLabelNotes3.Length > this.MmDataSet.Barset.ExtraLabelNotes3Column.MaxLength)
                {
                    barset.ExtraLabelNotes3 = barset.ExtraLabelNotes3.Substring(0, this.MmDataSet.Barset.ExtraLabelNotes3Column.MaxLength);
                }

                if (!string.IsNullOrEmpty(barset.ExtraLabelNotes4) && barset.ExtraLabelNotes4.Length > this.MmDataSet.Barset.ExtraLabelNotes4Column.MaxLength)
                {
                    barset.ExtraLabelNotes4 = barset.ExtraLabelNotes4.Substring(0, this.MmDataSet.Barset.ExtraLabelNotes4Column.MaxLength);
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// delete all invalid rows from BarSizeMapping table depending on this barSize, and/or grade, and the modified metricDiameter.
        /// </summary>
        private void DeleteAllInvalidRowsFromBarSizeMappingTable(string grade, string barSize, double metricDiameter)
        {
            // Selects the mapping rows matched by the grade and bar-size filter and deletes those
            // whose Metric_Diameter is not IsEqualTo the new diameter, so only rows agreeing with
            // it remain. A blank filter, no matching rows or no differing rows returns before
            // UpdateBarSizeMappingTable is called. Any exception is logged through MmLog_Error
            // instead of thrown.
            try
            {
                string searchString = GetSearchStringForBarSizeMapping(grade, barSize);
                if (string.IsNullOrWhiteSpace(searchString))
                {
                    return;
                }
                // The text from GetSearchStringForBarSizeMapping is used as a DataTable filter
                // expression.
                DataRow[] dataRows = this.MmDataSet.BarSizeMapping.Select(searchString);
                if (!dataRows.Any())
                {
                    return;
                }

                List<DataRow> invalidRows = dataRows.Where(r => r != null && !metricDiameter.IsEqualTo(((MaterialDataSet.BarSizeMappingRow)r).Metric_Diameter)).ToList();
                if (invalidRows.Count == 0)
                {
                    return;
                }

                foreach (DataRow invalidRow in invalidRows)
                {
                    invalidRow?.Delete();
                }
                // Called once after all deletions, not once per row.
                this.MmDataSet.UpdateBarSizeMappingTable();
            }
            catch (Exception ex)
            {
                this.MmLog_Error(ex.Message);
            }
        }

        public string GetDrawnDiaFromBarSizeMappingTable(string grade, string barSize)
        {
            // Looks in the in-memory view first and queries the dataset table only when the view
            // has no entry. A blank filter, no row or any exception yields "0". A found value is
            // formatted with the invariant culture, so 12.7 becomes "12.7".
            try
            {
                var drawnDiaFromBarSizeMappingView = GetDrawnDiaFromBarSizeMappingView(grade, barSize);
                if (drawnDiaFromBarSizeMappingView != null)
                {
                    return drawnDiaFromBarSizeMappingView;
                }

                string searchString = GetSearchStringForBarSizeMapping(grade, barSize);
                if (string.IsNullOrWhiteSpace(searchString))
                {
                    return "0";
                }

                // Only the first row is used when several match the filter.
                MaterialDataSet.BarSizeMappingRow barSizeMappingRow = (MaterialDataSet.BarSizeMappingRow)this.MmDataSet.BarSizeMapping.Select(searchString).FirstOrDefault();
                return barSizeMappingRow == null ? "0" : barSizeMappingRow.DrawnDia.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
            return "0";
        }

        /// <summary>
        /// Adds or updates an entry of the bar size mapping view.
        /// </summary>
        public void AddOrUpdateBarSizeMappingView(string grade, string barSize, double metricDiameter, string altBarSize,
            double drawnDia)
        {
            // Removes every view entry for this grade and bar size before adding the new one, so
            // repeated calls leave one entry per pair and the latest values win. Any exception is
            // swallowed without notice.
            try
            {
                this.MmDataSetExtension.Views.BarSizeMappingView.RemoveAll(r => r.Grade == grade && r.BarSize == barSize);
                var barSizeMapping = new BarSizeMapping()
                {
                    Grade = grade,
                    BarSize = barSize,
                    MetricDiameter = metricDiameter,
                    AltBarSize = altBarSize,
                    DrawnDia = drawnDia
                };
                this.MmDataSetExtension.Views.BarSizeMappingView.Add(barSizeMapping);
            }
            catch (Exception)
            {
            }
        }

        public string GetDrawnDiaFromBarSizeMappingView(string grade, string barSize)
        {
            // Returns null rather than "0" when no entry exists.
            // GetDrawnDiaFromBarSizeMappingTable checks for null to decide whether to fall back to
            // the table.
            try
            {
                var barSizeMappingRow = this.MmDataSetExtension.Views.BarSizeMappingView.FirstOrDefault(r => r.Grade == grade && r.BarSize == barSize);
                if (barSizeMappingRow == null)
                {
                    return null;
                }

                return barSizeMappingRow.DrawnDia.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
            return null;
        }

        public bool GetMetricDiameterFromBarSizeMappingView(string grade, string barSize, out double metricDiameter)
        {
            // metricDiameter is 0 whenever false is returned, including when the lookup throws.
            metricDiameter = 0;
            try
            {
                var barSizeMappingRow = this.MmDataSetExtension.Views.BarSizeMappingView.FirstOrDefault(r => r.Grade == grade && r.BarSize == barSize);
                if (barSizeMappingRow == null)
                {
                    return false;
                }

                metricDiameter = barSizeMappingRow.MetricDiameter;
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public void ClearBarSizeMappingView()
        {
            this.MmDataSetExtension.Views.BarSizeMappingView = null;
        }

        public string GenerateSteelPacOutput(MmElectronicOutputUiData electronicOutputUiData,
            MmSteelPacUiData steelPacUiData)
        {
            // The result text is both returned and appended to logFileName inside the output
            // folder. The log name is read before the null check so the catch block can still use
            // it.
            var resultMessage = string.Empty;
            string logFileName = steelPacUiData?.OutputLogFileName;
            try
            {
                if (electronicOutputUiData == null || steelPacUiData == null)
                {
                    resultMessage = Resources.Electronic_Output_Warning_Input_data_Null;
                    return resultMessage;
                }

                resultMessage = ValidateElectronicOutputUiData(electronicOutputUiData);
                if (!string.IsNullOrEmpty(resultMessage))
                {
                    // The validation message is logged only when the folder exists, because
                    // WriteLogMessage opens a file inside it.
                    if (Directory.Exists(electronicOutputUiData.OutputPath))
                    {
                        WriteLogMessage(resultMessage, electronicOutputUiData.OutputPath, logFileName);
                    }
                    return resultMessage;
                }

                // The sheet number is turned into its id. That id then drives the clean-up of
                // blank extended-barmark schedule lines and the barmark and barset query.
                var drawingSheetId = 0;
                GetDrawingSheetId(electronicOutputUiData.DrawingSheetNo, ref drawingSheetId);
                DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);

                MmBarmark[] barmarksPriorToUpdate = null;
                MmBarset[] barsetsPriorToUpdate = null;
                // Both arrays are filled through ref, but only the barsets decide whether output
                // goes ahead.
                GetAllBarMarksAndBarsetsOfDrawingSheet(drawingSheetId, ref barmarksPriorToUpdate, ref barsetsPriorToUpdate);

                //If no bar sets are available, then stop here.
                if (barsetsPriorToUpdate == null || barsetsPriorToUpdate.Length == 0)
                {
                    resultMessage = Resources.Electronic_Output_Warning_Empty_Bar_Set;
                    WriteLogMessage(resultMessage, electronicOutputUiData.OutputPath, logFileName);
                    // Extended leg dimension display is refreshed on this early return as well as
                    // after output, so the sheet ends in the same display state either way.
                    this.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
                    return resultMessage;
                }

                // Bars of the selected sheet are auto-combined and the schedule view refreshed
                // before the writer reads the data.
                AutoCombine(EAutocombine.Filter_DrawingSheet, electronicOutputUiData.DrawingSheetNo);
                RefreshScheduleView();

                // The path is joined with a literal "//" and the fixed ".SDI" extension. Folder
                // "D:\Out" with name "Job1" gives "D:\Out//Job1.SDI", while the bare "Job1.SDI" is
                // kept for the success text.
                var outputFilePath = electronicOutputUiData.OutputPath + "//" + electronicOutputUiData.OutputFileName + ".SDI";

                string outputFileName = electronicOutputUiData.OutputFileName + ".SDI";

                // The overload's return value is ignored. Its out resultMessage carries either the
                // writer's message plus the success text or, on failure, whatever the writer
                // reported.
                this.GenerateSteelPacOutput(electronicOutputUiData, steelPacUiData, outputFilePath, logFileName, outputFileName, out resultMessage);

                WriteLogMessage(resultMessage, electronicOutputUiData.OutputPath, logFileName);
                this.RefreshDisplayExtendedLegDimensionsInMultipleRows(drawingSheetId);
                return resultMessage;
            }
            catch (Exception ex)
            {
                // Exceptions become the returned text instead of propagating, and are logged to
                // the same file.
                resultMessage = ex.Message;
                WriteLogMessage(resultMessage, electronicOutputUiData?.OutputPath, logFileName);
                return resultMessage;
            }
        }


        public string GenerateSteelPacOutput(MmElectronicOutputUiData electronicOutputUiData,
            MmSteelPacUiData steelPacUiData, string outputFilePath, string logFileName, string outputFileName, out string resultMessage)
        {
            // UpdateAndGetPoConfigFileName resolves the production-output config file from the
            // three settings paths. After a successful write, the same file and paths go to
            // UpdatePoConfigToDrawingConfig.
            string configFileName = UpdateAndGetPoConfigFileName(
                                    "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACPOConfigFileName",
                                    "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACData",
                                    "SteelPACData/SteelPACUiData/ProdOutputSettings");

            // One PoUnitsManager is shared by the data provider and the writer, so both work with
            // the same units object. The data is limited to the single drawing sheet named in the
            // UI data.
            var unitsManager = new PoUnitsManager();
            var productionOutputData = new ProductionOutputData(new ProductionOutputDataProvider(this, unitsManager)
                , new[] { electronicOutputUiData.DrawingSheetNo }
                , electronicOutputUiData.OutputPath, configFileName);

            var steelPacOutputWriter = new SteelPACOutputWriter(productionOutputData, unitsManager);

            SteelPacUiInputData steelPacUiInputData = GetSteelPacInputData(steelPacUiData);

            // On success, the success text is appended to the writer's message, a message box
            // appears only when ShowUiMsgBox is set, and the combined text is returned. On
            // failure, null is returned and resultMessage holds only what WriteData put there.
            if (steelPacOutputWriter.WriteData(steelPacUiInputData, outputFilePath, out resultMessage))
            {
                UpdatePoConfigToDrawingConfig(
                     configFileName,
                     "SteelPACData",
                     "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACData",
                     "SteelPACData/SteelPACUiData/ProdOutputSettings",
                     "Configuration/ReleaseOrder/ProductionOutputConfig/SteelPAC/SteelPACPOConfigFileName");

                // The success text gets the bare file name and the output folder as separate
                // arguments.
                resultMessage +=
                    string.Format(CultureInfo.InvariantCulture, Resources.Electronic_Output_Infromation_Electronic_Output_success,
                        outputFileName,
                        electronicOutputUiData.OutputPath);

                if (electronicOutputUiData.ShowUiMsgBox)
                {
                    MessageBox.Show(Resources.Electronic_Output_Infromation_Electronic_Output_success_message, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return resultMessage;
            }

            return null;
        }

        /// <summary>
        /// Copies the UI settings field by field into the writer's input type. A null argument
        /// gives null, which is then passed straight to WriteData.
        /// </summary>
        private static SteelPacUiInputData GetSteelPacInputData(MmSteelPacUiData steelPacUiData)
        {
            if (steelPacUiData == null)
            {
                return null;
            }
            return new SteelPacUiInputData()
            {
                ContractNo = steelPacUiData.ContractNo,
                ContractStandard = steelPacUiData.ContractStandard,
                DisplayLegDim = steelPacUiData.DisplayLegDim,
                OutputDiagramFor99Shapes = steelPacUiData.OutputDiagramFor99Shapes,
                OutputDiagramForStdShapes = steelPacUiData.OutputDiagramForStdShapes,
                PrefixFor99Shapes = steelPacUiData.PrefixFor99Shapes,
                SiteReference = steelPacUiData.SiteReference,
                ProdOutputSettings = steelPacUiData.ProdOutputSettings
            };
        }

        public void WriteLogMessage(string message, string outputPath, string logFileName)
        {
            // Opens the file in append mode, so each call adds to its end and creates it when
            // missing. Messages are written without a trailing newline.
            StreamWriter logWriter = new StreamWriter(Path.Combine(outputPath, logFileName), true);
            logWriter.Write(message);
            logWriter.Close();
        }

        /// <summary>
        /// Runs its checks in a fixed order and returns the first failing check's formatted
        /// message, or null when all pass. The output folder must exist. The sheet number must be
        /// non-empty, not the literal "UNASSIGNED", and present in the drawing's sheet list. The
        /// file name must be non-blank and free of the characters the regex lists. The argument
        /// itself must not be null; GenerateSteelPacOutput checks that first.
        /// </summary>
        public string ValidateElectronicOutputUiData(MmElectronicOutputUiData electronicOutputUiData)
        {
            if (!Directory.Exists(electronicOutputUiData.OutputPath))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.Electronic_Output_Warning_OutputPath_NotExist, electronicOutputUiData.OutputPath);
            }

            if (string.IsNullOrEmpty(electronicOutputUiData.DrawingSheetNo))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.Electronic_Output_Warning_Drawing_Sheet_Number_Empty, electronicOutputUiData.OutputPath);
            }

            if (electronicOutputUiData.DrawingSheetNo.Equals("UNASSIGNED"))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.Electronic_Output_Warning_Invalid_Drawing_Sheet ,electronicOutputUiData.DrawingSheetNo);
            }

            MmDrawingSheet[] mmDrawingSheets = null;
            GetAllDrawingSheets(ref mmDrawingSheets);
            // A sheet list holding only the UNASSIGNED sheet counts as having no sheets.
            if (mmDrawingSheets == null || (mmDrawingSheets.Length == 1 && mmDrawingSheets[0].DrawingSheetNo.Equals("UNASSIGNED")))
            {
                return Resources.Electronic_Output_Warning_Drawing_sheet_Null;
            }

            // The sheet number must match exactly, including letter case.
            if (!mmDrawingSheets.Any(dwg => dwg.DrawingSheetNo.Equals(electronicOutputUiData.DrawingSheetNo, StringComparison.Ordinal)))
            {
                return Resources.Electronic_Output_Warning_Drawing_sheet_Invalid;
            }

            // Matches any name containing a backslash, double quote, <, >, :, ?, *, / or |.
            // "Job:1" is rejected, while "Job 1" passes.
            var invalidFileNameRegex = new Regex("^.*[\\\\\"<>:?*/|].*$");
            if (string.IsNullOrWhiteSpace(electronicOutputUiData.OutputFileName) || invalidFileNameRegex.IsMatch(electronicOutputUiData.OutputFileName))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_Invalid_OutputFileName, electronicOutputUiData.OutputFileName);
            }
            return null;
        }

        [SuppressMessage("Microsoft.Security", "CA5346:DoNotReuseKeysWithDifferentCryptoAlgorithms", Justification = "No alternate available. this was actually approved in SS by ALL Phase 22 Team members, Nov 2015.")]
        public string DecryptExtendedBdf(string authenticationGuid, string extendedBdfFileName)
        {
            // Returns text rather than throwing. A guid that differs from the fixed constant, or a
            // missing file, gives an empty string. Success gives the UTF-8 decoded bytes from
            // Encryptor.DecryptExtendedBdf. A failure gives "//Error: " followed by the exception
            // message.
            try
            {
                if (authenticationGuid != "EXTENDED-BDF-AUTHENTICATION-GUID")
                {
                    return string.Empty;
                }

                if (!File.Exists(extendedBdfFileName))
                {
                    return string.Empty; //Return String.Empty, so validation error message will be generated later.
                }
                byte[] extendedBdfTextBytes = Encryptor.DecryptExtendedBdf(authenticationGuid, extendedBdfFileName);
                var extendedBdfText = Encoding.UTF8.GetString(extendedBdfTextBytes);

                return extendedBdfText;
            }
            catch (Exception ex)
            {
                return "//Error: " + ex.Message;
            }
        }

        /// <summary>
        /// When updating the drawing file name, be sure to blank out:
        ///    LogFileName
        ///    DrawingFileNameWithoutExtension
        /// </summary>
        public string DrawingFileName
        {
            get
            {
                return _drawingFileName;
            }
            // The derived name caches are blanked because their getters recompute only while
            // blank. A new drawing therefore gets a new log file name on next use.
            set
            {
                _drawingFileName = value;
                _drawingFileNameWithoutExtension = string.Empty;
                _LogFileName = string.Empty;
            }
        }

        /// <summary>
        /// When updating the CadsRcPath, be sure to blank out CadsApplicationDataPath
        /// </summary>
        public string CadsRcPath
        {
            get
            {
                return _cadsRcPath;
            }
            // Blanking the cached application data path makes the next read derive it again from
            // the new path.
            set
            {
                _cadsRcPath = value;
                _cadsApplicationDataPath = string.Empty;
            }
        }

        public void Log_Info(string message, bool logNow = false)
        {
            this.EnqueueLogMessage("INFO", message, logNow);
        }

        public void Log_Warn(string message, bool logNow = false)
        {
            this.EnqueueLogMessage("WARN", message, logNow);
        }

        public void Log_Error(string message, bool logNow = false)
        {
            this.EnqueueLogMessage("ERROR", message, logNow);
        }

        public void Log_CommandName(string commandName, bool logNow = false)
        {
            this.EnqueueLogMessage("COMMAND", commandName, logNow);
        }

        /// <summary>
        /// Builds "message?? methodName". After EnqueueLogMessage's replacements,
        /// MmLog_Info("Save", "a,b") yields a row ending "MM_INFO, a b, Save".
        /// </summary>
        public void MmLog_Info(string methodName, string message = "")
        {
            this.EnqueueLogMessage("MM_INFO", message + messageAndMethodDivider + " " + methodName, this.logNowFlagForMm);
        }

        public void MmLog_Error(string methodName, string message = "")
        {
            this.EnqueueLogMessage("MM_ERROR", message + messageAndMethodDivider + " " + methodName, this.logNowFlagForMm);
        }

        /// <summary>
        /// Writes all messages currently on queue to error log file. Cleans the queue.
        /// </summary>
        public void Log_Write()
        {
            // Flush failures are swallowed and not reported; if writing fails, the queue is left
            // uncleared.
            try
            {
                Log_WriteMessagesQueueToErrorLog();
            }
            catch (Exception)
            {
            }
        }

        private string CadsApplicationDataPath
        {
            // Recomputed on every read while the cache is blank, including after
            // GetCadsApplicationDataPath returned an empty string. No attempt is made while
            // CadsRcPath is blank.
            get
            {
                if (!string.IsNullOrWhiteSpace(_cadsApplicationDataPath))
                {
                    return _cadsApplicationDataPath;
                }

                if (!string.IsNullOrWhiteSpace(this.CadsRcPath))
                {
                    _cadsApplicationDataPath = this.GetCadsApplicationDataPath();
                }
                return _cadsApplicationDataPath;
            }
        }

        private string DrawingFileNameWithoutExtension
        {
            // Cached from Path.GetFileNameWithoutExtension, so "D:\Jobs\Bridge.dwg" gives "Bridge"
            // until DrawingFileName is set again.
            get
            {
                if (!string.IsNullOrWhiteSpace(_drawingFileNameWithoutExtension))
                {
                    return _drawingFileNameWithoutExtension;
                }

                if (!string.IsNullOrWhiteSpace(this.DrawingFileName))
                {
                    _drawingFileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.DrawingFileName);
                }
                return _drawingFileNameWithoutExtension;
            }
        }

        private string LogFileName
        {
            // Builds "<drawing name> <yyyy-MMM-dd>.csv" in a Log folder under the application data
            // path, creating the folder when missing. The name is cached, so its date stays that
            // of the first call until DrawingFileName is reassigned; the ErrorLog name, by
            // contrast, is rebuilt on each flush. With a blank application data path, Path.Combine
            // gives the relative folder "Log".
            get
            {
                if (!string.IsNullOrWhiteSpace(_LogFileName))
                {
                    return _LogFileName;
                }

                if (!string.IsNullOrWhiteSpace(this.DrawingFileName))
                {
                    var logDirectory = Path.Combine(CadsApplicationDataPath, "Log");
                    if (!Directory.Exists(logDirectory))
                    {
                        Directory.CreateDirectory(logDirectory);
                    }

                    string fileName = DrawingFileNameWithoutExtension + " " + System.DateTime.Now.ToString("yyyy-MMM-dd") + ".csv";
                    fileName = Path.Combine(logDirectory, fileName);
                    _LogFileName = fileName;
                }
                return _LogFileName;
            }
        }

        private void InitializeLogMessageQueue()
        {
            if (_logMessagesQueue == null)
            {
                // Created once and reused; the limit of 100 is handed to FixedSizedQueue.
                _logMessagesQueue = new FixedSizedQueue<string> { Limit = 100 };
            }
        }

        private void EnqueueLogMessage(string type, string message, bool logNow)
        {
            // Every failure, including a null message, is swallowed, so the logging methods never
            // throw to their caller.
            try
            {
                // Stored even when false, which turns off immediate writing for the MmLog calls
                // that follow.
                this.logNowFlagForMm = logNow;

                InitializeLogMessageQueue();

                // Line breaks are removed and commas turned into spaces so the message stays in
                // one CSV field. The divider is replaced only after that, so its comma survives as
                // a column separator.
                string mod_message = message.Replace("\n", "").Replace("\r", ""); /* to remove new lines.*/
                mod_message = mod_message.Replace(",", " ");
                mod_message = mod_message.Replace(messageAndMethodDivider, ",");

                // The timestamp itself contains ", ", so each row has date, time, type, message
                // and location columns matching GetLogHeaderRow.
                string logMessage = DateTimeNowForLog() + ", " + type + ", " + mod_message;
                _logMessagesQueue.Enqueue(logMessage);

                // Immediate writes go to the Log file in addition to the queue, so the same row
                // can later appear in the ErrorLog file too.
                if (logNow)
                {
                    this.Log_WriteToLog(logMessage);
                }
            }
            catch (Exception)
            {
            }
        }

        private string DateTimeNowForLog()
        {
            // The time uses hyphens, and MMM gives the month abbreviation of the current culture.
            return System.DateTime.Now.ToString("yyyy-MMM-dd, HH-mm-ss");
        }

        private void Log_WriteMessagesQueueToErrorLog()
        {
            // Without both paths nothing is written, and the queue keeps its rows for a later
            // flush.
            if (string.IsNullOrWhiteSpace(this.CadsRcPath))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(this.DrawingFileName))
            {
                return;
            }

            InitializeLogMessageQueue();

            string errorLogDirectory = Path.Combine(CadsApplicationDataPath, "ErrorLog");
            if (!Directory.Exists(errorLogDirectory))
            {
                Directory.CreateDirectory(errorLogDirectory);
            }

            string[] logMessageRows = _logMessagesQueue.GetLogMesages();

            // Rebuilt with today's date on every flush, so flushes on different days go to
            // separate files.
            string fileName = DrawingFileNameWithoutExtension + " " + System.DateTime.Now.ToString("yyyy-MMM-dd") + ".csv";
            fileName = Path.Combine(errorLogDirectory, fileName);

            // The header row is written only when the file is created, so appends never repeat it.
            if (!File.Exists(fileName))
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                File.WriteAllLines(fileName, new[] { this.GetLogHeaderRow() });
            }
            File.AppendAllLines(fileName, logMessageRows);

            // Cleared only after the append succeeds; an exception above leaves the rows queued.
            _logMessagesQueue.Clear();
        }

        private string GetCadsApplicationDataPath()
        {
            // CadsRcPath must name an existing directory. Its parent is searched
            // case-insensitively for the last "\cads\" segment, and the text from that segment on,
            // in its original casing, is appended to the roaming ApplicationData folder. For
            // "D:\work\cads\main\rc", the parent "D:\work\cads\main" gives "cads\main". No such
            // segment, or one at the very start, gives an empty string.
            if (!Directory.Exists(this.CadsRcPath))
            {
                return string.Empty;
            }

            var cadsRcDirectory = Path.GetDirectoryName(CadsRcPath);
            var cadsIndex = cadsRcDirectory.ToLower().LastIndexOf(Path.DirectorySeparatorChar + "cads" + Path.DirectorySeparatorChar); //"\cads\dev\cads\xcad"; --> last "\cads\"
            if (cadsIndex <= 0)
            {
                return string.Empty;
            }

            cadsRcDirectory = cadsRcDirectory.Substring(cadsIndex + 1);

            //GetFolderPath(SpecialFolder.ApplicationData) is going to return path like @"C:\TestUser1\AppData\Roaming"
            //Now joining, development path (development copy in this case) with ApplicationData path
            cadsRcDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), cadsRcDirectory);

            return cadsRcDirectory;
        }

        private void Log_WriteToLog(string logMessage)
        {
            // Uses the same guards as the queue flush; without them LogFileName would be blank.
            if (string.IsNullOrWhiteSpace(this.CadsRcPath))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(this.DrawingFileName))
            {
                return;
            }

            if (!File.Exists(this.LogFileName))
            {
                if (!Directory.Exists(Path.GetDirectoryName(this.LogFileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(this.LogFileName));
                }
                File.WriteAllLines(this.LogFileName, new[] { this.GetLogHeaderRow() });
            }
            // Appends a single row, after creating the file with its header when needed.
            File.AppendAllLines(this.LogFileName, new[] { logMessage });
        }

        private string GetLogHeaderRow()
        {
            // If this value of this string changes, you will have to updated GetLogHeaderRow() to reflect the new format.
            // Don't forget about the extra commas.
            return "Date,Time,Log Type,Command / Message, Event / Location";
        }
        #endregion //***CadsManager methods***


        #region *****Accessory item related methods******
        public void ClearAccessoryItemTable()
        {
            try
            {
                // Errors are swallowed, so a failed clear leaves the table as it was without
                // notice.
                this.MmDataSet.Accessory.Clear();
            }
            catch (Exception)
            {
            }
        }

        public void AddOrUpdateAccessoryItem(IAccessoryItem accessoryItem)
        {
            // An existing row is found by matching Description, PartNo, CatNo, ReleaseCode and
            // BlockName with string Equals. A match has every field overwritten from the item;
            // otherwise a new row is appended. A null item returns at once, and any exception is
            // swallowed.
            try
            {
                if (accessoryItem == null) { return; }

                var accessoryRow = this.MmDataSet.Accessory.FirstOrDefault(r =>
                    r.Description.Equals(accessoryItem.Description) &&
                    r.PartNo.Equals(accessoryItem.PartNo) &&
                    r.CatNo.Equals(accessoryItem.CatNo) &&
                    r.ReleaseCode.Equals(accessoryItem.ReleaseCode) &&
                    r.BlockName.Equals(accessoryItem.BlockName)
                );

                if (accessoryRow != null)
                {
                    accessoryRow.Description = accessoryItem.Description;
                    accessoryRow.PartNo = accessoryItem.PartNo;
                    accessoryRow.CatNo = accessoryItem.CatNo;
                    accessoryRow.BlockName = accessoryItem.BlockName;
                    accessoryRow.BlockFilename = accessoryItem.BlockFilename;
                    accessoryRow.ReleaseCode = accessoryItem.ReleaseCode;
                    accessoryRow.Qty = accessoryItem.Qty;
                    accessoryRow.AutoCount = accessoryItem.AutoCount;
                    accessoryRow.Type = accessoryItem.Type;
                }
                else
                {
                    // We are not doing any more of XML file interactions from .Net dlls. New Accessory fill
                    // should have rowId=1, when we put them back in the XML file.
                    int rowId = 1;
                    // A new row takes one more than the highest RowId, or 1 in an empty table; ids
                    // 1, 2 and 5 give 6.
                    if (this.MmDataSet.Accessory.Count > 0)
                    {
                        // in xml populating the initial data, it will start taking 1 as rowId, and increment it the next few ids
                        // But upon persisting the accessory list, it deletes all existing accessories, and re-adds populates the
                        // fresh ids again.
                        rowId = this.MmDataSet.Accessory.Max(r => r.RowId) + 1;
                    }

                    this.MmDataSet.Accessory.AddAccessoryRow(rowId, accessoryItem.Type, accessoryItem.Description,
                    accessoryItem.PartNo, accessoryItem.CatNo, accessoryItem.BlockName, accessoryItem.BlockFilename,
                    accessoryItem.ReleaseCode, accessoryItem.Qty, accessoryItem.AutoCount);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion  //*****Accessory item related methods*****

        #region Read settings from MM XML Config file

        /// <summary>
        /// Use the token to get the value for the attrib attributes MaxLength in the Config xml (for DoubleByte query).
        /// </summary>
        /// <returns></returns>
        public int GetReleaseDescriptionMaximumLength()
        {
            // Falls back to 30 when the MaxLength attribute is blank, or when reading or parsing
            // it throws. "40" gives 40, while "abc" gives 30.
            int releasesDescriptionLen = 30;

            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescription");
                string maxLength = this.MmConfigManager.GetAttribConfigValue(xmlToken, "MaxLength");

                if (!string.IsNullOrWhiteSpace(maxLength))
                {
                    releasesDescriptionLen = int.Parse(maxLength, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                releasesDescriptionLen = 30;
            }

            return releasesDescriptionLen;
        }

        /// <summary>
        /// Use the token to get the value for the attrib attributes MaxLength in the Config xml (for DoubleByte query).
        /// </summary>
        /// <returns></returns>
        public int GetReleaseDescriptionLine1Maximum()
        {
            // Same fallback of 30 as GetReleaseDescriptionMaximumLength, read from the
            // ReleasesDescriptionLine1 node.
            int releasesDescriptionLen = 30;

            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine1");
                string maxLength = this.MmConfigManager.GetAttribConfigValue(xmlToken, "MaxLength");

                if (!string.IsNullOrWhiteSpace(maxLength))
                {
                    releasesDescriptionLen = int.Parse(maxLength, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                releasesDescriptionLen = 30;
            }

            return releasesDescriptionLen;
        }

        /// <summary>
        /// Use the token to get the value for the attrib attributes MaxLength in the Config xml (for DoubleByte query).
        /// </summary>
        /// <returns></returns>
        public int GetReleaseDescriptionLine2MaximumLength()
        {
            // Same fallback of 30, read from the ReleasesDescriptionLine2 node.
            int releasesDescriptionLen = 30;

            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine2");
                string maxLength = this.MmConfigManager.GetAttribConfigValue(xmlToken, "MaxLength");

                if (!string.IsNullOrWhiteSpace(maxLength))
                {
                    releasesDescriptionLen = int.Parse(maxLength, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                releasesDescriptionLen = 30;
            }

            return releasesDescriptionLen;
        }


        /// <summary>
        /// Use the token to get the value for the attrib attributes DefaultVal in the Config xml.
        /// </summary>
        /// <returns></returns>
        public string GetReleaseDescriptionLine1DefaultVal()
        {
            // Any exception gives an empty string; otherwise the attribute value is returned as
            // read.
            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine1");

                return this.MmConfigManager.GetAttribConfigValue(xmlToken, "DefaultVal");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Use the token to get the value for the attrib attributes DefaultVal in the Config xml.
        /// </summary>
        /// <returns></returns>
        public string GetReleaseDescriptionLine2DefaultVal()
        {
            // Same as the Line1 default, read from the ReleasesDescriptionLine2 node.
            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine2");

                return this.MmConfigManager.GetAttribConfigValue(xmlToken, "DefaultVal");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Use the token to get the value for the attrib attributes AlwaysUpdate in the Config xml.
        /// </summary>
        /// <returns></returns>
        public bool IsAlwaysUpdateReleaseDescriptionLine1()
        {
            // The AlwaysUseValueFromMappingField attribute is parsed with bool.Parse, which
            // accepts "true" or "false" in any letter case. A blank value, any other text or any
            // exception gives false.
            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine1");
                string alwaysUpdate = this.MmConfigManager.GetAttribConfigValue(xmlToken, "AlwaysUseValueFromMappingField");

                if (!string.IsNullOrWhiteSpace(alwaysUpdate))
                {
                    return bool.Parse(alwaysUpdate);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Use the token to get the value for the attrib attributes AlwaysUpdate in the Config xml.
        /// </summary>
        /// <returns></returns>
        public bool IsAlwaysUpdateReleaseDescriptionLine2()
        {
            // Same parsing and false fallback as the Line1 check, read from the
            // ReleasesDescriptionLine2 node.
            try
            {
                string xmlToken = this.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ReleaseProperties/ReleasesDescriptionLine2");
                string alwaysUpdate = this.MmConfigManager.GetAttribConfigValue(xmlToken, "AlwaysUseValueFromMappingField");

                if (!string.IsNullOrWhiteSpace(alwaysUpdate))
                {
                    return bool.Parse(alwaysUpdate);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }
        #endregion //<<Read settings from MM XML Config file>


        /// <summary>
        /// Whether the given feature is available under an upgrade license.
        /// </summary>
        /// <returns></returns>
        public bool IsFeatureLicensed(MmFeatures featureName)
        {
            // Returns true only under an upgrade license, and then only for the five features
            // listed. Every other feature, and every feature without an upgrade license, gives
            // false.
            if (IsUpgradeLicense)
            {
                switch (featureName)
                {
                    case MmFeatures.FeatureNameAll:
                    case MmFeatures.ExtendedDimension:
                    case MmFeatures.ExcelExport:
                    case MmFeatures.AsaRdxOutput:
                    case MmFeatures.SouleXmlOutput:
                        return true;
                }
            }
            return false;
        }
    }
}
