/*
 * Keeps the connection settings the host passes in, and uses DatabaseName (or, failing that, the
 * drawing's name with an .xml extension) as the one data file that ReadData loads and SaveDatabase
 * writes with its schema inline. ModifyVersionAndPackDataToXml writes that file and then, when a
 * "_config.xml" sits beside it, saves the configuration through MmConfigManager in an older
 * layout. Other members read configuration tokens such as bid structure flags, the release status
 * file location and revision layer names, and apply the files they name to tables of MmDataSet.
 * Table update methods are called only when IsUpdateInAction is false. Further helpers build
 * schedule text, compare weights and export bar sets to CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// IMaterialDataManager members that no other piece implements: the data file session, the
    /// configuration saves in older versions, bid structure import, revision layers and more.
    /// </summary>
    public partial class MaterialDataManager
    {
        #region connection settings (kept for the host; the data lives in the drawing's XML file)

        /// <summary>
        /// The setters are private, so these values change only through the Set methods below.
        /// </summary>
        public string ServerName { get; private set; }

        public string DatabaseName { get; private set; }

        public string DatabaseUserName { get; private set; }

        public string DatabasePassword { get; private set; }

        public bool IsAccessDatabase { get; private set; }

        public bool UseNTSecurity { get; private set; }

        /// <summary>
        /// Stores all six settings through the single setters. Nothing is checked or opened here;
        /// of these values, only DatabaseName affects which file ReadData and SaveDatabase use,
        /// through DataFileName.
        /// </summary>
        public void SetDatabaseConnectionInfo(string serverName, string databaseName, string userName, string userPassword, bool isAccessDb, bool useNTSecurity)
        {
            SetServerName(serverName);
            SetDatabaseName(databaseName);
            SetUserName(userName);
            SetPassword(userPassword);
            SetIsAccessDatabase(isAccessDb);
            SetUseNTSecurity(useNTSecurity);
        }

        public void SetServerName(string serverName)
        {
            ServerName = serverName;
        }

        public void SetDatabaseName(string databaseName)
        {
            DatabaseName = databaseName;
        }

        public void SetUserName(string userName)
        {
            DatabaseUserName = userName;
        }

        public void SetPassword(string userPassword)
        {
            DatabasePassword = userPassword;
        }

        public void SetIsAccessDatabase(bool isAccessDb)
        {
            IsAccessDatabase = isAccessDb;
        }

        public void SetUseNTSecurity(bool useNTSecurity)
        {
            UseNTSecurity = useNTSecurity;
        }

        #endregion

        #region data file session

        /// <summary>The data file of the drawing: DatabaseName when set, else the drawing's .xml.</summary>
        private string DataFileName
        {
            get
            {
                // DatabaseName wins when set. For example, with DatabaseName empty and
                // DrawingFileName "Jobs\A.dwg", the data file is "Jobs\A.xml".
                if (!string.IsNullOrEmpty(DatabaseName))
                {
                    return DatabaseName;
                }

                // Returns null, not an empty string, when there is no drawing; every caller tests
                // with IsNullOrEmpty, so both cases act the same.
                return string.IsNullOrEmpty(DrawingFileName) ? null : Path.ChangeExtension(DrawingFileName, ".xml");
            }
        }

        /// <summary>Reads the drawing's data file into the data set.</summary>
        public void ReadData()
        {
            string fileName = DataFileName;
            // With no file name there is nothing to load, so this throws MmException before
            // ExtractDataFromXml is reached.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new MmException("No data file is set (DatabaseName or DrawingFileName).");
            }

            ExtractDataFromXml(fileName);
        }

        /// <summary>Writes the data set back to the drawing's data file.</summary>
        public void SaveDatabase()
        {
            string fileName = DataFileName;
            if (string.IsNullOrEmpty(fileName))
            {
                throw new MmException("No data file is set (DatabaseName or DrawingFileName).");
            }

            // The name is resolved the same way as in ReadData, so a session reads and writes the
            // same file as long as DatabaseName and DrawingFileName aren't changed in between.
            PackDataToXml(fileName);
        }

        /// <summary>True when the data file can't be written (read-only).</summary>
        public bool IsDatabaseLocked()
        {
            string fileName = DataFileName;
            // False when no name is set or the file doesn't exist yet, so a new data file counts
            // as writable. Only the read-only attribute is tested, not locks held by other
            // processes.
            return !string.IsNullOrEmpty(fileName) && File.Exists(fileName) && (File.GetAttributes(fileName) & FileAttributes.ReadOnly) != 0;
        }

        /// <summary>Writes the data set with its schema inline, as ExtractDataFromXml reads it.</summary>
        public void PackDataToXml(string xmlFilename)
        {
            try
            {
                // UpdateModifiedData and UpdateAddedData run before WriteXml, so the file is
                // written after those steps have run. XmlWriteMode.WriteSchema puts the schema in
                // the same file.
                MmDataSet.UpdateModifiedData();
                MmDataSet.UpdateAddedData();
                MmDataSet.WriteXml(xmlFilename, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                // Any failure, including IO errors from WriteXml, reaches the caller as
                // MmException, with the original kept as the inner exception.
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the data file for an older product version: the configuration XML next to it is
        /// saved in that version's layout, and the data set is written with its schema.
        /// </summary>
        public void ModifyVersionAndPackDataToXml(string xmlFilename, MaterialDatasetSchemaVersion versionNumber)
        {
            // The data file is written first. A later failure converting the configuration doesn't
            // undo it.
            PackDataToXml(xmlFilename);
            // ChangeExtension with null drops the extension, so "Jobs\A.xml" gives
            // "Jobs\A_config.xml".
            string configFile = Path.ChangeExtension(xmlFilename, null) + "_config.xml";
            if (!File.Exists(configFile))
            {
                return;
            }

            // Only these three versions convert; any other value leaves the config file as saved.
            // The bool results of the save methods are not looked at here.
            switch (versionNumber)
            {
                case MaterialDatasetSchemaVersion.V9_07:
                    SaveV9_09ConfigXMLFileAsV9_07(configFile);
                    break;
                case MaterialDatasetSchemaVersion.V9_08:
                    SaveConfigFileInV908Version(configFile);
                    break;
                case MaterialDatasetSchemaVersion.V9_12:
                    SaveConfigFileInV912Version(configFile);
                    break;
            }
        }

        #endregion

        #region configuration saved in older versions

        /// <summary>
        /// Returns false instead of throwing when MmConfigManager fails, so callers learn of a
        /// failure only by checking the result.
        /// </summary>
        public bool SaveV9_09ConfigXMLFileAsV9_07(string targetConfigXMLFileName)
        {
            try
            {
                MmConfigManager.SaveV9_09ConfigXMLFileAsV9_07(targetConfigXMLFileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Saves the loaded configuration as a 9.08 file (as 9.07, which 9.08 reads).</summary>
        public bool SaveConfigFileInV908Version(string targetConfigXMLFileName)
        {
            return SaveV9_09ConfigXMLFileAsV9_07(targetConfigXMLFileName);
        }

        /// <summary>Saves the loaded configuration, then rewrites its production output sections in the 9.12 layout.</summary>
        public bool SaveConfigFileInV912Version(string targetConfigXMLFileName)
        {
            try
            {
                // The whole configuration is saved first, and the 9.12 step then rewrites that
                // saved file. An exception in the second step gives false, but the file may
                // already have been saved in the current layout.
                MmConfigManager.SaveXmlFile(targetConfigXMLFileName);
                MmConfigManager.SaveProductionOutputConfigToVersion9_12(targetConfigXMLFileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the title blocks without a name from a title block configuration file; returns
        /// the file name, or an empty string when the file doesn't exist.
        /// </summary>
        public string RemoveAnonymousTbFromTitleBlockConfigXMLFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return string.Empty;
            }

            var document = new XmlDocument();
            document.Load(fileName);
            bool changed = false;
            // "//TitleBlock" matches at any depth. ToList copies the matches before anything is
            // removed, so the loop never walks a node list that changes under it.
            foreach (XmlElement titleBlock in document.SelectNodes("//TitleBlock").OfType<XmlElement>().ToList())
            {
                string name = titleBlock.GetAttribute("Name");
                // GetAttribute gives an empty string when the attribute is missing, so a missing,
                // empty or whitespace-only Name all count as anonymous.
                if (string.IsNullOrWhiteSpace(name))
                {
                    titleBlock.ParentNode.RemoveChild(titleBlock);
                    changed = true;
                }
            }

            // The file is rewritten only when a title block was removed, so an unchanged file is
            // left untouched.
            if (changed)
            {
                document.Save(fileName);
            }

            return fileName;
        }

        #endregion

        #region revisions

        /// <summary>The drawing sheet revision at a row index of DrawingSheetRevision.</summary>
        public void GetDrawingSheetRevision(int dwgSheetRevRowIndex, out MmDrawingSheetRevision revision)
        {
            // revision stays null for an index out of range, so callers must test it. The index is
            // a position in the DrawingSheetRevision table, not a revision level.
            revision = null;
            if (dwgSheetRevRowIndex < 0 || dwgSheetRevRowIndex >= MmDataSet.DrawingSheetRevision.Count)
            {
                return;
            }

            MaterialDataSet.DrawingSheetRevisionRow row = MmDataSet.DrawingSheetRevision[dwgSheetRevRowIndex];
            revision = new MmDrawingSheetRevision();
            revision.JobNumber = row.JobNumber;
            revision.DrawingSheetId = row.DrawingSheetId;
            string sheetNo = string.Empty;
            // sheetNo starts empty and is passed by reference for GetDrawingSheetNo to fill from
            // the sheet id.
            GetDrawingSheetNo(row.DrawingSheetId, ref sheetNo);
            revision.DrawingSheetNo = sheetNo;
            // Nullable columns become an empty string, 0.0 or 0, so consumers never see DBNull.
            // IssuedDate is formatted with the current culture's short date pattern.
            revision.IssueType = row.IsIssueTypeNull() ? string.Empty : row.IssueType;
            revision.RevisionLevel = row.RevisionLevel;
            revision.Description = row.IsDescriptionNull() ? string.Empty : row.Description;
            revision.IssuedBy = row.IsIssuedByNull() ? string.Empty : row.IssuedBy;
            revision.IssuedDate = row.IsIssuedDateNull() ? string.Empty : row.IssuedDate.ToShortDateString();
            revision.RevisionMark = row.IsRevisionMarkNull() ? string.Empty : row.RevisionMark;
            revision.TotalWeight = row.IsTotalWeightNull() ? 0.0 : row.TotalWeight;
            revision.RevisionStage = row.IsRevisionStageNull() ? (short)0 : row.RevisionStage;
        }

        /// <summary>Sets each drawing sheet's revision level to its highest revision; true when any changed.</summary>
        public bool RecoverRevisionLevelForAllDrawingSheets()
        {
            bool changed = false;
            foreach (MaterialDataSet.DrawingSheetRow sheet in MmDataSet.DrawingSheet)
            {
                // Deleted revisions are skipped. For example, a sheet with revisions at levels 0,
                // 1 and 3 gets level 3, and a sheet with no live revisions gets 0.
                var levels = MmDataSet.DrawingSheetRevision.Where(r => r.RowState != DataRowState.Deleted && r.DrawingSheetId == sheet.DrawingSheetId).Select(r => (int)r.RevisionLevel).ToList();
                int level = levels.Count == 0 ? 0 : levels.Max();
                if (sheet.RevisionLevel != level)
                {
                    // The levels came from a short column, so the maximum always fits back into
                    // short.
                    sheet.RevisionLevel = (short)level;
                    changed = true;
                }
            }

            // During a batch update (IsUpdateInAction), the table update is left out; the changed
            // rows stay in the data set.
            if (changed && !IsUpdateInAction)
            {
                MmDataSet.UpdateDrawingSheetTable();
            }

            return changed;
        }

        /// <summary>True when the revision has been issued (it carries an issue date).</summary>
        public bool IsScheduleSheetIssued(MmScheduleSheetRevision revision)
        {
            // Both JobNumber and IssuedDate must be non-empty; a null revision gives false.
            return revision != null && !string.IsNullOrEmpty(revision.JobNumber) && !string.IsNullOrEmpty(revision.IssuedDate);
        }

        private string GetRevisionLayerConfig(string token, string issueType)
        {
            // Reads the UserVal of IssueRevision/<token> and fills in the "<IssueType>"
            // placeholder. For example, "REV-<IssueType>" with issue type "IFC" gives "REV-IFC".
            // An empty issue type leaves the placeholder in the name.
            string path = MmConfigManager.GetXmlTokenPath("IssueRevision/" + token);
            string layer = MmConfigManager.GetAttribConfigValue(path, "UserVal");
            if (!string.IsNullOrEmpty(issueType) && !string.IsNullOrEmpty(layer))
            {
                layer = layer.Replace("<IssueType>", issueType);
            }

            // A missing configuration value comes back as an empty string, not null.
            return layer ?? string.Empty;
        }

        private string GetIssueTypeOfDrawingRevision(int revisionIndex, int drawingSheetId)
        {
            // revisionIndex counts among the sheet's live revisions sorted by level; it is not the
            // level itself. With levels 0, 2 and 5, index 1 picks the level 2 row. An index out of
            // range gives null and then an empty issue type.
            var row = MmDataSet.DrawingSheetRevision.Where(r => r.RowState != DataRowState.Deleted && r.DrawingSheetId == drawingSheetId)
                .OrderBy(r => r.RevisionLevel).ElementAtOrDefault(revisionIndex);
            return row == null || row.IsIssueTypeNull() ? string.Empty : row.IssueType;
        }

        /// <summary>The layer for revision clouds of a sheet's revision (IssueRevision/RevisionCloudLayer).</summary>
        public string GetRevisionCloudLayer(int iDrawingRevisionIndex, int iDrawingSheetId)
        {
            return GetRevisionCloudLayerFromIssueType(GetIssueTypeOfDrawingRevision(iDrawingRevisionIndex, iDrawingSheetId));
        }

        /// <summary>The layer for revision callouts of a sheet's revision (IssueRevision/RevisionCalloutLayer).</summary>
        public string GetRevisionCalloutLayer(int iDrawingRevisionIndex, int iDrawingSheetId)
        {
            return GetRevisionCalloutLayerFromIssueType(GetIssueTypeOfDrawingRevision(iDrawingRevisionIndex, iDrawingSheetId));
        }

        public string GetRevisionCloudLayerFromIssueType(string IssueType)
        {
            return GetRevisionLayerConfig("RevisionCloudLayer", IssueType);
        }

        public string GetRevisionCalloutLayerFromIssueType(string IssueType)
        {
            return GetRevisionLayerConfig("RevisionCalloutLayer", IssueType);
        }

        /// <summary>The layer names of the drawing, handed over by the host.</summary>
        public void SetLayerNameListFromDrawing(string[] sLayerFilePathAndName)
        {
            // The array is kept by reference, so later changes the caller makes to its elements
            // show through.
            listOfLayerNames = sLayerFilePathAndName;
        }

        #endregion

        #region bid structures

        private bool GetBidStructureFlag(string token)
        {
            string tokenPath = MmConfigManager.GetXmlTokenPath(token);
            // The value is upper-cased with the invariant culture before the comparison, so
            // "true", "True" and "TRUE" all count as set.
            return MmConfigManager.GetAttribConfigValue(tokenPath, "UserVal").ToUpper(CultureInfo.InvariantCulture) == "TRUE";
        }

        public void GetEnableBidStructureFeatureConfig(ref bool enableBidStructureFeature)
        {
            enableBidStructureFeature = GetBidStructureFlag("Estimate/BidStructure/EnableFeature");
        }

        /// <summary>
        /// The flags build on each other. Insist needs the feature enabled, report needs insist,
        /// and import (below) needs the feature enabled, so turning off EnableFeature turns them
        /// all off.
        /// </summary>
        public void GetInsistBidStructureConfig(ref bool insistBidStructure)
        {
            bool enable = false;
            GetEnableBidStructureFeatureConfig(ref enable);
            insistBidStructure = enable && GetBidStructureFlag("Estimate/BidStructure/InsistAssginment");
        }

        public void GetReportUnavailableBidStructureConfig(ref bool reportUnavailableBidStructure)
        {
            bool insist = false;
            GetInsistBidStructureConfig(ref insist);
            reportUnavailableBidStructure = insist && GetBidStructureFlag("Estimate/BidStructure/ReportBarsWithUnavailableBidStructure");
        }

        public bool GetImportBidStructureConfig()
        {
            bool enable = false;
            GetEnableBidStructureFeatureConfig(ref enable);
            return enable && GetBidStructureFlag("Estimate/BidStructure/ImportBidStructure");
        }

        /// <summary>
        /// Reads the configured bid structure file (Estimate/BidStructure/ImportBidStructure):
        /// structures found are added or updated and marked available; the others are marked
        /// unavailable and deleted when no bar uses them.
        /// </summary>
        public bool ImportBidStructureFromFile(bool displayWarning, ref string fileName, ref bool fileReadSuccess)
        {
            return ImportBidStructureFromFile(displayWarning, ref fileName, true, ref fileReadSuccess);
        }

        /// <summary>As above; displayFailureMessage tells whether a missing file is reported.</summary>
        public bool ImportBidStructureFromFile(bool displayWarning, ref string fileName, bool displayFailureMessage, ref bool fileReadSuccess)
        {
            try
            {
                // Reset first, so every early return leaves it false unless a file is actually
                // read.
                fileReadSuccess = false;
                if (!GetImportBidStructureConfig())
                {
                    return false;
                }

                string path = MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation");
                // The configured location goes through ExtractFilePath and is handed back through
                // fileName even when no file is there, so callers can show it.
                fileName = ExtractFilePath(MmConfigManager.GetAttribConfigValue(path, "UserVal"));
                DataTable table = null;
                if (File.Exists(fileName))
                {
                    string separatorPath = MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/DataSeperator");
                    // "tab" in any letter case selects a tab; any other value selects a comma.
                    char separator = MmConfigManager.GetAttribConfigValue(separatorPath, "UserVal").Equals("tab", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
                    string fieldPath = MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/DataOrder/Field");
                    // Column names and indexes come from the Field options. With no columns
                    // configured, the three default columns are used; order is passed as read.
                    string[] columns = MmConfigManager.GetOptionAttribValues(fieldPath, "Column");
                    string[] order = MmConfigManager.GetOptionAttribValues(fieldPath, "Index");
                    if (columns == null || columns.Length == 0)
                    {
                        columns = new[] { "BidStructure", "Description", "EstimatedQuantity" };
                    }

                    // The code below reads the code from column 0, the description from column 1
                    // and the estimated quantity from column 2, so the filled table must keep that
                    // order.
                    table = FillDataTableFromFile(fileName, separator, columns, order);
                    fileReadSuccess = true;
                }
                else if (displayFailureMessage)
                {
                    // A missing file doesn't stop the import. table stays null, so the loop below
                    // finds no codes, marks every structure except Unassigned unavailable, and
                    // deletes the ones nothing uses.
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "{0} could not be located or read\nto populate the bid structures list from file", fileName), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Codes are compared ignoring case; blank codes are skipped and repeated codes
                // count once.
                var codesInFile = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                if (table != null)
                {
                    foreach (DataRow fileRow in table.Rows)
                    {
                        string code = Convert.ToString(fileRow[0], CultureInfo.InvariantCulture).Trim();
                        if (code.Length > 0)
                        {
                            codesInFile.Add(code);
                        }
                    }
                }

                // ToList takes a copy so DeleteBidStructure can remove rows during the loop. The
                // Unassigned structure is never marked or deleted.
                foreach (MaterialDataSet.BidStructureRow row in MmDataSet.BidStructure.ToList())
                {
                    if (row.Code.Equals(Properties.Resources.Unassigned, StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }

                    row.Availability = codesInFile.Contains(row.Code);
                    if (!row.Availability)
                    {
                        bool used = false;
                        // A structure is deleted only when IsAnyIncompleteBarsetAtBidStructure
                        // doesn't flag it and no Barset row carries its id; otherwise it is only
                        // marked unavailable.
                        IsAnyIncompleteBarsetAtBidStructure(row.BidStructureId, ref used);
                        string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId = '{0}'", row.BidStructureId);
                        if (!used && MmDataSet.Barset.Select(filter).Length == 0)
                        {
                            DeleteBidStructure(row.BidStructureId);
                        }
                    }
                }

                // Without a file, structures are only marked and pruned; nothing is added or
                // updated.
                if (table == null)
                {
                    return true;
                }

                foreach (DataRow fileRow in table.Rows)
                {
                    string code = Convert.ToString(fileRow[0], CultureInfo.InvariantCulture).Trim();
                    if (code.Length == 0)
                    {
                        continue;
                    }

                    // The description is empty when the file has only one column. EstimatedWeight
                    // is set only when column 2 parses with the invariant culture, e.g. "1250.5";
                    // a value that doesn't parse leaves it unset.
                    var structure = new MmBidStructure
                    {
                        JobNumber = Constants.StrJobNumber,
                        Code = code,
                        Description = table.Columns.Count > 1 ? Convert.ToString(fileRow[1], CultureInfo.InvariantCulture) : string.Empty,
                        Availability = true
                    };
                    double estimated;
                    if (table.Columns.Count > 2 && double.TryParse(Convert.ToString(fileRow[2], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out estimated))
                    {
                        structure.EstimatedWeight = estimated;
                    }

                    // An id above zero means the code is already known, so that structure is
                    // updated in place. Otherwise AddBidStructure creates it and returns the new
                    // id through the reference.
                    int id = GetBidStructureId(code);
                    if (id > 0)
                    {
                        structure.BidStructureId = id;
                        UpdateBidStructure(structure, id);
                    }
                    else
                    {
                        AddBidStructure(structure, ref id);
                    }
                }

                // displayWarning governs only this success message; the missing-file message
                // depends on displayFailureMessage.
                if (displayWarning)
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The bid structure list is now fully synchronized\nwith {0}", fileName), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return true;
            }
            catch (Exception e)
            {
                // Every failure, including failures while deleting or adding structures, is
                // rethrown as MmException with the original inside.
                throw new MmException(e.Message, e);
            }
        }

        #endregion

        #region release status file

        public bool GetSynchronizeReleaseStatusFileConfig()
        {
            string path = MmConfigManager.GetXmlTokenPath("ReleaseOrder/SynchronizeReleaseStatusFile");
            // Only the text "true", in any letter case, turns synchronising on.
            return MmConfigManager.GetAttribConfigValue(path, "UserVal").Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public bool GetReleaseStatusFileLocationConfig(out string releaseStatusFileLocation)
        {
            string path = MmConfigManager.GetXmlTokenPath("ReleaseOrder/SynchronizeReleaseStatusFile/FileLocation");
            releaseStatusFileLocation = ExtractFilePath(MmConfigManager.GetAttribConfigValue(path, "UserVal"));
            // True when a location is configured; whether the file exists is checked by the
            // caller.
            return !string.IsNullOrEmpty(releaseStatusFileLocation);
        }

        /// <summary>
        /// Reads the release status file (one "release,status" a line; status Ordered or
        /// Unordered) and sets each listed release's ordered flag. False when the file isn't there.
        /// </summary>
        public bool SynchronizeReleaseStatusFromFile(bool displayWarning)
        {
            if (!GetSynchronizeReleaseStatusFileConfig())
            {
                return false;
            }

            string fileName;
            if (!GetReleaseStatusFileLocationConfig(out fileName) || !File.Exists(fileName))
            {
                if (displayWarning)
                {
                    // Shown both when no location is configured and when the file is missing; in
                    // the first case the name in the message may be empty.
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The release status file {0} could not be read.", fileName), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return false;
            }

            foreach (string line in File.ReadAllLines(fileName))
            {
                // Fields are split on commas or tabs, and lines with fewer than two fields, such
                // as blank lines, are skipped. For example, "R-12,Ordered" sets release R-12 as
                // ordered today; any other status clears the flag and leaves OrderedDate as it
                // was.
                string[] fields = line.Split(',', '\t');
                if (fields.Length < 2)
                {
                    continue;
                }

                string releaseNumber = fields[0].Trim();
                bool ordered = fields[1].Trim().Equals("Ordered", StringComparison.OrdinalIgnoreCase);
                // Every live release with that number is changed, compared ignoring case. A number
                // missing from the table changes nothing.
                foreach (MaterialDataSet.MaterialReleaseRow row in MmDataSet.MaterialRelease.Where(r => r.RowState != DataRowState.Deleted && r.ReleaseNumber.Equals(releaseNumber, StringComparison.OrdinalIgnoreCase)))
                {
                    row.IsOrdered = ordered;
                    if (ordered)
                    {
                        row.OrderedDate = DateTime.Today;
                    }
                }
            }

            // As with the revisions, the table update waits while IsUpdateInAction is set.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateMaterialReleaseTable();
            }

            return true;
        }

        #endregion

        #region schedule text and checks

        /// <summary>
        /// The text put beside a tapered range on the schedule: the range of bar marks of the
        /// line's tapered bars grouped by the grouping option, e.g. "A1 - A4".
        /// </summary>
        public string GetTaperedAbbreviationText(int drawingSheetId, int lineNumber, EGroupBarListForCombine groupingOption)
        {
            // Rows are taken in TaperedId order, blank marks are dropped, and Distinct keeps the
            // first occurrence of each mark. For example, marks A1, A2, A2 and A4 give "A1 - A4",
            // and a single mark A1 gives "A1".
            string filter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND LineNo = '{1}'", drawingSheetId, lineNumber);
            var marks = MmDataSet.TaperedBarset.Select(filter, "TaperedId ASC").Cast<MaterialDataSet.TaperedBarsetRow>()
                .Select(r => r.Barmark).Where(m => !string.IsNullOrEmpty(m)).Distinct().ToList();
            if (marks.Count == 0)
            {
                return string.Empty;
            }

            // First and last follow TaperedId order, not the alphabetical order of the marks.
            return marks.Count == 1 ? marks[0] : marks.First() + " - " + marks.Last();
        }

        /// <summary>The tapered text of a line of the SOD; false when the line has no tapered bars.</summary>
        public bool GetSODTaperedAbbreviationText(int lineNumber, out string taperedAbbreviationText)
        {
            taperedAbbreviationText = string.Empty;
            // With no filter, no filtered data set or no SchedulePageView table, this returns
            // false. lineNumber is a row position in that view; the row's own DrawingSheetId and
            // LineNo then select the tapered bars.
            DataTable view = MmSODFilter?.FilteredDataSet?.Tables["SchedulePageView"];
            if (view == null || lineNumber < 0 || lineNumber >= view.Rows.Count)
            {
                return false;
            }

            DataRow line = view.Rows[lineNumber];
            int drawingSheetId = Convert.ToInt32(line["DrawingSheetId"], CultureInfo.InvariantCulture);
            int lineNo = Convert.ToInt32(line["LineNo"], CultureInfo.InvariantCulture);
            taperedAbbreviationText = GetTaperedAbbreviationText(drawingSheetId, lineNo, EGroupBarListForCombine.DrawingSheet);
            return !string.IsNullOrEmpty(taperedAbbreviationText);
        }

        /// <summary>The offcut file of the cutting stock optimiser for the current units, in the working folder.</summary>
        public string GetOffcutFileName()
        {
            // The configured name depends on the dimension display unit mode. A rooted name is
            // used as it is; a relative name is joined to ClientWorkingDirectory, or left relative
            // when that is null.
            string name = MmConfigManager.GetOffcutFileNameConfig(MmUnitsManager.DimensionDisplayUnitMode);
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            return Path.IsPathRooted(name) ? name : Path.Combine(ClientWorkingDirectory ?? string.Empty, name);
        }

        /// <summary>
        /// True when the weight of the drawing file here differs from the weight the CAD product
        /// reported (TotalWeightInCadsRc) by more than the weight precision allows.
        /// </summary>
        public bool WarnForDifferenceInTotalWeightBetweenRcAndMM()
        {
            double totalWeight = 0.0;
            GetTotalWeightOfDrawingFile(ref totalWeight);
            // For example, WeightPrecision 2 gives a tolerance of 0.01. A total of 1250.004
            // against 1250.0 gives no warning, but 1250.02 does.
            double tolerance = Math.Pow(10, -MmUnitsManager.WeightPrecision);
            return Math.Abs(totalWeight - TotalWeightInCadsRc) > tolerance;
        }

        public void GetFormattedDimension(double dValue, ref string sFormattedText)
        {
            MmUnitsManager.GetFormattedDimension(dValue, ref sFormattedText);
        }

        /// <summary>
        /// Writes the drawing's bar sets (drawing sheet, bar mark, size, quantity, length) as a
        /// CSV file beside the drawing ("&lt;drawing&gt;_CDInfo.csv").
        /// </summary>
        public void ExportCDInfo()
        {
            // The folder and name come from the drawing when there is one, otherwise from
            // ClientWorkingDirectory and "Drawing". "Jobs\A.dwg" gives "Jobs\A_CDInfo.csv".
            string folder = string.IsNullOrEmpty(DrawingFileName) ? ClientWorkingDirectory : Path.GetDirectoryName(DrawingFileName);
            string name = string.IsNullOrEmpty(DrawingFileName) ? "Drawing" : Path.GetFileNameWithoutExtension(DrawingFileName);
            var lines = new List<string> { "DrawingSheetNo,Barmark,BarSize,Quantity,Length" };
            // Deleted rows and rows without a bar mark are skipped. Empty columns become empty
            // fields, and numbers use the invariant culture, so decimals are written with a point.
            foreach (MaterialDataSet.SchedulePageViewRow row in MmDataSet.SchedulePageView.Where(r => r.RowState != DataRowState.Deleted && !r.IsBarmarkNull()))
            {
                lines.Add(string.Join(",", new[]
                {
                    row.IsDrawingSheetNoNull() ? string.Empty : row.DrawingSheetNo,
                    row.Barmark,
                    row.IsBarSizeNull() ? string.Empty : row.BarSize,
                    row.IsQtyNull() ? string.Empty : Convert.ToString(row.Qty, CultureInfo.InvariantCulture),
                    row.IsLengthNull() ? string.Empty : Convert.ToString(row.Length, CultureInfo.InvariantCulture)
                }));
            }

            // WriteAllLines replaces any earlier export of the same name.
            File.WriteAllLines(Path.Combine(folder ?? string.Empty, name + "_CDInfo.csv"), lines);
        }

        #endregion
    }
}
