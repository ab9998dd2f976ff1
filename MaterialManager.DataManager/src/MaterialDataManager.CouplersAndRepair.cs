/*
 * Gives MaterialDataManager its configuration readers, bar-size and hook lookups, folder and
 * drawing checks, barset repair routines and coupler storage, all working against the shared
 * MmDataSet tables and the settings read through MmConfigManager. Each setting is found by turning
 * a logical node name into a path with GetXmlTokenPath and reading one attribute, mostly UserVal,
 * with a fixed default when the text does not match. DeleteCorruptedBarSets deletes barsets with
 * IsStriked false that have no matching schedule line row, together with their released, revision
 * and tapered rows. RepairCorruptedBarsets gives barsets with line number 0 the line number of one
 * of their schedule line rows, so running it first keeps repairable barsets from being deleted.
 * Coupler methods link BarmarkTable, BarmarkCoupler and Coupler, where each bar mark coupler row
 * has a Part1 and a Part2 slot. AddCoupler saves the tables it touched unless IsUpdateInAction is
 * set.
 */
using Cads.Rebar.ProductionOutput.CSF;
using Cads.Rebar.ProductionOutput.SouleXML;
using Cads.Rebar.ProductionOutput.SteelPAC;
using MaterialManager;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using CADSINTL = MaterialManager.DataManager.Properties.Resources;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed management data layer system method to communication with unmanaged code.
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region Private Methods
        
        /// <summary>
        /// Gets data seperator used in release status file from configuration.
        /// </summary>
        /// <returns>Tab or null character</returns>
        /// <remarks>
        /// 
        /// </remarks>
        private char GetReleaseStatusFileDataSeperatorConfig()
        {
            // Starts as the null character and stays so for every configured value except "tab" in
            // any casing, so callers only ever receive '\t' or '\0'.
            char dataSep = '\0';
            // The logical node name is resolved to an XML path first, and the separator text is
            // then read from that node's UserVal attribute.
            string relFileSepXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/DataSeperator");
            string userAttribVal = "UserVal";
            // Check whether the data seperator is "Tab" in config. if it is "Tab" then use it else no seperator is set
            if (MmConfigManager.GetAttribConfigValue(relFileSepXpath,userAttribVal).ToLower(CultureInfo.InvariantCulture).Equals("tab", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only a value of "tab" reaches here; values such as "comma" or an empty attribute
                // keep the null character.
                dataSep = '\t';
            }

            return dataSep;
        }

        ///<summary>
        /// Gets release status file data order columns from configuration.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 
        /// </remarks>
        private string[] GetReleaseStatusFileDataColumnsConfig()
        {
            // Reads the same DataOrder Field nodes as GetReleaseStatusFileDataOrderConfig; this
            // method takes each node's Column attribute, that one takes its Index attribute.
            string releaseRegisterFileDataOrderXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/DataOrder/Field");

            string columnAttribName = "Column";
            
            return MmConfigManager.GetOptionAttribValues(releaseRegisterFileDataOrderXpath, columnAttribName);
        }

        ///<summary>
        /// Gets release status file data order value from configuration.
        /// </summary>
        /// <returns>Values are 1, 2, ... n</returns>
        /// <remarks>
        /// 
        /// </remarks>
        private string[] GetReleaseStatusFileDataOrderConfig()
        {

            // The Index values come back as strings, for example "1" and "2", so callers must
            // parse them before using them as positions.
            string releaseRegisterFileDataOrderXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/DataOrder/Field");

            string columnAttribName = "Index";
            
            return MmConfigManager.GetOptionAttribValues(releaseRegisterFileDataOrderXpath, columnAttribName);
         
        }

        ///<summary>
        /// Gets release status file name for ordered release from configuration.
        /// </summary>
        /// <returns>File Name</returns>
        /// <remarks>
        /// 
        /// </remarks>
        private string GetReleaseStatusFileOrderedFormatConfig()
        {
            string userAttribVal = "UserVal";

            // Ordered and unordered releases use sibling nodes under ReleaseStatus, Ordered here
            // and UnOrdered in the next method, and the UserVal text is returned as it is, without
            // trimming.
            string orderFormatXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/ReleaseStatus/Ordered"); 

            return MmConfigManager.GetAttribConfigValue(orderFormatXpath, userAttribVal);
        }

        ///<summary>
        /// Gets release status file name for unordered release from configuration.
        /// </summary>
        /// <returns>File Name</returns>
        /// <remarks>
        /// 
        /// </remarks>
        private string GetReleaseStatusFileUnOrderedFormatConfig()
        {
            string userAttribVal = "UserVal";
            
            // Same lookup as the ordered case, reading the UnOrdered node instead.
            string unOrderFormatXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/ReleaseStatus/UnOrdered");
            
            return MmConfigManager.GetAttribConfigValue(unOrderFormatXpath, userAttribVal);
        }

        ///<summary>
        /// Gets option for release status file from configuration.
        /// </summary>
        /// <returns>Boolean</returns>
        /// <remarks>
        /// 
        /// </remarks>
        private bool GetCreateReleaseRegisterFileConfig()
        {
            // If nothing is found in config, mark Create release status file false as default
            bool releaseRegisterFile = false;

            // The on/off switch is the UserVal attribute of the ReleaseRegisterFile node itself,
            // while its FileLocation child holds the folder read by
            // GetReleaseRegisterFileLocationConfig.
            string attribName = "UserVal";

            string createReleaseRegisterXpath = MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseRegisterFile");

            // The value is trimmed and upper-cased with the invariant culture before comparing, so
            // "true", "True" or " TRUE " turn the file on, and any other text, including an empty
            // value, keeps false.
            if (MmConfigManager.GetAttribConfigValue(createReleaseRegisterXpath, attribName).Trim().ToUpper(CultureInfo.InvariantCulture) == "TRUE")
            {
                releaseRegisterFile = true;
            }
            return releaseRegisterFile;
        }

        ///<summary>
        /// Gets release status file location from configuration.
        /// </summary>
        /// <returns>File Location</returns>
        /// <remarks>
        /// 
        /// </remarks>
        /// 
        private string GetReleaseRegisterFileLocationConfig()
        {
            string releaseKeywordLocation = "UserVal";

            string releaseOrderLocation = "ReleaseOrder/ReleaseRegisterFile/FileLocation";

            // Resolves the FileLocation child of ReleaseRegisterFile; the location text is
            // returned as configured, with no check that the folder exists.
            string releaseOrderAttribLoc = MmConfigManager.GetXmlTokenPath(releaseOrderLocation);

            return MmConfigManager.GetAttribConfigValue(releaseOrderAttribLoc, releaseKeywordLocation);
        }

        #endregion

        #region IMaterialDataManager Members
        
        /// <summary>
        /// Gets hook type of the barmark from its non-zero legs
        /// </summary>
        /// <returns>hook type</returns>
        /// <remarks>Some shape of bar mark have non-zero value as 
        /// bar leg that may change based on hook type. It is the responsibilty of program logic to determine 
        /// hook type for the specified barmark </remarks>
        /// <param name="barmark">Barmark</param>
        public int GetShapeDiagramNonZeroLegHookType(string barmark)
        {
            // The hook type is reduced once for each zero leg: by 1 when leg A is zero and by 2
            // when leg G is zero. A=0, G=250 gives 2; A=300, G=0 gives 1; both zero gives 0; both
            // non-zero or null keeps 3.
            int hookType = 3; // Default : NONE
            // Any exception inside the try is swallowed, and the method returns whatever value
            // hookType had reached at that point.
            try
            {
                // For Canada, do not allow hook types. Can be added for CA when required
                if (Country != ECountry.Australia)
                {
                    // Every country other than Australia gets 3 without the bar mark being read.
                    return hookType;
                }

                if (string.IsNullOrWhiteSpace(barmark))
                {
                    return hookType;
                }

                // The bar mark is looked up by its key together with the job number in
                // Constants.StrJobNumber; a missing row returns 3.
                MaterialDataSet.BarmarkTableRow barmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barmark, Constants.StrJobNumber);

                if (barmarkRow == null)
                {
                    return hookType;
                }

                string hook1LegName = string.Empty;
                string hook2LegName = string.Empty;

                // Leg names are chosen per country; only Australia reaches this point, so leg A is
                // checked as the first hook leg and leg G as the second.
                if (Country == ECountry.Australia)
                {
                    hook1LegName = "A";
                    hook2LegName = "G";
                }
                
                if (string.IsNullOrWhiteSpace(hook1LegName) || string.IsNullOrWhiteSpace(hook2LegName))
                {
                    return hookType;
                }

                // A null or DBNull leg leaves hookType unchanged for that leg; only a stored value
                // of exactly 0 lowers it.
                object hook1LegValue = barmarkRow[hook1LegName];
                if (hook1LegValue != DBNull.Value && hook1LegValue != null)
                {
                    // This is an unboxing cast, so the column must hold a boxed double; any other
                    // stored type throws InvalidCastException, which the empty catch absorbs.
                    double parsedVal = (double)hook1LegValue;
                    if (parsedVal == 0d)
                    {
                        hookType--;
                    }
                }

                object hook2LegValue = barmarkRow[hook2LegName];
                if (hook2LegValue != DBNull.Value && hook2LegValue != null)
                {
                    double parsedVal = (double)hook2LegValue;
                    if (parsedVal == 0d)
                    {
                        hookType = hookType - 2;
                    }
                }
            }
            catch (Exception)
            {

            }

            return hookType;
        }
        
        /// <summary>
        /// Gets Asa text imperial from configuration.
        /// </summary>
        /// <returns>text string</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public string GetASA_TextImperialConfig()
        {
            // Passes a full node path that starts with "Configuration/" to GetAttributeValue; if
            // the lookup throws, the user sees a message box and null is returned.
            string TextImperialAttributeValue = GetAttributeValue("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_TextImperial", "UserVal");

            return TextImperialAttributeValue;
        }

        ///<summary>
        /// Gets Asa text metric from configuration.
        /// </summary>
        /// <returns>text string</returns>
        /// <remarks>
        /// 
        /// </remarks>
        public string GetASA_TextMetricConfig()
        {
            // Same lookup as the imperial text, reading the ASA_TextMetric node instead.
            string TextMetricAttributeValue = GetAttributeValue("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_TextMetric", "UserVal");

            return TextMetricAttributeValue;
        }

        /// <summary>
        /// Gets the Attribute value of a configuration
        /// </summary>
        /// <param name="nodeName">configuration node name</param>
        /// <param name="attributeName">configuration attribute name</param>
        /// <returns></returns>
        public string GetAttributeValue(string nodeName, string attributeName)
        {
            try
            {
                // Both the path resolution and the attribute read sit inside the try, so a failure
                // in either one ends up in the catch.
                string nodeLocation = MmConfigManager.GetXmlTokenPath(nodeName);

                string attributeValue = MmConfigManager.GetAttribConfigValue(nodeLocation, attributeName);

                return attributeValue;
            }
            catch (Exception excep)
            {
                // Errors are shown to the user in a message box instead of being rethrown, so
                // callers must treat a null result as a failed read.
                MessageBox.Show(excep.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets the Unissued state revision mark from configuration
        /// </summary>
        /// <returns>revision mark</returns>
        public string GetUnIssuedStateRevisionMark()
        {
            try
            {
                // Never returns null: a blank path, a null attribute value or any exception all
                // give an empty string.
                string _xpath = MmConfigManager.GetXmlTokenPath("IssueRevision/UnIssueStateRevisionMark");
                if (!string.IsNullOrWhiteSpace(_xpath))
                {
                    return MmConfigManager.GetAttribConfigValue(_xpath, "UserVal") ?? string.Empty;
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Retrieve path to the repx file from Client Working Directory
        /// </summary>
        /// <param name="fileName">Only name of the file</param>
        /// <returns></returns>
        public string GetRepxFilePath(string fileName)
        {
            // The extension check ignores case, so "Summary" becomes "Summary.repx" and
            // "Summary.REPX" is left unchanged. A null fileName throws NullReferenceException
            // here, before the working-directory check runs.
            if (!fileName.EndsWith(".repx", true, CultureInfo.InvariantCulture))
            {
                fileName += ".repx";
            }

            // Without a client working directory there is nowhere to look, so null is returned at
            // once.
            if (string.IsNullOrEmpty(ClientWorkingDirectory))
            {
                return null;
            }

            // The path is the working directory, then Templates\Reports\, then the file name, for
            // example Templates\Reports\Summary.repx under that directory.
            string repxFilePath = Path.Combine(ClientWorkingDirectory, "Templates\\Reports\\", fileName);
            // Check whether file exists at the above directory
            if (!File.Exists(repxFilePath))
            {
                // A missing file also gives null, so callers cannot tell a missing template apart
                // from a missing working directory.
                return null;
            }
            return repxFilePath;
        }

        /// <summary>
        /// Returns search string for sql based on different bar sizes config
        /// </summary>
        /// <param name="Type">Type of bar</param>
        /// <param name="BarSize">string value of selected bar size</param>
        /// <returns></returns>
        public string GetSearchStringForBarSizeMapping(string Type, string BarSize)
        {
            // Stays empty when either argument is blank or the configuration matches no case, so
            // callers should treat an empty result as meaning no filter.
            string searchString = string.Empty;
            if (!string.IsNullOrWhiteSpace(Type) && !string.IsNullOrWhiteSpace(BarSize))
            {
                // The compared column depends on RcUnitsManager.BarSizeConfiguration. Each case
                // builds "Grade = '...' AND <column> = '...'", with the grade passed through
                // DoubleQuotes, and the bar size passed through it in every case except metric.
                EBarSizeConfig BarConfig = RcUnitsManager.BarSizeConfiguration;
                switch (BarConfig)
                {
                    case EBarSizeConfig.BARSIZECONFIG_METRIC:
                        {
                            // Metric sizes keep only digits and dots before converting. A size
                            // such as "N12" becomes 12 and "N12.5" becomes 12.5, but a value with
                            // no digits makes Convert.ToDouble throw FormatException.
                            string BarSizeVal = Regex.Replace(BarSize, "[^0-9.]", "");
                            // The diameter is formatted with the invariant culture, so 12.5 is
                            // written as "12.5" whatever the user's locale, and 12.0 is written as
                            // "12".
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND Metric_Diameter = '{1}'", DoubleQuotes(Type), Convert.ToDouble(BarSizeVal, CultureInfo.InvariantCulture));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                        {
                            // The non-metric cases differ only in the column name, and they keep
                            // the bar size text as given, for example "N12", with no digit
                            // filtering.
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND RC_lab_SoftMetric = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                        {
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND USAMMT_SoftMetric = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                        {
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND USATYPE_USImperial = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                        {
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND USATYPEM_SoftMetric = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_CANADA:
                        {
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND CANADA = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                        {
                            searchString = string.Format(CultureInfo.InvariantCulture, "Grade = '{0}' AND CANADA3 = '{1}'", DoubleQuotes(Type), DoubleQuotes(BarSize));
                            break;
                        }
                    default:
                        {
                            // Any configuration not listed above leaves searchString empty.
                            break;
                        }
                }
            }
            return searchString;
        }

        /// <summary>
        /// Determines whether or not the current display unit type for bar size is the same as the configured bar size config
        /// </summary>
        public bool BarSizeDisplayUnitSameAsSizeConfig { get; private set; }

        /// <summary>
        /// Determines whether or not the current display unit type for bar size is the same as the configured bar size config
        /// </summary>
        /// <returns>bool</returns>
        private bool IsBarSizeDisplayUnitSameAsSizeConfig()
        {
            // The metric configuration counts as matching whatever the display unit is. Every
            // other listed configuration matches only its own display unit, and any unlisted
            // configuration returns false; for example, a CANADA configuration shown in CANADA3
            // units gives false.
            EBarSizeConfig cfgSizeConfig = RcUnitsManager.BarSizeConfiguration;
            EBarSizeUnitType dispSizeUnitType = MmUnitsManager.BarSizeDisplayUnitType;

            if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_METRIC)
            {
                return true;
            }
            else if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_USATYPE && dispSizeUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPE_USIMPERIAL)
            {
                return true;
            }
            else if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_RCLAB && dispSizeUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_RCLAB)
            {
                return true;
            }
            // USATYPEM and USATYPEG result in the same feedback so will never have the situation where one is set for config but another remains for display config
            else if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_USATYPEM && dispSizeUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_USATYPEM_SOFTMETRIC)
            {
                return true;
            }
            else if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_CANADA && dispSizeUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA)
            {
                return true;
            }
            else if (cfgSizeConfig == EBarSizeConfig.BARSIZECONFIG_CANADA3 && dispSizeUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_CANADA3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks for the permission for the given folder.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <returns>Returns the status of permission.</returns>
        public bool HasWriteAccessToFolder(string folderPath)
        {
            // A null or blank path returns false here without any access check.
            if (string.IsNullOrWhiteSpace(folderPath) && !Directory.Exists(folderPath))
            {
                return false;
            }

            try
            {
                // Reading the folder's access control list throws when the folder is missing or
                // its permissions cannot be read, and the catch turns that into false.
                var accessControlList = Directory.GetAccessControl(folderPath);

                // Get the value of current windows user
                var winUser = WindowsIdentity.GetCurrent();
                // Explicit and inherited rules are both included, with identities given as
                // security identifiers so they can be compared directly with the current user's
                // SID.
                var accessRules = accessControlList.GetAccessRules(true, true, typeof(SecurityIdentifier));

                // Write access is allowed when a rule of the current user grants writing data
                return accessRules.Cast<FileSystemAccessRule>().Any(rule => rule.IdentityReference == winUser.User && (rule.FileSystemRights & FileSystemRights.WriteData) == FileSystemRights.WriteData);
            }
            catch
            {
                // Any failure while reading the rules counts as no write access.
                return false;
            }
        }

        /// <summary>
        /// Checks the given name against the file name of the saved drawing file.
        /// </summary>
        /// <param name="drawingFileName">The drawing file name.</param>
        public bool CheckForDrawingFileName(string drawingFileName)
        {
            // GetDrawingFileName fills this local through its ref parameter, so the value starts
            // empty and stays empty if nothing is written to it.
            string drawingFileNameToCheck = string.Empty;
            GetDrawingFileName(ref drawingFileNameToCheck);
            // string.Equals is ordinal and case-sensitive, so "Plan.dwg" and "plan.dwg" do not
            // match, and a null argument throws NullReferenceException.
            return drawingFileName.Equals(drawingFileNameToCheck);
        }

        /// <summary>
        /// Returns the list of bar structures added to the system database table
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetAllBidStructures()
        {
            // Returns an empty list when the table is null; otherwise the codes come in table
            // order, with any duplicates kept.
            List<string> bidStructureList = new List<string>();
            if (MmDataSet.BidStructure != null)
            {
                bidStructureList = MmDataSet.BidStructure.Select(item => item.Code).ToList();
            }
            return bidStructureList;
        }

        /// <summary>
        /// Returns the list of bid items added to the system database table
        /// </summary>
        /// <returns>List of strings</returns>
        public List<string> GetAllBidItems()
        {
            // Same pattern as GetAllBidStructures: empty when the table is null, otherwise every
            // BidItem value in table order.
            List<string> bidItemList = new List<string>();
            if (MmDataSet.BidItem != null)
            {
                bidItemList = MmDataSet.BidItem.Select(bid => bid.BidItem).ToList();
            }
            return bidItemList;
        }

        /// <summary>Warns the user if bars are found in unsigned drawing sheet</summary>
        /// <returns>true if user proceeds regardless</returns>
        public bool WarnForBarsinUnassginedDrawingSheet()
        {
            // Bars with DrawingSheetId 1 are the ones this method treats as unassigned; the filter
            // has no job number condition, so every row in Barset is searched.
            DataRow[] rows = MmDataSet.Barset.Select("DrawingSheetId = 1");
            if (rows != null && rows.Length > 0)
            {
                string warningCaption = "Acme RC Warning";
                // Only the caption depends on Country, with Australia getting its own caption
                // text; the message text is the same everywhere.
                if (Country == ECountry.Australia)
                {
                    warningCaption = "RebarCAD Warning";
                }
                // Yes returns true, and No or closing the dialog returns false. When no such bars
                // exist, no dialog is shown and the method returns true.
                DialogResult response = MessageBox.Show("One or more bars are found in unassigned drawing sheet. Do you want to proceed regardless?", warningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (response == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ensure Indices are correct and valid before 
        /// UI tries to retrieve/ update values at those indices
        /// </summary>
        public void AuditUiIndex()
        {
            // Currently, only updating these tables if necessary.
            
            // Member Table
            ResetMemberUiIndex();

            // MaterialRelease
            ResetMaterialReleaseUiIndex();
            
            // BidItem Table
            ResetBidItemUiIndex();

            // BidStructure Table
            ResetBidStructureUiIndex();
        }

        /// <summary>
        /// Delete barset that could only exisit due to internal system failure.
        /// </summary>
        /// <returns></returns>
        public bool DeleteCorruptedBarSets()
        {
            try
            {
                // Find corrupted barsets in barset.IsStriked == false
                string filter = string.Format(CultureInfo.InvariantCulture,
                    "JobNumber='{0}' AND IsStriked = '{1}'",
                    Constants.StrJobNumber, false);
                // Selects the current job's barsets whose IsStriked column is false; string.Format
                // writes the boolean as "False" in the filter text.
                DataRow[] filteredBarsetRows = MmDataSet.Barset.Select(filter);
                // With no candidates the method returns false without changing any table.
                if (filteredBarsetRows == null || filteredBarsetRows.Length == 0)
                {
                    return false;
                }

                // Collects the barsets that have no ScheduleLineBarset row; only these are
                // deleted, so barsets with a schedule line row are left alone.
                var barsetsConstinsOnly0AndPositiveLineNumbers = new List<MaterialDataSet.BarsetRow>();

                foreach (MaterialDataSet.BarsetRow barsetRow in filteredBarsetRows)
                {
                    // The key lookup must match BarsetId, DrawingSheetId, job number and LineNo
                    // together. A barset with LineNo 0 whose schedule line row has LineNo 3
                    // therefore finds no row and is deleted, unless RepairCorruptedBarsets has
                    // already fixed its line number.
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetRow.BarsetId, barsetRow.DrawingSheetId, Constants.StrJobNumber, barsetRow.LineNo);
                    if (scheduleLineBarsetRow == null)
                    {
                        barsetsConstinsOnly0AndPositiveLineNumbers.Add(barsetRow);
                    }
                }
                if (barsetsConstinsOnly0AndPositiveLineNumbers.Count > 0)
                {
                    foreach (var barsetRow in barsetsConstinsOnly0AndPositiveLineNumbers)
                    {
                        // Dependent rows are matched by job number and BarsetId only, so rows for
                        // that id are removed across every drawing sheet.
                        var filter2 = string.Format(CultureInfo.InvariantCulture,
                            "JobNumber='{0}' AND BarsetId = '{1}'",
                            Constants.StrJobNumber, barsetRow.BarsetId);
                        DataRow[] filteredReleasedBarset = MmDataSet.ReleasedBarset.Select(filter2);
                        if (filteredReleasedBarset != null && filteredReleasedBarset.Length > 0)
                        {
                            foreach (var data in filteredReleasedBarset)
                            {
                                var releasedBarset = (MaterialDataSet.ReleasedBarsetRow)data;
                                // Each dependent row is marked as deleted, so the table updates
                                // below remove it from storage.
                                releasedBarset.Delete();
                            }

                        }
                        
                        // The revision rows are deleted as plain DataRow objects, without a typed
                        // cast.
                        DataRow[] filteredBarsetScheduleSheetRevision = MmDataSet.BarsetScheduleSheetRevision.Select(filter2);
                        if (filteredBarsetScheduleSheetRevision != null && filteredBarsetScheduleSheetRevision.Length > 0)
                        {
                            foreach (var data in filteredBarsetScheduleSheetRevision)
                            {
                                var barsetScheduleSheetRevision = data;
                                barsetScheduleSheetRevision.Delete();
                            }
                        }
                        
                        DataRow[] filteredTaperedBarset = MmDataSet.TaperedBarset.Select(filter2);
                        if (filteredTaperedBarset != null && filteredTaperedBarset.Length > 0)
                        {
                            foreach (var data in filteredTaperedBarset)
                            {
                                var taperedBarset = (MaterialDataSet.TaperedBarsetRow)data;
                                taperedBarset.Delete();
                            }
                        }
                        // The parent barset row is deleted only after its released, revision and
                        // tapered rows have been marked for deletion.
                        barsetRow.Delete();
                    }
                    
                    // The Barset update runs first, then the three dependent tables. If one update
                    // throws, the later ones do not run, and the error is rethrown as MmException
                    // with the original exception as inner exception.
                    MmDataSet.UpdateBarsetTable();

                    MmDataSet.UpdateReleasedBarsetTable();
                    
                    MmDataSet.UpdateBarsetScheduleSheetRevisionTable();
                    
                    MmDataSet.UpdateTaperedBarsetTable();
                    // True means at least one barset was deleted and the update calls above have
                    // run.
                    return true;
                }
                return false;
            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message, excep);
            }
        }
       
        /// <summary>
        /// Find out repairable corrupted barsets and repair them. (by lining up with schedule line)
        /// </summary>
        /// <param name="repairedBarsetIdArray"></param>
        /// <returns></returns>
        public bool RepairCorruptedBarsets(out MmBarSetIdArray repairedBarsetIdArray)
        {
            try
            {
                // Assigned first, so the out parameter is null on every false return.
                repairedBarsetIdArray = null;

                // Find corrupted barsets in barset.LineNo == 0 
                string filter = string.Format(CultureInfo.InvariantCulture,
                    "JobNumber='{0}' AND LineNo = '0'",
                    Constants.StrJobNumber);
                // Selects every barset of the job with line number zero, whatever its IsStriked
                // value.
                DataRow[] filteredBarsetRows = MmDataSet.Barset.Select(filter);
                if (filteredBarsetRows == null || filteredBarsetRows.Length == 0)
                {
                    return false;
                }
                var repairedBarsetIds = new List<string>();
                foreach (MaterialDataSet.BarsetRow barsetRow in filteredBarsetRows)
                {
                    string filter2 = string.Format(CultureInfo.InvariantCulture,
                        "JobNumber='{0}' AND BarsetId = '{1}'",
                        Constants.StrJobNumber, barsetRow.BarsetId);
                    // Gets all schedule line rows for this barset id within the job, across every
                    // drawing sheet.
                    DataRow[] scheduleLineContainingFilteredBarset = MmDataSet.ScheduleLineBarset.Select(filter2);
                    // Find correct LineNo
                    if (scheduleLineContainingFilteredBarset != null && scheduleLineContainingFilteredBarset.Length > 0)
                    {
                        foreach (MaterialDataSet.ScheduleLineBarsetRow lineBarset in scheduleLineContainingFilteredBarset)
                        {
                            if (barsetRow.LineNo != lineBarset.LineNo)
                            {
                                repairedBarsetIds.Add(barsetRow.BarsetId);
                                barsetRow.LineNo = lineBarset.LineNo;
                                // AcceptChanges marks the row Unchanged, so the new LineNo is not
                                // kept as a pending modification in the table.
                                barsetRow.AcceptChanges();
                                break;
                            }
                        }
                    }
                }
                if (repairedBarsetIds.Count > 0)
                {
                    repairedBarsetIdArray = new MmBarSetIdArray();
                    repairedBarsetIdArray.CopyFrom(repairedBarsetIds.ToArray());
                    // AcceptChanges on the table commits every pending change in Barset, not only
                    // the repaired rows.
                    MmDataSet.Barset.AcceptChanges();
                    return true;
                }

                // No barset could be repaired, so the out parameter stays null.
                return false;
            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message, excep);
            }
        }

        /// <summary>Retrieves coupler object for the given barmark </summary>
        /// <param name="barMark">barmark</param>
        /// <param name="couplerPartIDType">first or second coupler</param>
        /// <param name="couplerPartId">Id of the coupler part</param>
        /// <param name="coupler">coupler object</param>
        /// <returns>true if retrieved else false</returns>
        /// <remarks>This is an heriarchy of tables: BarmarkTable -> Barmark Coupler -> Coupler</remarks>
        public bool GetCouplerData(string barMark, CouplerPartIDType couplerPartIDType, int couplerPartId, ref MmCoupler coupler)
        {
            try
            {
                // A part id of 0 or below means the slot has no coupler, so nothing is read and
                // false is returned.
                if (couplerPartId <= 0)
                {
                    return false;
                }

                // The bar mark match is ordinal and case-sensitive, and the job number comes from
                // the CADSINTL.JobNumber resource rather than Constants.StrJobNumber.
                var barmarkRows = from row in MmDataSet.BarmarkTable
                                  where row.Barmark.Equals(barMark) && row.JobNumber.Equals(CADSINTL.JobNumber)
                                  select row;

                // An unknown bar mark returns false and leaves the caller's coupler object
                // untouched.
                if (barmarkRows == null || barmarkRows.Count() == 0)
                {
                    return false;
                }
                // From here on the ref argument is replaced by a new MmCoupler, and true is
                // returned even if no bar mark coupler row matches, in which case the caller gets
                // an empty coupler.
                coupler = new MmCoupler();
                foreach (var barmarkRow in barmarkRows)
                {
                    MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow = null;
                    if (couplerPartIDType == CouplerPartIDType.Part1)
                    {
                        // The search uses only the bar mark, the job number and the part id in the
                        // requested slot; the loop's barmarkRow is not used in it.
                        barmarkCouplerRow = MmDataSet.BarmarkCoupler.Where(row => row.BarmarkId.Equals(barMark) &&
                                                                                    row.JobNumber.Equals(CADSINTL.JobNumber) &&
                                                                                    row.CouplerPart1Id == couplerPartId).FirstOrDefault();
                        if (barmarkCouplerRow == null)
                        {
                            // With no matching bar mark coupler row the loop moves on, and once
                            // the rows run out the empty coupler is returned.
                            continue;
                        }
                        if (!barmarkCouplerRow.IsLabelData1Null())
                        {
                            coupler.LabelData = barmarkCouplerRow.LabelData1;
                        }
                    }
                    else if (couplerPartIDType == CouplerPartIDType.Part2)
                    {
                        barmarkCouplerRow = MmDataSet.BarmarkCoupler.Where(row => row.BarmarkId.Equals(barMark) &&
                                                                                    row.JobNumber.Equals(CADSINTL.JobNumber) &&
                                                                                    row.CouplerPart2Id == couplerPartId).FirstOrDefault();
                        if (barmarkCouplerRow == null)
                        {
                            continue;
                        }
                        if (!barmarkCouplerRow.IsLabelData2Null())
                        {
                            coupler.LabelData = barmarkCouplerRow.LabelData2;
                        }
                    }
                    // end treatment 1 means threaded
                    if (((couplerPartIDType == CouplerPartIDType.Part1) && (barmarkCouplerRow.EndTreatment1 == "1")) ||
                         (couplerPartIDType == CouplerPartIDType.Part2) && (barmarkCouplerRow.EndTreatment2 == "1"))
                    {
                        // Only a threaded end, EndTreatment "1", reaches this lookup, which takes
                        // the catalogue data from the Coupler row whose PartNoId equals
                        // couplerPartId.
                        var singleCouplerRow = MmDataSet.Coupler.Where(row => row.JobNumber.Equals(CADSINTL.JobNumber) && row.PartNoId == couplerPartId).FirstOrDefault();//couplerPartId is equivalent to couplerRow.PartNoId
                        if (singleCouplerRow != null)
                        {
                            // Each nullable column becomes an empty string when it is null, so
                            // every text property is set once a coupler row is found.
                            if (!singleCouplerRow.IsDescriptionNull())
                            {
                                coupler.Description = singleCouplerRow.Description;
                            }
                            else
                            {
                                coupler.Description = string.Empty;
                            }
                            if (!singleCouplerRow.IsCouplerTypeNull())
                            {
                                coupler.CouplerType = singleCouplerRow.CouplerType;
                            }
                            else
                            {
                                coupler.CouplerType = string.Empty;
                            }
                            if (!singleCouplerRow.IsCatalogNoNull())
                            {
                                coupler.CatalogNo = singleCouplerRow.CatalogNo;
                            }
                            else
                            {
                                coupler.CatalogNo = string.Empty;
                            }
                            if (!singleCouplerRow.IsManufacturerNull())
                            {
                                coupler.Manufacturer = singleCouplerRow.Manufacturer;
                            }
                            else
                            {
                                coupler.Manufacturer = string.Empty;
                            }
                            if (!singleCouplerRow.IsCouplerSizeNull())
                            {
                                coupler.CouplerSize = singleCouplerRow.CouplerSize;
                            }
                            else
                            {
                                coupler.CouplerSize = string.Empty;
                            }
                            if (!singleCouplerRow.IsSymbolTypeNull())
                            {
                                coupler.SymbolType = singleCouplerRow.SymbolType;
                            }
                            else
                            {
                                coupler.SymbolType = string.Empty;
                            }
                            if (!singleCouplerRow.IsNominalDiameterNull())
                            {
                                coupler.NominalDiameter = singleCouplerRow.NominalDiameter;
                            }
                            else
                            {
                                coupler.NominalDiameter = string.Empty;
                            }
                            if (!singleCouplerRow.IsDiameter1Null())
                            {
                                coupler.Diameter1 = singleCouplerRow.Diameter1;
                            }
                            else
                            {
                                coupler.Diameter1 = string.Empty;
                            }
                            if (!singleCouplerRow.IsDiameter2Null())
                            {
                                coupler.Diameter2 = singleCouplerRow.Diameter2;
                            }
                            else
                            {
                                coupler.Diameter2 = string.Empty;
                            }
                            if (!singleCouplerRow.IsGradeNull())
                            {
                                coupler.Grade = singleCouplerRow.Grade;
                            }
                            else
                            {
                                coupler.Grade = string.Empty;
                            }
                            if (!singleCouplerRow.IsEndPrepCodeNull())
                            {
                                coupler.EndPrepCode = singleCouplerRow.EndPrepCode;
                            }
                            else
                            {
                                coupler.EndPrepCode = string.Empty;
                            }
                            if (!singleCouplerRow.IsProductCodeNull())
                            {
                                coupler.ProductCode = singleCouplerRow.ProductCode;
                            }
                            else
                            {
                                coupler.ProductCode = string.Empty;
                            }
                            if (!singleCouplerRow.IsProductDescriptionNull())
                            {
                                coupler.ProductDescription = singleCouplerRow.ProductDescription;
                            }
                            else
                            {
                                coupler.ProductDescription = string.Empty;
                            }
                            // The loop stops after the first coupler has been filled.
                            break;
                        }
                    }
                    else
                    {
                        // A non-threaded end stops the loop with only LabelData copied from the
                        // bar mark coupler row.
                        break;
                    }
                }

                return true;
            }
            catch (Exception excep)
            {
                // Any error is rethrown as MmException carrying only the message.
                throw new MmException(excep.Message);
            }
        }

        /// <summary>
        /// Fixes the slot to Part1 and delegates to AddCoupler; any exception comes back as a new
        /// MmException carrying only the message.
        /// </summary>
        public void AddCoupler1(string barMark, MmBarmarkCoupler bmCoupler)
        {
            try
            {
                AddCoupler(barMark, CouplerPartIDType.Part1, bmCoupler);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }
        
        /// <summary>
        /// Part2 version of AddCoupler1, with the same exception wrapping.
        /// </summary>
        public void AddCoupler2(string barMark, MmBarmarkCoupler bmCoupler)
        {
            try
            {
                AddCoupler(barMark, CouplerPartIDType.Part2, bmCoupler);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }

        /// <summary>
        /// Runs CompareCoupler for the Part1 slot; the result comes back through isCouplerEqual.
        /// </summary>
        public void CompareCoupler1(string barMark, MmBarmarkCoupler coupler, ref bool isCouplerEqual)
        {
            try
            {
                CompareCoupler(barMark, CouplerPartIDType.Part1, coupler, ref isCouplerEqual);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }
        
        /// <summary>
        /// Part2 version of CompareCoupler1.
        /// </summary>
        public void CompareCoupler2(string barMark, MmBarmarkCoupler coupler, ref bool isCouplerEqual)
        {
            try
            {
                CompareCoupler(barMark, CouplerPartIDType.Part2, coupler, ref isCouplerEqual);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }

        /// <summary>
        /// Runs GetCoupler for the Part1 slot and passes bmCoupler by reference, so the caller's
        /// variable can be replaced.
        /// </summary>
        public void GetCoupler1(string barMark, ref MmBarmarkCoupler bmCoupler)
        {
            try
            {
                GetCoupler(barMark, CouplerPartIDType.Part1, ref bmCoupler);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }
        
        /// <summary>
        /// Part2 version of GetCoupler1.
        /// </summary>
        public void GetCoupler2(string barMark, ref MmBarmarkCoupler bmCoupler)
        {
            try
            {
                GetCoupler(barMark, CouplerPartIDType.Part2, ref bmCoupler);

            }
            catch (Exception excep)
            {
                throw new MmException(excep.Message);
            }

        }
      
        /// <summary>
        /// Adds bar mark coupler
        /// </summary>
        /// <param name="barMark">bar mark</param>
        /// <param name="couplerPartId">id of first or second coupler</param>
        /// <param name="bmCoupler">bar mark coupler</param>
        /// <remarks></remarks>
        public void AddCoupler(string barMark, CouplerPartIDType couplerPartId, MmBarmarkCoupler bmCoupler)
        {
            try
            {
                // An existing coupler must match the job and eight catalogue fields, ignoring
                // case: catalogue number, manufacturer, type, grade, end prep code, product code,
                // product description and description. Size, diameters, symbol type and label data
                // are not compared, so a request that differs only in CouplerSize reuses the
                // stored row.
                MaterialDataSet.CouplerRow couplerRow = MmDataSet.Coupler.Where(row => row.JobNumber.Equals(CADSINTL.JobNumber, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.CatalogNo.Equals(bmCoupler.Coupler.CatalogNo, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.Manufacturer.Equals(bmCoupler.Coupler.Manufacturer, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.CouplerType.Equals(bmCoupler.Coupler.CouplerType, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.Grade.Equals(bmCoupler.Coupler.Grade, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.EndPrepCode.Equals(bmCoupler.Coupler.EndPrepCode, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.ProductCode.Equals(bmCoupler.Coupler.ProductCode, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.ProductDescription.Equals(bmCoupler.Coupler.ProductDescription, StringComparison.OrdinalIgnoreCase) &&
                                                                                       row.Description.Equals(bmCoupler.Coupler.Description, StringComparison.OrdinalIgnoreCase)//must not be null because a description always must come up.
                                                                                       ).FirstOrDefault();

                long coupId = 0;
                // The next id is fetched before it is known whether a new row is needed; when an
                // existing coupler matches, this value is replaced by that row's PartNoId.
                coupId = GetNextId("CouplerId");
                
                if (couplerRow == null)
                {
                    // The new row stores coupId as its PartNoId through Convert.ToInt16, which
                    // throws OverflowException above 32767; that error comes back as MmException.
                    MmDataSet.Coupler.AddCouplerRow(bmCoupler.Coupler.CatalogNo,
                                                    bmCoupler.Coupler.CouplerSize, bmCoupler.Coupler.CouplerType,
                                                    bmCoupler.Coupler.Description,
                                                    bmCoupler.Coupler.Diameter1,
                                                    bmCoupler.Coupler.Diameter2, CADSINTL.JobNumber,
                                                    bmCoupler.Coupler.LabelData,
                                                    bmCoupler.Coupler.Manufacturer,
                                                    bmCoupler.Coupler.Diameter1,
                                                    bmCoupler.Coupler.PartNo, Convert.ToInt16(coupId),
                                                    bmCoupler.Coupler.SymbolType,
                                                    string.Empty,
                                                    bmCoupler.Coupler.Grade,
                                                    bmCoupler.Coupler.EndPrepCode,
                                                    bmCoupler.Coupler.ProductCode,
                                                    bmCoupler.Coupler.ProductDescription);


                    // Called only after a new coupler row has been added, not when an existing row
                    // is reused.
                    SetNextId("CouplerId");
                }
                else
                {
                    bool isCouplerEqual = false;
                    // The job number is copied from the nested coupler before comparing.
                    bmCoupler.JobNumber = bmCoupler.Coupler.JobNumber;
                    // When CompareCoupler reports a difference for this part, the matched
                    // catalogue row is rewritten from bmCoupler by UpdateCouplerRow.
                    CompareCoupler(barMark, couplerPartId, bmCoupler,
                                   ref isCouplerEqual);
                    // Update a coupler if different
                    if (!isCouplerEqual)
                    {
                        UpdateCouplerRow(bmCoupler, couplerRow);
                    }
                    // For an existing coupler, coupId switches to that row's PartNoId, so the
                    // bar mark coupler row below refers to the existing coupler.
                    coupId = couplerRow.PartNoId;
                }

                // A blank bar mark, or one not found in BarmarkTable for this job, leaves
                // BarmarkCoupler unchanged, while the coupler row changes above are still saved
                // below.
                if (!string.IsNullOrEmpty(barMark))
                {
                    MaterialDataSet.BarmarkTableRow barmarkRow =
                        MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, CADSINTL.JobNumber);
                    if (barmarkRow != null)
                    {
                        // Add the BarmarkCouplerRow
                        MaterialDataSet.BarmarkCouplerRow barmarkCouplerRow =
                            MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, CADSINTL.JobNumber);
                        // In an existing row only the requested part's id, end treatment, length
                        // adjustment, to-size, symbol type and label data change, and the other
                        // slot is kept. Both dimension names are overwritten whichever part is
                        // given.
                        if (barmarkCouplerRow != null)
                        {
                            if (couplerPartId == CouplerPartIDType.Part1)
                            {
                                barmarkCouplerRow.CouplerPart1Id = Convert.ToInt16(coupId);
                                barmarkCouplerRow.EndTreatment1 = bmCoupler.EndTreatment;
                                barmarkCouplerRow.LengthAdjustment1 = bmCoupler.LengthAdjustment;
                                barmarkCouplerRow.ToSize1 = bmCoupler.ToSize;
                                barmarkCouplerRow.SymbolType1 = bmCoupler.SymbolType;
                                barmarkCouplerRow.LabelData1 = bmCoupler.LabelData;
                            }
                            else if (couplerPartId == CouplerPartIDType.Part2)
                            {
                                barmarkCouplerRow.CouplerPart2Id = Convert.ToInt16(coupId);
                                barmarkCouplerRow.EndTreatment2 = bmCoupler.EndTreatment;
                                barmarkCouplerRow.LengthAdjustment2 = bmCoupler.LengthAdjustment;
                                barmarkCouplerRow.ToSize2 = bmCoupler.ToSize;
                                barmarkCouplerRow.SymbolType2 = bmCoupler.SymbolType;
                                barmarkCouplerRow.LabelData2 = bmCoupler.LabelData;
                            }
                            barmarkCouplerRow.CouplerEnd1DimName = bmCoupler.CouplerEnd1DimName;
                            barmarkCouplerRow.CouplerEnd2DimName = bmCoupler.CouplerEnd2DimName;
                        }
                        else
                        {
                            // A new bar mark coupler row fills the slot of the requested part with
                            // coupId and its columns, and leaves the other part's slot at 0 and empty.
                            bool isPart2 = couplerPartId == CouplerPartIDType.Part2;
                            // For example, Part2 with coupId 5 gives Part1 id 0 and Part2 id 5,
                            // with Part2 taking the end treatment, label data, length adjustment,
                            // symbol type and to-size, and Part1's text columns empty and numeric
                            // columns 0.
                            MmDataSet.BarmarkCoupler.AddBarmarkCouplerRow(barMark,
                                                                         isPart2 ? 0 : Convert.ToInt16(coupId),
                                                                         isPart2 ? Convert.ToInt16(coupId) : 0,
                                                                         isPart2 ? string.Empty : bmCoupler.EndTreatment,
                                                                         isPart2 ? bmCoupler.EndTreatment : string.Empty,
                                                                         CADSINTL.JobNumber,
                                                                         isPart2 ? string.Empty : bmCoupler.LabelData,
                                                                         isPart2 ? bmCoupler.LabelData : string.Empty,
                                                                         isPart2 ? 0 : bmCoupler.LengthAdjustment,
                                                                         isPart2 ? bmCoupler.LengthAdjustment : 0,
                                                                         isPart2 ? 0 : bmCoupler.SymbolType,
                                                                         isPart2 ? bmCoupler.SymbolType : 0, // SymbolType2
                                                                         isPart2 ? string.Empty : bmCoupler.ToSize,
                                                                         isPart2 ? bmCoupler.ToSize : string.Empty,
                                                                         bmCoupler.CouplerEnd1DimName,
                                                                         bmCoupler.CouplerEnd2DimName);
                        }
                    }
                }
                // When IsUpdateInAction is true nothing is written here, and the changes stay in
                // the in-memory tables. Otherwise the tables are saved in the order NextId,
                // Coupler, BarmarkCoupler, BarmarkTable.
                if (!IsUpdateInAction)
                {
                    // Update tables in database
                    MmDataSet.UpdateNextIdTable();
                    MmDataSet.UpdateCouplerTable();
                    MmDataSet.UpdateBarmarkCouplerTable();
                    MmDataSet.UpdateBarmarkTable();
                }
            }
            catch (Exception excep)
            {
                // Any failure, including a failed save, is rethrown as MmException carrying only
                // the message.
                throw new MmException(excep.Message);
            }
        }
        #endregion

    }
}
