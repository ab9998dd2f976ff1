/*
 * Prepares and runs a settings dialog. On load it restores saved dialog settings and sets captions
 * and visibility by country. It then sets the icon and report template folders, initialises each
 * tab, opens the requested tab, pulls the configuration into the controls and writes it back to
 * the XML file. The OK handler publishes flags, may auto-combine every drawing sheet, copies the
 * controls into the configuration, saves it and refreshes dependent views. Cancel saves the
 * controls to a temporary file and compares it with the real file before asking to close. Two
 * settings snapshots, _InitialDialogSettings and _CurrentDialogSettings, are compared to decide
 * whether the dimensioned sketch must be redrawn, and are re-aligned after each apply.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using MaterialManager;
using MaterialManager.DataManager;
using CommonDialogsLibrary.Properties;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        #region EventHandler
        private void ConfigurationDialog_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                DialogUtility.RestoreDialogSettings(this);

                if (MmDataManager.Country == ECountry.SOUTH_AFRICA)
                {
                    groupStockBarOptimizer.Visible = true;
                    // The group is shown for South Africa but greyed out unless the optimiser is
                    // allowed, so the user sees the option without being able to change it.
                    groupStockBarOptimizer.Enabled = MmDataManager.IsStockBarOptimiserAllowed;
                }
                else
                {
                    groupStockBarOptimizer.Visible = false;
                }

                if (MmDataManager.Country == ECountry.AUSTRALIA)
                {
                    // Australia gets the "color" spelling here; the other countries keep the
                    // caption set in the designer.
                    labelReleaseColour.Text = "Apply release color to label on";
                }

                // Subscribers run after the stock bar group and release label are set, but before
                // the captions, tab initialisation and configuration load below. The null check
                // skips the call when nothing is attached.
                if (ConfigurationDialogLoaded != null)
                {
                    ConfigurationDialogLoaded();
                }
                // South Korea and Hong Kong share the South African "schedule" wording, while
                // Australia uses "bar list" wording. Any other country keeps the designer
                // captions.
                if (MmDataManager.Country == ECountry.SOUTH_KOREA || MmDataManager.Country == ECountry.HONGKONG)
                {
                    this.Text = MmDataManager.ProductName + " - Configure Settings";
                    label_Config_TitleDesc.Text = "Choose your preferred product settings including your revision management preferences, preferred schedule format, units formatting, production system settings, and the design and contents of your printed reports. These settings can be saved in a configuration file which can be shared between several computers to maintain consistent standards.";
                    groupBoxSOD.Text = "Schedule on drawing and printed report data options";
                    labelDisplayScheduleBy.Text = "Display schedule by";
                    labelSODTemplate.Text = "Schedule table on drawing template";
                    btnPresetScheduleFormat.Text = "Preset schedule format...";
                    labelTableType.Text = "Schedule type";
                    ScheduleTab.Text = "Schedule";
                    groupBox1.Text = "Schedule on drawing display options";
                    groupBoxSOD.Text = "Schedule on drawing and printed report data options";
                    checkShowDimensionedSketches.Text = "Show dimensioned bar shape sketches";
                    labelSchRevSystem.Text = "Schedule revision system";
                    groupBoxCustomSettings.Text = "Custom schedule revision system settings";
                    labelSchHeaderRevMark.Text = "Schedule header revision mark";
                    labelSchedStrikeoutFormat.Text = "Schedule strike-out format";
                    LocalisationTab.Text = "Localisation";
                    groupBoxBarScheduleReport.Text = "Bar schedule report format";
                }
                else if (MmDataManager.Country == ECountry.AUSTRALIA)
                {
                    this.Text = MmDataManager.ProductName + " - Configure Settings";
                    label_Config_TitleDesc.Text = "Choose your preferred product settings including your revision management preferences, preferred bar list format, units formatting, production system settings, and the design and contents of your printed reports. " + "These settings can be saved in a configuration file which can be shared between several computers to maintain consistent standards.";
                    groupBoxSOD.Text = "Bar list on drawing and printed report data options";
                    labelDisplayScheduleBy.Text = "Display bar list by";
                    labelSODTemplate.Text = "Bar list table on drawing template";
                    btnPresetScheduleFormat.Text = "Preset bar list format...";
                    labelTableType.Text = "Bar list type";
                    ScheduleTab.Text = "Bar list";
                    groupBox1.Text = "Bar list on drawing display options";
                    groupBoxSOD.Text = "Bar list on drawing and printed report data options";
                    checkShowDimensionedSketches.Text = "Show dimensioned bend type sketches";
                    labelSchRevSystem.Text = "Bar list revision system";
                    groupBoxCustomSettings.Text = "Custom bar list revision system settings";
                    labelSchHeaderRevMark.Text = "Bar list header revision mark";
                    labelSchedStrikeoutFormat.Text = "Bar list strike-out format";
                    LocalisationTab.Text = "Localization";
                    groupBoxBarScheduleReport.Text = "Bar list report format";
                }
                else if (MmDataManager.Country == ECountry.SOUTH_AFRICA)
                {
                    this.Text = MmDataManager.ProductName + " - Configure Settings";
                    label_Config_TitleDesc.Text = "Choose your preferred product settings including your revision management preferences, preferred schedule format, units formatting, production system settings, and the design and contents of your printed reports. " + "These settings can be saved in a configuration file which can be shared between several computers to maintain consistent standards.";
                    groupBoxSOD.Text = "Schedule on drawing and printed report data options";
                    labelDisplayScheduleBy.Text = "Display schedule by";
                    labelSODTemplate.Text = "Schedule table on drawing template";
                    btnPresetScheduleFormat.Text = "Preset schedule format...";
                    labelTableType.Text = "Schedule type";
                    ScheduleTab.Text = "Schedule";
                    groupBox1.Text = "Schedule on drawing display options";
                    groupBoxSOD.Text = "Schedule on drawing and printed report data options";
                    checkShowDimensionedSketches.Text = "Show dimensioned bar shape sketches";
                    labelSchRevSystem.Text = "Schedule revision system";
                    groupBoxCustomSettings.Text = "Custom schedule revision system settings";
                    labelSchHeaderRevMark.Text = "Schedule header revision mark";
                    labelSchedStrikeoutFormat.Text = "Schedule strike-out format";
                    LocalisationTab.Text = "Localisation";
                    groupBoxBarScheduleReport.Text = "Bar schedule report format";
                }

                // Reads the icon from an embedded resource. If the resource name is not found, the
                // stream is null and the designer icon stays.
                System.IO.Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");

                if (s != null)
                {
                    Icon localIcon = new Icon(s);

                    Icon = localIcon;
                    // The stream is disposed once the Icon has been built from it.
                    s.Dispose();
                }
                this.btnConfigSetAsDefault.Visible = false;
                // Plain string concatenation, so m_sWorkingDir must already end with a backslash.
                // For example, "C:\Work\" gives "C:\Work\Templates\Reports\".
                m_sReportTemplateDir = m_sWorkingDir + @"Templates\Reports\";
                m_sExcelBarScheduleReportTemplateDir = m_sWorkingDir + @"Templates\Reports\Excel Report Template\Schedule Report\";
                m_sExcelWeightReportTemplateDir = m_sWorkingDir + @"Templates\Reports\Excel Report Templates\Weight Report\";
                m_sExcelWeightSummaryReportTemplateDir = m_sWorkingDir + @"Templates\Reports\Excel Report Templates\Weight Summary Report\";
                // Every tab is initialised before the tab selection and UpdateConfiguration below,
                // so each control exists in its initial state before configuration values are
                // pushed into it.
                this.InitialiseSettingsForGeneralTab();
                this.InitialiseSettingsForScheduleTab();
                this.InitialiseSettingsForLocalisationTab();
                this.InitialiseSettingsForIssueRevisionTab();
                this.InitialiseSettingsForReportsTab();
                this.InitialiseSettingsForReleaseOrderTab();
                this.InitialiseSettingsForEstimateTab();
                // Cleared after all tabs are initialised, so only strike-out format changes made
                // after loading are counted.
                IsStrikeOutFormatChanged = false;

                // Set tab page
                switch (this.CurrentTabPage)
                {
                    // Default and General share a branch. Any value without its own case falls to
                    // the default branch and also opens the General tab. SelectedTab is assigned
                    // only when it differs from the requested tab.
                    case ConfigurationDialog.ETabPage.Default:
                    case ConfigurationDialog.ETabPage.General:
                        if (this.configTabControl.SelectedTab != this.GeneralTab)
                        {
                            configTabControl.SelectedTab = this.GeneralTab;
                        }
                        break;
                    case ConfigurationDialog.ETabPage.Issue:
                        if (this.configTabControl.SelectedTab != this.IssueRevisionTab)
                        {
                            configTabControl.SelectedTab = this.IssueRevisionTab;
                        }
                        break;
                    case ConfigurationDialog.ETabPage.Localisation:
                        if (this.configTabControl.SelectedTab != this.LocalisationTab)
                        {
                            configTabControl.SelectedTab = this.LocalisationTab;
                        }
                        break;
                    case ConfigurationDialog.ETabPage.Release:
                        if (this.configTabControl.SelectedTab != this.ReleaseOrderTab)
                        {
                            configTabControl.SelectedTab = this.ReleaseOrderTab;
                        }
                        break;
                    case ConfigurationDialog.ETabPage.Reports:
                        if (this.configTabControl.SelectedTab != this.ReportTab)
                        {
                            configTabControl.SelectedTab = this.ReportTab;
                        }
                        break;
                    case ConfigurationDialog.ETabPage.Schedule:
                        if (this.configTabControl.SelectedTab != this.ScheduleTab)
                        {
                            configTabControl.SelectedTab = this.ScheduleTab;
                        }
                        break;
                    default:
                        if (this.configTabControl.SelectedTab != this.GeneralTab)
                        {
                            configTabControl.SelectedTab = this.GeneralTab;
                        }
                        break;
                }

                // Read file name and apply the settings of the file to UI.
                string fileName = MmDataManager.MmConfigManager.XMLFileName;

                bool blsLocalOnly = false;	// Get UI restored from both local and system files

                UpdateConfiguration(blsLocalOnly);

                // Save UI content back to xml content (To make sure any new UI will be the same as xml content)
                if (!String.IsNullOrEmpty(fileName) && ((File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }

                // Runs whether or not the attribute check ran, so the file ends up matching the
                // controls, including any new control the file had no entry for.
                this.MmDataManager.MmConfigManager.CopyDataToXmlFile(fileName);

                // OK starts disabled, and the OK handler disables it again after applying.
                btnConfigOK.Enabled = false;
                // Both output system entries are removed unless both features are licensed. For
                // example, if SouleXML is licensed but aSaRDX is not, neither entry stays in the
                // combo.
                if (!MmDataManager.IsFeatureLicensed(MmFeatures.SouleXML) || !MmDataManager.IsFeatureLicensed(MmFeatures.aSaRDX))
                {
                    comboProdOutputSystem.Properties.Items.Remove(Resources.Production_Output_System_Description_SouleXML);
                    comboProdOutputSystem.Properties.Items.Remove(Resources.Production_Output_System_Description_aSaRDX);
                }
                EnableDisableReleaseControls();
                // Both snapshots start equal but as separate objects, so edits recorded in
                // _CurrentDialogSettings do not change the baseline that RefreshDimSketch compares
                // against.
                _CurrentDialogSettings = _InitialDialogSettings.DeepClone();
            }
            catch (Exception exc)
            {
                // Any failure during loading is shown to the user, and the dialog stays open with
                // whatever was initialised before the exception.
                MessageBox.Show(exc.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the dialog for the current session. It publishes flags, copies the controls into
        /// the configuration and saves the XML file, then updates the label colour option and
        /// dependent views before making the current settings the new baseline.
        /// </summary>
        private void btnConfigOK_Clicked(System.Object sender, System.EventArgs e)
        {
            InvokeSpecificInfoDialog(null, APPLY_USER_INFOID);

            if (this.btnConfigOK.Enabled)
            {
                this.btnConfigOK.Enabled = false;
            }

            // m_advancedOptionsDlg must exist here, because the tapered bar flag is read from it
            // on every apply.
            MmDataManager.EnableReleaseStatus = IsReleaseFeatureEnabled();
            MmDataManager.ShowTaperedBarsStatus = m_advancedOptionsDlg.ShowTaperedRange;
            // When MmDataManager.Always is set, every drawing sheet is auto-combined in
            // approximate mode. The loop relies on the call filling dList through the ref
            // parameter.
            if (MmDataManager.Always)
            {
                MmDrawingSheet[] dList = null;
                MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref dList);
                for (int i = 0; i < dList.Length; i++)
                {
                    MmDataManager.AutoCombine(EAutocombine.SK_AUTOCOMBINE_APPROXIMATE, dList[i].DrawingSheetNo);
                }
            }
            bool bls_Local = true;
            var fileName = MmDataManager.MmConfigManager.XMLFileName.ToLower(CultureInfo.InvariantCulture);
            // Unlike load and cancel, this passes true, and the result is saved straight to the
            // configured XML file on the next lines.
            UpdateConfiguration(bls_Local);
            // Resets the error flag, sets the error log header and starts the error counter at 1,
            // ready for messages gathered on a later apply.
            m_bError = false;
            this.errorLog = "The following changes cannot be applied due to the following reasons:\n\n";
            this.errorNum = 1;

            MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
            this.m_bUpdate = true;
            MmDataManager.DimensionSketches = this.checkShowDimensionedSketches.Checked;
            // The old option is kept so a change can be detected. Only the two exact combo texts
            // change the option; any other text leaves it as it was and triggers no refresh. For
            // example, if the option was COLOUR_BY_ORDERING and the combo reads "Release
            // assignment", it becomes COLOUR_BY_RELEASING and ReleaseLabelColourConfigChanged
            // runs.
            var labelColourOption = MmDataManager.LabelColourOption;
            switch (this.comboLabelColourOptions.Text)
            {
                case "Release assignment":
                    MmDataManager.LabelColourOption = ELabelColorOption.COLOUR_BY_RELEASING;
                    break;
                case "Order materials":
                    MmDataManager.LabelColourOption = ELabelColorOption.COLOUR_BY_ORDERING;
                    break;
                default:
                    break;
            }
            if (labelColourOption != MmDataManager.LabelColourOption)
            {
                ReleaseLabelColourConfigChanged();
            }
            // Must run before UpdateInitialSettingOnApply. After that call the two snapshots are
            // equal and no sketch change could be detected.
            this.RefreshDimSketch();
            // Uses the same condition that enables the stock bar group on load, so the offcut
            // palette is refreshed only where the optimiser is in use.
            if (MmDataManager.Country == ECountry.SOUTH_AFRICA && MmDataManager.IsStockBarOptimiserAllowed)
            {
                RefreshOffcutListPalette();
            }
            // The applied settings become the baseline, so the next apply compares against them
            // rather than against the settings at load.
            this.UpdateInitialSettingOnApply();
        }

        #endregion
        #region Public Methods
        //REFRESH DIMENSIONED BAR SHAPE SKETCH ONLY IF SHOW DIMENSIONED SKETCH OR LENGTH UNITS ARE CHANGED 
        private void RefreshDimSketch()
        {
            try
            {
                // Without the DimSketch callback or either snapshot there is nothing to compare or
                // call, so the method returns without doing anything.
                if (DimSketch == null || _InitialDialogSettings == null || _CurrentDialogSettings == null)
                    return;
                bool isRefreshDimSketchNeeded = false;
                // Toggling the sketch option always forces a redraw. Otherwise a redraw is needed
                // only while sketches are shown and a setting that affects dimension text has
                // changed.
                if (_InitialDialogSettings.Schedule.ShowDimensionedBarShapeSketch != _CurrentDialogSettings.Schedule.ShowDimensionedBarShapeSketch)
                    isRefreshDimSketchNeeded = true;
                else
                {
                    if (checkShowDimensionedSketches.Checked)
                    {
                        // Unit and precision are compared ignoring case, so "mm" against "MM" is
                        // no change while "mm" against "m" is. Fraction symbols and
                        // dash-for-inches are plain boolean comparisons.
                        if (string.Compare(_InitialDialogSettings.Localization.LengthUnit, _CurrentDialogSettings.Localization.LengthUnit, StringComparison.OrdinalIgnoreCase) != 0 ||
                           string.Compare(_InitialDialogSettings.Localization.LengthPrecision, _CurrentDialogSettings.Localization.LengthPrecision, StringComparison.OrdinalIgnoreCase) != 0
                           || _InitialDialogSettings.Localization.UseFractionSymbols != _CurrentDialogSettings.Localization.UseFractionSymbols || _InitialDialogSettings.Localization.UseDashForInches != _CurrentDialogSettings.Localization.UseDashForInches)
                            isRefreshDimSketchNeeded = true;
                    }
                }
                if (isRefreshDimSketchNeeded)
                    DimSketch();

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as MmException with the original exception kept as the
                // inner exception. The OK handler has no catch of its own, so the error reaches
                // its caller.
                throw new MmException(ex.Message, ex);
            }
        }

        private void UpdateInitialSettingOnApply()
        {
            // A deep clone keeps later edits to the current snapshot from changing the baseline.
            _InitialDialogSettings = _CurrentDialogSettings.DeepClone();
        }
        /// <summary>
        /// Detects unapplied edits by saving the controls to a temporary XML file and comparing it
        /// with the configured file. It asks before discarding them.
        /// </summary>
        private void btnConfigCancel_Clicked(System.Object sender, System.EventArgs e)
        {
            bool blsLocalOnly = false;	// Get UI restored from both local and system files
            string fileName = MmDataManager.MmConfigManager.XMLFileName;

            // ClientWorkingDirectory is concatenated directly, so it must end with a path
            // separator for the temporary file to land inside it.
            var localFileName = MmDataManager.ClientWorkingDirectory + "tempXml.xml";

            // Without a client working directory, the temporary file goes under the registry
            // ExeDir value. If the key cannot be opened, the name stays empty.
            if (string.IsNullOrEmpty(MmDataManager.ClientWorkingDirectory))
            {
                var key = MmDataManager.GetRegistryKey(true);
                localFileName = string.Empty;
                if (key != null)
                {
                    localFileName = (String)key.GetValue("ExeDir") + @"\" + @"RALNELIX-RC\";
                    localFileName += "tempXml.xml";
                }
            }

            // The controls are copied into the configuration and saved to the temporary file. The
            // real file is then reloaded, so the in-memory configuration goes back to its saved
            // state whatever the user answers.
            UpdateConfiguration(blsLocalOnly);
            MmDataManager.MmConfigManager.SaveXmlFile(localFileName);
            MmDataManager.MmConfigManager.LoadXmlFile(fileName);

            // CompareXmlFile returning false means the two files differ. The prompt defaults to No
            // (Button2), so pressing Enter keeps the dialog open.
            if (CompareXmlFile(fileName, localFileName) == false)
            {
                if (MessageBox.Show("You have made changes to the configuration settings. These changes have not been applied or saved. Use the apply button to save these changes for just this drawing session." +
                    " Alternatively use the save button to store a copy of these settings for future drawing sessions. " +
                    "\n\nAre you sure you want to exit the configuration settings without saving these changes?", MmDataManager.ProductName,
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2)
                                    == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes discards the edits. The configuration in memory already matches the
                    // reloaded file.
                    this.Close();
                }
                else
                {
                    // Clearing DialogResult stops a modally shown form from closing on this click,
                    // so the user can still apply or save.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
        }

        #endregion

        #region Private Methods
        private void btnConfigHelp_Clicked(System.Object sender, System.EventArgs e)
        {
            string sModuleFileName = null;

            // Fills sModuleFileName through the ref parameter, and the result is passed to
            // Help.SetInstalledPath before any topic is shown.
            this.MmDataManager.GetApplicationPath(ref sModuleFileName);
            Help.SetInstalledPath(sModuleFileName);
            // Each tab maps to its own help topic, checked in order against the selected tab.
            if (this.configTabControl.SelectedTab == this.GeneralTab)
            {
                // General Tab                
                Help.ShowHelp(Handle, @"MM_Schedule_Configurations");
            }
            else if (this.configTabControl.SelectedTab == this.ScheduleTab)
            {
                // Barlist Tab
                Help.ShowHelp(Handle, @"MM_Schedule_Barlist_Configuration_Settings");
            }
            else if (this.configTabControl.SelectedTab == this.IssueRevisionTab)
            {
                // Issuing Revision Tab
                Help.ShowHelp(Handle, @"MM_Issuing_revision_Configuration_Settings");
            }
            else if (this.configTabControl.SelectedTab == this.LocalisationTab)
            {
                // Localisation Tab
                Help.ShowHelp(Handle, @"MM_Localisation_Configuration_Settings");
            }
            else if (this.configTabControl.SelectedTab == this.ReleaseOrderTab)
            {
                // Release Ordering Tab
                Help.ShowHelp(Handle, @"MM_Release_Ordering_Configuration_Settings");
            }
            else if (this.configTabControl.SelectedTab == this.ReportTab)
            {
                // Reports Tab
                Help.ShowHelp(Handle, @"MM_Reports_Configuration_Settings");
            }
            else if (this.configTabControl.SelectedTab == this.tabEstimate)
            {
                // Estimates Tab
                Help.ShowHelp(Handle, @"MM_Estimate_Configuration");
            }
            else
            {
                // Any tab not matched above opens the general configuration topic.
                Help.ShowHelp(Handle, @"MM_General_Configuration_Settings");
            }


        }
        #endregion
    }
}
