/*
 * Dialog for editing three yes/no flags that control how CSF production output writes
 * feet-and-inch dimensions. Each flag is the "UserVal" attribute of a token path, read and written
 * through the config manager of the MaterialDataManager held in MmDataManager. The Load handler
 * copies the stored values into three checkboxes, OK writes the checkbox states back and closes,
 * and Cancel closes without writing. MmDataManager must be assigned before the form is shown,
 * because Load, OK and Help all use it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Summary description for ConfigureCSFProductionOutputDialog.
    /// </summary>
    public class ConfigureCSFProductionOutputDialog : System.Windows.Forms.Form
    {
        // class local copy of the passed manager
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager;
        
        /// <summary>
        /// Each checkbox stands for one token: CheckDashForInches for CSF_UseDash, checkUseZeroFeet
        /// for CSF_UseZeroFeet and CheckUseZeroInches for CSF_UseZeroInch.
        /// </summary>
        private System.Windows.Forms.CheckBox CheckDashForInches;
        private System.Windows.Forms.CheckBox checkUseZeroFeet;
        private System.Windows.Forms.GroupBox DimensionGroupBox;
        private System.Windows.Forms.CheckBox CheckUseZeroInches;

        private System.ComponentModel.IContainer components;
        // Component designer variables
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label Label_HeadingTitle_ProdOutputConfig;
        internal System.Windows.Forms.Label Label_Heading_ProdOutputConfig;
		internal DevExpress.XtraEditors.SimpleButton btn_ConfigurePOFormat_OK;
		internal DevExpress.XtraEditors.SimpleButton btn_ConfigurePOFormat_Cancel;
		internal DevExpress.XtraEditors.SimpleButton btn_ConfigurePOFormat_Help;

        // properties
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            // The dialog keeps whatever manager the caller assigns and does not create one of its
            // own.
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }

        

        // constructor
        public ConfigureCSFProductionOutputDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region "Form events"

        private void ConfigureProductionOutputFormatDialog_Load(object sender, System.EventArgs e)
        {
            // An exception while reading is shown in a message box captioned with the product
            // name. Boxes set before the failure keep their new state, and the rest keep their
            // designer defaults.
            try
            {
                // Initialise the production output dialog ...
                this.Text = MmDataManager.ProductName + " - Configure Production Output Format";
                // set the dialog icon
                System.IO.Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                // If the embedded icon resource is not found, the stream is null and the form
                // keeps its default icon.
                if (myStream != null)
                {
                    Icon myIcon = new Icon(myStream);
                    this.Icon = myIcon;
                    myStream.Dispose();
                }

                // Initialise production output options ...
                string csUserAttribPath = "";

                // CSF Use '-' for inches       0' 0"	0-0
                csUserAttribPath = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseDash");
                // The comparison is exact and case-sensitive, so any value other than "Yes", such
                // as "yes" or an empty string, leaves the box unchecked.
                if (MmDataManager.MmConfigManager.GetAttribConfigValue(csUserAttribPath,
                    "UserVal") == "Yes")
                {
                     this.CheckDashForInches.Checked = true;
                }
                else
                {
                     this.CheckDashForInches.Checked = false;
                }

                // CSF Use 0' when no feet		0' 6"	 6
                csUserAttribPath = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroFeet");
                // This follows the same rule as the dash flag: only an exact "Yes" checks the box.
                if (MmDataManager.MmConfigManager.GetAttribConfigValue(csUserAttribPath,
                    "UserVal") == "Yes")
                {
                     this.checkUseZeroFeet.Checked = true;
                }
                else
                {
                    this.checkUseZeroFeet.Checked = false;
                }

                // CSF Use 0" when no inches    6'	6' 0"	72
                csUserAttribPath = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroInch");
                // This also follows the same rule: only an exact "Yes" checks the box.
                if (MmDataManager.MmConfigManager.GetAttribConfigValue(csUserAttribPath,
                    "UserVal") == "Yes")
                {
                     this.CheckUseZeroInches.Checked = true;
                }
                else
                {
                     this.CheckUseZeroInches.Checked = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.MmDataManager.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region "Buttons"

        /// <summary>
        /// The flags are written in order: dash, then zero feet, then zero inches. Nothing here
        /// catches exceptions, so a failure in a later write leaves the earlier ones already
        /// applied. The designer sets this button's DialogResult to OK, so a ShowDialog caller
        /// receives OK when it closes.
        /// </summary>
        private void btn_ConfigurePOFormat_OK_Click(object sender, System.EventArgs e)
        {
            // Every branch below assigns ansYN, so a value never carries over from one flag to the
            // next.
            string ansYN = string.Empty;

            //use dash for inches CSF_UseDash
            string csUserAttribPath2 = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseDash");
            // A checked box is stored as "Yes" and an unchecked one as "No", which is the value
            // the Load handler tests for.
            if (this.CheckDashForInches.Checked)
            {
                ansYN = "Yes";
            }
            else
            {
                ansYN = "No";
            }
            MmDataManager.MmConfigManager.SetAttribConfigValue(csUserAttribPath2,
            "UserVal", ansYN);

            //use feet zero when feet is zero CSF_UseZeroFeet
            csUserAttribPath2 = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroFeet");
            if (this.checkUseZeroFeet.Checked)
            {
                ansYN = "Yes";
            }
            else
            {
                ansYN = "No";
            }
            MmDataManager.MmConfigManager.SetAttribConfigValue(csUserAttribPath2,
            "UserVal", ansYN);

            //use inches zero when inches is zero CSF_UseZeroInch
            csUserAttribPath2 = this.MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroInch");
            if (this.CheckUseZeroInches.Checked)
            {
                ansYN = "Yes";
            }
            else
            {
                ansYN = "No";
            }
            MmDataManager.MmConfigManager.SetAttribConfigValue(csUserAttribPath2,
            "UserVal", ansYN);

            // end
            this.Close();
        }

        /// <summary>
        /// Checkbox changes are thrown away, because only the OK handler writes values back. The
        /// DialogResult set in the designer reports Cancel.
        /// </summary>
        private void btn_ConfigurePOFormat_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void btn_ConfigurePOFormat_Help_Click(object sender, System.EventArgs e)
        {
            // set the help file
            string installedDir=null;
            // The application path arrives through the ref argument and is passed to Help before
            // the topic is requested.
            this.MmDataManager.GetApplicationPath(ref installedDir);
            Help.SetInstalledPath(installedDir);

            // The topic string chooses the help page, and the page is shown against this window's
            // handle.
            Help.ShowHelp(this.Handle, "MM_RebarCAD_Configure_Production_Output_Format");
        }

        #endregion

        #region "Component Designer generated code"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on an explicit dispose, not when called
            // from a finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Most sizes, positions and texts come from the resource file through ApplyResources. OK
        /// and Cancel are given DialogResult values, but Help is not, so pressing Help leaves the
        /// dialog open. The Load handler is attached near the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureCSFProductionOutputDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_ProdOutputConfig = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_ProdOutputConfig = new System.Windows.Forms.Label();
            this.btn_ConfigurePOFormat_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ConfigurePOFormat_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ConfigurePOFormat_Help = new DevExpress.XtraEditors.SimpleButton();
            this.DimensionGroupBox = new System.Windows.Forms.GroupBox();
            this.CheckUseZeroInches = new System.Windows.Forms.CheckBox();
            this.checkUseZeroFeet = new System.Windows.Forms.CheckBox();
            this.CheckDashForInches = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.DimensionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Label_Heading_ProdOutputConfig);
            this.panel1.Controls.Add(this.Label_HeadingTitle_ProdOutputConfig);
            this.panel1.Name = "panel1";
            // 
            // Label_Heading_ProdOutputConfig
            // 
            resources.ApplyResources(this.Label_Heading_ProdOutputConfig, "Label_Heading_ProdOutputConfig");
            this.Label_Heading_ProdOutputConfig.Name = "Label_Heading_ProdOutputConfig";
            // 
            // Label_HeadingTitle_ProdOutputConfig
            // 
            resources.ApplyResources(this.Label_HeadingTitle_ProdOutputConfig, "Label_HeadingTitle_ProdOutputConfig");
            this.Label_HeadingTitle_ProdOutputConfig.Name = "Label_HeadingTitle_ProdOutputConfig";
            // 
            // btn_ConfigurePOFormat_OK
            // 
            resources.ApplyResources(this.btn_ConfigurePOFormat_OK, "btn_ConfigurePOFormat_OK");
            this.btn_ConfigurePOFormat_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ConfigurePOFormat_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_OK.Image")));
            this.btn_ConfigurePOFormat_OK.Name = "btn_ConfigurePOFormat_OK";
            this.btn_ConfigurePOFormat_OK.Click += new System.EventHandler(this.btn_ConfigurePOFormat_OK_Click);
            // 
            // btn_ConfigurePOFormat_Cancel
            // 
            resources.ApplyResources(this.btn_ConfigurePOFormat_Cancel, "btn_ConfigurePOFormat_Cancel");
            this.btn_ConfigurePOFormat_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_ConfigurePOFormat_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_Cancel.Image")));
            this.btn_ConfigurePOFormat_Cancel.Name = "btn_ConfigurePOFormat_Cancel";
            this.btn_ConfigurePOFormat_Cancel.Click += new System.EventHandler(this.btn_ConfigurePOFormat_Cancel_Click);
            // 
            // btn_ConfigurePOFormat_Help
            // 
            resources.ApplyResources(this.btn_ConfigurePOFormat_Help, "btn_ConfigurePOFormat_Help");
            this.btn_ConfigurePOFormat_Help.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_Help.Image")));
            this.btn_ConfigurePOFormat_Help.Name = "btn_ConfigurePOFormat_Help";
            this.btn_ConfigurePOFormat_Help.Click += new System.EventHandler(this.btn_ConfigurePOFormat_Help_Click);
            // 
            // DimensionGroupBox
            // 
            this.DimensionGroupBox.Controls.Add(this.CheckUseZeroInches);
            this.DimensionGroupBox.Controls.Add(this.checkUseZeroFeet);
            this.DimensionGroupBox.Controls.Add(this.CheckDashForInches);
            resources.ApplyResources(this.DimensionGroupBox, "DimensionGroupBox");
            this.DimensionGroupBox.Name = "DimensionGroupBox";
            this.DimensionGroupBox.TabStop = false;
            // 
            // CheckUseZeroInches
            // 
            resources.ApplyResources(this.CheckUseZeroInches, "CheckUseZeroInches");
            this.CheckUseZeroInches.Name = "CheckUseZeroInches";
            this.CheckUseZeroInches.UseVisualStyleBackColor = true;
            // 
            // checkUseZeroFeet
            // 
            resources.ApplyResources(this.checkUseZeroFeet, "checkUseZeroFeet");
            this.checkUseZeroFeet.Name = "checkUseZeroFeet";
            this.checkUseZeroFeet.UseVisualStyleBackColor = true;
            // 
            // CheckDashForInches
            // 
            resources.ApplyResources(this.CheckDashForInches, "CheckDashForInches");
            this.CheckDashForInches.Name = "CheckDashForInches";
            this.CheckDashForInches.UseVisualStyleBackColor = true;
            // 
            // ConfigureCSFProductionOutputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DimensionGroupBox);
            this.Controls.Add(this.btn_ConfigurePOFormat_Help);
            this.Controls.Add(this.btn_ConfigurePOFormat_Cancel);
            this.Controls.Add(this.btn_ConfigurePOFormat_OK);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureCSFProductionOutputDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConfigureProductionOutputFormatDialog_Load);
            this.panel1.ResumeLayout(false);
            this.DimensionGroupBox.ResumeLayout(false);
            this.DimensionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
