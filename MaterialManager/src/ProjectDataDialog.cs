/*
 * Lets the user view and edit the header and footer fields of each drawing sheet in a two-column
 * grid, then writes all sheets back through MaterialDataManager on OK. On load, every sheet except
 * UNASSIGNED is added to the sheet combo, and its MmHeader and MmFooter are cached in two parallel
 * lists that share the combo's indexes. LoadProjectData rebuilds the grid table in EFieldName
 * order for the selected sheet. The grid handlers cast row handles to EFieldName to grey out
 * cells, block editing and write edits back into the cached objects, and user fields are kept as
 * "label<>value" strings. OK saves every cached sheet, saves any header revision overrides
 * collected in HeaderRevMark by the child revision dialog, and raises InvalidateSOD for sheets
 * that need it. MmDataManager must be set before the form is shown, because load, OK, help and the
 * grid reload all dereference it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using MaterialManager.DataManager;

namespace MaterialManager
{
	/// <summary>
	/// Summary description for ProjectData.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false),
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ProjectDataDialog : System.Windows.Forms.Form
	{
        #region Public Properties
        /// <summary>
        /// The data manager that supplies drawing sheets, headers, footers, country, help path and
        /// revision data, and that receives every save. Nothing here checks it for null, so the
        /// caller must assign it before ShowDialog.
        /// </summary>
        public MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }
		#endregion Public Properties

		#region Public Methods
		/// <summary>
		/// Builds the in-memory revision override table with Drawsheet, PageNo and RevMark columns.
		/// MmDataManager starts null and must be set before the form loads or Help is used.
		/// </summary>
		public ProjectDataDialog()
		{
			// Builds all designer controls and wires the grid, combo, button and form events
			// before any of the caches below exist; no handler can run until the form is shown, so
			// this order is harmless.
			InitializeComponent();		
			MmDataManager = null;
			
			// m_aHeader and m_aFooter start empty and are filled only by Load, one entry per combo
			// item.
			m_aHeader = new ArrayList();
			m_aFooter = new ArrayList();
			InvalidSod = new ArrayList();
			// HeaderRevMark lives for the dialog's lifetime, so override rows fetched for a sheet
			// are kept and reused if the override dialog is opened again for that sheet.
			HeaderRevMark = new System.Data.DataTable();

			ColHeaderDrawing=new DataColumn();
			ColHeaderDrawing.DataType = System.Type.GetType("System.Int32");
			ColHeaderDrawing.ColumnName = "Drawsheet";
			HeaderRevMark.Columns.Add (ColHeaderDrawing);
			
			ColHeaderPage = new DataColumn();
			ColHeaderPage.DataType = System.Type.GetType("System.Int32");
			ColHeaderPage.ColumnName = "PageNo";
			HeaderRevMark.Columns.Add (ColHeaderPage);

			ColHeaderRevMark = new DataColumn();
			ColHeaderRevMark.DataType = System.Type.GetType("System.String");
			ColHeaderRevMark.ColumnName = "RevMark";
			HeaderRevMark.Columns.Add (ColHeaderRevMark);
			// A DateTimeFormatInfo created this way starts with the invariant short date pattern
			// "MM/dd/yyyy"; Load changes it only for Australia, New Zealand and Singapore, and OK
			// then reads the pattern to decide whether to rewrite dates.
			dateFormat = new System.Globalization.DateTimeFormatInfo();
		}

		/// <summary>
		/// Only forwards to the base Form; the dialog holds no extra resources of its own to
		/// release.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion Public Methods

		#region EnumDeclaration

		/// <summary>
		/// Each value equals the grid row index that LoadProjectData gives that field, 0 for Job
		/// Number through 42 for the twentieth user field, so the enum and the row order must
		/// change together.
		/// </summary>
		private enum EFieldName
		{
			FN_JobNumber,
			FN_DrawingNumber,
			FN_Customer,
			FN_ProjectName,
			FN_Address,
			FN_SiteRef1,
			FN_SiteRef2,
			FN_DatePrepared,
			FN_PreparedBy,
			FN_RevisionMark,
			FN_DateIssued,
			FN_CheckedBy,
			FN_FootNote1,
			FN_FootNote2,
			FN_Location,
			FN_MaterialFor,
			FN_DrawingSetNumber,
			FN_Code,
			FN_Originator,
			FN_Zone,
			FN_Level,
			FN_Type,
			FN_Role,
			FN_UserField1,
			FN_UserField2,
			FN_UserField3,
			FN_UserField4,
			FN_UserField5,
			FN_UserField6,
			FN_UserField7,
			FN_UserField8,
			FN_UserField9,
			FN_UserField10,
			FN_UserField11,
			FN_UserField12,
			FN_UserField13,
			FN_UserField14,
			FN_UserField15,
			FN_UserField16,
			FN_UserField17,
			FN_UserField18,
			FN_UserField19,
			FN_UserField20,
		}

		#endregion EnumDeclaration

        #region Private Methods
        /// <summary>
        /// Designer layout: gridProjectData is bound to ProjectDataTable (FieldName and FieldValue
        /// columns) with gridView1 as its main view, and both grid columns use a text editor capped
        /// at 75 characters. The OK and Cancel buttons carry DialogResult values, Cancel is also
        /// the form's CancelButton, and the sheet combo disables free text so only listed sheet
        /// numbers can be chosen. Hooks are attached for row styling, editor gating, cell changes,
        /// combo selection, all four buttons, Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDataDialog));
			this.panel2 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.labelProjDataHeaderTitle = new System.Windows.Forms.Label();
			this.gpBox_Dummy = new System.Windows.Forms.GroupBox();
			this.gridProjectData = new DevExpress.XtraGrid.GridControl();
			this.ProjectDataTable = new System.Data.DataTable();
			this.FieldName = new System.Data.DataColumn();
			this.FieldValue = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFieldName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colFieldValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridViewProjectData = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFieldValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnProjDataOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnProjData_Help = new DevExpress.XtraEditors.SimpleButton();
			this.btnProjData_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.datasetProjectData = new System.Data.DataSet();
			this.labelProjData_DS = new System.Windows.Forms.Label();
			this.comboProjData_DS = new DevExpress.XtraEditors.ComboBoxEdit();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
			this.btnHeaderRevision = new DevExpress.XtraEditors.SimpleButton();
			this.panel2.SuspendLayout();
			this.gpBox_Dummy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProjectData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProjectDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProjectData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetProjectData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProjData_DS.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.labelProjDataHeaderTitle);
			this.panel2.Location = new System.Drawing.Point(-1, -1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(425, 67);
			this.panel2.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(5, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(416, 39);
			this.label9.TabIndex = 1;
			this.label9.Text = resources.GetString("label9.Text");
			// 
			// labelProjDataHeaderTitle
			// 
			this.labelProjDataHeaderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelProjDataHeaderTitle.Location = new System.Drawing.Point(7, 4);
			this.labelProjDataHeaderTitle.Name = "labelProjDataHeaderTitle";
			this.labelProjDataHeaderTitle.Size = new System.Drawing.Size(224, 16);
			this.labelProjDataHeaderTitle.TabIndex = 0;
			this.labelProjDataHeaderTitle.Text = "Edit Header and Footer";
			// 
			// gpBox_Dummy
			// 
			this.gpBox_Dummy.Controls.Add(this.gridProjectData);
			this.gpBox_Dummy.Location = new System.Drawing.Point(14, 106);
			this.gpBox_Dummy.Name = "gpBox_Dummy";
			this.gpBox_Dummy.Size = new System.Drawing.Size(385, 237);
			this.gpBox_Dummy.TabIndex = 2;
			this.gpBox_Dummy.TabStop = false;
			// 
			// gridProjectData
			// 
			this.gridProjectData.DataSource = this.ProjectDataTable;
			this.gridProjectData.Location = new System.Drawing.Point(1, 5);
			this.gridProjectData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridProjectData.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridProjectData.MainView = this.gridView1;
			this.gridProjectData.Name = "gridProjectData";
			this.gridProjectData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																													this.repositoryItemTextEdit1});
			this.gridProjectData.Size = new System.Drawing.Size(382, 241);
			this.gridProjectData.TabIndex = 0;
			this.gridProjectData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridView1});
			// 
			// ProjectDataTable
			// 
			this.ProjectDataTable.Columns.AddRange(new System.Data.DataColumn[] {
																					this.FieldName,
																					this.FieldValue});
			this.ProjectDataTable.TableName = "ProjectDataTable";
			// 
			// FieldName
			// 
			this.FieldName.Caption = "Field Name";
			this.FieldName.ColumnName = "FieldName";
			// 
			// FieldValue
			// 
			this.FieldValue.Caption = "Value";
			this.FieldValue.ColumnName = "FieldValue";
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.colFieldName1,
																							 this.colFieldValue1});
			this.gridView1.GridControl = this.gridProjectData;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowRowSizing = true;
			this.gridView1.OptionsFind.AllowFindPanel = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
			this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			// 
			// colFieldName1
			// 
			this.colFieldName1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.colFieldName1.AppearanceHeader.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.colFieldName1.AppearanceHeader.Options.UseBackColor = true;
			this.colFieldName1.Caption = "Field Name";
			this.colFieldName1.ColumnEdit = this.repositoryItemTextEdit1;
			this.colFieldName1.FieldName = "FieldName";
			this.colFieldName1.Name = "colFieldName1";
			this.colFieldName1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldName1.OptionsColumn.AllowMove = false;
			this.colFieldName1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldName1.OptionsColumn.ShowInCustomizationForm = false;
			this.colFieldName1.Visible = true;
			this.colFieldName1.VisibleIndex = 0;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.MaxLength = 75;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// colFieldValue1
			// 
			this.colFieldValue1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.colFieldValue1.AppearanceHeader.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.colFieldValue1.AppearanceHeader.Options.UseBackColor = true;
			this.colFieldValue1.Caption = "Value";
			this.colFieldValue1.ColumnEdit = this.repositoryItemTextEdit1;
			this.colFieldValue1.FieldName = "FieldValue";
			this.colFieldValue1.Name = "colFieldValue1";
			this.colFieldValue1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldValue1.OptionsColumn.AllowMove = false;
			this.colFieldValue1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldValue1.OptionsColumn.ShowInCustomizationForm = false;
			this.colFieldValue1.OptionsFilter.AllowFilter = false;
			this.colFieldValue1.Visible = true;
			this.colFieldValue1.VisibleIndex = 1;
			// 
			// gridViewProjectData
			// 
			this.gridViewProjectData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									  this.colFieldName,
																									  this.colFieldValue});
			this.gridViewProjectData.Name = "gridViewProjectData";
			this.gridViewProjectData.OptionsCustomization.AllowFilter = false;
			this.gridViewProjectData.OptionsCustomization.AllowGroup = false;
			this.gridViewProjectData.OptionsCustomization.AllowSort = false;
			this.gridViewProjectData.OptionsFind.AllowFindPanel = false;
			this.gridViewProjectData.OptionsView.ShowGroupPanel = false;
			// 
			// colFieldName
			// 
			this.colFieldName.Caption = "Field Name";
			this.colFieldName.FieldName = "FieldName";
			this.colFieldName.Name = "colFieldName";
			this.colFieldName.OptionsColumn.AllowFocus = false;
			this.colFieldName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldName.OptionsColumn.AllowMove = false;
			this.colFieldName.OptionsColumn.AllowSize = false;
			this.colFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldName.OptionsColumn.ShowInCustomizationForm = false;
			this.colFieldName.OptionsFilter.AllowFilter = false;
			this.colFieldName.Visible = true;
			this.colFieldName.VisibleIndex = 0;
			// 
			// colFieldValue
			// 
			this.colFieldValue.Caption = "Value";
			this.colFieldValue.FieldName = "FieldValue";
			this.colFieldValue.Name = "colFieldValue";
			this.colFieldValue.OptionsColumn.AllowFocus = false;
			this.colFieldValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldValue.OptionsColumn.AllowMove = false;
			this.colFieldValue.OptionsColumn.AllowSize = false;
			this.colFieldValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFieldValue.OptionsColumn.ShowInCustomizationForm = false;
			this.colFieldValue.OptionsFilter.AllowFilter = false;
			this.colFieldValue.Visible = true;
			this.colFieldValue.VisibleIndex = 1;
			// 
			// btnProjDataOK
			// 
			this.btnProjDataOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnProjDataOK.Image = ((System.Drawing.Image)(resources.GetObject("btnProjDataOK.Image")));
			this.btnProjDataOK.Location = new System.Drawing.Point(189, 360);
			this.btnProjDataOK.Name = "btnProjDataOK";
			this.btnProjDataOK.Size = new System.Drawing.Size(68, 25);
			this.btnProjDataOK.TabIndex = 3;
			this.btnProjDataOK.Text = "OK";
			this.btnProjDataOK.Click += new System.EventHandler(this.btnProjDataOK_Clicked);
			// 
			// btnProjData_Help
			// 
			this.btnProjData_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnProjData_Help.Image = ((System.Drawing.Image)(resources.GetObject("btnProjData_Help.Image")));
			this.btnProjData_Help.Location = new System.Drawing.Point(334, 360);
			this.btnProjData_Help.Name = "btnProjData_Help";
			this.btnProjData_Help.Size = new System.Drawing.Size(68, 25);
			this.btnProjData_Help.TabIndex = 5;
			this.btnProjData_Help.Text = "Help";
			this.btnProjData_Help.Click += new System.EventHandler(this.btnProjData_Help_Clicked);
			// 
			// btnProjData_Cancel
			// 
			this.btnProjData_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnProjData_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnProjData_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btnProjData_Cancel.Image")));
			this.btnProjData_Cancel.Location = new System.Drawing.Point(262, 360);
			this.btnProjData_Cancel.Name = "btnProjData_Cancel";
			this.btnProjData_Cancel.Size = new System.Drawing.Size(68, 25);
			this.btnProjData_Cancel.TabIndex = 4;
			this.btnProjData_Cancel.Text = "Cancel";
			this.btnProjData_Cancel.Click += new System.EventHandler(this.btnProjData_Cancel_Clicked);
			// 
			// datasetProjectData
			// 
			this.datasetProjectData.DataSetName = "NewDataSet";
			this.datasetProjectData.Locale = new System.Globalization.CultureInfo("en-US");
			this.datasetProjectData.Tables.AddRange(new System.Data.DataTable[] {
																					this.ProjectDataTable});
			// 
			// labelProjData_DS
			// 
			this.labelProjData_DS.Location = new System.Drawing.Point(17, 87);
			this.labelProjData_DS.Name = "labelProjData_DS";
			this.labelProjData_DS.Size = new System.Drawing.Size(78, 14);
			this.labelProjData_DS.TabIndex = 1;
			this.labelProjData_DS.Text = "Drawing sheet";
			// 
			// comboProjData_DS
			// 
			this.comboProjData_DS.EditValue = "";
			this.comboProjData_DS.Location = new System.Drawing.Point(103, 83);
			this.comboProjData_DS.Name = "comboProjData_DS";
			this.comboProjData_DS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboProjData_DS.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.comboProjData_DS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboProjData_DS.Size = new System.Drawing.Size(238, 22);
			this.comboProjData_DS.TabIndex = 2;
			this.comboProjData_DS.SelectedIndexChanged += new System.EventHandler(this.comboProjData_DS_SelectedIndexChanged);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			// 
			// btnHeaderRevision
			// 
			this.btnHeaderRevision.Location = new System.Drawing.Point(14, 360);
			this.btnHeaderRevision.Name = "btnHeaderRevision";
			this.btnHeaderRevision.Size = new System.Drawing.Size(140, 25);
			this.btnHeaderRevision.TabIndex = 6;
			this.btnHeaderRevision.Text = " Override Header Revision ";
			this.btnHeaderRevision.Click += new System.EventHandler(this.btnHeaderRevision_Click);
			// 
			// ProjectDataDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnProjData_Cancel;
			this.ClientSize = new System.Drawing.Size(420, 393);
			this.Controls.Add(this.btnHeaderRevision);
			this.Controls.Add(this.comboProjData_DS);
			this.Controls.Add(this.labelProjData_DS);
			this.Controls.Add(this.btnProjDataOK);
			this.Controls.Add(this.btnProjData_Help);
			this.Controls.Add(this.btnProjData_Cancel);
			this.Controls.Add(this.gpBox_Dummy);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectDataDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Header and Footer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectDataDialog_FormClosing);
			this.Load += new System.EventHandler(this.ProjectDataDialog_Load);
			this.panel2.ResumeLayout(false);
			this.gpBox_Dummy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProjectData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProjectDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewProjectData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datasetProjectData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboProjData_DS.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Opens the help topic for this dialog; sApplicationPath starts null and is filled through
		/// the ref argument.
		/// </summary>
		private void btnProjData_Help_Clicked(object sender, System.EventArgs e)
		{
			string sApplicationPath=null;
			// Help files are resolved relative to the application path reported by the data
			// manager.
			MmDataManager.GetApplicationPath(ref sApplicationPath);
			// The installed path has to be set before ShowHelp, so that the topic is looked up
			// under the application folder.
			Help.SetInstalledPath(sApplicationPath);
			Help.ShowHelp(this.Handle,"MM_Edit_Header_Footer");
		}

		/// <summary>
		/// The button's DialogResult of Cancel also closes a modal dialog; Close here makes sure
		/// the form shuts without saving anything cached in m_aHeader or m_aFooter.
		/// </summary>
		private void btnProjData_Cancel_Clicked(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves every sheet, not only the one on display. m_aHeader and m_aFooter are indexed by
		/// combo position, so the combo items and the cached lists must stay in step.
		/// </summary>
		private void btnProjDataOK_Clicked(object sender, System.EventArgs e)
		{
			// The wait cursor is shown for the whole save loop and put back just before the form
			// closes.
			Cursor currentCursor=Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// A scratch value reused for every date conversion in the loop below.
			System.DateTime test = new DateTime();
			for (int i=0;i<comboProjData_DS.Properties.Items.Count;i++)
			{
				// The combo text is the drawing sheet number; it is also the string passed to
				// InvalidateSOD.
				string strTmp = comboProjData_DS.Properties.Items[i].ToString();
				int iAccDrawingSheetId=0;
				// Each combo entry is a drawing sheet number; the id used for saving is looked up
				// from it.
				MmDataManager.GetDrawingSheetId(strTmp,ref iAccDrawingSheetId);

				// Casting by the combo index works only because Load added one header and footer
				// per combo item in the same order, and trimmed the combo if an exception cut that
				// short.
				MmHeader aHeader = (MmHeader)m_aHeader[i];
				MmFooter aFooter = (MmFooter)m_aFooter[i];
				// This branch runs for the USA and for any country the Load switch does not cover,
				// since both keep the "MM/dd/yyyy" pattern. Each non-empty date is parsed with the
				// current culture and rewritten with DateTime.ToString(), which adds a time part;
				// under en-US "3/5/2024" becomes "3/5/2024 12:00:00 AM". Text that cannot be
				// parsed throws here, which stops the loop with earlier sheets already written.
				if(dateFormat.ShortDatePattern =="MM/dd/yyyy")
				{					
					if(aHeader.DrawnDate != null && aHeader.DrawnDate !="")
					{
						test = Convert.ToDateTime(aHeader.DrawnDate);
						aHeader.DrawnDate = test.ToString();
					}
					if(aHeader.CheckedDate != null && aHeader.CheckedDate !="")
					{
						test = Convert.ToDateTime(aHeader.CheckedDate);
						aHeader.CheckedDate = test.ToString();
					}
					if(aHeader.IssuedDate != null && aHeader.IssuedDate !="")
					{
						test = Convert.ToDateTime(aHeader.IssuedDate);
						aHeader.IssuedDate = test.ToString();
					}
				}
				// The same header and footer are written twice, with the second argument 0 and
				// then 1.
				MmDataManager.UpdateHeaderFooterData(iAccDrawingSheetId, 0, 0, aHeader, aFooter);
				MmDataManager.UpdateHeaderFooterData(iAccDrawingSheetId, 1, 0, aHeader, aFooter);
				// ProjectDialogInvalidSod is set by any cell edit, so one edit causes every sheet
				// to be invalidated.
				if(ProjectDialogInvalidSod)
					InvalidateSOD(strTmp);
				
				// Revision overrides are saved once per sheet, on the first matching row;
				// UpdateReportHeaderRev takes the whole table together with the sheet id.
				foreach ( DataRow headerRow in HeaderRevMark.Rows )
				{
					// Override rows exist only for sheets whose revision dialog was opened, so
					// most sheets find no match and save no override.
					if(Convert.ToInt32(headerRow["Drawsheet"],CultureInfo.InvariantCulture)==iAccDrawingSheetId)
					{					
						MmDataManager.UpdateReportHeaderRev(iAccDrawingSheetId,HeaderRevMark);
						// InvalidSod holds sheet ids that the revision dialog has marked as
						// changed.
						if(InvalidSod.Contains(iAccDrawingSheetId))
						{
							InvalidateSOD(strTmp);
							// Both branches leave the row loop, so UpdateReportHeaderRev runs at
							// most once per sheet even though the table holds one row per page.
							break;
						}
						else
						{
							break;
						}
					}
				}
			}
			// Restored before Close so that the wait cursor does not stay on after the dialog
			// goes.
			Cursor.Current=currentCursor;
			Close();
		}

		/// <summary>
		/// Fills the sheet combo and the header and footer caches, defaulting null fields, then
		/// shows the current sheet. Any exception is shown in a message box, leaving the dialog
		/// open in whatever state it had reached.
		/// </summary>
		private void ProjectDataDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Saved settings are restored first, so the size and position are applied even if
				// the load later fails or closes the dialog early.
				DialogUtility.RestoreDialogSettings(this);
				// Only these countries replace the resource text of the description label; any
				// other country keeps the text loaded by InitializeComponent.
				if (MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_AUSTRALIA) ||
					MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_NEW_ZEALAND))
				{
					label9.Text = "View the header and footer information for this drawing sheet and complete any unavailable data. You can also create new custom fields that can be used in your customised printed reports and AutoCAD tables.";
				}
				else if (MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_USA))
				{
					label9.Text = "View the header and footer information for this drawing sheet and complete any unavailable data. You can also create new custom fields that can be used in your customized printed reports and AutoCAD tables.";
				}
				if (MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_SINGAPORE))
				{
					label9.Text = "View the header and footer information for this drawing sheet and complete any unavailable data. You can also create new custom fields that can be used in your customised printed reports and AutoCAD tables.";
				}
				// When the embedded icon resource is missing the stream is null and the designer
				// icon is kept.
				Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("MaterialManager.res.RC.ico");
				if (iconStream != null)
				{
                    Icon icon = new Icon(iconStream);
					Icon = icon;
					// The stream is released once the Icon has been built from it.
					iconStream.Dispose();
				}

				MmDrawingSheet[] drawingSheets = null;
				// Fetches every drawing sheet; the array may come back null, which the next check
				// handles.
				MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref drawingSheets);
				
				// With no sheets, or only the UNASSIGNED sheet, the dialog closes without showing
				// anything.
				if(drawingSheets==null || drawingSheets.Length<=0)
				{
					MessageBox.Show("Project data cannot be displayed since no drawing sheets are available.");
					Close();
					return;
				}
				//To handle the drawingsheguments == UNASSIGNED
				if (drawingSheets.Length == 1 && drawingSheets[0].DrawingSheetNo.CompareTo("UNASSIGNED") == 0)
				{
					Close();
					return;
				}
				// Countries not covered below leave strDateFormat empty, so ToString("") gives the
				// default general format.
				string strDateFormat = "";
				// Sets the window title and the date pattern together; a country outside these
				// cases keeps the designer title and an empty pattern.
				switch (MmDataManager.Country)
				{
					case ECountry.EC_AUSTRALIA:
					case ECountry.EC_NEW_ZEALAND:
						this.Text = MmDataManager.ProductName + " - Edit Header and Footer";
						strDateFormat ="dd/MM/yyyy";
						dateFormat.ShortDatePattern = "dd/MM/yyyy";
						break;
					case ECountry.EC_USA:
						this.Text = MmDataManager.ProductName + " - Edit Header and Footer";
						strDateFormat = "MM/dd/yyyy";
						dateFormat.ShortDatePattern = "MM/dd/yyyy";
						break;
					case ECountry.EC_SINGAPORE:
						this.Text = MmDataManager.ProductName + " - Edit Header and Footer";
						strDateFormat = "dd/MM/yyyy";
						dateFormat.ShortDatePattern = "dd/MM/yyyy";
						break;
				}				
				// Today's date is formatted with the country pattern for use as the default
				// prepared date and checked date. Example: with dd/MM/yyyy, 5 March 2024 becomes
				// "05/03/2024".
				string strDate = DateTime.Today.ToString();
				DateTime td = Convert.ToDateTime(strDate);
				strDate = td.ToString(strDateFormat);
				
				// Reused for every stored date parsed below.
				DateTime dt = new DateTime();				

				// The combo is rebuilt from scratch so that its indexes start at 0 in step with
				// the empty header and footer lists.
				comboProjData_DS.Properties.Items.Clear();
				string sDwgSheet="";
				int iDwgSheetId = 0;

				for(int i=0;i<drawingSheets.Length;i++)
				{
					// sDwgSheet is reused below as scratch for date strings, so after the first
					// date it no longer holds the sheet number.
					sDwgSheet = drawingSheets[i].DrawingSheetNo;
					// UNASSIGNED sheets are skipped, so combo index i and the list index agree
					// only among the sheets that were added.
					if(sDwgSheet.CompareTo("UNASSIGNED") !=0 )
					{
						// The sheet number is added to the combo before its header is fetched and
						// checked; if anything below throws, the combo is one item ahead of the
						// lists, and the catch block removes that item.
						iDwgSheetId		= drawingSheets[i].DrawingSheetId;
						comboProjData_DS.Properties.Items.Add(sDwgSheet);
						MmHeader aHeader = new MmHeader();
						MmFooter aFooter = new MmFooter();
						// Fills aHeader and aFooter for this sheet id, replacing the blank objects
						// created just above.
						MmDataManager.GetDrawingSheetHeaderAndFooter(iDwgSheetId, ref aHeader, ref aFooter);

						if (aHeader.CheckedBy == null)
							aHeader.CheckedBy = "";

						// A null checked date defaults to today; an existing one is parsed with
						// the current culture and shown as a short date. A value that cannot be
						// parsed throws and ends the whole load.
						if (aHeader.CheckedDate == null)
							aHeader.CheckedDate =strDate;
						else if (aHeader.CheckedDate.Length > 0)
						{
							sDwgSheet=aHeader.CheckedDate;
							dt=Convert.ToDateTime(sDwgSheet);
							aHeader.CheckedDate=dt.ToShortDateString();
						}

						// Unlike the prepared and checked dates, an empty or missing issued date
						// stays empty rather than taking today's date.
						if (String.IsNullOrEmpty(aHeader.IssuedDate))
							aHeader.IssuedDate = string.Empty;
						else
						{
							sDwgSheet=aHeader.IssuedDate;
							dt=Convert.ToDateTime(sDwgSheet);
							aHeader.IssuedDate=dt.ToShortDateString();
						}

						if (aHeader.CompanyName == null)
							aHeader.CompanyName = "";

						if (aHeader.CustomerName == null)
							aHeader.CustomerName = "";

						if (aHeader.DrawnBy == null)
							aHeader.DrawnBy = "";

						// A null prepared date takes today's date in the country pattern, an empty
						// one stays empty, and any other value is reformatted as a short date; for
						// example, a stored "2024-03-05" becomes "05/03/2024" under an en-AU
						// culture.
						if (aHeader.DrawnDate == null)
							aHeader.DrawnDate = strDate;
						else if (aHeader.DrawnDate.Length > 0)
						{
							sDwgSheet=aHeader.DrawnDate;
							dt=Convert.ToDateTime(sDwgSheet);
							aHeader.DrawnDate=dt.ToShortDateString();
						}
                        
						if (aHeader.RevisionMark == null)
							aHeader.RevisionMark = "";

						if (aHeader.Address == null)
							aHeader.Address = string.Empty;

						if (aHeader.SiteReference1 == null)
							aHeader.SiteReference1 = "";

						if (aHeader.SiteReference2 == null)
							aHeader.SiteReference2 = "";

						if (aHeader.JobName == null)
							aHeader.JobName = "";

						// Empty user fields get a default label and an empty value, such as "User
						// Field 1<>", so that SplitUserField and ManipulateUserField always find a
						// separator.
						if (String.IsNullOrEmpty(aHeader.UserField1))
							aHeader.UserField1 = "User Field 1<>";

						if (String.IsNullOrEmpty(aHeader.UserField2))
							aHeader.UserField2 = "User Field 2<>";

						if (String.IsNullOrEmpty(aHeader.UserField3))
							aHeader.UserField3 = "User Field 3<>";

						if (String.IsNullOrEmpty(aHeader.UserField4))
							aHeader.UserField4 = "User Field 4<>";

						if (String.IsNullOrEmpty(aHeader.UserField5))
							aHeader.UserField5 = "User Field 5<>";

						if (String.IsNullOrEmpty(aHeader.UserField6))
							aHeader.UserField6 = "User Field 6<>";

						if (String.IsNullOrEmpty(aHeader.UserField7))
							aHeader.UserField7 = "User Field 7<>";

						if (String.IsNullOrEmpty(aHeader.UserField8))
							aHeader.UserField8 = "User Field 8<>";

						if (String.IsNullOrEmpty(aHeader.UserField9))
							aHeader.UserField9 = "User Field 9<>";

						if (String.IsNullOrEmpty(aHeader.UserField10))
							aHeader.UserField10 = "User Field 10<>";

						if (String.IsNullOrEmpty(aHeader.UserField11))
							aHeader.UserField11 = "User Field 11<>";

						if (String.IsNullOrEmpty(aHeader.UserField12))
							aHeader.UserField12 = "User Field 12<>";

						if (String.IsNullOrEmpty(aHeader.UserField13))
							aHeader.UserField13 = "User Field 13<>";

						if (String.IsNullOrEmpty(aHeader.UserField14))
							aHeader.UserField14 = "User Field 14<>";

						if (String.IsNullOrEmpty(aHeader.UserField15))
							aHeader.UserField15 = "User Field 15<>";

						if (String.IsNullOrEmpty(aHeader.UserField16))
							aHeader.UserField16 = "User Field 16<>";

						if (String.IsNullOrEmpty(aHeader.UserField17))
							aHeader.UserField17 = "User Field 17<>";

						if (String.IsNullOrEmpty(aHeader.UserField18))
							aHeader.UserField18 = "User Field 18<>";

						if (String.IsNullOrEmpty(aHeader.UserField19))
							aHeader.UserField19 = "User Field 19<>";

						if (String.IsNullOrEmpty(aHeader.UserField20))
							aHeader.UserField20 = "User Field 20<>";

						// Job number and drawing sheet number fall back to the sheet record only
						// when the stored header has none.
						if (aHeader.JobNumber == null)
							aHeader.JobNumber = drawingSheets[i].JobNumber;

						if (aHeader.DrawingSheetNo == null)
							aHeader.DrawingSheetNo = drawingSheets[i].DrawingSheetNo;

						if (String.IsNullOrEmpty(aHeader.Location))
							aHeader.Location = string.Empty;

						if (String.IsNullOrEmpty(aHeader.MaterialFor))
							aHeader.MaterialFor = string.Empty;

						if (aFooter.FootNote1 == null)
							aFooter.FootNote1 = "";

						if (aFooter.FootNote2 == null)
							aFooter.FootNote2 = "";

						// These coding fields always come from the drawing sheet record, replacing
						// whatever the stored header held.
						aHeader.Code = drawingSheets[i].Code;
						aHeader.Originator = drawingSheets[i].Originator;
						aHeader.Zone = drawingSheets[i].Zone;
						aHeader.Level = drawingSheets[i].Level;
						aHeader.Type = drawingSheets[i].Type;
						aHeader.Role = drawingSheets[i].Role;

						// Both objects are added only after every field of this sheet has been
						// defaulted and parsed, so a failure never leaves a half-prepared entry in
						// the lists.
						m_aHeader.Add(aHeader);
						m_aFooter.Add(aFooter);
					}
				}

				// Setting Text selects the current sheet when it is in the list; otherwise
				// SelectedIndex stays -1 and the list lookup in LoadProjectData throws.
				comboProjData_DS.Text = MmDataManager.CurrentDrawingSheet;
				// The combo's edit value is the sheet number string that LoadProjectData uses for
				// its id lookup.
				string sSelectedDwgSheet=comboProjData_DS.EditValue.ToString();
				LoadProjectData(sSelectedDwgSheet);
	
			}
			catch(Exception exp)
			{
				// Drops combo items that have no cached header, so the combo count matches
				// m_aHeader again; for example, if the third sheet's date fails to parse, the
				// combo holds three items and the list two, and one item is removed.
				while (comboProjData_DS.Properties.Items.Count > m_aHeader.Count)
					comboProjData_DS.Properties.Items.RemoveAt(comboProjData_DS.Properties.Items.Count - 1);
				MessageBox.Show(exp.Message);
			}
		}

		private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			// Grid row handles are treated directly as EFieldName, so the row order built in
			// LoadProjectData must match the enum order exactly; adding or moving a row in one
			// place without the other shifts every style and edit rule.
			EFieldName eRow = ((EFieldName)e.RowHandle);
			// Column handle 0 is the field-name column and 1 is the value column, in the order
			// they were added to gridView1.
			int iCol = e.Column.ColumnHandle;
			switch(eRow)
			{ 
				case EFieldName.FN_Customer:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;
					break;
				case EFieldName.FN_JobNumber:	
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_ProjectName:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				// Drawing number, revision mark and date issued are greyed in both columns,
				// matching the rows where ShowingEditor blocks all editing.
				case EFieldName.FN_DrawingNumber:
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_Address:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_SiteRef1:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_SiteRef2:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_DatePrepared:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_PreparedBy:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_RevisionMark:
					e.Appearance.BackColor=Color.LightGray;
					break;
				case EFieldName.FN_DateIssued:
					e.Appearance.BackColor=Color.LightGray;				
					break;
				case EFieldName.FN_CheckedBy:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_FootNote1:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_FootNote2:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_Location:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_MaterialFor:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				case EFieldName.FN_DrawingSetNumber:
					if (iCol == 0)
						e.Appearance.BackColor= Color.LightGray;				
					break;
				// The six coding fields grey only their caption cell, and their values come from
				// the drawing sheet record each time Load runs.
				case EFieldName.FN_Code:
				case EFieldName.FN_Originator:
				case EFieldName.FN_Zone:
				case EFieldName.FN_Level:
				case EFieldName.FN_Type:
				case EFieldName.FN_Role:
					if (iCol == 0)
					{
						e.Appearance.BackColor= Color.LightGray;				
					}
					break;
				// User-field rows get no special colour in either column, because both the label
				// and the value can be edited.
				case EFieldName.FN_UserField1:
				case EFieldName.FN_UserField2:				
				case EFieldName.FN_UserField3:				
				case EFieldName.FN_UserField4:
				case EFieldName.FN_UserField5:
				case EFieldName.FN_UserField6:
				case EFieldName.FN_UserField7:
				case EFieldName.FN_UserField8:
				case EFieldName.FN_UserField9:
				case EFieldName.FN_UserField10:
				case EFieldName.FN_UserField11:
				case EFieldName.FN_UserField12:
				case EFieldName.FN_UserField13:
				case EFieldName.FN_UserField14:
				case EFieldName.FN_UserField15:
				case EFieldName.FN_UserField16:
				case EFieldName.FN_UserField17:
				case EFieldName.FN_UserField18:
				case EFieldName.FN_UserField19:
				case EFieldName.FN_UserField20:
					break;
			} 
		}

		/// <summary>
		/// Decides editability per row using the same row-handle-to-EFieldName mapping as
		/// RowCellStyle. Column 0 holds the fixed field caption, so it is blocked for built-in
		/// fields; user-field rows leave both columns editable because their labels are
		/// user-defined.
		/// </summary>
		private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The focused cell is read from the view rather than the event arguments, since
			// CancelEventArgs carries no row or column.
			int iRow		= this.gridView1.FocusedRowHandle;
			int iCurFocCol	= this.gridView1.FocusedColumn.ColumnHandle;

			switch((EFieldName)iRow)
			{ 
				case EFieldName.FN_Customer:
				case EFieldName.FN_JobNumber:	
				case EFieldName.FN_ProjectName:
		
					if (iCurFocCol == 0)
						e.Cancel = true;
					else
						e.Cancel = false;					
					break;
				// These rows refuse the editor in both columns, so their values can change only
				// outside the grid.
				case EFieldName.FN_DrawingNumber:
				case EFieldName.FN_RevisionMark:
				case EFieldName.FN_DateIssued:
					e.Cancel = true;				
					break;
				case EFieldName.FN_Address:
				case EFieldName.FN_SiteRef1:
				case EFieldName.FN_SiteRef2:
				case EFieldName.FN_DatePrepared:
				case EFieldName.FN_PreparedBy:
				case EFieldName.FN_CheckedBy:
				case EFieldName.FN_FootNote1:
				case EFieldName.FN_FootNote2:
				case EFieldName.FN_Location:
				case EFieldName.FN_MaterialFor:
				case EFieldName.FN_DrawingSetNumber:				
					if (iCurFocCol == 0)
						e.Cancel = true;
					else
						e.Cancel = false;					
					break;
				case EFieldName.FN_Code:
				case EFieldName.FN_Originator:
				case EFieldName.FN_Zone:
				case EFieldName.FN_Level:
				case EFieldName.FN_Type:
				case EFieldName.FN_Role:
				case EFieldName.FN_UserField1:
				case EFieldName.FN_UserField2:				
				case EFieldName.FN_UserField3:				
				case EFieldName.FN_UserField4:
				case EFieldName.FN_UserField5:
				case EFieldName.FN_UserField6:
				case EFieldName.FN_UserField7:
				case EFieldName.FN_UserField8:
				case EFieldName.FN_UserField9:
				case EFieldName.FN_UserField10:
				case EFieldName.FN_UserField11:
				case EFieldName.FN_UserField12:
				case EFieldName.FN_UserField13:
				case EFieldName.FN_UserField14:
				case EFieldName.FN_UserField15:
				case EFieldName.FN_UserField16:
				case EFieldName.FN_UserField17:
				case EFieldName.FN_UserField18:
				case EFieldName.FN_UserField19:
				case EFieldName.FN_UserField20:
					// Leaving e.Cancel untouched keeps the grid's default, which allows the editor
					// in both columns.
					break;
			} 
			
		}

		private void comboProjData_DS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reloads the grid on each change of sheet; the cached header objects already hold any
			// edits made to the previous sheet, so nothing is lost by rebuilding.
			string sSelectedDwgSheet=comboProjData_DS.EditValue.ToString();
			LoadProjectData(sSelectedDwgSheet);
		}


		/// <summary>
		/// Rebuilds the grid for the sheet at the combo's selected index; the row order here is the
		/// EFieldName order that every grid handler depends on. m_aHeader and m_aFooter are indexed
		/// by combo position, so they must have been filled in the same order as the combo items.
		/// </summary>
		private void LoadProjectData(string sDwgSheet)
		{
			// Rows are cleared before rebuilding; row handles start again at 0, which keeps the
			// EFieldName mapping valid.
			this.ProjectDataTable.Rows.Clear();

			// With no selection this is -1, and indexing the ArrayList with it throws
			// ArgumentOutOfRangeException.
			int iActDwgSheetNum=comboProjData_DS.SelectedIndex;

			string sVal = "";

			DataRow NewRow = null;

			MmHeader aHeader = (MmHeader)m_aHeader[iActDwgSheetNum];
			MmFooter aFooter = (MmFooter)m_aFooter[iActDwgSheetNum];

			// The row shows DisplayJobNumber, and a Job Number edit writes DisplayJobNumber, while
			// Load only defaults JobNumber when it is null.
			sVal = aHeader.DisplayJobNumber;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Job Number";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.DrawingSheetNo;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Drawing Number";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.CustomerName;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Client";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.JobName;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Project Name";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.Address;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Address";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.SiteReference1;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Site Reference 1";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.SiteReference2;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Site Reference 2";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			// Load replaced a null prepared date with today's date, so this ToString call always
			// has a string to work on.
			sVal = aHeader.DrawnDate.ToString();
			NewRow			= this.ProjectDataTable.NewRow();
			if (MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_AUSTRALIA)
				|| MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_NEW_ZEALAND)
				|| MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_SINGAPORE))
			{
				NewRow[0] = "Date Prepared";
			}
			else
			{
				NewRow[0] = "Date Prepared";
			}
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.DrawnBy;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Drawn by";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.RevisionMark;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Revision Mark";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.IssuedDate.ToString();
			NewRow			= this.ProjectDataTable.NewRow();
			if (MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_AUSTRALIA)
				|| MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_NEW_ZEALAND)
				|| MmDataManager.Country.ToString() == Enum.GetName(typeof(ECountry), ECountry.EC_SINGAPORE))
			{
				NewRow[0] = "Date Issued";
			}
			else
			{
				NewRow[0] = "Date Issued";
			}
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.CheckedBy;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Checked by";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aFooter.FootNote1;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Footnote 1";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aFooter.FootNote2;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Footnote 2";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.Location;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Location";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.MaterialFor;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Material For";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			sVal = aHeader.DrawingSetNumber;
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Drawing Set Number";
			NewRow[1]		= sVal;
			this.ProjectDataTable.Rows.Add( NewRow );

			// These six values were copied from the drawing sheet record during Load, so a sheet
			// edited here shows the edit only until the dialog loads again.
			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Code";
			NewRow[1]		= aHeader.Code;
			this.ProjectDataTable.Rows.Add( NewRow );

			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Originator";
			NewRow[1]		= aHeader.Originator;
			this.ProjectDataTable.Rows.Add( NewRow );

			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Zone";
			NewRow[1]		= aHeader.Zone;
			this.ProjectDataTable.Rows.Add( NewRow );

			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Level";
			NewRow[1]		= aHeader.Level;
			this.ProjectDataTable.Rows.Add( NewRow );

			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Type";
			NewRow[1]		= aHeader.Type;
			this.ProjectDataTable.Rows.Add( NewRow );

			NewRow			= this.ProjectDataTable.NewRow();
			NewRow[0]		= "Role";
			NewRow[1]		= aHeader.Role;
			this.ProjectDataTable.Rows.Add( NewRow );

			// Loops over the twenty user-field enum values in order, so each one adds a row at the
			// index that matches its enum value.
			for (EFieldName i = EFieldName.FN_UserField1; i <= EFieldName.FN_UserField20; i++) 
			{
				string strLabel = string.Empty;
				string strValue = string.Empty;

				switch (i)
				{
					case EFieldName.FN_UserField1:
						SplitUserField(aHeader.UserField1, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField2:
						SplitUserField(aHeader.UserField2, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField3:
						SplitUserField(aHeader.UserField3, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField4:
						SplitUserField(aHeader.UserField4, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField5:
						SplitUserField(aHeader.UserField5, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField6:
						SplitUserField(aHeader.UserField6, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField7:
						SplitUserField(aHeader.UserField7, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField8:
						SplitUserField(aHeader.UserField8, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField9:
						SplitUserField(aHeader.UserField9, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField10:
						SplitUserField(aHeader.UserField10, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField11:
						SplitUserField(aHeader.UserField11, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField12:
						SplitUserField(aHeader.UserField12, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField13:
						SplitUserField(aHeader.UserField13, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField14:
						SplitUserField(aHeader.UserField14, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField15:
						SplitUserField(aHeader.UserField15, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField16:
						SplitUserField(aHeader.UserField16, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField17:
						SplitUserField(aHeader.UserField17, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField18:
						SplitUserField(aHeader.UserField18, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField19:
						SplitUserField(aHeader.UserField19, out strLabel, out strValue);
						break;
					case EFieldName.FN_UserField20:
						SplitUserField(aHeader.UserField20, out strLabel, out strValue);
						break;
				}
				// Column 0 shows the label part, so a user field appears with its own name rather
				// than a fixed caption; the defaults set in Load show as "User Field 1" through
				// "User Field 20" with empty values.
				NewRow = this.ProjectDataTable.NewRow();
				NewRow[0] = strLabel;
				NewRow[1] = strValue;
				this.ProjectDataTable.Rows.Add(NewRow);
			}

			// The id is looked up from the sheet number text, not from the combo index used above
			// for the cached header and footer.
			int iDrawingSheetId=0;
			// The override button is enabled only when the schedule sheet has been issued.
			MmDataManager.GetDrawingSheetId(sDwgSheet,ref iDrawingSheetId);
			if (!MmDataManager.IsScheduleSheetIssued(iDrawingSheetId))
			{
				this.btnHeaderRevision.Enabled = false;
			}
			else
			{
				this.btnHeaderRevision.Enabled = true;
			}
		}

		/// <summary>
		/// Writes a grid edit back into the cached header or footer for the current sheet. Client,
		/// address, both site references, job number, project name and drawing set number are
		/// copied to every sheet. Any edit sets the flag that makes OK invalidate each saved
		/// sheet's schedule.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// The selected combo index picks the cached header and footer that single-sheet edits
			// change.
			int iAct = comboProjData_DS.SelectedIndex;

			int iCol = e.Column.ColumnHandle;
			// e.Value must not be null here; ToString is called on it directly.
			string sVal = e.Value.ToString();
			// The loops that copy a value to all sheets run over the combo count, which equals the
			// list count after Load.
			int iNumSheets = comboProjData_DS.Properties.Items.Count;
			string sNewUserField = "";

			MmHeader aHeader = (MmHeader)m_aHeader[iAct];
			MmFooter aFooter = (MmFooter)m_aFooter[iAct];

			EFieldName eRow = ((EFieldName)e.RowHandle);
			switch(eRow)
			{ 

				// Client, address, both site references, job number, project name and drawing set
				// number are shared fields, so the new text is written into every cached header
				// and saved for each sheet on OK.
				case EFieldName.FN_Customer:
					// change all of the customer names
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).CustomerName = sVal;
					}
					break;
				case EFieldName.FN_Address:
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).Address = sVal;
					}
					break;
				case EFieldName.FN_SiteRef1:
					// change all of the sitereference1
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).SiteReference1 = sVal;
					}
					break;
				case EFieldName.FN_SiteRef2:
					// change all of the sitereference2
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).SiteReference2 = sVal;
					}
					break;
				case EFieldName.FN_DatePrepared:
					try
					{
						// An empty prepared date is accepted and stored as empty; non-empty text
						// is only test-parsed with the current culture, and the text itself, not a
						// reformatted date, is what gets stored.
						if (sVal.Length > 0)
							Convert.ToDateTime(sVal);
						aHeader.DrawnDate = sVal;
					}
					catch
					{
						// Text that cannot be read as a date leaves the previous value in
						// place.
						aHeader.DrawnDate = aHeader.DrawnDate;
					}
					break;
				case EFieldName.FN_PreparedBy:
					aHeader.DrawnBy = sVal;				
					break;
				// ShowingEditor refuses the editor on the issued date and drawing number rows, so
				// these two cases run only if a value reaches the grid some other way.
				case EFieldName.FN_DateIssued:
					aHeader.IssuedDate=sVal;
					break;
				case EFieldName.FN_CheckedBy:
					aHeader.CheckedBy = sVal;
					break;
				// The edit goes to DisplayJobNumber on every sheet; JobNumber itself is not
				// touched.
				case EFieldName.FN_JobNumber:
					// change all of the Job Numbers
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).DisplayJobNumber = sVal;
					}
					break;
				case EFieldName.FN_ProjectName:
					// change all of the Job Names
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).JobName = sVal;
					}
					break;
				case EFieldName.FN_DrawingNumber:
					aHeader.DrawingSheetNo = sVal;				
					break;
				case EFieldName.FN_FootNote1:
					aFooter.FootNote1 = sVal;				
					break;
				case EFieldName.FN_FootNote2:
					aFooter.FootNote2 = sVal;				
					break;

				// iCol chooses which half of the stored string is replaced. Starting from the
				// default "User Field 1<>", typing "Pour" in column 0 gives "Pour<>", and then
				// typing "Slab A" in column 1 gives "Pour<>Slab A".
				case EFieldName.FN_UserField1:
					sNewUserField = ManipulateUserField(aHeader.UserField1,sVal,iCol);
					aHeader.UserField1 = sNewUserField;
					break;
				case EFieldName.FN_UserField2:
					sNewUserField = ManipulateUserField(aHeader.UserField2,sVal,iCol);
					aHeader.UserField2 = sNewUserField;
					break;				
				case EFieldName.FN_UserField3:
					sNewUserField = ManipulateUserField(aHeader.UserField3,sVal,iCol);
					aHeader.UserField3 = sNewUserField;
					break;				
				case EFieldName.FN_UserField4:
					sNewUserField = ManipulateUserField(aHeader.UserField4,sVal,iCol);
					aHeader.UserField4 = sNewUserField;
					break;				
				case EFieldName.FN_UserField5:
					sNewUserField = ManipulateUserField(aHeader.UserField5,sVal,iCol);
					aHeader.UserField5 = sNewUserField;
					break;				
				case EFieldName.FN_UserField6:
					sNewUserField = ManipulateUserField(aHeader.UserField6,sVal,iCol);
					aHeader.UserField6 = sNewUserField;
					break;				
				case EFieldName.FN_UserField7:
					sNewUserField = ManipulateUserField(aHeader.UserField7,sVal,iCol);
					aHeader.UserField7 = sNewUserField;
					break;				
				case EFieldName.FN_UserField8:
					sNewUserField = ManipulateUserField(aHeader.UserField8,sVal,iCol);
					aHeader.UserField8 = sNewUserField;
					break;				
				case EFieldName.FN_UserField9:
					sNewUserField = ManipulateUserField(aHeader.UserField9,sVal,iCol);
					aHeader.UserField9 = sNewUserField;
					break;				
				case EFieldName.FN_UserField10:
					sNewUserField = ManipulateUserField(aHeader.UserField10,sVal,iCol);
					aHeader.UserField10 = sNewUserField;
					break;				
				case EFieldName.FN_UserField11:
					sNewUserField = ManipulateUserField(aHeader.UserField11,sVal,iCol);
					aHeader.UserField11 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField12:
					sNewUserField = ManipulateUserField(aHeader.UserField12,sVal,iCol);
					aHeader.UserField12 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField13:
					sNewUserField = ManipulateUserField(aHeader.UserField13,sVal,iCol);
					aHeader.UserField13 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField14:
					sNewUserField = ManipulateUserField(aHeader.UserField14,sVal,iCol);
					aHeader.UserField14 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField15:
					sNewUserField = ManipulateUserField(aHeader.UserField15,sVal,iCol);
					aHeader.UserField15 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField16:
					sNewUserField = ManipulateUserField(aHeader.UserField16,sVal,iCol);
					aHeader.UserField16 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField17:
					sNewUserField = ManipulateUserField(aHeader.UserField17,sVal,iCol);
					aHeader.UserField17 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField18:
					sNewUserField = ManipulateUserField(aHeader.UserField18,sVal,iCol);
					aHeader.UserField18 = sNewUserField;				
					break;				
				case EFieldName.FN_UserField19:
					sNewUserField = ManipulateUserField(aHeader.UserField19,sVal,iCol);
					aHeader.UserField19 = sNewUserField;				
					break;
				case EFieldName.FN_UserField20:
					sNewUserField = ManipulateUserField(aHeader.UserField20,sVal,iCol);
					aHeader.UserField20 = sNewUserField;				
					break;
				case EFieldName.FN_Location:
					aHeader.Location = sVal;				
					break;
				case EFieldName.FN_MaterialFor:
					aHeader.MaterialFor = sVal;				
					break;
				case EFieldName.FN_DrawingSetNumber:
					// change all of the drawing set number
					for(int iIndex=0;iIndex<iNumSheets;iIndex++)
					{
						((MmHeader)m_aHeader[iIndex]).DrawingSetNumber = sVal;
					}
					break;
				case EFieldName.FN_Code:
					aHeader.Code = sVal;
					break;
				case EFieldName.FN_Originator:
					aHeader.Originator = sVal;
					break;
				case EFieldName.FN_Zone:
					aHeader.Zone = sVal;
					break;
				case EFieldName.FN_Level:
					aHeader.Level = sVal;
					break;
				case EFieldName.FN_Type:
					aHeader.Type = sVal;
					break;
				case EFieldName.FN_Role:
					aHeader.Role = sVal;	
					break;
			} 

			// The list elements are references, so the entries already changed above; these
			// assignments store the same objects again.
			m_aHeader[iAct] = aHeader;
			m_aFooter[iAct] = aFooter;
			// The flag is set after every change, including one in a row whose case stores
			// nothing.
			ProjectDialogInvalidSod=true;

		}

		/// <summary>
		/// Rewrites one half of a user-field string stored as "label&lt;&gt;value" and returns the
		/// whole string; column 0 replaces the label, column 1 replaces the value. Example:
		/// "Pour&lt;&gt;Slab A" edited in column 1 with "Slab B" gives "Pour&lt;&gt;Slab B".
		/// sOriginalValue must not be null, since IndexOf is called on it directly.
		/// </summary>
		private static string ManipulateUserField(string sOriginalValue, string sValue, int iColumn)
		{
			// sValuePart receives the text before the separator and sLabelPart the text after it.
			string sValuePart = "";
			string sLabelPart = "";

			// Only the first "<>" counts; its position decides which of the three layouts below
			// applies.
			int iSplit = sOriginalValue.IndexOf("<>");
			if (iSplit >= 0)
			{
				// An empty label ("<>value"): the new label is prepended for column 0; for column
				// 1 the text after the separator is located and swapped.
				if (iSplit == 0)
				{
					// Example: "<>Slab A" edited in column 0 with "Pour" gives "Pour<>Slab A". A
					// bare "<>" also lands here, so column 1 with "Slab" gives "<>Slab".
					if (iColumn == 0)
						sOriginalValue = sValue + sOriginalValue;
					else if (iColumn == 1)
					{
						sLabelPart = sOriginalValue.Substring(iSplit + 2, sOriginalValue.Length - (iSplit + 2));
						// The label is empty, so the new value follows the separator directly.
						sOriginalValue = "<>" + sValue;
					}
				}
				else if (iSplit == sOriginalValue.Length - 2)
				{
					// The separator ends the string, so there is a label and no value; "Pour<>"
					// edited in column 1 with "Slab B" gives "Pour<>Slab B", and in column 0 with
					// "Deck" gives "Deck<>".
					if (iColumn == 0)
					{
						sValuePart = sOriginalValue.Substring(0, iSplit);
						// Replace works on every occurrence of the old label text, so a label that
						// also appears inside the value would change there too.
						sOriginalValue = sOriginalValue.Replace(sValuePart, sValue);
					}
					else if (iColumn == 1)
						sOriginalValue = sOriginalValue + sValue;
				}
				else
				{
					// Both halves are present; only the first "<>" splits them, so any later "<>"
					// stays part of the value.
					sValuePart = sOriginalValue.Substring(0, iSplit);
					// Example: "Pour<>Slab A" edited in column 0 with "Deck" gives "Deck<>Slab A".
					sLabelPart = sOriginalValue.Substring(iSplit + 2, sOriginalValue.Length - (iSplit + 2));

					if (iColumn == 0)
						sOriginalValue = sValue + "<>" + sLabelPart;
					else if (iColumn == 1)
						sOriginalValue = sValuePart + "<>" + sValue;
				}
			}
			else
			{
				// No separator at all: the result is built fresh with the new text on the
				// requested side of a "<>".
				if (iColumn == 0)
				{
					// Example: a stored "Pour" with no separator, edited in column 0 with "Deck",
					// becomes "Deck<>", and the old text is dropped.
					sOriginalValue=String.Format(CultureInfo.InvariantCulture,"{0}<>",sValue);
				}
				else if (iColumn == 1)
				{
					sOriginalValue = String.Format(CultureInfo.InvariantCulture,"<>{0}",sValue);
				}
			}

			// Any column other than 0 or 1 returns the original string unchanged.
			return sOriginalValue;
		}


		/// <summary>
		/// Splits a stored "label&lt;&gt;value" string for display. Null or empty input, or input
		/// with no "&lt;&gt;", gives an empty label and value. Example: "User Field 3&lt;&gt;"
		/// gives label "User Field 3" and value "".
		/// </summary>
		private static void SplitUserField(string sUserField, out string sLabel, out string sValue)
		{
			sLabel = "";
			sValue = "";

			if (String.IsNullOrEmpty(sUserField))
				return;

			// The first "<>" splits the string; any later "<>" stays inside the value.
			int iStrPos = sUserField.IndexOf("<>");

			if (iStrPos >= 0)
			{
				// A trailing separator means no value, so only the label is taken.
				if (iStrPos == sUserField.Length - 2)
				{
					// A bare "<>" falls in this case and yields an empty label and value.
					sLabel = sUserField.Substring(0, iStrPos);
					sValue = "";
				}
				else
				{
					// Example: "Pour<>Slab A<>x" gives label "Pour" and value "Slab A<>x";
					// "<>Slab" gives an empty label and value "Slab".
					sLabel = sUserField.Substring(0, iStrPos);
					sValue = sUserField.Substring(iStrPos + 2, sUserField.Length - (iStrPos + 2));
				}
			}
		}

		private void btnHeaderRevision_Click(object sender, System.EventArgs e)
		{
			DataRow HeaderRow=null;
			// SelectedItem is dereferenced directly, so a sheet must be selected, which Load
			// arranges through the combo text.
			string ComboText= comboProjData_DS.SelectedItem.ToString();
			int iNumRows=0;
			bool blnNew=true;
			int iAccDrawingSheetId=0;
			
			MmDataManager.GetDrawingSheetId(ComboText,ref iAccDrawingSheetId);
			// Rows already cached for this sheet are reused, so edits made in an earlier visit to
			// the override dialog survive reopening it.
			foreach(DataRow row in HeaderRevMark.Rows)
			{
				if(Convert.ToInt32(row["Drawsheet"],CultureInfo.InvariantCulture)==iAccDrawingSheetId)
				{
					blnNew=false;
					break;
				}
			}
			if(blnNew)
			{
				// iNumRows comes back through the ref argument; the rows for each page are then
				// read from MmDataManager.MmDataSet.ReportHeaderRevision.
				MmDataManager.RefreshReportHeaderRev(iAccDrawingSheetId, false,ref iNumRows);
				// Sheet numbers are assumed to run 1..iNumRows. If a page has no matching row,
				// sPage stays empty and Convert.ToInt32 throws.
				for(int i=1;i<=iNumRows;i++)
				{
					string sPage="";
					string sMark="";
					MaterialDataSet.ReportHeaderRevisionRow[] SheetRow;
					SheetRow = (MaterialDataSet.ReportHeaderRevisionRow[])
							 MmDataManager.MmDataSet.ReportHeaderRevision.Select(String.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND SheetNo='{1}'", iAccDrawingSheetId, Convert.ToString(i,CultureInfo.InvariantCulture)));
					if (SheetRow != null && SheetRow.Length != 0)
					{
						foreach (MaterialDataSet.ReportHeaderRevisionRow row in SheetRow)
						{
							// Rows with sheet number 0 are skipped, and when several rows match,
							// the last one's mark is used.
							if (Convert.ToInt32(row.SheetNo, CultureInfo.InvariantCulture) != 0)
							{
								sPage = Convert.ToString(row.SheetNo, CultureInfo.InvariantCulture);
								sMark = row.RevisionMark;
							}
						}
					}
					// One row per page is appended; with iNumRows of 2 this adds (id, 1, mark of
					// page 1) and (id, 2, mark of page 2).
					HeaderRow=HeaderRevMark.NewRow();
					HeaderRow[0]=iAccDrawingSheetId;
					HeaderRow[1]=Convert.ToInt32(sPage,CultureInfo.InvariantCulture);
					HeaderRow[2]=sMark;
					HeaderRevMark.Rows.Add(HeaderRow);
				}
			}
			// A new child dialog is created for each click and kept in ConfHeaderRevDlg.
			ConfHeaderRevDlg = new ConfigureHeaderRevisions(iAccDrawingSheetId);
			// The child dialog is given the same InvalidSod list and HeaderRevMark table, so its
			// changes are seen here when OK saves.
			ConfHeaderRevDlg.HeaderRevInvalidSod = InvalidSod;
			ConfHeaderRevDlg.HeaderRevMark  = HeaderRevMark;
			ConfHeaderRevDlg.MmDataManager = MmDataManager;
			// Runs modally; its edits reach the saved data only through the shared table and list,
			// when OK is pressed here.
			ConfHeaderRevDlg.ShowDialog();
		}
		
		/// <summary>
		/// Saves the layout that RestoreDialogSettings applies on the next load.
		/// </summary>
		private void ProjectDataDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			DialogUtility.SaveDialogSettings(this);
		}
		#endregion Private Methods

		#region Event Declarations
		/// <summary>
		/// Raised from OK with the drawing sheet number string, either after any grid edit or when
		/// the revision dialog listed the sheet's id in InvalidSod.
		/// </summary>
		public event InvalidateSODDelegate InvalidateSOD;
		#endregion Event Declarations

		#region Private Properties
		private Panel panel2;
		private Label label9;
		private Label labelProjDataHeaderTitle;
		private GroupBox gpBox_Dummy;
		private DevExpress.XtraEditors.SimpleButton btnProjDataOK;
		private DevExpress.XtraEditors.SimpleButton btnProjData_Help;
		private DevExpress.XtraEditors.SimpleButton btnProjData_Cancel;
		private DevExpress.XtraGrid.GridControl gridProjectData;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewProjectData;
		private DataSet datasetProjectData;
		private System.Data.DataTable ProjectDataTable;
		private System.Data.DataColumn FieldName;
		private System.Data.DataColumn FieldValue;
		private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
		private DevExpress.XtraGrid.Columns.GridColumn colFieldValue;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colFieldName1;
		private DevExpress.XtraGrid.Columns.GridColumn colFieldValue1;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private Label labelProjData_DS;
		private DevExpress.XtraEditors.ComboBoxEdit comboProjData_DS;
		/// <summary>
		/// Replaced by a fresh dialog on each click of the override button.
		/// </summary>
		private ConfigureHeaderRevisions ConfHeaderRevDlg;

		private MaterialDataManager _mmDataManager;

		/// <summary>
		/// Parallel lists holding one MmHeader and one MmFooter per combo item, in combo order;
		/// grid edits change these cached objects, and OK writes them back.
		/// </summary>
		private ArrayList m_aHeader;
		private ArrayList m_aFooter;
		/// <summary>
		/// Drawing sheet ids added by the revision dialog; OK checks them with Contains, so they
		/// must be stored as int values to match.
		/// </summary>
		private ArrayList InvalidSod;
		/// <summary>
		/// Set by any grid edit and never cleared, so after one edit every sheet saved by OK is
		/// also invalidated.
		/// </summary>
		private bool ProjectDialogInvalidSod = false;
		private DevExpress.XtraEditors.SimpleButton btnHeaderRevision;

		/// <summary>
		/// Only ShortDatePattern is read, and only as a country marker in the OK handler.
		/// </summary>
		private System.Globalization.DateTimeFormatInfo dateFormat;
		/// <summary>
		/// Override rows with Drawsheet (sheet id), PageNo and RevMark columns, shared by reference
		/// with the child revision dialog.
		/// </summary>
		private System.Data.DataTable HeaderRevMark;
		/// <summary>
		/// Column objects kept from the constructor; the table itself is addressed by column name
		/// or index elsewhere.
		/// </summary>
		private System.Data.DataColumn ColHeaderDrawing;
		private System.Data.DataColumn ColHeaderPage;
		private System.Data.DataColumn ColHeaderRevMark;

		#endregion Private Properties
	}
}
