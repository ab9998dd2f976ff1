using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MaterialManager.DataManager;



namespace CommonDialogsLibrary
{
    /// <summary>
    /// Dialog that shows the settings of one production output format, picked by _productionOutput,
    /// in a vertical grid and writes the edited values back to the configuration when OK is
    /// clicked. The Excel format uses a separate grid that holds only a report template file name.
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None)]
    public class ConfigureProductionOutputDialog : Form
    {
        #region << Design Time Members >>



        /// <summary>
        /// Bordered panel that holds the two heading labels. Load replaces the label texts for US,
        /// UK, Canada and AU, while other countries keep the text that ApplyResources sets in
        /// InitializeComponent.
        /// </summary>
        internal Panel Panel1;
        /// <summary>
        /// Longer explanatory heading text. It is set from resources first and overwritten in Load
        /// for the four countries handled there.
        /// </summary>
        internal Label Label_Heading_ProdOutputConfig;
        /// <summary>
        /// Short heading title. Load sets it to a fixed English title for the same four countries.
        /// </summary>
        internal Label Label_HeadingTitle_ProdOutputConfig;
        /// <summary>
        /// Main grid for every format except Excel. The designer gives it no rows and no repository
        /// items, which is why each build branch can rely on its new Yes/No combo landing at
        /// RepositoryItems[0]. It is hidden when the Excel format is chosen.
        /// </summary>
        private VGridControl vGrid_ConfigurePO;
        /// <summary>
        /// Component that sets the default DevExpress look for the application's DevExpress
        /// controls: a flat style with the same skin name that the two grids also set on
        /// themselves.
        /// </summary>
        private DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Backing field for MmDataManager. It stays null until the caller assigns the property.
        /// </summary>
        private MaterialDataManager _mmDataManager;

        /// <summary>
        /// Every handler in the dialog reads configuration, captions, country and paths through
        /// this object, so it must be set before Load runs. The Load catch block also uses it for
        /// the message box title.
        /// </summary>
        public MaterialDataManager MmDataManager { get => _mmDataManager; set => _mmDataManager = value; }

        /// <summary>
        /// Its DialogResult is OK, and its Click handler saves the grid through UpdateConfiguration
        /// before closing.
        /// </summary>
        internal SimpleButton btn_ConfigurePOFormat_OK;
        /// <summary>
        /// Its DialogResult is Cancel, and its handler only clears the rows and closes, so no value
        /// is written back.
        /// </summary>
        internal SimpleButton btn_ConfigurePOFormat_Cancel;
        /// <summary>
        /// No DialogResult is set, so clicking Help opens help without closing the dialog.
        /// </summary>
        internal SimpleButton btn_ConfigurePOFormat_Help;
        /// <summary>
        /// Must be set before the dialog is shown. It is compared against exact display strings
        /// such as "aSa File Output (.CAD)", so a string that matches none of them leaves the grid
        /// empty.
        /// </summary>
        public string _productionOutput;
        /// <summary>
        /// Holds the ASA file name prefix as it was before OK saved the new values, so the caller
        /// can compare the old and new prefix.
        /// </summary>
        public string prevFileNamePrefix = string.Empty;

        private RepositoryItemComboBox repositoryItemComboBoxReportTemplateFileName;
        /// <summary>
        /// Second grid, used only for the Excel format. Load makes it visible and hides the main
        /// grid when _productionOutput matches the Excel description; otherwise Load hides it.
        /// </summary>
        private VGridControl vGridConfigureExcelPO;
        /// <summary>
        /// Single row of the Excel grid. Load fills its Value from the Excel TemplateName setting,
        /// and UpdateConfiguration writes its Value back to the same key.
        /// </summary>
        private EditorRow editorRowExcelReportTemplateFileName;
        /// <summary>
        /// In-place editor of the template row. InitializeComponent gives it one button, and
        /// clicking that button opens the .repx file picker.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEditReportTemplateFileName;

        /// <summary>
        /// Only builds the controls. No grid row exists until Load runs, so the caller can set
        /// MmDataManager and _productionOutput after construction, as long as it does so before the
        /// form is shown.
        /// </summary>
        public ConfigureProductionOutputDialog()
        {
            InitializeComponent();
            // The caller must assign MmDataManager before the dialog loads, because Load and every
            // handler read from it.
            MmDataManager = null;
        }



        /// <summary>
        /// Creates the controls and applies the localised layout and texts from the form's
        /// resources through ComponentResourceManager. It also wires every event handler the dialog
        /// uses: the three button clicks, the template button click and Load. The BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout pairs hold back initialisation and layout of the grids
        /// and form until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureProductionOutputDialog));
            Panel1 = new System.Windows.Forms.Panel();
            Label_Heading_ProdOutputConfig = new System.Windows.Forms.Label();
            Label_HeadingTitle_ProdOutputConfig = new System.Windows.Forms.Label();
            btn_ConfigurePOFormat_Cancel = new DevExpress.XtraEditors.SimpleButton();
            btn_ConfigurePOFormat_OK = new DevExpress.XtraEditors.SimpleButton();
            btn_ConfigurePOFormat_Help = new DevExpress.XtraEditors.SimpleButton();
            vGrid_ConfigurePO = new VGridControl();
            defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
            this.repositoryItemComboBoxReportTemplateFileName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.vGridConfigureExcelPO = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemButtonEditReportTemplateFileName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.editorRowExcelReportTemplateFileName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGrid_ConfigurePO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxReportTemplateFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridConfigureExcelPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditReportTemplateFileName)).BeginInit();
            SuspendLayout();
            // 
            // Panel1
            // 
            resources.ApplyResources(Panel1, "Panel1");
            Panel1.BackColor = System.Drawing.SystemColors.Window;
            Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Panel1.Controls.Add(Label_Heading_ProdOutputConfig);
            Panel1.Controls.Add(Label_HeadingTitle_ProdOutputConfig);
            Panel1.Name = "Panel1";
            // 
            // Label_Heading_ProdOutputConfig
            // 
            resources.ApplyResources(Label_Heading_ProdOutputConfig, "Label_Heading_ProdOutputConfig");
            Label_Heading_ProdOutputConfig.Name = "Label_Heading_ProdOutputConfig";
            // 
            // Label_HeadingTitle_ProdOutputConfig
            // 
            resources.ApplyResources(Label_HeadingTitle_ProdOutputConfig, "Label_HeadingTitle_ProdOutputConfig");
            Label_HeadingTitle_ProdOutputConfig.Name = "Label_HeadingTitle_ProdOutputConfig";
            // 
            // btn_ConfigurePOFormat_Cancel
            // 
            resources.ApplyResources(btn_ConfigurePOFormat_Cancel, "btn_ConfigurePOFormat_Cancel");
            this.btn_ConfigurePOFormat_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_ConfigurePOFormat_Cancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_Cancel.ImageOptions.Image")));
            this.btn_ConfigurePOFormat_Cancel.Name = "btn_ConfigurePOFormat_Cancel";
            this.btn_ConfigurePOFormat_Cancel.Click += new System.EventHandler(this.btn_ConfigurePOFormat_Cancel_Click);
            // 
            // btn_ConfigurePOFormat_OK
            // 
            resources.ApplyResources(btn_ConfigurePOFormat_OK, "btn_ConfigurePOFormat_OK");
            this.btn_ConfigurePOFormat_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ConfigurePOFormat_OK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_OK.ImageOptions.Image")));
            this.btn_ConfigurePOFormat_OK.Name = "btn_ConfigurePOFormat_OK";
            this.btn_ConfigurePOFormat_OK.Click += new System.EventHandler(this.btn_ConfigurePOFormat_OK_Click);
            // 
            // btn_ConfigurePOFormat_Help
            // 
            resources.ApplyResources(btn_ConfigurePOFormat_Help, "btn_ConfigurePOFormat_Help");
            this.btn_ConfigurePOFormat_Help.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigurePOFormat_Help.ImageOptions.Image")));
            this.btn_ConfigurePOFormat_Help.Name = "btn_ConfigurePOFormat_Help";
            this.btn_ConfigurePOFormat_Help.Click += new System.EventHandler(this.btn_ConfigurePOFormat_Help_Click);
            // 
            // vGrid_ConfigurePO
            // 
            resources.ApplyResources(this.vGrid_ConfigurePO, "vGrid_ConfigurePO");
            this.vGrid_ConfigurePO.LookAndFeel.SkinName = "Caramel";
            this.vGrid_ConfigurePO.Name = "vGrid_ConfigurePO";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // repositoryItemComboBoxReportTemplateFileName
            // 
            this.repositoryItemComboBoxReportTemplateFileName.Name = "repositoryItemComboBoxReportTemplateFileName";
            // 
            // vGridConfigureExcelPO
            // 
            resources.ApplyResources(this.vGridConfigureExcelPO, "vGridConfigureExcelPO");
            this.vGridConfigureExcelPO.LookAndFeel.SkinName = "Caramel";
            this.vGridConfigureExcelPO.Name = "vGridConfigureExcelPO";
            this.vGridConfigureExcelPO.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditReportTemplateFileName});
            this.vGridConfigureExcelPO.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRowExcelReportTemplateFileName});
            // 
            // repositoryItemButtonEditReportTemplateFileName
            // 
            resources.ApplyResources(this.repositoryItemButtonEditReportTemplateFileName, "repositoryItemButtonEditReportTemplateFileName");
            this.repositoryItemButtonEditReportTemplateFileName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEditReportTemplateFileName.Name = "repositoryItemButtonEditReportTemplateFileName";
            this.repositoryItemButtonEditReportTemplateFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditReportTemplateFileName_ButtonClick);
            // 
            // editorRowExcelReportTemplateFileName
            // 
            this.editorRowExcelReportTemplateFileName.Name = "editorRowExcelReportTemplateFileName";
            this.editorRowExcelReportTemplateFileName.Properties.Caption = resources.GetString("editorRowExcelReportTemplateFileName.Properties.Caption");
            this.editorRowExcelReportTemplateFileName.Properties.CustomizationCaption = resources.GetString("editorRowExcelReportTemplateFileName.Properties.CustomizationCaption");
            this.editorRowExcelReportTemplateFileName.Properties.RowEdit = this.repositoryItemButtonEditReportTemplateFileName;
            // 
            // ConfigureProductionOutputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.vGrid_ConfigurePO);
            this.Controls.Add(btn_ConfigurePOFormat_Cancel);
            this.Controls.Add(btn_ConfigurePOFormat_OK);
            this.Controls.Add(btn_ConfigurePOFormat_Help);
            this.Controls.Add(Panel1);
            this.Controls.Add(this.vGridConfigureExcelPO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureProductionOutputDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ConfigureProductionOutputDialog_Load);
            Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGrid_ConfigurePO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxReportTemplateFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vGridConfigureExcelPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditReportTemplateFileName)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container passed to the DefaultLookAndFeel constructor, so that component is added to
        /// it.
        /// </summary>
        private IContainer components;

        #endregion
        /// <summary>
        /// This event is fired when the dialog loads and it initializes all the grid. 
        /// </summary>
        /// <param name="sender">
        /// A reference to the object that triggered this event.
        /// </param>
        /// <param name="e">
        /// The arguments associated with this event, which is nothing.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>
        private void ConfigureProductionOutputDialog_Load(object sender, EventArgs e)
        {
            // Load errors are reported to the user in a message box and are not rethrown, so the
            // dialog still opens.
            try
            {
                // US, UK, Canada and AU all get the same caption and heading text. Any other
                // country keeps the text taken from the form resources.
                if (MmDataManager.Country == ECountry.US || MmDataManager.Country == ECountry.UK)
                {
                    // The window title is the product name plus a fixed suffix. For example, a
                    // product name P gives "P - Configure Production Output Format".
                    Text = MmDataManager.ProductName + " - Configure Production Output Format";

                    // These fixed English strings replace whatever text ApplyResources put on the
                    // labels in InitializeComponent.
                    Label_HeadingTitle_ProdOutputConfig.Text = "Configure Production Output Format";
                    Label_Heading_ProdOutputConfig.Text = "This helps you to set the configuration for production outputs. You can choose to format a particular production output by selecting the options given below.";
                }
                else if (MmDataManager.Country == ECountry.Canada)
                {
                    // Same texts as the US/UK branch. A wording change has to be made in all three
                    // country branches.
                    Text = MmDataManager.ProductName + " - Configure Production Output Format";

                    Label_HeadingTitle_ProdOutputConfig.Text = "Configure Production Output Format";
                    Label_Heading_ProdOutputConfig.Text = "This helps you to set the configuration for production outputs. You can choose to format a particular production output by selecting the options given below.";
                }
                else if (MmDataManager.Country == ECountry.AU)
                {
                    Text = MmDataManager.ProductName + " - Configure Production Output Format";

                    Label_HeadingTitle_ProdOutputConfig.Text = "Configure Production Output Format";
                    Label_Heading_ProdOutputConfig.Text = "This helps you to set the configuration for production outputs. You can choose to format a particular production output by selecting the options given below.";
                }
                // The icon comes from an embedded resource. If the resource is not found the form
                // keeps its default icon.
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (stream != null)
                {
                    Icon icon = new Icon(stream);
                    this.Icon = icon;
                    // Disposed only after the Icon has been constructed from it, because the Icon
                    // constructor reads the icon data from the stream.
                    stream.Dispose();
                }
                // The grid is built only after the country texts are set, because some row
                // captions also depend on the country.
                InitialiseGridFromConfiguration();
            }
            catch (Exception ex)
            {
                // Errors from the grid build also land here, so the dialog can open holding
                // whatever rows were added before the exception.
                MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the grid for the current format. The string comparisons below match at most one
        /// format, so only one category row is added. The save step depends on that, because it
        /// reads only Rows[0].
        /// </summary>
        private void InitialiseGridFromConfiguration()
        {
        // This header width fits the longer captions. The Soulé XML branch widens it to 310 for
        // its longer resource captions.
        vGrid_ConfigurePO.RowHeaderWidth = 250;
       
            // Exact, case-sensitive ordinal comparison. The caller's string must match this text
            // character for character, or the ASA branch is skipped.
            if (_productionOutput == "aSa File Output (.CAD)")
            {
        
                // Add values in combo box
                CategoryRow row = new CategoryRow("ASA");
                vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
                // The Yes/No combo is always at index 0, because each branch adds its own combo to
                // an empty repository. Every Yes/No row below points at that shared item, so
                // replacing it changes all of them.
                RepositoryItemComboBox cbo = ((RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0]);
                cbo.Items.Clear();
                cbo.Items.Add("Yes");
                cbo.Items.Add("No");
                // Hiding the text editor limits the value to "Yes" or "No" from the list. The user
                // cannot type free text.
                cbo.TextEditStyle = TextEditStyles.HideTextEditor;

                // Each ASA setting follows the same pattern: resolve the setting's path under
                // ProductionOutputConfig/ASA, read its UserVal attribute, and show it as the Value
                // of a new EditorRow under the ASA category. A new setting needs a block like this
                // one whose caption equals the text after ASA_ in its key. The save loop then
                // writes it back with no further changes.
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_1A");
                string attName = "UserVal";
                string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                EditorRow rw = new EditorRow();
                // For ASA the caption is also the key suffix used when saving: the row "1A" is
                // written back to ASA_1A. Renaming a caption breaks the save unless
                // UpdateConfiguration is changed to match.
                rw.Properties.Caption = "1A";
                // The stored string is shown as it is. Rows without a RowEdit use the grid's
                // default text editor, so any text can be typed and is written back unchanged.
                rw.Properties.Value = attVal;
                // Rows appear in the grid in the order of these Add calls. The ASA save matches
                // rows by caption, so this order does not affect which key each value is written
                // to.
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_2R");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "2R";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_3A");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "3A";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_3B");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "3B";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_new4T");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                // The caption new4T matches the key ASA_new4T exactly, including its lower-case
                // start, because the save builds the key from the caption.
                rw.Properties.Caption = "new4T";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RNotStraight");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RNotStraight";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RStraight");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RStraight";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RBentTapered");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RBentTapered";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RStraightTapered");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RStraightTapered";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_Blank4T");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "Blank4T";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_LengthStr");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "LengthStr";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_DimStr");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "DimStr";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_JDimString");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "JDimString";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_unitsNumImperial");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "unitsNumImperial";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_unitsNumMetric");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "unitsNumMetric";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_TextImperial");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "TextImperial";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_TextMetric");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "TextMetric";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_Line8");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "Line8";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_EndLine8");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "EndLine8";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_StripSizeChars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "StripSizeChars";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_CreepageTxt");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "CreepageTxt";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_FormatSandTBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "FormatSandTBars";
                rw.Properties.Value = attVal;
                // This row uses the shared Yes/No combo, but ASA keeps the literal text. The combo
                // shows the stored value, and the save writes "Yes" or "No" back with no
                // conversion to true/false.
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_UseFforR");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "UseFforR";
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_MaxNumberDims");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                // Free-text row. Whatever is typed, numeric or not, is what the save writes to
                // ASA_MaxNumberDims.
                rw.Properties.Caption = "MaxNumberDims";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_2RCoupler1CodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "2RCoupler1CodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RCoupler1CodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RCoupler1CodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_2RCoupler2CodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "2RCoupler2CodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_6RCoupler2CodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "6RCoupler2CodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_CouplerText");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "CouplerText";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_2RBCCodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "2RBCCodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_2RBCDCodePos");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "2RBCDCodePos";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_StraightBundleWeight");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "StraightBundleWeight";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_BentBundleWeight");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "BentBundleWeight";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_ReleaseCode");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "ReleaseCode";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_3J");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "3J";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_SACCode");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "SACCode";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_3JLineFormat");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "3JLineFormat";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_ShowNumberOfStirupsInJDim");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "ShowNumberOfStirupsInJDim";
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_NumberOfStirupsSuffixString");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "NumberOfStirupsSuffixString";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);

                // The OK handler reads this same key before saving. The caller can therefore
                // compare the prefix from before and after the edit through prevFileNamePrefix.
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_PrefixFileName");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                // This caption does not follow the rule that the caption is the key suffix. The
                // key is ASA_PrefixFileName, and UpdateConfiguration maps this caption back to
                // that key explicitly.
                rw.Properties.Caption = "FileNamePrefix";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_IncludeBarMarkForStraightBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "IncludeBarMarkForStraightBars";
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);

                // The finished ASA category becomes the grid's first row, which is the row
                // UpdateConfiguration reads back.
                vGrid_ConfigurePO.Rows.Add(row);
            }
            // Exact ordinal match, like the ASA check. A string that matches none of the branches
            // adds no category.
            if (_productionOutput == "RMS File Output (.CDI)")
            {
            
                // Add values in combo box
                CategoryRow row = new CategoryRow("RMS");
                vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
                // Same shared Yes/No combo set-up as in the ASA branch. Only the RMS flag rows
                // below attach it.
                RepositoryItemComboBox cbo = ((RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0]);
                cbo.Items.Clear();
                cbo.Items.Add("Yes");
                cbo.Items.Add("No");
                cbo.TextEditStyle = TextEditStyles.HideTextEditor;

                // RMS settings are read with the same path, attribute and row pattern as ASA,
                // under the RMS node.
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_DetlStr");
                string attName = "UserVal";
                string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                EditorRow rw = new EditorRow();
                // For RMS the caption is also the key suffix used when saving (RMS_ + caption), so
                // captions must stay equal to the key names.
                rw.Properties.Caption = "DetlStr";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_RunRecord");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "RunRecord";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_ProjectTitleRecord");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "ProjectTitleRecord";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_SubTitleRecord");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "SubTitleRecord";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_Line4Record");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "Line4Record";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_DataLine");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "DataLine";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_StraightDataLine");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "StraightDataLine";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_End2Line");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "End2Line";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_End3Line");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "End3Line";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_ZZZZZZZ");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "ZZZZZZZ";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_DimStr");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "DimStr";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_JDimStr");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "JDimStr";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_StripSizeChars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "StripSizeChars";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_FormatSandTBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "FormatSandTBars";
                rw.Properties.Value = attVal;
                // RMS Yes/No rows also store the literal "Yes" or "No" text. No true/false
                // conversion happens on load or on save.
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_UseFforR");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "UseFforR";
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_MaxNumberDims");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "MaxNumberDims";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_ShowNumberOfStirupsInJDim");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "ShowNumberOfStirupsInJDim";
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
            
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_NumberOfStirupsSuffixString");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Properties.Caption = "NumberOfStirupsSuffixString";
                rw.Properties.Value = attVal;
                row.ChildRows.Add(rw);
                // When this branch runs, the RMS category is the grid's first row, which is the
                // row the save loop walks.
                vGrid_ConfigurePO.Rows.Add(row);
            }
            // == compares ordinally, so the é in the caller's text must be the same character
            // sequence as here. A string that looks the same but is built with a combining accent
            // does not match.
            if (_productionOutput == "Soulé File Output (.SLE)")
            {
            
                // Add values in combo box
                CategoryRow row = new CategoryRow("Soule");
                // Both Soulé SLE rows use this shared combo.
                vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
                RepositoryItemComboBox cbo = (RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0];
                cbo.Items.Clear();
                cbo.Items.Add("Yes");
                cbo.Items.Add("No");
                cbo.TextEditStyle = TextEditStyles.HideTextEditor;

                // Unlike the other settings, this key is read from
                // ReleaseOrder/OutputDiagramDataToSpecialBarsOnly, not from the
                // ProductionOutputConfig node. UpdateConfiguration writes to the same path, so
                // both strings must change together.
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputDiagramDataToSpecialBarsOnly");
                string attName = "UserVal";
                string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);

                EditorRow rw = new EditorRow();
                // The save loop recognises this row by the Name "row". Renaming it here without
                // changing UpdateConfiguration stops the setting from being written.
                rw.Name = "row";
                // The caption is set only for US, UK, AU and Canada. For any other country the row
                // has no caption.
                if (MmDataManager.Country == ECountry.US || MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.AU)
                {
                    rw.Properties.Caption = "Output diagram data for 99 shapes only";
                }
                else if (MmDataManager.Country == ECountry.Canada)
                {
                    rw.Properties.Caption = "Output diagram data for special bars only";
                }
                // This setting is stored as "true"/"false" but shown as "Yes"/"No". Any stored
                // value other than exactly "true" is shown as "No". UpdateConfiguration maps the
                // value back.
                if (attVal.Equals("true"))
                {
                    // Example: a stored "true" shows "Yes", while a stored "True" shows "No",
                    // because Equals here is case-sensitive. If the user then clicks OK without
                    // changing it, "false" is written back.
                    rw.Properties.Value = "Yes";
                }
                else
                {
                    rw.Properties.Value = "No";
                }
                // Attaching the shared combo limits the row to Yes or No, which the save then
                // converts back to true/false.
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);

                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_IncludeBarMarkForStraightBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                // The save step finds Soulé rows by Name, not by caption, so that captions can
                // come from localised resources.
                rw.Name = "rowIncludeBarMarkForStraightBars";
                rw.Properties.Caption = CommonDialogsLibrary.Properties.Resources.Production_Output_System_Soule_Config_RowCaption_IncludeBarMarkForStraightBars;
                // Unlike the first Soulé row, this value is shown and saved as the raw stored
                // text.
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);

                vGrid_ConfigurePO.Rows.Add(row);
            }
            if (_productionOutput == "Soulé File Output (.XML)")
            {
                vGrid_ConfigurePO.RowHeaderWidth = 310;
            
                // Add values in combo box
                CategoryRow row = new CategoryRow("SouleXML");
                vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
                RepositoryItemComboBox cbo = ((RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0]);
                cbo.Items.Clear();
                cbo.Items.Add("Yes");
                cbo.Items.Add("No");
                cbo.TextEditStyle = TextEditStyles.HideTextEditor;

                // The XML format reads its diagram-data flag from its own SouleXML key, not from
                // the ReleaseOrder key the SLE format uses, so the two formats keep separate
                // values.
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_OutputDiagramDataToSpecialBarsOnly");
                string attName = "UserVal";
                string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                EditorRow rw = new EditorRow();
                // This row is found by this Name when saving. Its value is shown and written back
                // unchanged, without mapping between Yes/No and true/false.
                rw.Name = "rowOutputDiagramDataToSpecialBarsOnly";
                if (MmDataManager.Country == ECountry.US || MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.AU)
                {
                    rw.Properties.Caption = "Output diagram data for 99 shapes only";
                }
                else if (MmDataManager.Country == ECountry.Canada)
                {
                    rw.Properties.Caption = "Output diagram data for special bars only";
                }
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
      
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_IncludeBarMarkForStraightBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Name = "rowIncludeBarMarkForStraightBars";
                rw.Properties.Caption = CommonDialogsLibrary.Properties.Resources.Production_Output_System_Soule_Config_RowCaption_IncludeBarMarkForStraightBars;
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);
      
                // Third XML setting. The save finds it through the Name
                // rowIncludeBarMarkForStraightThreadedAndCoupledBars set below.
                txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_IncludeBarMarkForStraightThreadedAndCoupledBars");
                attName = "UserVal";
                attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                rw = new EditorRow();
                rw.Name = "rowIncludeBarMarkForStraightThreadedAndCoupledBars";
                rw.Properties.Caption = CommonDialogsLibrary.Properties.Resources.Production_Output_System_SouleXML_Config_RowCaption_IncludeBarMarkForStraightThreadedAndCoupledBars;
                rw.Properties.Value = attVal;
                rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                row.ChildRows.Add(rw);

                vGrid_ConfigurePO.Rows.Add(row);
            }
            if (_productionOutput == "RebarCAD Standard File Output (.CSF)")
            {
                // Add values in combo box
                CategoryRow row = new CategoryRow("CSF Output");
                vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
                RepositoryItemComboBox cbo = ((RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0]);
                cbo.Items.Clear();
                cbo.Items.Add("Yes");
                cbo.Items.Add("No");
                cbo.TextEditStyle = TextEditStyles.HideTextEditor;
                // The CSF rows exist only for Canada. For other countries the category row is
                // never added, so the CSF grid stays empty.
                EditorRow rw = new EditorRow();
                if (MmDataManager.Country == ECountry.Canada)
                {
                    rw = new EditorRow();
                    rw.Properties.Caption = "Use dash for inches";
                    // The saved order is fixed by index: 0 dash, 1 zero feet, 2 zero inches, 3 bar
                    // mark. UpdateConfiguration reads the rows back by these positions, so the
                    // order here must not change.
                    if (MmDataManager.GetCSFOutputConfigValues("UseDash"))
                    {
                        rw.Properties.Value = "Yes";
                    }
                    else
                    {
                        rw.Properties.Value = "No";
                    }
                    rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                    row.ChildRows.Add(rw);

                    rw = new EditorRow();
                    rw.Properties.Caption = "Show zero feet";
                    // Read through the data manager helper by the name UseZeroFeet. The save
                    // writes it to the RebarCAD/CSF_UseZeroFeet key.
                    if (MmDataManager.GetCSFOutputConfigValues("UseZeroFeet"))
                    {
                        rw.Properties.Value = "Yes";
                    }
                    else
                    {
                        rw.Properties.Value = "No";
                    }
                    rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                    row.ChildRows.Add(rw);

                    rw = new EditorRow();
                    rw.Properties.Caption = "Show zero inches";
                    // Read by the name UseZeroInch. The save writes it to
                    // RebarCAD/CSF_UseZeroInch.
                    if (MmDataManager.GetCSFOutputConfigValues("UseZeroInch"))
                    {
                        rw.Properties.Value = "Yes";
                    }
                    else
                    {
                        rw.Properties.Value = "No";
                    }
                    rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                    row.ChildRows.Add(rw);

                    rw = new EditorRow();
                    rw.Properties.Caption = "Include bar mark for straight bars";
                    // The bar mark flag comes from its own helper rather than from
                    // GetCSFOutputConfigValues. The save writes it to
                    // RebarCAD/CSF_IncludeBarMarkForStraightBars.
                    if (MmDataManager.GetCSFIncludeBarMarkConfig())
                    {
                        rw.Properties.Value = "Yes";
                    }
                    else
                    {
                        rw.Properties.Value = "No";
                    }
                    rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
                    row.ChildRows.Add(rw);
                    vGrid_ConfigurePO.Rows.Add(row);
                }
            }
            // The Excel match ignores case, unlike the other format checks. The Excel format shows
            // only the template grid and hides the main grid.
            if (_productionOutput.Equals(CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_Excel, StringComparison.InvariantCultureIgnoreCase))
            {
                vGridConfigureExcelPO.Visible = true;
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/Excel/TemplateName");
                string attName = "UserVal";
                string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
                // The stored value may be a bare file name or a full path, depending on the folder
                // the picker's file came from. It is shown as it is.
                editorRowExcelReportTemplateFileName.Properties.Value = attVal;

                vGrid_ConfigurePO.Visible = false;
            }
            else
            {
                // Every non-Excel format, including a string that matched no branch, shows the
                // main grid and hides the template grid.
                vGridConfigureExcelPO.Visible = false;
                vGrid_ConfigurePO.Visible = true;
            }
            // Harris is handled after the visibility step, so it uses the main grid, which the
            // else branch has made visible.
            if (_productionOutput.Equals(CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_Harris))
            {
                // This match is case-sensitive, unlike the Excel one. When no earlier branch has
                // added rows, the Harris combo and category become RepositoryItems[0] and Rows[0],
                // which is where the save looks for them.
                InitializeGridForHarrisConfig();
            }
        }

        /// <summary>
        /// Adds a single Harris row that shows the job number prefix flag as Yes/No.
        /// UpdateGridForHarrisConfig reads it back as ChildRows[0].
        /// </summary>
        private void InitializeGridForHarrisConfig()
        {
            // Add values in combo box
            vGrid_ConfigurePO.RepositoryItems.Add(new RepositoryItemComboBox());
            // The Harris category has a single child row, which UpdateGridForHarrisConfig reads
            // back by position.
            CategoryRow row = new CategoryRow("Harris");
            // Index 0 is the combo added just above, provided the repository was empty before.
            RepositoryItemComboBox cbo = ((RepositoryItemComboBox)vGrid_ConfigurePO.RepositoryItems[0]);
            cbo.Items.Clear();
            cbo.Items.Add("Yes");
            cbo.Items.Add("No");
            cbo.TextEditStyle = TextEditStyles.HideTextEditor;

            EditorRow rw = new EditorRow();
            rw.Properties.Caption = "Prefix Job Number to file name";
            // The flag is a bool property on the configuration manager, not a path and attribute
            // lookup. It is shown as Yes for true and No for false.
            if (MmDataManager.MmConfigManager.PrefixJobNumberToFilename)
            {
                rw.Properties.Value = "Yes";
            }
            else
            {
                rw.Properties.Value = "No";
            }
            rw.Properties.RowEdit = vGrid_ConfigurePO.RepositoryItems[0];
            row.ChildRows.Add(rw);
            vGrid_ConfigurePO.Rows.Add(row);
        }

        /// <summary>
        /// Any value other than "Yes" (in any case) is stored as false.
        /// </summary>
        private void UpdateGridForHarrisConfig(CategoryRow cRow)
        {
            // The Harris category has one child, so index 0 is the job number prefix row.
            EditorRow e_Row = ((EditorRow)cRow.ChildRows[0]);
            // Example: "yes" or "YES" sets the property to true, while "No" or any other text sets
            // it to false.
            MmDataManager.MmConfigManager.PrefixJobNumberToFilename = e_Row.Properties.Value.ToString().Equals("Yes", StringComparison.OrdinalIgnoreCase) ? true : false;
        }

        /// <summary>
        /// Writes the grid values back to the configuration for the current format. The Excel
        /// template is written first, because the Excel format may have no main category row.
        /// </summary>
        private void UpdateConfiguration()
        {
            // Uses the same case-insensitive Excel match as the load, so the template is saved
            // under the same condition that filled the template grid.
            if (_productionOutput.Equals(CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_Excel, StringComparison.InvariantCultureIgnoreCase))
            {
                string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/Excel/TemplateName");
                string attName = "UserVal";
                // The row's Value holds either the loaded setting or the name that the file picker
                // put into the editor.
                string attVal = editorRowExcelReportTemplateFileName.Properties.Value.ToString();
                // Writes the UserVal attribute of the TemplateName setting through the
                // configuration manager.
                MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
            }

            // Only the first category row is read, matching the single row added at load.
            CategoryRow row = (CategoryRow)vGrid_ConfigurePO.Rows[0];
            // If the first row is null, no other value is saved. The Excel template has already
            // been written above, which is why that step comes first.
            if (row == null)
            {
                return;
            }
            // Harris is saved through the PrefixJobNumberToFilename property rather than through
            // SetAttribConfigValue.
            if (_productionOutput.Equals(CommonDialogsLibrary.Properties.Resources.Production_Output_System_Description_Harris))
            {
                UpdateGridForHarrisConfig(row);
            }
            // The loop checks the format on every child row. Only the branch for the current
            // format writes anything.
            for (int i = 0; i < row.ChildRows.Count; i++)
            {
                // Every child of the category must be an EditorRow, or this cast throws.
                EditorRow erow = (EditorRow)row.ChildRows[i];
                // Checked once per child row. For ASA every child is written, including rows the
                // user did not change.
                if (_productionOutput == "aSa File Output (.CAD)")
                {
                    // For ASA the caption, not the row Name, identifies the setting, so a row
                    // whose caption is changed is written to a different key.
                    string rowname = erow.Properties.Caption;
                    // Example: the row captioned DimStr resolves to .../ASA/ASA_DimStr, and the
                    // row captioned 2RCoupler1CodePos resolves to .../ASA/ASA_2RCoupler1CodePos.
                    string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_" + rowname);
                    // The caption FileNamePrefix maps to the key ASA_PrefixFileName instead of
                    // ASA_ plus the caption.
                    if (rowname == "FileNamePrefix")
                    {
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_PrefixFileName");
                    }
                    string attName = "UserVal";
                    // Yes/No rows are written as the literal "Yes" or "No" text, matching how they
                    // were loaded.
                    string attVal = erow.Properties.Value.ToString();
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                }
                if (_productionOutput == "RMS File Output (.CDI)")
                {
                    // RMS has no caption exception like FileNamePrefix, so the caption is used
                    // directly.
                    string rowname = erow.Properties.Caption;
                    // Example: the caption RunRecord is written to .../RMS/RMS_RunRecord.
                    string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_" + rowname);
                    string attName = "UserVal";
                    string attVal = erow.Properties.Value.ToString();
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                }
                if (_productionOutput == "Soulé File Output (.SLE)")
                {
                    // The path and value start empty and are set and written only inside a branch
                    // whose Name matches. A child with any other Name writes nothing.
                    string txtPath = string.Empty;
                    string attName = "UserVal";
                    string attVal = string.Empty;
                    // Soulé SLE rows are matched by Name. Only rows whose Name matches one of
                    // these values are written.
                    if (erow.Name.Equals("row"))
                    {
                        // Same ReleaseOrder path that the load read from, outside the
                        // ProductionOutputConfig node.
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputDiagramDataToSpecialBarsOnly");
                        attVal = erow.Properties.Value.ToString();
                        // Converts "Yes"/"No" back to "true"/"false". The in-memory flag on the
                        // data manager is updated as well, so it takes effect without reloading
                        // the configuration.
                        if (attVal.Equals("Yes"))
                        {
                            // Example: choosing "Yes" writes "true" and sets the data manager flag
                            // to true, while choosing "No" writes "false" and clears the flag.
                            attVal = "true";
                            MmDataManager.OuputDiagramToSpecialBarsOnly = true;
                        }
                        else
                        {
                            MmDataManager.OuputDiagramToSpecialBarsOnly = false;
                            attVal = "false";
                        }
                        // Written after the conversion so the stored form stays "true"/"false",
                        // which is the form the load compares against.
                        MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                    }
                    else if (erow.Name.Equals("rowIncludeBarMarkForStraightBars"))
                    {
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_IncludeBarMarkForStraightBars");
                        attVal = erow.Properties.Value.ToString();
                        // Written as the raw Yes/No text shown in the row, without conversion.
                        MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                    }
                }
                if (_productionOutput == "Soulé File Output (.XML)")
                {
                    string txtPath = string.Empty;
                    string attName = "UserVal";
                    string attVal = string.Empty;
                    // Matching is by exact Name, and each of the three rows added at load has its
                    // own branch.
                    if (erow.Name.Equals("rowOutputDiagramDataToSpecialBarsOnly"))
                    {
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_OutputDiagramDataToSpecialBarsOnly");
                        attVal = erow.Properties.Value.ToString();
                        // The flag is saved as the raw text in the row, unlike the SLE flag, which
                        // is converted to true/false.
                        MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                    }
                    else if (erow.Name.Equals("rowIncludeBarMarkForStraightBars"))
                    {
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_IncludeBarMarkForStraightBars");
                        attVal = erow.Properties.Value.ToString();
                        MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                    }
                    else if (erow.Name.Equals("rowIncludeBarMarkForStraightThreadedAndCoupledBars"))
                    {
                        txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_IncludeBarMarkForStraightThreadedAndCoupledBars");
                        attVal = erow.Properties.Value.ToString();
                        MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                    }
                }
            }
            // Checked once after the loop, not once per row, because CSF rows are read by
            // position.
            if (_productionOutput == "RebarCAD Standard File Output (.CSF)")
            {
                string txtPath = string.Empty;
                string attName = "UserVal";
                string attVal = string.Empty;

                // Rows are read by position 0 to 3, which is the order they were added at load.
                EditorRow erow = (EditorRow)row.ChildRows[0];
                // The country check mirrors the load, where the CSF rows are built only for
                // Canada.
                if (MmDataManager.Country == ECountry.Canada)
                {
                    txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseDash");
                    attName = "UserVal";
                    attVal = erow.Properties.Value.ToString();
                    // Example: "Yes" becomes "true", and "No" or any other text becomes "false".
                    // All four CSF rows use this same mapping.
                    if (attVal.Equals("Yes"))
                    {
                        attVal = "true";
                    }
                    else
                    {
                        attVal = "false";
                    }
                    // Each CSF value is written as soon as its row has been read and converted.
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);

                    // Position 1 is the "Show zero feet" row.
                    erow = (EditorRow)row.ChildRows[1];
                    txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroFeet");
                    attName = "UserVal";
                    attVal = erow.Properties.Value.ToString();
                    if (attVal.Equals("Yes"))
                    {
                        attVal = "true";
                    }
                    else
                    {
                        attVal = "false";
                    }
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);

                    // Position 2 is the "Show zero inches" row.
                    erow = (EditorRow)row.ChildRows[2];
                    txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseZeroInch");
                    attName = "UserVal";
                    attVal = erow.Properties.Value.ToString();
                    if (attVal.Equals("Yes"))
                    {
                        attVal = "true";
                    }
                    else
                    {
                        attVal = "false";
                    }
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);

                    // Position 3 is the "Include bar mark for straight bars" row.
                    erow = (EditorRow)row.ChildRows[3];
                    txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_IncludeBarMarkForStraightBars");
                    attName = "UserVal";
                    attVal = erow.Properties.Value.ToString();
                    if (attVal.Equals("Yes"))
                    {
                        attVal = "true";
                    }
                    else
                    {
                        attVal = "false";
                    }
                    MmDataManager.MmConfigManager.SetAttribConfigValue(txtPath, attName, attVal);
                }
            }
        }

        /// <summary>
        /// Reads the current ASA prefix, writes all grid values, clears the rows and closes. The
        /// prefix is read whatever format the dialog shows, so prevFileNamePrefix is set for every
        /// format.
        /// </summary>
        private void btn_ConfigurePOFormat_OK_Click(object sender, EventArgs e)
        {
            // The old prefix is read before UpdateConfiguration overwrites it, so
            // prevFileNamePrefix keeps the value from before the edit.
            string txtPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_PrefixFileName");
            string attName = "UserVal";
            // Read from the configuration, not from the grid, so it holds the value from before
            // this save even when the ASA grid changed it.
            string attVal = MmDataManager.MmConfigManager.GetAttribConfigValue(txtPath, attName);
            prevFileNamePrefix = attVal;

            UpdateConfiguration();
            // Rows are cleared only after UpdateConfiguration has read them. Clearing them earlier
            // would lose the edits.
            vGrid_ConfigurePO.Rows.Clear();
            Close();
        }

        /// <summary>
        /// Discards the edits: no configuration value is written, and the main grid's rows are
        /// removed before closing.
        /// </summary>
        private void btn_ConfigurePOFormat_Cancel_Click(object sender, EventArgs e)
        {
            vGrid_ConfigurePO.Rows.Clear();
            Close();
        }

        /// <summary>
        /// The same help key is used whatever format the dialog shows.
        /// </summary>
        private void btn_ConfigurePOFormat_Help_Click(object sender, EventArgs e)
        {
            // GetApplicationPath fills this path through the ref argument. Help is then looked up
            // from that install folder.
            string printerFilePath = null;
            MmDataManager.GetApplicationPath(ref printerFilePath);
            
            Help.SetInstalledPath(printerFilePath);
            // The help topic is chosen by this key.
            Help.ShowHelp(this.Handle, "MM_Production_Output_Format");
        }

        /// <summary>
        /// Opens a file picker for a .repx report template. If the chosen file is in the default
        /// Templates\Reports folder, only its bare file name is stored; otherwise the full path is
        /// stored.
        /// </summary>
        private void repositoryItemButtonEditReportTemplateFileName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The sender is the in-place ButtonEdit that the grid created for the template
                // row, so its Text is the value currently being edited.
                ButtonEdit buttonEdit = (ButtonEdit)sender;
                string fileName = buttonEdit.Text;
                // Example: with a working directory C:\W, the default folder is
                // C:\W\Templates\Reports.
                string defaultFolder = System.IO.Path.Combine(MmDataManager.ClientWorkingDirectory, @"Templates\Reports");
                string folderPath = string.Empty;

                if (!string.IsNullOrEmpty(fileName))
                {
                    // GetDirectoryName returns an empty string for a bare name such as "A.repx"
                    // and null for a root such as "C:\". The check below replaces both with the
                    // default folder.
                    folderPath = System.IO.Path.GetDirectoryName(fileName);
                }

                // A relative or bare name starts the picker in the default folder. For example,
                // "A.repx" has no directory, so the picker opens in
                // ClientWorkingDirectory\Templates\Reports.
                if (!System.IO.Path.IsPathRooted(fileName) || folderPath == null || folderPath.Trim().Length == 0)
                {
                    folderPath = defaultFolder;
                }

                // Index 0 is the only button added to this editor in InitializeComponent.
                if (e.Button.Index == 0)
                {
                    // The picker starts in the folder worked out above, with the current name
                    // filled in.
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Title = "Select a Report Template";
                    fileDialog.InitialDirectory = folderPath;
                    fileDialog.FileName = fileName;
                    // RestoreDirectory puts the process's current directory back after the picker
                    // closes.
                    fileDialog.RestoreDirectory = true;
                    fileDialog.AddExtension = true;
                    // The filter's description and pattern are separated by the bar, so only .repx
                    // files are listed.
                    fileDialog.Filter = "Report Templates (*.repx) | *.repx";

                    // Cancelling the picker leaves the editor value unchanged.
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The picker's FileName is the full path of the chosen file.
                        fileName = fileDialog.FileName;
                        if (System.IO.Path.IsPathRooted(fileName))
                        {
                            folderPath = System.IO.Path.GetDirectoryName(fileName);
                            // Example: ClientWorkingDirectory\Templates\Reports\A.repx is stored
                            // as "A.repx". A file in any other folder keeps its full path.
                            if (folderPath.Equals(defaultFolder, StringComparison.OrdinalIgnoreCase))
                            {
                                // Only the exact default folder is stripped.
                                // C:\W\Templates\Reports\Sub\B.repx keeps its full path, because
                                // its folder does not equal the default folder.
                                fileName = System.IO.Path.GetFileName(fileName);
                            }
                        }
                        // The chosen name is put into the editor, and the Excel save later reads
                        // it from the row's Value.
                        buttonEdit.EditValue = fileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as MmException with only the original message. The
                // original exception type and stack trace are not kept.
                throw (new MmException(ex.Message));
            }
        }
    }
}
