/*
 * Moves report-template, revision and General-tab settings between the configuration dialog's
 * controls and the configuration store. Every read and write goes through
 * MmDataManager.MmConfigManager: a logical key such as "BarSchedRpt/TemplateName" is turned into
 * an XML token path, and an attribute on that path ("UserVal", or "DefaultVal" as a fallback) is
 * read or set. InitialiseSettingsForReportsTab fills the Reports tab from the store, and
 * EnableDisableRevisionSettings reacts to the revision-system choice. UpdateConfiguration is the
 * save path: it runs the per-tab writers in a fixed order, then the sub-dialog writers whose flags
 * are set, then shows the collected error log.
 */
using System;
using System.Windows.Forms;
using ReportEngine;
using System.Data.SqlClient;
using MaterialManager.DataManager;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Microsoft.Win32;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills three .repx template combos and three Excel template combos from the
        /// configuration, then shows or hides the Excel group. For each .repx combo the display
        /// text goes into the combo while the raw option string goes into a parallel list
        /// (m_aBarSchedRepTemplates, m_aWeightRepTemplates, m_aWeightSummaryTemplates) in the same
        /// order. A combo item's index therefore finds its stored value in the matching list.
        /// </summary>
        private void InitialiseSettingsForReportsTab()
        {
            //Bar Schedule Report
            switch (MmDataManager.Country)
            {
                // Only these four countries change the caption; any other country value keeps
                // whatever caption the group box already has.
                case ECountry.BritishStandard:
                    groupBoxBarScheduleReport.Text = "Bar list report format";
                    break;
                case ECountry.Australia:
                case ECountry.NewZealand:
                case ECountry.Canada:
                    groupBoxBarScheduleReport.Text = "Bar schedule report format";
                    break;
            }
            // Copies the caption chosen above, so the Excel label uses the same wording as the bar
            // schedule group.
            ExcelTemplatLabel.Text = groupBoxBarScheduleReport.Text;
            // Tell report that the database containing its report has this connection string
            m_Report.SetConnectionString(m_sConnectionString);
            // Pass drawing sheet number to the report
            m_Report.SetDrawingSheetNoAndJobNumber(m_sDrawingSheetNo, m_sProjectID);
            // The report object gets its connection string, sheet and job numbers and data manager
            // before any template is listed.
            m_Report.SetDataManager(_mmDataManager);

            m_aBarSchedRepTemplates.Clear();
            m_aWeightRepTemplates.Clear();
            m_aWeightSummaryTemplates.Clear();

            // The "UserVal" attribute holds the current selection, and GetOptionConfigValue holds
            // the allowed choices. When the choices come back null, the loop is skipped and the
            // combo stays empty.
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSchedRpt/TemplateName");
            string sAttribName = "UserVal";
            string sCurrentBarSchedTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            string presentTemplateFileNameTemplate = "";
            string[] sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);

            this.comboSchedRepTemplate.Properties.Items.Clear();
            if (sOptionValues != null)
            {
                for (int i = 0; i < sOptionValues.Length; i++)
                {
                    presentTemplateFileNameTemplate = sOptionValues[i];

                    // Only options ending in ".repx" go through GetReportTemplateFileName; any
                    // other option is shown exactly as stored.
                    if (presentTemplateFileNameTemplate.EndsWith(".repx"))
                    {
                        presentTemplateFileNameTemplate = GetReportTemplateFileName(presentTemplateFileNameTemplate);
                    }

                    comboSchedRepTemplate.Properties.Items.Add(presentTemplateFileNameTemplate);
                    // Stores the unconverted option at the same position as the combo item just
                    // added.
                    m_aBarSchedRepTemplates.Add(sOptionValues[i]);
                }
            }
            // The current value is converted by the same rule as the items, so EditValue matches
            // the text of one of the combo entries.
            if (sCurrentBarSchedTemplate.EndsWith(".repx"))
            {
                comboSchedRepTemplate.EditValue = GetReportTemplateFileName(sCurrentBarSchedTemplate);
            }
            else
            {
                comboSchedRepTemplate.EditValue = sCurrentBarSchedTemplate;
            }

            //Weight Report
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
            sAttribName = "UserVal";
            // Weight report template: same read, fill and convert steps as the bar schedule combo,
            // paired with m_aWeightRepTemplates.
            string sCurrentWeightTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            this.comboWeightRepTemplate.Properties.Items.Clear();
            if (sOptionValues != null)
            {
                for (int i = 0; i < sOptionValues.Length; i++)
                {
                    presentTemplateFileNameTemplate = sOptionValues[i];
                    if (presentTemplateFileNameTemplate.EndsWith(".repx"))
                    {
                        presentTemplateFileNameTemplate = GetReportTemplateFileName(presentTemplateFileNameTemplate);
                    }

                    comboWeightRepTemplate.Properties.Items.Add(presentTemplateFileNameTemplate);
                    m_aWeightRepTemplates.Add(sOptionValues[i]);
                }
            }
            if (sCurrentWeightTemplate.EndsWith(".repx"))
            {
                comboWeightRepTemplate.EditValue = GetReportTemplateFileName(sCurrentWeightTemplate);
            }
            else
            {
                comboWeightRepTemplate.EditValue = sCurrentWeightTemplate;
            }


            //Summary Report
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
            sAttribName = "UserVal";
            // Weight summary template: same pattern again, paired with m_aWeightSummaryTemplates.
            string sCurrentWeightSummaryTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            this.comboSummaryRepTemplate.Properties.Items.Clear();
            if (sOptionValues != null)
            {
                for (int i = 0; i < sOptionValues.Length; i++)
                {
                    presentTemplateFileNameTemplate = sOptionValues[i];
                    if (presentTemplateFileNameTemplate.EndsWith(".repx"))
                    {
                        presentTemplateFileNameTemplate = GetReportTemplateFileName(presentTemplateFileNameTemplate);
                    }
                    comboSummaryRepTemplate.Properties.Items.Add(presentTemplateFileNameTemplate);
                    m_aWeightSummaryTemplates.Add(sOptionValues[i]);
                }
            }
            if (sCurrentWeightSummaryTemplate.EndsWith(".repx"))
            {
                comboSummaryRepTemplate.EditValue = GetReportTemplateFileName(sCurrentWeightSummaryTemplate);
            }
            else
            {
                comboSummaryRepTemplate.EditValue = sCurrentWeightSummaryTemplate;
            }

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ShowExcelTemplateFeature");
            // An empty token path means the key is not in the configuration, so the Excel feature
            // is treated as off.
            if (string.IsNullOrEmpty(sXmlTokenPath))
            {
                m_bShowExcelReportFeature = false;
            }
            else
            {
                sAttribName = "UserVal";
                // bool.TryParse accepts "true" or "false" in any letter case. Anything else,
                // including null, leaves the feature off.
                if (!bool.TryParse(MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName), out m_bShowExcelReportFeature))
                {
                    m_bShowExcelReportFeature = false;
                }
            }
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/BarSchedExcelRpt/TemplateName");
            sAttribName = "UserVal";
            string sAttribNameDefault = "DefaultVal";
            // For the Excel templates, an empty or missing "UserVal" falls back to the
            // "DefaultVal" attribute on the same path.
            sCurrentBarSchedTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (string.IsNullOrEmpty(sCurrentBarSchedTemplate))
            {
                sCurrentBarSchedTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribNameDefault);
            }
            // EditValue is set before the items are added, so the current value is shown even when
            // it is not among the listed options.
            this.comboSchedExcelRptTemplate.EditValue = sCurrentBarSchedTemplate;

            sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            if (sOptionValues != null)
            {
                foreach (string option in sOptionValues)
                {
                    comboSchedExcelRptTemplate.Properties.Items.Add(option);
                }
            }

            // These two release-based templates are taken out of the bar schedule Excel list after
            // filling, so they are not offered even when the configuration lists them. The
            // Contains check limits removal to entries that are actually present.
            List<string> filesToRemove = new List<string>();
            filesToRemove.Add("Bar List Report by Release.xltx");
            filesToRemove.Add("Bent Bar List Report by Release.xltx");
            foreach (string removeFile in filesToRemove)
            {
                if (comboSchedExcelRptTemplate.Properties.Items.Contains(removeFile))
                {
                    comboSchedExcelRptTemplate.Properties.Items.Remove(removeFile);
                }
            }

            //Weight Summary
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/WeightSumExcelRpt/TemplateName");
            sAttribName = "UserVal";
            // Weight summary Excel template, using the same UserVal-then-DefaultVal fallback as
            // the bar schedule Excel template.
            sCurrentWeightSummaryTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (string.IsNullOrEmpty(sCurrentWeightSummaryTemplate))
            {
                sCurrentWeightSummaryTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribNameDefault);
            }
            this.comboWgtSumExcelRptTemplate.EditValue = (string)sCurrentWeightSummaryTemplate;

            sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            if (sOptionValues != null)
            {
                foreach (string option in sOptionValues)
                {
                    comboWgtSumExcelRptTemplate.Properties.Items.Add(option);
                }
            }


            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/WeightRptExcel/TemplateName");
            sAttribName = "UserVal";
            // Weight report Excel template, using the same fallback and fill steps.
            sCurrentWeightTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (string.IsNullOrEmpty(sCurrentWeightTemplate))
            {
                sCurrentWeightTemplate = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribNameDefault);
            }
            this.comboWgtRptExcelRptTemplate.EditValue = (string)sCurrentWeightTemplate;

            sOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            if (sOptionValues != null)
            {
                foreach (string option in sOptionValues)
                {
                    comboWgtRptExcelRptTemplate.Properties.Items.Add(option);
                }
            }

            // The Excel group appears only when both the configuration flag and the ExcelOutput
            // licence are on. The early return keeps the existing layout in that case.
            if (m_bShowExcelReportFeature && MmDataManager.IsFeatureLicensed(MmFeatures.ExcelOutput))
            {
                groupBoxExcelReport.Visible = true;
                return;
            }
            else
            {
                // With the Excel group hidden, the three .repx groups are moved to fixed pixel
                // positions. Each group is 518×79 and they sit at y = 34, 143 and 253, roughly 110
                // px apart, with each group's label, combo and two buttons placed at fixed offsets
                // inside it.
                groupBoxExcelReport.Visible = false;
                groupBoxBarScheduleReport.Location = new Point(11, 34);
                groupBoxBarScheduleReport.Size = new Size(518, 79);
                labelSchedRepTemplate.Location = new Point(5, 37);
                labelSchedRepTemplate.Size = new Size(53, 18);
                comboSchedRepTemplate.Location = new Point(58, 34);
                comboSchedRepTemplate.Size = new Size(296, 20);
                btnBrowseSchedTemplate.Location = new Point(371, 33);
                btnBrowseSchedTemplate.Size = new Size(33, 23);
                btnCustSchedTemplate.Location = new Point(411, 33);
                btnCustSchedTemplate.Size = new Size(76, 23);
                groupBoxWeightReport.Location = new Point(11, 143);
                groupBoxWeightReport.Size = new Size(518, 79);
                labelWeightRepTemplate.Location = new Point(6, 36);
                labelWeightRepTemplate.Size = new Size(53, 18);
                comboWeightRepTemplate.Location = new Point(58, 33);
                comboWeightRepTemplate.Size = new Size(296, 20);
                btnBrowseWgtTemplate.Location = new Point(371, 32);
                btnBrowseWgtTemplate.Size = new Size(33, 23);
                btnCustWgtTemplate.Location = new Point(412, 32);
                btnCustWgtTemplate.Size = new Size(76, 23);
                groupBoxWeightSummary.Location = new Point(11, 253);
                groupBoxWeightSummary.Size = new Size(518, 79);
                labelSummaryRepTemplate.Location = new Point(6, 38);
                labelSummaryRepTemplate.Size = new Size(53, 18);
                comboSummaryRepTemplate.Location = new Point(58, 35);
                comboSummaryRepTemplate.Size = new Size(296, 20);
                btnBrowseWgtSumTemplate.Location = new Point(371, 34);
                btnBrowseWgtSumTemplate.Size = new Size(33, 23);
                btnCustWgtSumTemplate.Location = new Point(412, 34);
                btnCustWgtSumTemplate.Size = new Size(76, 23);
            }
        }

        /// <summary>
        /// Sets the four revision-display combos from the revision-system choice. Index 0 forces
        /// them to fixed values and disables them. Index 1 only enables them and keeps their
        /// values. Any other index, including -1 for no selection, changes nothing.
        /// </summary>
        private void EnableDisableRevisionSettings()
        {
            if (comboSchedRevSystem.SelectedIndex == 0) // user specified revision system
            {
                //General
                if (MmDataManager.DefFileName.CompareTo("BS8666.def") == 0 || MmDataManager.DefFileName.CompareTo("BS8666-2005.def") == 0 || MmDataManager.DefFileName.CompareTo("BS4466.def") == 0)
                {
                    // The wording depends on the definition file: BS8666.def, BS8666-2005.def and
                    // BS4466.def use "lines", and all other files use "pages". Each name has to
                    // match exactly.
                    comboLockIssuedPages.EditValue = "Lock issued lines";
                }
                else
                {
                    comboLockIssuedPages.EditValue = "Lock issued pages";
                }
                // restore default settings
                string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
                string sAttribName = "UserVal";
                // Whenever the stored LockIssue value differs from the wording chosen above, the
                // stored value replaces it. The combo therefore ends up holding the stored
                // "UserVal" either way.
                string defaultVal = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
                if (comboLockIssuedPages.EditValue.ToString().CompareTo(defaultVal) != 0)
                {
                    comboLockIssuedPages.EditValue = defaultVal;
                }
                // Resets the combos to their first entries; the show-revision-marks combo uses
                // index 1.
                comboShowRevHistory.SelectedIndex = 0;
                comboSchHeaderRevMark.SelectedIndex = 0;
                comboBoxEdit_ShowRevMarks.SelectedIndex = 1; //default value of "no" 
                // disable controls
                comboShowRevHistory.Enabled = false;
                // The controls are disabled only after their values are set, so the user cannot
                // change these forced values while index 0 is selected.
                comboLockIssuedPages.Enabled = false;
                comboSchHeaderRevMark.Enabled = false;
                comboBoxEdit_ShowRevMarks.Enabled = false;

            }
            else if (comboSchedRevSystem.SelectedIndex == 1) // use drawing revision system
            {
                comboShowRevHistory.Enabled = true;
                comboLockIssuedPages.Enabled = true;
                comboSchHeaderRevMark.Enabled = true;
                comboBoxEdit_ShowRevMarks.Enabled = true;
            }
        }

        /// <summary>
        /// Writes every tab's settings back to the configuration. validateOnUpdate is passed to
        /// each writer. An early return inside one writer, such as a path check failing on the
        /// General tab, does not stop the writers after it.
        /// </summary>
        private void UpdateConfiguration(bool validateOnUpdate)
        {
            UpdateConfigurationForGeneralTab(validateOnUpdate);
            UpdateConfigurationForIssueRevisionTab(validateOnUpdate);
            UpdateConfigurationForLocalisationTab(validateOnUpdate);
            UpdateConfigurationForReleaseOrderTab(validateOnUpdate);
            UpdateConfigurationForReportsTab(validateOnUpdate);
            UpdateConfigurationForScheduleTab(validateOnUpdate);

            // The estimate tab is written last among the tab writers, after the schedule tab.
            UpdateConfigurationForEstimateTab(validateOnUpdate);

            // The preset-format, auto-combine and advanced writers run only when their flags are
            // set. When a flag is off, the existing configuration values for that section stay as
            // they are.
            if (m_bUpdatePresetFormatOptions)
            {
                UpdatePresetFormatOptions(validateOnUpdate);
            }

            if (m_bUpdateAutocombineBarsOptions)
            {
                UpdateAutocombineBarsOptions(validateOnUpdate);
            }

            if (m_bUpdateAdvancedOptions)
            {
                UpdateAdvancedOptions(validateOnUpdate);
            }
            if (validateOnUpdate)
            {
                // The units manager is rebuilt only on a validated save, after all localisation
                // and tab values have been written.
                MmDataManager.SetupMmUnitsManager();
            }

            // Either a table-type change or a lines-per-page change marks the schedule for update.
            // This method only sets the flag and never clears it.
            if (m_bTableTypeChanged || m_bNoOfLinesPerPageChanged)
            {
                m_bUpdateSchedule = true;
            }

            // Errors gathered in errorLog are shown together in one warning box, with the product
            // name as the caption.
            if (m_bError)
            {
                string sCaption = MmDataManager.ProductName;
                MessageBox.Show(this.errorLog, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies eight boolean choices from the auto-combine dialog into the configuration. Seven
        /// go under AutoCombineBars and one goes under Schedules. Each is written on its own, so
        /// every key is overwritten on each call.
        /// </summary>
        private void UpdateAutocombineBarsOptions(bool validateOnUpdate)
        {
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/Always");
            string sAttribName = "UserVal";
            // Booleans are stored as lowercase "true" or "false", which bool.TryParse can read
            // back.
            string sAutoCombineBars = (m_autoCombinebarsDlg.Always == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.AtSpecificInstance == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PlacingSOD");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckPlacingSOD == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PrintScheduleReports");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckTakingPrintOut == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/IssueSchedule");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckIssuingSchedule == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ProductionOutputFile");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckProductionOutput == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ElectronicOutputFile");
            sAttribName = "UserVal";
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckElectronicOutput == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);

            // if this is checked then combine bars within a schedule with different member_release_drawing_sheet_number
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Schedules/CombineBarsWithDifferentAssignments");
            sAttribName = "UserVal";
            // This flag goes under the Schedules section, not under AutoCombineBars like the
            // others.
            sAutoCombineBars = (m_autoCombinebarsDlg.CheckCombineBarWithSameMemRelDwgSheet == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAutoCombineBars);
        }

        /// <summary>
        /// Copies the preset-format dialog's string values into the configuration unchanged: three
        /// sort columns, three sort orders, the diagram option, the segregation field and the
        /// first-line flag.
        /// </summary>
        private void UpdatePresetFormatOptions(bool validateOnUpdate)
        {
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortCol");
            string sAttribName = "UserVal";
            string sAttribValue = m_presetFormatDlg.SortColumn1;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortCol");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SortColumn2;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortCol");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SortColumn3;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/FirstSortOrder");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SortOrder1;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SecondSortOrder");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SortOrder2;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/ThirdSortOrder");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SortOrder3;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.AttachDiagramOption;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            // The diagram option decides which key receives DisplayShape. "First instance" writes
            // AttachDiagram/FirstInstance, and "Every instance" writes
            // AttachDiagram/EveryInstance. Any other value writes neither key, so both keep their
            // previous values.
            if (sAttribValue.CompareTo("First instance") == 0)
            {
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/FirstInstance");
                sAttribName = "UserVal";
                sAttribValue = m_presetFormatDlg.DisplayShape;
                MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);
            }
            else if (sAttribValue.CompareTo("Every instance") == 0)
            {
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/AttachDiagram/EveryInstance");
                sAttribName = "UserVal";
                sAttribValue = m_presetFormatDlg.DisplayShape;
                MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);
            }

            // The segregation settings are written whatever diagram option was chosen.
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregateWith");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.SegregateWith;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("PresetFormat/SegregatedItemOnFirstLineOnly");
            sAttribName = "UserVal";
            sAttribValue = m_presetFormatDlg.DisplaySegregatedItemOnFirstLine;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);
        }

        /// <summary>
        /// Writes the General tab's checkboxes as "true"/"false", the combo texts unchanged, and
        /// the location options as index strings. A fixed location that fails ValidatePath ends the
        /// method at once: keys written before that point stay written, and keys after it are not
        /// written. The warning appears only when validateOnUpdate is true.
        /// </summary>
        private void UpdateConfigurationForGeneralTab(bool validateOnUpdate)
        {
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ShowMemberDlg");
            string sAttribName = "UserVal";
            string sAttribValue = (checkDefineMembers.Checked == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ShowReleaseDlg");
            sAttribName = "UserVal";
            sAttribValue = (checkDefineReleases.Checked == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdOnSave");
            sAttribName = "UserVal";
            sAttribValue = (checkOutputElectronicData.Checked == true) ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileFormat");
            sAttribName = "UserVal";
            sAttribValue = comboElectronicFileFormat.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocationOption");
            sAttribName = "UserVal";
            // The invariant culture keeps the stored index as plain digits, for example "0" or
            // "1".
            sAttribValue = radioElectronicFileLocation.SelectedIndex.ToString(System.Globalization.CultureInfo.InvariantCulture);
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            if (radioElectronicFileLocation.SelectedIndex == 0)
            {
                sAttribValue = String.Empty;
            }
            else
            {
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocation");
                sAttribName = "UserVal";
                // The electronic-data path is checked only when output of that data is enabled;
                // with output off, any text is accepted. ValidatePath receives the directory part
                // produced by ExtractFilePath, not the whole text.
                if (checkOutputElectronicData.Checked && !ValidatePath(MmDataManager.ExtractFilePath(textElectronicFileFixedLocation.Text)))
                {
                    if (validateOnUpdate)
                    {
                        MessageBox.Show("The path specified in 'Fixed Location' under 'Electronic Schedule Data File' of 'General' tab is invalid. Please specify a valid path and save again.", _mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // The OK button is turned back on so the user can correct the path and save
                    // again, as the message asks.
                    if (!btnConfigOK.Enabled)
                    {
                        btnConfigOK.Enabled = true;
                    }
                    return;
                }
            }
            sAttribValue = textElectronicFileFixedLocation.Text;
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocation");
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManagementSystemFile");
            sAttribName = "UserVal";
            sAttribValue = comboManagementSystemFile.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManagementSystem");
            sAttribName = "UserVal";
            sAttribValue = comboManagementSystem.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManFileLocation");
            sAttribName = "UserVal";
            // Index 0 stores an empty management location. Any other index validates the path with
            // no checkbox condition, unlike the electronic-data path.
            if (radioManagementSystemFileLocation.SelectedIndex == 0)
            {
                sAttribValue = "";
            }
            else
            {
                if (!ValidatePath(MmDataManager.ExtractFilePath(textManagementFileLocation.Text)))
                {
                    if (validateOnUpdate)
                    {
                        MessageBox.Show("The path specified in 'Fixed Location' under 'Management' of 'General' tab is invalid. Please specify a valid path and save again.", _mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!btnConfigOK.Enabled)
                    {
                        btnConfigOK.Enabled = true;
                    }
                    return;
                }
                sAttribValue = textManagementFileLocation.Text;
            }
            // Runs only when the path check passed or was skipped, and stores either the empty
            // string or the text from the box.
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlTokenPath, sAttribName, sAttribValue);
        }
    }
}
