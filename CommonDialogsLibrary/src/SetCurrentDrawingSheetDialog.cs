/*
 * Shows the drawing sheets held by the data manager in a grid and lets the user pick the current
 * one. The caller sets MmDataManager, and may set CurrentDrawingSheet, before the form is shown.
 * On load, each sheet becomes a row of the DataSet bound to the grid, and the row index of the
 * current sheet is kept in m_iCurrRow. RowCellStyle paints that row green. Make Current, the
 * grid's double-click and the context menu item all run the same handler, which copies the focused
 * row's drawing number into the dialog and the data manager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Dialog for choosing the current drawing sheet.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    public class SetCurrentDrawingSheetDialog : System.Windows.Forms.Form
    {
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager;
        /// <summary>
        /// Drawing number of the current sheet, matched against each loaded sheet's number during
        /// Load.
        /// </summary>
        private string m_sCurrentDrawingSheet;
        /// <summary>
        /// Grid row handle of the current sheet, or -1 when no loaded row matches. RowCellStyle
        /// reads it to choose the row to highlight.
        /// </summary>
        private int m_iCurrRow;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label Label_Heading_DrawingSheets;
        internal System.Windows.Forms.Label Label_HeadingTitle_DrawingSheets;
        internal System.Windows.Forms.GroupBox GroupBox_DrawingSheets;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_Members_MakeCurrent;
        public DevExpress.XtraGrid.GridControl GridControl_DrawingSheets;
        public DevExpress.XtraGrid.Views.Grid.GridView GridView_DrawingSheets;
        internal DevExpress.XtraGrid.Columns.GridColumn colRevisionNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        internal DevExpress.XtraGrid.Columns.GridColumn colDrawingNumber;
        internal DevExpress.XtraGrid.Columns.GridColumn colDrawingTitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_DrawingSheets_Help;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_DrawingSheets_OK;
        internal DevExpress.XtraEditors.SimpleButton SimpleButton_Cancel_DrawingSheets;
        private System.Data.DataSet DrawingSheetDataSet;
        private System.Data.DataTable DrawingSheet;
        private System.Data.DataColumn DrawingNo;
        private System.Data.DataColumn DrawingTitle;
        private System.Data.DataColumn RevNo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DrawingSheet;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SetCurrentDrawingSheetDialog()
        {
            InitializeComponent();

            // Use a fixed look and feel for the dialog.
            //
            this.defaultLookAndFeel1 =
                new DevExpress.LookAndFeel.DefaultLookAndFeel();
            // This look and feel is created after InitializeComponent and is not added to the
            // components container.
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "DevExpress Style";
            this.defaultLookAndFeel1.LookAndFeel.Style =
                DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.defaultLookAndFeel1.LookAndFeel.UseDefaultLookAndFeel = false;

            // Defaults for a caller that sets neither property; the data manager must still be
            // assigned before Load, or the whole load body fails.
            this.MmDataManager = null;
            this.CurrentDrawingSheet = string.Empty;

            m_iCurrRow = -1;
        }

        /// <summary>
        /// The data manager supplies the sheets, the revisions, the product name and the help path,
        /// and receives the chosen sheet.
        /// </summary>
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            set { _mmDataManager = value; }
            get { return _mmDataManager; }
        }

        /// <summary>
        /// The drawing number to preselect on entry. After Make Current it holds the chosen sheet's
        /// number.
        /// </summary>
        public string CurrentDrawingSheet
        {
            set { m_sCurrentDrawingSheet = value; }
            get { return m_sCurrentDrawingSheet; }
        }

        private void SetCurrentDrawingSheetDialog_Load(object sender, System.EventArgs e)
        {
            try
            {
                // If MmDataManager is null this throws, and the outer catch leaves the grid empty
                // with no message shown.
                if (this.MmDataManager.ProductName != null && this.MmDataManager.ProductName.Length > 0)
                {
                    this.Text = this.MmDataManager.ProductName + " - Set Current Drawing Sheet";
                }

                // Set icon on form.
                System.IO.Stream s =
                    System.Reflection.Assembly.GetExecutingAssembly().
                    GetManifestResourceStream(
                    "CommonDialogsLibrary.res.RC.ico");
                // A missing icon resource leaves the form's default icon in place.
                if (s != null)
                {
                    System.Drawing.Icon i = new Icon(s);
                    this.Icon = i;
                    s.Dispose();
                }
                MaterialManager.DataManager.MmDrawingSheet[] mmDrawingSheet;
                mmDrawingSheet = null;
                MaterialManager.DataManager.MmDrawingSheetRevision mmDrawingSheetRevision;
                mmDrawingSheetRevision = new MaterialManager.DataManager.MmDrawingSheetRevision();

                // The array comes back by ref, so a null or empty result simply skips filling the
                // grid.
                this.MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref mmDrawingSheet);
                if (mmDrawingSheet != null && mmDrawingSheet.Length > 0)
                {

                    int iCount = 0;
                    DataRow dr = null;


                    //Fill DataSet
                    foreach (MaterialManager.DataManager.MmDrawingSheet mds in mmDrawingSheet)
                    {
                        // The sheet with id 1 gets no row and does not advance iCount, so row
                        // indexes count only the listed sheets.
                        if (mds.DrawingSheetId != 1)
                        {
                            dr = DrawingSheetDataSet.Tables[0].NewRow();
                            // Values go in by position: table column 0 is DrawingNumber, 1 is
                            // DrawingTitle and 2 is RevisionNumber.
                            dr[0] = mds.DrawingSheetNo;
                            dr[1] = mds.Description.ToString();                            
                            // A negative revision level skips the revision lookup and leaves the
                            // cell empty.
                            if (mds.RevisionLevel > -1)
                            {
                                try
                                {
                                    //If there are no revisions for a particular drawing sheet this will throw an exception which causes
                                    //the drawing sheets to not get displayed in the grid. Therefore we need to make sure that we handle
                                    //this exception and display the revision number of a drawing sheet
                                    this.MmDataManager.GetDrawingSheetCurrentRevision(mds.DrawingSheetId, ref mmDrawingSheetRevision);
                                    dr[2] = mmDrawingSheetRevision.RevisionMark.ToString();
                                }
                                catch
                                {
                                    //Catch up all exceptions and then set the revision number of the drawing sheet as empty.
                                    dr[2] = "";
                                }
                            }
                            else
                            {
                                dr[2] = "";
                            }

                            DrawingSheetDataSet.Tables[0].Rows.Add(dr);

                            // iCount matches the grid row handle because sorting, grouping and
                            // filtering are turned off in the view. For example, with sheets of
                            // ids 1, 5 and 7 where id 7 matches, id 1 is skipped, id 5 is row 0
                            // and id 7 is row 1, so m_iCurrRow is 1. If several rows match, the
                            // last one wins.
                            if (mds.DrawingSheetNo.CompareTo(m_sCurrentDrawingSheet) == 0)
                            {
                                m_iCurrRow = iCount;
                            }
                            iCount = iCount + 1;
                        }
                    }
                    // With no matching sheet, focus goes to the first row but no row is
                    // highlighted, because m_iCurrRow stays -1.
                    if (m_iCurrRow < 0)
                    {
                        GridView_DrawingSheets.FocusedRowHandle = 0;
                    }
                    else
                    {
                        GridView_DrawingSheets.FocusedRowHandle = m_iCurrRow;
                    }
                }
            }
            catch
            {
            }
        }

        private void SimpleButton_Cancel_DrawingSheets_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void SimpleButton_DrawingSheet_MakeCurrent_Click(object sender, System.EventArgs e)
        {
            // The data source is refreshed before the focused row is read, so the handle refers to
            // the grid's current rows.
            this.GridControl_DrawingSheets.RefreshDataSource();

            // A negative handle means there is no usable focused row, and the current selection
            // then stays unchanged.
            if (this.GridView_DrawingSheets.FocusedRowHandle > -1)
            {
                //Only if users insert something whent the control
                //loses focus (moves away from the control) will the post
                //changes ever be called. If users set the focus on the
                //control and then click 'Make current' the FocusRowHandle and
                //FocusedCell is the same except that the FocusRowHandle will give
                //you a value of -1
                this.m_iCurrRow = this.GridView_DrawingSheets.FocusedRowHandle;
                // Columns[1] is colDrawingNumber by the order of the view's AddRange. The new
                // m_iCurrRow also moves the green highlight on the next repaint.
                this.m_sCurrentDrawingSheet = this.GridView_DrawingSheets.GetRowCellValue(this.m_iCurrRow, this.GridView_DrawingSheets.Columns[1]).ToString();
                // The choice reaches the data manager at once, so closing with Cancel afterwards
                // does not undo it.
                this.MmDataManager.CurrentDrawingSheet = this.m_sCurrentDrawingSheet;
            }
        }

        private void SimpleButton_DrawingSheets_OK_Click(object sender, System.EventArgs e)
        {
            // The button's DialogResult is OK, so ShowDialog returns OK. The selection itself is
            // applied only by Make Current.
            this.Close();
        }

        private void GridView_DrawingSheets_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // This runs for every cell painted. A value of -1 never equals a data row handle, so
            // nothing is highlighted then.
            if (e.RowHandle == this.m_iCurrRow)
            {
                e.Appearance.BackColor = Color.LightGreen;
                e.Appearance.ForeColor = Color.Black;
            }
        }

        private void SimpleButton_DrawingSheets_Help_Click(object sender, System.EventArgs e)
        {
            string strHelpFilePath = null;
            // The application path from the data manager is passed to Help before the topic is
            // opened.
            this.MmDataManager.GetApplicationPath(ref strHelpFilePath);
            Help.SetInstalledPath(strHelpFilePath);
            Help.ShowHelp(this.Handle, "MM_Set_Current_Drawing_Sheet_Dialog");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components in the container are disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code Generated By Control Writer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetCurrentDrawingSheetDialog));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_DrawingSheets = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_DrawingSheets = new System.Windows.Forms.Label();
            this.GroupBox_DrawingSheets = new System.Windows.Forms.GroupBox();
            this.SimpleButton_Members_MakeCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.GridControl_DrawingSheets = new DevExpress.XtraGrid.GridControl();
            this.DrawingSheetDataSet = new System.Data.DataSet();
            this.DrawingSheet = new System.Data.DataTable();
            this.DrawingNo = new System.Data.DataColumn();
            this.DrawingTitle = new System.Data.DataColumn();
            this.RevNo = new System.Data.DataColumn();
            this.GridView_DrawingSheets = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRevisionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDrawingNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrawingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SimpleButton_DrawingSheets_Help = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_DrawingSheets_OK = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_Cancel_DrawingSheets = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip_DrawingSheet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Panel1.SuspendLayout();
            this.GroupBox_DrawingSheets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_DrawingSheets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheetDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_DrawingSheets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.contextMenuStrip_DrawingSheet.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label_Heading_DrawingSheets);
            this.Panel1.Controls.Add(this.Label_HeadingTitle_DrawingSheets);
            this.Panel1.Name = "Panel1";
            resources.ApplyResources(this.Panel1, "Panel1");
            // 
            // Label_Heading_DrawingSheets
            // 
            resources.ApplyResources(this.Label_Heading_DrawingSheets, "Label_Heading_DrawingSheets");
            this.Label_Heading_DrawingSheets.Name = "Label_Heading_DrawingSheets";
            // 
            // Label_HeadingTitle_DrawingSheets
            // 
            resources.ApplyResources(this.Label_HeadingTitle_DrawingSheets, "Label_HeadingTitle_DrawingSheets");
            this.Label_HeadingTitle_DrawingSheets.Name = "Label_HeadingTitle_DrawingSheets";
            // 
            // GroupBox_DrawingSheets
            // 
            this.GroupBox_DrawingSheets.Controls.Add(this.SimpleButton_Members_MakeCurrent);
            this.GroupBox_DrawingSheets.Controls.Add(this.GridControl_DrawingSheets);
            this.GroupBox_DrawingSheets.Name = "GroupBox_DrawingSheets";
            this.GroupBox_DrawingSheets.TabStop = false;
            resources.ApplyResources(this.GroupBox_DrawingSheets, "GroupBox_DrawingSheets");
            // 
            // SimpleButton_Members_MakeCurrent
            // 
            this.SimpleButton_Members_MakeCurrent.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SimpleButton_Members_MakeCurrent.Name = "SimpleButton_Members_MakeCurrent";
            resources.ApplyResources(this.SimpleButton_Members_MakeCurrent, "SimpleButton_Members_MakeCurrent");
            this.SimpleButton_Members_MakeCurrent.Click += new System.EventHandler(this.SimpleButton_DrawingSheet_MakeCurrent_Click);
            // 
            // GridControl_DrawingSheets
            // 
            this.GridControl_DrawingSheets.DataSource = this.DrawingSheetDataSet;
            this.GridControl_DrawingSheets.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.GridControl_DrawingSheets.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridControl_DrawingSheets.MainView = this.GridView_DrawingSheets;
            this.GridControl_DrawingSheets.Name = "GridControl_DrawingSheets";
            this.GridControl_DrawingSheets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.GridControl_DrawingSheets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView_DrawingSheets});
            resources.ApplyResources(this.GridControl_DrawingSheets, "GridControl_DrawingSheets");
            // 
            // DrawingSheetDataSet
            // 
            this.DrawingSheetDataSet.DataSetName = "DrawingSheetDataSet";
            this.DrawingSheetDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.DrawingSheet});
            // 
            // DrawingSheet
            // 
            this.DrawingSheet.Columns.AddRange(new System.Data.DataColumn[] {
            this.DrawingNo,
            this.DrawingTitle,
            this.RevNo});
            this.DrawingSheet.TableName = "DrawingSheet";
            // 
            // DrawingNo
            // 
            this.DrawingNo.Caption = "Drawing Number";
            this.DrawingNo.ColumnName = "DrawingNumber";
            // 
            // DrawingTitle
            // 
            this.DrawingTitle.Caption = "Drawing Title";
            this.DrawingTitle.ColumnName = "DrawingTitle";
            // 
            // RevNo
            // 
            this.RevNo.Caption = "Revision Number";
            this.RevNo.ColumnName = "RevisionNumber";
            // 
            // GridView_DrawingSheets
            // 
            this.GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.Options.UseTextOptions = true;
            this.GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridView_DrawingSheets.Appearance.ColumnFilterButtonActive.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.GridView_DrawingSheets.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridView_DrawingSheets.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridView_DrawingSheets.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.GridView_DrawingSheets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRevisionNumber,
            this.colDrawingNumber,
            this.colDrawingTitle});
            this.GridView_DrawingSheets.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.GridView_DrawingSheets.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.GridView_DrawingSheets.GridControl = this.GridControl_DrawingSheets;
            this.GridView_DrawingSheets.Name = "GridView_DrawingSheets";
            this.GridView_DrawingSheets.OptionsBehavior.AutoSelectAllInEditor = false;
            this.GridView_DrawingSheets.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.GridView_DrawingSheets.OptionsBehavior.Editable = false;
            this.GridView_DrawingSheets.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.GridView_DrawingSheets.OptionsCustomization.AllowColumnMoving = false;
            this.GridView_DrawingSheets.OptionsCustomization.AllowFilter = false;
            this.GridView_DrawingSheets.OptionsCustomization.AllowGroup = false;
            this.GridView_DrawingSheets.OptionsCustomization.AllowSort = false;
            this.GridView_DrawingSheets.OptionsFind.AllowFindPanel = false;
            this.GridView_DrawingSheets.OptionsMenu.EnableColumnMenu = false;
            this.GridView_DrawingSheets.OptionsMenu.EnableFooterMenu = false;
            this.GridView_DrawingSheets.OptionsMenu.EnableGroupPanelMenu = false;
            this.GridView_DrawingSheets.OptionsNavigation.AutoMoveRowFocus = false;
            this.GridView_DrawingSheets.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridView_DrawingSheets.OptionsSelection.UseIndicatorForSelection = false;
            this.GridView_DrawingSheets.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.GridView_DrawingSheets.OptionsView.ShowGroupPanel = false;
            this.GridView_DrawingSheets.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_DrawingSheets_RowCellStyle);
            this.GridView_DrawingSheets.DoubleClick += new System.EventHandler(this.SimpleButton_DrawingSheet_MakeCurrent_Click);
            // 
            // colRevisionNumber
            // 
            this.colRevisionNumber.ColumnEdit = this.repositoryItemTextEdit2;
            this.colRevisionNumber.FieldName = "RevisionNumber";
            this.colRevisionNumber.Name = "colRevisionNumber";
            resources.ApplyResources(this.colRevisionNumber, "colRevisionNumber");
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.BeepOnError")));
            this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            this.repositoryItemTextEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit2.Mask.MaskType")));
            this.repositoryItemTextEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral")));
            this.repositoryItemTextEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit2.MaxLength = 4;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // colDrawingNumber
            // 
            this.colDrawingNumber.FieldName = "DrawingNumber";
            this.colDrawingNumber.Name = "colDrawingNumber";
            resources.ApplyResources(this.colDrawingNumber, "colDrawingNumber");
            // 
            // colDrawingTitle
            // 
            this.colDrawingTitle.FieldName = "DrawingTitle";
            this.colDrawingTitle.Name = "colDrawingTitle";
            resources.ApplyResources(this.colDrawingTitle, "colDrawingTitle");
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.MaxLength = 75;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // SimpleButton_DrawingSheets_Help
            // 
            this.SimpleButton_DrawingSheets_Help.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_DrawingSheets_Help.Image")));
            this.SimpleButton_DrawingSheets_Help.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SimpleButton_DrawingSheets_Help.Name = "SimpleButton_DrawingSheets_Help";
            resources.ApplyResources(this.SimpleButton_DrawingSheets_Help, "SimpleButton_DrawingSheets_Help");
            this.SimpleButton_DrawingSheets_Help.Click += new System.EventHandler(this.SimpleButton_DrawingSheets_Help_Click);
            // 
            // SimpleButton_DrawingSheets_OK
            // 
            this.SimpleButton_DrawingSheets_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton_DrawingSheets_OK.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_DrawingSheets_OK.Image")));
            this.SimpleButton_DrawingSheets_OK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SimpleButton_DrawingSheets_OK.Name = "SimpleButton_DrawingSheets_OK";
            resources.ApplyResources(this.SimpleButton_DrawingSheets_OK, "SimpleButton_DrawingSheets_OK");
            this.SimpleButton_DrawingSheets_OK.Click += new System.EventHandler(this.SimpleButton_DrawingSheets_OK_Click);
            // 
            // SimpleButton_Cancel_DrawingSheets
            // 
            this.SimpleButton_Cancel_DrawingSheets.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SimpleButton_Cancel_DrawingSheets.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Cancel_DrawingSheets.Image")));
            this.SimpleButton_Cancel_DrawingSheets.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.SimpleButton_Cancel_DrawingSheets.Name = "SimpleButton_Cancel_DrawingSheets";
            resources.ApplyResources(this.SimpleButton_Cancel_DrawingSheets, "SimpleButton_Cancel_DrawingSheets");
            this.SimpleButton_Cancel_DrawingSheets.Click += new System.EventHandler(this.SimpleButton_Cancel_DrawingSheets_Click);
            // 
            // contextMenuStrip_DrawingSheet
            // 
            this.contextMenuStrip_DrawingSheet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip_DrawingSheet.Name = "contextMenuStrip_DrawingSheet";
            this.contextMenuStrip_DrawingSheet.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuStrip_DrawingSheet, "contextMenuStrip_DrawingSheet");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.SimpleButton_DrawingSheet_MakeCurrent_Click);
            // 
            // SetCurrentDrawingSheetDialog
            // 
            this.AcceptButton = this.SimpleButton_DrawingSheets_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SimpleButton_Cancel_DrawingSheets;
            this.ContextMenuStrip = this.contextMenuStrip_DrawingSheet;
            this.Controls.Add(this.SimpleButton_DrawingSheets_Help);
            this.Controls.Add(this.SimpleButton_DrawingSheets_OK);
            this.Controls.Add(this.SimpleButton_Cancel_DrawingSheets);
            this.Controls.Add(this.GroupBox_DrawingSheets);
            this.Controls.Add(this.Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCurrentDrawingSheetDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SetCurrentDrawingSheetDialog_Load);
            this.Panel1.ResumeLayout(false);
            this.GroupBox_DrawingSheets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_DrawingSheets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheetDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrawingSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_DrawingSheets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.contextMenuStrip_DrawingSheet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
