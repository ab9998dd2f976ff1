/*
 * Handles the configuration dialog's report-template buttons, the Save As flow, the table-template
 * pickers and the issue-type and revision-level grids. The report-template buttons open m_Report's
 * designer for a built-in layout chosen by the combo's exact caption, or for a stored custom
 * entry. They then copy any template paths the engine hands back into both the backing ArrayList
 * and the combo. Save As writes the in-memory configuration to the manager's current XMLFileName
 * and then to the chosen path, reloads the original file so the manager stays on it, stores the
 * chosen path in the registry and raises ConfigSaved. The table-template handlers load a template
 * XML into MmSODConfigManager and refill the sub-template combos from it. The grid handlers keep
 * issue types non-empty and distinct, and rebuild revlist with default revision tables.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using System.Linq;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : Form
    {
        #region Templates

        /// <summary>
        /// Opens the weight-report designer for the combo's current choice, then registers any
        /// templates created in that session. A typed .repx path that is not on disk stops the
        /// method before the designer opens.
        /// </summary>
        private void btnCustWgtTemplate_Clicked(object sender, EventArgs e)
        {
            // This call comes before the file check, so it runs even when the method then stops on
            // a missing file.
            InvokeSpecificInfoDialog(null, (int)DescMarkType.UiOpninWgtRptTmplte);
            // The index is captured before the designer runs and is used only by the default
            // branch. That branch relies on the position of a combo item matching an entry in
            // m_aWeightRepTemplates.
            int iSelTemplate = comboWeightRepTemplate.SelectedIndex;
            string selection = comboWeightRepTemplate.Text;

            //Check that a custom template file exists
            if (comboWeightRepTemplate.Text.EndsWith("repx") &&
                !File.Exists(comboWeightRepTemplate.Text))
            {
                // Reached only when the text ends in "repx" (a case-sensitive check) and
                // File.Exists is false. A relative text is resolved against the process's current
                // directory.
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The file '{0}' does not exist. Please specify a valid file name", comboWeightRepTemplate.Text),
                    MmDataManager.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            // Captions are matched exactly, so any other text falls to the default branch. Both
            // bar captions open the same WeightByBars layout.
            switch (selection)
            {
                case "Weight Report by All Scheduled Bars":
                    m_Report.ShowWeightXtraDesignerFormat((ReportEngine.EWeightReportTemplate)(ReportEngine.EWeightReportTemplate.WeightByBars));
                    break;
                case "Weight Report by Bars":
                    m_Report.ShowWeightXtraDesignerFormat((ReportEngine.EWeightReportTemplate)(ReportEngine.EWeightReportTemplate.WeightByBars));
                    break;
                case "Weight Report by Drawing Sheet":
                    m_Report.ShowWeightXtraDesignerFormat((ReportEngine.EWeightReportTemplate)(ReportEngine.EWeightReportTemplate.WeightByDrawingSheet));
                    break;
                case "Weight Report by Member":
                    m_Report.ShowWeightXtraDesignerFormat((ReportEngine.EWeightReportTemplate)(ReportEngine.EWeightReportTemplate.WeightByMember));
                    break;
                case "Weight Report by Release":
                    m_Report.ShowWeightXtraDesignerFormat((ReportEngine.EWeightReportTemplate)(ReportEngine.EWeightReportTemplate.WeightByRelease));
                    break;
                default:
                    // Non-built-in entries pass the stored template entry as text, looked up by
                    // the selected item's position.
                    m_Report.ShowWeightXtraDesignerFormat(m_aWeightRepTemplates[iSelTemplate].ToString());
                    break;
            }

            string sFileName = "";

            // The engine fills the list through the ref parameter. The null check covers the case
            // where it leaves the list unassigned.
            ArrayList alTemplates = null;
            m_Report.GetCreatedTemplates(ref alTemplates);
            if (alTemplates != null && alTemplates.Count > 0)
            {
                for (int iCounter = 0; iCounter < alTemplates.Count; iCounter++)
                {
                    // Each returned path goes into the backing list. The combo gets it only when
                    // no item already compares equal, so a re-saved template is not shown twice.
                    m_aWeightRepTemplates.Add(alTemplates[iCounter]);

                    sFileName = GetReportTemplateFileName((string)alTemplates[iCounter]);

                    if (!CheckIfTemplateIsListed((int)ETemplateFileChanged.WeightRepTemplate, sFileName))
                    {
                        comboWeightRepTemplate.Properties.Items.Add(sFileName);
                    }
                }
                //Select the created template in the combobox.
                comboWeightRepTemplate.EditValue = sFileName;
            }
        }

        /// <summary>
        /// Same flow as the weight-report button, but using the summary combo,
        /// m_aWeightSummaryTemplates and the summary designer. Validation, the built-in caption
        /// switch and the registration of created templates work the same way.
        /// </summary>
        private void btnCustWgtSumTemplate_Clicked(object sender, EventArgs e)
        {
            // Runs before the file check, as in the weight-report handler.
            InvokeSpecificInfoDialog(null, (int)DescMarkType.UiOpninWgtRptTmplte);
            int iSelTemplate = comboSummaryRepTemplate.SelectedIndex;
            string selection = comboSummaryRepTemplate.Text;

            //Check that a custom template file exists
            if (comboSummaryRepTemplate.Text.EndsWith("repx") &&
                !File.Exists(comboSummaryRepTemplate.Text))
            {
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The file '{0}' does not exist. Please specify a valid file name", comboSummaryRepTemplate.Text),
                    MmDataManager.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            // Several captions share one layout: Grade/Size and Type/Size open SummaryByGradeType,
            // Bend Category and Shape Category open SummaryByBends, Shape Code and Bend Type open
            // SummaryByBendType, and both Release/…/Size captions open SummaryByReleaseGradeSize.
            switch (selection)
            {
                case "Weight Summary by Grade/Size":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByGradeType));
                    break;
                case "Weight Summary by Type/Size":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByGradeType));
                    break;
                case "Weight Summary by Bend Category":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByBends));
                    break;
                case "Weight Summary by Shape Category":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByBends));
                    break;
                case "Weight Summary by Shape Code":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByBendType));
                    break;
                case "Weight Summary by Bend Type":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByBendType));
                    break;
                case "Weight Summary by Drawing Sheet":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByDrawingSheet));
                    break;
                case "Weight Summary by Release":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByRelease));
                    break;
                case "Weight Summary by Member":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByMember));
                    break;
                case "Weight Summary by Release Status":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByReleaseStatus));
                    break;
                case "Weight Summary by Release/Grade/Size":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByReleaseGradeSize));
                    break;
                case "Weight Summary by Release/Type/Size":
                    m_Report.ShowSummaryXtraDesignerFormat((ReportEngine.ESummaryReportTemplate)(ReportEngine.ESummaryReportTemplate.SummaryByReleaseGradeSize));
                    break;
                default:
                    // Any caption not matched above is treated as a custom entry and looked up by
                    // the combo's selected position.
                    m_Report.ShowSummaryXtraDesignerFormat(m_aWeightSummaryTemplates[iSelTemplate].ToString());
                    break;
            }

            string sFileName = "";

            ArrayList alTemplates = null;
            m_Report.GetCreatedTemplates(ref alTemplates);
            if (alTemplates != null && alTemplates.Count > 0)
            {
                for (int iCounter = 0; iCounter < alTemplates.Count; iCounter++)
                {
                    // Appended regardless of whether the combo already lists the path. Only the
                    // combo insertion below is guarded.
                    m_aWeightSummaryTemplates.Add(alTemplates[iCounter]);

                    sFileName = GetReportTemplateFileName((string)alTemplates[iCounter]);

                    if (!CheckIfTemplateIsListed((int)ETemplateFileChanged.WeightSumTemplate, sFileName))
                    {
                        comboSummaryRepTemplate.Properties.Items.Add(sFileName);
                    }
                }
                //Select the created template in the combobox.
                comboSummaryRepTemplate.EditValue = sFileName;
            }
        }

        /// <summary>
        /// Returns its argument unchanged, so the full template path is what the combo shows and
        /// what CheckIfTemplateIsListed compares.
        /// </summary>
        private static string GetReportTemplateFileName(string sRepTempPath)
        {
            return sRepTempPath;
        }

        /// <summary>
        /// Picks the combo by an ETemplateFileChanged value and reports whether any item's text
        /// compares equal to sTemplate. The comparison uses culture-sensitive, case-sensitive
        /// CompareTo. The loop scans all items without stopping at a match, and any other iCombo
        /// value returns false.
        /// </summary>
        private bool CheckIfTemplateIsListed(int iCombo, string sTemplate)
        {
            bool bIsListed = false;

            switch (iCombo)
            {
                case (int)ETemplateFileChanged.SchedTemplate:
                    for (int i = 0; i < comboSchedRepTemplate.Properties.Items.Count; i++)
                    {
                        if (comboSchedRepTemplate.Properties.Items[i].ToString().CompareTo(sTemplate) == 0)
                        {
                            bIsListed = true;
                        }
                    }
                    break;
                case (int)ETemplateFileChanged.WeightRepTemplate:
                    for (int i = 0; i < comboWeightRepTemplate.Properties.Items.Count; i++)
                    {
                        if (comboWeightRepTemplate.Properties.Items[i].ToString().CompareTo(sTemplate) == 0)
                        {
                            bIsListed = true;
                        }
                    }
                    break;
                case (int)ETemplateFileChanged.WeightSumTemplate:
                    for (int i = 0; i < comboSummaryRepTemplate.Properties.Items.Count; i++)
                    {
                        if (comboSummaryRepTemplate.Properties.Items[i].ToString().CompareTo(sTemplate) == 0)
                        {
                            bIsListed = true;
                        }
                    }
                    break;
            }

            return bIsListed;
        }


        #endregion

        /// <summary>
        /// Lets the user write the current configuration to a new XML file, suggesting a name in
        /// priority order. That order is the current config path, then a stored registry default,
        /// then a name derived from DefFileName. On OK it saves, records the path and notifies
        /// ConfigSaved listeners.
        /// </summary>
        private void btn_ConfigSaveAs_Clicked(object sender, EventArgs e)
        {
            // Copied into the data manager before the dialog opens, so the checkbox value is kept
            // even if the user cancels.
            MmDataManager.DimensionSketches = checkShowDimensionedSketches.Checked;

            InvokeSpecificInfoDialog(null, (int)DescMarkType.UiOpninConfigXML);
            InvokeSpecificInfoDialog(null, (int)DescMarkType.UiNotConfigTemplate);

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Save Configuration As";
            sfd.Filter = "Configuration XML Files (*.xml) | *.xml";
            sfd.RestoreDirectory = true;
            sfd.OverwritePrompt = true;

            // Opened once here and used both to suggest a file name and, after a save, to store
            // the new default path. When it is null and no current path is set, the dialog opens
            // with no suggested name.
            RegistryKey registryKey = MmDataManager.GetRegistryKey(false);

            // Set the file name if it already exists
            if (!string.IsNullOrEmpty(MmDataManager.CurrentConfigXmlFilenameWithPath))
            {
                // The configuration already in use takes priority over the registry default.
                sfd.FileName = MmDataManager.CurrentConfigXmlFilenameWithPath;
            }
            else if (registryKey != null)
            {
                // Convert.ToString turns a missing (null) registry value into an empty string,
                // which the length check below sends to the derived-name branch.
                string configFileName = Convert.ToString(registryKey.GetValue("DefaultConfigXMLPath"), CultureInfo.InvariantCulture);

                if (configFileName == null || configFileName.Length == 0)
                {
                    // With an empty working directory this gives just "\\", which the branch below
                    // replaces.
                    string sInitDir = MmDataManager.ClientWorkingDirectory + "\\";

                    if (string.IsNullOrEmpty(MmDataManager.ClientWorkingDirectory))
                    {
                        // Without a client working directory, the installation's ExeDir from the
                        // registry plus "RALNELIX-RC" is used. This branch does not null-check the
                        // key the way the later branch does.
                        sInitDir = (string)(MmDataManager.GetRegistryKey(true)).GetValue("ExeDir");
                        sInitDir += "\\" + "RALNELIX-RC" + "\\";
                    }
                    sfd.InitialDirectory = sInitDir;

                    // Derives the suggested name from the definition file name. "Job1.def" has
                    // ".def" at index 4, giving "Job1" + "_config.xml" = "Job1_config.xml". A name
                    // without ".def" just gets the suffix appended. IndexOf finds the first
                    // occurrence, so "a.def.bak" also becomes "a_config.xml".
                    string sDefFile = MmDataManager.DefFileName;
                    int nTmp = sDefFile.IndexOf(".def");
                    // replace .def
                    if (nTmp >= 0)
                    {
                        sDefFile = sDefFile.Substring(0, nTmp);
                        sDefFile += "_config.xml";
                        sfd.FileName = sDefFile;
                    }
                    else
                    {
                        sDefFile += "_config.xml";
                        sfd.FileName = sDefFile;
                    }
                }
                else if (File.Exists(configFileName))
                {
                    // The stored default still exists, so it is offered as the file to overwrite.
                    sfd.InitialDirectory = configFileName;
                    sfd.FileName = configFileName;
                }
                else
                {
                    // The stored default no longer exists, so the same derived name as the empty
                    // case is suggested. Here a missing registry key leaves the working-directory
                    // text in place.
                    string sInitDir = MmDataManager.ClientWorkingDirectory + "\\";
                    if (string.IsNullOrEmpty(MmDataManager.ClientWorkingDirectory))
                    {
                        var key = MmDataManager.GetRegistryKey(true);
                        if (key != null)
                        {
                            sInitDir = (string)key.GetValue("ExeDir");
                            sInitDir += "\\" + "RALNELIX-RC" + "\\";
                        }
                    }
                    sfd.InitialDirectory = sInitDir;

                    string sDefFile = MmDataManager.DefFileName;

                    // check if .def exists
                    int nTmp = sDefFile.IndexOf(".def");
                    // replace .def
                    if (nTmp >= 0)
                    {
                        sDefFile = sDefFile.Substring(0, nTmp);
                        sDefFile += "_config.xml";
                        sfd.FileName = sDefFile;
                    }
                    else
                    {
                        sDefFile += "_config.xml";
                        sfd.FileName = sDefFile;
                    }
                }
            }

            // Everything below runs only when the user confirms a path. Cancel leaves the
            // configuration files and registry untouched.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                bool bSave = true;
                // Called with the save flag before any file is written, so the XML written below
                // is built from the dialog's current values.
                UpdateConfiguration(bSave);

                // Error-tracking state is reset to no error, the header text and entry number 1
                // after the update.
                m_bError = false;
                errorLog = "The following changes cannot be applied due to the following reasons:\n\n";
                errorNum = 1;

                // Writes to the manager's own file first, so the current file and the new copy
                // hold the same content.
                MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);

                string sConfigPath = sfd.FileName;

                // A read-only existing target aborts here. At that point the manager's own file
                // has already been written above, but nothing has gone to the chosen path or the
                // registry.
                if (File.Exists(sConfigPath))
                {
                    if ((File.GetAttributes(sConfigPath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly
                        || (File.GetAttributes(sConfigPath) & FileAttributes.ReadOnly) == FileAttributes.Offline)
                    {
                        MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The configuration XML file '{0}' is currently in use or is read only. Changes made to the configuration cannot be saved.", sConfigPath),
                                        MmDataManager.ProductName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                }

                // Saving to the chosen path is followed by reloading origFile, so the manager
                // keeps working on its original file after the copy is written.
                string origFile = MmDataManager.MmConfigManager.XMLFileName;
                MmDataManager.MmConfigManager.SaveXmlFile(sConfigPath);
                MmDataManager.MmConfigManager.LoadXmlFile(origFile);

                if (registryKey != null)
                {
                    // Recorded before the validity check below, so the registry points at the new
                    // file even if that check then fails.
                    registryKey.SetValue("DefaultConfigXMLPath", sConfigPath);
                }

                if (btnConfigOK.Enabled)
                {
                    // OK is disabled because the changes are now on disk. m_bUpdate records that a
                    // save happened.
                    btnConfigOK.Enabled = false;
                }
                m_bUpdate = true;

                //Invoke event for a newly saved config.
                string SavedConfigFile = sfd.FileName;

                // An invalid file stops here with a warning. ConfigSaved is then not raised and
                // CurrentConfigXmlFilenameWithPath is not updated.
                if (!MmDataManager.CheckIfValidXML(SavedConfigFile))
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "{0} cannot be loaded since it is not a valid configuration file", SavedConfigFile),
                        MmDataManager.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // The saved file is loaded and the registry key re-read so the path can be stored
                // again and set as the current configuration. After that, origFile is reloaded so
                // the manager ends on the original file.
                MmDataManager.MmConfigManager.LoadXmlFile(SavedConfigFile);
                registryKey = MmDataManager.GetRegistryKey(false);
                if (registryKey != null)
                {
                    registryKey.SetValue("DefaultConfigXMLPath", SavedConfigFile);
                    MmDataManager.CurrentConfigXmlFilenameWithPath = SavedConfigFile;
                }

                //load the revert config temp file so that is consistent at all times
                MmDataManager.MmConfigManager.LoadXmlFile(origFile);

                // Listeners get the full path of the newly saved file, and only when it passed
                // validation.
                if (ConfigSaved != null)
                {
                    ConfigSaved(SavedConfigFile);
                }
            }
        }

        /// <summary>
        /// Reads the fixed-height line count from the configuration. When it parses, the text box
        /// is editable only for the first table type (index 0) and shows "0" for others, while
        /// ConfigLinesPerPage still takes the parsed value. When it does not parse (null, empty or
        /// non-numeric), only the text changes to "23", and the enabled state and
        /// ConfigLinesPerPage stay as they were.
        /// </summary>
        private void comboTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sLinesPerPage = MmDataManager.GetAttributeValue("SOD/FixedHeight", "UserVal");
            int iLinesPerPage;
            if (int.TryParse(sLinesPerPage, out iLinesPerPage))
            {
                textNoOfLines.Enabled = comboTableType.SelectedIndex == 0; // enable for manual entry
                textNoOfLines.Text = textNoOfLines.Enabled ? sLinesPerPage : "0";
                MmDataManager.ConfigLinesPerPage = iLinesPerPage;
            }
            else
            {
                textNoOfLines.Text = "23";
            }
        }

        /// <summary>
        /// Lets the user pick a table-template XML, adds it to the file-name combo if new, loads it
        /// into MmSODConfigManager and refills the SOD, revision, weight and text-list template
        /// combos from it.
        /// </summary>
        private void btnBrowseTemplateFile_Clicked(object sender, EventArgs e)
        {
            string selectedfile = "";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Select a Template File";
            ofd.Filter = "Table Templates (*.xml) | *.xml";
            ofd.AddExtension = true;
            // Plain concatenation, so m_sWorkingDir must already end with a separator for this to
            // form a valid folder path.
            string sInitDir = m_sWorkingDir + "Templates\\SOD_Tables\\";
            ofd.InitialDirectory = sInitDir;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                selectedfile = ofd.FileName;
                // Uses the same equality test as IsItemPresent, so the same path is never listed
                // twice.
                if (!IsItemPresent(comboTemplateFileName, selectedfile))
                {
                    comboTemplateFileName.Properties.Items.Add(selectedfile);
                }
                string origFile = selectedfile;

                // Only the selection and the load are guarded. If loading fails, a warning is
                // shown and the combos below keep their previous contents, while the bad path
                // stays listed in the file-name combo.
                try
                {
                    comboTemplateFileName.EditValue = selectedfile;
                    MmDataManager.MmSODConfigManager.LoadXmlFile(origFile);
                }
                catch (Exception)
                {
                    MessageBox.Show("The selected template is invalid/incorrect.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Each of the four blocks reads one template node. GetAttribConfigValue gives the
                // value to show, and GetOptionAttribValues gives the list of choices. A combo is
                // cleared before refilling, so old entries never mix with the new file's.
                string pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("SOD/SODTemplate");
                string attribValue = "Name";
                string toDisplay = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                // As in the selection-changed handler, a null result leaves the combo without
                // items.
                string[] sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboSODTemplate.Properties.Items.Clear();

                for (int i = 0; sFileNames != null && i < sFileNames.Length; i++)
                {
                    comboSODTemplate.Properties.Items.Add(sFileNames[i]);
                }
                comboSODTemplate.EditValue = toDisplay;

                // Same pattern for the revision-history template node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("RevisionHistory/RevisionHistoryTemplate");
                attribValue = "Name";
                toDisplay = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboRevTableTemplate.Properties.Items.Clear();

                for (int i = 0; sFileNames != null && i < sFileNames.Length; i++)
                {
                    comboRevTableTemplate.Properties.Items.Add(sFileNames[i]);
                }
                comboRevTableTemplate.EditValue = toDisplay;

                // Same pattern for the weight-report template node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("WeightReport/WeightReportTemplate");
                attribValue = "Name";
                toDisplay = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboWeightTableTemplate.Properties.Items.Clear();

                for (int i = 0; sFileNames != null && i < sFileNames.Length; i++)
                {
                    comboWeightTableTemplate.Properties.Items.Add(sFileNames[i]);
                }
                comboWeightTableTemplate.EditValue = toDisplay;

                // Same pattern for the text-list template node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("TextList/TextListTemplate");
                attribValue = "Name";
                toDisplay = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboTextListTemplate.Properties.Items.Clear();

                for (int i = 0; sFileNames != null && i < sFileNames.Length; i++)
                {
                    comboTextListTemplate.Properties.Items.Add(sFileNames[i]);
                }
                comboTextListTemplate.EditValue = toDisplay;
            }
        }

        /// <summary>
        /// Linear scan that returns on the first item whose text compares equal (culture-sensitive,
        /// case-sensitive). An empty combo returns false.
        /// </summary>
        static bool IsItemPresent(DevExpress.XtraEditors.ComboBoxEdit combo, string itemValue)
        {
            for (int i = 0; i < combo.Properties.Items.Count; i++)
            {
                if (combo.Properties.Items[i].ToString().CompareTo(itemValue) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refills the sub-template combos from the selected table-template file. When File.Exists
        /// is false, including for an empty path, the SOD, revision and weight combos are cleared
        /// and blanked instead, and the text-list combo is left as it was.
        /// </summary>
        private void comboTemplateFileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sFileName = comboTemplateFileName.EditValue.ToString();
            if (!File.Exists(sFileName))
            {
                comboSODTemplate.Properties.Items.Clear();
                comboSODTemplate.EditValue = "";
                comboRevTableTemplate.Properties.Items.Clear();
                comboRevTableTemplate.EditValue = "";
                comboWeightTableTemplate.Properties.Items.Clear();
                comboWeightTableTemplate.EditValue = "";
            }
            else
            {
                // The file is loaded into the shared SOD manager, so later reads of its values see
                // this file.
                MmDataManager.MmSODConfigManager.LoadXmlFile(sFileName);

                // sFileName is reused from here on to hold each node's current Name value rather
                // than a path.
                string pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("SOD/SODTemplate");
                string attribValue = "Name";
                sFileName = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                string[] sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboSODTemplate.Properties.Items.Clear();

                // A null option list leaves the combo empty, but the current value is still set as
                // its text.
                if (sFileNames != null)
                {
                    for (int i = 0; i < sFileNames.Length; i++)
                    {
                        comboSODTemplate.Properties.Items.Add(sFileNames[i]);
                    }
                }
                comboSODTemplate.EditValue = sFileName;

                // Same pattern for the revision-history node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("RevisionHistory/RevisionHistoryTemplate");
                attribValue = "Name";
                sFileName = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboRevTableTemplate.Properties.Items.Clear();

                if (sFileNames != null)
                {
                    for (int i = 0; i < sFileNames.Length; i++)
                    {
                        comboRevTableTemplate.Properties.Items.Add(sFileNames[i]);
                    }
                }
                comboRevTableTemplate.EditValue = sFileName;

                // Same pattern for the weight-report node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("WeightReport/WeightReportTemplate");
                attribValue = "Name";
                sFileName = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboWeightTableTemplate.Properties.Items.Clear();

                if (sFileNames != null)
                {
                    for (int i = 0; i < sFileNames.Length; i++)
                    {
                        comboWeightTableTemplate.Properties.Items.Add(sFileNames[i]);
                    }
                }
                comboWeightTableTemplate.EditValue = sFileName;

                // Same pattern for the text-list node.
                pathName = MmDataManager.MmSODConfigManager.GetXmlTokenPath("TextList/TextListTemplate");
                attribValue = "Name";
                sFileName = MmDataManager.MmSODConfigManager.GetAttribConfigValue(pathName, attribValue);
                sFileNames = MmDataManager.MmSODConfigManager.GetOptionAttribValues(pathName, attribValue);

                comboTextListTemplate.Properties.Items.Clear();

                if (sFileNames != null)
                {
                    for (int i = 0; i < sFileNames.Length; i++)
                    {
                        comboTextListTemplate.Properties.Items.Add(sFileNames[i]);
                    }
                }
                comboTextListTemplate.EditValue = sFileName;
            }
        }

        /// <summary>
        /// Deletes the issue-type rows selected in the grid, refusing when the selection would
        /// remove every row.
        /// </summary>
        private void menuIssueTypesDelete_Clicked(object sender, EventArgs e)
        {
            int[] iRow = gridView1.GetSelectedRows();

            // With 3 rows in the table, selecting 3 (or more) shows the message and deletes
            // nothing. Selecting 2 proceeds.
            if (iRow.Length >= IssueTypeTable.Rows.Count)
            {
                MessageBox.Show("Atleast one issue type is required. All issue types can not be deleted.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ArrayList rowsToDelete = new ArrayList();
            for (int i = 0; i < iRow.Length; i++)
            {
                // Grid row handles are used directly as DataTable row indexes, which assumes the
                // grid is unsorted and unfiltered. The rows are deleted after the loop, as a row
                // added since the last accept is removed at once and would shift later indexes.
                int j = iRow[i];

                // The grid's new-item row has no DataRow yet, so its pending edit is cancelled
                // instead.
                if (gridView1.IsNewItemRow(j))
                {
                    gridView1.CancelUpdateCurrentRow();
                }
                else
                {
                    rowsToDelete.Add(IssueTypeTable.Rows[j]);
                }
                // Any deletion attempt marks the configuration as changed.
                btnConfigOK.Enabled = true;
            }
            foreach (DataRow row in rowsToDelete)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Rejects an issue type that is empty, whitespace only, or already used by another
        /// non-deleted row.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            string sIssueType = gridView1.GetRowCellValue(e.RowHandle, gridColumn1).ToString();

            if (string.IsNullOrWhiteSpace(sIssueType))
            {
                e.Valid = false;
                e.ErrorText = "Issue type could not be empty";
                return;
            }

            // Collects the first column of every row not marked Deleted, so rows removed via the
            // context menu no longer count as duplicates.
            string[] sTypes = IssueTypeTable.AsEnumerable().Where(row => row.RowState != DataRowState.Deleted).Select(row => row[0].ToString()).ToArray();

            // Equals is ordinal and case-sensitive, so "Final" and "final" are both allowed. Two
            // or more matches are treated as a duplicate because the row being validated can
            // itself be among them. For example, with A and B, editing B to A makes A appear
            // twice.
            int iCount = 0;
            foreach (string stype in sTypes)
            {
                if (stype.Equals(sIssueType))
                {
                    iCount++;
                }
            }

            if (iCount < 2)
            {
                return;
            }
            else if (iCount > 1)
            {
                // Marks the row invalid and reports the problem in a message box. ErrorText is
                // left unset here.
                e.Valid = false;
                MessageBox.Show("One or more issue types cannot be same. Please specify a different issue type.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }
        /// <summary>
        /// OK is enabled before the dialog opens, so even a cancelled preset dialog leaves changes
        /// pending. The update flag is set only on OK.
        /// </summary>
        private void btnPresetScheduleFormat_Clicked(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            if (m_presetFormatDlg.ShowDialog() == DialogResult.OK)
            {
                m_bUpdatePresetFormatOptions = true;
            }
        }

        /// <summary>
        /// Passes the data manager and the current output-system caption to the PO dialog. On OK,
        /// the file-name prefix is copied back only when that exact caption is selected.
        /// </summary>
        private void btn_ConfigurePO_Click(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            configurePODlg.MmDataManager = MmDataManager;
            configurePODlg._productionOutput = comboProdOutputSystem.Text;

            if (configurePODlg.ShowDialog() == DialogResult.OK)
            {
                if (comboProdOutputSystem.Text == "aSa File Output (.CAD)")
                {
                    prevFileNamePrefix = configurePODlg.prevFileNamePrefix;
                }
            }
        }

        /// <summary>
        /// Stores whatever file the configuration manager currently has as XMLFileName as the
        /// registry default. It does not save the file or change the current-config path.
        /// </summary>
        private void btnConfigSetAsDefault_Click(object sender, EventArgs e)
        {
            string defFile = MmDataManager.MmConfigManager.XMLFileName;

            RegistryKey rKey = MmDataManager.GetRegistryKey(false);
            if (rKey != null)
            {
                rKey.SetValue("DefaultConfigXMLPath", defFile);
            }
        }

        /// <summary>
        /// Ensures the lines-per-page box holds a value at or above the data manager's minimum,
        /// using country-specific messages. The US texts are used for US, and the UK/IS texts for
        /// every other country.
        /// </summary>
        private void ValidateForNoOfLines()
        {
            int noOfLines = 0;
            // An empty box is replaced by the country's default from resources, after which the
            // default goes through the minimum check below.
            if (!string.IsNullOrEmpty(textNoOfLines.EditValue.ToString()))
            {
                noOfLines = Convert.ToInt32(textNoOfLines.EditValue, CultureInfo.InvariantCulture);
            }
            else
            {
                string defaultText = string.Empty;
                if (MmDataManager.Country == MaterialManager.DataManager.ECountry.US)
                {
                    defaultText = Properties.Resources.Validation_Warning_Config_NoOfLines_Null_US;
                    textNoOfLines.EditValue = noOfLines = Convert.ToInt32(Properties.Resources.Validation_Config_NoOfLines_Default_US);
                }
                else
                {
                    defaultText = Properties.Resources.Validation_Warning_Config_NoOfLines_Null_UK_IS;
                    textNoOfLines.EditValue = noOfLines = Convert.ToInt32(Properties.Resources.Validation_Config_NoOfLines_Default_UK_IS);
                }
                MessageBox.Show(defaultText, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textNoOfLines.Focus();
            }
            // If the minimum is 5, a value of 3 shows the warning formatted with 4 (minimum − 1)
            // and resets the box to "5". The message, the reset and the focus happen on every call
            // that finds a low value.
            int minimumNoLines = MmDataManager.GetMinimumNoOfLinesPerPage();
            if (noOfLines < minimumNoLines)
            {
                string defaultText = string.Empty;
                if (MmDataManager.Country == MaterialManager.DataManager.ECountry.US)
                {
                    defaultText = Properties.Resources.Validation_Warning_Config_NoOfLines_Min_US;
                }
                else
                {
                    defaultText = Properties.Resources.Validation_Warning_Config_NoOfLines_Min_UK_IS;
                }
                defaultText = string.Format(defaultText, minimumNoLines - 1);
                MessageBox.Show(defaultText, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textNoOfLines.Text = minimumNoLines.ToString();
                textNoOfLines.Focus();
            }
        }

        /// <summary>
        /// Opens a block picker starting in the folder of the current block path.
        /// "C:\\Blocks\\a.dwg" contains ".dwg" past index 0, so it is cut after the last backslash
        /// to "C:\\Blocks\\". Any text without ".dwg" is used as the start folder unchanged.
        /// </summary>
        private void btnBrowseBlk_Clicked(object sender, EventArgs e)
        {
            string sInitDir = textBlockPath.Text;
            int ipos = sInitDir.IndexOf(".dwg");
            if (ipos > 0)
            {
                ipos = sInitDir.LastIndexOf("\\");
                if (ipos > 0)
                {
                    sInitDir = sInitDir.Substring(0, ipos + 1);
                }
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Select a Block";
            ofd.InitialDirectory = sInitDir;
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            ofd.Filter = "Blocks (*.dwg) | *.dwg";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBlockPath.Text = ofd.FileName;
            }
        }
        /// <summary>
        /// Validation runs each time the box loses focus, so a low or empty value is corrected
        /// before the user moves on.
        /// </summary>
        private void textNoOfLines_Leave(object sender, EventArgs e)
        {
            ValidateForNoOfLines();
        }

        /// <summary>
        /// Enables or disables the auto-generate menu item and button for the focused revision row.
        /// When issue-type association is on and the focused issue type is already issued, both
        /// controls keep their current state.
        /// </summary>
        private void gridViewRevisionLevel_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (checkIssueType.Checked)
            {
                if (gridView1.FocusedValue != null && MmDataManager.Isissued(gridView1.FocusedValue.ToString()))
                {
                    return;
                }
            }

            int[] iRow;
            int iIndex;
            // The first row (handle 0) disables the menu item but keeps the button enabled.
            if (e.FocusedRowHandle == 0)
            {
                menuAutoGenerate.Enabled = false;
                btnAutoGenerateRevMarks.Enabled = true;
            }
            else
            {
                iRow = gridViewRevisionLevel.GetSelectedRows();
                iIndex = iRow[0];
                // The first selected row's visible position is compared with the table's row
                // count. A position at or past the count, such as 10 in a 10-row table, disables
                // both controls.
                iIndex = gridViewRevisionLevel.GetVisibleIndex(iRow[0]);
                if (RevisionMarkTable.Rows.Count > iIndex)
                {
                    menuAutoGenerate.Enabled = true;
                    btnAutoGenerateRevMarks.Enabled = true;
                }
                else
                {
                    menuAutoGenerate.Enabled = false;
                    btnAutoGenerateRevMarks.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Any revision-level edit marks the configuration changed. UpdateCurrentRow then posts the
        /// focused row's edited values to the underlying table.
        /// </summary>
        private void gridViewRevisionLevel_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
            gridViewRevisionLevel.UpdateCurrentRow();
        }

        /// <summary>
        /// After a non-empty issue-type edit, the row is selected, the change marked pending and
        /// revlist rebuilt from every current issue type.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value.ToString()))
            {
                return;
            }
            gridView1.SelectRow(e.RowHandle);
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
            bool iIssueType = false;
            // Select() with no filter returns the current rows and leaves out those marked
            // Deleted, so removed issue types get no revision table.
            DataRow[] RevMarkData = IssueTypeTable.Select();
            revlist.Clear();

            if (RevMarkData != null && RevMarkData.Length > 0)
            {
                foreach (DataRow rawData in RevMarkData)
                {
                    string strIssueType = rawData.ItemArray[0].ToString();
                    // The flag is reset to false before the next row, so every call starts from
                    // false. A false result adds ten default revision levels for that issue type.
                    iIssueType = GetRevisionLevelFromXML(iIssueType, strIssueType);

                    if (iIssueType)
                    {
                        iIssueType = false;
                    }
                    else
                    {
                        AddDefaultRevisonLevel(rawData);
                    }
                }
            }
            //update revision level table association if issue type changed manually
            if (checkIssueType.Checked)
                gridView1_FocusedRowChanged(sender, null);
        }

        /// <summary>
        /// Builds a table with RevisionMarkTable's columns, named after the issue type in the row's
        /// first column, holding ten default rows, and appends it to revlist.
        /// </summary>
        private void AddDefaultRevisonLevel(DataRow datarow)
        {
            // Limiting the count of revision mark to 10
            const int iCount = 10;
            DataTable dt = RevisionMarkTable.Clone();

            string firstIssue = string.Empty;
            string revNo = string.Empty;

            DataRow dr = null;
            dt.TableName = datarow.ItemArray[0].ToString();
            dr = dt.NewRow();
            // Row 0 gets "First Issue" and "0". Row j gets "Revision j" and "j", ending with
            // "Revision 9" and "9".
            for (int j = 0; j < iCount; j++)
            {
                dr = dt.NewRow();
                if (j == 0)
                {
                    firstIssue = "First Issue";
                }
                else
                {
                    firstIssue = string.Format(CultureInfo.InvariantCulture, "Revision {0}", j);
                }
                revNo = j.ToString(CultureInfo.InvariantCulture);
                dr[0] = firstIssue;
                dr[1] = revNo;
                dt.Rows.Add(dr);
            }
            // Tables are appended in the order the caller visits issue types, one per call.
            revlist.Add(dt);
        }
    }
}
