/*
 * Shows a dialog for choosing whether bar marks are combined always or only at chosen points
 * (placing on drawing, printing, issuing, ordering, electronic transfer), plus one separate report
 * option. The caller assigns MmDataManager and calls InitialiseControls, which reads each setting
 * from configuration into the controls and then copies the controls into the currentDialogValues
 * snapshot; the public properties read and write only that snapshot. When the form loads it sets
 * the icon and country-specific wording and disables OK. OK copies the controls into the snapshot
 * and Cancel copies the snapshot back into the controls. Most checkbox and radio changes are also
 * written straight to the data manager as they happen, before OK or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using MaterialManager.DataManager;



namespace CommonDialogsLibrary
{
	public partial class Autocombinebars : System.Windows.Forms.Form
    {

        /// <summary>
        /// Source of country, product name, configuration and help path, and the target of the live
        /// option flags; it is null after construction and must be assigned before the form loads
        /// or InitialiseControls runs.
        /// </summary>
        private MaterialDataManager _mmDataManager;

        #region Private dialog state variables

        /// <summary>
        /// Snapshot of the last accepted state; being a struct field, it is updated in place by the
        /// property setters, and all its flags are false until a snapshot is taken.
        /// </summary>
        private DialogValues currentDialogValues;

        #endregion
        /// <summary>
        /// The properties below expose the snapshot, not the controls, so setting one does not
        /// change the dialog until UpdateLocalValuesToDialog runs.
        /// </summary>
        public bool Always
        {
            get { return currentDialogValues.Always; }
            set { currentDialogValues.Always = value; }
        }

        public bool AtSpecificInstance
        {
            get { return currentDialogValues.AtSpecificInstance; }
            set { currentDialogValues.AtSpecificInstance = value; }
        }

        public bool CheckPlacingSOD
        {
            get { return currentDialogValues.CheckPlacingSOD; }
            set { currentDialogValues.CheckPlacingSOD = value; }
        }

        public bool CheckTakingPrintOut
        {
            get { return currentDialogValues.CheckTakingPrintout; }
            set { currentDialogValues.CheckTakingPrintout = value; }
        }

        public bool CheckIssuingSchedule
        {
            get { return currentDialogValues.CheckIssuing; }
            set { currentDialogValues.CheckIssuing = value; }
        }

        public bool CheckProductionOutput
        {
            get { return currentDialogValues.CheckProductionOutput; }
            set { currentDialogValues.CheckProductionOutput = value; }
        }

        public bool CheckElectronicOutput
        {
            get { return currentDialogValues.CheckElectronicOutput; }
            set { currentDialogValues.CheckElectronicOutput = value; }
        }

        /// <summary>
        /// Holds the state of the report checkbox, which InitialiseControls loads from the
        /// Schedules/CombineBarsWithDifferentAssignments setting.
        /// </summary>
        public bool CheckCombineBarWithSameMemRelDwgSheet
        {
            get { return currentDialogValues.checkCombineBarWithSameMemRelDwgSheet; }
            set { currentDialogValues.checkCombineBarWithSameMemRelDwgSheet = value; }
        }


        #region constructors

        public Autocombinebars()
		{
			InitializeComponent();
            MmDataManager = null;
        }

        public MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// Any exception here, including a null MmDataManager, is swallowed, but the OK button is
        /// still disabled below because that line sits outside the try.
        /// </summary>
        private void Autocombinebars_Load(object sender, System.EventArgs e)
		{
            try
            {
                // If the embedded icon resource is not found the stream is null and the form keeps
                // its own icon.
                Stream strm = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (strm != null)
                {
                    Icon PageIcon = new Icon(strm);
                    this.Icon = PageIcon;
                    strm.Dispose();
                }
                // Countries other than these three keep the wording from the resource file.
                if (MmDataManager.Country == ECountry.AUSTRALIA || MmDataManager.Country == ECountry.UK)
                {
                    this.Text = MmDataManager.ProductName + " - Combine Bars";
                    labelControl1.Text = "Specify when and how you would like the bar marks to be combined in schedule and reports.";
                    checkPlacingSOD.Text = "Placing schedule on drawing";
                    checkPrintoutOfScheduleReports.Text = "Printing schedule reports";
                    checkIssuingtheSchedule.Text = "Issuing the schedule";
                    checkProductionoutputFile.Text = "Ordering materials";
                    checkElectronicoutputFile.Text = "Creating electronic schedule transfer file ";
                    groupBox2.Text = "Schedule on Drawing and Printed Report Option";
                }
                else if (MmDataManager.Country == ECountry.CANADA)
                {
                    this.Text = MmDataManager.ProductName + " - Combine Bars";
                    labelControl1.Text = "Specify when and how you would like the bar marks to be combined in bar list and reports.";
                    checkPlacingSOD.Text = "Placing bar list on drawing";
                    checkPrintoutOfScheduleReports.Text = "Printing bar list reports";
                    checkIssuingtheSchedule.Text = "Issuing the bar list";
                    checkProductionoutputFile.Text = "Ordering materials";
                    checkElectronicoutputFile.Text = "Creating electronic bar list transfer file ";
                    groupBox2.Text = "Bar list on Drawing and Printed Report Option";
                }
                else if (MmDataManager.Country == ECountry.SINGAPORE)
                {
                    this.Text = MmDataManager.ProductName + " - Combine Bars";
                    labelControl1.Text = "Specify when and how you would like the bar marks to be combined in schedule and reports.";
                    checkPlacingSOD.Text = "Placing schedule on drawing";
                    checkPrintoutOfScheduleReports.Text = "Printing schedule reports";
                    checkIssuingtheSchedule.Text = "Issuing the schedule";
                    checkProductionoutputFile.Text = "Ordering materials";
                    checkElectronicoutputFile.Text = "Creating electronic schedule transfer file ";
                    groupBox2.Text = "Schedule on Drawing and Printed Report Option";
                }
            }
            catch (Exception)
            {
            }
            // If InitialiseControls ran before the form was shown, its control changes will have
            // enabled OK through the change handlers, so this resets it until the user edits
            // something.
            btnOK.Enabled = false;
		}

		/// <summary>
		/// Every setting is read the same way: the key is resolved to a path and its UserVal
		/// attribute is compared against "true" and "false"; any other value, including null,
		/// leaves the control as it was.
		/// </summary>
		public void InitialiseControls()
		{

            String xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/Always");
            String Attrib = "UserVal";
            String attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                radioGroupCombineBars.SelectedIndex = 0;
            else if (attribValue == "false")
                radioGroupCombineBars.SelectedIndex = 1;

            // This read runs after the Always read and so overrides it; for example Always "true"
            // followed by AtSpecificInstance "true" leaves index 1 selected.
            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                radioGroupCombineBars.SelectedIndex = 1;
            else if (attribValue == "false")
                radioGroupCombineBars.SelectedIndex = 0;

            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PlacingSOD");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                checkPlacingSOD.Checked = true;
            else if (attribValue == "false")
                checkPlacingSOD.Checked = false;

            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PrintScheduleReports");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                checkPrintoutOfScheduleReports.Checked = true;
            else if (attribValue == "false")
                checkPrintoutOfScheduleReports.Checked = false;

            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/IssueSchedule");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                checkIssuingtheSchedule.Checked = true;
            else if (attribValue == "false")
                checkIssuingtheSchedule.Checked = false;

            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ProductionOutputFile");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                checkProductionoutputFile.Checked = true;
            else if (attribValue == "false")
                checkProductionoutputFile.Checked = false;

            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ElectronicOutputFile");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                checkElectronicoutputFile.Checked = true;
            else if (attribValue == "false")
                checkElectronicoutputFile.Checked = false;

            // This setting lives outside the AutoCombineBars section but is shown in the same
            // dialog.
            xmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("Schedules/CombineBarsWithDifferentAssignments");
            Attrib = "UserVal";
            attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlToken, Attrib);
            if (attribValue == "true")
                chkCombineBarsForSODReport.Checked = true;
            else if (attribValue == "false")
                chkCombineBarsForSODReport.Checked = false;

            // Sync the dialog state with the local state
            UpdateCurrentDialogValuesToLocals();

            // Enable/Disable the Options button
            EnableDisableAutocombineOptions();
		}


		/// <summary>
		/// Points the help system at the installed application path before opening the combine bars
		/// topic.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            string SolutionPath = null;
            MmDataManager.GetApplicationPath(ref SolutionPath);
            Help.SetInstalledPath(SolutionPath);
            Help.ShowHelp(this.Handle, "MM_Combine_Bars_Options");
		}

		/// <summary>
		/// Restoring the controls fires their change handlers for any value that differs, so the
		/// data manager flags are also set back to the snapshot.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Update the dialog to reflect the local state
			UpdateLocalValuesToDialog();

			Close();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Index 0 (always) disables the five instance checkboxes and index 1 enables them; with no
		/// selection (-1) nothing changes. The report checkbox is never affected. The Always flag
		/// on the data manager is set here immediately, not only on OK.
		/// </summary>
		private void EnableDisableAutocombineOptions()
		{
			if (radioGroupCombineBars.SelectedIndex == 0)
			{
				checkPlacingSOD.Enabled = false;
				checkPrintoutOfScheduleReports.Enabled = false;
				checkProductionoutputFile.Enabled = false;
				checkElectronicoutputFile.Enabled = false;
				checkIssuingtheSchedule.Enabled = false;
                MmDataManager.Always = true; 
			}
			else if (radioGroupCombineBars.SelectedIndex == 1)
			{
				checkPlacingSOD.Enabled = true;
				checkPrintoutOfScheduleReports.Enabled = true;
				checkProductionoutputFile.Enabled = true;
				checkElectronicoutputFile.Enabled = true;
				checkIssuingtheSchedule.Enabled = true;
                MmDataManager.Always = false;
			}
		}
		#endregion

		/// <summary>
		/// Any change of mode counts as an edit, so OK becomes available.
		/// </summary>
		private void radioGroupCombineBars_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableDisableAutocombineOptions();
			btnOK.Enabled = true;
		}

		/// <summary>
		/// The button also carries DialogResult.OK, so a modal caller sees OK once the snapshot has
		/// been taken.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Update the local state to reflect the dialog state
			UpdateCurrentDialogValuesToLocals();

			Close();
		}

		/// <summary>
		/// Updates the local state variables to reflect the dialog values
		/// </summary>
		public void UpdateCurrentDialogValuesToLocals()
		{
            // The checkbox values are copied even when disabled in Always mode, so earlier
            // instance choices survive a switch back.
            currentDialogValues.CheckPlacingSOD = checkPlacingSOD.Checked;
            currentDialogValues.CheckTakingPrintout = checkPrintoutOfScheduleReports.Checked;
            currentDialogValues.CheckIssuing = checkIssuingtheSchedule.Checked;
            currentDialogValues.CheckProductionOutput = checkProductionoutputFile.Checked;
            currentDialogValues.CheckElectronicOutput = checkElectronicoutputFile.Checked;

			// Any index other than 0, including -1 for no selection, is stored as
			// AtSpecificInstance; only the Always branch writes to the data manager, and the other
			// branch leaves its Always flag untouched.
			if (radioGroupCombineBars.SelectedIndex == 0)
			{
                currentDialogValues.Always = true;
                currentDialogValues.AtSpecificInstance = false;
                MmDataManager.Always = true;
			}
			else 
			{
                currentDialogValues.AtSpecificInstance = true;
                currentDialogValues.Always = false;		
			}

            currentDialogValues.checkCombineBarWithSameMemRelDwgSheet = chkCombineBarsForSODReport.Checked;
		}

		/// <summary>
		/// Updates the dialog to reflect the local state variable values
		/// </summary>
		public void UpdateLocalValuesToDialog()
		{
            checkPlacingSOD.Checked = currentDialogValues.CheckPlacingSOD;
            checkPrintoutOfScheduleReports.Checked = currentDialogValues.CheckTakingPrintout;
            checkIssuingtheSchedule.Checked = currentDialogValues.CheckIssuing;
            checkProductionoutputFile.Checked = currentDialogValues.CheckProductionOutput;
            checkElectronicoutputFile.Checked = currentDialogValues.CheckElectronicOutput;

            // Always takes precedence; AtSpecificInstance is not consulted, so a snapshot with
            // both false shows index 1.
            if (currentDialogValues.Always)
			{
				radioGroupCombineBars.SelectedIndex = 0;
			}
			else
			{
				radioGroupCombineBars.SelectedIndex = 1;
			}

            chkCombineBarsForSODReport.Checked = currentDialogValues.checkCombineBarWithSameMemRelDwgSheet;
		}

		/// <summary>
		/// Each instance checkbox handler below enables OK and writes its value straight to the
		/// matching data manager flag, so the change takes effect before OK is pressed.
		/// </summary>
		private void checkPlacingSOD_CheckedChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = true;
			MmDataManager.PlacingSOD = checkPlacingSOD.Checked;
		}

		private void checkPrintoutOfScheduleReports_CheckedChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = true;
			MmDataManager.TakingPrintout = checkPrintoutOfScheduleReports.Checked;
		}

		private void checkIssuingtheSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = true;
			MmDataManager.IssueSchedule = checkIssuingtheSchedule.Checked;
		}

		private void checkProductionoutputFile_CheckedChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = true;
			MmDataManager.ProductionOutput = checkProductionoutputFile.Checked;
		}

		private void checkElectronicoutputFile_CheckedChanged(object sender, System.EventArgs e)
		{
			btnOK.Enabled = true;
			MmDataManager.ElectronicOutput = checkElectronicoutputFile.Checked;
		}

        /// <summary>
        /// Unlike the instance checkboxes, this option reaches the outside only through the
        /// snapshot taken on OK.
        /// </summary>
        private void chkCombineBarsForSODReport_CheckedChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Lets a click on the label toggle the checkbox, which in turn fires its change handler
        /// and enables OK.
        /// </summary>
        private void labelCombineBarsForSODReport_Click(object sender, EventArgs e)
        {
            chkCombineBarsForSODReport.Checked = !chkCombineBarsForSODReport.Checked;
        }

        /// <summary>
        /// Value type holding one flag per control; Always and AtSpecificInstance are written as a
        /// pair by UpdateCurrentDialogValuesToLocals so exactly one of them is true after a
        /// snapshot.
        /// </summary>
        public struct DialogValues
        {
            public bool Always;
			public bool AtSpecificInstance;
            public bool CheckPlacingSOD;
            public bool CheckTakingPrintout;
            public bool CheckIssuing;
            public bool CheckProductionOutput;
            public bool CheckElectronicOutput;
            public bool checkCombineBarWithSameMemRelDwgSheet;
        }
	}
}
