/*
 * Fills the Schedule, General and Estimate tabs of the configuration dialog from the stored
 * configuration. Each setting is read by turning a token name into an XML path with
 * GetXmlTokenPath and reading its UserVal attribute, and list settings also fetch their option
 * values to refill a combo box before the saved value is selected. Many check boxes follow a
 * true/false pattern in which any other text leaves the box as it was. The Schedule method also
 * resolves a table template file, loads it into MmSODConfigManager and reads template names from
 * it, so that part needs the file to exist. The methods write loaded values into controls and into
 * shared state such as MmDataManager.ConfigLinesPerPage, b_State and _InitialDialogSettings.
 */
using MaterialManager.DataManager;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Globalization;
using System.Data.Common;
using MaterialManager;
using System.Linq;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Loads every Schedule tab control, first from the main configuration and then from the
        /// table template file. The sections run in a fixed order because later ones read controls
        /// set earlier: the custom sort flag reads the Display Schedule By combo, the lines field
        /// depends on the table type, and the bar mark check boxes are enabled from the include
        /// check boxes. When the resolved template file does not exist the method returns early, so
        /// the template combos and the bar mark settings after that point are not loaded.
        /// </summary>
        private void InitialiseSettingsForScheduleTab()
        {
            // The Filter token holds the saved Display Schedule By mode in UserVal and its choices
            // as option values; the options refill the combo and the saved value is then assigned
            // as EditValue.
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/Filter");
            string sAttribName = "UserVal";
            string sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // Clearing first means that loading the tab again does not append the options a second
            // time.
            comboDisplayScheduleBy.Properties.Items.Clear();
            string[] optionAttribValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            // A null option list leaves the combo empty, but the saved value is still assigned
            // below.
            if (optionAttribValues != null)
            {
                for (int nIndex = 0; nIndex < optionAttribValues.Length; nIndex++)
                {
                    comboDisplayScheduleBy.Properties.Items.Add(optionAttribValues[nIndex]);
                }
            }
            // The selection has to be set here, before the custom sort check below compares it
            // with "Member" and "Release".
            comboDisplayScheduleBy.EditValue = sAttribValue;
            
            sAttribName = "UserVal";

            // The custom sort flag comes from a separate setting for each Display Schedule By
            // mode. For a mode other than Member or Release, the check box is cleared. A null
            // EditValue counts as such a mode.
            if ("Member".Equals(comboDisplayScheduleBy.EditValue))
            {
                // Example: with Display Schedule By set to "Release", only the ReleaseByUI setting
                // decides the check box and the MemberByUI setting is not read.
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryMemberByUI");
                sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            }
            else if ("Release".Equals(comboDisplayScheduleBy.EditValue))
            {
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/SortSODWeighSummaryReleaseByUI");
                sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            }
            else
            {
                sAttribValue = null;
            }
            // Only the exact lower-case text "true" checks the box; "True", blank or null leave it
            // cleared.
            checkPlaceWeightTableByCustomSort.Checked = !string.IsNullOrWhiteSpace(sAttribValue) && sAttribValue.Equals("true");

            //Table Type
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/TableType");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // Table type options are refilled the same way; the selected position then decides how
            // the lines-per-page value below is treated.
            comboTableType.Properties.Items.Clear();
            optionAttribValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            if (optionAttribValues != null)
            {
                for (int nIndex = 0; nIndex < optionAttribValues.Length; nIndex++)
                {
                    comboTableType.Properties.Items.Add(optionAttribValues[nIndex]);
                }
            }
            comboTableType.EditValue = sAttribValue;
            //Number of Lines for Split Tables.
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // When the first table type option is selected the saved FixedHeight text becomes the
            // lines value; any other type forces "0". Either way the field text is parsed into
            // MmDataManager.ConfigLinesPerPage with the invariant culture, so "40" gives 40, while
            // non-numeric or null text makes Int32.Parse throw and stops the rest of the tab from
            // loading.
            if (comboTableType.SelectedIndex == 0)
            {
                textNoOfLines.Text = sAttribValue;
                MmDataManager.ConfigLinesPerPage = Int32.Parse(textNoOfLines.Text, CultureInfo.InvariantCulture);
            }
            else
            {
                textNoOfLines.Text = "0";
                MmDataManager.ConfigLinesPerPage = Int32.Parse(textNoOfLines.Text, CultureInfo.InvariantCulture);
            }
            //Shape diagram table type
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/ShapeTableType");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            optionAttribValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            comboShapeTableType.Properties.Items.Clear();
            if (optionAttribValues != null)
            {
                for (int nIndex = 0; nIndex < optionAttribValues.Length; nIndex++)
                {
                    comboShapeTableType.Properties.Items.Add(optionAttribValues[nIndex]);
                }
            }
            comboShapeTableType.EditValue = sAttribValue;

            //Place Weight Summary Table
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/PlaceWeightSummaryTable");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // Only "true" or "false" change the check box; a missing or different value leaves it
            // in its current state. Each later setting written with this if/else-if pattern
            // follows the same rule.
            if (sAttribValue == "true")
            {
                checkPlaceWeightSummaryTable.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkPlaceWeightSummaryTable.Checked = false;
            }

            comboWeightListStatus.Properties.Items.Clear();
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/WeightListStatus");
            // sAttribName still holds "UserVal" from the section above, so this read relies on it
            // not being changed in between.
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            optionAttribValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            if (optionAttribValues != null)
            {
                for (int nIndex = 0; nIndex < optionAttribValues.Length; nIndex++)
                {
                    comboWeightListStatus.Properties.Items.Add(optionAttribValues[nIndex]);
                }
            }
            comboWeightListStatus.EditValue = sAttribValue;
            // The status list is usable only while the weight summary table is placed, matching
            // the check box state just loaded.
            comboWeightListStatus.Enabled = checkPlaceWeightSummaryTable.Checked;


            //Place Shape Diagram Table
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/PlaceShapeDiagramTable");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkPlaceShapeDiagramTable.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkPlaceShapeDiagramTable.Checked = false;
            }
            //Include Straight Bar
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclStraightBar");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkIncludeStraightBars.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkIncludeStraightBars.Checked = false;
            }

            //Include Blank Line
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclBlankLine");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkIncludeBlankLines.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkIncludeBlankLines.Checked = false;
            }

            //Include Coupled Straight Bar
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclCouplStrBar");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkIncludeCoupledStraightBars.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkIncludeCoupledStraightBars.Checked = false;
            }

            //Include Linear Tapered Range Bar
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclLinTapRangeBar");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkIncludeLinearTaperedRangeBars.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkIncludeLinearTaperedRangeBars.Checked = false;
            }

            //Use Rounding
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/UseRounding");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkUseRounding.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkUseRounding.Checked = false;
            }

            //Use Dimensioned Sketches
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/Dimsketches");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkShowDimensionedSketches.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkShowDimensionedSketches.Checked = false;
            }
            // The dimensioned sketch state is recorded after the check box is set, so it holds the
            // loaded value, or the earlier check box state when the setting was neither true nor
            // false.
            _InitialDialogSettings.Schedule.ShowDimensionedBarShapeSketch = checkShowDimensionedSketches.Checked;

            //Display Leg Dimensions.
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispLegDim");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // b_State follows the leg dimension check box and, like it, keeps its previous value
            // when the setting is neither true nor false.
            if (sAttribValue == "true")
            {
                checkDisplayLegDimensions.Checked = true;
                b_State = true;
            }
            else if (sAttribValue == "false")
            {
                checkDisplayLegDimensions.Checked = false;
                b_State = false;
            }
            // The lines field is editable only for the first table type, the same condition under
            // which the saved FixedHeight was used instead of "0".
            if (comboTableType.SelectedIndex == 0)
            {
                textNoOfLines.Enabled = true;
            }
            else
            {
                textNoOfLines.Enabled = false;
            }
            //Table Template File Name
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AcadTables/TblTemplateFile");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // The setting may name a template file directly; its option values are candidate file
            // paths, listed further down only when they exist.
            optionAttribValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            comboTemplateFileName.Properties.Items.Clear();

            // The template file setting counts as a bare file name unless it contains both a
            // backslash and a forward slash, so a path with only one kind of separator also takes
            // this branch. A bare name is resolved against the Templates\SOD_Tables folder and
            // kept as is when no file of that name exists there. A null setting skips this branch.
            if (sAttribValue != null && new[] { @"\", @"/" }.Any(x => !sAttribValue.Contains(x))) // auto fill-in
            {
                // ClientWorkingDirectory is joined without adding a separator, so it must already
                // end in one. When it is empty the folder is built from the ExeDir value under the
                // registry key returned by GetRegistryKey(true).
                string currentPath = MmDataManager.ClientWorkingDirectory + @"Templates\SOD_Tables\";
                if (string.IsNullOrEmpty(MmDataManager.ClientWorkingDirectory))
                {
                    currentPath = (string)MmDataManager.GetRegistryKey(true).GetValue("ExeDir") + @"\CADS-RC\Templates\SOD_Tables\";
                }

                // Example: with a setting of "Std.xml" and that file present in the templates
                // folder, the value becomes the full path; otherwise it stays "Std.xml", and the
                // existence check below then looks for it relative to the process's current
                // directory.
                if (File.Exists(currentPath + sAttribValue))
                {
                    sAttribValue = currentPath + sAttribValue;
                }
                // The value is added and selected here even if the default below replaces it, in
                // which case both entries stay in the list.
                comboTemplateFileName.Properties.Items.Add(sAttribValue);
                comboTemplateFileName.EditValue = sAttribValue;
            }

            // A null, empty or missing template falls back to a name derived from
            // MmDataManager.DefFileName: everything from the first ".def" onward is cut and
            // "_ScheduleTemplate.xml" is appended, so "Project.def" gives
            // "Project_ScheduleTemplate.xml", and "Project" without ".def" gives the same.
            if (string.IsNullOrEmpty(sAttribValue) || !File.Exists(sAttribValue)) // default value
            {
                string sDefFilePath = MmDataManager.DefFileName;
                int nDotIndex = sDefFilePath.IndexOf(".def");
                if (nDotIndex >= 0)
                {
                    sDefFilePath = sDefFilePath.Substring(0, nDotIndex);
                    sDefFilePath += "_ScheduleTemplate.xml";
                }
                else
                {
                    sDefFilePath += "_ScheduleTemplate.xml";
                }
                string currentPath = MmDataManager.ClientWorkingDirectory + @"Templates\SOD_Tables\";
                if (string.IsNullOrEmpty(MmDataManager.ClientWorkingDirectory))
                {
                    currentPath = (string)MmDataManager.GetRegistryKey(true).GetValue("ExeDir") + @"\CADS-RC\Templates\SOD_Tables\";
                }
                // The default path is listed and selected without checking that it exists; that
                // check comes just before the file is loaded.
                sAttribValue = currentPath + sDefFilePath;
                comboTemplateFileName.Properties.Items.Add(sAttribValue);
                comboTemplateFileName.EditValue = sAttribValue;
            }
            else
            {
                // When the setting names an existing file, only option paths that also exist are
                // listed, and the setting is selected even if it is not among them.
                if (optionAttribValues != null)
                {
                    for (int nIndex = 0; nIndex < optionAttribValues.Length; nIndex++)
                    {
                        if (File.Exists(optionAttribValues[nIndex])) // only add valid path
                        {
                            comboTemplateFileName.Properties.Items.Add(optionAttribValues[nIndex]);
                        }
                    }
                }

                comboTemplateFileName.EditValue = sAttribValue;
            }

            // Everything after this point reads the template file, so a missing file ends the
            // method here and leaves the template combos and bar mark check boxes as they were.
            if (!File.Exists(sAttribValue))
            {
                return;
            }
            // Loading must come before the MmSODConfigManager reads below, which look up template
            // names in this file rather than in the main configuration.
            MmDataManager.MmSODConfigManager.LoadXmlFile(sAttribValue);

            //SOD Template to use name
            sXmlTokenPath = MmDataManager.MmSODConfigManager.GetXmlTokenPath("SOD/SODTemplate");
            sAttribName = "Name";
            sAttribValue = MmDataManager.MmSODConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // The saved template choice comes from the main configuration, while the list of
            // choices comes from the Name attributes found in the loaded template file.
            string sTemplateXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/TemplateName");
            string sTemplateAttribName = "UserVal";
            string sTemplateName = MmDataManager.MmConfigManager.GetAttribConfigValue(sTemplateXmlTokenPath, sTemplateAttribName);
            bool foundTemplateName = false;
            string[] availableTemplates = MmDataManager.MmSODConfigManager.GetOptionAttribValues(sXmlTokenPath, sAttribName);
            comboSODTemplate.Properties.Items.Clear();
            // Each available name is listed, and a CompareTo result of 0 against the saved name
            // marks the saved choice as found.
            for (int nIndex = 0; nIndex < availableTemplates.Length; nIndex++)
            {
                comboSODTemplate.Properties.Items.Add(availableTemplates[nIndex]);
                if (sTemplateName.CompareTo(availableTemplates[nIndex]) == 0)
                {
                    foundTemplateName = true;
                }
            }
            // The saved name wins when found; otherwise the first available name is selected, so
            // with names A and B and a saved C, A is selected. With no names at all EditValue is
            // left unchanged.
            if (foundTemplateName)
            {
                comboSODTemplate.EditValue = sTemplateName;
            }
            else if (availableTemplates.Length != 0)
            {
                comboSODTemplate.EditValue = availableTemplates[0];
            }

            //Rev History Template to use Name
            sXmlTokenPath = MmDataManager.MmSODConfigManager.GetXmlTokenPath("RevisionHistory/RevisionHistoryTemplate");
            sAttribName = "Name";
            sAttribValue = MmDataManager.MmSODConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // The revision table template is chosen the same way: the saved RevisionTable name if
            // the template file lists it, else the first listed name.
            sTemplateXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("RevisionTable/TemplateName");
            sTemplateAttribName = "UserVal";
            sTemplateName = MmDataManager.MmConfigManager.GetAttribConfigValue(sTemplateXmlTokenPath, sTemplateAttribName);
            foundTemplateName = false;
            availableTemplates = MmDataManager.MmSODConfigManager.GetOptionAttribValues(sXmlTokenPath, sAttribName);
            comboRevTableTemplate.Properties.Items.Clear();
            for (int nIndex = 0; nIndex < availableTemplates.Length; nIndex++)
            {
                comboRevTableTemplate.Properties.Items.Add(availableTemplates[nIndex]);
                if (sTemplateName.CompareTo(availableTemplates[nIndex]) == 0)
                {
                    foundTemplateName = true;
                }
            }
            if (foundTemplateName)
            {
                comboRevTableTemplate.EditValue = sTemplateName;
            }
            else if (availableTemplates.Length != 0)
            {
                comboRevTableTemplate.EditValue = availableTemplates[0];
            }

            //Weight Report Template To Use Name
            sXmlTokenPath = MmDataManager.MmSODConfigManager.GetXmlTokenPath("WeightReport/WeightReportTemplate");
            sAttribName = "Name";
            sAttribValue = MmDataManager.MmSODConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // The weight table template pairs the WeightTable token of the main configuration with
            // the WeightReport node of the template file, with the same fallback to the first
            // name.
            sTemplateXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightTable/TemplateName");
            sTemplateAttribName = "UserVal";
            sTemplateName = MmDataManager.MmConfigManager.GetAttribConfigValue(sTemplateXmlTokenPath, sTemplateAttribName);
            foundTemplateName = false;
            availableTemplates = MmDataManager.MmSODConfigManager.GetOptionAttribValues(sXmlTokenPath, sAttribName);
            comboWeightTableTemplate.Properties.Items.Clear();
            for (int nIndex = 0; nIndex < availableTemplates.Length; nIndex++)
            {
                comboWeightTableTemplate.Properties.Items.Add(availableTemplates[nIndex]);
                if (sTemplateName.CompareTo(availableTemplates[nIndex]) == 0)
                {
                    foundTemplateName = true;
                }
            }
            if (foundTemplateName)
            {
                comboWeightTableTemplate.EditValue = sTemplateName;
            }
            else if (availableTemplates.Length != 0)
            {
                comboWeightTableTemplate.EditValue = availableTemplates[0];
            }

            //Text List Template to Use Name
            sXmlTokenPath = MmDataManager.MmSODConfigManager.GetXmlTokenPath("TextList/TextListTemplate");
            sAttribName = "Name";
            sAttribValue = MmDataManager.MmSODConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // The text list template pairs the TextList token of the main configuration with the
            // TextList node of the template file, selecting in the same way.
            sTemplateXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TextList/TemplateName");
            sTemplateAttribName = "UserVal";
            sTemplateName = MmDataManager.MmConfigManager.GetAttribConfigValue(sTemplateXmlTokenPath, sTemplateAttribName);
            foundTemplateName = false;
            availableTemplates = MmDataManager.MmSODConfigManager.GetOptionAttribValues(sXmlTokenPath, sAttribName);
            comboTextListTemplate.Properties.Items.Clear();
            for (int nIndex = 0; nIndex < availableTemplates.Length; nIndex++)
            {
                comboTextListTemplate.Properties.Items.Add(availableTemplates[nIndex]);
                if (sTemplateName.CompareTo(availableTemplates[nIndex]) == 0)
                {
                    foundTemplateName = true;
                }
            }
            if (foundTemplateName)
            {
                comboTextListTemplate.EditValue = sTemplateName;
            }
            else if (availableTemplates.Length != 0)
            {
                comboTextListTemplate.EditValue = availableTemplates[0];
            }
            // Bar Mark For Straight BarUI
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/InclBarMarkforStrBar");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkDisplayBarMark.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkDisplayBarMark.Checked = false;
            }

            // Enable BarMark for straight bar.
            checkDisplayBarMark.Enabled = checkIncludeStraightBars.Checked;

            // GetConfigData takes the token name directly. Unlike the pattern above, any value
            // other than exactly "true", including null, clears this check box, and its enabled
            // state follows the coupled straight bar check box loaded earlier.
            sAttribValue = MmDataManager.GetConfigData("SOD/InclBarMarkforCouplStrBar");
            checkDisplayBarMarkForCoupledStraightBars.Checked = sAttribValue == "true";
            checkDisplayBarMarkForCoupledStraightBars.Enabled = checkIncludeCoupledStraightBars.Checked;
        }

        /// <summary>
        /// Loads the General tab: electronic data output, the management system and its file
        /// location, and the member and release dialog flags. The enabled state of the output
        /// controls is worked out in two passes, first from the location option and then from the
        /// output flag, so their order matters.
        /// </summary>
        private void InitialiseSettingsForGeneralTab()
        {
            //Electronic Data Output
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdOnSave");
            string sAttribName = "UserVal";
            string sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);

            // ELECTRONIC DATA OUTPUT FILE LOCATION
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocation");
            sAttribName = "UserVal";
            string sFilePath = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);

            // The fixed output folder is created only when the path is non-blank, does not exist
            // yet and HasWriteAccessToFolder returns true; in every case the path is shown as
            // read.
            if (!string.IsNullOrWhiteSpace(sFilePath) && !Directory.Exists(sFilePath) && HasWriteAccessToFolder(sFilePath))
                Directory.CreateDirectory(sFilePath);

            textElectronicFileFixedLocation.Text = sFilePath;

            //OUTPUT LOCATION OPTIONS                        
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocationOption");
            sAttribName = "UserVal";
            string sFileOption = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);

            // An empty option selects the first choice; otherwise the text is converted with
            // Convert.ToInt32, so "1" selects the second choice and non-numeric text throws.
            if (string.IsNullOrEmpty(sFileOption))
            {
                radioElectronicFileLocation.SelectedIndex = 0;
            }
            else
            {
                radioElectronicFileLocation.SelectedIndex = Convert.ToInt32(sFileOption, CultureInfo.InvariantCulture);
            }

            // The first location choice disables the fixed-folder field and browse button. For any
            // other choice they follow checkOutputElectronicData, which has not yet been set from
            // the configuration here, so its earlier state is used; a "false" flag below then
            // disables them again, while "true" does not re-enable them.
            if (radioElectronicFileLocation.SelectedIndex == 0)
            {
                textElectronicFileFixedLocation.Enabled = false;
                buttonBrowseElectronicFileLocation.Enabled = false;
            }
            else
            {              
                textElectronicFileFixedLocation.Enabled = checkOutputElectronicData.Checked;
                buttonBrowseElectronicFileLocation.Enabled = checkOutputElectronicData.Checked;
            }

            // A "true" flag checks output and enables the format and location controls; "false"
            // clears it and disables the whole group. Any other value leaves all of them as set
            // above.
            if (sAttribValue == "true")
            {
                checkOutputElectronicData.Checked = true;
                comboElectronicFileFormat.Enabled = true;
                radioElectronicFileLocation.Enabled = true;
                labelElectronicFileLocation.Enabled = true;
                labelElectronicFileFormat.Enabled = true;
            }
            else if (sAttribValue == "false")
            {
                checkOutputElectronicData.Checked = false;
                labelElectronicFileLocation.Enabled = false;
                labelElectronicFileFormat.Enabled = false;
                comboElectronicFileFormat.Enabled = false;
                radioElectronicFileLocation.Enabled = false;
                textElectronicFileFixedLocation.Enabled = false;
                buttonBrowseElectronicFileLocation.Enabled = false;
            }

            // Electronic file format
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileFormat");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            string[] sOptions = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            comboElectronicFileFormat.Properties.Items.Clear();
            if (sOptions != null)
            {
                for (int i = 0; i < sOptions.Length; i++)
                {
                    comboElectronicFileFormat.Properties.Items.Add(sOptions[i]);
                }
            }
            // Unlike the Schedule tab combos, the saved format is written to Text rather than
            // EditValue.
            comboElectronicFileFormat.Text = sAttribValue;

            // Management system file
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManagementSystemFile");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            sOptions = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            comboManagementSystemFile.Properties.Items.Clear();
            if (sOptions != null)
            {
                for (int i = 0; i < sOptions.Length; i++)
                {
                    comboManagementSystemFile.Properties.Items.Add(sOptions[i]);
                }
            }
            comboManagementSystemFile.SelectedIndex = 0;
            comboManagementSystemFile.Text = sAttribValue;

            // Management System
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManagementSystem");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            sOptions = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlTokenPath);
            comboManagementSystem.Properties.Items.Clear();
            if (sOptions != null)
            {
                for (int i = 0; i < sOptions.Length; i++)
                {
                    comboManagementSystem.Properties.Items.Add(sOptions[i]);
                }
            }
            comboManagementSystem.Text = sAttribValue;

            // Only this management system value enables the file location choice and reads
            // ManFileLocation. An empty location selects the first choice and disables the path
            // field and browse button; a stored path selects the second, fills the field and
            // checks its folder part with ValidatePath(ExtractFilePath(...)), showing error text
            // when the check fails.
            if (sAttribValue == "RebarCAD Manager")
            {
                radioManagementSystemFileLocation.Enabled = true;
                //Management File Location
                sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ManFileLocation");
                sAttribName = "UserVal";
                sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
                if (string.IsNullOrEmpty(sAttribValue))
                {
                    radioManagementSystemFileLocation.SelectedIndex = 0;
                    textManagementFileLocation.Enabled = false;
                    buttonManagementFileBrowse.Enabled = false;
                }
                else
                {
                    radioManagementSystemFileLocation.SelectedIndex = 1;
                    textManagementFileLocation.Enabled = true;
                    buttonManagementFileBrowse.Enabled = true;
                    textManagementFileLocation.Text = sAttribValue;
                    if (ValidatePath(MmDataManager.ExtractFilePath(textManagementFileLocation.Text)))
                    {
                        textManagementFileLocation.ErrorText = "";
                    }
                    else
                    {
                        textManagementFileLocation.ErrorText = "Please specify a valid path and save again.";
                    }
                }
            }
            else if (sAttribValue == "None")
            {
                // "None" keeps the system combo enabled and turns off the location controls; any
                // other system value leaves their enabled states as they already are.
                comboManagementSystem.Enabled = true;
                radioManagementSystemFileLocation.Enabled = false;
                textManagementFileLocation.Enabled = false;
                buttonManagementFileBrowse.Enabled = false;
            }


            // The define-members and define-releases check boxes use the true/false pattern, so
            // other values leave them unchanged.
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ShowMemberDlg");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkDefineMembers.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkDefineMembers.Checked = false;
            }

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ShowReleaseDlg");
            sAttribName = "UserVal";
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            if (sAttribValue == "true")
            {
                checkDefineReleases.Checked = true;
            }
            else if (sAttribValue == "false")
            {
                checkDefineReleases.Checked = false;
            }
        }

        /// <summary>
        /// Loads the Estimate tab for bid items and bid structures with the same five settings
        /// each: enable, insist on assignment, report unavailable, import, and import file
        /// location. sAttribName is set once to "UserVal" and reused by every read in this method.
        /// </summary>
        private void InitialiseSettingsForEstimateTab()
        {
            string sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/EnableFeature");
            string sAttribName = "UserVal";
            string sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // Convert.ToBoolean accepts "true" or "false" in any letter case and returns false for
            // null; any other text throws FormatException. The Validate call is made only after
            // the check box holds the loaded value.
            checkEnableBidItem.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateEnableBidItem();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/InsistAssginment");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkInsistBidItem.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateInsistBidItem();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ReportBarsWithUnavailableBidItem");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            // This flag is set without a Validate call of its own.
            checkReportBarsWithUnavailableBidItem.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkImportBidItem.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateImportBidItem();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/FileLocation");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);

            // An empty setting falls back to the working directory, and a bare file name with no
            // directory is shown in it. An existing file is shown as it stands.
            if (string.IsNullOrEmpty(sAttribValue))
            {
                textBidItemLocation.Text = MmDataManager.ClientWorkingDirectory;
            }
            else if (File.Exists(sAttribValue)) // checking if default values is available and locate-able
            {
                textBidItemLocation.Text = sAttribValue;
            }
            else if (string.IsNullOrEmpty(Path.GetDirectoryName(sAttribValue)))
            {
                // Example: a missing "Items.csv" has no directory part, so it is shown as
                // ClientWorkingDirectory + "Items.csv"; nothing is inserted between them, so the
                // working directory needs a trailing separator.
                textBidItemLocation.Text = MmDataManager.ClientWorkingDirectory + sAttribValue;
            }
            else // if invalid path it will force validation error
            {
                textBidItemLocation.Text = sAttribValue;
            }

            // Bid structure settings repeat the bid item sequence with the BidStructure tokens,
            // each Validate call again following its own check box.
            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/EnableFeature");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkEnableBidStructure.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateEnableBidStructure();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/InsistAssginment");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkInsistBidStructure.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateInsistBidStructure();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ReportBarsWithUnavailableBidStructure");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkReportBarsWithUnavailableBidStructure.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);
            checkImportBidStructure.Checked = Convert.ToBoolean(sAttribValue, CultureInfo.InvariantCulture);
            ValidateImportBidStructure();

            sXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation");
            sAttribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlTokenPath, sAttribName);

            // The bid structure file location uses the same four cases as the bid item location:
            // empty gives the working directory, an existing file is kept, a bare name is joined
            // to the working directory, and any other path is shown unchanged.
            if (string.IsNullOrEmpty(sAttribValue))
            {
                textBidStructureLocation.Text = MmDataManager.ClientWorkingDirectory;
            }
            else if (File.Exists(sAttribValue)) // checking if default values is available and locate-able
            {
                textBidStructureLocation.Text = sAttribValue;
            }
            else if (string.IsNullOrEmpty(Path.GetDirectoryName(sAttribValue)))
            {
                textBidStructureLocation.Text = MmDataManager.ClientWorkingDirectory + sAttribValue;
            }
            else // if invalid path it will force validation error
            {
                textBidStructureLocation.Text = sAttribValue;
            }
        }

        #endregion
    }
}
