/*
 * Backs the configuration dialog's change tracking and input rules. Nearly every edit handler
 * turns on btnConfigOK, so that button's Enabled state works as the dialog's "something changed"
 * flag. Some handlers also copy the new value into _CurrentDialogSettings, clamp precision fields
 * to a range, or enable and disable related controls. The revision mark grid is driven by shared
 * state: checkIssueType_CheckedChanged fills revlist with one DataTable per issue type, or
 * rebuilds the single RevisionMarkTable. gridView1_FocusedRowChanged then binds whichever table
 * matches the focused issue type. Issued issue types are kept read-only by cancelling editors, and
 * the advanced and autocombine sub-dialogs set flags that are read later.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Globalization;
using DevExpress.XtraEditors;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : Form
    {
        /// <summary>
        /// Get RevisionLevel From XML file If Unicode Value Exist
        /// </summary>
        /// <param name="isupdate"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        bool GetRevisionLevelFromXML(bool isupdate, string tablename)
        {
            // The token path points at the IssueRevision/IssueTypeRevision node, and its IssueType
            // attribute values list the issue types that have their own revision marks configured.
            string sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/" + "IssueTypeRevision");
            string sAttribName = "IssueType";
            string[] arrayIssueType = MmDataManager.MmConfigManager.GetOptionAttribValues(sTokenPath, sAttribName);
            // Every configured entry is checked. A match sets the result to true and makes sure a
            // table exists for that issue type. A name listed twice calls
            // Addtablesfordifferentissuetype twice, but its early return keeps a single table.
            foreach (string item in arrayIssueType)
            {
                if (item == tablename)
                {
                    isupdate = true;
                    Addtablesfordifferentissuetype(sTokenPath, item);
                }
            }
            // The incoming isupdate is returned unchanged when no entry matches, so a true passed
            // in stays true. The caller resets it to false after each hit for this reason.
            return isupdate;
        }

        /// <summary>
        /// Add Differnt RevMark Tables for different Issue Types 
        /// </summary>
        /// <param name="sTokenPath"></param>
        /// <param name="issuetype"></param>
        void Addtablesfordifferentissuetype(string sTokenPath,string issuetype)
        {
            // revlist holds at most one table per issue type, keyed by TableName, so an existing
            // table is kept with any edits already made to it.
            foreach (DataTable item in revlist)
            {
                if(item.TableName==issuetype)
                {
                    return;
                }
            }
            DataTable datatable;
          
            // Clone copies only the columns of RevisionMarkTable and none of its rows. Column 0
            // therefore holds the level name and column 1 the configured mark.
            datatable = RevisionMarkTable.Clone();
            string revmarkname = string.Empty;
            string revmarkValue = string.Empty;
            datatable.TableName = issuetype;
            DataRow newrow = null;
            string[] arrayRevMarkInConfig = MmDataManager.MmConfigManager.GetIssueTypeRevMarkInConfig(sTokenPath, issuetype);

            if (arrayRevMarkInConfig != null)
            {
                // Row names follow the configured order: index 0 is "First Issue" and index i is
                // "Revision i". For a config list A, B, C the rows are (First Issue, A), (Revision
                // 1, B), (Revision 2, C).
                for (int i = 0; i < arrayRevMarkInConfig.Length; i++)
                {
                    newrow = datatable.NewRow();
                    if (i == 0)
                    {
                        revmarkname = "First Issue";
                    }
                    else
                    {
                        revmarkname = string.Format(CultureInfo.InvariantCulture, "Revision {0}", i);
                    }
                    revmarkValue = arrayRevMarkInConfig[i];
                    newrow[0] = revmarkname;
                    newrow[1] = revmarkValue;
                    datatable.Rows.Add(newrow);
                }
                // The table is added only when the config returned an array, and an empty array
                // adds an empty table. When the config returns null, nothing is stored, so the
                // next call for that issue type searches and reads the config again.
                revlist.Add(datatable   );
            }
        }
        /// <summary>
        /// This function Return true if exists Input Path else False
        /// </summary>
        /// <param name="s_Path">String input path</param>
        /// <returns></returns>
        private static bool ValidatePath(string s_Path)
        {
            // Directory.Exists returns false, and does not throw, for null, empty or malformed
            // paths and for paths the process cannot access. Those cases all report as not
            // existing.
            if (Directory.Exists(s_Path))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// This function returns TRUE is file Exists, else FALSE
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool ValidateFileName(String s_FileName)
        {
            // File.Exists returns false for a directory path as well as for a missing file, and
            // for null or empty input.
            if (File.Exists(s_FileName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function validates the input for precision i.e. minmum 0 and maximum 3
        /// </summary>
        private void textLengthPrecision_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit marks the dialog as changed by enabling OK. The check only skips a
            // redundant assignment, and every handler below repeats this step.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // Clamps the length precision to 0 through 3, with a minimum of 1 when the length unit
            // is the metre resource value. For example, 5 becomes 3. With metre selected, 0
            // becomes 1, and -2 first becomes 0, which becomes 1 if the assignment raises this
            // handler again.
            try
            {
                //if selected unit is metre and precision is 0, then set it to 1
                if (comboLengthUnits.EditValue.ToString() == CommonDialogsLibrary.Properties.Resources.Unit_Length_Metre
                    && Convert.ToInt32(textLengthPrecision.EditValue , CultureInfo.InvariantCulture) == 0)
                {
                    textLengthPrecision.EditValue = 1;
                }
                else if (Convert.ToInt32(textLengthPrecision.EditValue , CultureInfo.InvariantCulture) > 3)
                {
                    textLengthPrecision.EditValue = 3;
                }
                else if (Convert.ToInt32(textLengthPrecision.EditValue , CultureInfo.InvariantCulture) < 0)
                {
                    textLengthPrecision.EditValue = 0;
                }
            }
            catch
            {
                // Text that does not convert to an integer, such as "abc", lands here, as does a
                // null unit combo value. The precision is then forced to the maximum of 3.
                textLengthPrecision.EditValue = 3;
            }

            if (_CurrentDialogSettings != null)
            {
                // The clamped value is copied to the live settings as a string. Of the four
                // precision fields, only length precision is pushed to _CurrentDialogSettings
                // here.
                _CurrentDialogSettings.Localization.LengthPrecision = Convert.ToString(textLengthPrecision.EditValue);
            }
        }


        /// <summary>
        /// This function validates the input for precision i.e. minmum 0 and maximum 3
        /// </summary>
        private void textWeightPrecision_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            try
            {
                // Weight precision uses the plain 0 to 3 range with no unit-specific minimum. For
                // example, 7 becomes 3 and -1 becomes 0.
                if (Convert.ToInt32(textWeightPrecision.EditValue, CultureInfo.InvariantCulture) > 3)
                {
                    textWeightPrecision.EditValue = 3;
                }
                else if (Convert.ToInt32(textWeightPrecision.EditValue, CultureInfo.InvariantCulture) < 0)
                {
                    textWeightPrecision.EditValue = 0;
                }
            }
            catch
            {
                textWeightPrecision.EditValue = 3;
            }
        }

        /// <summary>
        /// This function validates the input for precision i.e. minmum 0 and maximum 3
        /// </summary>
        private void textTotalLengthPrecision_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            try
            {
                // Same 0 to 3 clamp as weight precision, with 3 used when the value cannot be
                // converted.
                if (Convert.ToInt32(textTotalLengthPrecision.EditValue, CultureInfo.InvariantCulture) > 3)
                {
                    textTotalLengthPrecision.EditValue = 3;
                }
                else if (Convert.ToInt32(textTotalLengthPrecision.EditValue, CultureInfo.InvariantCulture) < 0)
                {
                    textTotalLengthPrecision.EditValue = 0;
                }
            }
            catch
            {
                textTotalLengthPrecision.EditValue = 3;
            }
        }


        /// <summary>
        /// This function validates the input for precision i.e. minmum 0 and maximum 3
        /// </summary>
        private void textTotalWeightPrecision_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            try
            {
                // Same 0 to 3 clamp, with unconvertible input set to 3.
                if (Convert.ToInt32(textTotalWeightPrecision.EditValue, CultureInfo.InvariantCulture) > 3)
                {
                    textTotalWeightPrecision.EditValue = 3;
                }
                else if (Convert.ToInt32(textTotalWeightPrecision.EditValue, CultureInfo.InvariantCulture) < 0)
                {
                    textTotalWeightPrecision.EditValue = 0;
                }
            }
            catch
            {
                textTotalWeightPrecision.EditValue = 3;
            }
        }

        /// <summary>
        /// Reads both files whole and compares their text case-insensitively under the invariant
        /// culture. It returns false only when both files were read and their text differs. Equal
        /// text, two empty files, and any exception, including a missing file, all return true, so
        /// "&lt;A/&gt;" and "&lt;a/&gt;" count as the same.
        /// </summary>
        private static bool CompareXmlFile(string file1, string file2)
        {
            try
            {
                StreamReader sr1 = new StreamReader(file1);
                StreamReader sr2 = new StreamReader(file2);

                String sAppfile;
                String sHostfile;
                sAppfile = string.Empty;
                sHostfile = string.Empty;

                sAppfile = sr1.ReadToEnd();
                sHostfile = sr2.ReadToEnd();
                // When both files are empty, the comparison is skipped and the files count as
                // matching. If only one is empty, the lengths differ and the compare returns
                // false.
                if (sAppfile.Length > 0 || sHostfile.Length > 0)
                {
                    if (string.Compare(sAppfile, sHostfile, true, CultureInfo.InvariantCulture) == 0)
                    {
                        sr1.Close();
                        sr1.Dispose();
                        sr2.Close();
                        sr2.Dispose();
                        return true;
                    }
                    else
                    {
                        sr1.Close();
                        sr1.Dispose();
                        sr2.Close();
                        sr2.Dispose();
                        return false;
                    }
                }
                else
                {
                    sr1.Close();
                    sr1.Dispose();
                    sr2.Close();
                    sr2.Dispose();
                    return true;
                }
            }
            catch (FileNotFoundException)
            {

                // A missing file is treated as matching rather than reported to the caller.
                return true;
            }
            catch
            {
                return true;
            }
        }

        private void gridViewRevisionLevel_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // The sender is cast with as, so this handler expects to be attached only to a
            // GridView.
            GridView view = sender as GridView;
            int visibleindex = view.GetVisibleIndex(e.RowHandle);
            //Mark Count
            string newRow = string.Format(CultureInfo.InvariantCulture, "Revision {0}", visibleindex);
            view.SetRowCellValue(e.RowHandle, view.Columns[0], newRow);
        }


        #region To Track Change events on Configuration Dialog

        /// <summary>
        /// This event becomes Enabled whenever DefineMembers checkbox value is modified.
        /// </summary>
        private void checkDefineMembers_CheckedChanged(object sender, EventArgs e)
        {
            // These tracking handlers only flip the change flag. Any handler that also has a side
            // effect is noted where that effect happens.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        /// <summary>
        /// This event becomes Enabled whenever DefineReleases checkbox value is modified.
        /// </summary>
        private void checkDefineReleases_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
       
        private void comboElectronicFileFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textElectronicFileFixedLocation_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboManagementSystem_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textManagementFileLocation_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboTableType_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textNoOfLines_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboDisplayScheduleBy_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            //Enable Custom Sort checkbox only when Summary Weight table is enabled and Schedule by 
            //option is different from Drawing sheet
            checkPlaceWeightTableByCustomSort.Enabled = checkPlaceWeightSummaryTable.Checked &&
                                                        (!(comboDisplayScheduleBy.Text.Equals(
                                                        "Drawing Sheet")));
        }
        private void checkPlaceWeightSummaryTable_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboShapeTableType_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkPlaceShapeDiagramTable_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkIncludeStraightBars_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
            // Display bar mark is enabled to match include straight bars. Its checked state is
            // left as it was, so a checked box stays checked while disabled.
            if (!checkIncludeStraightBars.Checked)
            {
                checkDisplayBarMark.Enabled = false;
            }
            else
            {
                checkDisplayBarMark.Enabled = true;
            }
        }

        private void checkIncludeCoupledStraightBars_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The coupled-bar display option follows its include checkbox the same way, changing
            // only Enabled and not Checked.
            checkDisplayBarMarkForCoupledStraightBars.Enabled = checkIncludeCoupledStraightBars.Checked;
        }
        private void checkIncludeLinearTaperedRangeBars_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkDisplayLegDimensions_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboTemplateFileName_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboRevTableTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboSODTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboWeightTableTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboTextListTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboSchedRevSystem_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboShowRevHistory_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkLockIssuedPages_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboSchHeaderRevMark_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboLockIssuedPages_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkAlwaysIssueSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textBlockPath_TextChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboStrikeoutFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // Records that the strikeout format was edited. Nothing in these handlers clears the
            // flag once it is set.
            IsStrikeOutFormatChanged = true;
        }

        private void comboLanguage_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboBarsizeUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboDimensionUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboWeightUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboLengthUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            if (_CurrentDialogSettings != null)
            {
                // The unit is stored as the combo's display text. The metre minimum for length
                // precision is applied only when the precision field itself changes, not when the
                // unit changes.
                _CurrentDialogSettings.Localization.LengthUnit = comboLengthUnits.Text;
            }
        }
        private void comboTotalLengthUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboWtUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void comboTotalWtUnits_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void checkUseFraction_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            if (_CurrentDialogSettings != null)
            {
                // The fraction-symbol choice is written to the live localization settings as soon
                // as it changes, when settings are loaded.
                _CurrentDialogSettings.Localization.UseFractionSymbols = checkUseFraction.Checked;
            }
        }

        private void checkUseDash_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            if (_CurrentDialogSettings != null)
            {
                // The dash-for-inches choice is pushed to the live localization settings in the
                // same way.
                _CurrentDialogSettings.Localization.UseDashForInches = checkUseDash.Checked;
            }
        }

        private void comboProdOutputSystem_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textBoxProdOutPath_TextChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboSchedRepTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboWeightRepTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void comboSummaryRepTemplate_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void checkEnableReleasesFeature_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The dialog's release controls are toggled first, and then the data manager's release
            // status is set from the same IsReleaseFeatureEnabled result. Both end up agreeing.
            EnableDisableReleaseControls();
            MmDataManager.EnableReleaseStatus = IsReleaseFeatureEnabled();
        }
        
        private void comboBoxEdit_ShowRevMarks_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        /// <summary>
        /// This function shall disable releases controls
        /// </summary>
        private void EnableDisableReleaseControls()
        {
            //Check if Release feature is TRUE or FALSE
            bool isReleaseEnabled = IsReleaseFeatureEnabled();

            checkDefineReleases.Enabled = isReleaseEnabled;
            checkDefineReleases.Enabled = isReleaseEnabled;
            textBoxProdOutPath.Enabled = isReleaseEnabled;
            comboProdOutputSystem.Enabled = isReleaseEnabled;
            btnDefBrowse.Enabled = isReleaseEnabled;

            comboLabelColourOptions.Enabled = isReleaseEnabled;
        }
        #endregion

        #region (+)Autocombine Options

        private void btnAutocombineOptions_Click(object sender, EventArgs e)
        {
            // OK is enabled before the sub-dialog opens, so the configuration dialog counts as
            // changed even if that sub-dialog is cancelled.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The autocombine dialog instance is reused, so values chosen in an earlier session
            // are still in it when it is shown again.
            DialogResult result = m_autoCombinebarsDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Set only on OK and never reset here, so one accepted session is enough for the
                // autocombine options to be marked for update.
                m_bUpdateAutocombineBarsOptions = true;
            }
        }

        /// <summary>
        /// to disable delete menu item if the Issue type is already issued.
        /// </summary>
        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Applies only when revision marks are defined per issue type. With that option off,
            // or with no focused value, neither the editor nor the delete menu is touched.
            if (checkIssueType.Checked)
            {
                if (gridView1.FocusedValue != null)
                {
                    if (MmDataManager.Isissued(gridView1.FocusedValue.ToString()))
                    {
                        // An issued issue type can be neither edited nor deleted: the delete menu
                        // is disabled and the editor is cancelled. The menu is re-enabled when a
                        // type that has not been issued is edited.
                        this.menuIssueTypesDelete.Enabled = false;
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        this.menuIssueTypesDelete.Enabled = true;
                        e.Cancel = false;
                    }
                }
            }
        }
        #endregion

        #region (+)Revisions
        private void checkShowDimensionedSketches_EditValueChanged(object sender, EventArgs e)
        {
            // Showing dimensioned sketches forces leg dimensions on and locks the box. b_State
            // remembers the user's previous choice so it can be restored when sketches are turned
            // off. For example, leg dimensions unchecked, then sketches on, gives checked and
            // locked; sketches off again gives unchecked and editable.
            if (checkShowDimensionedSketches.Checked)
            {
                b_State = checkDisplayLegDimensions.Checked;
                checkDisplayLegDimensions.Checked = true;
                checkDisplayLegDimensions.Enabled = false;
            }
            else
            {
                checkDisplayLegDimensions.Enabled = true;
                checkDisplayLegDimensions.Checked = b_State;
            }

            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            if (_CurrentDialogSettings != null)
            {
                // The sketch setting is copied into the live schedule settings after the
                // leg-dimension state has been adjusted.
                _CurrentDialogSettings.Schedule.ShowDimensionedBarShapeSketch = checkShowDimensionedSketches.Checked;
            }
        }

        private void checkIssueType_CheckedChanged(object sender, EventArgs e)
        {
            String sTokenPath = String.Empty;
            String[] sValues = null;
            string revmarkname = "";
            string revmarkValue = "";
            // Per-issue-type mode: each issue type row gets its configured revision marks if the
            // config lists that type, and the default revision levels otherwise.
            if (checkIssueType.Checked)
            {
                bool isupdate = false;
                DataRow[] arrayrows = IssueTypeTable.Select();
                if (arrayrows != null && arrayrows.Length != 0)
                {
                    foreach (DataRow item in arrayrows)
                    {
                        string issuetypename = item.ItemArray[0].ToString();
                        isupdate = GetRevisionLevelFromXML(isupdate, issuetypename);
                        if (isupdate)
                        {
                            // The reset is needed because GetRevisionLevelFromXML returns its
                            // input unchanged on no match. Without it, a single match would make
                            // every later issue type skip its default levels.
                            isupdate = false;
                            continue;
                        }
                        else
                        {
                            AddDefaultRevisonLevel(item);
                        }
                    }
                }
                // Rebinds the revision grid to the focused issue type's table. A null event
                // argument is passed because that handler reads only gridView1.
                this.gridView1_FocusedRowChanged(sender, null);
            }
            else
            {
                // Single-list mode: the per-type tables are dropped, and RevisionMarkTable is
                // refilled from the IssueRevision/RevisionMark config list. Because the focus
                // handler may have pointed RevisionMarkTable at one of the per-type tables, it is
                // that table's rows that get cleared and refilled here.
                sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
                sValues = MmDataManager.MmConfigManager.GetListConfigValue(sTokenPath);
                RevisionMarkTable.Clear();
                revlist.Clear();
                DataRow newrow = null;
                if (sValues != null)
                {
                    for (int i = 0; i < sValues.Length; i++)
                    {
                        newrow = RevisionMarkTable.NewRow();

                        // Uses the same naming as the per-type tables: "First Issue" for the first
                        // mark, then "Revision 1", "Revision 2" and so on in config order.
                        if (i == 0)
                        {
                            revmarkname = "First Issue";
                        }
                        else
                        {
                            revmarkname = string.Format(CultureInfo.InvariantCulture, "Revision {0}", i);
                        }

                        revmarkValue = sValues[i];

                        newrow[0] = revmarkname;
                        newrow[1] = revmarkValue;
                        RevisionMarkTable.Rows.Add(newrow);
                    }
                }
            }
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        #endregion

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With no focused issue type there is nothing to bind or lock, and the grid keeps its
            // current table.
            if (gridView1.FocusedValue == null)
            {
                return;
            }
            if (checkIssueType.Checked)
            {
                if (MmDataManager.Isissued(gridView1.FocusedValue.ToString()))
                {
                    btnAutoGenerateRevMarks.Enabled = false;
                    menuAutoGenerate.Enabled = false;
                }
                else
                {
                    btnAutoGenerateRevMarks.Enabled = true;
                }

                // Finds the focused type's table by TableName. The grid and RevisionMarkTable both
                // point at that same table, so grid edits go straight into the revlist entry. With
                // no match, the previous binding stays.
                foreach (DataTable dt in revlist)
                {
                    if (dt.TableName == gridView1.FocusedValue.ToString())
                    {
                        gridCtrlRevisionLevel.DataSource = dt;
                        RevisionMarkTable = dt;
                    }
                }
            }
        }

        private void gridViewRevisionLevel_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Revision marks of an issued issue type are read-only. This reads
            // gridView1.FocusedValue, so it only applies when an issue type row is focused.
            if (checkIssueType.Checked && gridView1.FocusedValue != null)
            {
                // Cancelling here makes the revision grid read-only for an issued type, matching
                // the delete lock on the issue type grid.
                if (MmDataManager.Isissued(gridView1.FocusedValue.ToString()))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void checkDisplayBarMark_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void checkDisplayBarMarkForCoupledStraightBars_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        #region (+) Advanced Options
        private void UpdateAdvancedOptions(bool validateOnUpdate)
        {
            // Writes five advanced options into the UserVal attribute of their SOD config nodes.
            // The display-runout and tapered-range switches are written as lowercase "true" or
            // "false". The abbreviation text, text location and scale factor are passed on as the
            // dialog holds them.
            String changevalue = "false";
            string sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispRunOutDim");
            string sAttributeFieldName = "UserVal";

            if (m_advancedOptionsDlg.DisplayRunoutDimensions)
            {
                changevalue = "true";
            }
            else
            {
                changevalue = "false";
            }
            MmDataManager.MmConfigManager.SetAttribConfigValue(sTokenPath, sAttributeFieldName, changevalue);

            sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange");
            sAttributeFieldName = "UserVal";
            if (m_advancedOptionsDlg.ShowTaperedRange)
            {
                changevalue = "true";
            }
            else
            {
                changevalue = "false";
            }
            MmDataManager.MmConfigManager.SetAttribConfigValue(sTokenPath, sAttributeFieldName, changevalue);
            // The abbreviation text and text location are written whether or not tapered range is
            // shown.
            sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange/AbbreviationText");
            sAttributeFieldName = "UserVal";
            changevalue = m_advancedOptionsDlg.TaperedRangeText;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sTokenPath, sAttributeFieldName, changevalue);

            sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/ShowTapRange/TextLocation");
            sAttributeFieldName = "UserVal";
            changevalue = m_advancedOptionsDlg.TaperedTextLocation;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sTokenPath, sAttributeFieldName, changevalue);

            sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/SODScaleFactor");
            sAttributeFieldName = "UserVal";
            changevalue = m_advancedOptionsDlg.SODScaleFactor;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sTokenPath, sAttributeFieldName, changevalue);
        }
        private void btnAdvancedOptionsFormat_Click(object sender, EventArgs e)
        {
            // Same pattern as the autocombine button: OK is enabled before the sub-dialog opens,
            // and the update flag is set only on OK.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            DialogResult result = m_advancedOptionsDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Once set, this flag stays true even if a later session of the advanced dialog is
                // cancelled.
                m_bUpdateAdvancedOptions = true;
            }
        }
        #endregion

        private void checkRemoveLeadingZero_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        #region Release Features

        private void checkEnableReleasesFeature_CheckedChanged_1(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            //Validate controls based on Releases feature Option.
            ValidateReleaseFeatures();
        }
        private void checkReleaseStatusFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The release status file settings are rechecked on every toggle of this checkbox.
            ValidateReleaseStatusFileConfig();
        }

        private void textReleaseFileName_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }

        private void textReleaselocation_EditValueChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }
        }
        private void checkEnableBidItem_CheckedChanged(object sender, EventArgs e)
        {
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            //Validate controls based on Releases feature Option.
            ValidateEnableBidItem();
        }
        #endregion
    }
}
