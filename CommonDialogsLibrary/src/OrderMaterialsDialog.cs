/*
 * Lets the user pick unordered releases, a production output system, a folder, a file name and
 * UONs for an order. Load fills the grid from UnorderReleaseList, keeps m_Releases aligned with
 * grid rows, and builds a default file name from the current release and the configured extension.
 * Check, combo and UON events keep checkedReleases and checkedSubReleases, the weight labels, the
 * file name box and the enabled inputs in step. The OK handler validates everything and stores the
 * typed extension in configuration. It then fills OutputFilePath, ProductionSystem, UON and the
 * selected release lists, saves settings and closes.
 */
using MaterialManager.DataManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonDialogsLibrary;
using DevExpress.XtraEditors;

namespace CommonDialogsLibrary
{
	/// <summary>
	/// Order-material dialog: the user picks unordered releases containing bar sets, a production
	/// output system, a UON, a folder and a file name. It is not exposed to COM.
	/// </summary>
	[ComVisible(false), ClassInterface(ClassInterfaceType.None)]
	public class OrderMaterialsDialog : Form
	{
		/// <summary>
		/// Frames the file name box, its Edit button and label, and the UON box and label, as
		/// InitializeComponent adds them to it.
		/// </summary>
		private System.Windows.Forms.GroupBox gpBox_Dummy;
		private System.Windows.Forms.Label label_UON;
		private System.Windows.Forms.TextBox text_UON;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox gpBox_Release;
		private System.Windows.Forms.Label label_TotWt;
		private System.Windows.Forms.Label label_NoOfBars;
		private System.Windows.Forms.Label label_POS;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OrderMat_Help;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OrderMat_Cancel;
		private System.Windows.Forms.Label Label_Heading_OrderMat;
		private System.Windows.Forms.Label Label_HeadingTitle_OrderMat;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OrderMat_OK;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		/// <summary>
		/// Container released by Dispose. defaultLookAndFeel1 is created inside it, so it is
		/// disposed together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its item list comes from configuration in Load. Its Text, not ProductionSystem, picks
		/// the case in each extension switch, so the case labels only take effect when they match
		/// the configured option strings exactly. HideTextEditor keeps the user to the listed
		/// items.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ProdSystem;
		private System.Windows.Forms.Label label_NoOfBarsetsValue;
		private System.Windows.Forms.Label label_TotalWtValue;
		private System.Windows.Forms.Label labelOutputPath;
		/// <summary>
		/// Output folder. The OK handler and the Browse button keep a trailing backslash on it, and
		/// the existing-file checks join the file name to this text.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxOutputPath;
		private DevExpress.XtraEditors.SimpleButton btnOutputPathBrowse;
		private DevExpress.XtraEditors.SimpleButton btnPSConfigure;

        /// <summary>
        /// Shared by the file name and UON boxes. Set in KeyDown and read in the KeyPress that
        /// follows.
        /// </summary>
        private bool m_bInvalidCharEntered = false;

		/// <summary>
		/// Backing field of ProductionSystem. The combo-driven handlers store a short system name
		/// here, and the UON, file name and enabling logic compare against it. The OK handler holds
		/// the full combo text here for a moment before its switch shortens it again.
		/// </summary>
		private string m_sProdSystem;

		/// <summary>
		/// Backing field of UON. The OK handler copies the UON box into it before the uniqueness
		/// check.
		/// </summary>
		private string m_sUON;

		/// <summary>
		/// Backing field of OutputFilePath. It is set on OK to the folder with the typed file name
		/// appended, e.g. a folder ending in a backslash plus "R12.cad".
		/// </summary>
		private string m_sPath;

        private string m_sUnits;

        /// <summary>
        /// Stays null until the OK handler reads the extension from the typed file name. While
        /// null, every extension switch reads the configured UserVal. Once set, the switches write
        /// it into configuration instead, and it stays set if a later check stops the order.
        /// </summary>
        private string m_sFileNameExtension;

        /// <summary>
        /// Configuration node path resolved by the most recent extension switch. It and
        /// m_sAttribName are overwritten by whichever switch ran last.
        /// </summary>
        private string m_sTokenPath;

        private string m_sAttribName;

        /// <summary>
        /// Configured extension read by the last switch that ran while m_sFileNameExtension was
        /// still null.
        /// </summary>
        private string m_sAttribVal;

        /// <summary>
        /// Node name chosen from the combo text when the two .CSF standard entries share one case.
        /// It is used as both folder and prefix of the configuration path, as in
        /// &lt;name&gt;/&lt;name&gt;_FileExtension.
        /// </summary>
        private string m_sProductVersionName;
		/// <summary>
		/// Short system name for aSa RDX output. It is compared with ProductionSystem, not with the
		/// combo text.
		/// </summary>
		private const string aSaRdxProductionSystemName = "aSaRdx";

		private MaterialManager.DataManager.MaterialDataManager _mmDataManager;
	
		/// <summary>
		/// Parallel to the grid rows: index i holds the release shown in row i.
		/// </summary>
		private Release[] m_Releases;

		/// <summary>
		/// Shown and brought to the front by Load when there is nothing to order. OK is disabled in
		/// that case.
		/// </summary>
		private Label label_Warning_Order; 
		/// <summary>
		/// Data source of gridControl1. Its single table is bound to the grid columns by column
		/// name, and its locale is fixed to en-US.
		/// </summary>
		private System.Data.DataSet OrderedDataSet;
		/// <summary>
		/// Row table for the grid. Load and the OK handler also index it by position (0 to 5), so
		/// the column order in InitializeComponent is part of what that code expects.
		/// </summary>
		private System.Data.DataTable Release;
		private System.Data.DataColumn releaseChecked;
		private System.Data.DataColumn releaseNo;
		private System.Data.DataColumn releaseDesc;
		private System.Data.DataColumn releaseContainsBarSets;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn ColChecked;
		private DevExpress.XtraGrid.Columns.GridColumn ColReleaseNo;
		private DevExpress.XtraGrid.Columns.GridColumn ColReleaseDesc;
		private System.Windows.Forms.Label labelOutputFilename;
		/// <summary>
		/// Grey and read-only after Load until the Edit button is pressed. Many handlers write to
		/// it, and each write runs its TextChanged validation.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxOutputFilename;
		private DevExpress.XtraEditors.SimpleButton buttonEditFilename;
		/// <summary>
		/// Public result: release numbers of the checked rows in grid order, appended by the OK
		/// handler just before the dialog closes. Entry i pairs with entry i of selSubReleaseNos.
		/// </summary>
		public ArrayList m_selReleaseNos;
		/// <summary>
		/// Sub-release for each entry in m_selReleaseNos, taken from the same m_Releases slot. When
		/// sub-releases are off it holds whatever Load left in that slot.
		/// </summary>
		public ArrayList selSubReleaseNos;
		/// <summary>
		/// Set by the UON box handler while the .CAD system is selected, and cleared by the
		/// check-box handler. While it is set, a system change keeps the typed UON as the file
		/// stem, and the check handler leaves the UON box alone for the .XLS system.
		/// </summary>
		private bool UniqueorderNumberChanged;
		private DevExpress.XtraGrid.Columns.GridColumn ColSubRelease;
		private System.Data.DataColumn subRelease;
		private DevExpress.XtraGrid.Columns.GridColumn ColReleaseUON;
		private System.Data.DataColumn releaseUon;

		/// <summary>
		/// Release numbers of the checked rows, kept in step with checkedSubReleases when
		/// sub-releases are enabled.
		/// </summary>
		private ArrayList checkedReleases = new ArrayList();
		/// <summary>
		/// Sub-releases paired by index with checkedReleases. The check handler fills it only when
		/// sub-releases are enabled. Load seeds it with the current sub-release whenever the data
		/// manager returns one.
		/// </summary>
		private ArrayList checkedSubReleases = new ArrayList();
		/// <summary>
		/// UON of the current release's row, saved in Load. Shown uses it as the file stem for the
		/// .RDX system.
		/// </summary>
		private string CurrentReleaseUon = string.Empty;
        /// <summary>
        /// Last extension returned by GetProductionOutputFileExtension, kept between calls.
        /// </summary>
        private string sFilePath = string.Empty;

		/// <summary>
		/// Holds a short system name once a combo handler has run. After OK it is the value the OK
		/// switch assigned.
		/// </summary>
		public string ProductionSystem { get => m_sProdSystem; set => m_sProdSystem = value; }

		public string UON { get => m_sUON; set => m_sUON = value; }

		/// <summary>
		/// Read by the caller after OK. Inside this class only the OK handler assigns it after
		/// construction, so it is empty after Cancel.
		/// </summary>
		public string OutputFilePath { get => m_sPath; set => m_sPath = value; }

		/// <summary>
		/// Must be set before the form is shown, because Load, the event handlers and the OK checks
		/// all dereference it.
		/// </summary>
		public MaterialManager.DataManager.MaterialDataManager MmDataManager { get => _mmDataManager; set => _mmDataManager = value; }

        /// <summary>
        /// Input list from the caller, and the source of every grid row in Load. On OK,
        /// UpdateSelectedReleaseUonData writes each checked row's UON into the entry with the
        /// matching release id.
        /// </summary>
        public List<MaterialManager.DataManager.MmMaterialRelease> UnorderReleaseList { get; set; }

		/// <summary>
		/// Raised in Load after the grid is initialised and before the title, combo, folder and
		/// rows are set up.
		/// </summary>
		public event ConfigDialogLoadDelegate ConfigurationDialogLoaded;

        public OrderMaterialsDialog()
		{
			// Creates the controls and wires the designer events before the fields below get their
			// start values.
			InitializeComponent();
			
			m_sProdSystem = "";
			
			m_sUON = "";
			
			m_sPath = "";
			
			m_sUnits = "";
			
			// MmDataManager must be assigned before the form loads, since Load and every handler
			// dereference it.
			MmDataManager = null;

			// Created once per instance and appended to only by the OK handler, right before a
			// successful close.
			m_selReleaseNos =  new ArrayList();
			selSubReleaseNos = new ArrayList();
			// The caller fills this before showing the dialog. On OK the UONs used are written
			// back into its entries.
			UnorderReleaseList = new List<MaterialManager.DataManager.MmMaterialRelease>();
		}

		protected override void Dispose(bool disposing)
		{
			// Standard designer pattern: the component container is released only on an explicit
			// Dispose, not from the finalizer path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Texts, sizes and positions come from the form's resources through
		/// ApplyResources. Every event handler of the form is attached here except the combo's
		/// SelectedIndexChanged, which Load attaches after restoring the saved system.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderMaterialsDialog));
			this.simpleButton_OrderMat_Help = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_OrderMat_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.gpBox_Dummy = new System.Windows.Forms.GroupBox();
			this.buttonEditFilename = new DevExpress.XtraEditors.SimpleButton();
			this.textBoxOutputFilename = new System.Windows.Forms.TextBox();
			this.labelOutputFilename = new System.Windows.Forms.Label();
			this.label_UON = new System.Windows.Forms.Label();
			this.text_UON = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Label_Heading_OrderMat = new System.Windows.Forms.Label();
			this.Label_HeadingTitle_OrderMat = new System.Windows.Forms.Label();
			this.simpleButton_OrderMat_OK = new DevExpress.XtraEditors.SimpleButton();
			this.gpBox_Release = new System.Windows.Forms.GroupBox();
			this.label_Warning_Order = new System.Windows.Forms.Label();
			this.btnPSConfigure = new DevExpress.XtraEditors.SimpleButton();
			this.btnOutputPathBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.textBoxOutputPath = new System.Windows.Forms.TextBox();
			this.labelOutputPath = new System.Windows.Forms.Label();
			this.label_TotalWtValue = new System.Windows.Forms.Label();
			this.label_NoOfBarsetsValue = new System.Windows.Forms.Label();
			this.comboBoxEdit_ProdSystem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label_TotWt = new System.Windows.Forms.Label();
			this.label_NoOfBars = new System.Windows.Forms.Label();
			this.label_POS = new System.Windows.Forms.Label();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.OrderedDataSet = new System.Data.DataSet();
			this.Release = new System.Data.DataTable();
			this.releaseChecked = new System.Data.DataColumn();
			this.releaseNo = new System.Data.DataColumn();
			this.releaseDesc = new System.Data.DataColumn();
			this.releaseContainsBarSets = new System.Data.DataColumn();
			this.subRelease = new System.Data.DataColumn();
			this.releaseUon = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ColChecked = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.ColReleaseNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColSubRelease = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColReleaseDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ColReleaseUON = new DevExpress.XtraGrid.Columns.GridColumn();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.gpBox_Dummy.SuspendLayout();
			this.panel1.SuspendLayout();
			this.gpBox_Release.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ProdSystem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OrderedDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Release)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton_OrderMat_Help
			// 
			this.simpleButton_OrderMat_Help.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_OrderMat_Help.ImageOptions.Image")));
			resources.ApplyResources(this.simpleButton_OrderMat_Help, "simpleButton_OrderMat_Help");
			this.simpleButton_OrderMat_Help.Name = "simpleButton_OrderMat_Help";
			this.simpleButton_OrderMat_Help.Click += new System.EventHandler(this.simpleButton_OrderMat_Help_Clicked);
			// 
			// simpleButton_OrderMat_Cancel
			// 
			this.simpleButton_OrderMat_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_OrderMat_Cancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_OrderMat_Cancel.ImageOptions.Image")));
			resources.ApplyResources(this.simpleButton_OrderMat_Cancel, "simpleButton_OrderMat_Cancel");
			this.simpleButton_OrderMat_Cancel.Name = "simpleButton_OrderMat_Cancel";
			this.simpleButton_OrderMat_Cancel.Click += new System.EventHandler(this.simpleButton_OrderMat_Cancel_Click);
			// 
			// gpBox_Dummy
			// 
			this.gpBox_Dummy.Controls.Add(this.buttonEditFilename);
			this.gpBox_Dummy.Controls.Add(this.textBoxOutputFilename);
			this.gpBox_Dummy.Controls.Add(this.labelOutputFilename);
			this.gpBox_Dummy.Controls.Add(this.label_UON);
			this.gpBox_Dummy.Controls.Add(this.text_UON);
			this.gpBox_Dummy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.gpBox_Dummy, "gpBox_Dummy");
			this.gpBox_Dummy.Name = "gpBox_Dummy";
			this.gpBox_Dummy.TabStop = false;
			// 
			// buttonEditFilename
			// 
			resources.ApplyResources(this.buttonEditFilename, "buttonEditFilename");
			this.buttonEditFilename.Name = "buttonEditFilename";
			this.buttonEditFilename.Click += new System.EventHandler(this.buttonEditFilename_Click_1);
			// 
			// textBoxOutputFilename
			// 
			resources.ApplyResources(this.textBoxOutputFilename, "textBoxOutputFilename");
			this.textBoxOutputFilename.Name = "textBoxOutputFilename";
			this.textBoxOutputFilename.TextChanged += new System.EventHandler(this.textBoxOutputFilename_TextChanged);
			this.textBoxOutputFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOutputFilename_KeyDown);
			this.textBoxOutputFilename.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOutputFilename_KeyPress);
			this.textBoxOutputFilename.Leave += new System.EventHandler(this.textBoxOutputFilename_Leave);
			// 
			// labelOutputFilename
			// 
			resources.ApplyResources(this.labelOutputFilename, "labelOutputFilename");
			this.labelOutputFilename.Name = "labelOutputFilename";
			// 
			// label_UON
			// 
			resources.ApplyResources(this.label_UON, "label_UON");
			this.label_UON.Name = "label_UON";
			// 
			// text_UON
			// 
			resources.ApplyResources(this.text_UON, "text_UON");
			this.text_UON.Name = "text_UON";
			this.text_UON.TextChanged += new System.EventHandler(this.text_UON_TextChanged);
			this.text_UON.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_UON_KeyDown);
			this.text_UON.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_UON_KeyPress);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.Label_Heading_OrderMat);
			this.panel1.Controls.Add(this.Label_HeadingTitle_OrderMat);
			this.panel1.Name = "panel1";
			// 
			// Label_Heading_OrderMat
			// 
			resources.ApplyResources(this.Label_Heading_OrderMat, "Label_Heading_OrderMat");
			this.Label_Heading_OrderMat.Name = "Label_Heading_OrderMat";
			// 
			// Label_HeadingTitle_OrderMat
			// 
			resources.ApplyResources(this.Label_HeadingTitle_OrderMat, "Label_HeadingTitle_OrderMat");
			this.Label_HeadingTitle_OrderMat.Name = "Label_HeadingTitle_OrderMat";
			// 
			// simpleButton_OrderMat_OK
			// 
			this.simpleButton_OrderMat_OK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_OrderMat_OK.ImageOptions.Image")));
			resources.ApplyResources(this.simpleButton_OrderMat_OK, "simpleButton_OrderMat_OK");
			this.simpleButton_OrderMat_OK.Name = "simpleButton_OrderMat_OK";
			this.simpleButton_OrderMat_OK.Click += new System.EventHandler(this.simpleButton_OrderMat_OK_Click);
			// 
			// gpBox_Release
			// 
			this.gpBox_Release.Controls.Add(this.label_Warning_Order);
			this.gpBox_Release.Controls.Add(this.btnPSConfigure);
			this.gpBox_Release.Controls.Add(this.btnOutputPathBrowse);
			this.gpBox_Release.Controls.Add(this.textBoxOutputPath);
			this.gpBox_Release.Controls.Add(this.labelOutputPath);
			this.gpBox_Release.Controls.Add(this.label_TotalWtValue);
			this.gpBox_Release.Controls.Add(this.label_NoOfBarsetsValue);
			this.gpBox_Release.Controls.Add(this.comboBoxEdit_ProdSystem);
			this.gpBox_Release.Controls.Add(this.label_TotWt);
			this.gpBox_Release.Controls.Add(this.label_NoOfBars);
			this.gpBox_Release.Controls.Add(this.label_POS);
			this.gpBox_Release.Controls.Add(this.gridControl1);
			this.gpBox_Release.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.gpBox_Release, "gpBox_Release");
			this.gpBox_Release.Name = "gpBox_Release";
			this.gpBox_Release.TabStop = false;
			// 
			// label_Warning_Order
			// 
			this.label_Warning_Order.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.label_Warning_Order, "label_Warning_Order");
			this.label_Warning_Order.Name = "label_Warning_Order";
			// 
			// btnPSConfigure
			// 
			resources.ApplyResources(this.btnPSConfigure, "btnPSConfigure");
			this.btnPSConfigure.Name = "btnPSConfigure";
			this.btnPSConfigure.Click += new System.EventHandler(this.btnPSConfigure_Clicked);
			// 
			// btnOutputPathBrowse
			// 
			resources.ApplyResources(this.btnOutputPathBrowse, "btnOutputPathBrowse");
			this.btnOutputPathBrowse.Name = "btnOutputPathBrowse";
			this.btnOutputPathBrowse.Click += new System.EventHandler(this.btnOutputPathBrowse_Clicked);
			// 
			// textBoxOutputPath
			// 
			resources.ApplyResources(this.textBoxOutputPath, "textBoxOutputPath");
			this.textBoxOutputPath.Name = "textBoxOutputPath";
			// 
			// labelOutputPath
			// 
			resources.ApplyResources(this.labelOutputPath, "labelOutputPath");
			this.labelOutputPath.Name = "labelOutputPath";
			// 
			// label_TotalWtValue
			// 
			resources.ApplyResources(this.label_TotalWtValue, "label_TotalWtValue");
			this.label_TotalWtValue.Name = "label_TotalWtValue";
			// 
			// label_NoOfBarsetsValue
			// 
			resources.ApplyResources(this.label_NoOfBarsetsValue, "label_NoOfBarsetsValue");
			this.label_NoOfBarsetsValue.Name = "label_NoOfBarsetsValue";
			// 
			// comboBoxEdit_ProdSystem
			// 
			resources.ApplyResources(this.comboBoxEdit_ProdSystem, "comboBoxEdit_ProdSystem");
			this.comboBoxEdit_ProdSystem.Name = "comboBoxEdit_ProdSystem";
			this.comboBoxEdit_ProdSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ProdSystem.Properties.Buttons"))))});
			this.comboBoxEdit_ProdSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// label_TotWt
			// 
			resources.ApplyResources(this.label_TotWt, "label_TotWt");
			this.label_TotWt.Name = "label_TotWt";
			// 
			// label_NoOfBars
			// 
			resources.ApplyResources(this.label_NoOfBars, "label_NoOfBars");
			this.label_NoOfBars.Name = "label_NoOfBars";
			// 
			// label_POS
			// 
			resources.ApplyResources(this.label_POS, "label_POS");
			this.label_POS.Name = "label_POS";
			// 
			// gridControl1
			// 
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.DataSource = this.OrderedDataSet;
			this.gridControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			this.gridControl1.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl1_EditorKeyPress);
			// 
			// OrderedDataSet
			// 
			this.OrderedDataSet.DataSetName = "OrderedDataSet";
			this.OrderedDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.OrderedDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.Release});
			// 
			// Release
			// 
			this.Release.Columns.AddRange(new System.Data.DataColumn[] {
            this.releaseChecked,
            this.releaseNo,
            this.releaseDesc,
            this.releaseContainsBarSets,
            this.subRelease,
            this.releaseUon});
			this.Release.TableName = "Release";
			// 
			// releaseChecked
			// 
			this.releaseChecked.ColumnName = "releaseChecked";
			this.releaseChecked.DataType = typeof(bool);
			// 
			// releaseNo
			// 
			this.releaseNo.ColumnName = "releaseNo";
			// 
			// releaseDesc
			// 
			this.releaseDesc.ColumnName = "releaseDesc";
			// 
			// releaseContainsBarSets
			// 
			this.releaseContainsBarSets.ColumnName = "releaseContainsBarSets";
			this.releaseContainsBarSets.DataType = typeof(bool);
			// 
			// subRelease
			// 
			this.subRelease.ColumnName = "subRelease";
			// 
			// releaseUon
			// 
			this.releaseUon.ColumnName = "releaseUon";
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColChecked,
            this.ColReleaseNo,
            this.ColSubRelease,
            this.ColReleaseDesc,
            this.ColReleaseUON});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
			this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
			this.gridView1.ShownEditor += new System.EventHandler(this.gridView1_ShownEditor);
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			this.gridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView1_KeyPress);
			this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
			// 
			// ColChecked
			// 
			this.ColChecked.AppearanceCell.Options.UseFont = true;
			this.ColChecked.ColumnEdit = this.repositoryItemCheckEdit1;
			this.ColChecked.FieldName = "releaseChecked";
			this.ColChecked.Name = "ColChecked";
			this.ColChecked.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ColChecked.OptionsColumn.AllowMove = false;
			this.ColChecked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.ColChecked.OptionsColumn.ShowInCustomizationForm = false;
			this.ColChecked.OptionsFilter.AllowFilter = false;
			resources.ApplyResources(this.ColChecked, "ColChecked");
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
			this.repositoryItemCheckEdit1.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckStateChanged);
			// 
			// ColReleaseNo
			// 
			resources.ApplyResources(this.ColReleaseNo, "ColReleaseNo");
			this.ColReleaseNo.FieldName = "releaseNo";
			this.ColReleaseNo.Name = "ColReleaseNo";
			this.ColReleaseNo.OptionsColumn.AllowEdit = false;
			this.ColReleaseNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseNo.OptionsColumn.AllowMove = false;
			this.ColReleaseNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseNo.OptionsColumn.ReadOnly = true;
			this.ColReleaseNo.OptionsColumn.ShowInCustomizationForm = false;
			this.ColReleaseNo.OptionsFilter.AllowFilter = false;
			// 
			// ColSubRelease
			// 
			resources.ApplyResources(this.ColSubRelease, "ColSubRelease");
			this.ColSubRelease.FieldName = "subRelease";
			this.ColSubRelease.Name = "ColSubRelease";
			this.ColSubRelease.OptionsColumn.AllowEdit = false;
			this.ColSubRelease.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ColSubRelease.OptionsColumn.AllowMove = false;
			this.ColSubRelease.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.ColSubRelease.OptionsColumn.ReadOnly = true;
			this.ColSubRelease.OptionsColumn.ShowInCustomizationForm = false;
			this.ColSubRelease.OptionsFilter.AllowFilter = false;
			// 
			// ColReleaseDesc
			// 
			resources.ApplyResources(this.ColReleaseDesc, "ColReleaseDesc");
			this.ColReleaseDesc.FieldName = "releaseDesc";
			this.ColReleaseDesc.Name = "ColReleaseDesc";
			this.ColReleaseDesc.OptionsColumn.AllowEdit = false;
			this.ColReleaseDesc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseDesc.OptionsColumn.AllowMove = false;
			this.ColReleaseDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseDesc.OptionsColumn.ReadOnly = true;
			this.ColReleaseDesc.OptionsColumn.ShowInCustomizationForm = false;
			this.ColReleaseDesc.OptionsFilter.AllowFilter = false;
			// 
			// ColReleaseUON
			// 
			resources.ApplyResources(this.ColReleaseUON, "ColReleaseUON");
			this.ColReleaseUON.FieldName = "releaseUon";
			this.ColReleaseUON.Name = "ColReleaseUON";
			this.ColReleaseUON.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseUON.OptionsColumn.AllowMove = false;
			this.ColReleaseUON.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.ColReleaseUON.OptionsFilter.AllowFilter = false;
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			// 
			// OrderMaterialsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButton_OrderMat_Cancel;
			this.Controls.Add(this.gpBox_Release);
			this.Controls.Add(this.simpleButton_OrderMat_Help);
			this.Controls.Add(this.simpleButton_OrderMat_Cancel);
			this.Controls.Add(this.gpBox_Dummy);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.simpleButton_OrderMat_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OrderMaterialsDialog";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderMaterialsDialog_FormClosing);
			this.Load += new System.EventHandler(this.OrderMaterialsDialog_Load);
			this.Shown += new System.EventHandler(this.OrderMaterialsDialog_Shown);
			this.gpBox_Dummy.ResumeLayout(false);
			this.gpBox_Dummy.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.gpBox_Release.ResumeLayout(false);
			this.gpBox_Release.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ProdSystem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OrderedDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Release)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Validates the order in a fixed sequence: folder, row descriptions, UONs, mixed grades,
		/// file name characters and pattern, UON uniqueness, the single-selection rule, the
		/// extension in configuration, then duplicate and existing files. A failing step returns
		/// and leaves the dialog open. Only a full pass fills the results, saves configuration and
		/// closes.
		/// </summary>
		private void simpleButton_OrderMat_OK_Click(object sender, EventArgs e)
		{
			// Read before any later step rewrites the box, so the extension taken from it below is
			// the one shown when OK was pressed.
			string outputFileName = textBoxOutputFilename.Text;

			// The folder check runs first. On failure nothing else is validated and nothing is
			// saved.
			if (!BizUtility.IsOutputDirectoryValid(textBoxOutputPath.Text, MmDataManager.ProductName, true, false))
			{
				// Resetting the result keeps this click from closing the dialog.
				DialogResult = DialogResult.None;
				return;
			}

			// Number of checked rows. It decides between the single-release UON fallback and the
			// multi-file checks further down.
			var uniqueChkOrder = 0;
			// Name under which each checked release will be written: its display number or, for
			// .RDX, its row UON. Used for the duplicate and existing-file checks.
			List<string> selectedReleaseNo = new List<string>();
			// Grid row of the first checked release. The empty-UON fallback below reads m_Releases
			// at this index.
			var firstCheckedRowIndex = -1;
			for (var rowHandle = 0; rowHandle < gridView1.DataRowCount; ++rowHandle)
			{
				// GetDataRow returns the DataRow behind the grid row, so the typed columns can be
				// read directly.
				var row = gridView1.GetDataRow(rowHandle);
				// A bool column stringifies as "True"/"False". An unset value (DBNull) gives "",
				// so it counts as unchecked.
				if (row[releaseChecked]?.ToString() != "True")
				{
					// skip unchecked rows.
					continue;
				}

				// For .RDX every checked release needs a description. The first blank one stops
				// the order with a warning.
				if (ProductionSystem.Equals(aSaRdxProductionSystemName))
				{
					if (string.IsNullOrWhiteSpace(row[releaseDesc]?.ToString()))
					{
						MessageBox.Show(Properties.Resources.Warning_Empty_Release_Description,
							 MmDataManager.ProductName,
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Exclamation,
							 MessageBoxDefaultButton.Button1);
						return;
					}
				}

				// The data manager combines the release and sub-release columns into the number
				// used for display and lookups.
				string releaseNumber = MmDataManager.GetDisplayReleaseNumber(row[releaseNo]?.ToString(),
					row[subRelease]?.ToString());

				// For aSaRdx, a row's own UON replaces the release number, so the duplicate and
				// existing-file checks further down compare the names actually used for the files.
				if (ProductionSystem.Equals(aSaRdxProductionSystemName) && !string.IsNullOrWhiteSpace(row[releaseUon]?.ToString()))
				{
					// UON is set for this release.
					releaseNumber = row[releaseUon]?.ToString();
				}
				selectedReleaseNo.Add(releaseNumber);

				// increment the counter.
				uniqueChkOrder++;

				// Since we already found a checked row, we don't want this to change
				// for the rest of the iteration.
				if (firstCheckedRowIndex < 0)
				{
					firstCheckedRowIndex = rowHandle;
				}
			}

			// Harris disables the UON box, and aSaRdx takes UONs per row in the grid, so neither
			// uses the single UON prompt. ProductionSystem holds the short name here ("aSa",
			// "Harris", ...) as set by the combo handlers.
			if (!ProductionSystem.Equals("Harris") && !ProductionSystem.Equals(aSaRdxProductionSystemName))
			{
				if (string.IsNullOrEmpty(text_UON.Text)) // user has not specified unique order number.
				{
					// With exactly one release, an empty UON can fall back to that release's
					// number. With several, a UON is required, except for "aSa", which names its
					// files per release.
					if (uniqueChkOrder == 1) // only one release is selected for ordering.
					{
						// we are here means unique order number field is empty.
						// ask the user whether this is ok or not.
						if (MessageBox.Show("You have not entered the unique order number for the order. Do you wish to continue?",
							MmDataManager.ProductName,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) == DialogResult.No)
						{
							return;
						}

						// user says ok, so we use default unique order number of any length.
						// this is the case when only one release is selected.
						text_UON.Text = m_Releases[firstCheckedRowIndex].sReleaseNo;
						// With sub-releases the fallback joins both parts, e.g. release "R5" and
						// sub-release "B" give "R5B".
						if (MmDataManager.IsSubReleaseEnabled)
						{
							text_UON.Text = m_Releases[firstCheckedRowIndex].sReleaseNo + m_Releases[firstCheckedRowIndex].sSubRelease;
						}
					}
					else if (!ProductionSystem.Equals("aSa"))
					{
						MessageBox.Show("Please enter unique order number to order.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
				}
			}
			else if (ProductionSystem.Equals(aSaRdxProductionSystemName))
			{
				// Set after the first prompt is accepted, so the user is asked once, however many
				// checked rows lack a UON. Every later row is then filled without asking.
				var isSingleRelease = false;
				for (var rowHandle = 0; rowHandle < gridView1.DataRowCount; ++rowHandle)
				{
					var row = gridView1.GetDataRow(rowHandle);
					// The row is read again, this time without null-conditional access. An unset
					// UON cell gives an empty string and counts as blank.
					if (row[releaseChecked].ToString() == "True" && string.IsNullOrWhiteSpace(row[releaseUon].ToString()))
					{
						// The wording depends on whether one or several releases are being
						// ordered.
						var message = uniqueChkOrder > 1
							? Properties.Resources.Warning_OrderDialog_UniqueOrderNumber_MultipleRelease
							: Properties.Resources.Warning_OrderDialog_UniqueOrerNumber;

						if (!isSingleRelease && MessageBox.Show(message,
							MmDataManager.ProductName,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1) == DialogResult.No)
						{
							return;
						}

						isSingleRelease = true;
						// An empty row UON defaults to the release number plus, when sub-releases
						// are on, the sub-release (release "12", sub-release "A" gives "12A").
						// These values are what UpdateSelectedReleaseUonData writes back on
						// success.
						row[releaseUon] = row[releaseNo];
						if (MmDataManager.IsSubReleaseEnabled)
						{
							// m_Releases is indexed by grid row handle, which matches the order
							// rows were added in Load.
							row[releaseUon] = row[releaseUon]?.ToString() + m_Releases[rowHandle].sSubRelease;
						}

						// With one checked release, the file name box is rebuilt from the UON just
						// filled in.
						if (checkedReleases.Count == 1)
						{
							SetOutputFileNameForAsaRdx();
						}
					}
				}
			}

			// Applies only to RMS output. Each checked release is looked up by id, and answering
			// No to the mixed-grade question cancels the whole order.
			if ((comboBoxEdit_ProdSystem.EditValue).ToString() == "RMS File Output (.CDI)")
			{
				string sRelease = string.Empty;
				for (int Count = 0; Count < gridView1.DataRowCount; Count++)
				{
					// Compared in upper case, so the "True" printed by the bool column matches.
					if (gridView1.GetRowCellValue(Count, ColChecked).ToString().ToUpper() == "TRUE")
					{
						sRelease = gridView1.GetRowCellValue(Count, ColReleaseNo).ToString();
						int nReleaseId = 0;
						string subRelease = gridView1.GetRowCellValue(Count, ColSubRelease).ToString();
						string nReleaseNo = MmDataManager.GetDisplayReleaseNumber(sRelease, subRelease);
						// The release id is looked up by display number and returned through the
						// ref argument. The grade check works on that id.
						MmDataManager.GetReleaseId(nReleaseNo, ref nReleaseId);

						// A release with differing grades or types needs a Yes to go on. A Yes
						// moves to the next checked release, so the question can come up once for
						// each such release.
						if (!MmDataManager.IsGradeOrTypeSimilarForReleaseId(nReleaseId))
						{
							if (((comboBoxEdit_ProdSystem.EditValue).ToString() == "RMS File Output (.CDI)") &&
								(MessageBox.Show("The selected release(s) contains bars of differing grades. Do you want to produce output with multiple grades",
								"Confirmation", MessageBoxButtons.YesNo) == DialogResult.No))
								return;
						}
					}
				}
			}

			// Guarantees a trailing separator. As a result the last backslash is the final
			// character in the path-building step below, and the file name is simply appended.
			if (!textBoxOutputPath.Text.EndsWith("\\"))
			{
				textBoxOutputPath.Text += "\\";
			}

			// Output file name validation
			var inValidEscapeSeqCount = textBoxOutputFilename.Text.IndexOf("/");
			int inValidDriveCount = textBoxOutputFilename.Text.IndexOf(":");
			int inValidPathCount = textBoxOutputFilename.Text.IndexOf("\\");
			int inValidlSymbCount = textBoxOutputFilename.Text.IndexOf("*");
			int inValidqSymbCount = textBoxOutputFilename.Text.IndexOf("?");
			int GverGSymbCount = textBoxOutputFilename.Text.IndexOf(">");
			int LverLSymbCount = textBoxOutputFilename.Text.IndexOf("<");
			int pipeSymbCount = textBoxOutputFilename.Text.IndexOf("|");
			int invQutSymCount = textBoxOutputFilename.Text.IndexOf("\"");

			// IndexOf gives -1 when a character is absent, so any value above -1 means it occurs.
			// For example "R1:2.cad" has ':' at index 2 and is rejected.
			if (inValidEscapeSeqCount > -1 || inValidDriveCount > -1 || inValidPathCount > -1 || inValidlSymbCount > -1 || inValidqSymbCount > -1 ||
				 GverGSymbCount > -1 || LverLSymbCount > -1 || pipeSymbCount > -1 || invQutSymCount > -1)
			{
				// The double quote is passed as a format argument, so the message lists \ / : * ?
				// " < > |.
				MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The filename cannot contain any of the following characters : \\/:*?{0}<>|", '"'), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Focus goes back to the file name box so the name can be corrected.
				textBoxOutputFilename.Select();
				// OK stays disabled until textBoxOutputFilename_TextChanged sees a name free of
				// these characters.
				simpleButton_OrderMat_OK.Enabled = false;
				return;
			}

			// Accepts only a stem made of the listed characters followed by a dot and exactly
			// three word characters. "R12.cad" and "A-1 (rev).pin" pass. "R12.xlsx" fails
			// (four-character extension), and "R1.2.cad" fails because a dot is not allowed in the
			// stem.
			if (!Regex.IsMatch(textBoxOutputFilename.Text, @"^[-a-zA-Z_+&)\s\[\]%^#~`!@(0-9]+\.\w{3}$"))
			{
				MessageBox.Show(String.Format(CultureInfo.InvariantCulture,
																			@"The specified filename '{0}' is invalid." +
																			@"Please specify a valid filename in the format like 'drawingname.pin'.",
																			textBoxOutputFilename.Text), _mmDataManager.ProductName,
																			MessageBoxButtons.OK,
																			MessageBoxIcon.Exclamation);
				return;
			}

			// Written before the UON and selection checks that follow, so the chosen folder is
			// kept even when one of them stops the order.
			MmDataManager.GetRegistryKey(false).SetValue("ProductionOutputPath", textBoxOutputPath.Text);

			// UON is set before the check, so a rejected value stays in UON while the box is
			// cleared.
			UON = text_UON.Text;

			// ValidateUON returns true when the UON box is disabled (Harris, aSaRdx, aSa with
			// several releases), so no uniqueness check is made for those. The comparison against
			// already ordered releases is exact and case-sensitive.
			if (!ValidateUON(UON))
			{
				MessageBox.Show("The unique order number entered already exists. Please enter a 'unique' order number.", MmDataManager.ProductName,
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				text_UON.Clear();
				text_UON.Focus();
				return;
			}

			// The regex above guarantees a dot, so the extension, dot included, is always captured
			// here (e.g. "R12.cad" gives ".cad"). A non-null m_sFileNameExtension makes every
			// branch of the switch below store this extension in configuration rather than read
			// the configured one.
			var currentIndex = outputFileName.LastIndexOf('.');

			if (currentIndex > -1)
			{
				var fileExt = outputFileName.Substring(currentIndex);
				m_sFileNameExtension = fileExt;
			}

			// From here ProductionSystem holds the full combo text until the switch below replaces
			// it with a short name. A text that no case matches keeps the full text.
			ProductionSystem = (comboBoxEdit_ProdSystem.EditValue).ToString();
			// The selection handler already trims single-selection systems to one row. This
			// recount over column 0 (releaseChecked) is the final guard before output.
			if (!IsMultipleSelectionAllowed())
			{
				// The recount runs only when the tracked selection holds more than one release.
				if (checkedReleases.Count > 1)
				{
					int checkCount = 0;
					for (int Count = 0; Count < gridView1.DataRowCount; Count++)
					{
						// Column 0 is releaseChecked, and its bool value prints as "True".
						if (gridView1.GetDataRow(Count)[0].ToString() == "True")
						{
							checkCount++;
						}
					}
					if (checkCount > 1)
					{
						if (MessageBox.Show("Only one release can be ordered at a time.", MmDataManager.ProductName,
																MessageBoxButtons.OK) == DialogResult.OK)
							return;
					}
				}
			}

			try
			{
				string OutputFileName;
				string uon = UON;
				string outputData = textBoxOutputFilename.Text;
				// The typed name is handed to the data manager before the system switch runs.
				MmDataManager.OutputFileName = outputData;
				string oPath;
				int lastIndex;

				// Each file-extension case sets the short system name. It then either reads the
				// configured UserVal extension, when m_sFileNameExtension is null, or writes the
				// typed extension to that node and saves the configuration file.
				// m_sFileNameExtension was just set from the name, so typing "R12.rom" with the
				// .ROM system stores ".rom".
				switch (comboBoxEdit_ProdSystem.Text)
				{
					case "aSa File Output (.CAD)":

						ProductionSystem = "aSa";
						outputData = textBoxOutputFilename.Text;
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".cad";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "aSa File Output (.RDX)":

						ProductionSystem = aSaRdxProductionSystemName;
						outputData = textBoxOutputFilename.Text;
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/ASARdx_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".rdx";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "RMS File Output (.CDI)":

						ProductionSystem = "RMS";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".cdi";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Valley Micro":

						ProductionSystem = "Valley Micro";
						break;

					case "Canada Wide File Output (.WID)":

						ProductionSystem = "Canada Wide";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Canada/Canada_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".wid";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "ROMAC File Output (.ROM)":

						ProductionSystem = "Romac";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Romac/Romac_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".rom";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "ARMA+ File Output (.CSF)":

						ProductionSystem = "Arma+";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/ARMA_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".csf";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Shear97 File Output (.CSF)":

						ProductionSystem = "Shear97";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/Shear97_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".csf";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "CADS-RC Standard File Output (.CSF)":
					case "RebarCAD Standard File Output (.CSF)":

						// Both .CSF standard entries share one short name but keep separate
						// configuration nodes, picked from the combo text.
						ProductionSystem = "CADS-RC";
						if (comboBoxEdit_ProdSystem.Text == "CADS-RC Standard File Output (.CSF)")
						{
							m_sProductVersionName = "CADSRC";
						}
						else
						{
							m_sProductVersionName = "RebarCAD";
						}

						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/" + m_sProductVersionName + "/" + m_sProductVersionName + "_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".csf";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Soulé File Output (.SLE)":

						ProductionSystem = "Soulé";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".sle";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Soulé File Output (.XML)":

						ProductionSystem = "SouléXML";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".xml";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Pinnacle File Output (.PIN)":
						ProductionSystem = "Pinnacle";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Pinnacle/Pinnacle_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".pin";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					case "Harris File Output (.TSV)":

						ProductionSystem = "Harris";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Harris/Harris_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								uon += ".tsv";
							}
							else
							{
								uon = m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						uon = m_sFileNameExtension;
						MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
						break;

					// The .XLS system goes through GetExcelOutpuFileExtension, which writes and
					// saves the typed extension when one is known.
					case "Excel File Output (.XLS)":
						ProductionSystem = Properties.Resources.Production_Output_System_Excel;
						uon = GetExcelOutpuFileExtension(m_sFileNameExtension, uon);
						break;
				}

				// The folder text already ends with a backslash, added before the file name
				// checks.
				oPath = textBoxOutputPath.Text;
				lastIndex = oPath.LastIndexOf('\\');

				// After the trailing separator added above, lastIndex equals Length - 1 here.
				// oPath becomes <folder>\<typed file name>.
				if (lastIndex > -1)
				{
					if (lastIndex == (oPath.Length - 1))
					{
						oPath += outputData;
					}
					else
					{
						var FileName = oPath.Substring(lastIndex + 1);
						oPath = oPath.Replace(FileName, outputData);
					}
				}

				// && binds tighter than ||, so this reads Harris OR ((aSaRdx OR aSa) AND more than
				// one release). Harris always takes this branch. aSa and aSaRdx take it only when
				// several releases are checked, because each release then gets its own file named
				// after its release number or UON. Everything else falls to the single-file
				// existence check below.
				if (ProductionSystem.Equals("Harris")
					|| (ProductionSystem.Equals(aSaRdxProductionSystemName) || ProductionSystem.Equals("aSa"))
						&& uniqueChkOrder > 1)
				{
					// Validation to check there is duplicate unique order name for Harris and ASAPLUS(Since it generates more than one file for,
					// each release selected), maintaining this validation to all.
					var distinctReleaseOrder = selectedReleaseNo.Distinct().ToList();
					// Two checked releases under the same name would write one file over the
					// other, e.g. two rows both given the UON "ORD1". The count of distinct names
					// then falls below the count of rows.
					if (selectedReleaseNo.Count != distinctReleaseOrder.Count())
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.Warning_Valid_Unique_Order_Number, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

					// Returns the names of output files already in the folder, joined for display.
					// An empty result means none exist.
					string fileName = GetExistingFilesNameForSelectedRelease(selectedReleaseNo);
					if (!string.IsNullOrEmpty(fileName)
						&& MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The file(s) '{0}' already exists in the output location." +
											 "Do you want to replace it?", fileName),
											 MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						return;
					}
				}
				else if (!string.IsNullOrEmpty(oPath) && File.Exists(oPath) && MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The file(s) '{0}' already exists in the output location." +
										"Do you want to replace it?", Path.GetFileNameWithoutExtension(oPath)),
										MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					return;
				}
				// OutputFilePath is set only after every overwrite prompt has been accepted.
				m_sPath = oPath;
				OutputFileName = "";

				// These public lists are appended to, not cleared, and are filled in grid order.
				// sReleaseNo and sSubRelease come from m_Releases at the same row index.
				for (int Count = 0; Count < gridView1.DataRowCount; Count++)
				{
					// Grid row Count and m_Releases[Count] describe the same release, because Load
					// added the rows and filled m_Releases in one pass.
					if (gridView1.GetDataRow(Count)[0].ToString() == "True")
					{
						OutputFileName = m_Releases[Count].sReleaseNo;
						m_selReleaseNos.Add(OutputFileName);
						selSubReleaseNos.Add(m_Releases[Count].sSubRelease);
					}
				}
			}
			#region Catch
			catch (Exception ex)
			{
				// Failures in the switch, such as a configuration write or the wrapped exception
				// from GetExcelOutpuFileExtension, show their message and keep the dialog open.
				// Configuration already written by the switch stays written.
				MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK,
																   MessageBoxIcon.Stop);
				return;
			}
			#endregion Catch
			// DialogResult is set first and the configuration, UON write-back and layout are saved
			// before Close. Every early return above leaves the dialog open with nothing saved to
			// configuration.
			DialogResult = DialogResult.OK;
			// The folder is saved to configuration here and was saved to the registry earlier.
			// SetProductionOutPutNameAndSystem prefers this configured value.
			WriteReleaseOrderOutputPathToMmConfig();
			// Stores the full combo text as the chosen output system. btnPSConfigure reads the
			// same node back.
			WriteMmConfig("ReleaseOrder/OutputSystem", comboBoxEdit_ProdSystem.Text);
			// Writes the row UONs, including any filled in by default above, back into
			// UnorderReleaseList for the caller.
			UpdateSelectedReleaseUonData();
			// The grid layout is saved only on a successful order, so Cancel leaves the previous
			// layout file in place.
			SaveOrderMaterialsDialogLayout();
			// Close raises FormClosing, which saves the dialog settings.
			this.Close();
		}

		/// <summary>
		/// Saves the grid layout as an XML file to the MaterialManager working directory.
		/// </summary>
		private void SaveOrderMaterialsDialogLayout()
		{
			try
			{
				// The old layout file is deleted first so the grid writes a fresh one.
				var orderMaterialsDialogXmlFileName = System.IO.Path.Combine(MmDataManager.ClientWorkingDirectory,
				"OrderMaterialsDialog.xml");
				if (System.IO.File.Exists(orderMaterialsDialogXmlFileName))
				{
					System.IO.File.Delete(orderMaterialsDialogXmlFileName);
				}

				// DevExpress writes the view's column layout, such as order, widths and
				// visibility, to this file.
				this.gridView1.SaveLayoutToXml(orderMaterialsDialogXmlFileName);
			}
			catch (System.Exception ex)
			{
				// Errors are only shown, so a failed layout save does not undo the order already
				// accepted.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Restores the grid layout from an XML file from the MaterialManager working directory.
		/// </summary>
		private void RestoreOrderMaterialsDialogLayout()
		{
			try
			{
				var orderMaterialsDialogXmlFileName = System.IO.Path.Combine(MmDataManager.ClientWorkingDirectory,
				"OrderMaterialsDialog.xml");
				// Without a saved layout the designer layout stays.
				if (System.IO.File.Exists(orderMaterialsDialogXmlFileName))
				{
					// Restoring can change column order and visibility. InitializeDialog sets the
					// UON and sub-release columns again afterwards.
					this.gridView1.RestoreLayoutFromXml(orderMaterialsDialogXmlFileName);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The Cancel button also carries DialogResult.Cancel and is the form's CancelButton, so
		/// Escape closes the same way. Only the dialog settings are saved, on closing.
		/// </summary>
		private void simpleButton_OrderMat_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void simpleButton_OrderMat_Help_Clicked(object sender, EventArgs e)
		{
			string filePath = null;
			// The application path is returned through the ref argument and tells the help system
			// where the help file is installed.
			MmDataManager.GetApplicationPath(ref filePath);
			Help.SetInstalledPath(filePath);
			// Opens the help topic registered under this key.
			Help.ShowHelp(this.Handle, "MM_Order_Materials");
		}

		/// <summary>
		/// Sets up the dialog in this order: saved settings and grid layout, the loaded event,
		/// title text, system list and saved choice, output folder, default file name, and finally
		/// the release rows. An exception is shown and leaves the form partly filled.
		/// </summary>
		private void OrderMaterialsDialog_Load(object sender, EventArgs e)
		{
			// Restore dialog settings and initialize the grid before the event is raised and the
			// rows are loaded.
			DialogUtility.RestoreDialogSettings(this);
      InitializeDialog();

			if (ConfigurationDialogLoaded != null)
			{
				ConfigurationDialogLoaded?.Invoke();
			}
			// Title and heading are set for these four countries. Any other country keeps the
			// texts from the resources.
			if (MmDataManager.Country == MaterialManager.DataManager.ECountry.USA || MmDataManager.Country == MaterialManager.DataManager.ECountry.UK)
			{
				this.Text = MmDataManager.ProductName + " - " + "Order Material";
				Label_Heading_OrderMat.Text = "Order released reinforcement by creating an output file in a format recognised by one of the supported production systems. Once ordered a release is locked so that accidental editing or re-ordering cannot take place.";
			}
			else if (MmDataManager.Country == MaterialManager.DataManager.ECountry.NSW)
			{
				this.Text = MmDataManager.ProductName + " - " + "Order Material";
				Label_Heading_OrderMat.Text = "Order released reinforcement by creating an output file in a format recognised by one of the supported production systems. Once ordered a release is locked so that accidental editing or re-ordering cannot take place.";
			}
			else if(MmDataManager.Country == MaterialManager.DataManager.ECountry.CANADA)
			{
				this.Text = MmDataManager.ProductName + " - " + "Order Material";
				Label_Heading_OrderMat.Text = "Order released reinforcement by creating an output file in a format recognised by one of the supported production systems. Once ordered a release is locked so that accidental editing or re-ordering cannot take place.";
			}

			#region Try
			try
			{
				// Display icons in title bar
				Stream imgStrm_TitleBar = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
				if (imgStrm_TitleBar != null)
				{
					System.Drawing.Icon oIcon_TitleBar = new System.Drawing.Icon(imgStrm_TitleBar);
					this.Icon = oIcon_TitleBar;
					imgStrm_TitleBar.Dispose();
				}

				m_sUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits(true);

				// Default until the switch below resolves the combo text. Text matching no case
				// leaves "aSa".
				ProductionSystem = "aSa";
				// Saved full system name, used to preselect the combo.
				string sProdSys = MmDataManager.MmConfigManager.GetAttribConfigValue(@"OutputSystem", @"UserVal");
				string xpathName = MmDataManager.MmConfigManager.GetXmlTokenPath(@"ReleaseOrder/OutputSystem");
				// Allowed systems from the configuration options. A null list leaves the combo
				// empty.
				string[] sValues = MmDataManager.MmConfigManager.GetOptionConfigValue(xpathName);

				comboBoxEdit_ProdSystem.Properties.Items.Clear();
				if (sValues != null)
				{
					for (int cnt = 0; cnt < sValues.Length; cnt++)
					{
						comboBoxEdit_ProdSystem.Properties.Items.Add(sValues[cnt]);
					}
				}

				// If either feature is unlicensed, both the Soulé XML and aSa RDX choices are
				// removed. A saved choice that is no longer in the list falls back to the
				// configured default.
				if (!MmDataManager.IsFeatureLicensed(MaterialManager.DataManager.MmFeatures.MmFeatureSaSEnabled) || !MmDataManager.IsFeatureLicensed(MaterialManager.DataManager.MmFeatures.MmFeaturesASARDXEnabled))
				{
					comboBoxEdit_ProdSystem.Properties.Items.Remove(Properties.Resources.Production_Output_System_Description_SouleXML);
					comboBoxEdit_ProdSystem.Properties.Items.Remove(Properties.Resources.Production_Output_System_Description_aSaRDX);
					if (!comboBoxEdit_ProdSystem.Properties.Items.Contains(sProdSys))
					{
						sProdSys = MmDataManager.MmConfigManager.GetAttribConfigValue(@"OutputSystem", @"DefaultVal");
					}
				}

				// The switch below picks its case from this text.
				comboBoxEdit_ProdSystem.Text = sProdSys;
				// Attached only after the saved system has been put into the combo, so the initial
				// assignment does not run SetProductionOutPutNameAndSystem and overwrite the file
				// name built below.
				comboBoxEdit_ProdSystem.SelectedIndexChanged += comboBoxEdit_ProdSystem_Clicked;


				// Folder saved by the last successful order. The cast gives null when the value is
				// missing.
				string sPath = (string)MmDataManager.GetRegistryKey(false).GetValue("ProductionOutputPath");

				// A missing folder is created when possible. Any failure, including a null
				// registry value, is ignored, and the folder is checked again on OK.
				if (!Directory.Exists(sPath))
				{
					// Output path does not exist. Try to create it.
					try
					{
						Directory.CreateDirectory(sPath);
					}
					catch
					{ }
				}
				// The registry value is shown whether or not the folder could be created.
				textBoxOutputPath.Text = sPath;

				// The current release becomes the first selection. When it is null the selection
				// lists stay empty.
				string release = MmDataManager.CurrentRelease;
				if (release != null)
				{
					checkedReleases.Clear();
					checkedReleases.Add(release);
				}
				string subRelease = MmDataManager.CurrentSubRelease;
				if (subRelease != null)
				{
					checkedSubReleases.Clear();
					checkedSubReleases.Add(subRelease);
				}

				// With sub-releases the default name joins both parts (release "12", sub-release
				// "A" gives "12A").
				if (MmDataManager.IsSubReleaseEnabled)
				{
					// When release is null, the concatenation gives just the sub-release text.
					release += subRelease;
				}

				// Same cases as the OK switch, but here the extension is appended to the release
				// name. On a fresh dialog m_sFileNameExtension is null, so the configured
				// extension is used, e.g. "12A" with ".cdi" gives "12A.cdi". The write branch here
				// does not save the configuration file.
				switch (comboBoxEdit_ProdSystem.Text)
				{
					case "aSa File Output (.CAD)":

						ProductionSystem = "aSa";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".cad";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "aSa File Output (.RDX)":

						ProductionSystem = aSaRdxProductionSystemName;
						// The grid must be initialised before a column's visibility and index can
						// be changed.
						gridControl1.ForceInitialize();
						// Only the .RDX system shows the UON column, placed right after the
						// description. The single UON box is disabled because UONs are entered per
						// row.
						ColReleaseUON.Visible = true;
						ColReleaseUON.VisibleIndex = ColReleaseDesc.VisibleIndex + 1;
						text_UON.Enabled = false;
						label_UON.Enabled = false;
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/ASARdx_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".rdx";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "RMS File Output (.CDI)":

						ProductionSystem = "RMS";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".cdi";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Valley Micro":

						ProductionSystem = "Valley Micro";
						break;

					case "Canada Wide File Output (.WID)":

						ProductionSystem = "Canada Wide";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Canada/Canada_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".wid";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "ROMAC File Output (.ROM)":

						ProductionSystem = "Romac";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Romac/Romac_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".rom";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "ARMA+ File Output (.CSF)":

						ProductionSystem = "Arma+";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/ARMA_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".csf";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Shear97 File Output (.CSF)":

						ProductionSystem = "Shear97";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/Shear97_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".csf";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "CADS-RC Standard File Output (.CSF)":
					case "RebarCAD Standard File Output (.CSF)":

						ProductionSystem = "CADS-RC";
						if (comboBoxEdit_ProdSystem.Text == "CADS-RC Standard File Output (.CSF)")
						{
							m_sProductVersionName = "CADSRC";
						}
						else
						{
							m_sProductVersionName = "RebarCAD";
						}

						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/" + m_sProductVersionName + "/" + m_sProductVersionName + "_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".csf";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Soulé File Output (.SLE)":

						ProductionSystem = "Soulé";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".sle";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Soulé File Output (.XML)":

						ProductionSystem = "SouléXML";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".xml";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Pinnacle File Output (.PIN)":
						ProductionSystem = "Pinnacle";
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Pinnacle/Pinnacle_FileExtension");
						m_sAttribName = @"UserVal";
						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".pin";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
							break;
						}
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						textBoxOutputFilename.Text = release + m_sFileNameExtension;
						break;

					case "Harris File Output (.TSV)":

						ProductionSystem = "Harris";
						// The .TSV system takes no UON and no typed name. Its file name comes from
						// the data manager further down.
						text_UON.Enabled = false;
						textBoxOutputFilename.Enabled = false;
						buttonEditFilename.Enabled = false;
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Harris/Harris_FileExtension");
						m_sAttribName = @"UserVal";


						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (String.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + ".tsv";
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
						}
						else
						{
							MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
							textBoxOutputFilename.Text = release + m_sFileNameExtension;
						}

						// Harris replaces whatever the extension logic produced with its own
						// naming from the data manager.
						textBoxOutputFilename.Text = MmDataManager.GetHarrisOutputFileName(release);
						break;

					case "Excel File Output (.XLS)":

						ProductionSystem = Properties.Resources.Production_Output_System_Excel;
            // For .XLS the UON box starts out holding the release name, and later edits to it
            // rebuild the file name.
            text_UON.Enabled = true;
            text_UON.Text = release;
						m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Excel/Excel_FileExtension");
						m_sAttribName = @"UserVal";

						if (m_sFileNameExtension == null)
						{
							m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
							if (string.IsNullOrEmpty(m_sAttribVal))
							{
								textBoxOutputFilename.Text = release + Properties.Resources.Production_Output_File_Extension_Excel;
							}
							else
							{
								textBoxOutputFilename.Text = release + m_sAttribVal;
							}
						}
						else
						{
							MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
							textBoxOutputFilename.Text = release + m_sFileNameExtension;
						}
						break;
				}

				// The file name is read-only until the Edit button is pressed.
				textBoxOutputFilename.BackColor = Color.Gray;
				textBoxOutputFilename.ReadOnly = true;

				MaterialManager.DataManager.MmMaterialRelease[] releases = null;
				// The array is built from the caller's list. A null list throws here and is
				// reported by the catch below.
				releases = UnorderReleaseList.ToArray();
				// No unordered releases, or only the UNASSIGNED one, leaves the grid empty with OK
				// disabled and the warning shown.
				if (releases == null || releases.Length == 0)
				{
					// With nothing to order, no rows are built and the method ends early.
					simpleButton_OrderMat_OK.Enabled = false;
					label_Warning_Order.Visible = true;
					label_Warning_Order.BringToFront();
					return;
				}
				else
				{
					// A list holding only the UNASSIGNED release is treated like an empty one.
					if (releases.Length == 1 && releases[0].ReleaseNumber.CompareTo("UNASSIGNED") == 0)
					{
						simpleButton_OrderMat_OK.Enabled = false;
						label_Warning_Order.Visible = true;
						label_Warning_Order.BringToFront();
						return;
					}
				}

				if (releases != null && releases.Length != 0)
				{
					simpleButton_OrderMat_OK.Enabled = true;
					label_Warning_Order.Visible = false;

					m_Releases = null;
					// Sized for every release, UNASSIGNED included. Only the first count slots are
					// filled, one per grid row.
					m_Releases = new Release[releases.Length];

					int count = 0;
					DataRow dSrow = null;

					foreach (MaterialManager.DataManager.MmMaterialRelease orderRelease in releases)
					{
						string currRelNumber = null;
						currRelNumber = MmDataManager.CurrentRelease;

						// NewRow takes the table's schema. Values are set before the row is added.
						dSrow = OrderedDataSet.Tables[0].NewRow();

						// Positional indexes follow the column order declared in
						// InitializeComponent: 0 releaseChecked, 1 releaseNo, 2 releaseDesc, 3
						// releaseContainsBarSets, 4 subRelease, 5 releaseUon. Reordering those
						// columns changes what these indexes hit.
						dSrow[0] = false;
						dSrow[1] = orderRelease.ReleaseNumber;
						// Bar-set flag that the editor and row-style handlers use to lock and grey
						// the row.
						dSrow[releaseContainsBarSets] = MmDataManager.DoesReleaseContainsBarsets(orderRelease.ReleaseNumber);
            if (MmDataManager.IsSubReleaseEnabled)
            {
							// With sub-releases enabled, the bar-set check by release id replaces
							// the one by release number.
							dSrow[releaseContainsBarSets] = MmDataManager.DoesReleaseContainsBarsets(orderRelease.ReleaseId);
              dSrow[4] = orderRelease.SubRelease;
						}
						// Existing UON of the release, shown and edited in the UON column for the
						// .RDX system.
						dSrow[releaseUon] = orderRelease.UON;

						// check the current release and the subrelease.
						if (dSrow[1].ToString() == currRelNumber)
						{
							simpleButton_OrderMat_OK.Enabled = true;
							// This check goes by release number, so with sub-releases every row
							// sharing the current release number is pre-checked when that number
							// holds bar sets.
							if (MmDataManager.DoesReleaseContainsBarsets(currRelNumber))
							{
								dSrow[0] = true;
							}
							// With sub-releases, only the row matching both the current release
							// and the current sub-release gets this extra check.
							if (MmDataManager.IsSubReleaseEnabled && dSrow[1].ToString() == currRelNumber && subRelease == dSrow[4].ToString() && MmDataManager.DoesReleaseContainsBarsets(orderRelease.ReleaseId))
							{
                dSrow[0] = true;
              }

							// save the UON of the current release
							CurrentReleaseUon = orderRelease.UON;
							// set the total weight of Current Release
							SetTotalWeightForCurrentRelease();
						}
						else
						{
							// OK is toggled per row, so after the loop it reflects only the last
							// row. The loop below re-enables it if any row ended up pre-checked.
							simpleButton_OrderMat_OK.Enabled = false;
						}

						// Description column. The .RDX check on OK rejects a blank one.
						dSrow[2] = orderRelease.Name;

						// UNASSIGNED rows are neither shown nor given a slot in m_Releases, and
						// count advances only for added rows. m_Releases[i] therefore stays
						// aligned with grid row i, which the OK handler relies on. Column sorting
						// is disabled, so the row order does not change afterwards.
						if (dSrow[1].ToString() != "UNASSIGNED")   // Unassigned release should not be displayed in the dialog box 
						{
							OrderedDataSet.Tables[0].Rows.Add(dSrow);

							// count is the index of the grid row just added.
							m_Releases[count].sReleaseNo = orderRelease.ReleaseNumber;
								m_Releases[count].sReleaseName = orderRelease.Name;
              if (MmDataManager.IsSubReleaseEnabled)
              {
                m_Releases[count].sSubRelease = orderRelease.SubRelease;
              }

							count++;
						}
					}

					// Final pass: OK is enabled when any row was pre-checked, whatever the last
					// row left it as.
					for (int ncnt = 0; ncnt < OrderedDataSet.Tables[0].Rows.Count; ncnt++)
					{
						if (OrderedDataSet.Tables[0].Rows[ncnt][0].ToString() == "True")
						{
							this.simpleButton_OrderMat_OK.Enabled = true;
							break;
						}
					}
				}
			}
			#endregion Try

			#region Catch
			catch (Exception ex)
			{
				// Load failures are shown with the product name, and the form still opens with
				// whatever was filled.
				MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			#endregion Catch
		}

		/// <summary>
		/// Returns false only when the UON box is enabled and some already ordered release has
		/// exactly this UON. For example "ORD1" clashes with an ordered "ORD1" but "ord1" passes. A
		/// disabled box, or no ordered releases, returns true.
		/// </summary>
		private bool ValidateUON(string sUON)
		{
			bool bRes = true;
			if (!text_UON.Enabled)
			{
				return bRes;
			}
			MaterialManager.DataManager.MmMaterialRelease[] orderedReleases = null;
			// Ordered releases are returned through the ref argument. Null or empty means there is
			// nothing to clash with.
			MmDataManager.GetAllOrderedReleases(ref orderedReleases);
			if (orderedReleases == null || orderedReleases.Length == 0)
			{
				return bRes;
			}

			foreach (MaterialManager.DataManager.MmMaterialRelease orderedRelease in orderedReleases)
			{
				if (orderedRelease.UON == sUON)
				{
					bRes = false;
					break;
				}
			}
			return bRes;
		}

		/// <summary>
		/// Opens the configuration dialog on the Release tab, then reloads the selected system
		/// because it may have changed there.
		/// </summary>
		private void btnPSConfigure_Clicked(object sender, EventArgs e)
		{
			ConfigurationDialogManager oConfigDlgMgr = new ConfigurationDialogManager();
			oConfigDlgMgr.SetDataManager(_mmDataManager);
			oConfigDlgMgr.CurrentTabPage = ConfigurationDialog.ETabPage.Release;
			oConfigDlgMgr.DisplayDialog();
			string xmlTagPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"ReleaseOrder/OutputSystem");
			string xmlAttrib = @"UserVal";
			string prodSys = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlTagPath, xmlAttrib);

			// A configured system that is no longer in the combo list falls back to the default
			// value.
			if (!comboBoxEdit_ProdSystem.Properties.Items.Contains(prodSys))
			{
				prodSys = MmDataManager.MmConfigManager.GetAttribConfigValue(@"OutputSystem", @"DefaultVal");
			}
			// Assigning the text can change the selection and so run
			// SetProductionOutPutNameAndSystem through the combo handler.
			comboBoxEdit_ProdSystem.Text = prodSys;
		}

		/// <summary>
		/// Runs when the combo selection changes. It rebuilds the file name for the new system, the
		/// enabled state of the UON and file name inputs, the output folder, the single-selection
		/// trim, the weight labels and the UON column.
		/// </summary>
		private void SetProductionOutPutNameAndSystem()
		{
			// Name priority: the typed UON, then the single checked release (plus its
			// sub-release), then the stem of the current file name. The extensions in this switch
			// are fixed per system and not read from configuration.
			string name = Path.GetFileNameWithoutExtension(textBoxOutputFilename.Text);

        if (UniqueorderNumberChanged)
        {
          name = text_UON.Text;
        }
        else if (checkedReleases != null && checkedReleases.Count == 1)
        {
          name = (string)checkedReleases[0];
          if (MmDataManager.IsSubReleaseEnabled && checkedSubReleases != null && checkedSubReleases.Count == 1)
          {
            name = (string)checkedReleases[0] + (string)checkedSubReleases[0];
          }
        }
			// The full combo text picks the case. Each case also sets the short name that the rest
			// of the method compares against.
			switch (comboBoxEdit_ProdSystem.Text)
			{
				case "aSa File Output (.CAD)":
					ProductionSystem = "aSa";
					textBoxOutputFilename.Text = name + ".cad";
					break;
				case "aSa File Output (.RDX)":
					ProductionSystem = aSaRdxProductionSystemName;
					textBoxOutputFilename.Text = name + ".rdx";
					break;
				case "RMS File Output (.CDI)":
					ProductionSystem = "RMS";
					textBoxOutputFilename.Text = name + ".cdi";
					break;
				case "Valley Micro":
					ProductionSystem = "Valley Micro";
					break;
				case "Canada Wide File Output (.WID)":
					ProductionSystem = "Canada Wide";
					textBoxOutputFilename.Text = name + ".wid";
					break;
				case "ROMAC File Output (.ROM)":
					ProductionSystem = "Romac";
					textBoxOutputFilename.Text = name + ".rom";
					break;
				case "ARMA+ File Output (.CSF)":
					ProductionSystem = "Arma+";
					textBoxOutputFilename.Text = name + ".csf";
					break;
				case "Shear97 File Output (.CSF)":
					ProductionSystem = "Shear97";
					textBoxOutputFilename.Text = name + ".csf";
					break;
				case "CADS-RC Standard File Output (.CSF)":
				case "RebarCAD Standard File Output (.CSF)":
					ProductionSystem = "CADS-RC";
					textBoxOutputFilename.Text = name + ".csf";
					break;
				case "Soulé File Output (.SLE)":
					ProductionSystem = "Soulé";
					textBoxOutputFilename.Text = name + ".sle";
					break;
				case "Soulé File Output (.XML)":
					ProductionSystem = "SouléXML";
					textBoxOutputFilename.Text = name + ".xml";
					break;
				case "Pinnacle File Output (.PIN)":
					ProductionSystem = "Pinnacle";
					textBoxOutputFilename.Text = name + ".pin";
					break;
				case "Harris File Output (.TSV)":
					ProductionSystem = "Harris";
					string strSelectedRelease = string.Empty;
					string subRelease = string.Empty;
					// The .TSV name uses the last checked release and sub-release rather than
					// name.
					if (checkedReleases.Count > 0)
					{
						strSelectedRelease = checkedReleases[checkedReleases.Count - 1].ToString();
					}
					if (checkedSubReleases.Count > 0)
					{
						subRelease = checkedSubReleases[checkedSubReleases.Count - 1].ToString();
					}
					string relNo = MmDataManager.GetDisplayReleaseNumber(strSelectedRelease, subRelease);
					textBoxOutputFilename.Text = MmDataManager.GetHarrisOutputFileName(relNo);
					break;
				case "Excel File Output (.XLS)":
					ProductionSystem = Properties.Resources.Production_Output_System_Excel;
					textBoxOutputFilename.Text = name + Properties.Resources.Production_Output_File_Extension_Excel;
          // For .XLS the UON box mirrors the stem. When the text changes and the UON handler is
          // still attached, this rebuilds the file name once more.
          text_UON.Text = name;
          break;
			}

			// This has to be run after the 'switch' construct.
			if (ProductionSystem.Equals("Harris") || ((ProductionSystem.Equals(aSaRdxProductionSystemName)
					|| ProductionSystem.Equals("aSa")) && checkedReleases.Count > 1)) // Cannot enter a UON in Harris or Single ASA file.
			{
				text_UON.Enabled = false;
				textBoxOutputFilename.Enabled = false;
				buttonEditFilename.Enabled = false;
			}
			else
			{
				// For .RDX the single UON box stays disabled because UONs are entered per row.
				text_UON.Enabled = !(ProductionSystem.Equals(aSaRdxProductionSystemName));
				textBoxOutputFilename.Enabled = true;
				buttonEditFilename.Enabled = true;
			}

			label_UON.Enabled = !(ProductionSystem.Equals(aSaRdxProductionSystemName));

			// With one .RDX release, the name switches to that row's UON.
			if (ProductionSystem.Equals(aSaRdxProductionSystemName) && checkedReleases.Count == 1)
			{
				SetOutputFileNameForAsaRdx();
			}

			// The configured output path wins, and the registry value is used only when the
			// configuration has none.
			string xmlTagPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"ReleaseOrder/OutputPath");
			string xmlAttrib = @"UserVal";
			string sPath = MmDataManager.MmConfigManager.GetAttribConfigValue(xmlTagPath, xmlAttrib);
			if (string.IsNullOrEmpty(sPath))
			{
				sPath = (string)MmDataManager.GetRegistryKey(false).GetValue(@"ProductionOutputPath");
			}
			textBoxOutputPath.Text = sPath;

			if (!IsMultipleSelectionAllowed())
			{
				if (checkedReleases.Count > 1)
				{
					// Keeps the first checked release and checks every row with that release
					// number (case-insensitive), so all of its sub-releases stay selected
					// together.
					var selectedRelease = checkedReleases[0].ToString();
					checkedReleases.Clear();
					checkedSubReleases.Clear();
					// Each visible row is checked or unchecked by comparing its release number
					// with the one kept.
					for (int rowHandle = 0; rowHandle < this.gridView1.RowCount; rowHandle++)
					{
						DataRow rowData = gridView1.GetDataRow(rowHandle);
						string rel = rowData[releaseNo].ToString();
						string subRel = rowData[subRelease].ToString();

						if (rel.Equals(selectedRelease, StringComparison.InvariantCultureIgnoreCase))
						{
							checkedReleases.Add(selectedRelease);
							if (MmDataManager.IsSubReleaseEnabled)
							{
								checkedSubReleases.Add(subRel);
							}
							rowData[releaseChecked] = true;
						}
						else
						{
							rowData[releaseChecked] = false;
						}
					}

					// Invalidate and RefreshDataSource make the grid show the changed check
					// values.
					this.gridControl1.Invalidate();
					this.gridControl1.RefreshDataSource();
				}
			}

			// Weights follow the possibly trimmed selection. The two-list overload pairs
			// sub-releases with releases by index.
			if (!MmDataManager.IsSubReleaseEnabled)
			{
				SetTotalWeightForReleases(checkedReleases);
			}
			else
			{
				SetTotalWeightForReleases(checkedReleases, checkedSubReleases);
			}

			// Columns must exist before the UON column's visibility is set.
			this.gridControl1.ForceInitialize();
			// The UON column exists only for aSaRdx. Re-placing it next to the description keeps
			// it visible after a layout restore moved it.
			bool enable = ProductionSystem.Equals(aSaRdxProductionSystemName);
			ColReleaseUON.Visible = enable;
			if (ColReleaseUON.Visible)
				ColReleaseUON.VisibleIndex = ColReleaseDesc.VisibleIndex + 1;
		}


		/// <summary>
		/// Lets the user pick a folder. Cancelling the folder dialog leaves the current text.
		/// </summary>
		private void btnOutputPathBrowse_Clicked(object sender, EventArgs e)
		{
			string sPath;

			sPath = textBoxOutputPath.Text;
			BrowseForFolderDialog oBrowseDlg = new BrowseForFolderDialog(true);
			oBrowseDlg.Title = "Select a folder";
			oBrowseDlg.InitialPath = sPath;
			if (oBrowseDlg.ShowDialog(this.Handle) == DialogResult.OK)
			{
				// Keeps the trailing separator the OK handler expects.
				if (!oBrowseDlg.DirectoryPath.EndsWith("\\"))
				{
					textBoxOutputPath.Text = oBrowseDlg.DirectoryPath + "\\";
				}
				else
				{
					textBoxOutputPath.Text = oBrowseDlg.DirectoryPath;
				}
			}
		}

		/// <summary>
		/// Attached in Load, after the saved system has been shown.
		/// </summary>
		private void comboBoxEdit_ProdSystem_Clicked(object sender, EventArgs e)
		{
			SetProductionOutPutNameAndSystem();
		}
		private void checklist_order_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((sender as CheckedListBox).CheckedItems.Count > 0)
			{
				this.simpleButton_OrderMat_OK.Enabled = true;
			}
			else
			{
				this.simpleButton_OrderMat_OK.Enabled = false;
			}
		}

		private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
		{
			// Redraws the focused check cell at once, before the edit is posted.
			gridView1.InvalidateRowCell(gridView1.FocusedRowHandle, gridView1.FocusedColumn);
		}

		/// <summary>
		/// Runs for typed and code-set UONs alike, for as long as the Edit button has not detached
		/// it.
		/// </summary>
		private void text_UON_TextChanged(object sender, EventArgs e)
		{
			// For aSa the flag makes a later system change keep the typed UON as the file stem.
			// Either way the file name follows the UON, e.g. "ORD7" plus ".pin" gives "ORD7.pin".
			if (ProductionSystem == "aSa")
			{
        UniqueorderNumberChanged = true;
				textBoxOutputFilename.Text = text_UON.Text + GetProductionOutputFileExtension();
			}
			else
			{
				textBoxOutputFilename.Text = text_UON.Text + GetProductionOutputFileExtension();
			}
		}

		/// <summary>
		/// Returns the extension for the selected system. As side effects it sets ProductionSystem
		/// and, once m_sFileNameExtension is known, writes it to configuration without saving the
		/// file. sFilePath is a field, so Valley Micro or unmatched text returns whatever the
		/// previous call left.
		/// </summary>
		private string GetProductionOutputFileExtension()
		{
			// For example, the .PIN entry with no configured value returns ".pin". With a
			// configured UserVal, that value is returned as it is.
			switch (comboBoxEdit_ProdSystem.Text)
			{
				case "aSa File Output (.CAD)":

					ProductionSystem = "aSa";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".cad";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "aSa File Output (.RDX)":

					ProductionSystem = aSaRdxProductionSystemName;
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/ASARdx_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".rdx";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "RMS File Output (.CDI)":

					ProductionSystem = "RMS";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".cdi";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Valley Micro":

					ProductionSystem = "Valley Micro";
					break;

				case "Canada Wide File Output (.WID)":

					ProductionSystem = "Canada Wide";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Canada/Canada_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".wid";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "ROMAC File Output (.ROM)":

					ProductionSystem = "Romac";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Romac/Romac_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".rom";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "ARMA+ File Output (.CSF)":

					ProductionSystem = "Arma+";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/ARMA_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Shear97 File Output (.CSF)":

					ProductionSystem = "Shear97";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/Shear97_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "CADS-RC Standard File Output (.CSF)":
				case "RebarCAD Standard File Output (.CSF)":

					ProductionSystem = "CADS-RC";
					if (comboBoxEdit_ProdSystem.Text == "CADS-RC Standard File Output (.CSF)")
					{
						m_sProductVersionName = "CADSRC";
					}
					else
					{
						m_sProductVersionName = "RebarCAD";
					}

					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/" + m_sProductVersionName + "/" + m_sProductVersionName + "_FileExtension");
					m_sAttribName = @"UserVal";

					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Soulé File Output (.SLE)":

					ProductionSystem = "Soulé";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".sle";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Soulé File Output (.XML)":

					ProductionSystem = "SouléXML";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".xml";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Pinnacle File Output (.PIN)":
					ProductionSystem = "Pinnacle";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Pinnacle/Pinnacle_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".pin";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Harris File Output (.TSV)":

					ProductionSystem = "Harris";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Harris/Harris_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".tsv";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					sFilePath = m_sFileNameExtension;
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					break;

				case "Excel File Output (.XLS)":

					ProductionSystem = Properties.Resources.Production_Output_System_Excel;
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Excel/Excel_FileExtension");
					m_sAttribName = @"UserVal";

					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (string.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = Properties.Resources.Production_Output_File_Extension_Excel;
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
					}
					else
					{
						// The write happens only when the token path and attribute name just set
						// are non-blank.
						if (m_sTokenPath.Trim().Length > 0 && m_sAttribName.Trim().Length > 0)
						{
							sFilePath = m_sFileNameExtension;
							MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						}
					}
					break;
			}

			// Returned as it is. Callers append it directly to a stem.
			return sFilePath;
		}
		/// <summary>
		/// Runs on every change, typed or written by code, so an invalid character shows the
		/// message every time and disables OK.
		/// </summary>
		private void textBoxOutputFilename_TextChanged(object sender, EventArgs e)
		{
			// Output file name validation
			int inValidEscapeSeqCount = textBoxOutputFilename.Text.IndexOf("/");
			int inValidDriveCount = textBoxOutputFilename.Text.IndexOf(":");
			int inValidPathCount = textBoxOutputFilename.Text.IndexOf("\\");
			int inValidlSymbCount = textBoxOutputFilename.Text.IndexOf("*");
			int inValidqSymbCount = textBoxOutputFilename.Text.IndexOf("?");
			int GverGSymbCount = textBoxOutputFilename.Text.IndexOf(">");
			int LverLSymbCount = textBoxOutputFilename.Text.IndexOf("<");
			int pipeSymbCount = textBoxOutputFilename.Text.IndexOf("|");
			int invQutSymCount = textBoxOutputFilename.Text.IndexOf("\"");

			if (inValidEscapeSeqCount > -1 || inValidDriveCount > -1 || inValidPathCount > -1 || inValidlSymbCount > -1 || inValidqSymbCount > -1 ||
				 GverGSymbCount > -1 || LverLSymbCount > -1 || pipeSymbCount > -1 || invQutSymCount > -1)
			{
				MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The filename cannot contain any of the following characters : \\/:*?{0}<>|", '"'), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				textBoxOutputFilename.Select();
				simpleButton_OrderMat_OK.Enabled = false;
				return;
			}
			// OK is enabled only when the helper reports no special characters. Later handlers can
			// change it again.
			simpleButton_OrderMat_OK.Enabled = !CommonDialogsUtilities.CheckForSpecialCharacters(textBoxOutputFilename.Text);
		}

		/// <summary>
		/// Recomputes the extension for the selected system into sFilePath. Then, while OK is
		/// enabled, it appends that extension to a name with no dot, e.g. "R12" becomes "R12.pin".
		/// </summary>
		private void textBoxOutputFilename_Leave(object sender, EventArgs e)
		{
			switch (comboBoxEdit_ProdSystem.Text)
			{
				case "aSa File Output (.CAD)":

					ProductionSystem = "aSa";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASA/ASA_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".cad";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "aSa File Output (.RDX)":

					ProductionSystem = aSaRdxProductionSystemName;
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/ASARdx_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".rdx";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "RMS":

					ProductionSystem = "RMS";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/RMS/RMS_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".cdi";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "Valley Micro":

					ProductionSystem = "Valley Micro";
					break;

				case "Canada Wide File Output (.WID)":

					ProductionSystem = "Canada Wide";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Canada/Canada_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".wid";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "ROMAC File Output (.ROM)":

					ProductionSystem = "Romac";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Romac/Romac_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".rom";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "ARMA+ File Output (.CSF)":

					ProductionSystem = "Arma+";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/ARMA_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;
				case "Shear97 File Output (.CSF)":

					ProductionSystem = "Shear97";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/Shear97_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "CADS-RC Standard File Output (.CSF)":
				case "RebarCAD Standard File Output (.CSF)":

					ProductionSystem = "CADS-RC";
					if (comboBoxEdit_ProdSystem.Text == "CADS-RC Standard File Output (.CSF)")
					{
						m_sProductVersionName = "CADSRC";
					}
					else
					{
						m_sProductVersionName = "RebarCAD";
					}

					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/" + m_sProductVersionName + "/" + m_sProductVersionName + "_FileExtension");
					m_sAttribName = @"UserVal";

					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".csf";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "Soulé File Output (.SLE)":

					ProductionSystem = "Soulé";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Soule/Soule_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".sle";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;

				case "Soulé File Output (.XML)":

					ProductionSystem = "SouléXML";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXML_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".xml";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
						break;
					}
					MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
					sFilePath = m_sFileNameExtension;
					break;
				case "Pinnacle File Output (.PIN)":
					ProductionSystem = "Pinnacle";
					m_sTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"Configuration/ReleaseOrder/ProductionOutputConfig/Pinnacle/Pinnacle_FileExtension");
					m_sAttribName = @"UserVal";
					if (m_sFileNameExtension == null)
					{
						m_sAttribVal = MmDataManager.MmConfigManager.GetAttribConfigValue(m_sTokenPath, m_sAttribName);
						if (String.IsNullOrEmpty(m_sAttribVal))
						{
							sFilePath = @".pin";
						}
						else
						{
							sFilePath = m_sAttribVal;
						}
					}
					else
					{
						MmDataManager.MmConfigManager.SetAttribConfigValue(m_sTokenPath, m_sAttribName, m_sFileNameExtension);
						sFilePath = m_sFileNameExtension;
					}
					break;
			}

			// Runs only while OK is enabled. A name already rejected by TextChanged is neither
			// re-validated nor given an extension here.
			if (simpleButton_OrderMat_OK.Enabled == true)
			{
				// Output file name validation
				int inValidEscapeSeqCount = textBoxOutputFilename.Text.IndexOf("/");
				int inValidDriveCount = textBoxOutputFilename.Text.IndexOf(":");
				int inValidPathCount = textBoxOutputFilename.Text.IndexOf("\\");
				int inValidlSymbCount = textBoxOutputFilename.Text.IndexOf("*");
				int inValidqSymbCount = textBoxOutputFilename.Text.IndexOf("?");
				int GverGSymbCount = textBoxOutputFilename.Text.IndexOf(">");
				int LverLSymbCount = textBoxOutputFilename.Text.IndexOf("<");
				int pipeSymbCount = textBoxOutputFilename.Text.IndexOf("|");
				int invQutSymCount = textBoxOutputFilename.Text.IndexOf("\"");

				if (inValidEscapeSeqCount > -1 || inValidDriveCount > -1 || inValidPathCount > -1 || inValidlSymbCount > -1 || inValidqSymbCount > -1 ||
					 GverGSymbCount > -1 || LverLSymbCount > -1 || pipeSymbCount > -1 || invQutSymCount > -1)
				{
					MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The filename cannot contain any of the following characters : \\/:*?{0}<>|", '"'), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Selects the last character, on the assumption that the invalid one was just
					// typed.
					textBoxOutputFilename.Select(textBoxOutputFilename.Text.Length - 1, 1); //Select Invalid Character
					simpleButton_OrderMat_OK.Enabled = false;
					return;
				}

				// Validate whether File name is provided with extension .Otherwise append extension to given file name
				if (textBoxOutputFilename.Text.LastIndexOf(".") == -1)
				{
					// A name containing any dot is left as it is, even if the part after it is not
					// the system's extension.
					textBoxOutputFilename.Text = textBoxOutputFilename.Text + sFilePath;
				}
			}
		}


		/// <summary>
		/// Unlocks the file name for typing. The UON handler is removed here and is not attached
		/// again within this form.
		/// </summary>
		private void buttonEditFilename_Click_1(object sender, EventArgs e)
		{
			textBoxOutputFilename.BackColor = Color.White;
			textBoxOutputFilename.ReadOnly = false;
			// After manual editing starts, typing a UON no longer rewrites the file name.
			text_UON.TextChanged -= new System.EventHandler(this.text_UON_TextChanged);

		}

		private void textBoxOutputFilename_KeyDown(object sender, KeyEventArgs e)
		{
			// The flag is shared with the UON box and reset on every key down, so it only ever
			// reflects the latest keystroke.
			m_bInvalidCharEntered = false;
			// Shift-key combinations here map, on a US layout, to * > < ? " : | (D8, period,
			// comma, question, quotes, semicolon, pipe). The keys below produce \ and / unshifted,
			// plus the numpad / and *. KeyDown fires before KeyPress, so the flag is set by the
			// time KeyPress checks it.
			if (e.Shift)
			{
				if (e.KeyCode == Keys.D8 || e.KeyCode == Keys.Divide || e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.OemQuotes || e.KeyCode == Keys.OemSemicolon || e.KeyCode == Keys.Multiply)
					m_bInvalidCharEntered = true;
			}

			if (e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.Divide || e.KeyCode == Keys.Multiply)
				m_bInvalidCharEntered = true;
		}

		private void textBoxOutputFilename_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallowing the key keeps the character out of the box. The message lists the
			// characters the KeyDown handler flags.
			if (m_bInvalidCharEntered == true)
			{
				e.Handled = true;
				MessageBox.Show(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The filename cannot contain any of the following characters : \\/:*?{0}<>|", '"'), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Same key rules as the file name box, because the UON can become the file stem.
		/// </summary>
		private void text_UON_KeyDown(object sender, KeyEventArgs e)
		{
			m_bInvalidCharEntered = false;
			if (e.Shift)
			{
				if (e.KeyCode == Keys.D8 || e.KeyCode == Keys.Divide || e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.OemQuotes || e.KeyCode == Keys.OemSemicolon || e.KeyCode == Keys.Multiply)
					m_bInvalidCharEntered = true;
			}

			if (e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemQuestion || e.KeyCode == Keys.Divide || e.KeyCode == Keys.Multiply)
				m_bInvalidCharEntered = true;
		}

		/// <summary>
		/// The message names file name characters because the UON can become part of the file name.
		/// </summary>
		private void text_UON_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (m_bInvalidCharEntered == true)
			{
				e.Handled = true;
				MessageBox.Show(string.Format(System.Globalization.CultureInfo.InvariantCulture, "The filename cannot contain any of the following characters : \\/:*?{0}<>|", '"'), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Rebuilds checkedReleases and checkedSubReleases from the grid after every check change
		/// and trims the selection for single-selection systems. It then updates the enabled
		/// inputs, OK, the weight labels and the file name.
		/// </summary>
		private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
		{
			// Read before the lists are cleared. It depends only on the combo text.
			var multipleSelectionAllowed = IsMultipleSelectionAllowed();
			checkedReleases.Clear();
			checkedSubReleases.Clear();
			// The focused row is the one just clicked, so its check is the one kept for
			// single-selection systems.
			var focusedRowHandle = this.gridView1.FocusedRowHandle;
			// Commits the check box value to the data row before the rows are scanned. Without it,
			// the row just clicked would still show its previous state.
			this.gridView1.PostEditor();

			var selectedReleases = new ArrayList();
			var selectedSubReleases = new ArrayList();
			// Each row built by Load holds a bool in releaseChecked, so the conversion below finds
			// a value.
			for (int rowHandle = 0; rowHandle < this.gridView1.RowCount; rowHandle++)
			{
				DataRow rowData = gridView1.GetDataRow(rowHandle);
				if (Convert.ToBoolean(rowData[releaseChecked], CultureInfo.InvariantCulture))
				{
					var release = rowData[releaseNo].ToString();
					selectedReleases.Add(release);
					var subRel = rowData[subRelease].ToString();

					if (MmDataManager.IsSubReleaseEnabled)
					{
						selectedSubReleases.Add(subRel);
					}

					// For single-selection systems only the focused row keeps its check. Checking
					// row 3 while row 1 is checked unchecks row 1. Multi-selection systems keep
					// every check.
					if (multipleSelectionAllowed || (!multipleSelectionAllowed && rowHandle == focusedRowHandle))
					{
						checkedReleases.Add(release);
						if (MmDataManager.IsSubReleaseEnabled)
						{
							// checkedSubReleases is filled in step with checkedReleases, so index
							// i in both refers to the same row. The weight and file name code
							// index them in parallel.
							checkedSubReleases.Add(subRel);
						}
					}
					else
                    {
						// Unchecks the other rows in the data. The refresh below redraws them.
						rowData[releaseChecked] = false;
					}
				}
			}

			this.gridControl1.Invalidate();
			this.gridControl1.RefreshDataSource();

			var outputFileName = string.Empty;
			// For .CAD and .RDX, several releases mean one file each, so the UON and file name
			// inputs are locked.
			if (ProductionSystem.Equals("aSa") || ProductionSystem.Equals(aSaRdxProductionSystemName))
			{
				if (checkedReleases.Count > 1)
				{
					text_UON.Enabled = false;
					buttonEditFilename.Enabled = false;
					textBoxOutputFilename.Enabled = false;
				}
				else
				{
					text_UON.Enabled = !(ProductionSystem.Equals(aSaRdxProductionSystemName));
					buttonEditFilename.Enabled = true;
					textBoxOutputFilename.Enabled = true;
				}

				label_UON.Enabled = !(ProductionSystem.Equals(aSaRdxProductionSystemName));
			}

			// With nothing checked, OK is disabled and the name box is left holding only the
			// extension, e.g. ".cad".
			if (selectedReleases.Count <= 0)
			{
				simpleButton_OrderMat_OK.Enabled = false;
				outputFileName = GetProductionOutputFileExtension();
			}
			else
			{
				simpleButton_OrderMat_OK.Enabled = true;
				// Only the last checked release decides the file name. With R1 and R2 checked, the
				// box shows R2 plus the extension.
				for (int i = 0; i < checkedReleases.Count; i++)
				{
					outputFileName = GetOutputFileName(checkedReleases[i].ToString());
					if (MmDataManager.IsSubReleaseEnabled)
					{
						outputFileName = GetOutputFileName(checkedReleases[i] + checkedSubReleases[i].ToString());
					}
					// A new selection drops a previously typed UON as the file stem.
					UniqueorderNumberChanged = false;
				}
			}

			if (!MmDataManager.IsSubReleaseEnabled)
			{
				SetTotalWeightForReleases(checkedReleases);
			}
			else
			{
				SetTotalWeightForReleases(checkedReleases, checkedSubReleases);
			}
	
			// This write runs TextChanged, which checks OK again against the new name.
			textBoxOutputFilename.Text = outputFileName;
			// For .XLS the UON box follows the file stem unless a typed UON is still in force,
			// e.g. a name "R12" plus the extension gives "R12".
			if (ProductionSystem.Equals(Properties.Resources.Production_Output_System_Excel, StringComparison.OrdinalIgnoreCase) && !UniqueorderNumberChanged)
			{
				text_UON.Text = Path.GetFileNameWithoutExtension(outputFileName);
			}

			// With one .RDX release, the row's UON replaces the release number in the name.
			if (ProductionSystem.Equals(aSaRdxProductionSystemName)
					&& checkedReleases.Count == 1)
			{
				SetOutputFileNameForAsaRdx();
			}
		}

		/// <summary>
		/// Refuses the in-place editor on rows whose release has no bar sets.
		/// </summary>
		private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
		{
			// The sender is the grid view that raised the event.
			DevExpress.XtraGrid.Views.Grid.GridView masterview = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			MaterialManager.DataManager.MmMaterialRelease[] orderedReleases = null;
			MmDataManager.GetAllUnorderedReleases(ref orderedReleases);
			// Rows whose release holds no bar sets cannot be edited at all, check box or UON.
			bool chkColEnabled = Convert.ToBoolean(masterview.GetDataRow(masterview.FocusedRowHandle)[releaseContainsBarSets],
				CultureInfo.InvariantCulture);
			if (!chkColEnabled)
			{
				e.Cancel = true;
				return;
			}
			e.Cancel = false;
		}

		/// <summary>
		/// Greys out the rows whose release has no bar sets.
		/// </summary>
		private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			MaterialManager.DataManager.MmMaterialRelease[] orderedReleases = null;
			MmDataManager.GetAllUnorderedReleases(ref orderedReleases);

			// Rows without bar sets are greyed, matching the rows the editor refuses above.
			if (e.RowHandle >= 0 && e.RowHandle < (orderedReleases).Length)
			{
                if (!Convert.ToBoolean(gridView1.GetDataRow(e.RowHandle)[releaseContainsBarSets], CultureInfo.InvariantCulture))
				{
					e.Appearance.BackColor = Color.LightGray;
					e.Appearance.BackColor2 = Color.LightGray;
					e.Appearance.ForeColor = Color.White;
				}
				else
				{
					e.Appearance.BackColor = Color.Transparent;
				}
			}
		}

		/// <summary>
		/// Compares the full combo text, ignoring case, against the systems that allow several
		/// releases in one order.
		/// </summary>
		private bool IsMultipleSelectionAllowed()
		{
			var selectedProductionSystem = comboBoxEdit_ProdSystem.Text;
			// Only these systems accept several releases per order. Every other system is limited
			// to one checked release.
			if (selectedProductionSystem.Equals("RMS File Output (.CDI)", StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals("Soulé File Output (.SLE)", StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals("aSa File Output (.CAD)", StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals("aSa File Output (.RDX)", StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals("Soulé File Output (.XML)", StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals(Properties.Resources.Production_Output_System_Description_Excel, StringComparison.InvariantCultureIgnoreCase)
					|| selectedProductionSystem.Equals("Harris File Output (.TSV)", StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}

			// Any other text, an empty combo included, limits the order to one release.
			return false;
		}
		
		/// <summary>
		/// Shows the totals for the data manager's current release and sub-release. Load calls it
		/// for the row of the current release.
		/// </summary>
		private void SetTotalWeightForCurrentRelease()
		{
			var releases = new ArrayList();
			releases.Add(MmDataManager.CurrentRelease);
			if (!MmDataManager.IsSubReleaseEnabled)
			{
				SetTotalWeightForReleases(releases);
			}
			else
			{
				var subReleases = new ArrayList();
				subReleases.Add(MmDataManager.CurrentSubRelease);
				SetTotalWeightForReleases(releases, subReleases);
			}
		}

		/// <summary>
		/// Sums weight and bar-set count over the given release numbers, passing an empty
		/// sub-release, then converts and formats the weight for the labels. An empty list shows
		/// zero.
		/// </summary>
		private void SetTotalWeightForReleases(ArrayList releases)
		{
			double totalWeight = 0;
			double totalWeightInDisplayUnits = 0;
			int totalCount = 0;
			for (int i = 0; i < releases.Count; i++)
			{
				// UNASSIGNED releases add nothing to the weight or bar set count.
				if (!releases[i].ToString().Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
				{
					int count = 0;
					// count is returned through the ref argument and holds that release's number
					// of bar sets.
					totalWeight += MmDataManager.GetTotalWeightOfAllBarsetsOfRelease(releases[i].ToString(), string.Empty, ref count);
					totalCount += count;
				}
			}

			// The weight is converted to display units through the ref argument before rounding.
			MmDataManager.MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(totalWeight, ref totalWeightInDisplayUnits);
			int precision = MmDataManager.MmUnitsManager.TotalWeightPrecision;
			string weightDisplayUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits(true);
			// Rounded to the unit manager's precision and printed in invariant culture. 1234.5678
			// at precision 2 shows "1234.57" followed by the units text.
			totalWeightInDisplayUnits = Math.Round(totalWeightInDisplayUnits, precision);
			this.label_TotalWtValue.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}",
				totalWeightInDisplayUnits.ToString(CultureInfo.InvariantCulture), weightDisplayUnits);
			this.label_NoOfBarsetsValue.Text = totalCount.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same as the single-list version, except that each release is paired with the sub-release
		/// at the same index.
		/// </summary>
		private void SetTotalWeightForReleases(ArrayList releases, ArrayList subReleases)
		{
			double totalWeight = 0;
			double totalWeightInDisplayUnits = 0;
			int totalCount = 0;
			for (int i = 0; i < releases.Count; i++)
			{
				if (!releases[i].ToString().Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
				{
					int count = 0;
					// subReleases must hold at least as many items as releases. Entry i pairs with
					// release i.
					totalWeight += MmDataManager.GetTotalWeightOfAllBarsetsOfRelease(releases[i].ToString(), subReleases[i].ToString(), ref count);
					totalCount += count;
				}
			}

			MmDataManager.MmUnitsManager.GetConvertedTotalWeightValueInDisplayUnits(totalWeight, ref totalWeightInDisplayUnits);
			int precision = MmDataManager.MmUnitsManager.TotalWeightPrecision;
			string weightDisplayUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits(true);
			totalWeightInDisplayUnits = Math.Round(totalWeightInDisplayUnits, precision);
			this.label_TotalWtValue.Text = string.Format(CultureInfo.InvariantCulture, "{0} {1}",
					totalWeightInDisplayUnits.ToString(CultureInfo.InvariantCulture), weightDisplayUnits);
			this.label_NoOfBarsetsValue.Text = totalCount.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Builds a file name for one release string, which may already have the sub-release joined
		/// on.
		/// </summary>
		private string GetOutputFileName(string release)
		{
			string fileName = string.Empty;
			// Harris names its files through the data manager. Every other system uses release
			// plus extension.
			if (ProductionSystem.Trim().Equals(Properties.Resources.Production_Output_System_Harris))
			{
				fileName = MmDataManager.GetHarrisOutputFileName(release);
			}
			else
			{
				// For example, "12A" with the .CDI system and no configured value gives "12A.cdi".
				fileName = release + GetProductionOutputFileExtension();
			}

			return fileName;
		}

		private string GetExcelOutpuFileExtension(String defaultFileExtension, string productionOutputFileName)
		{
			try
			{
				string xExcelConfigFilePath = MmDataManager.MmConfigManager.GetXmlTokenPath(
				@"Configuration/ReleaseOrder/ProductionOutputConfig/Excel/Excel_FileExtension");
				string xExcelConfigFileAttrib = @"UserVal";

				// A null extension means the configured value is used. When configured, it
				// replaces the whole name rather than being appended. Otherwise the typed
				// extension is saved to configuration and appended (e.g. "R12" becomes "R12" plus
				// that extension).
				if (defaultFileExtension == null)
				{
					string xExcelConfigFileExt = MmDataManager.MmConfigManager.GetAttribConfigValue(xExcelConfigFilePath,
						xExcelConfigFileAttrib);

					if (string.IsNullOrEmpty(xExcelConfigFileExt))
					{
						productionOutputFileName += Properties.Resources.Production_Output_File_Extension_Excel;
					}
					else
					{
						productionOutputFileName = xExcelConfigFileExt;
					}
				}
				else
				{
					// The typed extension is written, and the configuration file is saved at once.
					MmDataManager.MmConfigManager.SetAttribConfigValue(xExcelConfigFilePath, xExcelConfigFileAttrib, defaultFileExtension);
					productionOutputFileName += defaultFileExtension;
					MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
				}
				return productionOutputFileName;
			}
			catch (Exception excep)
			{
				// Only the message survives the wrap into MmException. The original exception type
				// and stack are dropped.
				throw new MaterialManager.DataManager.MmException(excep.Message);
			}
		}

		/// <summary>
		/// Saves the output folder as the ReleaseOrder/OutputPath UserVal and writes the
		/// configuration file. SetProductionOutPutNameAndSystem reads this value before trying the
		/// registry.
		/// </summary>
		public void WriteReleaseOrderOutputPathToMmConfig()
		{
			string xmlTagPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"ReleaseOrder/OutputPath");
			string xmlAttrib = @"UserVal";
			string path = textBoxOutputPath.Text;
			MmDataManager.MmConfigManager.SetAttribConfigValue(xmlTagPath, xmlAttrib, path);
			MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
		}

		/// <summary>
		/// Check whether the Output files for the selected releases already exist in the Output Path location
		/// </summary>
		/// <param name="selectedReleaseNo"></param>
		/// <returns></returns>
		private string GetExistingFilesNameForSelectedRelease(List<string> selectedReleaseNo)
		{
			var fileNameBuilder = new StringBuilder();
			// Extension of the typed file name, dot included, e.g. ".cad". Every release is
			// checked with it.
			var extension = Path.GetExtension(textBoxOutputFilename.Text);
			var filePath = textBoxOutputPath.Text;
			// Empty, so each name is the release or UON followed by the extension.
			var prefix = string.Empty;
			var separator = ",";
			foreach (var release in selectedReleaseNo)
			{
				// Each release is checked as <output folder>\<release or UON><extension of the
				// typed file name>. This must match how the multi-file outputs are named, or the
				// overwrite prompt will miss files.
				if (File.Exists(Path.Combine(filePath, prefix + release + extension)))
				{
					fileNameBuilder.Append(prefix + release + separator);
				}
			}

			// Builds a readable list of existing files. For R1, R2 and R3 all present, "R1,R2,R3,"
			// becomes "R1,R2,R3", and only the last comma is replaced, giving "R1,R2 and R3". A
			// single match has no comma and is returned as is. No match returns an empty string,
			// which the caller treats as "nothing to overwrite".
			var fileName = fileNameBuilder.ToString().TrimEnd(',');
			if (fileName.Contains(separator))
			{
				var lastCommaIndex = fileName.LastIndexOf(separator);
				fileName = fileName.Remove(lastCommaIndex, 1);
				fileName = fileName.Insert(lastCommaIndex, " and ");
			}
			return fileName;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This method must be publicly available.")]
		public void WriteMmConfig(string nodeName, string value)
		{
			string releaseOrderOuputSystemSelectedConfigValue = MmDataManager.MmConfigManager.GetXmlTokenPath(nodeName);
			// A node that resolves to no token path writes nothing.
			if (string.IsNullOrWhiteSpace(releaseOrderOuputSystemSelectedConfigValue))
			{
				return;
			}
			string xmlAttribProdSystype = @"UserVal";
			MmDataManager.MmConfigManager.SetAttribConfigValue(releaseOrderOuputSystemSelectedConfigValue, xmlAttribProdSystype, value);
			MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
		}

		private void gridView1_ShownEditor(object sender, EventArgs e)
		{
			var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			var row = grid.GetDataRow(grid.FocusedRowHandle);
			// releaseChecked holds a bool for the rows built by Load.
			var chkValue = Convert.ToBoolean(row[releaseChecked], CultureInfo.InvariantCulture);
			// On unchecked rows the UON cell opens read-only, so only releases being ordered can
			// be given a UON.
			if (chkValue == false)
				grid.ActiveEditor.Properties.ReadOnly = ("releaseUon" == gridView1.FocusedColumn.FieldName);
		}

		/// <summary>
		/// Keeps the file name in step with a UON edited in the grid.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName.Equals("releaseUon"))
			{
				var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
				var row = grid.GetDataRow(grid.FocusedRowHandle);
				var chkValue = Convert.ToBoolean(row[releaseChecked], CultureInfo.InvariantCulture);
				// The file name tracks the UON only when exactly one release is checked, because
				// several releases produce one file each.
				if (chkValue && checkedReleases.Count == 1)
				{
					// e.Value is the new UON, e.g. "ORD7" with ".rdx" gives "ORD7.rdx".
					textBoxOutputFilename.Text = e.Value + GetProductionOutputFileExtension();
					// OK follows the special-character check on the edited value.
					simpleButton_OrderMat_OK.Enabled = !CommonDialogsUtilities.CheckForSpecialCharacters(grid.EditingValue.ToString());
				}
			}
		}

		/// <summary>
		/// Sets the file name to the UON of the first checked row plus the extension. Later checked
		/// rows are ignored.
		/// </summary>
		private void SetOutputFileNameForAsaRdx()
		{
			for (int rowHandle = 0; rowHandle < gridView1.DataRowCount; ++rowHandle)
			{
				var row = gridView1.GetDataRow(rowHandle);
				if (row[releaseChecked].ToString().Equals("True"))
				{
					// A blank UON leaves just the extension.
					textBoxOutputFilename.Text = row[releaseUon].ToString() + GetProductionOutputFileExtension();
					break;
				}
			}
		}

		/// <summary>
		/// Blocks file-name characters typed into the UON column while exactly one release is
		/// checked.
		/// </summary>
		private void gridView1_KeyPress(object sender, KeyPressEventArgs e)
		{
			var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			if (view.FocusedColumn.FieldName == "releaseUon" && checkedReleases.Count == 1)
			{
				// Matches any string containing \ " < > : ? * / |. Here it is applied to a single
				// typed character.
				string pattern = @"^.*[\\""<>:?*/|].*$";
				// A single character matches only when it is one of the listed ones.
				var regex = new Regex(pattern);
				if (regex.IsMatch(e.KeyChar.ToString()))
				{
					e.Handled = true;
					MessageBox.Show(Properties.Resources.Warning_OrderDialog_FileName_Validation, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void gridControl1_EditorKeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys typed into an active in-place editor arrive through the control, so they get
			// the same filter as the view's KeyPress.
			var grid = sender as DevExpress.XtraGrid.GridControl;
			gridView1_KeyPress(grid.FocusedView, e);
		}

		/// <summary>
		/// updated the selected release with UON value
		/// </summary>
		public void UpdateSelectedReleaseUonData()
		{
			// Runs on OK, after the row UONs have their final values.
			for (int rowHandle = 0; rowHandle < gridView1.DataRowCount; ++rowHandle)
			{
				var row = gridView1.GetDataRow(rowHandle);
				if (row[releaseChecked].ToString().Equals("True"))
				{
					var displayReleaseNo = MmDataManager.GetDisplayReleaseNumber(row[releaseNo].ToString(), row[subRelease].ToString());
					var relId = 0;
					// Release id found from the display number and returned through the ref
					// argument.
					MmDataManager.GetReleaseId(displayReleaseNo, ref relId);
					// Matched by release id, so the caller's UnorderReleaseList entries carry the
					// UONs that were used for the files.
					var selectedRelease = UnorderReleaseList.FirstOrDefault(rel => rel.ReleaseId == relId);
					if (selectedRelease != null)
					{
						selectedRelease.UON = row[releaseUon].ToString();
					}
				}
			}
		}

		private void OrderMaterialsDialog_Shown(object sender, EventArgs e)
		{
			// Runs after Load, so for aSaRdx with one release it replaces the name Load built from
			// the release number with that release's UON.
			if (ProductionSystem.Equals(aSaRdxProductionSystemName) 
					&& checkedReleases.Count == 1
					&& !checkedReleases[0].Equals("UNASSIGNED")
					)
			{
				textBoxOutputFilename.Text = CurrentReleaseUon + GetProductionOutputFileExtension();
			}
		}

		private void InitializeDialog()
		{
			// Columns must exist before best fit and layout restore. Visibility is set after the
			// restore, so a saved layout cannot show the UON column or hide the sub-release
			// column.
			gridControl1.ForceInitialize();
			gridView1.BestFitColumns();
			RestoreOrderMaterialsDialogLayout();
			ColReleaseUON.Visible = false;
			ColSubRelease.Visible = MmDataManager.IsSubReleaseEnabled;
			if (ColSubRelease.Visible)
				ColSubRelease.VisibleIndex = ColReleaseNo.VisibleIndex + 1;
		}

		/// <summary>
		/// Rejects a UON typed in the grid when another row already uses it.
		/// </summary>
		private void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (gridView1.FocusedColumn.Name.Equals(ColReleaseUON.Name, StringComparison.InvariantCulture))
			{
				if (IsDuplicateReleaseUONInTheFocusedRow(e))
				{
					// Rejecting the value keeps the editor open with the error text until the UON
					// is changed.
					e.Valid = false;
					e.ErrorText = Properties.Resources.Warning_Valid_Unique_Order_Number;
				}
			}
		}

		/// <summary>
		/// A helper function to check if the UON that is currently being typed
		/// is already present in the dialog. In such an instance, we want to exit early.
		/// </summary>
		/// <returns></returns>
		private bool IsDuplicateReleaseUONInTheFocusedRow(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			// A null editor value counts as no duplicate.
			if (e.Value is null)
			{
				return false;
			}
			var proposedUON = e.Value.ToString();
			var rowCount = gridView1.RowCount;
			for (var currentRowIndex = 0; currentRowIndex < rowCount; currentRowIndex++)
			{
				// The focused row is skipped so an unchanged UON does not match itself. Blank UONs
				// in other rows never count as duplicates.
				if (currentRowIndex == gridView1.FocusedRowHandle)
				{
					continue; // skip the current row that the user is in.
				}

				// Read as a string. A cell that is null or not a string gives null and is skipped.
				var value = gridView1.GetRowCellValue(currentRowIndex, ColReleaseUON.FieldName) as string;
				if (string.IsNullOrWhiteSpace(value))
				{
					continue; // skip rows where value is empty.
				}

				// Case-sensitive comparison: "ORD1" and "ord1" are treated as different.
				if (value.Equals(proposedUON, StringComparison.InvariantCulture))
				{
					return true;
				}
			}

			return false;
		}

		private void OrderMaterialsDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for OK, Cancel and the close box alike.
			DialogUtility.SaveDialogSettings(this);
		}
	}
}
