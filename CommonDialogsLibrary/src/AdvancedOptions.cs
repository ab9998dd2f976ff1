/*
 * Runs a modal dialog for editing display options: a runout-dimensions flag, a tapered-range flag
 * with its abbreviation text and text location, and a scale factor. The caller assigns
 * MmDataManager, then calls InitialiseControls, which reads each value from the config manager,
 * fills the controls and copies them into the currentDialogValues snapshot. Load sets the title,
 * country-specific label text and icon, and it needs MmDataManager to be set. The change handlers
 * compare the controls against the snapshot to enable OK. OK copies the controls into the
 * snapshot; Cancel and FormClosed copy the snapshot back to the controls, so the caller reads
 * accepted values through the public properties.
 */
using DevExpress.XtraEditors;
using MaterialManager.DataManager;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Allows the user to specify advanced options display values.
    /// </summary>
    public class AdvancedOptions : Form
    {
        /// <summary>
        /// Supplies the product name, country, config manager and application path; the constructor
        /// leaves it null, so the caller must assign it before InitialiseControls runs or the form
        /// loads.
        /// </summary>
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager;        

        /// <summary>
        /// Dialog values
        /// </summary>
        public struct DialogValues
        {
            /// <summary>
            /// One snapshot of the accepted option values; the change handlers treat it as the
            /// baseline, and the properties read and write it rather than the controls.
            /// </summary>
            public bool DisplayRunoutDimensions;
            public bool ShowTaperedRange;
            
            /// <summary>
            /// Abbreviation text exactly as read from config or typed by the user; no trimming or
            /// checking is done.
            /// </summary>
            public string TaperedRangeText;
            /// <summary>
            /// Text of the chosen combo entry; the entries themselves come from the config option
            /// list.
            /// </summary>
            public string TaperedTextLocation;

            /// <summary>
            /// Kept as the raw text of the box; only the Validating handler parses it, and the
            /// parsed number is discarded.
            /// </summary>
            public string SODScaleFactor;
        }

        /// <summary>
        /// Baseline for the dialog: filled by InitialiseControls and by OK, and read by Cancel,
        /// FormClosed, the change handlers and the public properties.
        /// </summary>
        private AdvancedOptions.DialogValues currentDialogValues;

        /// <summary>
        ///  MaterialDataManager
        /// </summary>
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get
            {
                return (this._mmDataManager);
            }
            set
            {
                this._mmDataManager = value;
            }
        }

        /// <summary>
        /// Show Runout Dimension options
        /// </summary>
        public bool DisplayRunoutDimensions
        {
            get
            {
                // Returns the snapshot, so before OK it holds the value InitialiseControls loaded,
                // and after Cancel it keeps the last accepted value.
                return (this.currentDialogValues.DisplayRunoutDimensions);
            }
            set
            {
                // Writing the property changes only the snapshot; the checkbox shows it only once
                // Cancel or FormClosed copies the snapshot back.
                this.currentDialogValues.DisplayRunoutDimensions = value;
            }
        }

        /// <summary>
        /// Show Tapered Range options
        /// </summary>
        public bool ShowTaperedRange
        {
            get
            {
                return (this.currentDialogValues.ShowTaperedRange);
            }
            set
            {
                this.currentDialogValues.ShowTaperedRange = value;
            }
        }

        /// <summary>
        /// Tapered Range Text options
        /// </summary>
        public string TaperedRangeText
        {
            get
            {
                return (this.currentDialogValues.TaperedRangeText);
            }
            set
            {
                this.currentDialogValues.TaperedRangeText = value;
            }
        }

        /// <summary>
        /// Tapered Text Location options
        /// </summary>
        public string TaperedTextLocation
        {
            get
            {
                return (this.currentDialogValues.TaperedTextLocation);
            }
            set
            {
                this.currentDialogValues.TaperedTextLocation = value;
            }
        }

        /// <summary>
        /// SOD Scale Factor
        /// </summary>
        public string SODScaleFactor
        {
            get
            {
                return (this.currentDialogValues.SODScaleFactor);
            }
            set
            {
                this.currentDialogValues.SODScaleFactor = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AdvancedOptions()
        {
            // Builds the controls and wires their event handlers; no config values are read until
            // InitialiseControls is called.
            InitializeComponent();

            this.MmDataManager = null;
        }
        #region Windows Form Designer generated code

        #region Constructor/Destructor

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() and when the designer
            // actually created a container.
            if (disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Constructor/Destructor

        #region Form Events

        private void AdvancedOptions_Load(object sender, System.EventArgs e)
        {
            // Any exception while setting the title, labels or icon is shown in a message box
            // instead of stopping the form from opening.
            try
            {
                //Set Title
                this.Text = MmDataManager.ProductName + " - Advanced Options";
                
                // Set information text.
                if ((MmDataManager.Country == MaterialManager.DataManager.ECountry.IS) ||
                    (MmDataManager.Country == MaterialManager.DataManager.ECountry.UK))
                {
                    // IS, UK and AU get the same schedule wording; a country not listed keeps the
                    // label text set from the designer resources.
                    this.label_Detail_AdvancedOption.Text = "You can specify advanced display options for " +
                                                            "schedule on drawing and printed report data.";                    
                }
                else if(MmDataManager.Country == MaterialManager.DataManager.ECountry.US)
                {
                    this.label_Detail_AdvancedOption.Text = "You can specify advanced display options for " +
                                                            "bar list on drawing and printed report data.";                    
                }
                else if (MmDataManager.Country == MaterialManager.DataManager.ECountry.AU)
                {
                    this.label_Detail_AdvancedOption.Text = "You can specify advanced display options for " +
                                                            "schedule on drawing and printed report data.";
                }

                // Every country other than US, AU included, uses the UK/IS scale factor label.
                if (MmDataManager.Country == MaterialManager.DataManager.ECountry.US)
                {
                    labelSODScaleFactor.Text = Properties.Resources.USTextValueSODScaleFactorLabel;
                }
                else
                {
                    labelSODScaleFactor.Text = Properties.Resources.UKISTextValueSODScaleFactorLabel;
                }

                // Looks up an icon embedded in this assembly; if the resource is not found the
                // stream is null and the designer icon stays.
                System.IO.Stream icoStream = Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (icoStream != null)
                {
                    System.Drawing.Icon icon = new System.Drawing.Icon(icoStream);
                    this.Icon = icon;
                }
            }
            catch (Exception ex)
            {
                // Show error message.
                MessageBox.Show(ex.Message, this.MmDataManager.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            // OK button is disabled.
            this.btnAdvancedOptionsOK.Enabled = false;
        }

        #endregion Form Events

        #region Methods

        /// <summary>
        /// This method is used to initialise the advanced options dialog 
        /// controls.
        /// </summary>
        public void InitialiseControls()
        {
            // SOD/DispRunOutDim.
            string xmlTokenPath = MmDataManager.MmConfigManager.
                GetXmlTokenPath("SOD/DispRunOutDim");

            // UserVal attribute.
            string attribName = "UserVal";
            
            // Get UserVal attribute value for SOD/ DispRunOutDim element.
            string attribValue = MmDataManager.MmConfigManager.
                GetAttribConfigValue(xmlTokenPath, attribName);
            // Only the exact lowercase text true checks the box; True, an empty string or a
            // missing value all leave it unchecked.
            if (attribValue == "true")
            {
                this.checkDisplayRunoutDimensions.Checked = true;
            }
            else
            {
                this.checkDisplayRunoutDimensions.Checked = false;
            }

            // SOD/ShowTapRange.
            xmlTokenPath = MmDataManager.MmConfigManager.
                GetXmlTokenPath("SOD/ShowTapRange");

            // UserVal attribute.
            attribName = "UserVal";
            
            // Get UserVal attribute value for SOD/ShowTapRange element.
            attribValue = MmDataManager.MmConfigManager.
                GetAttribConfigValue(xmlTokenPath, attribName);
            // Same rule as above: any value other than exactly true leaves Show Tapered Range
            // unchecked.
            if (attribValue == "true")
            {
                this.checkShowTaperedRange.Checked = true;
            }
            else
            {
                this.checkShowTaperedRange.Checked = false;
            }

            // SOD/ShowTapRange/AbbreviationText.
            xmlTokenPath = MmDataManager.MmConfigManager.
                GetXmlTokenPath("SOD/ShowTapRange/AbbreviationText");

            // UserVal attribute.
            attribName = "UserVal";
            
            // Get UserVal attribute value for SOD/ShowTapRange/AbbreviationText
            // element.
            attribValue = MmDataManager.MmConfigManager.
                GetAttribConfigValue(xmlTokenPath, attribName);
            // The stored abbreviation text is shown as is, even while the tapered range option is
            // off.
            this.TaperedRangeTextbox.Text = attribValue;

            // SOD/ShowTapRange/TextLocation.
            xmlTokenPath = MmDataManager.MmConfigManager.
                GetXmlTokenPath("SOD/ShowTapRange/TextLocation");

            // UserVal attribute.
            attribName = "UserVal";
            
            // Get UserVal attribute value for SOD/ShowTapRange/TextLocation 
            // element.
            attribValue = MmDataManager.MmConfigManager.
                GetAttribConfigValue(xmlTokenPath, attribName);

            // Clearing first keeps a repeated call to InitialiseControls from adding the option
            // list twice.
            this.comboTapTextLocation.Properties.Items.Clear();
            // Get option values for SOD/ShowTapRange/TextLocation 
            // element.
            string[] valueStrings = MmDataManager.MmConfigManager.
                GetOptionConfigValue(xmlTokenPath);
            // With no option list the combo stays empty, and only the stored text is shown.
            if (valueStrings != null)
            {
                for (int i = 0; i < valueStrings.Length; i++)
                {
                    // Entries keep the order in which the config manager returns them.
                    this.comboTapTextLocation.Properties.Items.Add(valueStrings[i]);
                }
            }

            // The saved location is applied after the list is filled, so it can match one of the
            // entries just added.
            this.comboTapTextLocation.Text = attribValue;


            // Read Dialog Values.
            this.currentDialogValues.DisplayRunoutDimensions = this.checkDisplayRunoutDimensions.Checked;
            // The snapshot is taken from the controls after they are filled, so it matches exactly
            // what the user first sees and OK starts disabled by the comparison.
            this.currentDialogValues.ShowTaperedRange = this.checkShowTaperedRange.Checked;
            // This comes from the box rather than from attribValue, so the snapshot holds whatever
            // text the control actually accepted.
            this.currentDialogValues.TaperedRangeText = this.TaperedRangeTextbox.Text;
            this.currentDialogValues.TaperedTextLocation = this.comboTapTextLocation.Text;
            
            // The abbreviation text and location only apply when tapered range is shown, so their
            // editors follow the checkbox from the start.
            if (this.checkShowTaperedRange.Checked)
            {
                this.TaperedRangeTextbox.Enabled = true;
                this.comboTapTextLocation.Enabled = true;
            }
            else
            {
                this.TaperedRangeTextbox.Enabled = false;
                this.comboTapTextLocation.Enabled = false;
            }

            // SOD/SODScaleFactor.
            xmlTokenPath = MmDataManager.MmConfigManager.
                GetXmlTokenPath("SOD/SODScaleFactor");

            // UserVal attribute.
            attribName = "UserVal";

            // Get UserVal attribute value for SOD/ Scale Factor element.
            attribValue = MmDataManager.MmConfigManager.
                GetAttribConfigValue(xmlTokenPath, attribName);
            // The scale factor is read after the snapshot above, so its own snapshot field is set
            // separately on the next line.
            this.SODScaleFactorTextBox.Text = attribValue;

            // Read Dialog Values.
            this.currentDialogValues.SODScaleFactor = this.SODScaleFactorTextBox.Text;

        }

        #endregion Methods

        #region Control Events

        /// <summary>
        /// Handle OK button click for Advances Options dialog.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnAdvancedOptionsOK_Click(object sender, System.EventArgs e)
        {
            // Copy from checkbox's in the dialog to data members to pass pack
            // through the specified properties - these will then be applied in the
            // calling code.
            currentDialogValues.DisplayRunoutDimensions = this.checkDisplayRunoutDimensions.Checked;
            // Updating the snapshot before Close matters because FormClosed copies the snapshot
            // back into the controls; otherwise the accepted edits would be reverted.
            currentDialogValues.ShowTaperedRange = this.checkShowTaperedRange.Checked;
            currentDialogValues.TaperedRangeText = this.TaperedRangeTextbox.Text;
            currentDialogValues.TaperedTextLocation = this.comboTapTextLocation.Text;
            currentDialogValues.SODScaleFactor = SODScaleFactorTextBox.Text;
            // The button also has DialogResult.OK, so the caller can tell OK from Cancel through
            // ShowDialog's result.
            this.Close();
        }

        /// <summary>
        /// Handle Cancel button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnAdvancedOptionsCancel_Click(object sender, System.EventArgs e)
        {
            // Puts the controls back to the last accepted values and leaves the snapshot
            // unchanged, so the properties still report the old values and a reshown dialog shows
            // them too.
            this.checkDisplayRunoutDimensions.Checked = this.currentDialogValues.DisplayRunoutDimensions;
            this.checkShowTaperedRange.Checked = this.currentDialogValues.ShowTaperedRange;
            this.TaperedRangeTextbox.Text = this.currentDialogValues.TaperedRangeText;
            this.comboTapTextLocation.Text = this.currentDialogValues.TaperedTextLocation;
            this.SODScaleFactorTextBox.Text = this.currentDialogValues.SODScaleFactor;
            this.Close();
        }

        /// <summary>
        /// Handle Help button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnAdvancedOptionsHelp_Click(object sender, System.EventArgs e)
        {
            // GetApplicationPath fills this through its ref parameter; it starts null so nothing
            // is passed on if the call sets nothing.
            string productInstallDir = null;

            this.MmDataManager.GetApplicationPath(ref productInstallDir);
            // The install path is handed to Help before the topic is requested.
            Help.SetInstalledPath(productInstallDir);

            // The topic is looked up by the key MM_Advanced_options, with this form as the owner
            // window.
            Help.ShowHelp(this.Handle, "MM_Advanced_options");
        }

        /// <summary>
        /// Event handler for Display Runout Dimensions check box.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        private void checkDisplayRunoutDimensions_EditValueChanged(object sender, System.EventArgs e)
        {
            // OK is enabled only while one of the four runout and tapered values differs from the
            // snapshot: turning runout on from an initial false enables OK, and turning it back
            // off disables it again. The scale factor is not part of this comparison.
            if ((this.checkDisplayRunoutDimensions.Checked == this.currentDialogValues.DisplayRunoutDimensions) &&
                (this.checkShowTaperedRange.Checked == this.currentDialogValues.ShowTaperedRange) &&
                (this.TaperedRangeTextbox.Text == this.currentDialogValues.TaperedRangeText) &&
                (this.comboTapTextLocation.Text == this.currentDialogValues.TaperedTextLocation))
            {
                // Disabling here means the user cannot accept a dialog whose values equal the
                // baseline.
                this.btnAdvancedOptionsOK.Enabled = false;
            }
            else
            {
                this.btnAdvancedOptionsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Event handler for the check Show Tapered Range checkbox.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        private void checkShowTaperedRange_EditValueChanged(object sender, System.EventArgs e)
        {
            // Check the Value changed to enable OK button
            if ((this.checkDisplayRunoutDimensions.Checked == this.currentDialogValues.DisplayRunoutDimensions) &&
                (this.checkShowTaperedRange.Checked == this.currentDialogValues.ShowTaperedRange) &&
                (this.TaperedRangeTextbox.Text == this.currentDialogValues.TaperedRangeText) &&
                (this.comboTapTextLocation.Text == this.currentDialogValues.TaperedTextLocation))
            {
                // Same four-field test as the runout handler, repeated here because this checkbox
                // has its own handler.
                this.btnAdvancedOptionsOK.Enabled = false;
            }
            else
            {
                this.btnAdvancedOptionsOK.Enabled = true;
            }

            // Enable/disable text box and combo box controls based on the state
            // of this check box.
            if (this.checkShowTaperedRange.Checked)
            {
                // The abbreviation text and location editors are usable only while Show Tapered
                // Range is checked; the text they hold is kept when they are disabled.
                this.TaperedRangeTextbox.Enabled = true;
                this.comboTapTextLocation.Enabled = true;
            }
            else
            {
                this.TaperedRangeTextbox.Enabled = false;
                this.comboTapTextLocation.Enabled = false;
            }            
        }

        /// <summary>
        /// Runs on every close, including OK and the title-bar close button; since OK has already
        /// updated the snapshot, this keeps accepted values and undoes edits that were not
        /// accepted.
        /// </summary>
        private void AdvancedOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.checkDisplayRunoutDimensions.Checked = this.currentDialogValues.DisplayRunoutDimensions;
            this.checkShowTaperedRange.Checked = this.currentDialogValues.ShowTaperedRange;
            this.TaperedRangeTextbox.Text = this.currentDialogValues.TaperedRangeText;
            // The scale factor box is not copied back here; Cancel is what restores it.
            this.comboTapTextLocation.Text = this.currentDialogValues.TaperedTextLocation;
        }

        /// <summary>
        /// Triggered by choosing a list entry; the same four-field comparison decides whether OK is
        /// enabled.
        /// </summary>
        private void comboTapTextLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check the Value changed to enable OK button
            if ((this.checkDisplayRunoutDimensions.Checked == this.currentDialogValues.DisplayRunoutDimensions) &&
                (this.checkShowTaperedRange.Checked == this.currentDialogValues.ShowTaperedRange) &&
                (this.TaperedRangeTextbox.Text == this.currentDialogValues.TaperedRangeText) &&
                (this.comboTapTextLocation.Text == this.currentDialogValues.TaperedTextLocation))
            {
                this.btnAdvancedOptionsOK.Enabled = false;
            }
            else
            {
                this.btnAdvancedOptionsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Fires on each edit of the abbreviation text, so typing a character and deleting it
        /// returns OK to disabled.
        /// </summary>
        private void TaperedRangeTextbox_EditValueChanged(object sender, EventArgs e)
        {
            // Check the Value changed to enable OK button
            if ((this.checkDisplayRunoutDimensions.Checked == this.currentDialogValues.DisplayRunoutDimensions) &&
                (this.checkShowTaperedRange.Checked == this.currentDialogValues.ShowTaperedRange) &&
                (this.TaperedRangeTextbox.Text == this.currentDialogValues.TaperedRangeText) &&
                (this.comboTapTextLocation.Text == this.currentDialogValues.TaperedTextLocation))
            {
                this.btnAdvancedOptionsOK.Enabled = false;
            }
            else
            {
                this.btnAdvancedOptionsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Any edit to the scale factor enables OK, even one that restores the original text,
        /// because this field is not compared against the snapshot.
        /// </summary>
        private void SODScaleFactorTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.btnAdvancedOptionsOK.Enabled = true;
        }

        /// <summary>
        /// Scale factor must be a number greater than zero.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">CancelEventArgs</param>
        private void SODScaleFactorTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Starts at zero so the variable is assigned even when parsing fails.
            double scaleFactor = 0d;
            // Written as !(scaleFactor > 0d) so that zero, negatives and a parsed NaN all fail.
            // The text is stored as typed and read back with the invariant culture, so "2.5" passes
            // while "0" and "-1" fail. Setting e.Cancel keeps focus in the box until the text is valid.
            if (!double.TryParse(this.SODScaleFactorTextBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out scaleFactor) || !(scaleFactor > 0d))
            {
                e.Cancel = true;
                // The message is shown on the editor itself while focus stays in the box.
                this.SODScaleFactorTextBox.ErrorText = "Enter a numeric value greater than zero.";
            }
        }

        #endregion Control Events

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedOptions));
            this.panel_AdvancedOptions = new System.Windows.Forms.Panel();
            this.label_Detail_AdvancedOption = new System.Windows.Forms.Label();
            this.label_HeaderTitle_AdvancedOptions = new System.Windows.Forms.Label();
            this.groupBox_AdvancedOptions = new System.Windows.Forms.GroupBox();
            this.SODScaleFactorTextBox = new DevExpress.XtraEditors.TextEdit();
            this.labelSODScaleFactor = new DevExpress.XtraEditors.LabelControl();
            this.TaperedRangeTextbox = new DevExpress.XtraEditors.TextEdit();
            this.labelAbbreviationTextPosition = new System.Windows.Forms.Label();
            this.labelAbbreviationText = new System.Windows.Forms.Label();
            this.comboTapTextLocation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkShowTaperedRange = new DevExpress.XtraEditors.CheckEdit();
            this.checkDisplayRunoutDimensions = new DevExpress.XtraEditors.CheckEdit();
            this.btnAdvancedOptionsHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdvancedOptionsOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdvancedOptionsCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel_AdvancedOptions.SuspendLayout();
            this.groupBox_AdvancedOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SODScaleFactorTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaperedRangeTextbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTapTextLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowTaperedRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisplayRunoutDimensions.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_AdvancedOptions
            // 
            resources.ApplyResources(this.panel_AdvancedOptions, "panel_AdvancedOptions");
            this.panel_AdvancedOptions.BackColor = System.Drawing.SystemColors.Window;
            this.panel_AdvancedOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_AdvancedOptions.Controls.Add(this.label_Detail_AdvancedOption);
            this.panel_AdvancedOptions.Controls.Add(this.label_HeaderTitle_AdvancedOptions);
            this.panel_AdvancedOptions.Name = "panel_AdvancedOptions";
            // 
            // label_Detail_AdvancedOption
            // 
            resources.ApplyResources(this.label_Detail_AdvancedOption, "label_Detail_AdvancedOption");
            this.label_Detail_AdvancedOption.Name = "label_Detail_AdvancedOption";
            // 
            // label_HeaderTitle_AdvancedOptions
            // 
            resources.ApplyResources(this.label_HeaderTitle_AdvancedOptions, "label_HeaderTitle_AdvancedOptions");
            this.label_HeaderTitle_AdvancedOptions.Name = "label_HeaderTitle_AdvancedOptions";
            // 
            // groupBox_AdvancedOptions
            // 
            this.groupBox_AdvancedOptions.Controls.Add(this.SODScaleFactorTextBox);
            this.groupBox_AdvancedOptions.Controls.Add(this.labelSODScaleFactor);
            this.groupBox_AdvancedOptions.Controls.Add(this.TaperedRangeTextbox);
            this.groupBox_AdvancedOptions.Controls.Add(this.labelAbbreviationTextPosition);
            this.groupBox_AdvancedOptions.Controls.Add(this.labelAbbreviationText);
            this.groupBox_AdvancedOptions.Controls.Add(this.comboTapTextLocation);
            this.groupBox_AdvancedOptions.Controls.Add(this.checkShowTaperedRange);
            this.groupBox_AdvancedOptions.Controls.Add(this.checkDisplayRunoutDimensions);
            resources.ApplyResources(this.groupBox_AdvancedOptions, "groupBox_AdvancedOptions");
            this.groupBox_AdvancedOptions.Name = "groupBox_AdvancedOptions";
            this.groupBox_AdvancedOptions.TabStop = false;
            // 
            // SODScaleFactorTextBox
            // 
            resources.ApplyResources(this.SODScaleFactorTextBox, "SODScaleFactorTextBox");
            this.SODScaleFactorTextBox.Name = "SODScaleFactorTextBox";
            this.SODScaleFactorTextBox.EditValueChanged += new System.EventHandler(this.SODScaleFactorTextBox_EditValueChanged);
            this.SODScaleFactorTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.SODScaleFactorTextBox_Validating);
            // 
            // labelSODScaleFactor
            // 
            resources.ApplyResources(this.labelSODScaleFactor, "labelSODScaleFactor");
            this.labelSODScaleFactor.Name = "labelSODScaleFactor";
            // 
            // TaperedRangeTextbox
            // 
            resources.ApplyResources(this.TaperedRangeTextbox, "TaperedRangeTextbox");
            this.TaperedRangeTextbox.Name = "TaperedRangeTextbox";
            this.TaperedRangeTextbox.EditValueChanged += new System.EventHandler(this.TaperedRangeTextbox_EditValueChanged);
            // 
            // labelAbbreviationTextPosition
            // 
            resources.ApplyResources(this.labelAbbreviationTextPosition, "labelAbbreviationTextPosition");
            this.labelAbbreviationTextPosition.Name = "labelAbbreviationTextPosition";
            // 
            // labelAbbreviationText
            // 
            resources.ApplyResources(this.labelAbbreviationText, "labelAbbreviationText");
            this.labelAbbreviationText.Name = "labelAbbreviationText";
            // 
            // comboTapTextLocation
            // 
            resources.ApplyResources(this.comboTapTextLocation, "comboTapTextLocation");
            this.comboTapTextLocation.Name = "comboTapTextLocation";
            this.comboTapTextLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboTapTextLocation.Properties.Buttons"))))});
            this.comboTapTextLocation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboTapTextLocation.SelectedIndexChanged += new System.EventHandler(this.comboTapTextLocation_SelectedIndexChanged);
            // 
            // checkShowTaperedRange
            // 
            resources.ApplyResources(this.checkShowTaperedRange, "checkShowTaperedRange");
            this.checkShowTaperedRange.Name = "checkShowTaperedRange";
            this.checkShowTaperedRange.Properties.Caption = resources.GetString("checkShowTaperedRange.Properties.Caption");
            this.checkShowTaperedRange.EditValueChanged += new System.EventHandler(this.checkShowTaperedRange_EditValueChanged);
            // 
            // checkDisplayRunoutDimensions
            // 
            resources.ApplyResources(this.checkDisplayRunoutDimensions, "checkDisplayRunoutDimensions");
            this.checkDisplayRunoutDimensions.Name = "checkDisplayRunoutDimensions";
            this.checkDisplayRunoutDimensions.Properties.Caption = resources.GetString("checkDisplayRunoutDimensions.Properties.Caption");
            this.checkDisplayRunoutDimensions.EditValueChanged += new System.EventHandler(this.checkDisplayRunoutDimensions_EditValueChanged);
            // 
            // btnAdvancedOptionsHelp
            // 
            resources.ApplyResources(this.btnAdvancedOptionsHelp, "btnAdvancedOptionsHelp");
            this.btnAdvancedOptionsHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancedOptionsHelp.Image")));
            this.btnAdvancedOptionsHelp.Name = "btnAdvancedOptionsHelp";
            this.btnAdvancedOptionsHelp.Click += new System.EventHandler(this.btnAdvancedOptionsHelp_Click);
            // 
            // btnAdvancedOptionsOK
            // 
            resources.ApplyResources(this.btnAdvancedOptionsOK, "btnAdvancedOptionsOK");
            this.btnAdvancedOptionsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAdvancedOptionsOK.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancedOptionsOK.Image")));
            this.btnAdvancedOptionsOK.Name = "btnAdvancedOptionsOK";
            this.btnAdvancedOptionsOK.Click += new System.EventHandler(this.btnAdvancedOptionsOK_Click);
            // 
            // btnAdvancedOptionsCancel
            // 
            resources.ApplyResources(this.btnAdvancedOptionsCancel, "btnAdvancedOptionsCancel");
            this.btnAdvancedOptionsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdvancedOptionsCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancedOptionsCancel.Image")));
            this.btnAdvancedOptionsCancel.Name = "btnAdvancedOptionsCancel";
            this.btnAdvancedOptionsCancel.Click += new System.EventHandler(this.btnAdvancedOptionsCancel_Click);
            // 
            // AdvancedOptions
            // 
            this.AcceptButton = this.btnAdvancedOptionsOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAdvancedOptionsCancel;
            this.Controls.Add(this.btnAdvancedOptionsHelp);
            this.Controls.Add(this.btnAdvancedOptionsOK);
            this.Controls.Add(this.btnAdvancedOptionsCancel);
            this.Controls.Add(this.groupBox_AdvancedOptions);
            this.Controls.Add(this.panel_AdvancedOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdvancedOptions_FormClosed);
            this.Load += new System.EventHandler(this.AdvancedOptions_Load);
            this.panel_AdvancedOptions.ResumeLayout(false);
            this.panel_AdvancedOptions.PerformLayout();
            this.groupBox_AdvancedOptions.ResumeLayout(false);
            this.groupBox_AdvancedOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SODScaleFactorTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaperedRangeTextbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTapTextLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkShowTaperedRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDisplayRunoutDimensions.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
        #endregion Windows Form Designer generated code
        private System.Windows.Forms.Panel panel_AdvancedOptions;
        private System.Windows.Forms.Label label_Detail_AdvancedOption;
        internal System.Windows.Forms.Label label_HeaderTitle_AdvancedOptions;
        private System.Windows.Forms.GroupBox groupBox_AdvancedOptions;
        /// <summary>
        /// Designer-created controls; the event handlers above read and write them, and the dialog
        /// values pass through currentDialogValues.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkDisplayRunoutDimensions;
        private DevExpress.XtraEditors.CheckEdit checkShowTaperedRange;
        internal DevExpress.XtraEditors.SimpleButton btnAdvancedOptionsHelp;
        internal DevExpress.XtraEditors.SimpleButton btnAdvancedOptionsOK;
        internal DevExpress.XtraEditors.SimpleButton btnAdvancedOptionsCancel;
        private System.Windows.Forms.Label labelAbbreviationText;
        /// <summary>
        /// Shows its list without a text editor, so the location is chosen from the configured
        /// entries rather than typed.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboTapTextLocation;
        private TextEdit TaperedRangeTextbox;
        private System.Windows.Forms.Label labelAbbreviationTextPosition;
        private LabelControl labelSODScaleFactor;
        /// <summary>
        /// Holds the scale factor as free text; SODScaleFactor returns this text unparsed once OK
        /// is pressed.
        /// </summary>
        private TextEdit SODScaleFactorTextBox;
    }
}
