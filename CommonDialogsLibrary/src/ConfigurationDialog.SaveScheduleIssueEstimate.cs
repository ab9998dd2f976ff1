using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the schedule tab's controls into the configuration store, which holds them in
        /// memory until exit. Pass validateOnUpdate as false while the dialog is initialising, so
        /// that the table type and lines-per-page writes skip the locked-schedule checks.
        /// </summary>
        private void UpdateConfigurationForScheduleTab(bool validateOnUpdate)
        {
            // Write new configuration settings back into the settings document on exit 
            //  root node label
            string xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/Filter");

            // child elements' labels
            string key = "UserVal";

            string value = Convert.ToString(comboDisplayScheduleBy.EditValue, CultureInfo.InvariantCulture);
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/WeightListStatus");
            value = comboWeightListStatus.EditValue.ToString();
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/TableType");
            key = "UserVal";
            string oldTableType = MmDataManager.MmConfigManager.GetAttribConfigValue(xpath, key);
            value = comboTableType.EditValue.ToString();

            // Once set, m_bTableTypeChanged stays true across later calls. Only the
            // locked-schedule branch below clears it.
            if (oldTableType.CompareTo(value) != 0)
            {
                // User changed setting
                m_bTableTypeChanged = true;
            }


            // only save table type if all schedules are unlocked
            string errorTableType = "";
            // The locked check only runs when the type really changed and validation is requested.
            // Every other path writes the combo value, even when it equals the stored one.
            if (m_bTableTypeChanged & validateOnUpdate)               // do not need to validate when initializing
            {
                // When any schedule is locked, the write is skipped and the combo is set back to
                // the stored type. The refusal is logged and numbered in errorLog.
                if (MmDataManager.IsAnyScheduleLocked() == false)
                {
                    // Sent update to config manager (hold in memory) - Saved on exit
                    MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                }
                else
                {
                    m_bTableTypeChanged = false;
                    comboTableType.EditValue = oldTableType;
                    m_bError = true;
                    // Only the listed countries get a message. For any other country,
                    // errorTableType stays empty, but m_bError is still set and errorNum still
                    // advances.
                    if(MmDataManager.Country == ECountry.ECountry_Australasia || MmDataManager.Country == ECountry.ECountry_RSA || MmDataManager.Country == ECountry.ECountry_UAE)
                        errorTableType = string.Format(CultureInfo.InvariantCulture, "{0}. Schedule Type - Drawing contains locked schedule pages\n", errorNum);
                    else if(MmDataManager.Country == ECountry.ECountry_UK)
                        errorTableType = string.Format(CultureInfo.InvariantCulture, "{0}. Bar List Type - Drawing contains locked bar list\n", errorNum);
                    errorLog += errorTableType;
                    errorNum++;
                }
            }
            else
            {
                // Retain or set current value in settings document on exit
                MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            }


            // only save number of lines if all schedules are unlocked 
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
            key = "UserVal";
            // Index 0 is the fixed-height table type. Only that type carries a lines-per-page
            // value.
            if (comboTableType.SelectedIndex == 0)
            {
                // Fixed height, but there could be more than one pages required - separate labels for UserVal xpath value
                oldTableType = MmDataManager.MmConfigManager.GetAttribConfigValue(xpath, key);

                // This must run before textNoOfLines.Text is read. The int.Parse below throws on
                // text that is not a plain integer.
                ValidateForNoOfLines();                             // Checks number of lines value

                value = textNoOfLines.Text;

                // In this branch oldTableType is reused to hold the stored FixedHeight value, not
                // the table type.
                if (oldTableType.CompareTo(value) != 0)
                {
                    // User changed setting
                    m_bNoOfLinesPerPageChanged = true;
                    // ConfigLinesPerPage is updated here, before the locked check runs. A later
                    // refusal restores the text box and this property.
                    MmDataManager.ConfigLinesPerPage = int.Parse(value, CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Variable height, so clear value for number of lines in settings document
                value = "0";
                // For variable height the property becomes 0. The store is not touched, because
                // every FixedHeight write below requires index 0.
                MmDataManager.ConfigLinesPerPage = 0;
            }

            // This uses the same change-then-lock pattern as the table type above. The flag also
            // stays set until a refusal clears it.
            if (m_bNoOfLinesPerPageChanged & validateOnUpdate)                // Do not need to validate when initializing
            {
                if (MmDataManager.IsAnyScheduleLocked() == false)
                {
                    if (comboTableType.SelectedIndex == 0)
                    {
                        // Sent update to config manager (hold in memory) - Saved on exit
                        MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                    }
                }
                else
                {
                    m_bNoOfLinesPerPageChanged = false;
                    // The text box is put back to the value read from the store above, so the
                    // dialog shows what is still saved.
                    textNoOfLines.Text = oldTableType;
                    int oldLinesPerPage;
                    if (comboTableType.SelectedIndex == 0 && int.TryParse(oldTableType, NumberStyles.Integer, CultureInfo.InvariantCulture, out oldLinesPerPage))
                        MmDataManager.ConfigLinesPerPage = oldLinesPerPage;
                    m_bError = true;
                    errorTableType = string.Format(CultureInfo.InvariantCulture, "{0}. Number of Lines Per Page - Drawing contains locked schedule pages\n", errorNum);
                    // The generic message set just above is replaced for the listed countries. Any
                    // other country keeps the generic wording.
                    if (MmDataManager.Country == ECountry.ECountry_Australasia || MmDataManager.Country == ECountry.ECountry_RSA || MmDataManager.Country == ECountry.ECountry_UAE)
                        errorTableType = string.Format(CultureInfo.InvariantCulture, "{0}. Number of Lines Per Page - Drawing contains locked schedule pages.\n", errorNum);
                    else if(MmDataManager.Country == ECountry.ECountry_UK)
                        errorTableType = string.Format(CultureInfo.InvariantCulture, "{0}. Number of Lines Per Page - Drawing contains locked bar list.\n", errorNum);
                    errorLog += errorTableType;
                    errorNum++;
                }
            }
            else
            {
                // Retain or set current value in settings document on exit
                if (comboTableType.SelectedIndex == 0)
                {
                    // Sent update to config manager (hold in memory) - Saved on exit
                    MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                }
            }



            // Shape Table Type No Labels - Action immediately on save                        
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/ShapeTableType");
            key = "UserVal";

            // Checked - paramValue = true -> No Labels
            // Unchecked - paramValue = false -> Use Labels
            value = comboShapeTableType.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Display straight bars - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclStraightBar");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkIncludeStraightBars.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Display coupled straight bars - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclCouplStrBar");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkIncludeCoupledStraightBars.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Include linear tapered range bars report in table - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclLinTapRangeBar");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkIncludeLinearTaperedRangeBars.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Include blank rows in table - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclBlankLine");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkIncludeBlankLines.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Display leg dimensions - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispLegDim");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkDisplayLegDimensions.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Display dimensioned sketches - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/Dimsketches");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkShowDimensionedSketches.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Include summary weight table - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/PlaceWeightSummaryTable");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkPlaceWeightSummaryTable.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Include shape diagram table - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/PlaceShapeDiagramTable");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkPlaceShapeDiagramTable.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            //Use Rounding - Action immediately on save
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/UseRounding");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkUseRounding.Checked ? "true" : "false";

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            

            // Modified to save list of acadDWT files - Action immediately on save     
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("AcadTables/TblTemplateFile");
            key = "UserVal";
            // The selected template file and the whole list of offered files are both written
            // under the same xpath. One is stored as the attribute value, the other as its
            // options.
            value = comboTemplateFileName.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Save list of acadDWT files
            string[] templateFileList = new string[comboTemplateFileName.Properties.Items.Count];

            if (templateFileList != null)
            {
                for (int i = 0; i < templateFileList.Length; i++)
                    templateFileList[i] = comboTemplateFileName.Properties.Items[i].ToString();
            }

            // The options list is rebuilt from the combo's items in their display order. An empty
            // combo writes an empty list.
            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, templateFileList);


            // Modified to save list of SOD templates - Action immediately on save     
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/TemplateName");
            key = "UserVal";
            value = comboSODTemplate.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Revision table
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("RevisionTable/TemplateName");
            key = "UserVal";
            value = comboRevTableTemplate.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Weight table
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightTable/TemplateName");
            key = "UserVal";
            value = comboWeightTableTemplate.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Text List
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("TextList/TemplateName");
            key = "UserVal";
            value = comboTextListTemplate.EditValue.ToString();

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Display Bar Mark for Straight bar 
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclBarMarkforStrBar");
            key = "UserVal";

            // Checked - paramValue = true
            // Unchecked - paramValue = false
            value = checkDisplayBarMark.Checked.ToString(CultureInfo.InvariantCulture);

            // Sent update to config manager (hold in memory) - Saved on exit
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value.ToLower(CultureInfo.InvariantCulture));

            // Display Bar Mark for Coupled Straight bar 
            xpath = "SOD/InclBarMarkforCouplStrBar";
            // This setting goes through MmDataManager.SetConfigValue with the raw path, not a
            // token path from the config manager. It is also written without the lower-casing
            // applied to the bar-mark setting above.
            value = checkDisplayBarMarkForCoupledStraightBars.Checked.ToString(CultureInfo.InvariantCulture);
            MmDataManager.SetConfigValue(xpath, value);

            //Auto Table format

            MmDataManager.ShowTaperedBarsStatus = m_advancedOptionsDlg.ShowTaperedRange;

            key = "UserVal";
            // The custom-sort choice is kept per grouping. Member and Release each have their own
            // key, so switching the grouping does not overwrite the other's value.
            if ("Member".Equals(comboDisplayScheduleBy.EditValue))
            {
                // Handles whether sort by member criteria is enabled or disabled
                xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryMemberByUI");
                value = checkPlaceWeightTableByCustomSort.Checked ? "true" : "false";
                MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            }
            else if ("Release".Equals(comboDisplayScheduleBy.EditValue))
            {
                // Handles whether sort by release criteria is enabled or disabled
                xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryReleaseByUI");
                value = checkPlaceWeightTableByCustomSort.Checked ? "true" : "false";
                MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            }
            else
            {
                // For any other grouping nothing is stored. The checkbox is only disabled when the
                // grouping is "Drawing Sheet".
                checkPlaceWeightTableByCustomSort.Enabled = !"Drawing Sheet".Equals(comboDisplayScheduleBy.EditValue); 
            }


            
        }
        /// <summary>
        /// Writes the issuing and revision tab. Once any schedule or drawing sheet for the filtered
        /// file has been issued, changed settings are undone, with one exception: a pending
        /// strike-out format change is still written.
        /// </summary>
        private void UpdateConfigurationForIssueRevisionTab(bool validateOnUpdate)
        {

            int fileId = Convert.ToInt32(MmDataManager.DrawingFileIdFilter, CultureInfo.InvariantCulture);

            // The lock only applies when validating. During initialisation, the values are written
            // as they stand.
            if ((MmDataManager.IsAnyScheduleIssued(fileId) == true || MmDataManager.IsAnyDrawingSheetIssued(fileId) == true) && validateOnUpdate == true)
            {
                bool bIsAnyUpdateWithoutReopen = false;
                // CompareIssueTabValues sets the flag when a setting that needs a reopen has
                // changed.
                CompareIssueTabValues(ref bIsAnyUpdateWithoutReopen);
                if (bIsAnyUpdateWithoutReopen)
                {
                    // The flag is cleared while the tab is re-initialised and set again
                    // afterwards. This controls how the re-initialisation treats the strike-out
                    // format.
                    IsStrikeOutNeedUpdateOnInitialize = false;
                    m_bError = true;
                    string errorIssueRevision = string.Empty;
                    if (IsStrikeOutFormatChanged)
                    {
                        if (MmDataManager.Country == ECountry.ECountry_Australasia || MmDataManager.Country == ECountry.ECountry_RSA)
                            errorIssueRevision = string.Format(CultureInfo.InvariantCulture, "{0}. A drawing and/or schedule sheet has already been issued during this drawing session. Any revised issuing and revision configuration setting can therefore not be applied and have been undone, however bar schedule strike-out format will be applied.\n", errorNum);
                        else if(MmDataManager.Country == ECountry.ECountry_UK)
                            errorIssueRevision = string.Format(CultureInfo.InvariantCulture, "{0}. A drawing and/or bar list has already been issued during this drawing session. Any revised issuing and revision configuration setting can therefore not be applied and have been undone, however bar list strike-out format will be applied.\n", errorNum);
                    }
                    else
                    {
                        if (MmDataManager.Country == ECountry.ECountry_Australasia || MmDataManager.Country == ECountry.ECountry_RSA || MmDataManager.Country == ECountry.ECountry_UAE)
                            errorIssueRevision = string.Format(CultureInfo.InvariantCulture, "{0}. A drawing and/or schedule sheet has already been issued during this drawing session. Any revised issuing and revision configuration setting can therefore not be applied and have been undone.\n", errorNum);
                        else if(MmDataManager.Country == ECountry.ECountry_UK)
                            errorIssueRevision = string.Format(CultureInfo.InvariantCulture, "{0}. A drawing and/or bar list has already been issued during this drawing session. Any revised issuing and revision configuration setting can therefore not be applied and have been undone.\n", errorNum);
                    }
                    errorLog += errorIssueRevision;
                    errorNum++;
                    // Re-initialising puts the controls back to their stored values. If execution
                    // carries on below, the original settings are what gets rewritten, together
                    // with the strike-out format.
                    InitialiseSettingsForIssueRevisionTab();
                    //After strike out format update while initializing again, buttonConfigOK gets enabled. Making it false.
                    if (btnConfigOK.Enabled == true)
                        btnConfigOK.Enabled = false;
                    IsStrikeOutNeedUpdateOnInitialize = true;
                }
                // If a strike-out change is pending, the flag is consumed and every write below
                // runs. Otherwise nothing on this tab is stored.
                if (IsStrikeOutFormatChanged)
                    IsStrikeOutFormatChanged = false;
                else
                    return;
            }

            // Issue/Revision Settings - Action Immediately on save
            // Root node label
            //
            // Do not register this revision Mark table in ConfigMaanger
            // if this is already issued
            string xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueType");

            // child elements' labels
            string key = "UserVal";
            string value = "";

            // Write the revisionMark and IssueType to configStore


            // 1. IssueType
            DataRow row = null;

            // Revision marks can be accessed via a table
            string[] issueTypeList = new string[IssueTypeTable.Rows.Count];
            // In IssueTypeTable, column 0 is the issue type name, column 1 the cloud layer and
            // column 2 the callout layer. The three lists stay aligned by row index.
            for (int i = 0; i < IssueTypeTable.Rows.Count; i++)
            {
                row = IssueTypeTable.Rows[i];
                issueTypeList[i] = row.ItemArray[0].ToString();
            }

            MmDataManager.MmConfigManager.SetListConfigValue(xpath, issueTypeList);

            // 2. Revisionmark
            // Revision marks can be accessed via a table
            string[] revisionList = new string[RevisionMarkTable.Rows.Count];
            // When revision levels are kept for each issue type, each table in revlist becomes a
            // sub-node named after the table. Otherwise a single flat list is taken from
            // RevisionMarkTable, column 1.
            if (checkIssueType.Checked)
            {

                // Revision marks can be accessed via a table
                xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueTypeRevision");
                string[] subnodelist = new string[revlist.Count];
                for (int i = 0; i < revlist.Count; i++)
                {

                    subnodelist[i] = revlist[i].TableName;
                }

                // All sub-nodes are created before any marks are set. A table with no rows still
                // gets its node, but no marks are written to it.
                MmDataManager.MmConfigManager.CreatenewNode(xpath, "IssueType", subnodelist);

                // Revision marks can be accessed via a table

                foreach (DataTable dt in revlist)
                {

                    DataRow[] drarr = dt.Select();
                    if (drarr != null && drarr.Length > 0)
                    {
                        string[] issTypRevMarkList = new string[drarr.Length];
                        int count = 0;
                        foreach (DataRow drr in drarr)
                        {
                            // Column 1 holds the revision mark, the same column used by the flat
                            // list below.
                            issTypRevMarkList[count] = drr.ItemArray[1].ToString();
                            count++;
                        }
                        MmDataManager.MmConfigManager.SetIssueTypeRevMarkInConfig(xpath, issTypRevMarkList, dt.TableName);
                    }

                }

            }
            else
            {
                
                xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");

                for (int i = 0; i < RevisionMarkTable.Rows.Count; i++)
                {
                    row = RevisionMarkTable.Rows[i];
                    revisionList[i] = row.ItemArray[1].ToString();
                }

                MmDataManager.MmConfigManager.SetListConfigValue(xpath, revisionList);
            }


            // 3. RevisionCloudLayer
            string[]  tempList_4 = new string[IssueTypeTable.Rows.Count];

            // tempList_4 is sized by the issue type rows. The callout pass below reuses and
            // overwrites the same array.
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudLayer");

            for (int i = 0; i < IssueTypeTable.Rows.Count; i++)
            {
                row = IssueTypeTable.Rows[i];
                // Trailing blanks are trimmed so that padded cell text is stored as the bare layer
                // name.
                tempList_4[i] = row.ItemArray[1].ToString().TrimEnd();
            }

            MmDataManager.MmConfigManager.SetListConfigValue(xpath, tempList_4);

            // 4. RevisionCalloutLayer           

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCalloutLayer");

            for (int i = 0; i < IssueTypeTable.Rows.Count; i++)
            {
                row = IssueTypeTable.Rows[i];
                tempList_4[i] = row.ItemArray[2].ToString().TrimEnd();
            }

            MmDataManager.MmConfigManager.SetListConfigValue(xpath, tempList_4);


            key = "UserVal";

            // Start width
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudStartWidth");
            value = textRevCloudStartWidth.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // end width
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudEndWidth");
            value = textRevCloudEndWidth.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            // Display Schedule Rev Marks By only working on the FileId and FilterPage
            key = "UserVal";

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevSystem");
            value = comboSchedRevSystem.EditValue.ToString();
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            string[] ScheduleRevSystemList = new string[comboSchedRevSystem.Properties.Items.Count];


            for (int i = 0; i < comboSchedRevSystem.Properties.Items.Count; i++)
                ScheduleRevSystemList[i] = comboSchedRevSystem.Properties.Items[i].ToString();

            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, ScheduleRevSystemList);


            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkPagesDisp");
            value = comboBoxEdit_ShowRevMarks.EditValue.ToString();

            string[] RevMarkPagesDispList = new string[comboBoxEdit_ShowRevMarks.Properties.Items.Count];

            string tempItem = "";
            // The chosen item is matched on its display text before being mapped to its stored
            // token. For example, "On all pages" is stored as "Show all". Items missing from the
            // switch are stored unchanged.
            for (int i = 0; i < comboBoxEdit_ShowRevMarks.Properties.Items.Count; i++)
            {
                bool bFlag = false;
                tempItem = comboBoxEdit_ShowRevMarks.Properties.Items[i].ToString();
                if (tempItem.CompareTo(value) == 0)
                {
                    bFlag = true;
                }
                switch (tempItem)
                {
                    case "On all pages":
                        tempItem = "Show all";
                        break;
                    case "On issued pages only":
                        tempItem = "Show issued";
                        break;
                }
                RevMarkPagesDispList[i] = tempItem;
                if (bFlag == true)
                {
                    value = tempItem;
                    // The matched item is written as the attribute value. If nothing matches, the
                    // attribute keeps its earlier value, and only the options list is replaced.
                    MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                }
            }

            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, RevMarkPagesDispList);

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevHistoryDisp");
            value = comboShowRevHistory.EditValue.ToString();

            string[] RevHistoryDispList = new string[comboShowRevHistory.Properties.Items.Count];

            tempItem = "";
            // This uses the same display-to-token mapping as above. For example, "Show only
            // current revision marks" is stored as "Show current".
            for (int i = 0; i < comboShowRevHistory.Properties.Items.Count; i++)
            {
                bool bFlag = false;
                tempItem = comboShowRevHistory.Properties.Items[i].ToString();
                if (tempItem.CompareTo(value) == 0)
                {
                    bFlag = true;
                }
                switch (tempItem)
                {
                    case "Show all revision marks":
                        tempItem = "Show all";
                        break;
                    case "Show only current revision marks":
                        tempItem = "Show current";
                        break;
                }
                RevHistoryDispList[i] = tempItem;
                if (bFlag == true)
                {
                    value = tempItem;
                    MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                }
            }

            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, RevHistoryDispList);


            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
            value = comboSchHeaderRevMark.EditValue.ToString();

            string[] ScheduledisplayrevmarkList = new string[comboSchHeaderRevMark.Properties.Items.Count];

            tempItem = "";
            // This uses the same mapping. For example, "Show highest revision mark on schedule
            // page" is stored as "Show highest".
            for (int i = 0; i < comboSchHeaderRevMark.Properties.Items.Count; i++)
            {
                bool bFlag = false;
                tempItem = comboSchHeaderRevMark.Properties.Items[i].ToString();
                if (tempItem.CompareTo(value) == 0)
                {
                    bFlag = true;
                }
                switch (tempItem)
                {
                    case "Show highest revision mark on schedule page":
                        tempItem = "Show highest";
                        break;
                    case "Show the current revision mark":
                        tempItem = "Show current";
                        break;
                }
                ScheduledisplayrevmarkList[i] = tempItem;
                if (bFlag == true)
                {
                    value = tempItem;
                    MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
                }
            }

            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, ScheduledisplayrevmarkList);


            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
            value = comboLockIssuedPages.EditValue.ToString();
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/AlwaysIssueSchedule");
            value = checkAlwaysIssueSchedule.Checked ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            MmDataManager.MmConfigManager.ShowFirstIssuedRevisionMark = checkShowFirstIssuedRevisionMark.Checked;
            // The event is raised only when current settings exist and the flag differs from its
            // value when the dialog opened. A subscriber is not needed for the write itself.
            if (_CurrentDialogSettings != null)
            {
                if (_InitialDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark != _CurrentDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark)
                {
                    if (ShowFirstIssuedRevisionMarkChanged != null)
                        ShowFirstIssuedRevisionMarkChanged();
                }
            }

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
            // The stored flag and MmDataManager.IssueTypeRevision are set together from the same
            // checkbox. The branch at the top of the revision marks section depends on that
            // checkbox.
            value = checkIssueType.Checked ? "true" : "false";
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            MmDataManager.IssueTypeRevision = checkIssueType.Checked;
            
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/CallOutBlock");
            // An invalid callout file name stops the method after the warning. Everything above is
            // already stored, while the strike-out format and cloud offset are not.
            if (ValidateFileName(textBlockPath.Text) == false)
            {
                MessageBox.Show("The filename specified in \'Callout Symbol\' under \'Track changes option\' of \'Issuing and Revision\' tab is invalid.Please specify a valid filename and save again", _mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            value = textBlockPath.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            // Store strike-out format
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/StruckOutFormat");
            value = comboStrikeoutFormat.EditValue.ToString();
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);


            string[] comboboxItem = new string[comboStrikeoutFormat.Properties.Items.Count];
            for (int i = 0; i < comboStrikeoutFormat.Properties.Items.Count; i++)
                comboboxItem[i] = comboStrikeoutFormat.Properties.Items[i].ToString();
            MmDataManager.MmConfigManager.SetOptionConfigValue(xpath, comboboxItem);

            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudOffset");
            value = textRevisionCloudOffset.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
        }
        /// <summary>
        /// Writes the estimating tab's bid item and bid structure options. validateOnUpdate is not
        /// used here.
        /// </summary>
        private void UpdateConfigurationForEstimateTab(bool validateOnUpdate)
        {
            #region "Bid Item"
            string xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/EnableFeature");
            string key = "UserVal";
            string value = checkEnableBidItem.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            //Insist assginemtn
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/InsistAssginment");
            value = checkInsistBidItem.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            //ReportBarsWithUnavailableBidItem
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ReportBarsWithUnavailableBidItem");
            value = checkReportBarsWithUnavailableBidItem.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            //Import bid item
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem");
            // The previous import setting is read before the new one is written. This lets the
            // code detect a change from enabled to disabled.
            string item = MmDataManager.MmConfigManager.GetAttribConfigValue(xpath,key);
            value = checkImportBidItem.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            // Convert.ToBoolean accepts only "true" or "false" in any case. Other stored text
            // throws FormatException, while a null string gives false.
            if (Convert.ToBoolean(item, CultureInfo.InvariantCulture) && !Convert.ToBoolean(value, CultureInfo.InvariantCulture))
            {
                // This only runs when import goes from on to off. Every item from index 1 onward
                // is made available again and written back. Index 0 is not touched.
                for (int i = 1; i < MmDataManager.BidItems.ItemCount; i++)
                {
                    object itemTemp = null;
                    MmDataManager.BidItems.GetItemAt(i, ref itemTemp);
                    MmBidItem bd = ((MmBidItem)itemTemp);
                    bd.Availability=true;
                    MmDataManager.UpdateBidItem(bd, bd.BidItemId);
                }
            }
            //Import file location
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/FileLocation");
            value = textBidItemLocation.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            #endregion
            #region "Bid Structure"
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/EnableFeature");
            value = checkEnableBidStructure.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            //Insist assginemtn
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/InsistAssginment");
            value = checkInsistBidStructure.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);

            //ReportBarsWithUnavailableBidStructure
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ReportBarsWithUnavailableBidStructure");
            value = checkReportBarsWithUnavailableBidStructure.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            //Import bid structure
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure");
            // The bid structure import uses the same on-to-off pattern as the bid item import
            // above.
            item = MmDataManager.MmConfigManager.GetAttribConfigValue(xpath, key);
            value = checkImportBidStructure.Checked ? "true" : "false";//Checked - paramValue = true,Unchecked - paramValue = false
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            if (Convert.ToBoolean(item, CultureInfo.InvariantCulture) && !Convert.ToBoolean(value, CultureInfo.InvariantCulture))
            {
                // As with bid items, structures from index 1 onward are marked available and
                // updated.
                for (int i = 1; i < MmDataManager.BidStructures.ItemCount; i++)
                {
                    object itemTemp = null;
                    MmDataManager.BidStructures.GetItemAt(i, ref itemTemp);
                    MmBidStructure bd = ((MmBidStructure)itemTemp);
                    bd.Availability=true;
                    MmDataManager.UpdateBidStructure(bd, bd.BidStructureId);
                }
            }
            //Import file location
            xpath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation");
            value = textBidStructureLocation.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(xpath, key, value);
            #endregion
        }
    }
}
