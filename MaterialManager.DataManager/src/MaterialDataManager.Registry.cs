/*
 * Reads and writes this manager's registry settings, and keeps schedule revision and schedule line
 * rows in the shared MmDataSet. WriteHkcuRegistryValue writes default folder and config-file
 * values under the current-user key named by GetRegistryKeyValue(false). GetRegistryKey builds
 * versioned paths from GetAssemblyVersion and ProductName; its one-argument form also has an
 * alternative path chosen by ACADVersion and Country. The revision-mark methods turn a revision
 * level into a mark read through MmConfigManager, either per issue type or from one flat list. The
 * schedule-line methods share the _iMaxScheduleLineNo field, and InsertBlankLine numbers new lines
 * after that maximum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Linq;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Writes defaults under the current-user key for three document folders and the default
        /// config XML path. Each value is written only when it is missing, so values already
        /// present are kept. Any exception is shown in a message box and not rethrown, so callers
        /// get no failure signal.
        /// </summary>
        public void WriteHkcuRegistryValue()
        {
            var configXMLPath = null as String;
            var mmRootKey = null as RegistryKey;
            try
            {
                // CreateSubKey opens the key if it exists and creates it otherwise. A null result
                // ends the method with nothing written.
                mmRootKey = Registry.CurrentUser.CreateSubKey(GetRegistryKeyValue(false));
                if (mmRootKey == null)
                    return;

                var clientWorkingDirectory = ClientWorkingDirectory;
                // Falls back to SetHkcuRegistryKey when the property is null or empty, and then to
                // an empty string, so the local is never null.
                if (String.IsNullOrEmpty(ClientWorkingDirectory))
                {
                    clientWorkingDirectory = SetHkcuRegistryKey();
                }
                if (String.IsNullOrEmpty(clientWorkingDirectory))
                {
                    clientWorkingDirectory = String.Empty;
                }

                // Each default folder is the user's Personal folder plus a fixed relative
                // subfolder ending in a backslash. InvariantCulture keeps the formatting the same
                // in every locale. For example, a Personal folder of D:\Docs gives D:\Docs\
                // followed by the subfolder text.
                var electronicScheduleFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                electronicScheduleFolder = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\\{1}", electronicScheduleFolder, @"CADS\Electronic Schedule File\");

                // The default is written only when the value is absent, so a path the user has
                // already stored is not replaced.
                if (mmRootKey.GetValue("ElectronicScheduleFilePath") == null)
                    mmRootKey.SetValue("ElectronicScheduleFilePath", electronicScheduleFolder);
                else
                    mmRootKey.GetValue("ElectronicScheduleFilePath").ToString().Replace(@"\\", @"\");

                var prodOutputFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                prodOutputFolder = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\\{1}", prodOutputFolder, @"CADS\Production Output File\");

                // Same absent-only rule as the schedule folder above, for the production output
                // value.
                if (mmRootKey.GetValue("ProductionOutputPath") == null)
                    mmRootKey.SetValue("ProductionOutputPath", prodOutputFolder);
                else
                    mmRootKey.GetValue("ProductionOutputPath").ToString().Replace(@"\\", @"\");

                var managementSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                managementSystemFolder = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\\{1}", managementSystemFolder, @"CADS\Management System File\");

                // Same absent-only rule again, for the management system value.
                if (mmRootKey.GetValue("ManagementSystemPath") == null)
                    mmRootKey.SetValue("ManagementSystemPath", managementSystemFolder);
                else
                    mmRootKey.GetValue("ManagementSystemPath").ToString().Replace(@"\\", @"\");

                // Builds the config file name from DefFileName by cutting at the first ".def" and
                // adding "_config.xml". "Job1.def" and "Job1" both become "Job1_config.xml".
                // Because IndexOf matches anywhere in the name, "a.define.def" is cut at position
                // 1 and gives "a_config.xml".
                var configFileName = DefFileName;
                var ind = configFileName.IndexOf(".def");
                if (ind >= 0)
                {
                    configFileName = configFileName.Substring(0, ind);
                    configFileName += "_config.xml";
                }
                else
                    configFileName += "_config.xml";

                // With no client working directory, the folder is the ExeDir value under the
                // local-machine key plus a fixed subfolder. If that key is missing, the method
                // returns before DefaultConfigXMLPath is written, but the three folder values
                // above have already been stored.
                var fileFullDirPath = ClientWorkingDirectory;
                if (String.IsNullOrEmpty(ClientWorkingDirectory))
                {
                    var mmKey = Registry.LocalMachine.OpenSubKey(GetRegistryKeyValue(true));
                    if (mmKey == null)
                        return;
                    fileFullDirPath = (String)mmKey.GetValue("ExeDir") + "\\CADS-RC\\";
                }
                // Plain concatenation, so fileFullDirPath must already end in a separator for the
                // result to be a usable path.
                configXMLPath = fileFullDirPath + configFileName;

                // The explicit String cast means a stored value of another registry type throws
                // InvalidCastException, which ends in the message box.
                var defaultConfigXmlPath = (String)mmRootKey.GetValue("DefaultConfigXMLPath");
                if (defaultConfigXmlPath == null)
                    mmRootKey.SetValue("DefaultConfigXMLPath", configXMLPath);
                else
                    defaultConfigXmlPath.Replace("\\", "\\");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        //Added to set the Current User registry entry
        //HKEY_CURRENT_USER

        ///<sumary>
        /// Sets a equired entry to Current user HKEY under the AppName 
        /// registry key
        ///</sumary>
        /// <param name="name">name of the entry to be updated</param>
        ///<param name="val">value to be updated</param>
        /// ///
        public void SetMmCurrentUserRegistryEntry(String name, Object value)
        {
            // CreateSubKey both opens and creates the key, so the first write for a user also
            // creates the application key. SetValue chooses the registry value kind from the
            // runtime type of value, for example Int32 as DWORD and string as REG_SZ, and it
            // throws on a null value.
            var mmRootKey = null as RegistryKey;
            mmRootKey = Registry.CurrentUser.CreateSubKey(GetRegistryKeyValue(false));
            if (mmRootKey == null)
                return;

            mmRootKey.SetValue(name, value);
        }

        ///<sumary>
        /// Gets the registry object from Current user HKEY under the AppName and
        /// returns the registry object 
        ///</sumary>
        /// <param name="name">name of the entry to be retrieved</param>
        /// ///
        public Object GetMmCurrentUserRegistryEntry(String name)
        {
            var entryValue = null as Object;
            var subKey = null as RegistryKey;

            // Uses CreateSubKey rather than OpenSubKey, so even a read creates the key when it is
            // absent. A missing value name returns null.
            subKey = Registry.CurrentUser.CreateSubKey(GetRegistryKeyValue(false));
            if (subKey == null)
                return entryValue;

            entryValue = subKey.GetValue(name);

            return entryValue;
        }

        /// <summary>
        /// Adds a revision row one level above the current revision of this sheet page, with the
        /// same issue type, and looks up the mark and stage for that next level. Nothing is added
        /// when the page has no revision rows yet, or when a row for the next level already exists,
        /// so repeated calls add at most one row per level.
        /// </summary>
        private void AddNextScheduleRevision(Int32 dwgSheetId, Int32 pageNo)
        {
            var drowRevision = new MmScheduleSheetRevision();

            // Matches rows for this sheet, the current job number and this page. The result is
            // only used to check whether any revision exists.
            var revSelectionFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}' AND SheetNo='{2}'", dwgSheetId, Constants.StrJobNumber, pageNo);

            var scheduleRevRows = MmDataSet.ScheduleRevision.Select(revSelectionFilter);


            if (scheduleRevRows.GetLength(0) > 0)
            {
                // Fills drowRevision with the current level, issue type, sheet id and job number.
                // The new level is RevisionLevel + 1, so a current level of 2 gives a new row at
                // level 3.
                GetScheduleSheetCurrentRevision(dwgSheetId, pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture), ref drowRevision);

                var revMark = "";
                revMark = GetScheduleRevisionMark(dwgSheetId, drowRevision.RevisionLevel + 1, drowRevision.IssueType);

                var stage = GetSchduleRevisionStage(dwgSheetId, drowRevision.IssueType, drowRevision.RevisionLevel + 1);

                // Looks the row up by its composite key: sheet, job, level and sheet number as
                // text. The level must be cast to Int16 to match the key lookup's parameter type.
                var scheduleRevisionRow = MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(drowRevision.DrawingSheetId, drowRevision.JobNumber, (Int16)(drowRevision.RevisionLevel + 1), pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (scheduleRevisionRow == null)
                {
                    scheduleRevisionRow = (MaterialDataSet.ScheduleRevisionRow)MmDataSet.ScheduleRevision.NewRow();
                    // ItemArray assigns values by column position, so this order must match the
                    // ScheduleRevision table's column order exactly. If the columns are reordered,
                    // values are stored in the wrong fields or fail type conversion.
                    scheduleRevisionRow.ItemArray = new Object[] { "Revised", drowRevision.DrawingSheetId, "User", DateTime.Today, drowRevision.IssueType, drowRevision.JobNumber, "Between two Issues", drowRevision.RevisionLevel + 1, stage, revMark, pageNo };
                    // A row added to the table has the Added row state, so the dataset's next
                    // update writes it.
                    MmDataSet.ScheduleRevision.AddScheduleRevisionRow(scheduleRevisionRow);
                }
            }
        }

        ///<summary>
        /// Finds the maximum schedule line number and assigns the value to iMaxScheduleLineNo.
        /// </summary>
        /// <param name="iDwgSheetId">Schedule Drawingsheet Id</param>
        public void FindMaximumScheduleLineNo(int sDwgSheetId)
        {
            var scheduleLineTable = MmDataSet.ScheduleLine;

            // The integer id is written as a quoted literal, which DataTable expression evaluation
            // converts to the column's type for the comparison.
            var selectFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", sDwgSheetId);
            var selectedRows = scheduleLineTable.Select(selectFilter);
            if ((selectedRows != null) && (selectedRows.Length > 0))
            {
                for (var i = 0; i < selectedRows.Length; i++)
                {
                    var scheduleLineRow = (MaterialDataSet.ScheduleLineRow)selectedRows[i];
                    if (scheduleLineRow.LineNo > _iMaxScheduleLineNo)
                    {
                        _iMaxScheduleLineNo = scheduleLineRow.LineNo;
                    }
                }
            }
        }

        ///<summary>
        /// Finds the maximum schedule line number and assigns the value to iMaxScheduleLineNo.
        /// </summary>
        /// <param name="iDwgSheetId">Schedule Drawingsheet Id</param>
        /// This function is called when schedule is read from the data base and added to MDM data set
        public void FindMaximumScheduleLineNo(int sDwgSheetId, ref int maxSchNumber)
        {
            // Does the same scan as the one-argument overload, then copies the resulting field
            // into maxSchNumber. The incoming value of maxSchNumber is not read, so it does not
            // act as a lower bound.
            var scheduleLineTable = MmDataSet.ScheduleLine;

            var selectFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", sDwgSheetId);
            var selectedRows = scheduleLineTable.Select(selectFilter);
            if ((selectedRows != null) && (selectedRows.Length > 0))
            {
                for (var i = 0; i < selectedRows.Length; i++)
                {
                    var scheduleLineRow = (MaterialDataSet.ScheduleLineRow)selectedRows[i];
                    if (scheduleLineRow.LineNo > _iMaxScheduleLineNo)
                    {
                        _iMaxScheduleLineNo = scheduleLineRow.LineNo;
                    }
                }
            }

            maxSchNumber = _iMaxScheduleLineNo;
        }

        /// <summary>
        /// Gets the revision mark from the config file comparing the revision stage on drawing
        /// sheet id
        /// </summary>
        /// <param name="drawingSheetId"></param>
        /// <param name="iRevLevel">Revision stage</param>
        /// <returns></returns>
        public string GetDrawingRevisionMark(int drawingSheetId, int iRevLevel, string issuetype)
        {
            // Turns a revision level into its mark text. With IssueTypeRevision set, the issue
            // type defaults to the first configured IssueType when none is given. The level is
            // then converted by GetDrawingRevisionStage into a stage index for that type, and
            // marks come from that type's list. Otherwise the level indexes the flat RevisionMark
            // list directly.
            try
            {
                var revMarkValue = "";

                // A negative level returns an empty mark without reading the config.
                if (iRevLevel < 0)
                {
                    return revMarkValue;
                }
                var configPath = string.Empty;
                string[] revMarks = null;

                if (IssueTypeRevision)
                {
                    configPath = MmConfigManager.GetXmlTokenPath("IssueRevision/IssueTypeRevision");

                    var issueType = MmConfigManager.GetOptionAttribValues(configPath, "IssueType");
                    // issueType[0] needs at least one configured issue type. An empty array throws
                    // IndexOutOfRangeException, which the catch below wraps in MmException.
                    if (String.IsNullOrEmpty(issuetype))
                        issuetype = issueType[0];
                    iRevLevel = GetDrawingRevisionStage(drawingSheetId, issuetype, iRevLevel);
                    //Get the revision mark
                    revMarks = MmConfigManager.GetIssueTypeRevMarkInConfig(configPath, issuetype);
                }
                else
                {
                    configPath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
                    revMarks = MmConfigManager.GetListConfigValue(configPath);
                }
                // A missing mark list gives "?", while a level past the end of the list gives an
                // empty string. With marks A, B, C, level 1 gives B and level 3 gives "".
                if (revMarks != null)
                {
                    if ((revMarks.Length > 0) && (iRevLevel < revMarks.Length))
                        revMarkValue = revMarks[iRevLevel];
                    return revMarkValue;
                }
                else
                {
                    return "?";
                }
            }
            catch (Exception ex)
            {
                // Every failure reaches callers as MmException, with the original exception kept
                // as the inner exception.
                throw new MmException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Gets the revision mark from the config file comparing the revision stage and issue type
        /// </summary>
        /// <param name="iRevLevel">Revision stage</param>
        /// <param name="issuetype">Issue type</param>
        /// <returns></returns>
        public string GetScheduleRevisionMark(int drawingSheetId, int iRevLevel, string issuetype)
        {
            // Works like GetDrawingRevisionMark, with four differences: the stage comes from
            // GetSchduleRevisionStage, no default issue type is used, nothing is wrapped in
            // MmException, and a missing mark list gives an empty string instead of "?".
            var revMarkValue = "";

            if (iRevLevel < 0)
            {
                return revMarkValue;
            }
            var configPath = string.Empty;
            string[] revMarks = null;

            if (IssueTypeRevision)
            {
                // The stage is computed from the caller's level and then replaces it as the index
                // into the mark list.
                iRevLevel = GetSchduleRevisionStage(drawingSheetId, issuetype, iRevLevel);
                configPath = MmConfigManager.GetXmlTokenPath("IssueRevision/IssueTypeRevision");
                revMarks = MmConfigManager.GetIssueTypeRevMarkInConfig(configPath, issuetype);
            }
            else
            {
                configPath = MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
                revMarks = MmConfigManager.GetListConfigValue(configPath);
            }

            // A missing list, an empty list and an out-of-range level all leave the empty string.
            if ((revMarks != null) && (revMarks.Length > 0) && (iRevLevel < revMarks.Length))
                revMarkValue = revMarks[iRevLevel];

            return revMarkValue;
        }

        ///<summary>
        ///  Get all the taperdbarmarks in a given barset 
        /// </summary>
        /// <param name="barsetID">Barset ID</param>
        /// <param name="taperedbms">Tapered barmark array</param>
        /// <param name="Qtys">Quantity array</param>
        /// This function is used only when MDM is used with the ElectronicSchedule Viewer 
        /// where all the schedule except the revision stage can be modified.
        public void GetTaperedBarmarks(string barsetId, ref string[] taperedbms, ref int[] taperedQtys)
        {
            // Selects the tapered barset rows for this barset whose IsStriked value is false.
            // DoubleQuotes is applied to the id before it goes inside the quoted literal. The
            // boolean is formatted as the text "False" for the comparison.
            var strSelectFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "BarsetId='{0}' AND IsStriked='{1}'", DoubleQuotes(barsetId), false);
            System.Data.DataRow[] barsetRows = MmDataSet.TaperedBarset.Select(strSelectFilter);

            // The arrays are replaced only when rows are found. With no match, the caller's arrays
            // come back unchanged, including whatever they held before.
            if ((barsetRows != null) && (barsetRows.Length > 0))
            {
                taperedbms = new string[barsetRows.Length];
                taperedQtys = new int[barsetRows.Length];
            }

            var i = 0;
            // Both arrays use the same index, so taperedQtys[i] and taperedbms[i] come from the
            // same row, in the order Select returned the rows.
            foreach (MaterialDataSet.TaperedBarsetRow barsetRow in barsetRows)
            {
                taperedQtys[i] = barsetRow.Quantity;
                taperedbms[i++] = barsetRow.Barmark;
            }
        }

        ///<summary>
        /// Gets the registry key for the specified item
        ///</summary>
        /// <param name="localMachine">Bool indicating whether the required path is 
        /// under LOCAL MACHINE or CURRENT USER</param>
        /// <param name="subKeyName">Name of the subkey to be retrieved from the registry</param>
        /// <param name="createKeyIfDoesnotExist">Bool indicating whether the key has
        /// to be created if it does not exist</param>
        /// ////
        public RegistryKey GetRegistryKey(bool bLocalMachine, string subKeyName, bool createKeyIfDoesnotExist, out bool registryKeyCreated)
        {
            // Builds a versioned path under MaterialManager. The current-user form adds
            // ProductName as an extra level. With subKeyName Folders, the machine path ends in
            // MaterialManager\<version>\Folders and the user path in
            // MaterialManager\<version>\<ProductName>\Folders.
            try
            {
                registryKeyCreated = false;
                var subKey = null as RegistryKey;
                var fromLocation = string.Empty;
                var toLocation = string.Empty;

                string tmpProductVersionNumber = ProductVersionNumber;

                if (bLocalMachine)
                {
                    toLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\{1}", GetAssemblyVersion(), subKeyName);
                }
                else
                {
                    toLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\{1}\{2}", GetAssemblyVersion(), ProductName, subKeyName);
                }

                if (bLocalMachine)
                {
                    // The machine key is opened read-only. If neither attempt opens a key, an
                    // MmException with an installation message is thrown.
                    subKey = Registry.LocalMachine.OpenSubKey(toLocation);
                    if (subKey == null)
                    {
                        subKey = Registry.LocalMachine.OpenSubKey(fromLocation);
                        if (subKey == null)
                        {
                            throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CADS Software needs to be installed properly. Some features may not work"));
                        }
                    }
                }
                else
                {
                    // The user key is opened writable. When it is absent, it is created only if
                    // createKeyIfDoesnotExist is set, and registryKeyCreated reports that.
                    // Otherwise the method returns null.
                    subKey = Registry.CurrentUser.OpenSubKey(toLocation, true);
                    if (subKey == null)
                    {
                        if (createKeyIfDoesnotExist)
                        {
                            subKey = Registry.CurrentUser.CreateSubKey(toLocation);
                            registryKeyCreated = true;
                        }
                    }
                }
                return subKey;
            }
            catch (Exception e)
            {
                // Every error, including the installation MmException above, becomes a new
                // MmException holding only the message. The original exception is not kept as the
                // inner exception.
                throw new MmException(e.Message);
            }
        }

        public RegistryKey GetRegistryKey(bool bLocalMachine)
        {
            // Opens the Folders key for the current assembly version and, if it is absent, tries
            // an alternative Folders path chosen by ACADVersion and Country. On the machine hive
            // it throws MmException when neither key exists. On the user hive it returns null
            // instead, and both user keys are opened writable.
            var subKey = null as RegistryKey;
            var fromLocation = "";
            var toLocation = string.Empty;

            var tmpProductVersionNumber = ProductVersionNumber;

            if (bLocalMachine)
            {
                toLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\Folders", GetAssemblyVersion());
            }
            else
            {
                toLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}\{1}\Folders", GetAssemblyVersion(), ProductName);
            }


            // Four ACADVersion values map to fixed host folder names. UK and UK_BS4466 share one
            // path in every branch. A Country outside the four listed leaves fromLocation empty.
            switch (ACADVersion)
            {
                case "ACAD_2005":
                    switch (Country)
                    {
                        case ECountry.Country_UK:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\AutoCAD 2005\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_UK_BS4466:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\AutoCAD 2005\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_US:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\RebarCAD\AutoCAD 2005\RebarCAD {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_IND:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC(I)\AutoCAD 2005\CADS RC(I) {0}\Folders", tmpProductVersionNumber);
                            break;
                    }
                    break;
                case "ACAD_2006":
                    switch (Country)
                    {
                        case ECountry.Country_UK:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\AutoCAD 2006\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_UK_BS4466:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\AutoCAD 2006\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_US:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\RebarCAD\AutoCAD 2006\RebarCAD {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_IND:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC(I)\AutoCAD 2006\CADS RC(I) {0}\Folders", tmpProductVersionNumber);
                            break;
                    }
                    break;
                case "ADT_2005":
                    switch (Country)
                    {
                        case ECountry.Country_UK:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\Autodesk Architectural Desktop 2005\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_UK_BS4466:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\Autodesk Architectural Desktop 2005\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_US:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\RebarCAD\Autodesk Architectural Desktop 2005\RebarCAD {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_IND:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC(I)\Autodesk Architectural Desktop 2005\CADS RC(I) {0}\Folders", tmpProductVersionNumber);
                            break;
                    }
                    break;
                case "ADT_2006":
                    switch (Country)
                    {
                        case ECountry.Country_UK:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\Autodesk Architectural Desktop 2006\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_UK_BS4466:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\Autodesk Architectural Desktop 2006\CADS RC {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_US:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\RebarCAD\Autodesk Architectural Desktop 2006\RebarCAD {0}\Folders", tmpProductVersionNumber);
                            break;
                        case ECountry.Country_IND:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC(I)\Autodesk Architectural Desktop 2006\CADS RC(I) {0}\Folders", tmpProductVersionNumber);
                            break;
                    }
                    break;
                // For any other ACADVersion, the value itself becomes the host folder segment of
                // the path.
                default:
                    switch (Country)
                    {
                        case ECountry.Country_UK:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\{0}\CADS RC {1}\Folders", ACADVersion, tmpProductVersionNumber);
                            break;
                        case ECountry.Country_UK_BS4466:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC\{0}\CADS RC {1}\Folders", ACADVersion, tmpProductVersionNumber);
                            break;
                        case ECountry.Country_US:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\RebarCAD\{0}\RebarCAD {1}\Folders", ACADVersion, tmpProductVersionNumber);
                            break;
                        case ECountry.Country_IND:
                            fromLocation = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\CADS RC(I)\{0}\CADS RC(I) {1}\Folders", ACADVersion, tmpProductVersionNumber);
                            break;
                    }
                    break;
            }


            // The fallback is tried only when the versioned key cannot be opened, so an existing
            // versioned key always wins.
            if (bLocalMachine)
            {
                subKey = Registry.LocalMachine.OpenSubKey(toLocation);
                if (subKey == null)
                {
                    subKey = Registry.LocalMachine.OpenSubKey(fromLocation);
                    if (subKey == null)
                    {
                        throw new MmException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "CADS Software needs to be installed properly. Some features may not work"));
                    }
                }
            }
            else
            {
                subKey = Registry.CurrentUser.OpenSubKey(toLocation, true);
                if (subKey == null)
                {
                    subKey = Registry.CurrentUser.OpenSubKey(fromLocation, true);
                }
            }

            return subKey;
        }


        ///<summary>
        /// Locates the appropriate xml file to be used
        /// </summary>
        ///<param name="configRegistryEntry">Registry entry for the config path, out param</param>
        ///<returns>The xml file's path</returns>
        public string GetBarListConfigXMLPath(ref string configRegistryEntry)
        {
            // Reads the bar list XML path from the user Folders key, under a value name chosen by
            // Country. configRegistryEntry tells the caller which value name was read. When the
            // key is missing or the Country is not listed, the method returns "" and leaves
            // configRegistryEntry unchanged. When the value is missing, the method returns null.
            var xmlpath = "";
            // The one-argument GetRegistryKey returns null rather than throwing when no user key
            // exists, and each case checks for that.
            var mmKey = GetRegistryKey(false);
            switch (Country)
            {
                case ECountry.Country_UK:
                    if (mmKey != null)
                    {
                        xmlpath = (String)mmKey.GetValue("BS8666_XmlPath");
                        configRegistryEntry = "BS8666_XmlPath";
                    }
                    break;
                case ECountry.Country_UK_BS4466:
                    if (mmKey != null)
                    {
                        xmlpath = (String)mmKey.GetValue("BS4466_XmlPath");
                        configRegistryEntry = "BS4466_XmlPath";
                    }
                    break;
                case ECountry.Country_US:
                    if (mmKey != null)
                    {
                        xmlpath = (String)mmKey.GetValue("US_XmlPath");
                        configRegistryEntry = "US_XmlPath";
                    }
                    break;
                case ECountry.Country_IND:
                    if (mmKey != null)
                    {
                        xmlpath = (String)mmKey.GetValue("India_XmlPath");
                        configRegistryEntry = "India_XmlPath";
                    }
                    break;
            }
            return xmlpath;
        }

        public void InsertBlankLine(int drawingSheetId, int atLineNo, int iNoOfLines, string notes)
        {
            // Inserts iNoOfLines blank schedule lines at ordered position atLineNo on a sheet.
            // Existing lines at or after that position move down by iNoOfLines and get new page
            // numbers. New rows then fill the gap, with LineNo values above the current maximum. A
            // sheet with no lines gets nothing inserted.
            var scheduleLinesTable = MmDataSet.ScheduleLine;

            var selectFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}'", drawingSheetId);
            var selectedRows = scheduleLinesTable.Select(selectFilter);
            if ((selectedRows != null) && (selectedRows.Length > 0))
            {
                var iMaximumScheduleLineNo = _iMaxScheduleLineNo;
                var iOrderedLineNo = atLineNo;
                var iScheduleType = -1;

                // The sheet is scanned only when the cached maximum is zero. A nonzero cached
                // value is used as it is, even if it was set while handling another sheet.
                if (iMaximumScheduleLineNo == 0)
                {
                    FindMaximumScheduleLineNo(drawingSheetId, ref iMaximumScheduleLineNo);
                }

                // The rows to move are selected before the new rows are added, so only existing
                // rows move. Inserting 2 lines at 5 on a sheet ordered 1 to 8 moves 5..8 to 7..10,
                // then adds new rows at 5 and 6.
                var updateRowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DrawingSheetId = '{0}' AND OrderedLineNo >= '{1}'", drawingSheetId, iOrderedLineNo);
                var updateRows = scheduleLinesTable.Select(updateRowFilter, "OrderedLineNo");
                if ((updateRows != null) && (updateRows.Length > 0))
                {
                    for (var i = 0; i < updateRows.Length; i++)
                    {
                        var scheduleLineRow = (MaterialDataSet.ScheduleLineRow)updateRows[i];
                        scheduleLineRow.OrderedLineNo = scheduleLineRow.OrderedLineNo + iNoOfLines;
                        // Page numbers follow the new ordered position, so a moved row can land on
                        // a later page.
                        scheduleLineRow.PageNo = CalculatePageNo(scheduleLineRow.OrderedLineNo, drawingSheetId);
                    }
                }

                for (var i = 0; i < iNoOfLines; i++)
                {
                    var lOrderedLineNo = iOrderedLineNo + i;
                    var pageNo = CalculatePageNo(lOrderedLineNo, drawingSheetId);
                    // LineNo and OrderedLineNo are set independently. LineNo counts up from the
                    // maximum, so a maximum of 20 and 3 lines gives 21, 22, 23, while
                    // OrderedLineNo fills the insert position.
                    var lineNo = iMaximumScheduleLineNo + 1 + i;
                    var newLineNotes = notes;

                    // The job number is copied from the sheet's first existing line. The new row
                    // holds the given notes, schedule type -1 and zeros in the other numeric
                    // columns.
                    scheduleLinesTable.AddScheduleLineRow(drawingSheetId, false, false, ((MaterialDataSet.ScheduleLineRow)selectedRows[0]).JobNumber, lineNo, 0, newLineNotes, lOrderedLineNo, pageNo, iScheduleType, 0, 0);
                }

                // Advances the cached maximum by the number of lines inserted, so the next insert
                // numbers its lines after these. When the scan ran, FindMaximumScheduleLineNo had
                // already set the field before this addition.
                _iMaxScheduleLineNo += iNoOfLines;
                // While IsUpdateInAction is set, the table write is skipped here. Otherwise
                // UpdateScheduleLineTable runs after each insert.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateScheduleLineTable();
                }
            }
        }
    }
}
