/*
 * Loads saved configuration into three tabs of the configuration dialog: localisation units and
 * number formats, issue and revision settings, and release-order output settings. Each method
 * repeats one pattern: it resolves a token to a config path with GetXmlTokenPath, reads that
 * node's UserVal attribute or its option list, and maps the string onto a combo index, edit value,
 * text box or checkbox. Some loaded values are also copied into _InitialDialogSettings or
 * published to MmDataManager.IssueTypeRevision. The release-order method reads the dimension
 * display unit mode that the localisation method stores, so the localisation tab must be
 * initialised first for the offcut file name to follow the loaded unit mode.
 */
using MaterialManager;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using MaterialManager.DataManager;
using Microsoft.Win32;
using ReportEngine;
using DevExpress.XtraEditors.Controls;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        #region Method Declaration

        /// <summary>
        /// Fills the localisation tab from configuration and records the loaded length, fraction
        /// and dash settings in _InitialDialogSettings. Order matters inside the method: the
        /// weight-unit combos can only be matched after comboWeightUnits is set, and the precision
        /// boxes are enabled or disabled only after the length unit combos hold their values.
        /// </summary>
        private void InitialiseSettingsForLocalisationTab()
        {
            // Reused for every setting below: the resolved config path, the attribute name (always
            // "UserVal" here) and the string read back.
            string mmXmlPath;
            string mmValueName;
            string mmUserValue;

            ECountry iniCountry = MmDataManager.Country;

            // Chooses the language from the country alone, not from a stored user value:
            // United_States selects index 1; Australia, NewZealand and Other select index 0. Any
            // other country leaves the current selection unchanged.
            switch (iniCountry)
            {
                case ECountry.United_States:
                    {
                        comboLanguage.SelectedIndex = 1;
                        break;
                    }

                case ECountry.Australia:
                case ECountry.NewZealand:
                case ECountry.Other:
                    {
                        comboLanguage.SelectedIndex = 0;
                        break;
                    }
            }

            ////////////////////////// BARSIZE ///////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSize");
            mmValueName = "UserVal";
            // The stored bar size choice is read before the list is rebuilt, because which items
            // exist and which index it maps to both depend on BarSizeConfiguration.
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Cleared first so that calling this method again does not append a second copy of
            // each unit.
            comboBarsizeUnits.Properties.Items.Clear();
            switch (MmDataManager.BarSizeConfiguration)
            {
                // With this configuration the list holds a single "Metric" item and the stored
                // value is ignored; index 0 is the only valid choice.
                case EBarSizeConfig.Imperial:
                    {
                        comboBarsizeUnits.Properties.Items.Add("Metric");
                        comboBarsizeUnits.SelectedIndex = 0;
                        break;
                    }
                case EBarSizeConfig.Metric:
                    {
                        comboBarsizeUnits.Properties.Items.Add("Metric");
                        comboBarsizeUnits.Properties.Items.Add("Imperial");
                        // The stored value picks the index; anything that is neither "Metric" nor
                        // "Imperial", including null or an empty string, falls to index 1, so
                        // "Imperial" is the default here.
                        switch (mmUserValue)
                        {
                            case "Metric":
                                {
                                    comboBarsizeUnits.SelectedIndex = 0;
                                    break;
                                }

                            case "Imperial":
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }

                            default:
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }
                        }
                        break;
                    }
                case EBarSizeConfig.SoftMetric:
                    {
                        comboBarsizeUnits.Properties.Items.Add("Imperial");
                        comboBarsizeUnits.Properties.Items.Add("Soft Metric");

                        // Items here are "Imperial" then "Soft Metric", so "Soft Metric" is index
                        // 1; an unrecognised value also lands on index 1, making "Soft Metric" the
                        // default. For example a stored "Metric" shows "Soft Metric".
                        switch (mmUserValue)
                        {
                            case "Soft Metric":
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }

                            case "Imperial":
                                {
                                    comboBarsizeUnits.SelectedIndex = 0;
                                    break;
                                }

                            default:
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }
                        }
                        break;
                    }

                case EBarSizeConfig.ImperialAndSoftMetric:
                    {
                        // Same two items and the same mapping as the SoftMetric case: "Imperial"
                        // is 0, "Soft Metric" and any unknown value are 1.
                        comboBarsizeUnits.Properties.Items.Add("Imperial");
                        comboBarsizeUnits.Properties.Items.Add("Soft Metric");

                        switch (mmUserValue)
                        {
                            case "Soft Metric":
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }

                            case "Imperial":
                                {
                                    comboBarsizeUnits.SelectedIndex = 0;
                                    break;
                                }

                            default:
                                {
                                    comboBarsizeUnits.SelectedIndex = 1;
                                    break;
                                }
                        }
                        break;
                    }
                case EBarSizeConfig.MetricAndSoftMetric:
                    {
                        // Three items are offered, but the stored value is not consulted: the
                        // selection always starts at "Metric".
                        comboBarsizeUnits.Properties.Items.Add("Metric");
                        comboBarsizeUnits.Properties.Items.Add("Imperial");
                        comboBarsizeUnits.Properties.Items.Add("Soft Metric");
                        comboBarsizeUnits.SelectedIndex = 0;
                        break;
                    }
            }

            ////////////////////////// DIMENSION ///////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Dimension");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Only the exact strings "Metric" and "Imperial" change the selection; any other value
            // leaves comboDimensionUnits as it was before the call.
            switch (mmUserValue)
            {
                case "Metric":
                    {
                        comboDimensionUnits.SelectedIndex = 0;
                        break;
                    }

                case "Imperial":
                    {
                        comboDimensionUnits.SelectedIndex = 1;
                        break;
                    }
            }
            // The raw stored string, not the combo selection, decides the unit mode kept in
            // _InitialDialogSettings. InitialiseSettingsForReleaseOrderTab later uses this mode to
            // choose which offcut file name to show.
            _InitialDialogSettings.Localization.DimensionDisplayUnitMode =
                LocalizationSettings.GetDimensionDisplayUnitMode(mmUserValue);

            //////////////////// WEIGHT ///////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Matches exactly like the dimension setting: "Metric" gives 0, "Imperial" gives 1,
            // and anything else keeps the previous selection. The Weight/Weight and TotalWeight
            // lookups below branch on this index.
            switch (mmUserValue)
            {
                case "Metric":
                    {
                        comboWeightUnits.SelectedIndex = 0;
                        break;
                    }

                case "Imperial":
                    {
                        comboWeightUnits.SelectedIndex = 1;
                        break;
                    }
            }

            // Runs after the dimension and weight unit combos have their loaded selections and
            // before comboWtUnits and comboTotalWtUnits are indexed below.
            UpdateDimensionFields();
            UpdateWeightFields();

            ////////////// LENGTH ///////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Length");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Set through EditValue with the raw stored string, so the value is not checked
            // against the combo's items here.
            comboLengthUnits.EditValue = mmUserValue;

            ////////////// LENGTH PRECISION /////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Length/Precision");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // The precision is copied as text; whether the box is editable is decided later by
            // EditTextPrecision once both length unit combos are set.
            textLengthPrecision.Text = mmUserValue;

            ///////////////// TOTAL LENGTH ////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            comboTotalLengthUnits.EditValue = mmUserValue;

            ////////////// TOTAL LENGTH PRECISION /////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength/Precision");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textTotalLengthPrecision.Text = mmUserValue;

            //////////////// WEIGHT WEIGHT ////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Index 0 of comboWeightUnits (metric) accepts "kgs" or "tonnes", and index 1
            // (imperial) accepts "lbs" or "tons"; each maps to index 0 or 1 of comboWtUnits.
            // Lower-casing with the invariant culture lets "KGS" or "Tonnes" match. A unit from
            // the other system, such as "lbs" while metric is selected, leaves comboWtUnits
            // unchanged. The value must not be null, because ToLower is called on it directly.
            if (comboWeightUnits.SelectedIndex == 0)
            {
                switch (mmUserValue.ToLower(CultureInfo.InvariantCulture))
                {
                    case "kgs":
                        {
                            comboWtUnits.SelectedIndex = 0;
                            break;
                        }
                    case "tonnes":
                        {
                            comboWtUnits.SelectedIndex = 1;
                            break;
                        }
                }
            }
            else if (comboWeightUnits.SelectedIndex == 1)
            {
                switch (mmUserValue.ToLower(CultureInfo.InvariantCulture))
                {
                    case "lbs":
                        {
                            comboWtUnits.SelectedIndex = 0;
                            break;
                        }
                    case "tons":
                        {
                            comboWtUnits.SelectedIndex = 1;
                            break;
                        }
                }
            }

            //////////////// WEIGHT WEIGHT PRECISION ///////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight/Precision");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textWeightPrecision.Text = mmUserValue;

            ////////////////// TOTAL WEIGHT//////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Uses the same metric/imperial mapping as the single-weight units above, applied to
            // comboTotalWtUnits; it also depends on comboWeightUnits having been set first.
            if (comboWeightUnits.SelectedIndex == 0)
            {
                switch (mmUserValue.ToLower(CultureInfo.InvariantCulture))
                {
                    case "kgs":
                        {
                            comboTotalWtUnits.SelectedIndex = 0;
                            break;
                        }
                    case "tonnes":
                        {
                            comboTotalWtUnits.SelectedIndex = 1;
                            break;
                        }
                }
            }
            else if (comboWeightUnits.SelectedIndex == 1)
            {
                switch (mmUserValue.ToLower(CultureInfo.InvariantCulture))
                {
                    case "lbs":
                        {
                            comboTotalWtUnits.SelectedIndex = 0;
                            break;
                        }
                    case "tons":
                        {
                            comboTotalWtUnits.SelectedIndex = 1;
                            break;
                        }
                }
            }

            ////////////////// TOTAL WEIGHT PRECISION//////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight/Precision");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textTotalWeightPrecision.Text = mmUserValue;

            //////////////////////// FRACTION SYMBOL /////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("FractionSymbol");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Only the exact lower-case strings "true" and "false" change the checkbox; "True" or
            // an empty value leave its current state.
            if (mmUserValue == "true")
            {
                checkUseFraction.Checked = true;
            }
            else if (mmUserValue == "false")
            {
                checkUseFraction.Checked = false;
            }

            ///////////////// DASH FOR INCHES ///////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("DashForInches");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Same exact-match rule as the fraction checkbox: other spellings leave checkUseDash
            // untouched.
            if (mmUserValue == "true")
            {
                checkUseDash.Checked = true;
            }
            else if (mmUserValue == "false")
            {
                checkUseDash.Checked = false;
            }

            // Called after both length unit combos hold their loaded values, because the precision
            // boxes are enabled or disabled from the combos' displayed text.
            EditTextPrecision(textLengthPrecision, comboLengthUnits.Text);
            EditTextPrecision(textTotalLengthPrecision, comboTotalLengthUnits.Text);

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("RemoveLeadingZero");
            // mmValueName is not reassigned here and still holds "UserVal" from the section above.
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Convert.ToBoolean accepts "true"/"false" in any letter case and returns false for a
            // null string; any other text throws FormatException.
            checkRemoveLeadingZero.Checked = Convert.ToBoolean(mmUserValue, CultureInfo.InvariantCulture);

            // Taken from the controls rather than from the raw config strings, so these record
            // exactly what the tab shows once loading has finished.
            _InitialDialogSettings.Localization.LengthPrecision = textLengthPrecision.Text;
            _InitialDialogSettings.Localization.LengthUnit = comboLengthUnits.Text;
            _InitialDialogSettings.Localization.UseFractionSymbols = checkUseFraction.Checked;
            _InitialDialogSettings.Localization.UseDashForInches = checkUseDash.Checked;
        }

        /// <summary>
        /// Turns the precision box on or off according to the unit text: "Feet and inches" and "mm"
        /// disable it, while "Decimal feet", "cm" and "m" enable it. Any other unit text, including
        /// an empty string, leaves Enabled as it was.
        /// </summary>
        private void EditTextPrecision(DevExpress.XtraEditors.TextEdit textEditPrecision, string unit)
        {
            switch (unit)
            {
                case "Feet and inches":
                case "mm":
                    {
                        textEditPrecision.Enabled = false;
                        break;
                    }

                case "Decimal feet":
                case "cm":
                case "m":
                    {
                        textEditPrecision.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the issue and revision tab: the issue-type table with its per-type cloud and
        /// callout layers, the revision marks, the display option combos, the callout block path
        /// and the revision cloud settings. It also publishes the "revision levels per issue type"
        /// flag to MmDataManager.IssueTypeRevision.
        /// </summary>
        private void InitialiseSettingsForIssueRevisionTab()
        {
            string mmXmlPath;
            string mmValueName;
            string mmUserValue;

            string[] mmAttribValues;
            string[] mmOptionConfigValues;

            /////////////////// ISSUE TYPES /////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueType");
            // Three parallel lists are read: the issue types, and for each type at the same index
            // its revision cloud layer and its revision callout layer.
            mmAttribValues = MmDataManager.MmConfigManager.GetListConfigValue(mmXmlPath);

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudLayer");
            string[] mmRevisionCloudLayer = MmDataManager.MmConfigManager.GetListConfigValue(mmXmlPath);

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCalloutLayer");
            string[] mmRevisionCalloutLayer = MmDataManager.MmConfigManager.GetListConfigValue(mmXmlPath);

            // Cleared so that reloading replaces the rows instead of adding to them.
            IssueTypeTable.Clear();

            DataRow mmDataRow = null;

            if (mmAttribValues != null)
            {
                // Builds one row per issue type with columns 0, 1 and 2 holding the type, its
                // cloud layer and its callout layer. Both layer lists must be non-null and at
                // least as long as the issue-type list; otherwise indexing throws. For example,
                // with types [T1, T2] and cloud layers [L1] the second row throws
                // IndexOutOfRangeException.
                for (int index = 0; index < mmAttribValues.Length; index++)
                {
                    mmDataRow = IssueTypeTable.NewRow();
                    mmDataRow[0] = mmAttribValues[index];
                    mmDataRow[1] = mmRevisionCloudLayer[index];
                    mmDataRow[2] = mmRevisionCalloutLayer[index];
                    IssueTypeTable.Rows.Add(mmDataRow);
                }
            }

            /////////////////// REVISION MARKS /////////////////////////
            mmValueName = string.Empty;
            // The branch follows checkIssueType's state at the moment of the call; this method
            // reloads that checkbox from configuration only further down, under the revision-level
            // section.
            if (checkIssueType.Checked)
            {
                revlist.Clear();
                mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueTypeRevision");
                mmValueName = "IssueType";
                // Collects the IssueType attribute of each option under IssueTypeRevision and
                // builds that type's revision tables through Addtablesfordifferentissuetype.
                // revlist is cleared first so that entries from an earlier load are not kept. The
                // returned array must not be null, because foreach would throw on it.
                mmAttribValues = MmDataManager.MmConfigManager.GetOptionAttribValues(mmXmlPath, mmValueName);
                foreach (var issueType in mmAttribValues)
                {
                    Addtablesfordifferentissuetype(mmXmlPath, issueType);
                }
            }
            else
            {
                mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
                // Without per-issue-type revisions, one shared list of revision marks fills
                // RevisionMarkTable; the per-type tables are not touched in this branch.
                mmAttribValues = MmDataManager.MmConfigManager.GetListConfigValue(mmXmlPath);

                RevisionMarkTable.Clear();

                DataRow mmRevisionRow = null;

                string mmRevisionString = "";
                string mmRevMark = "";

                if (mmAttribValues != null)
                {
                    // The first mark is labelled "First Issue" and each later mark "Revision n",
                    // where n is its list index. For example, marks [A, B, C] give the rows (First
                    // Issue, A), (Revision 1, B) and (Revision 2, C).
                    for (int index = 0; index < mmAttribValues.Length; index++)
                    {
                        mmRevisionRow = RevisionMarkTable.NewRow();
                        if (index == 0)
                        {
                            mmRevisionString = "First Issue";
                        }
                        else
                        {
                            mmRevisionString = string.Format(CultureInfo.InvariantCulture, "Revision {0}", index);
                        }
                        mmRevMark = mmAttribValues[index];
                        mmRevisionRow[0] = mmRevisionString;
                        mmRevisionRow[1] = mmRevMark;
                        RevisionMarkTable.Rows.Add(mmRevisionRow);
                    }
                }
            }

            /////////////////// REVISION SYSTEM /////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevSystem");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // The option list offers the choices, and the stored UserVal selects one of them.
            mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboSchedRevSystem.Properties.Items.Clear();
            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    comboSchedRevSystem.Properties.Items.Add(optionConfigValue);
                }
            }

            // Assigned after the items are added; EditValue takes the stored string even if it is
            // not one of the options.
            comboSchedRevSystem.EditValue = mmUserValue;

            ///////////////////// REVMARKSPAGESDISP /////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkPagesDisp");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboBoxEdit_ShowRevMarks.Properties.Items.Clear();
            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    bool isSetFromRegistry = false;
                    string viewText = optionConfigValue;
                    // The stored value is matched against the raw option text before that text is
                    // replaced by its display wording, so the match works even though the combo
                    // shows different text. For example, a stored "Show issued" adds and selects
                    // "On issued pages only". Options without a mapping are shown unchanged. A
                    // null stored value never matches, because CompareTo(null) returns 1.
                    if (viewText.CompareTo(mmUserValue) == 0)
                    {
                        isSetFromRegistry = true;
                    }

                    switch (viewText)
                    {
                        case "Show all":
                            {
                                viewText = "On all pages";
                                break;
                            }

                        case "Show issued":
                            {
                                viewText = "On issued pages only";
                                break;
                            }
                    }

                    comboBoxEdit_ShowRevMarks.Properties.Items.Add(viewText);

                    if (isSetFromRegistry)
                    {
                        comboBoxEdit_ShowRevMarks.EditValue = viewText;
                    }
                }
            }

            ////////////////////// REVHISTORYDISP /////////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevHistoryDisp");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboShowRevHistory.Properties.Items.Clear();
            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    bool isSetFromRegistry = false;
                    string viewText = optionConfigValue;
                    // Same match-then-relabel pattern as the revision-mark pages combo, with this
                    // combo's own wording: here "Show current" becomes "Show only current revision
                    // marks".
                    if (viewText.CompareTo(mmUserValue) == 0)
                    {
                        isSetFromRegistry = true;
                    }

                    switch (viewText)
                    {
                        case "Show all":
                            {
                                viewText = "Show all revision marks";
                                break;
                            }
                        case "Show current":
                            {
                                viewText = "Show only current revision marks";
                                break;
                            }
                    }

                    comboShowRevHistory.Properties.Items.Add(viewText);

                    if (isSetFromRegistry)
                    {
                        comboShowRevHistory.EditValue = viewText;
                    }
                }
            }

            ////////////////////REVISION CLOUD LAYER/////////////////////////
            AddLayerNamesToComboBoxEditor();

            ///////////////////// REVISION CLOUD START WIDTH //////////////////////
            mmValueName = "UserVal";
            // Set once here and reused for the end-width read below, which does not reassign it.
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudStartWidth");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textRevCloudStartWidth.Text = mmUserValue;

            ////////////////////// REVISION CLOUD END WIDTH /////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudEndWidth");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textRevCloudEndWidth.Text = mmUserValue;

            ///////////////////// REVMARKDISP /////////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboSchHeaderRevMark.Properties.Items.Clear();
            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    bool isSetFromRegistry = false;
                    string viewText = optionConfigValue;
                    // Same match-then-relabel pattern again; in this combo "Show current" maps to
                    // different display text than it does in the revision history combo.
                    if (viewText.CompareTo(mmUserValue) == 0)
                    {
                        isSetFromRegistry = true;
                    }

                    switch (viewText)
                    {
                        case "Show highest":
                            {
                                viewText = "Show highest revision mark on schedule page";
                                break;
                            }
                        case "Show current":
                            {
                                viewText = "Show the current revision mark";
                                break;
                            }
                    }

                    comboSchHeaderRevMark.Properties.Items.Add(viewText);

                    if (isSetFromRegistry)
                    {
                        comboSchHeaderRevMark.EditValue = viewText;
                    }
                }
            }

            /////////////// LOCK ISSUE /////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboLockIssuedPages.Properties.Items.Clear();
            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    comboLockIssuedPages.Properties.Items.Add(optionConfigValue);
                }
            }

            // As with the revision system combo, the stored string is assigned directly after the
            // options are listed.
            comboLockIssuedPages.EditValue = mmUserValue;

            ////////// ALWAYS ISSUE SCHEDULE //////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/AlwaysIssueSchedule");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            if (mmUserValue == "true")
            {
                checkAlwaysIssueSchedule.Checked = true;
            }
            else if (mmUserValue == "false")
            {
                checkAlwaysIssueSchedule.Checked = false;
            }

            ////////// REVISION LEVEL FOR EACH ISSUE TYPE /////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);

            // Only exact "true" or "false" change the checkbox; the result, including an unchanged
            // previous state, is then published to MmDataManager.IssueTypeRevision.
            if (mmUserValue == "true")
            {
                checkIssueType.Checked = true;
            }
            else if (mmUserValue == "false")
            {
                checkIssueType.Checked = false;
            }
            MmDataManager.IssueTypeRevision = checkIssueType.Checked;

            ////////// CALLOUT BLOCK /////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/CallOutBlock");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Falls back when no block path is stored or the stored file is missing. The default
            // is the client working directory plus "\Blocks\RevisionCallout.dwg". If that
            // directory is empty, the path is built from the registry's ExeDir value instead. If
            // that registry key is null, the text keeps the default string without a directory
            // prefix.
            if (string.IsNullOrEmpty(mmUserValue) || !File.Exists(mmUserValue))
            {
                mmUserValue = MmDataManager.ClientInstalledWorkingDirectory +
                    "\\Blocks\\RevisionCallout.dwg";
                if (string.IsNullOrEmpty(MmDataManager.ClientInstalledWorkingDirectory))
                {
                    RegistryKey mmRegistryKey = MmDataManager.GetRegistryKey(true);
                    if (mmRegistryKey != null)
                    {
                        mmUserValue = (String)mmRegistryKey.GetValue("ExeDir") + "\\RALNELIX-RC\\Blocks\\RevisionCallout.dwg";
                    }
                }
            }
            textBlockPath.Text = mmUserValue;

            // Marks the text box when ValidateFileName rejects the path; otherwise it passes an
            // empty message through DisplayError.SetError.
            if (!ValidateFileName(textBlockPath.Text))
            {
                DisplayError.SetError(textBlockPath, "Please specify a valid filename and save again.");
            }
            else
            {
                DisplayError.SetError(textBlockPath, "");
            }

            // The strike-out format list is rebuilt only when IsStrikeOutNeedUpdateOnInitialize is
            // set, and a stored format is selected only when options were returned; otherwise the
            // combo keeps its existing items and value.
            if (IsStrikeOutNeedUpdateOnInitialize)
            {
                mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/StruckOutFormat");
                mmValueName = "UserVal";
                mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
                mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

                comboStrikeoutFormat.Properties.Items.Clear();

                if (mmOptionConfigValues != null)
                {
                    foreach (var optionConfigValue in mmOptionConfigValues)
                    {
                        comboStrikeoutFormat.Properties.Items.Add(optionConfigValue);
                    }

                    comboStrikeoutFormat.EditValue = mmUserValue;
                }
            }

            // Runs after checkIssueType and the other revision controls hold their loaded values.
            EnableDisableRevisionSettings();

            ///////////////////// REVISION CLOUD OFFSET //////////////////////
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudOffset");
            // mmValueName still holds "UserVal" from the previous sections.
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            textRevisionCloudOffset.Text = mmUserValue;

            // Loaded from the config manager's ShowFirstIssuedRevisionMark property rather than
            // through a token path, and recorded in _InitialDialogSettings together with the
            // checkbox.
            checkShowFirstIssuedRevisionMark.Checked = MmDataManager.MmConfigManager.ShowFirstIssuedRevisionMark;
            _InitialDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark = checkShowFirstIssuedRevisionMark.Checked;
        }

        /// <summary>
        /// Fills the release-order tab: the production output path, the output system choices
        /// (filtered by licensing), the release status and register file settings, the label colour
        /// and the offcut file name. The offcut name depends on the dimension unit mode stored by
        /// InitialiseSettingsForLocalisationTab.
        /// </summary>
        private void InitialiseSettingsForReleaseOrderTab()
        {
            string mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputPath");

            string mmValueName = "UserVal";
            string mmUserValue = string.Empty;

            if (string.IsNullOrEmpty(mmUserValue))
            {
                // The path comes from the ProductionOutputPath registry value.
                // GetRegistryKey(false) must return a key here, because GetValue is called on it
                // directly.
                mmUserValue = (String)MmDataManager.GetRegistryKey(false).GetValue("ProductionOutputPath");
            }
            textBoxProdOutPath.Text = mmUserValue;
            var registerKey = MmDataManager.GetRegistryKey(false);
            // Tries to create the output folder when it does not exist; any exception is caught
            // and ignored so the tab still loads. A null path, for example, makes CreateDirectory
            // throw ArgumentNullException, which is swallowed.
            if (!Directory.Exists(mmUserValue))
            {
                try
                {
                    var di = Directory.CreateDirectory(mmUserValue);
                    if (di == null)
                    {
                        mmUserValue = (String)registerKey.GetValue("ProductionOutputPath");
                    }
                }
                catch
                {

                }
            }

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputSystem");
            var mmOptionConfigValues = MmDataManager.MmConfigManager.GetOptionConfigValue(mmXmlPath);

            comboProdOutputSystem.Properties.Items.Clear();

            if (mmOptionConfigValues != null)
            {
                foreach (var optionConfigValue in mmOptionConfigValues)
                {
                    comboProdOutputSystem.Properties.Items.Add(optionConfigValue);
                }
            }

            // Unless both licence checks pass, the two resource-described output systems are
            // removed from the list. This must happen before the stored choice is matched further
            // down, so that a removed option cannot be selected.
            if (!(MmDataManager.IsFeatureLicensed(MmFeatures.A) &&
                MmDataManager.IsFeatureLicensed(MmFeatures.KC)))
            {
                comboProdOutputSystem.Properties.Items.Remove(
                    CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_SouleXML);
                comboProdOutputSystem.Properties.Items.Remove(
                    CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_aSaRDX);
            }

            mmValueName = "UserVal";
            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/EnableReleasesFeature");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            if (mmUserValue == "true")
            {
                checkEnableReleasesFeature.Checked = true;
            }
            else if (mmUserValue == "false")
            {
                checkEnableReleasesFeature.Checked = false;
            }
            // Called once checkEnableReleasesFeature reflects the stored flag.
            ValidateReleaseFeatures();

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Convert.ToBoolean maps a null value to false, accepts "true"/"false" in any letter
            // case and throws on other text.
            checkReleaseStatusFile.Checked = Convert.ToBoolean(mmUserValue, CultureInfo.InvariantCulture);

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/FileLocation");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath,
                mmValueName);
            // Four cases choose the shown file location. An empty value shows the client working
            // directory. An existing file is shown as stored. A bare file name with no directory
            // part, such as "status.csv", is replaced by the working directory. Any other path,
            // such as "Out\status.csv" that does not exist yet, is kept as stored.
            if (string.IsNullOrEmpty(mmUserValue))
            {
                textReleaseFileName.Text = MmDataManager.ClientWorkingDirectory;
            }
            else if (File.Exists(mmUserValue))
            {
                textReleaseFileName.Text = mmUserValue;
            }
            else if (string.IsNullOrEmpty(Path.GetDirectoryName(mmUserValue)))
            {
                textReleaseFileName.Text = MmDataManager.ClientWorkingDirectory;
            }
            else
            {
                textReleaseFileName.Text = mmUserValue;
            }

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseRegisterFile");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Read the same way as the release status flag: a null value gives false, and text
            // other than true/false throws.
            chkReleaseRegisterFile.Checked = Convert.ToBoolean(mmUserValue, CultureInfo.InvariantCulture);

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseRegisterFile/FileLocation");
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath,
                mmValueName);
            // Uses the same four-way choice as the release status file location, applied to the
            // register file box.
            if (string.IsNullOrEmpty(mmUserValue))
            {
                textReleaseRegisterFileName.Text = MmDataManager.ClientWorkingDirectory;
            }
            else if (File.Exists(mmUserValue))
            {
                textReleaseRegisterFileName.Text = mmUserValue;
            }
            else if (string.IsNullOrEmpty(Path.GetDirectoryName(mmUserValue)))
            {
                textReleaseRegisterFileName.Text = MmDataManager.ClientWorkingDirectory;
            }
            else
            {
                textReleaseRegisterFileName.Text = mmUserValue;
            }

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputSystem");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // A stored output system that is not in the filtered list, for example one removed
            // above for licensing, is replaced by the DefaultVal attribute read under
            // "OutputSystem".
            if (!comboProdOutputSystem.Properties.Items.Contains(mmUserValue))
            {
                mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue("OutputSystem", "DefaultVal");
            }
            comboProdOutputSystem.Text = mmUserValue;

            mmXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/LabelColour");
            mmValueName = "UserVal";
            mmUserValue = MmDataManager.MmConfigManager.GetAttribConfigValue(mmXmlPath, mmValueName);
            // Assigned to Text directly; the stored colour is not checked against the combo's
            // options.
            comboLabelColourOptions.Text = mmUserValue;

            // Both the metric and the imperial offcut file names are kept, and the text box shows
            // the one that matches the dimension unit mode set by the localisation tab; if that
            // tab was not initialised first, the mode already held by _InitialDialogSettings
            // decides.
            _InitialDialogSettings.Estimate.MetricOffcutFileName =
              MmDataManager.GetOffcutFileName(EUnitMode.Metric);
            _InitialDialogSettings.Estimate.ImperialOffcutFileName =
              MmDataManager.GetOffcutFileName(EUnitMode.Imperial);
            textOffcutFileName.Text = _InitialDialogSettings.Estimate.GetOffcutFileName(
              _InitialDialogSettings.Localization.DimensionDisplayUnitMode);
        }

        #endregion
    }
}
