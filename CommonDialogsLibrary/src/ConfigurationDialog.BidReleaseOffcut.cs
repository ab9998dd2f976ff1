/*
 * Handles the configuration dialog's bid item, bid structure, release, offcut, revision and
 * report-template controls, keeping each dependent control's Enabled state in step with the
 * checkboxes it depends on. Most handlers first enable btnConfigOK so any edit can be saved, then
 * re-run a Validate method that recomputes Enabled from the current Checked values. The bid groups
 * chain an enable checkbox to import and insist checkboxes, which in turn gate location controls
 * and a report checkbox. The release group chains the release feature, the chosen production
 * output, the status-file checkbox and the register-file checkbox. The offcut file name is
 * checked, written into _CurrentDialogSettings for the current unit mode, and compared with
 * _InitialDialogSettings to decide whether the offcut input CSV must be rewritten.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using Ralnelix.CuttingStockOptimizerService;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : Form
    {
        #region EventHandlers

        #region CheckBox

        /// <summary>
        /// Enables OK, then re-runs ValidateInsistBidItem so the report checkbox for bid items
        /// follows the new insist state.
        /// </summary>
        private void checkInsistBidItem_CheckedChanged(object sender, EventArgs e)
        {
            // Any edit enables OK so the changed settings can be saved; the guard only skips the
            // assignment when OK is already enabled.
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateInsistBidItem();
        }

        private void checkImportBidItems_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateImportBidItem();
        }

        private void checkEnableBidStructure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateEnableBidStructure();
        }

        /// <summary>
        /// The enable checkbox is the top of the bid item group. When it is checked, the import and
        /// insist checkboxes become usable and the two sub-validators decide the location controls
        /// and the report checkbox from their own Checked values. When it is unchecked, the whole
        /// group is disabled directly, whatever the sub-checkboxes hold.
        /// </summary>
        private void ValidateEnableBidItem()
        {
            if (checkEnableBidItem.Checked == true)
            {
                checkInsistBidItem.Enabled = true;
                checkImportBidItem.Enabled = true;
                ValidateImportBidItem();
                // ValidateInsistBidItem on the next line can turn this off again, so it must run
                // after this assignment. With enable checked and insist unchecked, this sets true
                // and that call sets it back to false.
                checkReportBarsWithUnavailableBidItem.Enabled = true;
                ValidateInsistBidItem();
            }
            else
            {
                if (checkEnableBidItem.Checked == false)
                {
                    checkInsistBidItem.Enabled = false;
                    checkImportBidItem.Enabled = false;
                    labelBidItemLocation.Enabled = false;
                    textBidItemLocation.Enabled = false;
                    buttonBidItemLocation.Enabled = false;
                    checkReportBarsWithUnavailableBidItem.Enabled = false;
                }
            } 
        }

        /// <summary>
        /// To validate release features contol enable/disable. 
        /// </summary>
        private void ValidateReleaseFeatures()
        {
            // The three sub-validators read checkEnableReleasesFeature themselves. They set the
            // status-file, register-file and configure-button state before this method toggles the
            // output path and colour controls.
            ValidateReleaseStatusFileConfig();
            ValidateReleaseRegisterFileConfig();
            ValidateProductionOutputConfiguration();
            if (checkEnableReleasesFeature.Checked == true)
            {
                labelProdOutPath.Enabled = true;
                labelProdOutSystem.Enabled = true;

                textBoxProdOutPath.Enabled = true;
                comboProdOutputSystem.Enabled = true;
                btnDefBrowse.Enabled = true;
                checkDefineReleases.Enabled = true;

                // When the feature is on, the register-file path controls are left as
                // ValidateReleaseRegisterFileConfig set them above, so they stay off unless their
                // own checkbox chain allows them.
                labelReleaseColour.Enabled = true;
                comboLabelColourOptions.Enabled = true;
            }
            else
            {
                labelProdOutPath.Enabled = false;
                labelProdOutSystem.Enabled = false;

                textBoxProdOutPath.Enabled = false;
                comboProdOutputSystem.Enabled = false;
                btnDefBrowse.Enabled = false;
               
                // These register-file controls were already set by
                // ValidateReleaseRegisterFileConfig above, and turning the feature off makes that
                // method disable them as well.
                textReleaseRegisterFileName.Enabled = false;
                lblRelRegisterPath.Enabled = false;
                buttonRelRegFilePath.Enabled = false;
                checkDefineReleases.Enabled = false;
                labelReleaseColour.Enabled = false;
                comboLabelColourOptions.Enabled = false;
               
            }
        }

        private void checkInsistBidStructure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateInsistBidStructure();
        }

        private void checkImportBidStructure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateImportBidStructure();
        }

        /// <summary>
        /// The location label, textbox and browse button are enabled only when both import and
        /// enable are checked. For example, import checked with enable unchecked gives false, and
        /// import unchecked gives false whatever enable holds.
        /// </summary>
        private void ValidateImportBidItem()
        {
            if (checkImportBidItem.Checked == true)
            {
                if (checkEnableBidItem.Checked == true)
                {
                    labelBidItemLocation.Enabled = true;
                    textBidItemLocation.Enabled = true;
                    buttonBidItemLocation.Enabled = true;
                }
                else
                {
                    labelBidItemLocation.Enabled = false;
                    textBidItemLocation.Enabled = false;
                    buttonBidItemLocation.Enabled = false;
                }
            }
            else
            {
                if (checkImportBidItem.Checked == false)
                {
                    labelBidItemLocation.Enabled = false;
                    textBidItemLocation.Enabled = false;
                    buttonBidItemLocation.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirrors ValidateImportBidItem for the bid structure controls: the location controls are
        /// enabled only when import and enable are both checked.
        /// </summary>
        private void ValidateImportBidStructure()
        {
            if (checkImportBidStructure.Checked == true)
            {
                if (checkEnableBidStructure.Checked == true)
                {
                    labelBidStructureLocation.Enabled = true;
                    textBidStructureLocation.Enabled = true;
                    buttonBidStructureLocation.Enabled = true;
                }
                else
                {
                    labelBidStructureLocation.Enabled = false;
                    textBidStructureLocation.Enabled = false;
                    buttonBidStructureLocation.Enabled = false;
                }
            }
            else
            {
                if (checkImportBidStructure.Checked == false)
                {
                    labelBidStructureLocation.Enabled = false;
                    textBidStructureLocation.Enabled = false;
                    buttonBidStructureLocation.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirrors ValidateEnableBidItem for bid structures. ValidateInsistBidStructure must run
        /// after the report checkbox is enabled, because it can disable that checkbox again.
        /// </summary>
        private void ValidateEnableBidStructure()
        {
            if (checkEnableBidStructure.Checked == true)
            {
                checkInsistBidStructure.Enabled = true;
                checkImportBidStructure.Enabled = true;
                ValidateImportBidStructure();
                checkReportBarsWithUnavailableBidStructure.Enabled = true;
                ValidateInsistBidStructure();
            }
            else
            {
                if (checkEnableBidStructure.Checked == false)
                {
                    checkInsistBidStructure.Enabled = false;
                    checkImportBidStructure.Enabled = false;
                    labelBidStructureLocation.Enabled = false;
                    textBidStructureLocation.Enabled = false;
                    buttonBidStructureLocation.Enabled = false;
                    checkReportBarsWithUnavailableBidStructure.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The report-bars checkbox for bid structures is usable only when both insist and enable
        /// are checked; every other combination disables it.
        /// </summary>
        private void ValidateInsistBidStructure()
        {
            if (checkInsistBidStructure.Checked == true)
            {
                if (checkEnableBidStructure.Checked == true)
                {
                    checkReportBarsWithUnavailableBidStructure.Enabled = true;
                }
                else
                {
                    checkReportBarsWithUnavailableBidStructure.Enabled = false;
                }
            }
            else
            {
                if (checkInsistBidStructure.Checked == false)
                {
                    checkReportBarsWithUnavailableBidStructure.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same rule as ValidateInsistBidStructure, applied to the bid item checkboxes.
        /// </summary>
        private void ValidateInsistBidItem()
        {
            if (checkInsistBidItem.Checked == true)
            {
                if (checkEnableBidItem.Checked == true)
                {
                    checkReportBarsWithUnavailableBidItem.Enabled = true;
                }
                else
                {
                    checkReportBarsWithUnavailableBidItem.Enabled = false;
                }
            }
            else
            {
                if (checkInsistBidItem.Checked == false)
                {
                    checkReportBarsWithUnavailableBidItem.Enabled = false;
                }
            }
        }
        #endregion

        #region TextBox
        private void textBidItemLoaction_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void textBidStructureLocation_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        /// <summary>
        /// If the textbox text has no file-name part, it is used as the dialog's starting folder;
        /// otherwise it is preselected as the file. For example, "C:\Data\" gives an empty
        /// GetFileName and becomes InitialDirectory, while "C:\Data" yields "Data" and is passed as
        /// FileName. Cancelling leaves the textbox unchanged.
        /// </summary>
        private void buttonReleaseBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select a Release Status File";
            fileDialog.Filter = "Release Status File (*.cad) | *.cad";
            fileDialog.AddExtension = true;

            if (String.IsNullOrEmpty(Path.GetFileName(this.textReleaseFileName.Text)) == true)
            {
                fileDialog.InitialDirectory = this.textReleaseFileName.Text;
            }
            else
            {
                fileDialog.FileName = this.textReleaseFileName.Text;
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textReleaseFileName.Text = fileDialog.FileName;

            }
        }

        /// <summary>
        /// Uses the same folder-or-file seeding as buttonReleaseBrowse_Click, applied to the bid
        /// item location textbox.
        /// </summary>
        private void buttonBidItemLocation_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select a Bid Item File";
            fileDialog.Filter = "Release Bid Item File (*.cad) | *.cad";
            fileDialog.AddExtension = true;

            if (String.IsNullOrEmpty(Path.GetFileName(this.textBidItemLocation.Text)) == true)
            {
                fileDialog.InitialDirectory = this.textBidItemLocation.Text;
            }
            else
            {
                fileDialog.FileName = this.textBidItemLocation.Text;
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBidItemLocation.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Uses the same folder-or-file seeding as buttonReleaseBrowse_Click, applied to the bid
        /// structure location textbox.
        /// </summary>
        private void buttonBidStructureLocation_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select a Bid Structure File";
            fileDialog.Filter = "Release Bid Structure File (*.cad) | *.cad";
            fileDialog.AddExtension = true;

            if (String.IsNullOrEmpty(Path.GetFileName(this.textBidStructureLocation.Text)) == true)
            {
                fileDialog.InitialDirectory = this.textBidStructureLocation.Text;
            }
            else
            {
                fileDialog.FileName = this.textBidStructureLocation.Text;
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBidStructureLocation.Text = fileDialog.FileName;
            }
        }

        /// <summary>
        /// Click event for Browse Button of Release register File Path / Location
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRelRegFilePath_Click(object sender, EventArgs e)
        {
            // The current text seeds the folder browser, so the browser opens where the previous
            // register path points.
            string relRegFileName = textReleaseRegisterFileName.Text;

            BrowseForFolderDialog folderDialog = new BrowseForFolderDialog();
           
            folderDialog.Title = "Select a folder";
            folderDialog.InitialPath = relRegFileName;

            if (folderDialog.ShowDialog(this.Handle) == DialogResult.OK)
            {
                // A backslash is appended and then every trailing backslash is trimmed, so the
                // stored path ends without one whether or not DirectoryPath had it. For example,
                // "D:\Out" becomes "D:\Out\" and then "D:\Out".
                textReleaseRegisterFileName.Text = folderDialog.DirectoryPath + "\\";

                //Remove extra \
                if (textReleaseRegisterFileName.Text.EndsWith("\\"))
                {
                    textReleaseRegisterFileName.Text = textReleaseRegisterFileName.Text.TrimEnd("\\".ToCharArray());
                }
            }

            // Runs whether or not the user confirmed, so cancelling still re-checks the existing
            // text. The path part from MmDataManager.ExtractFilePath goes to ValidatePath; on
            // failure the error is set on the textbox, otherwise an empty message is passed.
            if (ValidatePath(MmDataManager.ExtractFilePath(textReleaseRegisterFileName.Text)) == false)
            {
                DisplayError.SetError(textReleaseRegisterFileName, "Please specify a valid path and save again.");
            }
            else
            {
                DisplayError.SetError(textReleaseRegisterFileName, "");
            }
        }

        /// <summary>
        /// Checked State change event of Check box -Release register
        /// That is, Create Release register file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkReleaseRegisterFile_CheckedChanged(object sender, EventArgs e)
        {
            // Enables OK and recomputes whether the register path controls may be used, since they
            // depend on this checkbox being checked.
            if (this.btnConfigOK.Enabled == false)
            {
                this.btnConfigOK.Enabled = true;
            }
            ValidateReleaseRegisterFileConfig();
        }

        /// <summary>
        /// If this handler is attached to EnabledChanged, it re-runs during
        /// ValidateReleaseStatusFileConfig, which sets this checkbox's Enabled. The nested pass
        /// computes the same value, and EnabledChanged fires only on a change, so the re-entry
        /// stops after one level.
        /// </summary>
        private void checkReleaseStatusFile_EnabledChanged(object sender, EventArgs e)
        {
            ValidateReleaseStatusFileConfig();
        }

        /// <summary>
        /// Same re-entry pattern as checkReleaseStatusFile_EnabledChanged, triggered when
        /// ValidateReleaseRegisterFileConfig sets chkReleaseRegisterFile.Enabled.
        /// </summary>
        private void chkReleaseRegisterFile_EnabledChanged(object sender, EventArgs e)
        {
            ValidateReleaseRegisterFileConfig();
        }



        private void textReleaseRegisterFileName_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void textRevisionCloudOffset_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void comboWeightListStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        #endregion

        #endregion

        /// <summary>
        /// The status combo follows the checkbox directly. Custom sort is allowed only when the
        /// table is placed and the schedule is not displayed by "Drawing Sheet"; for example,
        /// checked with "Drawing Sheet" gives false. This handler does not enable OK.
        /// </summary>
        private void checkPlaceWeightSummaryTable_CheckedChanged(object sender, EventArgs e)
        {
            comboWeightListStatus.Enabled = checkPlaceWeightSummaryTable.Checked;
            checkPlaceWeightTableByCustomSort.Enabled = ((checkPlaceWeightSummaryTable.Checked == true) && (comboDisplayScheduleBy.Text.Equals("Drawing Sheet") != true));
        }

        /// <summary>
        /// Besides enabling OK, it re-applies the insist rule, so the report checkbox's Enabled
        /// state is rechecked against insist and enable.
        /// </summary>
        private void checkReportBarsWithUnavailableBidItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            ValidateInsistBidItem();
        }

        private void checkReportBarsWithUnavailableBidStructure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        #region Estimate_Related

        /// <summary>
        /// A null or empty result from the picker leaves the textbox as it was. Any exception from
        /// the picker is swallowed, so a failed browse also leaves the text unchanged.
        /// </summary>
        private void buttonOffcutFileName_Click(object sender, EventArgs e)
        {
            try
            {
                string newOffcutFileFullPath = GetOffcutFilePathFromUser(textOffcutFileName.Text.Trim());
                if (!string.IsNullOrEmpty(newOffcutFileFullPath))
                {
                    textOffcutFileName.Text = newOffcutFileFullPath;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ShowOffcutFileNameError refreshes the error icon first. The text is then stored in the
        /// current settings under the current dimension unit mode, even when an error was just
        /// shown. Settings are skipped while _CurrentDialogSettings is null.
        /// </summary>
        private void textOffcutFileName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.btnConfigOK.Enabled == false)
                {
                    this.btnConfigOK.Enabled = true;
                }
                ShowOffcutFileNameError();
                if (_CurrentDialogSettings != null)
                {
                    _CurrentDialogSettings.Estimate.SetOffcutFilename(_CurrentDialogSettings.Localization.DimensionDisplayUnitMode, textOffcutFileName.Text);
                }
            }
            catch (Exception ex)
            {
                // Rethrows as MmException, keeping the message and the original exception as the
                // inner exception.
                throw new MaterialManager.DataManager.MmException(ex.Message, ex);
            }
        }

        #endregion Estimate_Related

        #region Helper_Methods_Estimate_Related

        /// <summary>
        /// Only an existing file seeds the picker with its name (without extension) and its folder.
        /// For example, an existing "C:\Jobs\offcuts.csv" gives "offcuts" and "C:\Jobs"; a missing
        /// file gives two empty strings. The extension and filter come from MmConfigManager
        /// configuration, and BizUtility.GetFileName's result is returned unchanged.
        /// </summary>
        private string GetOffcutFilePathFromUser(string existingOffcutFileFullPath)
        {
            try
            {
                string offcutFileName = string.Empty;
                string cwdirPath = string.Empty;
                if (File.Exists(existingOffcutFileFullPath))
                {
                    offcutFileName = Path.GetFileNameWithoutExtension(existingOffcutFileFullPath);
                    cwdirPath = Path.GetDirectoryName(existingOffcutFileFullPath);
                }

                string offcutFileExtention = MmDataManager.MmConfigManager.GetOffcutFileExtentionConfig();
                string offcutFileDialogFilter = MmDataManager.MmConfigManager.GetOffcutFileFilterConfig();

                return BizUtility.GetFileName(offcutFileName, offcutFileExtention, offcutFileDialogFilter, cwdirPath);
            }
            catch (Exception ex)
            {
                throw new MaterialManager.DataManager.MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks error for the configures file names using file name provider and display the error if any and returns result flag
        /// </summary>
        /// <returns></returns>
        private bool IsAnyConfigurationDialogError()
        {
            try
            {
                if (ShowOffcutFileNameError())
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new MaterialManager.DataManager.MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// A non-empty message from BizUtility.GetFileNameError means the name is invalid; it is
        /// attached to the textbox and true is returned. The check uses the resource default
        /// extension, while the picker uses the configured extension. On success it clears this
        /// provider and also calls DisplayError.Clear, which removes errors set elsewhere through
        /// DisplayError, such as the register path error.
        /// </summary>
        private bool ShowOffcutFileNameError()
        {
            try
            {
                string offcutFileNameError = BizUtility.GetFileNameError(textOffcutFileName.Text.Trim(), Properties.Resources.OffcutDefaultFileExtension);
                if (!string.IsNullOrEmpty(offcutFileNameError))
                {
                    dxErrorProviderOffcutFileName.SetError(textOffcutFileName, offcutFileNameError);
                    return true;
                }
                dxErrorProviderOffcutFileName.ClearErrors();
                DisplayError.Clear();
                return false;
            }
            catch (Exception ex)
            {
                throw new MaterialManager.DataManager.MmException(ex.Message, ex);
            }
        }

        #endregion Helper_Methods_Estimate_Related

        /// <summary>
        /// The flag is written into _CurrentDialogSettings as soon as the checkbox changes, not
        /// only when OK is pressed.
        /// </summary>
        private void checkShowFirstIssuedRevisionMark_CheckedChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
            if (_CurrentDialogSettings != null)
            {
                _CurrentDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark = checkShowFirstIssuedRevisionMark.Checked;
            }
        }

        /// <summary>
        /// Integer-backed identifiers from 0 to 6 for the dialog's tab pages, with Default as 0.
        /// </summary>
        public enum ETabPage : int
        {
            Default = 0,
            General = 1,
            Schedule = 2,
            Issue = 3,
            Localisation = 4,
            Release = 5,
            Reports = 6,
        }

        /// <summary>
        /// ComVisible(false) keeps these delegate types out of COM type information.
        /// ConfigSavedHandler is the only one shown that carries an argument, the configuration
        /// file name.
        /// </summary>
        [ComVisible(false)]
        public delegate void LabelColourOptionHandler();
        [ComVisible(false)]
        public delegate void DimensionSketchHandler();
        [ComVisible(false)]
        public delegate void ConfigSavedHandler(string ConfigFileName);
        [ComVisible(false)]
        public delegate void OffcutPathConfigurationHandler();

        /// <summary>
        /// The one delegate here marked internal; it has no ComVisible attribute.
        /// </summary>
        internal delegate void ShowFirstIssuedRevisionMarkEventHandler();

        [ComVisible(false)]
        public delegate void ConfigurationDialogLoad();

        private void comboLabelColourOptions_EditValueChanged(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }

        /// <summary>
        /// Layer names not already in the cloud-layer list are inserted at the front, in source
        /// order. The index advances only on an insert, so new names stay in order ahead of
        /// existing entries: with ["0"] present and ["A","0","B"] supplied, the result is
        /// ["A","B","0"]. The callout list gets the same inserts but is never checked for
        /// duplicates itself.
        /// </summary>
        private void AddLayerNamesToComboBoxEditor()
        {
            String[] layerNameList = MmDataManager.GetLayerNameList();
            int index = 0;
            foreach (string layerName in layerNameList)
            {
                if (repositoryRevisionCloudLayer.Items.Contains(layerName) == false)
                {
                    repositoryRevisionCloudLayer.Items.Insert(index, layerName);
                    repositoryRevisoinCalloutLayer.Items.Insert(index, layerName);
                    index++;
                }
            }
        }

        private void textRevCloudStartWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void textRevCloudEndWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void comboManagementSystemFile_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        private void btnBrowseExcelTemplate_Click(object sender, EventArgs e)
        {
            // The browser starts in a fixed subfolder under m_sReportTemplateDir.
            string initialDirectory = Path.Combine(m_sReportTemplateDir, "Excel Report Templates\\Schedule Report");
            string selectedExcelFile = BrowseForXltFileDialog(initialDirectory);
            // An empty string is BrowseForXltFileDialog's cancel result, so the combo is left
            // untouched.
            if (selectedExcelFile == string.Empty)
            {
                return;
            }
            // The file is added only if absent, so picking the same template twice does not
            // duplicate it; EditValue then selects it.
            if (!comboSchedExcelRptTemplate.Properties.Items.Contains(selectedExcelFile))
            {
                comboSchedExcelRptTemplate.Properties.Items.Add(selectedExcelFile);
            }
            comboSchedExcelRptTemplate.EditValue = selectedExcelFile;
        }

        private void comboExcelRptTemplate_EditValueChanged(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }

        /// <summary>
        /// Same flow as btnBrowseExcelTemplate_Click, using the weight report template folder and
        /// combo.
        /// </summary>
        private void btnBrowseWgtRotExcelTemplate_Click(object sender, EventArgs e)
        {
            string initialDirectory = Path.Combine(m_sReportTemplateDir, "Excel Report Templates\\Weight Report");
            string selectedExcelFile = BrowseForXltFileDialog(initialDirectory);
            if (selectedExcelFile == string.Empty)
            {
                return;
            }
            if (comboWgtRptExcelRptTemplate.Properties.Items.Contains(selectedExcelFile) == false)
            {
                comboWgtRptExcelRptTemplate.Properties.Items.Add(selectedExcelFile);
            }
            comboWgtRptExcelRptTemplate.EditValue = selectedExcelFile;
        }

        /// <summary>
        /// Same flow as btnBrowseExcelTemplate_Click, using the weight summary template folder and
        /// combo.
        /// </summary>
        private void btnBrowseWgtSummExcelTemplate_Click(object sender, EventArgs e)
        {
            string initialDirectory = Path.Combine(m_sReportTemplateDir, "Excel Report Templates\\Weight Summary Report");
            string selectedExcelFile = BrowseForXltFileDialog(initialDirectory);
            if (selectedExcelFile == string.Empty)
            {
                return;
            }
            if (comboWgtSumExcelRptTemplate.Properties.Items.Contains(selectedExcelFile) == false)
            {
                comboWgtSumExcelRptTemplate.Properties.Items.Add(selectedExcelFile);
            }
            comboWgtSumExcelRptTemplate.EditValue = selectedExcelFile;
        }

        private void comboWgtRptExcelRptTemplate_EditValueChanged(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }

        private void comboWgtSumExcelRptTemplate_EditValueChanged(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }

        /// <summary>
        /// Show Excel Template selection dialog
        /// </summary>
        /// <param name="initialDirectory"></param>
        /// <returns></returns>
        private string BrowseForXltFileDialog(string initialDirectory)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = Properties.Resources.Title_ExcelExport_OpenFile_Dialog;
            fileDialog.InitialDirectory = initialDirectory;
            fileDialog.RestoreDirectory = true;
            fileDialog.AddExtension = true;
            fileDialog.Filter = "Report Excel template files (xlt),(xltx)|*.XLT;*.XLTX;";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return string.Empty;
        }

        private void comboWgtRptExcelRptTemplate_EditValueChanged_1(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }

        private void comboWgtSumExcelRptTemplate_EditValueChanged_1(object sender, EventArgs e)
        {
            this.btnConfigOK.Enabled = true;
        }
        private void checkDisplayExtdLegDims_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;
        }

        /// <summary>
        /// Check folder has write access or not.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private bool HasWriteAccessToFolder(string folderPath)
        {
            if (string.IsNullOrWhiteSpace(folderPath))
                return false;

            try
            {
                Directory.GetAccessControl(folderPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void checkPlaceWeightTableByCustomSort_EditValueChanged(object sender, EventArgs e)
        {
            if (this.btnConfigOK.Enabled == false)
                this.btnConfigOK.Enabled = true;

        }
        #region Methods for Enable/Disable features


        /// <summary>
        /// FormClosing fires on every close, so dialog settings are saved through DialogUtility
        /// whether the dialog ends by OK, cancel or the close box.
        /// </summary>
        private void ConfigurationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogUtility.SaveDialogSettings(this);
        }

        /// <summary>
        /// This and the next two helpers each return one checkbox's Checked value, which is the
        /// flag the release validators test.
        /// </summary>
        private bool IsReleaseFeatureEnabled()
        {
            if (checkEnableReleasesFeature.Checked)
            {
                return true;
            }
            return false;
        }

        private bool IsSynchronizeReleaseStatusWithFileConfigured()
        {
            if (checkReleaseStatusFile.Checked)
            {
                return true;
            }
            return false;
        }

        private bool IsGenerateReleaseRegisterFileConfigured()
        {
            if (chkReleaseRegisterFile.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether the production output is set as Harris file output
        /// </summary>
        /// <returns></returns>
        private bool IsConfiguredForHarrisOutput()
        {
            if (comboProdOutputSystem.Text.Equals("Harris File Output (.TSV)", StringComparison.InvariantCultureIgnoreCase))
            {
                return true; 
            }
            return false; 
        }

        /// <summary>
        /// True only when the release feature is on and the .TSV output is not selected. For
        /// example, feature on with .TSV selected gives false, and feature off gives false for any
        /// output.
        /// </summary>
        private bool CanEnableReleaseStatusConfig()
        {
            bool re = false;

            bool isReleaseEnabled = IsReleaseFeatureEnabled();
            bool isHarrisConfigured = IsConfiguredForHarrisOutput(); 

            if (isReleaseEnabled== true && isHarrisConfigured == false)
            {
                re = true;
            }
            return re;
        }

        /// <summary>
        /// Validate and configure the Release Status File
        /// </summary>
        private void ValidateReleaseStatusFileConfig()
        {
            // check w.r.t Release Feature State
            bool canEnableConfig = CanEnableReleaseStatusConfig();
            checkReleaseStatusFile.Enabled = canEnableConfig;

            bool suportConfigured = IsSynchronizeReleaseStatusWithFileConfigured();
            // Show/hide the controls
            bool isShowGui = false;
            if (canEnableConfig == true)
            {
                if (suportConfigured == true)
                {
                    isShowGui = true;
                }
            }
            labelReleaseFilename.Enabled = isShowGui;
            textReleaseFileName.Enabled = isShowGui;
            buttonReleaseBrowse.Enabled = isShowGui;

            //validating release register file 
            ValidateReleaseRegisterFileConfig();
        }

        /// <summary>
        /// Chains onto the status rule: the release feature must be on, the output must not be
        /// .TSV, and the status checkbox must be checked. For example, feature on with .TSV
        /// selected gives false even if the status box is still checked.
        /// </summary>
        private bool CanEnableReleaseRegisterConfig()
        {
            bool isReleaseFeatureEnabled= CanEnableReleaseStatusConfig();
            bool isReleaseStatusFile = IsSynchronizeReleaseStatusWithFileConfigured();
            if (isReleaseFeatureEnabled == true && isReleaseStatusFile == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validate and configure the Release Register file field
        /// </summary>
        private void ValidateReleaseRegisterFileConfig()
        {
            // check w.r.t Release Feature State
            bool canEnableConfig = CanEnableReleaseRegisterConfig();
            chkReleaseRegisterFile.Enabled = canEnableConfig;

            bool isconfigured = IsGenerateReleaseRegisterFileConfigured();

            // Show/hide the controls
            bool isShowGui = false;
            if (canEnableConfig == true)
            {
                if (isconfigured == true)
                {
                    isShowGui = true;
                }
            }
            lblRelRegisterPath.Enabled = isShowGui;
            textReleaseRegisterFileName.Enabled = isShowGui;
            buttonRelRegFilePath.Enabled = isShowGui;
        }

        private void ValidateProductionOutputConfiguration()
        {            
            string currentSelection = comboProdOutputSystem.Text;
            // The current selection is passed to configurePODlg on every call, even while the
            // release feature is off.
            configurePODlg._productionOutput = currentSelection;

            bool enableConfigureButton = false;
            // The configure button is enabled only when the feature is on and one of three outputs
            // is selected; one is matched by literal text and two by resource strings, all
            // ignoring case.
            if (IsReleaseFeatureEnabled() == true)
            {
                if (currentSelection.Equals("RMS File Output (.CDI)", StringComparison.InvariantCultureIgnoreCase) ||
                    currentSelection.Equals(Properties.Resources.Production_Output_System_Description_Excel, StringComparison.InvariantCultureIgnoreCase) ||
                    currentSelection.Equals(Properties.Resources.Production_Output_System_Description_Harris, StringComparison.InvariantCultureIgnoreCase)) 
                {
                    enableConfigureButton = true;
                }
            }
            btn_ConfigurePO.Enabled = enableConfigureButton;

        }

        /// <summary>
        /// Does nothing unless both settings snapshots exist. It acts when the dimension unit mode
        /// changed, or when the offcut file names for each snapshot's mode differ, ignoring case.
        /// It then rewrites the offcut input CSV and raises OffcutPathConfiguration only if that
        /// write returns true.
        /// </summary>
        private void RefreshOffcutListPalette()
        {
            try
            {
                if (_InitialDialogSettings == null || _CurrentDialogSettings == null)
                {
                    return;
                }
                string initOffcutFilename = _InitialDialogSettings.Estimate.GetOffcutFileName(_InitialDialogSettings.Localization.DimensionDisplayUnitMode);
                string currentOffcutFilename = _CurrentDialogSettings.Estimate.GetOffcutFileName(_CurrentDialogSettings.Localization.DimensionDisplayUnitMode);
                // Refresh offcut list palette to make relevant changes to calculate offcut weight
                if ((_InitialDialogSettings.Localization.DimensionDisplayUnitMode != _CurrentDialogSettings.Localization.DimensionDisplayUnitMode)
                    || (String.Equals(initOffcutFilename, currentOffcutFilename, StringComparison.OrdinalIgnoreCase) == false))
                {
                    // The CSV unit is taken from MmDataManager.MmUnitsManager's global mode, not
                    // from _CurrentDialogSettings: Imperial gives Inch, and any other mode gives
                    // Millimeter.
                    CSODimensionUnitType inputOffcutCsvFileUnitType = default(CSODimensionUnitType);
                    if (MmDataManager.MmUnitsManager.DimensionDisplayUnitMode == EUnitMode.Imperial)
                    {
                        inputOffcutCsvFileUnitType = CSODimensionUnitType.Inch;
                    }
                    else
                    {
                        inputOffcutCsvFileUnitType = CSODimensionUnitType.Millimeter;
                    }
                    // Write input csv file with selected unit
                    if (MmDataManager.WriteOffcutInputCsv(currentOffcutFilename, inputOffcutCsvFileUnitType))
                    {
                        // The null-conditional invoke makes this a no-op when nothing is
                        // subscribed.
                        OffcutPathConfiguration?.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }
        #endregion Methods for Enable/Disable features
    }
}
