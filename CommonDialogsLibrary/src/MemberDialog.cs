/*
 * Edits the list of members held by a MaterialDataManager in a modal grid form. On load the form
 * restores the saved grid layout and reads every member except ID 1 into an in-memory DataTable.
 * It binds that table to the grid and focuses the current member. Adding, editing, deleting and
 * reordering rows change only that table and a queue of deleted member IDs. Nothing reaches the
 * data manager until OK, which deletes the queued IDs, writes every remaining row back, saves the
 * layout and hands back the current member. The current member is tracked both by title and by
 * UIIndex, and the move, delete and rename handlers keep the two in step.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MaterialManager.DataManager;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.LookAndFeel;


namespace CommonDialogsLibrary
{
	/// <summary>
	/// User interface to create new members 
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MemberDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bound to GridControl_Members as its data source once loaded; holds one row per editable
        /// member, and the grid shows the rows sorted by UIIndex rather than in table order.
        /// </summary>
        DataTable dialogMemberTable;
        /// <summary>
        /// Column objects kept as fields so rows can be indexed by column instead of by name; their
        /// names must match the FieldName of the grid columns.
        /// </summary>
        DataColumn colMultiple, colMember, colMemberDescription, colMemberId, colUIIndex;

        internal GridColumn gridColMultiple;
        internal GridColumn gridColMemberTitle;
        internal GridColumn gridColMemberDescription;

        internal ContextMenu contextMenuMember;
        private DefaultLookAndFeel defaultLookAndFeel1;
        private MenuItem menuItemMakeCurrent;
        private MenuItem menuItemDelete;
        internal System.Windows.Forms.Panel Panel1;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_Members_Help;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_Members_OK;
        internal System.Windows.Forms.GroupBox GroupBox_Members;
        internal DevExpress.XtraEditors.SimpleButton buttonDelete;
        internal DevExpress.XtraEditors.SimpleButton buttonMakeCurrent;
        public DevExpress.XtraGrid.GridControl GridControl_Members;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_Cancel_Members;
        internal System.Windows.Forms.Label Label_Heading_Members;
        internal System.Windows.Forms.Label Label_HeadingTitle_Members;
        public GridView GridView_Members;
        /// <summary>
        /// Visible index of the focused row, set by InitNewRow and FocusedRowChanged; the
        /// sequencing buttons, the duplicate-title check and RowUpdated all read it.
        /// </summary>
        int focusedRowIndex;

		#region DATA -----------------
		// The current member.
		private int m_iCurrRow ;
		/// <summary>
		/// Title of the current member. Row styling compares it case-sensitively, while
		/// FillDataTable matches it ignoring case.
		/// </summary>
		private string m_sCurrMember ;
		/// <summary>
		/// UIIndex of the current member; CellValueChanged uses it to recognise the current row
		/// after a rename, and the move and delete handlers shift it along with the rows.
		/// </summary>
		private int curMemberUIIndex = 0;
		
		// Determines if the cancel button can be invoked
		private bool m_bCanClose ;

		/// <summary>
		/// When true, ValidateDeleteButton keeps both the delete button and the delete menu item
		/// disabled on every focus change.
		/// </summary>
		private bool m_bDisableDelete = false;
		/// <summary>
		/// Set by the caller and read only for highlighting in OnGridView1RowCellStyle; the dialog
		/// never changes it itself.
		/// </summary>
		private string selectedMember;

        /// <summary>
        /// Supplies members, paths, product name and country, and receives every change when OK is
        /// pressed.
        /// </summary>
        private MaterialDataManager mmDataManager;


        // set to 32767 to be used for max member quantity validation.
        int maxMemberQuantity = 32767;
        /// <summary>
        /// Text editor with a 75-character limit, registered in the grid's repository.
        /// </summary>
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Editor of the Quantity column: five characters at most, and EditValueChanging rejects
        /// values above maxMemberQuantity.
        /// </summary>
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        Label label_Warning;

		#endregion

		/// <summary>
		/// Default Constructor
		/// </summary>
		public MemberDialog()
		{
            // The controls are built first. The table created next is only bound to the grid in
            // OnMemberDialogLoad, after it has been filled.
            this.InitializeComponent();
            InitializeDataColumnsandDataSet();
            m_iCurrRow = -1;
			m_sCurrMember = "" ;
			// Starts out null, so the caller must assign MmDataManager before setting
			// CurrentMember or showing the form, because both dereference it.
			MmDataManager = null;
			m_bCanClose = true;
            // Holds the MemberId of each stored member the user deletes; DeleteMembers consumes it
            // on OK.
            deletedMemberTitles = new ArrayList();
            selectedMember = String.Empty;
        }
        DevExpress.XtraGrid.Columns.GridColumn gridColMemberId;
        DevExpress.XtraGrid.Columns.GridColumn gridColUIIndex;

        /// <summary>
        /// Builds the five table columns. Their defaults fill new rows: Multiple 1, an empty title
        /// and description, MemberId 0 for a row not yet stored, and UIIndex 0, which InitNewRow
        /// overwrites.
        /// </summary>
        private void InitializeDataColumnsandDataSet()
        {
            colMember = new DataColumn("MemberTitle", typeof(System.String));
            // With null refused and an empty default, a title cell always holds a string, so
            // ToString on it yields at worst an empty string.
            colMember.AllowDBNull = false;
            colMember.DefaultValue = String.Empty;

            colMultiple = new DataColumn("Multiple", typeof(System.Int32));
            colMultiple.DefaultValue = 1;

            colMemberDescription = new DataColumn("MemberDescription", typeof(System.String));
            colMemberDescription.DefaultValue = String.Empty;

            colMemberId = new DataColumn("MemberId", typeof(System.Int32));
            // A MemberId of 0 is how buttonDelete_Click recognises a row added in this session
            // that the data manager has never stored.
            colMemberId.DefaultValue = 0;

            colUIIndex = new DataColumn("UIIndex", typeof(System.Int32));
            colUIIndex.DefaultValue = 0;


            dialogMemberTable = new DataTable("MembersTitle");

            dialogMemberTable.Columns.AddRange(new DataColumn[] { colMultiple, colMember, colMemberDescription, colMemberId, colUIIndex });
            // Titles must be unique within the table. Case sensitivity follows the DataTable's own
            // CaseSensitive setting, while the grid validation below compares in upper case.
            dialogMemberTable.Constraints.AddRange(new Constraint[] { new UniqueConstraint(colMember, false) });

        }

        internal DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        internal DevExpress.XtraEditors.SimpleButton buttonMoveUp;

		/// <summary>
		/// OK passes m_sCurrMember back to MmDataManager.CurrentMember, so whatever the dialog
		/// makes current is what the caller sees afterwards.
		/// </summary>
		public string CurrentMember
		{
			get { return m_sCurrMember; }
			set
			{
				m_sCurrMember = value;
                // MmDataManager must be assigned before this setter runs, because it is
                // dereferenced here to look up the UI index.
                curMemberUIIndex = MmDataManager.GetMemberUIIndex(m_sCurrMember);
			}
		}

		/// <summary>
		/// Only affects row colour: a matching row is painted Bisque when it is neither the current
		/// member nor focused.
		/// </summary>
		public string SelectedMember
		{
			get { return selectedMember; }
			set { selectedMember = value; }
        }

        /// <summary>
		/// Controls CanClose property
		/// </summary>
		public bool CanClose
		{
			get { return m_bCanClose; }
			set { m_bCanClose = value; }
		}

		/// <summary>
		/// Read in ValidateDeleteButton each time focus moves, so it should be set before the form
		/// is shown.
		/// </summary>
		public bool DisableDelete
		{
			get { return m_bDisableDelete; }
			set { m_bDisableDelete = value; }
		}

		#region PROPERTIES ------------

        /// <summary>
        /// Must be non-null before the form loads; load, OK, help, delete confirmation and row
        /// errors all dereference it.
        /// </summary>
        public MaterialDataManager MmDataManager
		{
			get { return mmDataManager; }
			set { mmDataManager = value; }
		}

        /// <summary>
        /// Although declared as ArrayList, it holds boxed member IDs, which DeleteMembers converts
        /// back with Convert.ToInt32.
        /// </summary>
        private ArrayList deletedMemberTitles;

		#endregion


        #region InitializeComponent
        /// <summary>
        /// Initialise member dialog form
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberDialog));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.SimpleButton_Members_Help = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_Members_OK = new DevExpress.XtraEditors.SimpleButton();
            this.GroupBox_Members = new System.Windows.Forms.GroupBox();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMakeCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.GridControl_Members = new DevExpress.XtraGrid.GridControl();
            this.contextMenuMember = new System.Windows.Forms.ContextMenu();
            this.menuItemMakeCurrent = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.GridView_Members = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColMultiple = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColMemberTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMemberDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMemberId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColUIIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SimpleButton_Cancel_Members = new DevExpress.XtraEditors.SimpleButton();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_Members = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_Members = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.GroupBox_Members.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_Members)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Members)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SimpleButton_Members_Help
            // 
            resources.ApplyResources(this.SimpleButton_Members_Help, "SimpleButton_Members_Help");
            this.SimpleButton_Members_Help.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Members_Help.ImageOptions.Image")));
            this.SimpleButton_Members_Help.Name = "SimpleButton_Members_Help";
            this.SimpleButton_Members_Help.Click += new System.EventHandler(this.SimpleButton_Members_Help_Click);
            // 
            // SimpleButton_Members_OK
            // 
            resources.ApplyResources(this.SimpleButton_Members_OK, "SimpleButton_Members_OK");
            this.SimpleButton_Members_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton_Members_OK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Members_OK.ImageOptions.Image")));
            this.SimpleButton_Members_OK.Name = "SimpleButton_Members_OK";
            this.SimpleButton_Members_OK.Click += new System.EventHandler(this.SimpleButton_Members_OK_Click);
            // 
            // GroupBox_Members
            // 
            resources.ApplyResources(this.GroupBox_Members, "GroupBox_Members");
            this.GroupBox_Members.Controls.Add(this.buttonMoveDown);
            this.GroupBox_Members.Controls.Add(this.buttonMoveUp);
            this.GroupBox_Members.Controls.Add(this.buttonDelete);
            this.GroupBox_Members.Controls.Add(this.buttonMakeCurrent);
            this.GroupBox_Members.Controls.Add(this.GridControl_Members);
            this.GroupBox_Members.Name = "GroupBox_Members";
            this.GroupBox_Members.TabStop = false;
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonMakeCurrent
            // 
            resources.ApplyResources(this.buttonMakeCurrent, "buttonMakeCurrent");
            this.buttonMakeCurrent.Name = "buttonMakeCurrent";
            this.buttonMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Click);
            // 
            // GridControl_Members
            // 
            resources.ApplyResources(this.GridControl_Members, "GridControl_Members");
            this.GridControl_Members.ContextMenu = this.contextMenuMember;
            this.GridControl_Members.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.GridControl_Members.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridControl_Members.MainView = this.GridView_Members;
            this.GridControl_Members.Name = "GridControl_Members";
            this.GridControl_Members.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.GridControl_Members.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView_Members});
            // 
            // contextMenuMember
            // 
            this.contextMenuMember.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemMakeCurrent,
            this.menuItemDelete});
            // 
            // menuItemMakeCurrent
            // 
            this.menuItemMakeCurrent.Index = 0;
            resources.ApplyResources(this.menuItemMakeCurrent, "menuItemMakeCurrent");
            this.menuItemMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 1;
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // GridView_Members
            // 
            this.GridView_Members.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColMultiple,
            this.gridColMemberTitle,
            this.gridColMemberDescription,
            this.gridColMemberId,
            this.gridColUIIndex});
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.ApplyToRow = true;
            this.GridView_Members.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.GridView_Members.GridControl = this.GridControl_Members;
            this.GridView_Members.Name = "GridView_Members";
            this.GridView_Members.OptionsCustomization.AllowFilter = false;
            this.GridView_Members.OptionsCustomization.AllowGroup = false;
            this.GridView_Members.OptionsCustomization.AllowSort = false;
            this.GridView_Members.OptionsFind.AllowFindPanel = false;
            this.GridView_Members.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.GridView_Members.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.GridView_Members.OptionsView.ShowGroupPanel = false;
            this.GridView_Members.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColUIIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.GridView_Members.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnGridView1RowCellStyle);
            this.GridView_Members.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_Members_PopupMenuShowing);
            this.GridView_Members.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.GridView_Members_InitNewRow);
            this.GridView_Members.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_Members_FocusedRowChanged);
            this.GridView_Members.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_Members_CellValueChanged);
            this.GridView_Members.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridView_Members_InvalidRowException);
            this.GridView_Members.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView_Members_ValidateRow);
            this.GridView_Members.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.GridView_Members_RowUpdated);
            this.GridView_Members.DoubleClick += new System.EventHandler(this.buttonMakeCurrent_Click);
            this.GridView_Members.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_Members_ValidatingEditor);
            // 
            // gridColMultiple
            // 
            this.gridColMultiple.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColMultiple.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColMultiple, "gridColMultiple");
            this.gridColMultiple.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColMultiple.FieldName = "Multiple";
            this.gridColMultiple.Name = "gridColMultiple";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            this.repositoryItemTextEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit2.Mask.MaskType")));
            this.repositoryItemTextEdit2.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit2.Mask.PlaceHolder")));
            this.repositoryItemTextEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral")));
            this.repositoryItemTextEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit2.MaxLength = 5;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTextEdit2_EditValueChanging);
            // 
            // gridColMemberTitle
            // 
            this.gridColMemberTitle.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColMemberTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColMemberTitle, "gridColMemberTitle");
            this.gridColMemberTitle.FieldName = "MemberTitle";
            this.gridColMemberTitle.Name = "gridColMemberTitle";
            this.gridColMemberTitle.OptionsColumn.AllowMove = false;
            // 
            // gridColMemberDescription
            // 
            this.gridColMemberDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColMemberDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColMemberDescription, "gridColMemberDescription");
            this.gridColMemberDescription.FieldName = "MemberDescription";
            this.gridColMemberDescription.Name = "gridColMemberDescription";
            // 
            // gridColMemberId
            // 
            this.gridColMemberId.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColMemberId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColMemberId, "gridColMemberId");
            this.gridColMemberId.FieldName = "MemberId";
            this.gridColMemberId.Name = "gridColMemberId";
            this.gridColMemberId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColUIIndex
            // 
            this.gridColUIIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColUIIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColUIIndex, "gridColUIIndex");
            this.gridColUIIndex.FieldName = "UIIndex";
            this.gridColUIIndex.Name = "gridColUIIndex";
            this.gridColUIIndex.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColUIIndex.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColUIIndex.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.MaxLength = 75;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // SimpleButton_Cancel_Members
            // 
            resources.ApplyResources(this.SimpleButton_Cancel_Members, "SimpleButton_Cancel_Members");
            this.SimpleButton_Cancel_Members.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SimpleButton_Cancel_Members.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Cancel_Members.ImageOptions.Image")));
            this.SimpleButton_Cancel_Members.Name = "SimpleButton_Cancel_Members";
            this.SimpleButton_Cancel_Members.Click += new System.EventHandler(this.SimpleButton_Members_Cancel_Click);
            // 
            // Panel1
            // 
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label_Heading_Members);
            this.Panel1.Controls.Add(this.Label_HeadingTitle_Members);
            this.Panel1.Name = "Panel1";
            // 
            // Label_Heading_Members
            // 
            resources.ApplyResources(this.Label_Heading_Members, "Label_Heading_Members");
            this.Label_Heading_Members.Name = "Label_Heading_Members";
            // 
            // Label_HeadingTitle_Members
            // 
            resources.ApplyResources(this.Label_HeadingTitle_Members, "Label_HeadingTitle_Members");
            this.Label_HeadingTitle_Members.Name = "Label_HeadingTitle_Members";
            // 
            // label_Warning
            // 
            this.label_Warning.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label_Warning, "label_Warning");
            this.label_Warning.Name = "label_Warning";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // MemberDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.SimpleButton_Cancel_Members;
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.SimpleButton_Members_Help);
            this.Controls.Add(this.SimpleButton_Members_OK);
            this.Controls.Add(this.GroupBox_Members);
            this.Controls.Add(this.SimpleButton_Cancel_Members);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemberDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MemberDialog_FormClosing);
            this.Load += new System.EventHandler(this.OnMemberDialogLoad);
            this.GroupBox_Members.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_Members)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Members)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region INITIALIZE DIALOG -----------------------
        /// <summary>
        /// initializes dialog info, resource definitions, and controls location and size
        /// </summary>
		private void InitializeDialog()
		{
            // The saved column layout is restored before any data is loaded, so widths and
            // visibility come from the previous OK.
            RestoreMemberDialogLayout();
            this.Text = MmDataManager.ProductName + " - Members";

			// Only these four countries get replacement heading text; for any other country the
			// heading keeps its resource text.
			if (MmDataManager.Country == ECountry.UK || MmDataManager.Country == ECountry.CENA || MmDataManager.Country == ECountry.AUSTRALIAN)
			{
				this.Label_Heading_Members.Text = "Reinforcement on a drawing can be associated with concrete members, and this command allows you to create, redefine, delete and assign reinforcement to members." +
					" The 'Quantity' option will multiply the amount of reinforcement detailed in the bar label to allow for multiple occurrences of the same" +
					" structure on site.";
			}
			else if (MmDataManager.Country == ECountry.US)
			{
				this.Label_Heading_Members.Text = "Rebar on a drawing can be associated with concrete members, and this command allows you to create, redefine, delete and assign rebar to members." +
					" The 'Quantity' option will multiply the amount of rebar detailed in the bar label to allow for multiple occurrences of the same" +
					" structure on site.";
			}

			// With CanClose false, the Cancel button is disabled and the title-bar buttons are
			// removed, leaving OK as the button that closes the dialog.
			if (CanClose == false)
			{
				SimpleButton_Cancel_Members.Enabled = false;
				ControlBox = false;
			}
			// The icon is optional: if the resource is missing, the form keeps its default icon.
			Stream acadIconStream
				= Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
			if (acadIconStream != null)
			{
				Icon acadIcon = new Icon(acadIconStream);
				Icon = acadIcon;
				acadIconStream.Dispose();
                acadIconStream = null;
			}
        }


        /// <summary>
        /// Fill the data tabel for grid view
        /// </summary>
        private void FillDataTable()
        {
            // GetAllMembers fills the array through its ref parameter; the dialog then copies each
            // member into a table row.
            MmMember[] members = null;
            MmDataManager.GetAllMembers(ref members);

            // With no members the table stays empty and m_iCurrRow keeps its constructor value of
            // -1, so the load handler focuses row handle 0.
            if (members == null || members.Length == 0)
            {
                return;
            }

			int index = 0;
			DataRow dataRow = null;

			foreach (MmMember member in members)
            {
				// The member with ID 1 is never shown or edited in the grid. m_iCurrRow counts
				// only the rows that are added, so it matches the row order of the table.
				if (member.MemberId == 1)
				{
					continue;
				}

				// NewRow applies the column defaults first, and the assignments below overwrite
				// every field.
				dataRow = dialogMemberTable.NewRow();

                dataRow[colMultiple] = member.Multiplier;
                dataRow[colMember] = member.MemberTitle.ToString();
                dataRow[colMemberDescription] = member.Description.ToString();
                dataRow[colMemberId] = member.MemberId;
                dataRow[colUIIndex] = member.UiIndex;

                // The unique title constraint is checked here, so two stored members whose titles
                // are equal under the table's comparison would make Rows.Add throw.
                dialogMemberTable.Rows.Add(dataRow);


                // The current member is matched ignoring case. If no title matches, m_iCurrRow
                // stays -1 and the first row is focused.
                if (member.MemberTitle.Equals(CurrentMember, StringComparison.InvariantCultureIgnoreCase))
                {
                    m_iCurrRow = index;
                }

                ++index;

            }

            if (dialogMemberTable.Rows.Count == 0) m_iCurrRow = -1;

            // Focus is set here before the table is bound, and OnMemberDialogLoad sets it again
            // once the grid has its data.
            if (m_iCurrRow < 0)
            {
                // default: use the first row
                GridView_Members.FocusedRowHandle = 0;
            }
            else
            {
                GridView_Members.FocusedRowHandle = m_iCurrRow;
            }
        }

        /// <summary>
        /// Initialises the size and location of the dialog
        /// </summary>
        public void OnMemberDialogLoad(object sender, System.EventArgs e)
		{
			// Order matters: InitializeDialog restores the layout and sets texts, FillDataTable
			// loads rows and finds m_iCurrRow, and only then is the table bound.
			InitializeDialog();
            FillDataTable();
            GridControl_Members.DataSource = dialogMemberTable;
            // This renames the focused column object; it does not change which column has focus.
            GridView_Members.FocusedColumn.Name = gridColMemberTitle.Name;

			// m_iCurrRow is a position in the table. Ungrouped grid row handles follow data source
			// order, so it reaches the same row even though the view sorts by UIIndex.
			if (m_iCurrRow < 0)
			{
				// default: use the first row
				GridView_Members.FocusedRowHandle = 0;
			}
			else
			{
				GridView_Members.FocusedRowHandle = m_iCurrRow;
				// SelectRow adds the current member's row to the selection as well as focusing it.
				GridView_Members.SelectRow(m_iCurrRow);
			}

			// Dialog settings are restored last so they override the layout applied earlier.
			MaterialManager.DataManager.DialogUtility.RestoreDialogSettings(this);
		}

        /// <summary>
		/// Write Logic to for the row style of members having default background color as white
		/// </summary>
		public void OnGridView1RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
            // The handler reads cells through the sending view, so it assumes the sender is a
            // GridView.
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            //Check for new item rows.
            if (grid.IsNewItemRow(e.RowHandle)) return;

            //get the Member Title.
            object gridTitleValue = grid.GetRowCellValue(e.RowHandle, gridColMemberTitle);

            //set background light Green For Current Member.
            if (m_sCurrMember != null && gridTitleValue != null && m_sCurrMember.Equals(gridTitleValue.ToString()))
            {
                // Green wins over Bisque. Because the comparison is exact, a current member "B1"
                // paints row "B1" green but not row "b1".
                e.Appearance.BackColor = Color.LightGreen;
            }
            else if (!string.IsNullOrEmpty(selectedMember) && selectedMember.Trim().Equals(gridTitleValue.ToString(),
                StringComparison.InvariantCultureIgnoreCase) &&
                !selectedMember.Trim().Equals(m_sCurrMember, StringComparison.InvariantCultureIgnoreCase))
            {
                // Bisque marks the stored selected member only while focus is elsewhere, so the
                // highlight does not double up with focus.
                if (grid.IsNewItemRow(grid.FocusedRowHandle) ||
                    !selectedMember.Trim().Equals(grid.GetRowCellValue(grid.FocusedRowHandle, gridColMemberTitle).ToString(),
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    //background lightBisque From Newly selected member.
                    e.Appearance.BackColor = Color.Bisque;
                }
            }
        }

        /// <summary>
        /// Writes the grid layout to MemberDialog.xml in the client working directory, the same
        /// path RestoreMemberDialogLayout reads on the next load.
        /// </summary>
        private void SaveMemberDialogLayout()
        {
            string name = Path.Combine(MmDataManager.ClientWorkingDirectory, "MemberDialog.xml");

            // The existing file is deleted so the saved layout fully replaces the old one.
            if (File.Exists(name)) File.Delete(name);

            // Called only from the OK handler, so a cancelled session leaves the previous layout
            // file in place.
            GridView_Members.SaveLayoutToXml(name);
        }

        /// <summary>
        /// Runs from InitializeDialog during load, before the data source is assigned.
        /// </summary>
        private void RestoreMemberDialogLayout()
        {
            string name = Path.Combine(MmDataManager.ClientWorkingDirectory, "MemberDialog.xml");
            // With no saved layout file, the designer defaults are kept.
            if (File.Exists(name)) GridView_Members.RestoreLayoutFromXml(name);
        }

		#endregion


		#region UPDATE MEMBERS ------------------ 
        /// <summary>
        /// Writes back every row left in the table, one UpdateMember call per row, in table order
        /// rather than display order.
        /// </summary>
        private void AddorUpdateMember()
        {
            // Each member is sent with this same model name and with the same unique id string
            // below.
            string modelName = "default";
            int memberId;
            string uid = "uniqueid";

            for (int i = 0; i < dialogMemberTable.Rows.Count; ++i)
            {
                DataRow dataRow = dialogMemberTable.Rows[i];
                MmMember member = new MmMember();
                member.ModelName = modelName;
                member.JobNumber = Constants.StrJobNumber;
                member.MemberTitle = dataRow[colMember].ToString();
                member.Description = dataRow[colMemberDescription].ToString();
                // Multiple is an Int32 column, so Convert here only unboxes; rows always carry a
                // value because of the column default or InitNewRow.
                member.Multiplier = Convert.ToInt32(dataRow[colMultiple], CultureInfo.InvariantCulture);
                // A direct cast works because UIIndex is typed Int32 and never null.
                member.UiIndex = (int)dataRow[colUIIndex];
                memberId = Convert.ToInt32(dataRow[colMemberId], CultureInfo.InvariantCulture);
                member.MemberId = memberId;
                member.UniqueId = uid;
                // Every row is passed to UpdateMember, including new rows whose MemberId is still
                // 0.
                MmDataManager.UpdateMember(member, ref memberId);
            }
        }

        #endregion
        /// <summary>
        /// Event handler for OK button click of member dialog
        /// </summary>
        private void SimpleButton_Members_OK_Click(object sender, System.EventArgs e)
		{
            // Deletions run before the add/update pass, so queued IDs are removed first and the
            // remaining rows are then written back.
            GridView_Members.CloseEditor();
            // CloseEditor pushes the open cell's text into the row, and UpdateCurrentRow then
            // commits the row, which runs ValidateRow on it.
            GridView_Members.UpdateCurrentRow();
            DeleteMembers();
            AddorUpdateMember();
            // The layout is saved only on OK, so column changes made in a cancelled session are
            // not kept.
            SaveMemberDialogLayout();
            // Hands the title chosen in this session, possibly "UNASSIGNED" after deleting every
            // row, back to the data manager.
            MmDataManager.CurrentMember = m_sCurrMember;
			// The OK button's DialogResult is OK, and closing raises FormClosing, which saves the
			// dialog settings.
			Close();
		}

        /// <summary>
        /// Calls DeleteMember once per queued ID, in the order the rows were deleted.
        /// </summary>
        private void DeleteMembers()
        {
            if (deletedMemberTitles.Count > 0)
            {
                for (int i = 0; i < deletedMemberTitles.Count; i++)
                {
                    MmDataManager.DeleteMember(Convert.ToInt32(deletedMemberTitles[i],
                        System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Event handler for Cancel button click of member dialog
        /// </summary>
		private void SimpleButton_Members_Cancel_Click(object sender, System.EventArgs e)
		{
			// Rows edited and deletions queued in the table are dropped with the form; the data
			// manager has not been called.
			if (CanClose == true)
			{
				Close();
			}
		}

        /// <summary>
        /// Event Handler for help button click of member dialog
        /// </summary>
        private void SimpleButton_Members_Help_Click(object sender, System.EventArgs e)
		{
			// The help location comes from the data manager's application path and is set before
			// the topic is opened.
			string appPath = null;
			MmDataManager.GetApplicationPath(ref appPath);
            Help.SetInstalledPath(appPath);

            // Opens the topic keyed "RCD_Members" against this form's window handle.
            Help.ShowHelp(Handle, "RCD_Members");
		}

        /// <summary>
        /// Updates the currently selected row
        /// </summary>
        private void buttonMakeCurrent_Click(object sender, System.EventArgs e)
		{
            // Also runs on double-click and from the context menu, and the delete, rename and
            // row-update handlers call it with null arguments. UpdateCurrentRow first commits
            // pending edits so the title read is final.
            GridView_Members.UpdateCurrentRow();

            object uniqueCellValue = GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColMemberTitle);
            // On the new item row or with no focused data row the value is null, and the current
            // member stays unchanged.
            if (uniqueCellValue != null)
            {
                m_sCurrMember = uniqueCellValue.ToString();
                object uIIndexValue = GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColUIIndex);
                if (uIIndexValue != null)
                {
                    curMemberUIIndex = Convert.ToInt32(uIIndexValue, CultureInfo.InvariantCulture);
                }
            }

            // RefreshDataSource makes the grid repaint, so OnGridView1RowCellStyle moves the green
            // highlight to the new current row.
            GridControl_Members.RefreshDataSource();
        }

        #region Delete member
        /// <summary>
        /// Deletes the currently selected row
        /// </summary>
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            // A negative handle means the new item row or no row, neither of which can be deleted.
            if (GridView_Members.FocusedRowHandle < 0) return;

            if (GridView_Members.FocusedRowHandle < 0) return;

            // All three values are read before DeleteRow, because the handle points elsewhere
            // afterwards.
            string memberTitle = GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColMemberTitle).ToString();
            int uiIndex = (int)GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColUIIndex);
            int memberId = (int)GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColMemberId);
            // A MemberId of 0 means the row was added in this session and never stored, so it is
            // removed without confirmation and nothing is queued for deletion in the data manager.
            if (memberId == 0)
            {
                // An unsaved row needs no confirmation and leaves nothing for the data manager to
                // delete.
                GridView_Members.DeleteRow(GridView_Members.FocusedRowHandle);
            }
            else
            {
                // Only stored members ask for confirmation; answering No returns before any row or
                // index is changed.
                if (System.Windows.Forms.MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Member {0} will be permanently deleted and any bars assigned "
                    + "to it will be assigned to Unassigned member. Do you want to proceed?", memberTitle), MmDataManager.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    GridView_Members.DeleteRow(GridView_Members.FocusedRowHandle);
                    // Stored members are only queued here. They are deleted from the data manager
                    // when OK is pressed, so Cancel discards the deletion.
                    deletedMemberTitles.Add(memberId);
                }
                else
                {
                    return;
                }
            }

			// Commits the deletion so that Select below sees only the remaining rows.
			dialogMemberTable.AcceptChanges();

			// Once the last row is gone, the current member is reset and both sequencing buttons
			// are updated for an empty list.
			if (dialogMemberTable.Rows.Count == 0)
			{
                // With no rows left, the current member falls back to the reserved "UNASSIGNED"
                // title.
                m_sCurrMember = "UNASSIGNED"; 
                curMemberUIIndex = 0;
                // The row count is 0 here, and index 0 is passed as the selection.
                ValidateSequencingButtons(dialogMemberTable.Rows.Count, 0);
				return;
			}

            // If the deleted row was the current member, the first row becomes current in its
            // place. buttonMakeCurrent_Click reads the focus handle set here.
            if (memberTitle.Equals(m_sCurrMember))
            {
                // default: use the first row
                GridView_Members.FocusedRowHandle = 0;
                buttonMakeCurrent_Click(null, null);
            }

            // Closes the gap left by the deleted row so UIIndex stays contiguous. For example,
            // deleting index 2 from 1,2,3,4 leaves 1,2,3.
            string filter = string.Format(CultureInfo.InvariantCulture, "UIIndex > {0}", uiIndex);
            DataRow[] dataRows = dialogMemberTable.Select(filter, "UIIndex ASC");
            if (dataRows != null && dataRows.Length != 0)
            {
                for (int j = 0; j < dataRows.Length; ++j)
                {
                    DataRow dataRow = dataRows[j];
                    dataRow["UIIndex"] = (int)dataRow["UIIndex"] - 1;
                }
            }
            // The current member's index shifts with the rows above the gap. For example, deleting
            // index 2 while the current member sits at 4 leaves it at 3, in line with its row.
            if (curMemberUIIndex > uiIndex) curMemberUIIndex--;
            // Commits the renumbering so later Select calls and the next deletion see the new
            // indexes.
            dialogMemberTable.AcceptChanges();
            // The up and down buttons are recomputed for the smaller row count.
            ValidateSequencingButtons(dialogMemberTable.Rows.Count, focusedRowIndex);
        }

        /// <summary>
        /// Default value of the grid view row
        /// </summary>
        private void GridView_Members_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // Runs when the user starts a row in the bottom new item row, before any value is
            // typed.
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            int handler = e.RowHandle;
            DataRow newRow = grid.GetDataRow(handler);
            // Quantity starts at 1, matching the column default.
            newRow["Multiple"] = 1;
            // A new row is placed at the end by taking the current row count as its UIIndex.
            // Because the grid sorts on UIIndex, it appears last.
            newRow["UIIndex"] = GridView_Members.RowCount;
            // Records the new row's visible index so the duplicate check skips it while its title
            // is being typed.
            focusedRowIndex = grid.GetVisibleIndex(e.RowHandle);
        }

        /// <summary>
        /// event handler for focused row changing
        /// </summary>
        private void GridView_Members_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A row whose title is missing or blank pulls focus to the title column, so the title
            // is entered before other cells.
            object uniqueCellValue = GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColMemberTitle);
            if (uniqueCellValue == null || uniqueCellValue.ToString().Trim().Length == 0)
                GridView_Members.FocusedColumn = gridColMemberTitle;
            // The buttons are recomputed on each focus change; the new item row and blank rows
            // turn Make Current and Delete off.
            focusedRowIndex = GridView_Members.GetVisibleIndex(e.FocusedRowHandle);
            ValidateSequencingButtons(dialogMemberTable.Rows.Count, focusedRowIndex);
            ValidateMakeCurrentButton(GridView_Members.FocusedRowHandle, uniqueCellValue);
            ValidateDeleteButton(GridView_Members.FocusedRowHandle, uniqueCellValue);
        }

        /// <summary>
        /// Checks wheter the provided memberTitle is not a duplicate. Also validates a unique value to be entered for member title  
        /// </summary>
        private void GridView_Members_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Runs for each cell edit. Any message from GetExceptionMessage rejects the value and
            // is shown as the editor's error text.
            string message = string.Empty;

            if(GetExceptionMessage(ref message, e.Value))
            {
                e.Valid = false;
                e.ErrorText = message;
            }
        }

        /// <summary>
        /// Returns true with message set when the value is invalid for the focused column. Which
        /// checks apply depends on GridView_Members.FocusedColumn, not on the cell the value came
        /// from.
        /// </summary>
        private bool GetExceptionMessage(ref string message, object cellValue)
        {
            string cellString = string.Empty;
            bool isException = false;

            if (cellValue != null)
            {
                cellString = cellValue.ToString();
            }

            if (GridView_Members.FocusedColumn == this.gridColMemberTitle)
            {
                // An empty title still runs the checks below, so the duplicate check can replace
                // this message when another row's title is also blank.
                if (cellString.Trim().Length == 0)
                {
                    message = "MemberTitle can not be empty";
                    isException = true;
                }
                // The else-if chain means a title containing both a listed character and a comma
                // reports only the first message, and the duplicate check is skipped.
                if (cellString.IndexOfAny(new char[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|' }) != -1)
                {
                    message = "One or more of the entered characters are invalid.Please enter a valid member title";
                    isException = true;
                }
                else if (cellString.IndexOfAny(new char[] { ',' }) != -1)
                {
                    message = "Commas are not permitted in the member title.";
                    isException = true;
                }
                else if (IsCurrentGridViewRowDuplicate(cellString))
                {
                    message = "Please enter a unique/valid Member Title.";
                    isException = true;
                }
            }
            else
            {
                // Any other cell is rejected while the row has no title, and focus moves to the
                // title column so the title gets entered first.
                object uniqueCellValue = GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColMemberTitle);
                if (uniqueCellValue == null || uniqueCellValue.ToString().Trim().Length == 0)
                {
                    message = "Please enter a unique/valid Member Title.";
                    GridView_Members.FocusedColumn = gridColMemberTitle;
                    isException = true;
                    return isException;
                }
                // Only the Quantity column has further checks; the description accepts any text
                // once the row has a title.
                if (GridView_Members.FocusedColumn == this.gridColMultiple)
                {
                    if (cellString.Trim().Length == 0)
                    {
                        message = "Please enter a valid input.";
                        isException = true;
                    }
                    else if (Convert.ToInt32(cellString, CultureInfo.InvariantCulture) <= 0)
                    {
                        message = "Please enter a value greater than zero.";
                        isException = true;
                    }
                }
            }

            return isException;
        }
        #endregion

        /// <summary>
        /// CommonDialogsUtilities decides which of the two buttons are usable for this row count
        /// and selection; this method only applies its result.
        /// </summary>
        private void ValidateSequencingButtons(int rowCount, int selectedIndex)
        {
            bool isUpEnabled = false;
            bool isDownEnabled = false;
            CommonDialogsUtilities.GetSequencingButtonStatus(rowCount, selectedIndex, ref isUpEnabled, ref isDownEnabled);
            buttonMoveDown.Enabled = isDownEnabled;
            buttonMoveUp.Enabled = isUpEnabled;
        }
        /// <summary>
        /// rowIndex is a grid row handle. The button and menu item are disabled for a blank title,
        /// an empty table, a handle past the row count or the new item row.
        /// </summary>
        private void ValidateMakeCurrentButton(int rowIndex, object uniqueCellValue)
        {

            if (uniqueCellValue == null || dialogMemberTable.Rows.Count == 0 || rowIndex >= dialogMemberTable.Rows.Count || GridView_Members.IsNewItemRow(rowIndex))
            {
                menuItemMakeCurrent.Enabled = false;
                buttonMakeCurrent.Enabled = false;
            }
            else
            {
                menuItemMakeCurrent.Enabled = true;
                buttonMakeCurrent.Enabled = true;
            }

        }
        /// <summary>
        /// Uses the same conditions as ValidateMakeCurrentButton, plus the DisableDelete flag set
        /// by the caller.
        /// </summary>
        private void ValidateDeleteButton(int rowIndex, object uniqueCellValue)
        {
            if (uniqueCellValue == null || dialogMemberTable.Rows.Count == 0 || rowIndex >= dialogMemberTable.Rows.Count || GridView_Members.IsNewItemRow(rowIndex) || m_bDisableDelete)
            {
                buttonDelete.Enabled = false;
                menuItemDelete.Enabled = false;
            }
            else
            {
                buttonDelete.Enabled = true;
                menuItemDelete.Enabled = true;
            }
        }

        /// <summary>
        /// event handler for Title Column value cahnging
        /// </summary>
        private void GridView_Members_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only title edits matter; changes to quantity or description do not touch the current
            // member.
            if (e.Column == this.gridColMemberTitle)
            {
                // A row is identified as the current member by its UIIndex rather than its title,
                // so renaming the current member keeps it current under the new name.
                if ((int)GridView_Members.GetRowCellValue(e.RowHandle, gridColUIIndex) == this.curMemberUIIndex)
                {
                    buttonMakeCurrent_Click(null, null);
                }
            }
        }


        #region Title column validation
        /// <summary>
        /// checks whether the current member title can be valid
        /// </summary>
        private bool IsCurrentGridViewRowValid(string uniqueColumnValue)
        {
            // Rejects a blank title, the reserved "UNASSIGNED" in any case and with surrounding
            // spaces, and any title already used by another row.
            bool isValid = true;
            if (uniqueColumnValue.Trim().Length == 0 || uniqueColumnValue.Trim().ToUpper(CultureInfo.InvariantCulture) == "UNASSIGNED"
                || IsCurrentGridViewRowDuplicate(uniqueColumnValue))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// checks whether the current member title is a duplicate
        /// </summary>
        private bool IsCurrentGridViewRowDuplicate(string memberTitle)
        {
            // "UNASSIGNED" is reserved in any letter case, so it is treated as a duplicate and the
            // user can never create it.
            if (memberTitle.Trim().ToUpper(CultureInfo.InvariantCulture).CompareTo("UNASSIGNED") == 0)
            {
                return true;
            }

            // Only rows with UIIndex 1 or more are candidates, sorted so the loop position j
            // follows display order.
            string filter = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");
            DataRow[] dataRows = dialogMemberTable.Select(filter, "UIIndex ASC");
            if (dataRows == null || dataRows.Length == 0)
            {
                return false;
            }
            for (int j = 0; j < dataRows.Length; ++j)
            {
                // focusedRowIndex is a visible index while j indexes rows sorted by UIIndex, so
                // the row being edited is skipped only when those two orders match. Rows with
                // UIIndex below 1 are never compared.
                if (focusedRowIndex != j)
                {
                    // Both sides are trimmed and upper-cased, so "Beam A" and " beam a " count as
                    // duplicates.
                    string memberTitleColValue = dataRows[j][colMember].ToString().Trim();
                    if (memberTitle.Trim().ToUpper(CultureInfo.InvariantCulture).CompareTo(memberTitleColValue.ToUpper(CultureInfo.InvariantCulture)) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Assumes the focused row is a data row holding a UIIndex; ValidateSequencingButtons
            // decides when this button is usable.
            int uiIndex = (int)GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColUIIndex);
            // Selects only the focused row and the row directly above it. The two UIIndex values
            // are then exchanged, e.g. 4 and 3 become 3 and 4.
            string filter = string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", uiIndex, uiIndex - 1);
            DataRow[] dataRows = dialogMemberTable.Select(filter, "UIIndex ASC");
            // The tracked index is captured once. For example, with the current member at 3, a
            // move up from 4 sets the field to 4 on the first row. Comparing against the live
            // field would then match the second row, whose old value is 4, and set it back to 3.
            int trackedIndex = this.curMemberUIIndex;
            if (dataRows != null && dataRows.Length != 0)
            {
                for (int j = 0; j < dataRows.Length; ++j)
                {
                    DataRow dataRow = dataRows[j];
                    int curVal = Convert.ToInt32(dataRow["UIIndex"], CultureInfo.InvariantCulture);
                    int newVal = curVal;
                    // The row above gains 1 and the focused row loses 1, so the two rows swap
                    // places in the sorted view.
                    if (curVal < uiIndex)
                    {
                        newVal = curVal + 1;
                    }
                    else if (curVal == uiIndex)
                    {
                        newVal = curVal - 1;
                    }
                    dataRow["UIIndex"] = newVal;
                    // When the current member's slot is the one being swapped, curMemberUIIndex
                    // follows the member to its new index. For example, with the current member at
                    // 3 and a move up from 4, the row at 3 becomes 4 and the tracked index becomes
                    // 4.
                    if (curVal == trackedIndex)
                    {
                        this.curMemberUIIndex = newVal;
                    }
                }
            }
            // Commits the swap so the grid re-sorts before focus is found again.
            dialogMemberTable.AcceptChanges();
            // After the swap the moved row holds uiIndex - 1, so focus is found again by value
            // because the grid re-sorts on UIIndex.
            GridView_Members.FocusedRowHandle = GridView_Members.LocateByValue(0, gridColUIIndex, uiIndex - 1);
        }

        /// <summary>
        /// Mirrors buttonMoveUp_Click. The focused row at uiIndex gains 1 and the row at uiIndex +
        /// 1 loses 1.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            int uiIndex = (int)GridView_Members.GetRowCellValue(GridView_Members.FocusedRowHandle, gridColUIIndex);
            // Selects the focused row and the row directly below it, mirroring the move-up swap.
            string filter = string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", uiIndex, uiIndex + 1);
            DataRow[] dataRows = dialogMemberTable.Select(filter, "UIIndex ASC");
            // Captured for the same reason as in the move-up handler. For example, with the
            // current member at 5 and a move down from 5, it becomes 6 and stays 6.
            int trackedIndex = this.curMemberUIIndex;
            if (dataRows != null && dataRows.Length != 0)
            {
                for (int j = 0; j < dataRows.Length; ++j)
                {
                    DataRow dataRow = dataRows[j];
                    int curVal = Convert.ToInt32(dataRow["UIIndex"], CultureInfo.InvariantCulture);
                    int newVal = curVal;
                    if (curVal > uiIndex)
                    {
                        newVal = curVal - 1;
                    }
                    else if (curVal == uiIndex)
                    {
                        newVal = curVal + 1;
                    }
                    dataRow["UIIndex"] = newVal;
                    if (curVal == trackedIndex)
                    {
                        this.curMemberUIIndex = newVal;
                    }
                }
            }
            dialogMemberTable.AcceptChanges();
            // The moved row now holds uiIndex + 1, so focus follows it to its new position.
            GridView_Members.FocusedRowHandle = GridView_Members.LocateByValue(0, gridColUIIndex, uiIndex + 1);
        }

        private void GridView_Members_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {

           
            // Only the column header menu is changed: Remove Column and the group-by entries are
            // disabled, and a reset entry is added.
            if (e.MenuType == GridMenuType.Column)
            {
                bool isResetViewMenuFound = false;

                // Captions are compared as text, so these checks depend on the grid's localized
                // strings and on the exact English captions.
                foreach (DevExpress.Utils.Menu.DXMenuItem item in ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items)
                {
                    if (item.Caption == GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnRemoveColumn))
                    {
                        item.Enabled = false;
                    }
                    if (item.Caption.ToString() == "Reset Default View") isResetViewMenuFound = true;
                    if (item.Caption.ToString() == "Group By Box" || item.Caption.ToString() == "Show Group By Box")
                    {
                        item.Enabled = false;
                    }
                }
                // The reset entry is added only once, even when the menu is shown many times.
                if (!isResetViewMenuFound)
                {
                    ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Reset Default View", ResetDefaultMemberDialogView));
                }
            }


            // Hides the column chooser entry, which is looked up in the menu by its localized
            // caption.
            if (e.MenuType == GridMenuType.Column)
            {
                ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items[GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnColumnCustomization)].Visible = false;
            }
        }

        /// <summary>
        /// Runs from the header menu's "Reset Default View" entry and changes only column
        /// visibility, order and width.
        /// </summary>
        private void ResetDefaultMemberDialogView(object sender, EventArgs e)
        {

            // Restores the default column set: the ID and index columns are hidden, and title,
            // description and quantity are shown in that order.
            gridColMemberId.Visible = false;
            gridColUIIndex.Visible = false;

            gridColMemberTitle.Visible = true;
            gridColMemberTitle.VisibleIndex = 0;
            gridColMemberTitle.Width = 100;

            gridColMemberDescription.Visible = true;
            gridColMemberDescription.VisibleIndex = 1;
            gridColMemberDescription.Width = 170;

            gridColMultiple.Visible = true;
            gridColMultiple.VisibleIndex = 2;
            gridColMultiple.Width = 150;
        }

        /// <summary>
        /// Raised when ValidateRow rejects a row; the message box caption becomes the product name.
        /// </summary>
        private void GridView_Members_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // The error is always attached to the title column, whichever cell failed.
            GridView_Members.SetColumnError(gridColMemberTitle, e.ErrorText);
            e.WindowCaption = MmDataManager.ProductName;
           
        }

        private void GridView_Members_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // GetDataRow yields the DataRow behind the handle, or null when the handle has none.
            DataRow currRow = GridView_Members.GetDataRow(e.RowHandle);
            object uniqueValue = null;
            if (currRow != null)
            {
                uniqueValue = currRow[colMember];
            }
            // The full error text is built only when the title fails validation.
            // GetExceptionMessage checks the focused column, so the message depends on which cell
            // was focused.
            if (uniqueValue == null || !IsCurrentGridViewRowValid(uniqueValue.ToString()))
            {
                string message = string.Empty;

                // The title value is passed as the cell value, so the message and the verdict come
                // from whichever column has focus.
                if (GetExceptionMessage(ref message, uniqueValue))
                {
                    e.Valid = false;
                    e.ErrorText = message;
                }
            }
        }

        private void repositoryItemTextEdit2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Runs on each keystroke in the Quantity editor, before the new text is accepted.
            DevExpress.XtraEditors.TextEdit edit = sender as DevExpress.XtraEditors.TextEdit;
            int memberQuantity = 0;

            // e.NewValue is assumed non-null and numeric. The editor's mask and five-character
            // limit are what keep the input numeric.
            if (!string.IsNullOrEmpty((e.NewValue).ToString()))
            {
                // Convert.ToInt32 on the object parses with the current culture. For example,
                // "40000" gives 40000, which is over the limit and is refused below.
                memberQuantity = Convert.ToInt32(e.NewValue);
            }

            // Quantities up to 32767 (short.MaxValue) are accepted. An empty edit counts as 0
            // here, and zero or negative values are rejected later by GetExceptionMessage.
            if (memberQuantity <= maxMemberQuantity)
            {
                e.Cancel = false;
                return;
            }

            e.Cancel = true;
            // The cancelled change keeps the previous value, and the message is shown as the
            // editor's error text.
            edit.ErrorText = "Please enter a value less than 32768";
        }

        private void GridView_Members_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // Runs after a row is committed to the table, new or edited.
            try
            {
                // Only with exactly one row: the first member saved after the list was empty
                // becomes the current member automatically. Any failure is rethrown wrapped in
                // MmException with the original as the inner exception.
                if (dialogMemberTable.Rows.Count == 1 && focusedRowIndex >= 0) buttonMakeCurrent_Click(null, null);
            }
            catch (Exception exe)
            {
                // The wrapped exception keeps the original message.
                throw new MmException(exe.Message, exe);
            }
         
        }

        /// <summary>
        /// Runs for both OK and Cancel, and for any other way the form closes.
        /// </summary>
        private void MemberDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close path, including Cancel.
            MaterialManager.DataManager.DialogUtility.SaveDialogSettings(this);
        }

    }
}
