/*
 * Saves the Release Order, Localisation and Reports tabs of the configuration dialog into the
 * MmConfigManager store, mostly as "UserVal" attributes on token paths resolved by
 * GetXmlTokenPath, and for report templates also as option lists. Selection-changed handlers keep
 * dependent controls in step: a display system choice refills the unit combos, and a unit choice
 * resets its precision box, so the save methods read those combos after the handlers have run.
 * CompareIssueTabValues checks the Issue/Revision controls against the stored values to detect
 * edits. _CurrentDialogSettings carries the dimension unit mode that both the offcut file name
 * display and its saved value depend on.
 */
using System;
using System.Windows.Forms;


using System.Data;

using System.Globalization;



using MaterialManager;
using MaterialManager.DataManager;

using Microsoft.Win32;

// Reinforcement Detailing Tools Suite
namespace CommonDialogsLibrary
{
	/// <summary>
	/// Summary description for ConfigurationDialog.
	/// </summary>
	public partial class ConfigurationDialog : System.Windows.Forms.Form
	{
		////////////////////////////////////////////
		/// Private Member Functions
		////////////////////////////////////////////
		#region Private Member Functions
		#region MmReleaseOrderGenerator Confguration saving code region
		/// <summary>
		/// Updates the "Generic/ReleaseOrder" settings.
		/// </summary>
		/// <param name="validateOnUpdate">A <see cref="System.Boolean"/>Indicating if validation needs to be performed before updating.
		///	True if validation needs to be performed before updating; Otherwise false.
		/// </param>
		private void UpdateConfigurationForReleaseOrderTab(bool validateOnUpdate)
		{
			// OutputPath
			string sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputPath");
			// Every setting in this method is written to the "UserVal" attribute of the node that
			// GetXmlTokenPath resolves.
			string sAttrib = "UserVal";
			// The stored path is read before it is overwritten so the code can tell whether the
			// user changed it.
			string sValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
            string _ProdOutPath = textBoxProdOutPath.Text;
			// Both sides are lowercased with the invariant culture, so a change of case only
			// counts as no change. For example, stored "C:\Out" and typed "c:\out" compare equal
			// and the registry is not touched.
			if (sValue.ToLower(CultureInfo.InvariantCulture).CompareTo(_ProdOutPath.ToLower(CultureInfo.InvariantCulture)) != 0)
			{
				// The registry copy of the production output path is written only when the path
				// differs from the stored one.
				MmDataManager.GetRegistryKey(false).SetValue("ProductionOutputPath", this.textBoxProdOutPath.Text);
			}
			// The config value is written whether or not it changed, so the store always ends up
			// holding the text box contents.
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, _ProdOutPath);

			// OutputSystem
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputSystem");
			sAttrib = "UserVal";
			// The displayed combo text is stored as-is, so the saved value is whatever string the
			// combo shows.
			sValue = comboProdOutputSystem.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// EnableReleasesFeature
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/EnableReleasesFeature");
			sAttrib = "UserVal";
			// Flags are stored as lowercase "true"/"false" strings. CompareIssueTabValues compares
			// stored flags against the same spellings.
			sValue = this.IsReleaseFeatureEnabled() ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// ReleaseStatusFile
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile");
			sAttrib = "UserVal";
			sValue = this.IsSynchronizeReleaseStatusWithFileConfigured() ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// FileLocation is a child token of ReleaseStatusFile. The path is saved separately
			// from the flag, so it is kept even when the feature is switched off.
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseStatusFile/FileLocation");
			sAttrib = "UserVal";
			sValue = this.textReleaseFileName.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// ReleaseRegisterFile
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseRegisterFile");
			// This follows the same pattern as the release status file: the flag goes on the
			// parent token and the file name on its FileLocation child.
			sAttrib = "UserVal";
			sValue = this.IsGenerateReleaseRegisterFileConfigured() ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ReleaseRegisterFile/FileLocation");
			sAttrib = "UserVal";
			sValue = this.textReleaseRegisterFileName.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Label colour settings
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/LabelColour");
			sAttrib = "UserVal";
			// The label colour is saved as the combo's displayed text.
			sValue = this.comboLabelColourOptions.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// The offcut file name is pushed only when current settings exist. Its name depends on
			// the dimension display unit mode, which comboDimensionUnits_SelectedIndexChanged
			// keeps up to date.
			if (_CurrentDialogSettings != null)
			{
				// The name is derived from the current unit mode, matching what is shown in
				// textOffcutFileName after a unit change.
				string _sFileName = _CurrentDialogSettings.Estimate.GetOffcutFileName(_CurrentDialogSettings.Localization.DimensionDisplayUnitMode);
				MmDataManager.SetOffcutFileName(_sFileName, _CurrentDialogSettings.Localization.DimensionDisplayUnitMode);
			}
		}
		#endregion // MmReleaseOrderGenerator Confguration saving code region

		/// <summary>
		/// Writes each Localisation tab control into its own token. Combo values are saved as
		/// display text and precision values as raw text box contents.
		/// </summary>
		private void UpdateConfigurationForLocalisationTab(bool validateOnUpdate)
		{
			string sPath;
			string sAttrib;
			string sValue;

			// Bar Size
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSize");
			sAttrib = "UserVal";
			// The stored text is a display string such as "mm" or "Feet and inches", as filled by
			// FillMetricDimensionUnits or FillImperialDimensionUnits.
			sValue = comboBarsizeUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Dimension
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Dimension");
			sAttrib = "UserVal";
			sValue = comboDimensionUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Weight
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight");
			sAttrib = "UserVal";
			sValue = comboWeightUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Length
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Length");
			sAttrib = "UserVal";
			// The length unit is read after any refill by UpdateDimensionFields, so it matches the
			// chosen dimension system.
			sValue = comboLengthUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Length->Precision
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Length/Precision");
			sAttrib = "UserVal";
			// Precision is not parsed here, so non-numeric text would be stored unchanged.
			sValue = textLengthPrecision.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// TotalLength
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength");
			sAttrib = "UserVal";
			sValue = comboTotalLengthUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// TotalLength->Precision
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalLength/Precision");
			sAttrib = "UserVal";
			sValue = textTotalLengthPrecision.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Weight->Weight
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight");
			sAttrib = "UserVal";
			// "Weight/Weight" is a nested token, separate from the top-level "Weight" token above.
			// comboWeightUnits picks the system and comboWtUnits picks the unit within it.
			sValue = comboWtUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Weight->Weight.Precision
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Weight/Weight/Precision");
			sAttrib = "UserVal";
			sValue = textWeightPrecision.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// TotalWeight
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight");
			sAttrib = "UserVal";
			sValue = comboTotalWtUnits.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// TotalWeight->Precision
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("TotalWeight/Precision");
			sAttrib = "UserVal";
			sValue = textTotalWeightPrecision.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Fraction Symbol
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("FractionSymbol");
			sAttrib = "UserVal";
			// When Metric is chosen, UpdateDimensionFields unchecks and disables this box and the
			// two below, so a metric save writes "false" for all three.
			sValue = checkUseFraction.Checked ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Dash For Inches
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("DashForInches");
			sAttrib = "UserVal";
			sValue = checkUseDash.Checked ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// Shape Code Diagram Leading Zero
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("RemoveLeadingZero");
			sAttrib = "UserVal";
			sValue = checkRemoveLeadingZero.Checked ? "true" : "false";
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);
		}

		/// <summary>
		/// For the three standard reports, and for the three Excel reports, the chosen template
		/// goes into "UserVal" and the full list of available templates goes into the option set of
		/// the same path.
		/// </summary>
		private void UpdateConfigurationForReportsTab(bool validateOnUpdate)
		{
			string sPath;
			string sAttrib;
			string sValue;


			// Bar Scheduling Reports
			// Template
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSchedRpt/TemplateName");
			sAttrib = "UserVal";
			// An empty string is stored when nothing is selected (SelectedIndex is -1).
			sValue = string.Empty;

			// The combo index is used directly on m_aBarSchedRepTemplates, so the combo items and
			// this list must stay in the same order and count.
			if (this.comboSchedRepTemplate.SelectedIndex >= 0)
				sValue = m_aBarSchedRepTemplates[this.comboSchedRepTemplate.SelectedIndex].ToString();

			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// The whole template list is turned into strings with ToString and written as the
			// options, so the store keeps both the available templates and the chosen one.
			int iCollSize = m_aBarSchedRepTemplates.Count;
			String[] sTemplateCollection = new String[iCollSize];
			for (int i = 0; i < iCollSize; i++)
				sTemplateCollection[i] = m_aBarSchedRepTemplates[i].ToString();
			MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection);

			// Weight Reports
			// Template
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
			sAttrib = "UserVal";
			sValue = string.Empty;

			if (this.comboWeightRepTemplate.SelectedIndex >= 0)
				sValue = m_aWeightRepTemplates[this.comboWeightRepTemplate.SelectedIndex].ToString();

			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// This repeats the list-to-options copy for the weight report templates.
			iCollSize = m_aWeightRepTemplates.Count;
			sTemplateCollection = new String[iCollSize];
			for (int i = 0; i < iCollSize; i++)
				sTemplateCollection[i] = m_aWeightRepTemplates[i].ToString();
			MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection);

			// Weight Sum Report
			// Template
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
			sAttrib = "UserVal";
			sValue = string.Empty;
			if(this.comboWeightRepTemplate.SelectedIndex >= 0 && comboSummaryRepTemplate.SelectedIndex >= 0)
				sValue = this.m_aWeightSummaryTemplates[this.comboSummaryRepTemplate.SelectedIndex].ToString();

			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// The weight summary options come from m_aWeightSummaryTemplates, the same list the
			// summary combo index reads from.
			iCollSize = m_aWeightSummaryTemplates.Count;
			sTemplateCollection = new String[iCollSize];
			for (int i = 0; i < iCollSize; i++)
				sTemplateCollection[i] = m_aWeightSummaryTemplates[i].ToString();

			MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection);
			#region Default Excel Report Configuration Saving instructions
			// Reinforcement Excel Reports
			// Default Reinforcement Every Bar Schedule Report
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/BarSchedExcelRpt/TemplateName");
			sAttrib = "UserVal";
			// Convert.ToString turns a null EditValue into an empty string, so an unset Excel
			// template is stored as "".
			sValue = System.Convert.ToString(comboSchedExcelRptTemplate.EditValue);
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			// The combo's own items are saved as the options. If the item collection is null, only
			// the option write is skipped; the selected template above is still saved.
			var oItems = comboSchedExcelRptTemplate.Properties.Items;
			if (oItems != null)
			{
				iCollSize = oItems.Count;
				string[] sTemplateCollection1 = new string[iCollSize];

				for (int i = 0; i < iCollSize; i++)
				{
					sTemplateCollection1[i] = oItems[i].ToString();
				}

				MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection1);
			}
			// Default ExcelWeightSummary(Group/Dia) Report
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/WeightSumExcelRpt/TemplateName");
			sAttrib = "UserVal";
			sValue = System.Convert.ToString(comboWgtSumExcelRptTemplate.EditValue);
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			var oItems1 = comboWgtSumExcelRptTemplate.Properties.Items;
			if (oItems1 != null)
			{
				iCollSize = oItems1.Count;
				string[] sTemplateCollection1 = new string[iCollSize];

				for (int i = 0; i < iCollSize; i++)
				{
					sTemplateCollection1[i] = oItems1[i].ToString();
				}

				MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection1);
			}
			// Default Reinforcement Weight Report
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ExcelReporTemplateTemplate/WeightRptExcel/TemplateName");
			sAttrib = "UserVal";
			sValue = System.Convert.ToString(comboWgtRptExcelRptTemplate.EditValue);
			MmDataManager.MmConfigManager.SetAttribConfigValue(sPath, sAttrib, sValue);

			var oItems2 = comboWgtRptExcelRptTemplate.Properties.Items;
			if (oItems2 != null)
			{
				iCollSize = oItems2.Count;
				string[] sTemplateCollection1 = new string[iCollSize];

				for (int i = 0; i < iCollSize; i++)
				{
					sTemplateCollection1[i] = oItems2[i].ToString();
				}

				MmDataManager.MmConfigManager.SetOptionConfigValue(sPath, sTemplateCollection1);
			}
			#endregion Default Excel Report Configuration Saving instructions
		}

		/// <summary>
		/// Updates all dimension fields when the dimension display style is changed to Metric or Imperial.
		/// </summary>
		private void UpdateDimensionFields()
		{
			// Index 0 is treated as Metric and 1 as Imperial. Any other index, such as -1, leaves
			// every dependent control untouched.
			switch (this.comboDimensionUnits.SelectedIndex)
			{
				case 0:// Metric
					// After the refill, index 0 of the length combo is "mm" and index 1 of the
					// total length combo is "cm". A metric choice therefore gives length "mm" and
					// total length "cm".
					FillMetricDimensionUnits(this.comboLengthUnits);
					this.comboLengthUnits.SelectedIndex		= 0;

					FillMetricDimensionUnits(this.comboTotalLengthUnits);
					this.comboTotalLengthUnits.SelectedIndex = 1;
					// Each guard assigns only when the value differs. Metric disables and clears
					// the fraction, dash and leading zero options.
					if (this.checkUseFraction.Enabled)
						this.checkUseFraction.Enabled = false;

					if (this.checkUseFraction.Checked)
						this.checkUseFraction.Checked = false;

					if (this.checkUseDash.Enabled)
						this.checkUseDash.Enabled = false;

					if (this.checkUseDash.Checked)
						this.checkUseDash.Checked = false;

					if (this.checkRemoveLeadingZero.Enabled)
						this.checkRemoveLeadingZero.Enabled = false;

					if (this.checkRemoveLeadingZero.Checked)
						this.checkRemoveLeadingZero.Checked = false;

					break;

				case 1:
					// After the imperial refill, index 0 is "Feet and inches", so both length
					// combos start there.
					FillImperialDimensionUnits(this.comboLengthUnits);
					this.comboLengthUnits.SelectedIndex		= 0;

					FillImperialDimensionUnits(this.comboTotalLengthUnits);
					this.comboTotalLengthUnits.SelectedIndex = 0;


					// Imperial enables and checks the fraction, dash and leading zero options.
					if (this.checkUseFraction.Enabled == false)
						this.checkUseFraction.Enabled = true;

					if (this.checkUseFraction.Checked == false)
						this.checkUseFraction.Checked = true;

					if (this.checkUseDash.Enabled == false)
						this.checkUseDash.Enabled = true;

					if (this.checkUseDash.Checked == false)
						this.checkUseDash.Checked = true;

					if (this.checkRemoveLeadingZero.Enabled == false)
						this.checkRemoveLeadingZero.Enabled = true;

					if (this.checkRemoveLeadingZero.Checked == false)
						this.checkRemoveLeadingZero.Checked = true;

					break;

			}
		}

		/// <summary>
		/// Clears input combo box and adds all Metric Dimension Units.
		/// </summary>
		/// <param name="comboEditDimensionUnit">Input combo box.</param>
		private void FillMetricDimensionUnits(DevExpress.XtraEditors.ComboBoxEdit comboEditDimensionUnit)
		{
			// Callers pick entries by index, so the order matters: 0 "mm", 1 "cm", 2 "m". These
			// strings also match the cases in the length precision handlers.
			comboEditDimensionUnit.Properties.Items.Clear();

			comboEditDimensionUnit.Properties.Items.Add("mm");
			comboEditDimensionUnit.Properties.Items.Add("cm");
			comboEditDimensionUnit.Properties.Items.Add("m");

		}

		/// <summary>
		/// Clears input combo box and adds all Imperial Dimension Units.
		/// </summary>
		/// <param name="comboEditDimensionUnit">Input combo box.</param>
		private void FillImperialDimensionUnits(DevExpress.XtraEditors.ComboBoxEdit comboEditDimensionUnit)
		{
			// The combo is cleared first, so repeated calls never duplicate entries.
			comboEditDimensionUnit.Properties.Items.Clear();

			// Index 0 is "Feet and inches" and index 1 is "Decimal feet". The precision handlers
			// match these exact strings.
			comboEditDimensionUnit.Properties.Items.Add("Feet and inches");
			comboEditDimensionUnit.Properties.Items.Add("Decimal feet");
		}

		/// <summary>
		/// Updates all weight fields when the weight display style is changed to Metric or Imperial.
		/// </summary>
		private void UpdateWeightFields()
		{
			// Metric gives a weight unit of "kgs" and a total weight unit of "tonnes". Imperial
			// gives "lbs" and "tons". Other indexes change nothing.
			switch (this.comboWeightUnits.SelectedIndex)
			{
				case 0:// Metric
					this.comboWtUnits.Properties.Items.Clear();
					this.comboWtUnits.Properties.Items.Add("kgs");
					this.comboWtUnits.Properties.Items.Add("tonnes");
					this.comboWtUnits.SelectedIndex = 0;

					this.comboTotalWtUnits.Properties.Items.Clear();
					this.comboTotalWtUnits.Properties.Items.Add("kgs");
					this.comboTotalWtUnits.Properties.Items.Add("tonnes");
					this.comboTotalWtUnits.SelectedIndex = 1;
					break;

				case 1:// Imperial
					this.comboWtUnits.Properties.Items.Clear();
					this.comboWtUnits.Properties.Items.Add("lbs");
					this.comboWtUnits.Properties.Items.Add("tons");
					this.comboWtUnits.SelectedIndex = 0;

					this.comboTotalWtUnits.Properties.Items.Clear();
					this.comboTotalWtUnits.Properties.Items.Add("lbs");
					this.comboTotalWtUnits.Properties.Items.Add("tons");
					this.comboTotalWtUnits.SelectedIndex = 1;
					break;
			}
		}

		/// <summary>
		/// Compares the Issue Revision Setting values to the config values.
		/// </summary>
		private void CompareIssueTabValues(ref bool isEqual)
		{
			//loop through the config settings and compare config values with form values
			isEqual = false;
			// isEqual is set to true as soon as any difference is found, and the method returns at
			// that first difference. It stays false only when every check below matches.
			string sPath = string.Empty;
			string sAttrib = string.Empty;
			DataRow row = null;
			string[] configValues = null;
			string[] gridValues = null;

			//Issue Type
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/IssueType");
			sAttrib = "UserVal";
			// The list read from the config store goes into gridValues, and configValues is filled
			// from column 0 of IssueTypeTable.
			gridValues = MmDataManager.MmConfigManager.GetListConfigValue(sPath);
			configValues = new string[IssueTypeTable.Rows.Count];
			for (int r = 0; r < this.IssueTypeTable.Rows.Count; r++)
			{
				row = IssueTypeTable.Rows[r];
				configValues[r] =  row[0].ToString();
			}
			// Lists match only if they have the same length and the same strings in the same
			// positions, compared case-sensitively. For example, stored {"A","B"} against table
			// {"A","C"} differs at index 1, so the method reports a change.
			if (gridValues.Length == configValues.Length)
			{
				for (int i = 0; i < gridValues.Length; i++)
				{

					if(gridValues[i].Equals(configValues[i]) == false)
					{
						isEqual = true;
						return;
					}

				}
			}
			else
			{
				isEqual = true;
				return;
			}

			//Revision Marks
			if (checkIssueType.Checked == false)
			{
				// Revision marks are compared only when checkIssueType is unchecked. Their values
				// come from column 1 of RevisionMarkTable.
				sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionMark");
				gridValues = null;
				gridValues = MmDataManager.MmConfigManager.GetListConfigValue(sPath);
				configValues = new string[this.RevisionMarkTable.Rows.Count];
				for (int r = 0; r < this.RevisionMarkTable.Rows.Count; r++)
				{
					row = RevisionMarkTable.Rows[r];
					configValues[r] =  row[1].ToString();
				}
				if(gridValues.Length == configValues.Length)
				{
					for (int i = 0; i < gridValues.Length; i++)
					{

						if(gridValues[i].Equals(configValues[i]) == false)
						{
							isEqual = true;
							return;
						}

					}
				}
				else
				{
					isEqual = true;
					return;
				}
			}

			//Revision Cloud Layers
			if (checkIssueType.Checked == false)
			{
				// Revision cloud layers are compared only when checkIssueType is unchecked, using
				// column 1 of IssueTypeTable.
				sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudLayer");
				gridValues = null;
				gridValues = MmDataManager.MmConfigManager.GetListConfigValue(sPath);
				configValues = new string[IssueTypeTable.Rows.Count];
				for (int r = 0; r < this.IssueTypeTable.Rows.Count; r++)
				{
					row = IssueTypeTable.Rows[r];
					configValues[r] =  row[1].ToString();
				}
				if (gridValues.Length == configValues.Length)
				{
					for (int i = 0; i < gridValues.Length; i++)
					{

						if(gridValues[i].Equals(configValues[i]) == false)
						{
							isEqual = true;
							return;
						}

					}
				}
				else
				{
					isEqual = true;
					return;
				}
			}

			//Revision Callout Layers
			if (checkIssueType.Checked == false)
			{
				// Revision callout layers are compared only when checkIssueType is unchecked,
				// using column 2 of IssueTypeTable.
				sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCalloutLayer");
				gridValues = null;
				gridValues = MmDataManager.MmConfigManager.GetListConfigValue(sPath);
				configValues = new string[IssueTypeTable.Rows.Count];
				for (int r = 0; r < this.IssueTypeTable.Rows.Count; r++)
				{
					row = IssueTypeTable.Rows[r];
					configValues[r] =  row[2].ToString();
				}
				if (gridValues.Length == configValues.Length)
				{
					for (int i = 0; i < gridValues.Length; i++)
					{

						if(gridValues[i].Equals(configValues[i]) == false)
						{
							isEqual = true;
							return;
						}

					}
				}
				else
				{
					isEqual = true;
					return;
				}
			}
			//Schedule Revision Mark System
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevSystem");
			sAttrib = "UserVal";
			string configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			string gridValue = (comboSchedRevSystem.EditValue).ToString();
			// String != in C# compares by value, ordinally and with case, so "Yes" and "yes" count
			// as different.
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}
			// Check Options
			string[] asOptionValues = MmDataManager.MmConfigManager.GetOptionConfigValue(sPath);
			string[] oItems = new string[comboSchedRevSystem.Properties.Items.Count];
			for (int i = 0; i < comboSchedRevSystem.Properties.Items.Count; i++)
			{
				oItems[i] = comboSchedRevSystem.Properties.Items[i].ToString();
			}
			if (asOptionValues.Length == oItems.Length)
			{
				for (int i = 0; i < asOptionValues.Length; i++)
				{

					if(asOptionValues[i].Equals(oItems[i]) == false)
					{
						isEqual = true;
						return;
					}

				}
			}
			else
			{
				isEqual = true;
				return;
			}		

			//Issued Drawing Revision History Display
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevHistoryDisp");
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = (comboShowRevHistory.EditValue).ToString();
			// Short stored forms are expanded to the combo's display text before comparing. For
			// example, stored "Show current" becomes "Show only current revision marks". Any other
			// stored value is compared unchanged.
			switch (configValue)
			{
				case "Show all":
					configValue = "Show all revision marks";
					break;
				case "Show current":
					configValue = "Show only current revision marks";
					break;
			}
			if (configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Issued Schedule Revision Mark Display
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevMarkDisp");
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = (comboSchHeaderRevMark.EditValue).ToString();
			// The same short form "Show current" expands differently here, to "Show the current
			// revision mark".
			switch (configValue)
			{
				case "Show highest":
					configValue = "Show highest revision mark on schedule page";
					break;
				case "Show current":
					configValue = "Show the current revision mark";
					break;
			}
			if (configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Lock Issued Pages
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/LockIssue");
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = (comboLockIssuedPages.EditValue).ToString();
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Always Issue Schedule when Plan Documents are Issued
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/AlwaysIssueSchedule") ;
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			// The stored flag must be exactly lowercase "true" or "false". A stored "True" would
			// count as a change.
			gridValue = checkAlwaysIssueSchedule.Checked? "true" : "false";
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Revision Level for each Issue Type Arrangement
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = checkIssueType.Checked? "true" : "false";
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Reinforcement Cage Block Name
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/CallOutBlock");
			sAttrib = "UserVal";
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = this.textBlockPath.Text;
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Issued Revision Cloud Offset Distance 
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudOffset") ;
			// sAttrib is not reassigned for this check and the two below, so they still read the
			// "UserVal" attribute set earlier.
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = textRevisionCloudOffset.Text;
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Revision Cloud Start Width
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudStartWidth");
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = textRevCloudStartWidth.Text;
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			//Revision Cloud End Width
			sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionCloudEndWidth");
			configValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttrib);
			gridValue = textRevCloudEndWidth.Text;
			if ( configValue != gridValue)
			{
				isEqual = true;
				return;
			}

			// Changes to support CP0015
			// The show first revision in issued revision field requires checking seperately
			// as there is no xml config token.
			if (_InitialDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark != _CurrentDialogSettings.IssueAndRevision.ShowFirstIssuedRevisionMark)
			{
				// This is the last check, so reaching the end of the method leaves isEqual false.
				isEqual = true;
				return; 
			}
		}
		/// <summary>
		/// Invoke Info Dialog based on the input registry key name. Disable checkbox if user wants specific info dialog never shown again.
		/// </summary>
		/// <param name="registryKeyName"></param>
		/// <param name="infoId"></param>
		private void InvokeSpecificInfoDialog(string registryKeyName, int infoId)
		{
			try
			{
				bool bIsDisable = false;
				// A registry entry that converts to true suppresses the dialog. A missing entry
				// leaves it enabled.
				object oObject = MmDataManager.GetMmCurrentUserRegistryEntry(registryKeyName);
				if (oObject != null)
				{
					// A value that cannot be converted to a boolean throws, and the catch below
					// then skips the dialog.
					bIsDisable = Convert.ToBoolean(oObject, System.Globalization.CultureInfo.InvariantCulture);
				}

				// The dialog is shown when the flag is false or missing, or when no key name is
				// given.
				if (!bIsDisable || registryKeyName == null)
				{
					UserInfoDialogSystems.UserInfoSystems userInfoDlg = new UserInfoDialogSystems.UserInfoSystems();
					userInfoDlg.ProductName = MmDataManager.ProductName;
					userInfoDlg.WorkingDirectory = MmDataManager.ClientWorkingDirectory;
					userInfoDlg.XmlDocumentName = MmDataManager.ClientInstalledWorkingDirectory + "\\UserInfoData.xml";

					// With a key name, the dialog is shown and the entry is then set to true, so
					// the check above suppresses later calls that use the same key. Without a key
					// name, nothing is recorded.
					if (registryKeyName != null)
					{
						userInfoDlg.InvokeSpecificInfoDialog(infoId, true);
						MmDataManager.SetMmCurrentUserRegistryEntry(registryKeyName, true);
					}
					else
					{
						userInfoDlg.InvokeSpecificInfoDialog(infoId, false);
					}
				}
			}
			catch
			{
				//We don't want to throw any errors here, 
				//just ignore the error as opening the info dialogs
				//isn't crucial if it fails.
			}
		}


		/// <summary>
		/// Dimensional Display Unit Changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboDimensionUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The unit combos are refilled before the unit mode is updated.
			UpdateDimensionFields();

			if (_CurrentDialogSettings != null)
			{
				// The old mode is captured first so the offcut name is refreshed only on a real
				// change of mode.
				EUnitMode _eOldUnitMode = this._CurrentDialogSettings.Localization.DimensionDisplayUnitMode;

				// The mode is derived from the dimension combo's display text.
				_CurrentDialogSettings.Localization.DimensionDisplayUnitMode = LocalizationSettings.GetDimensionDisplayUnitMode(this.comboDimensionUnits.Text);

				if (_eOldUnitMode != this._CurrentDialogSettings.Localization.DimensionDisplayUnitMode)
				{
					// UpdateConfigurationForReleaseOrderTab later saves the name computed from
					// this same mode.
					this.textOffcutFileName.Text = _CurrentDialogSettings.Estimate.GetOffcutFileName(_CurrentDialogSettings.Localization.DimensionDisplayUnitMode);
				}
			}
		}

		/// <summary>
		/// Updates all fileds related to the weight system.
		/// </summary>
		/// <param name="sender">The object that sends the event.</param>
		/// <param name="e"></param>
		private void comboWeightUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// UpdateWeightFields refills both weight unit combos and resets their selections.
			UpdateWeightFields();
		}

		/// <summary>
		/// This method changes the precision value automatically
		/// based on the unit chosen. 
		/// </summary>
		/// <param name="sender">The object that sends the event.</param>
		/// <param name="e"></param>
		private void comboLengthUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The sender is cast to ComboBoxEdit, so this handler can only be attached to that
			// control type. "Feet and inches" and "mm" give precision 0 with the box locked.
			// "Decimal feet" gives 2, "cm" gives 1 and "m" gives 3. Matching is case-sensitive,
			// and any other text leaves the box as it was.
			string sSelectedUnit = ((DevExpress.XtraEditors.ComboBoxEdit) sender).Text;
			switch (sSelectedUnit)
			{
				case "Feet and inches":
				{
					this.textLengthPrecision.Text = "0";
					this.textLengthPrecision.Enabled = false;
					break;
				}
				case "Decimal feet":
				{
					this.textLengthPrecision.Text = "2";
					this.textLengthPrecision.Enabled = true;
					break;
				}
				case "mm":
				{
					this.textLengthPrecision.Text = "0";
					this.textLengthPrecision.Enabled = false;
					break;
				}
				case "cm":
				{
					this.textLengthPrecision.Text = "1";
					this.textLengthPrecision.Enabled = true;
					break;
				}
				case "m":
				{
					this.textLengthPrecision.Text = "3";
					this.textLengthPrecision.Enabled = true;
					break;
				}
			}
		}

		private void comboTotalLengthUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This uses the same unit-to-precision table as the length handler, applied to the
			// total length precision box.
			string sSelectedUnit = ((DevExpress.XtraEditors.ComboBoxEdit) sender).Text;
			switch (sSelectedUnit)
			{
				case "Feet and inches":
				{
					this.textTotalLengthPrecision.Text = "0";
					this.textTotalLengthPrecision.Enabled = false;
					break;
				}
				case "Decimal feet":
				{
					this.textTotalLengthPrecision.Text = "2";
					this.textTotalLengthPrecision.Enabled = true;
					break;
				}
				case "mm":
				{
					this.textTotalLengthPrecision.Text = "0";
					this.textTotalLengthPrecision.Enabled = false;
					break;
				}
				case "cm":
				{
					this.textTotalLengthPrecision.Text = "1";
					this.textTotalLengthPrecision.Enabled = true;
					break;
				}
				case "m":
				{
					this.textTotalLengthPrecision.Text = "3";
					this.textTotalLengthPrecision.Enabled = true;
					break;
				}
			}
		}

		private void comboWtUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The text is lowercased with the invariant culture, so "LBS" also matches. "lbs"
			// gives precision 2 and the other units give 3. Only the text is set, so the box stays
			// enabled.
			string sSelectedUnit = ((DevExpress.XtraEditors.ComboBoxEdit) sender).Text.ToLower(CultureInfo.InvariantCulture);
			switch (sSelectedUnit)
			{
				case "lbs":
				{
					this.textWeightPrecision.Text = "2";
					break;
				}

				case "tons":
				case "kgs":
				case "tonnes":
				{
					this.textWeightPrecision.Text = "3";
					break;
				}
			}
		}

		private void comboTotalWtUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This uses the same mapping as the weight handler, applied to the total weight
			// precision box.
			string sSelectedUnit = ((DevExpress.XtraEditors.ComboBoxEdit) sender).Text.ToLower(CultureInfo.InvariantCulture);
			switch (sSelectedUnit)
			{
				case "lbs":
				{
					this.textTotalWeightPrecision.Text = "2";
					break;
				}

				case "tons":
				case "kgs":
				case "tonnes":
				{
					this.textTotalWeightPrecision.Text = "3";
					break;
				}
			}
		}
		
		/// <summary>
		/// Gets All of The Marks from the Revision Mark Table. 
		/// </summary>
		/// <param name="lastRevisionMark">The last revision marks in the table</param>
		private void GetAllRevisionMarksFromRevisionMarkTable(ref string lastRevisionMark)
		{
			// The table must hold at least one row; with none, the lookup at index -1 below
			// throws.
			int rowCount = RevisionMarkTable.Rows.Count;

			// The loop walks backwards so that RemoveAt does not shift rows not yet visited. It
			// stops at index 1, so row 0 is never removed even if its mark is empty.
			for (int i = rowCount - 1; i > 0; i--)
			{
				if (string.IsNullOrEmpty(this.RevisionMarkTable.Rows[i].ItemArray[1].ToString()))
				{
					this.RevisionMarkTable.Rows.RemoveAt(i);
					rowCount--;
				}
			}

			// For example, marks {"A","","B",""} lose indexes 3 and 1, leaving {"A","B"}, and "B"
			// is returned.
			DataRow row = RevisionMarkTable.Rows[rowCount - 1];

			lastRevisionMark = row.ItemArray[1].ToString();
		}
		#endregion
    }
}
