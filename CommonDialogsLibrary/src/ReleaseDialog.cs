/*
 * Lets the user view, add, edit, reorder and delete the releases held by a MaterialDataManager,
 * and choose which one is current, in a DevExpress grid bound to a local DataTable. Release_Load
 * builds that table from the data set's MaterialRelease rows, skipping ReleaseId 1. After that,
 * grid edits, UIIndex swaps and deletions change only the table and the dialog's own fields. The
 * OK handler first removes the releases queued in deletedIds and then writes every table row back
 * through UpdateRelease and SetReleaseProperties; Cancel runs neither step. The validation
 * handlers share focusedRowIndex, drawingSetNumber and the current-release fields, so the order in
 * which they run matters. MmDataManager must be assigned before the form loads, because the load
 * handler, the table setup and every validator read it.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using CommonDialogsLibrary.Properties;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using MaterialManager.DataManager;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Hidden from COM, with no class interface generated. The caller sets MmDataManager, and
    /// optionally CurrentRelease, ShowCancel and the selection properties, before showing the form.
    /// CurrentRelease, CurrentSubRelease and CurrentRow hold the release made current when it
    /// closes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]

    internal class ReleaseDialog : Form
    {
        #region Nested Types

        /// <summary>
        /// The handler gets the starting colour index by reference and writes back the chosen one;
        /// ShowReleaseColorDialog keeps the result only when it lies between 0 and 256.
        /// </summary>
        public delegate void OnColorDialogClickedDelegate(ref int colorIndex);

        #endregion

        #region Events

        /// <summary>
        /// Raised from the colour cell's button through ShowReleaseColorDialog; with no subscriber,
        /// pressing the button leaves the colour unchanged.
        /// </summary>
        public event OnColorDialogClickedDelegate ColorDialogClicked;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Builds the controls and sets the field defaults. The release table's columns are created
        /// in Release_Load, not here, because the unique constraint depends on MmDataManager, which
        /// is still null when the constructor finishes.
        /// </summary>
        public ReleaseDialog()
        {
            InitializeComponent();
            // Ids of saved releases removed from the grid; they are passed to the data manager
            // only when OK is pressed, so Cancel leaves those releases in place.
            deletedIds = new ArrayList();
            // -1 marks that no grid row is current, the same value GetUntitledRow returns.
            m_iCurrRow = -1;
            // Assigned through the field rather than the CurrentRelease property, whose setter
            // calls MmDataManager and would fail while it is still null.
            m_sCurrRelease = "UNASSIGNED";
            selectedRelease = string.Empty;
            // The caller must replace this null before the form loads.
            MmDataManager = null;
            _releases = new ArrayList();
            m_bShowCancel = true;
            // Starts empty; IsCurrentGridViewRowDuplicate is the only code that fills it.
            drawingSetNumber = string.Empty;
            m_sCurrentSubRelease = string.Empty;
            selectedSubRelease = string.Empty;
        }

        /// <summary>
        /// Creates the typed columns of dialogReleaseTable and, when sub releases are off, a unique
        /// constraint on ReleaseNo. It is called once per load; a second call on the same table
        /// would add columns whose names already exist, and the DataTable would throw.
        /// </summary>
        private void InitializeReleaseTable()
        {
            // 0 is the id of a row not yet saved: buttonDelete_Clicked removes such rows without
            // queuing them, and AddorUpdateRelease passes 0 to UpdateRelease, which reports the
            // new id.
            colReleaseId = new DataColumn("ReleaseId", typeof (int));
            colReleaseId.DefaultValue = 0;

            // With no type given, the column holds strings.
            colReleaseNo = new DataColumn("ReleaseNo");
            colReleaseNo.Caption = "Release Number";
            
            colReleaseDesc = new DataColumn("ReleaseDesc");
            colReleaseDesc.Caption = "Release Description";
            colReleaseDesc.DefaultValue = string.Empty;

            colUON = new DataColumn("UON",typeof(string));
            colUON.Caption = "Unique Order Number";
            colUON.DefaultValue = string.Empty;

            // Holds the colour index, not an RGB value; CustomDrawCell turns it into a name and
            // RowCellStyle into a background colour.
            colReleaseColor = new DataColumn("ReleaseColor", typeof (int));
            colReleaseColor.Caption = "Color";

            // Holds the text "Ordered" or "Not ordered"; IsReleaseRowOrdered reads this column to
            // lock rows against editing, deletion and becoming current.
            colStatus = new DataColumn("ReleaseStatus");

            // OrderedDate is DBNull for releases not ordered and for ordered ones whose date
            // formats as blank.
            dataColumn2 = new DataColumn("OrderedDate", typeof(DateTime));

            // These string columns carry the release properties that ReleasePropertiesDialog
            // edits; GetMaterialRelease reads them and UpdateDialogReleaseTable writes them back.
            colDescription1 = new DataColumn("Desc1", typeof(string));
            colDescription2 = new DataColumn("Desc2", typeof(string));
            colTagCode = new DataColumn("TagCode", typeof(string));
            colTagColor = new DataColumn("TagColor", typeof(string));
            colBarPaintColor = new DataColumn("BarPaintColor", typeof(string));
            colPlacingTag = new DataColumn("PlacingTag", typeof(string));
            colDisplayJobNumber = new DataColumn("DisplayingJobNumber", typeof(string));
            colReleaseGroupCode = new DataColumn("ReleaseGroupCode", typeof(string));
            colFabricationLocationCode = new DataColumn("FabricationLocationCode", typeof(string));
            colLocationOnTruck = new DataColumn("LocationOnTruck", typeof(string));
            colSheetNumber = new DataColumn("SheetNumber", typeof(string));
            colPreparedBy = new DataColumn("PreparedBy", typeof(string));
            // The date columns have no default, so a row added in the grid holds DBNull until the
            // properties dialog sets a date; both save paths skip DBNull dates.
            colRequestedFabricatedDate = new DataColumn("RequestedFabricatedDate", typeof(DateTime));
            colRequestedShipDate = new DataColumn("RequestedShipDate", typeof(DateTime));
            colFootNote1 = new DataColumn("FootNote1", typeof(string));
            colFootNote2 = new DataColumn("FootNote2", typeof(string));
            colFootNote3 = new DataColumn("FootNote3", typeof(string));
            colFootNote4 = new DataColumn("FootNote4", typeof(string));
            // Defaults of false mean rows added in the grid already hold a bool when the save code
            // converts these cells.
            colSubContract = new DataColumn("SubContract", typeof(bool));
            colSubContract.DefaultValue = false;
            colShippedJobInventory = new DataColumn("ShippedJobInventory", typeof(bool));
            colShippedJobInventory.DefaultValue = false;
            // The grid sorts on this column. Rows whose UiIndex is 0 fall outside the "UIIndex >=
            // 1" selects that the duplicate checks use.
            colUIIndex = new DataColumn("UiIndex", typeof(int));
            colUIIndex.DefaultValue = 0;
            colDrawingSetNumber = new DataColumn("DrawingSetNumber", typeof(string));
            colDrawingSetNumber.DefaultValue = string.Empty;
            // The empty default lets release and sub release be joined into a display number
            // without a DBNull cell.
            colSubRelease = new DataColumn("SubRelease");
            colSubRelease.Caption = "Sub Release";
            colSubRelease.DefaultValue = string.Empty;
            // Grid columns bind by FieldName, so this order sets only the table's column order,
            // not the order on screen.
            dialogReleaseTable.Columns.AddRange(new[]
                {
                    colReleaseNo, colReleaseDesc, colUON, colReleaseColor, colStatus,
                    dataColumn2, colDescription1, colDescription2, colTagCode, colTagColor,
                    colBarPaintColor, colPlacingTag, colDisplayJobNumber, colReleaseGroupCode,
                    colFabricationLocationCode, colLocationOnTruck, colSheetNumber,
                    colPreparedBy, colRequestedFabricatedDate, colRequestedShipDate, colFootNote1,
                    colFootNote2, colFootNote3, colFootNote4, colSubContract, colShippedJobInventory,
                    colUIIndex, colDrawingSetNumber, colReleaseId, colSubRelease
                }
                );

            // When sub-release is enabled, there will be multiple Releases with the same Release Number in mmDataSet.MaterialRelease table.
            // So, a uniqueness constraint check has to be made to avoid addition of multiple duplicated release numbers
            if (!MmDataManager.IsSubReleaseEnabled)
            {
                // Only without sub releases is each release number unique; with them, the pair of
                // release and sub release is checked during validation.
                dialogReleaseTable.Constraints.AddRange(new[]
                {
                    new UniqueConstraint(colReleaseNo) // Prohibits duplicate ReleaseNo
                });
            }

            // Expose the Release Description column caption
            ReleaseDescriptionCaption = colReleaseDesc.Caption;

        }
		#endregion

		#region Windows Form Designer generated code
		internal DevExpress.XtraGrid.Columns.GridColumn gridColReleaseNumber;
		internal DevExpress.XtraGrid.Columns.GridColumn gridColReleaseDescription;
		internal DevExpress.XtraGrid.Columns.GridColumn gridColUniqueOrderNumber;
		internal DevExpress.XtraGrid.Columns.GridColumn gridColColor;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColStatus;
        internal System.Windows.Forms.Panel Panel1;
        /// <summary>
        /// Visible index of the focused row, set by FocusedRowChanged and InitNewRow. The duplicate
        /// checks skip the row at this position, and the make-current handler turns it back into a
        /// row handle.
        /// </summary>
        private int focusedRowIndex;
        /// <summary>
        /// The dialog's working copy of the releases, filled on load and written back on OK.
        /// </summary>
        private DataTable dialogReleaseTable;
        /// <summary>
        /// Stays null unless the synchronise-status-file setting is on; when set,
        /// IsCurrentGridViewRowDuplicate also looks up release numbers in it.
        /// </summary>
        private DataTable releaseStatusTable;
        internal System.Windows.Forms.ContextMenu contextMenuRelease;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private MenuItem menuItemDelete;
        private MenuItem menuItemMakeCurrent;
		internal System.Windows.Forms.Label Label_Heading_Release;
		internal System.Windows.Forms.Label Label_HeadingTitle_Release;
		internal DevExpress.XtraEditors.SimpleButton SimpleButton_Release_Cancel;
		internal DevExpress.XtraEditors.SimpleButton SimpleButton_Release_OK;
		internal DevExpress.XtraEditors.SimpleButton SimpleButton_Release_Help;
		internal System.Windows.Forms.GroupBox GroupBox_Release;
		internal DevExpress.XtraEditors.SimpleButton buttonDelete;
		internal DevExpress.XtraEditors.SimpleButton buttonMakeCurrent;
		internal DevExpress.XtraGrid.Views.Grid.GridView GridView_Release;
		public DevExpress.XtraGrid.GridControl GridControl_Release;
        /// <summary>
        /// Holds boxed int ids, read back with an (int) cast in DeleteReleases.
        /// </summary>
        private ArrayList deletedIds;
        /// <summary>
        /// Grid row handle of the current release, or -1 when none.
        /// </summary>
        private int m_iCurrRow;
        private string m_sCurrRelease;
        /// <summary>
        /// UIIndex of the current release, kept in step by the move, delete and make-current
        /// handlers so that CellValueChanged can tell when the current release is renamed.
        /// </summary>
        private int curReleaseUIIndex;
        private int m_iSelRow;
        private bool  m_bShowCancel;
        /// <summary>
        /// Set as a side effect of IsCurrentGridViewRowDuplicate and read right after it by
        /// GetExceptionMessage to choose between two duplicate messages.
        /// </summary>
        private string drawingSetNumber;
        /// <summary>
        /// With selectedSubRelease, names a release that RowCellStyle paints bisque while it is not
        /// the current one.
        /// </summary>
        private string selectedRelease;
        private string m_sCurrentSubRelease;
        private string selectedSubRelease;
        private MaterialDataManager mmDataManager;    
        private DataColumn colReleaseId;
        private DataColumn colReleaseNo;
        private DataColumn colReleaseDesc;
        private DataColumn colUON;
        private DataColumn colReleaseColor;
        private DataColumn colStatus;
        private DataColumn colDescription1;
        private DataColumn colDescription2;
        private DataColumn colPlacingTag;
        private DataColumn colTagColor;
        private DataColumn colTagCode;
        private DataColumn colBarPaintColor;
        private DataColumn colFabricationLocationCode;
        private DataColumn colRequestedShipDate;
        private DataColumn colRequestedFabricatedDate;
        private DataColumn colLocationOnTruck;
        private DataColumn colFootNote1;
        private DataColumn colFootNote2;
        private DataColumn colFootNote3;
        private DataColumn colFootNote4;
        private DataColumn colSubContract;
        private DataColumn colShippedJobInventory;
        private DataColumn colSheetNumber;
        private DataColumn colPreparedBy;
        private DataColumn colDisplayJobNumber;
        private DataColumn colReleaseGroupCode;
        private DataColumn colUIIndex;
        private DataColumn colDrawingSetNumber;
        private DataColumn colSubRelease;
        private ArrayList _releases;
        /// <summary>
        /// Holds the OrderedDate column.
        /// </summary>
        private DataColumn dataColumn2;
        private GridColumn gridColOrderedDate;
        private GridColumn gridColProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repItemPropertiesButton;
        private GridColumn gridColReleaseId;
        private GridColumn gridColUiIndex;
        internal DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditReleaseDescription;
        internal GridColumn gridColSubRelease;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditSubRelease;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditUniqueOrderNumber;
        internal DevExpress.XtraEditors.SimpleButton buttonMoveDown;

        /// <summary>
        /// Row handle of the current release, or -1 when none; the load, make-current and delete
        /// handlers change it.
        /// </summary>
        public int CurrentRow
        {
            get{ return m_iCurrRow; }
            set { m_iCurrRow = value; }
        }

        /// <summary>
        /// Name of the current release. Setting it also reads the release's UI index from
        /// MmDataManager, so MmDataManager must be set first.
        /// </summary>
        public string CurrentRelease
        {
            get { return m_sCurrRelease; }
            set
            {
                m_sCurrRelease = value;
                // Setting the current release also caches its UI index for the reordering and
                // rename handlers.
                curReleaseUIIndex = this.MmDataManager.GetReleaseUIIndex(m_sCurrRelease);
            }
        }

        /// <summary>
        /// Set by the caller to highlight one release; this class reads it but never changes it.
        /// </summary>
        public string SelectedRelease
        {
            get { return selectedRelease; }
            set { selectedRelease = value; }
        }

        /// <summary>
        /// Stored only; nothing else in this class reads m_iSelRow.
        /// </summary>
        public int SelectedRow
        {
            get { return m_iSelRow; }
            set { m_iSelRow = value; }
        }

        /// <summary>
        /// Must be set before the form is shown; the load, validation and save code call it without
        /// null checks.
        /// </summary>
        public MaterialDataManager MmDataManager
        {
            get { return mmDataManager; }
            set { mmDataManager = value; }
        }

        /// <summary>
        /// When false, the load handler disables the Cancel button and removes the title-bar
        /// control box.
        /// </summary>
        public bool ShowCancel
        {
            get { return m_bShowCancel; }
            set { m_bShowCancel = value; }
        }

        /// <summary>
        /// Sub release of the current release; an empty string when there is none.
        /// </summary>
        public string CurrentSubRelease
        {
            get { return m_sCurrentSubRelease; }
            set { m_sCurrentSubRelease = value; }
        }

        /// <summary>
        /// Sub release paired with SelectedRelease for the bisque highlight.
        /// </summary>
        public string SelectedSubRelease
        {
            get { return selectedSubRelease; }
            set { selectedSubRelease = value; }
        }

        /// <summary>
        /// Static, so it is shared by all instances; each load sets it to the release description
        /// column's caption.
        /// </summary>
        public static string ReleaseDescriptionCaption { get; set; }

        /// <summary>
        /// 256 rows of red, green and blue bytes, where a row's position is the colour index
        /// GetColorIndex returns for it. Option 1 of
        /// UpdateColorCodeOfMaterialReleaseToFixColorIssue searches this table.
        /// </summary>
        internal readonly static byte[,] _rgbListTillRc2017_10 = new byte[,]
        {
            {   0,    0,     0}, {255,   0,   0}, {255, 255,   0}, {0,  255,   0}, {0,  255, 255}, {0,    0, 255}, {255,   0, 255}, {255, 255, 255},
            {  65,   65,  65}, {128, 128, 128}, {255,   0,   0}, {255, 170, 170}, {189,   0,   0}, {189, 126, 126}, {129,   0,   0}, {129,  86,  86},
            { 104,   0,   0}, {104,  69,  69}, { 79,   0,   0}, { 79,  53,  53}, {255,  63,   0}, {255, 191, 170}, {189,  46,   0}, {189, 141, 126},
            { 129,  31,  0}, {129,  96,  86}, {104,  25,   0}, {104,  78,  69}, {79,  19,    0}, {79,  59,  53}, {255, 127,   0}, {255, 212, 170},
            {189,  94,   0}, {189, 157, 126}, {129,  64,   0}, {129, 107,  86}, {104,  52,   0}, {104,  86,  69}, {79,   39,   0}, {79,  66,  53},
            {255, 191,   0}, {255, 234, 170}, {189, 141,   0}, {189, 173, 126}, {129,  96,   0}, {129, 118,  86}, {104,  78,   0}, {104,  95,  69},
            { 79,  59,   0}, { 79,  73,  53}, {255, 255,   0}, {255, 255, 170}, {189, 189,   0}, {189, 189, 126}, {129, 129,   0}, {129, 129,  86},
            {104, 104,   0}, {104, 104,  69}, { 79,  79,   0}, { 79,  79,  53}, {191, 255,   0}, {234, 255, 170}, {141, 189,   0}, {173, 189, 126},
            { 96, 129,  0}, {118, 129,  86}, { 78, 104,  0}, { 95, 104,  69}, {59,  79,   0}, {73,   79,  53}, {127, 255,   0}, {212, 255, 170},
            {94, 189,  0}, {157, 189, 126}, { 64, 129,   0}, {107, 129,  86}, {52, 104,   0}, {86,  104,  69}, { 39,  79,   0}, { 66,  79,  53},
            { 63, 255, 0}, {191, 255, 170}, { 46, 189,   0}, {141, 189, 126}, { 31, 129,   0}, { 96, 129,  86}, {25, 104,   0}, {78,  104,  69},
            { 19,  79, 0}, { 59,  79,  53}, {  0, 255,   0}, {170, 255, 170}, {  0, 189,   0}, {126, 189, 126}, {  0, 129,   0}, { 86, 129,  86},
            {  0, 104, 0}, { 69, 104,  69}, {  0,  79,   0}, { 53,  79,  53}, {  0, 255,  63}, {170, 255, 191}, {  0, 189,  46}, {126, 189, 141},
            {  0, 129, 31}, { 86, 129,  96}, {  0, 104,  25}, { 69, 104,  78}, {  0,  79,  19}, { 53,  79,  59}, {  0, 255, 127}, {170, 255, 212},
            {  0, 189, 94}, {126, 189, 157}, {  0, 129,  64}, { 86, 129, 107}, {  0, 104,  52}, { 69, 104,  86}, {  0,  79,  39}, { 53,  79,  66},
            {  0, 255, 191}, {170, 255, 234}, {  0, 189, 141}, {126, 189, 173}, {  0, 129,  96}, { 86, 129, 118}, {  0, 104,  78}, { 69, 104,  95},
            {  0,  79,  59}, { 53,  79,  73}, {  0, 255, 255}, {170, 255, 255}, {  0, 189, 189}, {126, 189, 189}, {  0, 129, 129}, { 86, 129, 129},
            {  0, 104, 104}, { 69, 104, 104}, {  0,  79,  79}, { 53,  79,  79}, {  0, 191, 255}, {170, 234, 255}, {  0, 141, 189}, {126, 173, 189},
            {  0,  96,  129}, { 86, 118, 129}, {  0,  78,  104}, { 69,  95,  104}, {  0,  59, 79}, { 53,  73,  79}, {  0, 127, 255}, {170, 212, 255},
            {  0,  94, 189}, {126, 157, 189}, {  0,  64, 129}, { 86, 107, 129}, {  0,  52, 104}, { 69,  86,  104}, {  0,  39,  79}, { 53,  66,  79},
            {  0,  63, 255}, {170, 191, 255}, {  0,  46, 189}, {126, 141, 189}, {  0,  31, 129}, { 86,  96, 129}, {  0,  25, 104}, { 69,  78, 104},
            {  0,  19, 79}, { 53,  59,  79}, {  0,   0, 255}, {170, 170, 255}, {  0,   0, 189}, {126, 126, 189}, {  0,   0, 129}, { 86,  86, 129},
            {  0,   0, 104}, { 69,  69, 104}, {  0,   0, 79}, { 53,  53,  79}, { 63,   0, 255}, {191, 170, 255}, { 46,  0, 189}, {141, 126, 189},
            {  31, 0, 129}, { 96,  86, 129}, {  25,  0, 104}, { 78,  69, 104}, {  19, 0, 79}, { 59,  53,  79}, {127,   0, 255}, {212, 170, 255},
            { 94,  0, 189}, {157, 126, 189}, { 64,  0, 129}, {107,  86, 129}, { 52,  0, 104}, { 86,  69, 104}, { 39,  0, 79}, { 66,  53,  79},
            {191,  0, 255}, {234, 170, 255}, {141,  0, 189}, {173, 126, 189}, { 96,  0, 129}, {118,  86, 129}, { 78,  0, 104}, { 95,  69, 104},
            {  59, 0, 79}, { 73, 53, 79}, {255, 0, 255}, {255, 170, 255}, {189, 0, 189}, {189, 126, 189}, {129, 0, 129}, {129,  86, 129},
            {104, 0, 104}, {104, 69, 104}, {  79, 0, 79}, { 79,  53,  79}, {255, 0, 191}, {255, 170, 234}, {189, 0, 141}, {189, 126, 173},
            {129, 0, 96}, {129, 86, 118}, {104, 0, 78}, {104, 69, 95}, {79, 0, 59}, {79, 53, 73}, {255, 0, 127}, {255, 170, 212},
            {189, 0, 94}, {189, 126, 157}, {129, 0, 64}, {129, 86, 107}, {104, 0, 52}, {104, 69, 86}, {79, 0, 39}, {79, 53, 66},
            {255, 0, 63}, {255, 170, 191}, {189, 0, 46}, {189, 126, 141}, {129, 0, 31}, {129, 86, 96}, {104, 0, 25}, {104, 69, 78},
            {79, 0, 19}, {79, 53, 59}, { 51, 51,  51}, { 80, 80,  80}, {105, 105, 105}, {130, 130, 130}, {190, 190,   190}, {255, 255, 255}
        };

        /// <summary>
        /// Same 256-row layout as the table above; option 2 of the repair method searches this one.
        /// </summary>
        internal readonly static byte[,] _rgbListFromRc2018_1_To_Rc2019_0 = new byte[,]
        {
            {  0,   0,   0}, {255,   0,   0}, {255, 255,   0}, {  0, 255,   0}, {  0, 255, 255}, {  0,   0, 255}, {255,   0, 255}, {255, 255, 255},
            {128, 128, 128}, {192, 192, 192}, {255,   0,   0}, {255, 127, 127}, {204,   0,   0}, {204, 102, 102}, {153,   0,   0}, {153,  76,  76},
            {127,   0,   0}, {127,  63,  63}, { 76,   0,   0}, { 76,  38,  38}, {255,  63,   0}, {255, 159, 127}, {204,  51,   0}, {204, 127, 102},
            {153,  38,   0}, {153,  95,  76}, {127,  31,   0}, {127,  79,  63}, { 76,  19,   0}, { 76,  47,  38}, {255, 127,   0}, {255, 191, 127},
            {204, 102,   0}, {204, 153, 102}, {153,  76,   0}, {153, 114,  76}, {127,  63,   0}, {127,  95,  63}, { 76,  38,   0}, { 76,  57,  38},
            {255, 191,   0}, {255, 223, 127}, {204, 153,   0}, {204, 178, 102}, {153, 114,   0}, {153, 133,  76}, {127,  95,   0}, {127, 111,  63},
            { 76,  57,   0}, { 76,  66,  38}, {255, 255,   0}, {255, 255, 127}, {204, 204,   0}, {204, 204, 102}, {152, 152,   0}, {152, 152,  76},
            {127, 127,   0}, {127, 127,  63}, { 76,  76,   0}, { 76,  76,  38}, {191, 255,   0}, {223, 255, 127}, {153, 204,   0}, {178, 204, 102},
            {114, 152,   0}, {133, 152,  76}, { 95, 127,   0}, {111, 127,  63}, { 57,  76,   0}, { 66,  76,  38}, {127, 255,   0}, {191, 255, 127},
            {102, 204,   0}, {153, 204, 102}, { 76, 152,   0}, {114, 152,  76}, { 63, 127,   0}, { 95, 127,  63}, { 38,  76,   0}, { 57,  76,  38},
            { 63, 255,   0}, {159, 255, 127}, { 51, 204,   0}, {127, 204, 102}, { 38, 152,   0}, { 95, 152,  76}, { 31, 127,   0}, { 79, 127,  63},
            { 19,  76,   0}, { 47,  76,  38}, {  0, 255,   0}, {127, 255, 127}, {  0, 204,   0}, {102, 204, 102}, {  0, 152,   0}, { 76, 152,  76},
            {  0, 127,   0}, { 63, 127,  63}, {  0,  76,   0}, { 38,  76,  38}, {  0, 255,  63}, {127, 255, 159}, {  0, 204,  51}, {102, 204, 127},
            {  0, 152,  38}, { 76, 152,  95}, {  0, 127,  31}, { 63, 127,  79}, {  0,  76,  19}, { 38,  76,  47}, {  0, 255, 127}, {127, 255, 191},
            {  0, 204, 102}, {102, 204, 153}, {  0, 152,  76}, { 76, 152, 114}, {  0, 127,  63}, { 63, 127,  95}, {  0,  76,  38}, { 38,  76,  57},
            {  0, 255, 191}, {127, 255, 223}, {  0, 204, 153}, {102, 204, 178}, {  0, 152, 114}, { 76, 152, 133}, {  0, 127,  95}, { 63, 127, 111},
            {  0,  76,  57}, { 38,  76,  66}, {  0, 255, 255}, {127, 255, 255}, {  0, 204, 204}, {102, 204, 204}, {  0, 152, 152}, { 76, 152, 152},
            {  0, 127, 127}, { 63, 127, 127}, {  0,  76,  76}, { 38,  76,  76}, {  0, 191, 255}, {127, 223, 255}, {  0, 153, 204}, {102, 178, 204},
            {  0, 114, 152}, { 76, 133, 152}, {  0,  95, 127}, { 63, 111, 127}, {  0,  57,  76}, { 38,  66,  76}, {  0, 127, 255}, {127, 191, 255},
            {  0, 102, 204}, {102, 153, 204}, {  0,  76, 152}, { 76, 114, 152}, {  0,  63, 127}, { 63,  95, 127}, {  0,  38,  76}, { 38,  57,  76},
            {  0,  63, 255}, {127, 159, 255}, {  0,  51, 204}, {102, 127, 204}, {  0,  38, 152}, { 76,  95, 152}, {  0,  31, 127}, { 63,  79, 127},
            {  0,  19,  76}, { 38,  47,  76}, {  0,   0, 255}, {127, 127, 255}, {  0,   0, 204}, {102, 102, 204}, {  0,   0, 152}, { 76,  76, 152},
            {  0,   0, 127}, { 63,  63, 127}, {  0,   0,  76}, { 38,  38,  76}, { 63,   0, 255}, {159, 127, 255}, { 51,   0, 204}, {127, 102, 204},
            { 38,   0, 152}, { 95,  76, 152}, { 31,   0, 127}, { 79,  63, 127}, { 19,   0,  76}, { 47,  38,  76}, {127,   0, 255}, {191, 127, 255},
            {102,   0, 204}, {153, 102, 204}, { 76,   0, 152}, {114,  76, 152}, { 63,   0, 127}, { 95,  63, 127}, { 38,   0,  76}, { 57,  38,  76},
            {191,   0, 255}, {223, 127, 255}, {153,   0, 204}, {178, 102, 204}, {114,   0, 152}, {133,  76, 152}, { 95,   0, 127}, {111,  63, 127},
            { 57,   0,  76}, { 66,  38,  76}, {255,   0, 255}, {255, 127, 255}, {204,   0, 204}, {204, 102, 204}, {152,   0, 152}, {152,  76, 152},
            {127,   0, 127}, {127,  63, 127}, { 76,   0,  76}, { 76,  38,  76}, {255,   0, 191}, {255, 127, 223}, {204,   0, 153}, {204, 102, 178},
            {152,   0, 114}, {152,  76, 133}, {127,   0,  95}, {127,  63, 111}, { 76,   0,  57}, { 76,  38,  66}, {255,   0, 127}, {255, 127, 191},
            {204,   0, 102}, {204, 102, 153}, {152,   0,  76}, {152,  76, 114}, {127,   0,  63}, {127,  63,  95}, { 76,   0,  38}, { 76,  38,  57},
            {255,   0,  63}, {255, 127, 159}, {204,   0,  51}, {204, 102, 127}, {152,   0,  38}, {152,  76,  95}, {127,   0,  31}, {127,  63,  79},
            { 76,   0,  19}, { 76,  38,  47}, { 51,  51,  51}, { 91,  91,  91}, {132, 132, 132}, {173, 173, 173}, {214, 214, 214}, {255, 255, 255}
        };

        /// <summary>
        /// The colour map is read from AutoCadColorMap.csv once and the file is then deleted. It
        /// stays cached for the life of the process, so later calls use the cached map even though
        /// the file is gone.
        /// </summary>
        public static Dictionary<short, Color> AutoCADColorIndexDict
        {
            // Each use of AutoCADColorIndexDict runs this getter, so a ContainsKey followed by the
            // indexer goes through it twice; once the map has entries both calls return the cached
            // dictionary at once.
            get
            {
                // Guards against a null field before Count is read.
                if (_autoCADColorIndexDict == null)
                {
                    _autoCADColorIndexDict = new Dictionary<short, Color>();
                }

                // A non-empty map is returned from the cache; an empty one means the file is
                // looked for again.
                if (_autoCADColorIndexDict.Count > 0)
                {
                    return _autoCADColorIndexDict;
                }

                try
                {
                    // The file lives in a fixed subfolder of the machine-wide application data
                    // folder, so every user of the machine reads the same file.
                    var filePath = Path.Combine(
                        Path.Combine(
                            Environment.GetFolderPath(
                                Environment.SpecialFolder.CommonApplicationData), @"RALNELIX", "RC2D"), "AutoCadColorMap.csv");
                    // With no file the map stays empty, so GetRGBValue and GetAcadColorIndex(int)
                    // both return 0 until a later access finds the file.
                    if (!File.Exists(filePath))
                    {
                        return _autoCADColorIndexDict;
                    }

                    // The lines are read into memory first, so the file can be deleted before they
                    // are parsed.
                    var contents = File.ReadAllLines(filePath).ToList();
                    try
                    {
                        // A delete that fails is ignored and the lines already read are still
                        // parsed.
                        File.Delete(filePath);
                    }
                    catch (Exception)
                    {

                    }
                    // The first line is a header. Each line is "index,argb": a line with another
                    // field count or a value that does not parse is skipped, and a repeated index
                    // keeps the last value.
                    foreach (var line in contents.Skip(1))
                    {
                        var splitText = line.Split(',');
                        if (splitText.Length == 2)
                        {
                            short autoCADColorIndex;
                            int rgbValue;
                            // Both numbers parse with the current culture's integer rules.
                            // FromArgb takes the top byte as alpha: 16711680, which is 0x00FF0000,
                            // gives R 255, G 0, B 0 and alpha 0.
                            if (short.TryParse(splitText[0], out autoCADColorIndex) && int.TryParse(splitText[1], out rgbValue))
                            {
                                _autoCADColorIndexDict[autoCADColorIndex] = Color.FromArgb(rgbValue);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any read failure leaves an empty map, so colours come out as 0 and indexes
                    // as 0.
                    _autoCADColorIndexDict.Clear();
                }

                return _autoCADColorIndexDict;
            }
        }

        /// <summary>
        /// Static, so the map is shared by every dialog in the process.
        /// </summary>
        static Dictionary<short, Color> _autoCADColorIndexDict = new Dictionary<short, Color>();

        /// <summary>
        /// Uses the stored ColorIndex when it is not negative; otherwise the index is found by
        /// matching ColorCode against the map.
        /// </summary>
        private static short GetAcadColorIndex(MaterialDataSet.MaterialReleaseRow release)
        {
            // Any exception while reading ColorIndex falls through to the lookup by ColorCode
            // below, as does a negative value.
            try
            {
                var colorIndex = release.ColorIndex;
                if (colorIndex >= 0)
                {
                    return colorIndex;
                }
            }

            catch (Exception)
            {

            }

            // Calls the int overload, so a ColorCode of 0, or one missing from the map, gives
            // index 0.
            return GetAcadColorIndex(release.ColorCode);
        }

        /// <summary>
        /// Returns 0 for an index missing from the map.
        /// </summary>
        internal static int GetRGBValue(short acadColorIndex)
        {
            // Unlike GetAcadColorIndex(int), this looks up by key, so it is exact: index 5 returns
            // the ARGB stored for key 5, alpha included.
            if (AutoCADColorIndexDict.ContainsKey(acadColorIndex))
            {
                return AutoCADColorIndexDict[acadColorIndex].ToArgb();
            }

            return 0;
        }

        /// <summary>
        /// Matches on RGB only, ignoring alpha, and returns the first key found; 0 or no match
        /// returns 0.
        /// </summary>
        public static short GetAcadColorIndex(int argb)
        {
            // An argb of 0 returns index 0 without searching the map, even when a map entry has R,
            // G and B of 0.
            if (argb == 0)
            {
                return 0;
            }

            var color = Color.FromArgb(argb);

            // Alpha is ignored, so 0xFF00FF00 and 0x0000FF00 match the same entry; when two keys
            // share an RGB, the first one met in enumeration order is returned.
            foreach (var kvp in AutoCADColorIndexDict)
            {
                if (kvp.Value.R == color.R
                 && kvp.Value.G == color.G
                 && kvp.Value.B == color.B)
                {
                    return kvp.Key;
                }
            }

            return 0;
        }

        /// <summary>
        /// One-time repair of rows without a ColorIndex (-1): option 1 or 2 picks the palette, any
        /// other value returns -1. Returns how many ColorCodes changed.
        /// </summary>
        internal static int UpdateColorCodeOfMaterialReleaseToFixColorIssue(MaterialDataManager mmDataManager, int option)
        {
            // Set by the switch below; any option other than 1 or 2 returns before a row is
            // touched.
            byte[,] rgbList;

            switch (option)
            {
                case 1:
                    rgbList = _rgbListTillRc2017_10;
                    break;
                case 2:
                    rgbList = _rgbListFromRc2018_1_To_Rc2019_0;
                    break;
                default:
                    return -1;
            }

            // Counts only rows whose ColorCode is rewritten, not rows that just gain an index.
            var count = 0;

            // A missing MaterialRelease table gives null here, and the method returns 0 without
            // calling BeginUpdate.
            var releases = mmDataManager.MmDataSet.MaterialRelease?.Rows;

            if (releases == null)
            {
                return count;
            }

            // Paired with EndUpdate after the loop, so the data manager sees the row changes
            // bracketed between the two calls.
            mmDataManager.BeginUpdate();

            foreach (MaterialDataSet.MaterialReleaseRow release in releases)
            {
                // Rows that already hold an index, or any value other than -1, are left as they
                // are.
                if (release.ColorIndex != -1)
                {
                    continue;
                }

                // Rows with no colour (0, or -1 on "UNASSIGNED") get index 0 and no ColorCode
                // change.
                if (release.ColorCode == -1 && release.ReleaseNumber.CompareTo("UNASSIGNED") == 0 ||
                    release.ColorCode == 0)
                {
                    release.ColorIndex = 0;
                    continue;
                }

                // The index comes from the chosen built-in table, while the new ColorCode below
                // comes from the CSV map through GetRGBValue, not from this table.
                var colorIndex = GetColorIndex(rgbList, release.ColorCode);

                // Index 0 is returned both for black and for no match, so rows with either are
                // left unchanged.
                if (colorIndex <= 0)
                {
                    continue;
                }

                // Example: a ColorCode whose RGB equals row 40 of the table gives ColorIndex 40;
                // if the CSV map stores a different RGB for 40, or none, ColorCode becomes that
                // RGB or 0 and the count rises by one.
                release.ColorIndex = colorIndex;
                // ColorCode is rewritten to the mapped RGB when it differs; only those rows are
                // counted.
                if (GetRGBValue(release.ColorIndex) != release.ColorCode)
                {
                    release.ColorCode = GetRGBValue(release.ColorIndex);
                    count++;
                }
            }

            // Closes the BeginUpdate bracket before the count is returned.
            mmDataManager.EndUpdate();

            return count;
        }

        /// <summary>
        /// Linear search through the 256 palette entries; returns the first RGB match, or 0 when
        /// none.
        /// </summary>
        private static short GetColorIndex(byte[,] rgbList, int argb)
        {
            // Only R, G and B are compared below, so the alpha of argb makes no difference.
            var color = Color.FromArgb(argb);

            short colorIndex = 0;

            // A do-while over indexes 0 to 255; an RGB equal to row 0 returns 0, the same value as
            // no match. Example: a match on row 10 returns 10.
            do
            {
                var r = rgbList[colorIndex, 0];
                var g = rgbList[colorIndex, 1];
                var b = rgbList[colorIndex, 2];
                if (r == color.R
                 && g == color.G
                 && b == color.B)
                {
                    return colorIndex;
                }

                colorIndex++;

            } while (colorIndex < 256);       

            return 0;
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Creates the grid, its columns and editors, the heading panel, the buttons and the
        /// context menu, loads their texts and sizes from the form's resources, and wires each
        /// event handler used below. The grid is sorted on UiIndex, sorting, grouping and filtering
        /// are turned off for the user, and the new-item row sits at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseDialog));
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditReleaseColor;
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.GridView_Release = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColReleaseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSubRelease = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditSubRelease = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColReleaseDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditReleaseDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColUniqueOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditUniqueOrderNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColOrderedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProperties = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repItemPropertiesButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColReleaseId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColUiIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridControl_Release = new DevExpress.XtraGrid.GridControl();
            this.contextMenuRelease = new System.Windows.Forms.ContextMenu();
            this.menuItemMakeCurrent = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.dialogReleaseTable = new System.Data.DataTable();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_Release = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_Release = new System.Windows.Forms.Label();
            this.SimpleButton_Release_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_Release_OK = new DevExpress.XtraEditors.SimpleButton();
            this.SimpleButton_Release_Help = new DevExpress.XtraEditors.SimpleButton();
            this.GroupBox_Release = new System.Windows.Forms.GroupBox();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMakeCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            repositoryItemButtonEditReleaseColor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditReleaseColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Release)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSubRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReleaseDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUniqueOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPropertiesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_Release)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogReleaseTable)).BeginInit();
            this.Panel1.SuspendLayout();
            this.GroupBox_Release.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemButtonEditReleaseColor
            // 
            repositoryItemButtonEditReleaseColor.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            repositoryItemButtonEditReleaseColor.Appearance.Options.UseTextOptions = true;
            repositoryItemButtonEditReleaseColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(repositoryItemButtonEditReleaseColor, "repositoryItemButtonEditReleaseColor");
            repositoryItemButtonEditReleaseColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEditReleaseColor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            repositoryItemButtonEditReleaseColor.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            repositoryItemButtonEditReleaseColor.Name = "repositoryItemButtonEditReleaseColor";
            repositoryItemButtonEditReleaseColor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemButtonEditReleaseColor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditReleaseColor_ButtonClick);
            // 
            // GridView_Release
            // 
            this.GridView_Release.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.GridView_Release.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridView_Release.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.GridView_Release.Appearance.Row.Options.UseTextOptions = true;
            this.GridView_Release.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.GridView_Release.ColumnPanelRowHeight = 30;
            this.GridView_Release.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColReleaseNumber,
            this.gridColSubRelease,
            this.gridColReleaseDescription,
            this.gridColUniqueOrderNumber,
            this.gridColColor,
            this.gridColStatus,
            this.gridColOrderedDate,
            this.gridColProperties,
            this.gridColReleaseId,
            this.gridColUiIndex});
            this.GridView_Release.GridControl = this.GridControl_Release;
            this.GridView_Release.Name = "GridView_Release";
            this.GridView_Release.OptionsCustomization.AllowFilter = false;
            this.GridView_Release.OptionsCustomization.AllowGroup = false;
            this.GridView_Release.OptionsCustomization.AllowSort = false;
            this.GridView_Release.OptionsFind.AllowFindPanel = false;
            this.GridView_Release.OptionsView.ColumnAutoWidth = false;
            this.GridView_Release.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.GridView_Release.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.GridView_Release.OptionsView.ShowGroupPanel = false;
            this.GridView_Release.PaintStyleName = "WindowsXP";
            this.GridView_Release.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColUiIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.GridView_Release.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_Release_CustomDrawCell);
            this.GridView_Release.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView1_RowCellStyle);
            this.GridView_Release.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_Release_PopupMenuShowing);
            this.GridView_Release.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.GridView_Release_InitNewRow);
            this.GridView_Release.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_Release_FocusedRowChanged);
            this.GridView_Release.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_Release_CellValueChanged);
            this.GridView_Release.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_Release_CellValueChanging);
            this.GridView_Release.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridView_Release_InvalidRowException);
            this.GridView_Release.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView_Release_ValidateRow);
            this.GridView_Release.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.GridView_Release_RowUpdated);
            this.GridView_Release.DoubleClick += new System.EventHandler(this.buttonMakeCurrent_Clicked);
            this.GridView_Release.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.GridView_Release_ValidatingEditor);
            // 
            // gridColReleaseNumber
            // 
            resources.ApplyResources(this.gridColReleaseNumber, "gridColReleaseNumber");
            this.gridColReleaseNumber.FieldName = "ReleaseNo";
            this.gridColReleaseNumber.Name = "gridColReleaseNumber";
            this.gridColReleaseNumber.OptionsColumn.AllowMove = false;
            // 
            // gridColSubRelease
            // 
            resources.ApplyResources(this.gridColSubRelease, "gridColSubRelease");
            this.gridColSubRelease.ColumnEdit = this.repositoryItemTextEditSubRelease;
            this.gridColSubRelease.FieldName = "SubRelease";
            this.gridColSubRelease.MinWidth = 25;
            this.gridColSubRelease.Name = "gridColSubRelease";
            // 
            // repositoryItemTextEditSubRelease
            // 
            resources.ApplyResources(this.repositoryItemTextEditSubRelease, "repositoryItemTextEditSubRelease");
            this.repositoryItemTextEditSubRelease.Name = "repositoryItemTextEditSubRelease";
            // 
            // gridColReleaseDescription
            // 
            resources.ApplyResources(this.gridColReleaseDescription, "gridColReleaseDescription");
            this.gridColReleaseDescription.ColumnEdit = this.repositoryItemTextEditReleaseDescription;
            this.gridColReleaseDescription.FieldName = "ReleaseDesc";
            this.gridColReleaseDescription.Name = "gridColReleaseDescription";
            // 
            // repositoryItemTextEditReleaseDescription
            // 
            resources.ApplyResources(this.repositoryItemTextEditReleaseDescription, "repositoryItemTextEditReleaseDescription");
            this.repositoryItemTextEditReleaseDescription.Name = "repositoryItemTextEditReleaseDescription";
            this.repositoryItemTextEditReleaseDescription.EditValueChanged += new System.EventHandler(this.repositoryItemTextEditReleaseDescription_EditValueChanged);
            // 
            // gridColUniqueOrderNumber
            // 
            resources.ApplyResources(this.gridColUniqueOrderNumber, "gridColUniqueOrderNumber");
            this.gridColUniqueOrderNumber.ColumnEdit = this.repositoryItemTextEditUniqueOrderNumber;
            this.gridColUniqueOrderNumber.FieldName = "UON";
            this.gridColUniqueOrderNumber.Name = "gridColUniqueOrderNumber";
            // 
            // repositoryItemTextEditUniqueOrderNumber
            // 
            resources.ApplyResources(this.repositoryItemTextEditUniqueOrderNumber, "repositoryItemTextEditUniqueOrderNumber");
            this.repositoryItemTextEditUniqueOrderNumber.Name = "repositoryItemTextEditUniqueOrderNumber";
            // 
            // gridColColor
            // 
            this.gridColColor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColColor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColColor, "gridColColor");
            this.gridColColor.ColumnEdit = repositoryItemButtonEditReleaseColor;
            this.gridColColor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColColor.FieldName = "ReleaseColor";
            this.gridColColor.Name = "gridColColor";
            // 
            // gridColStatus
            // 
            this.gridColStatus.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridColStatus.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridColStatus.AppearanceCell.BackColor2")));
            this.gridColStatus.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColStatus, "gridColStatus");
            this.gridColStatus.FieldName = "ReleaseStatus";
            this.gridColStatus.Name = "gridColStatus";
            this.gridColStatus.OptionsColumn.AllowEdit = false;
            this.gridColStatus.OptionsColumn.AllowFocus = false;
            this.gridColStatus.OptionsColumn.ReadOnly = true;
            // 
            // gridColOrderedDate
            // 
            this.gridColOrderedDate.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridColOrderedDate.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridColOrderedDate.AppearanceCell.BackColor2")));
            this.gridColOrderedDate.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColOrderedDate, "gridColOrderedDate");
            this.gridColOrderedDate.DisplayFormat.FormatString = "d";
            this.gridColOrderedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColOrderedDate.FieldName = "OrderedDate";
            this.gridColOrderedDate.Name = "gridColOrderedDate";
            this.gridColOrderedDate.OptionsColumn.AllowEdit = false;
            this.gridColOrderedDate.OptionsColumn.AllowFocus = false;
            this.gridColOrderedDate.OptionsColumn.ReadOnly = true;
            // 
            // gridColProperties
            // 
            resources.ApplyResources(this.gridColProperties, "gridColProperties");
            this.gridColProperties.ColumnEdit = this.repItemPropertiesButton;
            this.gridColProperties.Name = "gridColProperties";
            this.gridColProperties.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColProperties.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repItemPropertiesButton
            // 
            this.repItemPropertiesButton.Appearance.Options.UseTextOptions = true;
            this.repItemPropertiesButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repItemPropertiesButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.repItemPropertiesButton, "repItemPropertiesButton");
            editorButtonImageOptions1.EnableTransparency = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject1.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject2.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject2.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject3.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject3.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            serializableAppearanceObject4.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject4.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repItemPropertiesButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemPropertiesButton.Buttons"))), resources.GetString("repItemPropertiesButton.Buttons1"), ((int)(resources.GetObject("repItemPropertiesButton.Buttons2"))), ((bool)(resources.GetObject("repItemPropertiesButton.Buttons3"))), ((bool)(resources.GetObject("repItemPropertiesButton.Buttons4"))), ((bool)(resources.GetObject("repItemPropertiesButton.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repItemPropertiesButton.Buttons6"), resources.GetObject("repItemPropertiesButton.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repItemPropertiesButton.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repItemPropertiesButton.Buttons9"))))});
            this.repItemPropertiesButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.repItemPropertiesButton.Name = "repItemPropertiesButton";
            this.repItemPropertiesButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repItemPropertiesButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repItemPropertiesButton_ButtonClick);
            // 
            // gridColReleaseId
            // 
            resources.ApplyResources(this.gridColReleaseId, "gridColReleaseId");
            this.gridColReleaseId.FieldName = "ReleaseId";
            this.gridColReleaseId.Name = "gridColReleaseId";
            this.gridColReleaseId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColUiIndex
            // 
            resources.ApplyResources(this.gridColUiIndex, "gridColUiIndex");
            this.gridColUiIndex.FieldName = "UiIndex";
            this.gridColUiIndex.Name = "gridColUiIndex";
            this.gridColUiIndex.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColUiIndex.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // GridControl_Release
            // 
            resources.ApplyResources(this.GridControl_Release, "GridControl_Release");
            this.GridControl_Release.ContextMenu = this.contextMenuRelease;
            this.GridControl_Release.LookAndFeel.SkinName = "Caramel";
            this.GridControl_Release.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridControl_Release.MainView = this.GridView_Release;
            this.GridControl_Release.Name = "GridControl_Release";
            this.GridControl_Release.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemPropertiesButton,
            this.repositoryItemTextEditReleaseDescription,
            repositoryItemButtonEditReleaseColor,
            this.repositoryItemTextEditSubRelease,
            this.repositoryItemTextEditUniqueOrderNumber});
            this.GridControl_Release.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView_Release});
            // 
            // contextMenuRelease
            // 
            this.contextMenuRelease.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemMakeCurrent,
            this.menuItemDelete});
            // 
            // menuItemMakeCurrent
            // 
            this.menuItemMakeCurrent.Index = 0;
            resources.ApplyResources(this.menuItemMakeCurrent, "menuItemMakeCurrent");
            this.menuItemMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Clicked);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 1;
            resources.ApplyResources(this.menuItemDelete, "menuItemDelete");
            this.menuItemDelete.Click += new System.EventHandler(this.buttonDelete_Clicked);
            // 
            // dialogReleaseTable
            // 
            this.dialogReleaseTable.TableName = "ReleaseNumbers";
            // 
            // Panel1
            // 
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label_Heading_Release);
            this.Panel1.Controls.Add(this.Label_HeadingTitle_Release);
            this.Panel1.Name = "Panel1";
            // 
            // Label_Heading_Release
            // 
            resources.ApplyResources(this.Label_Heading_Release, "Label_Heading_Release");
            this.Label_Heading_Release.Name = "Label_Heading_Release";
            // 
            // Label_HeadingTitle_Release
            // 
            resources.ApplyResources(this.Label_HeadingTitle_Release, "Label_HeadingTitle_Release");
            this.Label_HeadingTitle_Release.Name = "Label_HeadingTitle_Release";
            // 
            // SimpleButton_Release_Cancel
            // 
            resources.ApplyResources(this.SimpleButton_Release_Cancel, "SimpleButton_Release_Cancel");
            this.SimpleButton_Release_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SimpleButton_Release_Cancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Release_Cancel.ImageOptions.Image")));
            this.SimpleButton_Release_Cancel.Name = "SimpleButton_Release_Cancel";
            this.SimpleButton_Release_Cancel.Click += new System.EventHandler(this.SimpleButton_Release_Cancel_Clicked);
            // 
            // SimpleButton_Release_OK
            // 
            resources.ApplyResources(this.SimpleButton_Release_OK, "SimpleButton_Release_OK");
            this.SimpleButton_Release_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SimpleButton_Release_OK.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Release_OK.ImageOptions.Image")));
            this.SimpleButton_Release_OK.Name = "SimpleButton_Release_OK";
            this.SimpleButton_Release_OK.Click += new System.EventHandler(this.SimpleButton_Release_OK_Clicked);
            // 
            // SimpleButton_Release_Help
            // 
            resources.ApplyResources(this.SimpleButton_Release_Help, "SimpleButton_Release_Help");
            this.SimpleButton_Release_Help.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("SimpleButton_Release_Help.ImageOptions.Image")));
            this.SimpleButton_Release_Help.Name = "SimpleButton_Release_Help";
            this.SimpleButton_Release_Help.Click += new System.EventHandler(this.SimpleButton_Release_Help_Clicked);
            // 
            // GroupBox_Release
            // 
            resources.ApplyResources(this.GroupBox_Release, "GroupBox_Release");
            this.GroupBox_Release.Controls.Add(this.buttonMoveUp);
            this.GroupBox_Release.Controls.Add(this.buttonMoveDown);
            this.GroupBox_Release.Controls.Add(this.GridControl_Release);
            this.GroupBox_Release.Controls.Add(this.buttonDelete);
            this.GroupBox_Release.Controls.Add(this.buttonMakeCurrent);
            this.GroupBox_Release.Name = "GroupBox_Release";
            this.GroupBox_Release.TabStop = false;
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Clicked);
            // 
            // buttonMakeCurrent
            // 
            resources.ApplyResources(this.buttonMakeCurrent, "buttonMakeCurrent");
            this.buttonMakeCurrent.Name = "buttonMakeCurrent";
            this.buttonMakeCurrent.Click += new System.EventHandler(this.buttonMakeCurrent_Clicked);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            // 
            // ReleaseDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.SimpleButton_Release_Cancel;
            this.ContextMenu = this.contextMenuRelease;
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.SimpleButton_Release_Cancel);
            this.Controls.Add(this.SimpleButton_Release_OK);
            this.Controls.Add(this.SimpleButton_Release_Help);
            this.Controls.Add(this.GroupBox_Release);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReleaseDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReleaseDialog_FormClosing);
            this.Load += new System.EventHandler(this.Release_Load);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEditReleaseColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Release)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSubRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditReleaseDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditUniqueOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemPropertiesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl_Release)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dialogReleaseTable)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.GroupBox_Release.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Runs first in Release_Load, before the table is built, so it touches only column layout.
        /// </summary>
        private void InitializeDialog()
        {
            // The saved layout is restored before the sub-release rules below, so those rules win
            // over whatever the layout file holds.
            RestoreReleaseDialogLayout();
                
            if (!MmDataManager.IsSubReleaseEnabled)
            {
                // Hidden and removed from the customisation form, so the user cannot bring the
                // column back while sub releases are off.
                gridColSubRelease.Visible = false;
                gridColSubRelease.OptionsColumn.ShowInCustomizationForm = false;
            }
            else
            {
                gridColSubRelease.Visible = true;
                // The sub-release column is kept directly after the release number.
                if (gridColSubRelease.VisibleIndex != 1)
                {
                    gridColSubRelease.VisibleIndex = 1;
                }
            }

        }

        /// <summary>
        /// Fills the grid from the data manager's releases. The layout is restored and the table
        /// built before rows are added, the status file is synchronised before rows are read, and
        /// the grid is bound only after all rows exist; the current release is then focused. Any
        /// exception is shown in a message box and the dialog stays open.
        /// </summary>
        private void Release_Load(object sender, EventArgs e)
        {
            InitializeDialog();

            // DialogUtility restores the form's saved window settings; ReleaseDialog_FormClosing
            // saves them again.
            DialogUtility.RestoreDialogSettings(this);

            try
            {
                // The table has to be built after MmDataManager is set, since the unique
                // constraint depends on whether sub releases are enabled.
                InitializeReleaseTable();

                // These repeat appearance values also set in InitializeComponent and add a row
                // height of 15.
                GridView_Release.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                GridView_Release.ColumnPanelRowHeight = 30;
                GridView_Release.RowHeight = 15;
                GridView_Release.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                GridView_Release.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                // For other countries the title, heading and colour caption keep the values loaded
                // from resources.
                if (MmDataManager.Country == ECountry.UnitedKingdom || MmDataManager.Country == ECountry.AU)
                {
                    this.Text = this.MmDataManager.ProductName + " - Releases";
                    this.Label_Heading_Release.Text =
                        "Reinforcement is released for ordering or fabrication in a 3-stage process. First create a release, next use the ‘Assign Bars to Release’ option to take off the reinforcement, and finally choose ‘Order Material’ to generate a production system output file.";
                    this.gridColColor.Caption = "Colour";
                }
                else if (MmDataManager.Country == ECountry.NorthAmerica)
                {
                    this.Text = this.MmDataManager.ProductName + " - Releases";
                    this.Label_Heading_Release.Text =
                        "Reinforcement is released for ordering or fabrication in a 3-stage process. First create a release, next use the ‘Assign Bars to Release’ option to take off the reinforcement, and finally choose ‘Order Material’ to generate a production system output file.";
                    this.gridColColor.Caption = "Color";
                }
                else if (MmDataManager.Country == ECountry.CN)
                {
                    this.Text = this.MmDataManager.ProductName + " - Releases";
                    this.Label_Heading_Release.Text =
                        "Reinforcement is released for ordering or fabrication in a 3-stage process. First create a release, next use the ‘Assign Bars to Release’ option to take off the reinforcement, and finally choose ‘Order Material’ to generate a production system output file.";
                    this.gridColColor.Caption = "Colour";
                }
                
                // A missing icon resource leaves the form's default icon.
                Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (iconStream != null)
                {
                    Icon iDataManager = new Icon(iconStream);
                    Icon = iDataManager; // ICON
                    iconStream.Dispose();
                }

                // The caller uses ShowCancel to force the user through OK; Escape is mapped to the
                // same Cancel button.
                if (!ShowCancel)
                {
                    SimpleButton_Release_Cancel.Enabled = false;
                    ControlBox = false;
                }

                MmMaterialRelease[] releaseArray = null;
                // The array is used only to count releases; the rows themselves come from the
                // MaterialRelease table below.
                MmDataManager.GetAllReleases(ref releaseArray);
                // The status file is synchronised before rows are built, and it is kept for the
                // duplicate checks in IsCurrentGridViewRowDuplicate.
                if (MmDataManager.GetSynchronizeReleaseStatusFileConfig())
                {
                    releaseStatusTable = MmDataManager.ReadReleaseStatusFile();
                    if (releaseStatusTable != null)
                    {
                        MmDataManager.SynchronizeReleaseStatusFromFile(releaseStatusTable);
                    }
                }
                // With no releases the method returns here, before the rows loop and before the
                // grid is bound to dialogReleaseTable.
                if (releaseArray == null || releaseArray.Length == 0)
                {
                    return;
                }

                int index = 0;
                DataRow dr = null;

                // A single release with ReleaseId 1 means only the built-in release exists, so no
                // row is current yet.
                if (releaseArray.Length == 1 && releaseArray[0].ReleaseId == 1)
                {
                    m_iCurrRow = -1;
                }

                // index counts only the rows added, so it equals the new row's position in
                // dialogReleaseTable, which the grid then uses as the row handle stored in
                // m_iCurrRow.
                foreach (MaterialDataSet.MaterialReleaseRow row in MmDataManager.MmDataSet.MaterialRelease)
                {

                    // ReleaseId 1 is never listed in the grid.
                    if (row.ReleaseId == 1)
                    {
                        continue;
                    }

                    // Each data-set row is copied field by field into a new table row, so grid
                    // edits never touch the data set until OK.
                    dr = dialogReleaseTable.NewRow();
                    dr[colReleaseId] = row.ReleaseId;
                    dr["ReleaseNo"] = row.ReleaseNumber;
                    dr["ReleaseDesc"] = row.Name;
                    // The stored ColorIndex is used when not negative; otherwise the index is
                    // looked up from ColorCode in the CSV map.
                    dr["ReleaseColor"] = GetAcadColorIndex(row);
                    dr["SubRelease"] = row.SubRelease;
                    dr["UON"] = row.UON;

                    if (row.IsOrdered)
                    {
                        dr["ReleaseStatus"] = "Ordered";
                        // An ordered date that formats as blank is stored as DBNull, so the cell
                        // stays empty.
                        if (string.IsNullOrWhiteSpace(MaterialDataManager.GetFormattedOrderedDate(row.OrderedDate)))
                        {
                            dr["OrderedDate"] = DBNull.Value;
                        }
                        else
                        {
                            dr["OrderedDate"] = row.OrderedDate;
                        }
                    }
                    else
                    {
                        // Releases not ordered never show a date.
                        dr["ReleaseStatus"] = "Not ordered";
                        dr["OrderedDate"] = DBNull.Value;
                    }

                    // UIIndex is copied as stored, so the grid shows releases in their saved
                    // order.
                    dr[colUIIndex] = row.UIIndex;
                    dr["Desc1"] = row.Description1;
                    dr["Desc2"] = row.Description2;
                    dr["TagCode"] = row.TagCode;
                    dr["TagColor"] = row.TagColor;
                    dr["BarPaintColor"] = row.BarPaintColor;
                    dr["PlacingTag"] = row.PlacingTag;
                    dr["DisplayingJobNumber"] = row.DisplayJobNumber;
                    dr["ReleaseGroupCode"] = row.ReleaseGroupCode;
                    dr["FabricationLocationCode"] = row.FabricationLocationCode;
                    dr["LocationOnTruck"] = row.LocationOnTruck;
                    dr["SheetNumber"] = row.SheetNumber;
                    dr["PreparedBy"] = row.PreparedBy;
                    DateTime requestedFabDate = row.RequestedFabricationDate;
                    dr["RequestedFabricatedDate"] = row.RequestedFabricationDate;
                    DateTime requestedShipDate = row.RequestedShipDate;
                    dr["RequestedShipDate"] = row.RequestedShipDate;
                    dr["FootNote1"] = row.FootNotes1;
                    dr["FootNote2"] = row.FootNotes2;
                    dr["FootNote3"] = row.FootNotes3;
                    dr["FootNote4"] = row.FootNotes4;
                    dr["SubContract"] = row.SubContract;
                    dr["ShippedJobInventory"] = row.ShippedFromJobInventory;
                    dr["DrawingSetNumber"] = row.DrawingSetNumber;
                    // When sub releases are off, the unique constraint throws here on a repeated
                    // release number, and the catch below reports it.
                    dialogReleaseTable.Rows.Add(dr);

                    // Finding the currently selected row

                    string releaseNumber = this.MmDataManager.GetDisplayReleaseNumber(row.ReleaseNumber, row.SubRelease);
                    var currRel = MmDataManager.GetDisplayReleaseNumber(m_sCurrRelease, m_sCurrentSubRelease);
                    if (releaseNumber.Equals(currRel, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // An ordered release cannot stay current; the current release is reset to
                        // "UNASSIGNED" and no row is highlighted.
                        if (!row.IsOrdered)
                        {
                            m_iCurrRow = index;
                        }
                        else
                        {
                            // when the release for SelectedJobSet is not valid, it means that the release is already ordered.
                            // the Current Release is set to default value and corresponding row handle is updated.
                            this.m_sCurrRelease = "UNASSIGNED";
                            this.m_sCurrentSubRelease = string.Empty;
                            m_iCurrRow = GetUntitledRow();
                        }
                    }

                    index++;
                }

                // Binding after the loop means the grid sees every row at once, sorted by UiIndex.
                GridControl_Release.DataSource = dialogReleaseTable;

                // With no current row, the focus goes to the first row.
                if (m_iCurrRow < 0)
                {
                    // Row handle 0 is the first row in data-source order.
                    GridView_Release.FocusedRowHandle = 0;
                }
                else
                {
                    // The current release is both focused and selected so it stands out when the
                    // dialog opens.
                    GridView_Release.FocusedRowHandle = m_iCurrRow;
                    GridView_Release.SelectRow(m_iCurrRow);
                }
            }
            catch (Exception exception)
            {
                // The message uses the product name as caption; rows added before the failure stay
                // in the table.
                MessageBox.Show(exception.Message, this.MmDataManager.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps only the low 24 bits, so the alpha comes out as 255: for example, 0x123456 gives
        /// R=0x12, G=0x34, B=0x56.
        /// </summary>
        private static Color IntToColor(int color)
        {
            // Example: 0xABCDEF masked with 0xFF0000 gives 0xAB0000, and shifting right by 0x10,
            // which is 16 bits, gives R = 0xAB.
            var r = (byte)((color & 0xff0000) >> 0x10);
            var g = (byte)((color & 0xff00) >> 8);
            var b = (byte)(color & 0xff);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Stands for "no current row"; the load and delete handlers assign it to m_iCurrRow.
        /// </summary>
        private static Int32 GetUntitledRow()
        {
            return -1;
        }

        /// <summary>
        /// Runs for every cell as the grid paints. Colours are chosen in order, each overriding the
        /// last: the "Style5" appearance for handle -1, green for the current release, bisque for
        /// the selected one, grey for ordered rows, and last the mapped colour in the colour
        /// column.
        /// </summary>
        private void GridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = sender as GridView;
            // GetUntitledRow always returns -1, so this matches only row handle -1.
            if (e.RowHandle == GetUntitledRow())
            {
                e.Appearance.Assign(GridControl_Release.DefaultView.Appearance.GetAppearance("Style5"));
            }

            // The new-item row keeps its default look and is not compared with the current or
            // selected release.
            if (view.IsNewItemRow(e.RowHandle))
            {
                return;
            }

            var releaseObject = view.GetRowCellValue(e.RowHandle, gridColReleaseNumber);
            var subReleaseObject = view.GetRowCellValue(e.RowHandle, gridColSubRelease);
            string releaseNumber = string.Empty;

            // DataRow cells never return null, so a DBNull cell passes this check and turns into
            // an empty string.
            if ((releaseObject != null) && (subReleaseObject != null))
            {
                releaseNumber = MmDataManager.GetDisplayReleaseNumber(releaseObject.ToString(), subReleaseObject.ToString());
            }

            // These display numbers are rebuilt for every cell painted.
            string currRelNum = MmDataManager.GetDisplayReleaseNumber(m_sCurrRelease, m_sCurrentSubRelease);
            string selectedReleaseNumber = MmDataManager.GetDisplayReleaseNumber(selectedRelease, selectedSubRelease);

            // The current release is shown in light green; a selected release that is not current
            // is shown in bisque, and only while the focus is elsewhere.
            if (!string.IsNullOrEmpty(currRelNum) && currRelNum.Equals(releaseNumber.ToString()))
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
            else if (!string.IsNullOrEmpty(selectedRelease) && selectedReleaseNumber.Trim().Equals(releaseNumber, StringComparison.InvariantCultureIgnoreCase)
                && !selectedReleaseNumber.Trim().Equals(currRelNum, StringComparison.InvariantCultureIgnoreCase))
            {
                var initialReleaseObject = view.GetRowCellValue(view.FocusedRowHandle, gridColReleaseNumber);
                var initialSubReleaseObject = view.GetRowCellValue(view.FocusedRowHandle, gridColSubRelease);
                string initialReleaseNumber = string.Empty;

                if ((initialReleaseObject != null) && (initialSubReleaseObject != null))
                {
                    initialReleaseNumber = MmDataManager.GetDisplayReleaseNumber(initialReleaseObject.ToString(), initialSubReleaseObject.ToString());
                }

                if (view.IsNewItemRow(view.FocusedRowHandle) || (!view.IsNewItemRow(view.FocusedRowHandle) && !selectedReleaseNumber.Trim().Equals(initialReleaseNumber, StringComparison.InvariantCultureIgnoreCase)))
                {
                    e.Appearance.BackColor = Color.Bisque;
                }
            }

            // Ordered rows are greyed after the other colours are chosen, so the grey overrides
            // them.
            if (IsReleaseRowOrdered(e.RowHandle))
            {
                e.Appearance.BackColor = Color.LightGray;
            }

            if (GridView_Release.RowCount > 0)
            {
                // The colour cell is painted with the colour mapped from its AutoCAD index;
                // unmapped indexes keep the row colour.
                if (e.Column == gridColColor) {
                    // GetDataRow gives null for a handle without a data row, and the cell keeps
                    // the colours chosen above.
                    DataRow row = GridView_Release.GetDataRow(e.RowHandle);
                    if (row == null) { return; }

                    if (row[colReleaseColor] != null)
                    {
                        short acadColorIndex = Convert.ToInt16(row[colReleaseColor], CultureInfo.InvariantCulture);

                        if (AutoCADColorIndexDict.ContainsKey(acadColorIndex))
                        {
                            // A colour index missing from the map leaves the row's green, bisque
                            // or grey on this cell.
                            e.Appearance.BackColor = AutoCADColorIndexDict[acadColorIndex];
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Makes the focused release current. It is reached from the button, the context menu item
		/// and a double-click, and with null arguments from CellValueChanged and RowUpdated.
		/// </summary>
		private void buttonMakeCurrent_Clicked(object sender, System.EventArgs e)
		{
            // Posts the active editor's value, so the cells read below hold what the user typed.
            GridView_Release.UpdateCurrentRow();
            // focusedRowIndex is a visible index; it is turned back into a row handle before any
            // cell is read.
            int focusedRowHandle = GridView_Release.GetVisibleRowHandle(focusedRowIndex);
			if(GridView_Release.GetRowCellValue(focusedRowHandle, gridColReleaseNumber) != null)
			{
                // Ordered releases are locked and cannot become current.
                if (focusedRowIndex < dialogReleaseTable.Rows.Count && IsReleaseRowOrdered(GridView_Release.GetDataRow(focusedRowHandle))) 
                {
                    string releaseNumber = GridView_Release.GetRowCellValue(focusedRowHandle, gridColReleaseNumber).ToString();
                    string subRelease = GridView_Release.GetRowCellValue(focusedRowHandle, gridColSubRelease).ToString();
                    string displayRelease = MmDataManager.GetDisplayReleaseNumber(releaseNumber, subRelease);
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, 
                        "The release {0} has been ordered and cannot be made 'Current'. Please un-order the release to make it as 'Current'",displayRelease), 
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Returning here leaves the current release and its highlight unchanged.
					return;
				}
				
				// Both the release and its sub release are stored, so the highlight and the later
				// checks use the pair.
				m_sCurrRelease = GridView_Release.GetRowCellValue(focusedRowHandle, gridColReleaseNumber).ToString();
                m_sCurrentSubRelease = GridView_Release.GetRowCellValue(focusedRowHandle, gridColSubRelease).ToString();
                // The current row follows the focused row, and its UI index is cached.
                m_iCurrRow = focusedRowHandle;
                object ndx = GridView_Release.GetRowCellValue(m_iCurrRow, gridColUiIndex);
                if (ndx != null)
                {
                    // Cached so that CellValueChanged and the move and delete handlers can track
                    // the current release by position.
                    curReleaseUIIndex = Convert.ToInt32(ndx, CultureInfo.InvariantCulture);
                }
            }

            // Refreshing repaints the rows so the current-release highlight moves.
            GridControl_Release.RefreshDataSource();
        }

		/// <summary>
		/// Removes the focused release from the grid, queues saved ones for deletion on OK, picks a
		/// new current release when needed and closes the gap in UIIndex values.
		/// </summary>
		private void buttonDelete_Clicked(object sender, System.EventArgs e)
		{
			// Any exception in the handler is caught and dropped with no message, leaving the
			// steps already done in place.
			try
			{
				int viewFocusedRowHandle = -1;

				// This will decide the current row which has the focus
				viewFocusedRowHandle = GridView_Release.FocusedRowHandle;
                // A negative handle, as on the new-item row, ends the handler with nothing
                // removed.
                if (viewFocusedRowHandle < 0)
                {
                    return;
                }

				// A handle that is not visible has no position to renumber from, so nothing is
				// removed.
				int visibleIndex = GridView_Release.GetVisibleIndex(viewFocusedRowHandle);
                if (visibleIndex< 0)
                {
                    return;
                }

                // The grid is sorted by UIIndex, so the cells are read through the focused row
                // handle.
                int delIndex = (int)GridView_Release.GetRowCellValue(viewFocusedRowHandle, gridColUiIndex);
                // These values are read before DeleteRow so they are still available after the row
                // is gone.
                int releaseId = Convert.ToInt32(GridView_Release.GetRowCellValue(viewFocusedRowHandle, gridColReleaseId), CultureInfo.InvariantCulture);
                string currRelNum = GridView_Release.GetRowCellValue(viewFocusedRowHandle, gridColReleaseNumber).ToString();
                string subReleaseNumber = GridView_Release.GetRowCellValue(viewFocusedRowHandle, gridColSubRelease).ToString();
                string displayCurrRelNum = MmDataManager.GetDisplayReleaseNumber(currRelNum, subReleaseNumber);

                #region Deletion

                // ReleaseId 0 marks a row not yet saved, so it is only removed from the grid and
                // nothing is queued for deletion in the data manager.
                if (releaseId == 0)
                {
                    // Rows with id 0 never reached the data manager, so no confirmation or queuing
                    // is needed.
                    GridView_Release.DeleteRow(viewFocusedRowHandle);
                }
                else
                {
                    // Ordered releases are locked; the warning names the release and the row
                    // stays.
                    if (IsReleaseRowOrdered(viewFocusedRowHandle))
                    {

                        MessageBox.Show(
                            string.Format(CultureInfo.InvariantCulture, "The release {0} has been ordered and cannot be deleted. Please un-order the release if you wish to erase it.", displayCurrRelNum),
                            MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    MmReleasedBarset[] releasesBarset = null;
                    // If bars are assigned to the release, the user must confirm, since those bars
                    // go to "UNASSIGNED"; the default button is No.
                    MmDataManager.GetAllReleasedBarsets(releaseId, ref releasesBarset);
                    if ((releasesBarset != null) && (releasesBarset.Length > 0))
                    {
                        DialogResult res = MessageBox.Show(
                            string.Format(CultureInfo.InvariantCulture, "The release {0} will be permanently deleted and any bars assigned to it will be assigned to the 'UNASSIGNED' release. Do you want to proceed?", displayCurrRelNum),
                            MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Answering No leaves the row in the grid and nothing queued.
                        if (res == DialogResult.No) return;
                    }

                    GridView_Release.DeleteRow(viewFocusedRowHandle);
                    // Saved releases are only queued here; DeleteReleases removes them on OK, so
                    // Cancel keeps them.
                    deletedIds.Add(releaseId);
                }
            // AcceptChanges commits the deletion so the removed row is dropped from Rows before
            // the counts below are read.
            dialogReleaseTable.AcceptChanges();

				// Only the release number is compared here; the sub release is checked in the
				// inner branch.
				if (currRelNum.Equals(m_sCurrRelease) || dialogReleaseTable.Rows.Count == 1)
				{
					// When one row is left, it becomes the current release.
					if(dialogReleaseTable.Rows.Count == 1)
					{
						// With one row left, handle 0 is that row.
						m_iCurrRow = 0;
					    m_sCurrRelease = GridView_Release.GetRowCellValue(0, gridColReleaseNumber).ToString();
					    m_sCurrentSubRelease = GridView_Release.GetRowCellValue(0, gridColSubRelease).ToString();
					}
					else if (subReleaseNumber.Equals(m_sCurrentSubRelease))
					{
					    // The deleted row was the current release, so the current release falls
					    // back to "UNASSIGNED" with UI index 0.
					    m_sCurrRelease = "UNASSIGNED";
					    m_sCurrentSubRelease = string.Empty;
					    curReleaseUIIndex = 0;
					    m_iCurrRow = GetUntitledRow();
					}
				}

				// With no rows left, the current release falls back to "UNASSIGNED".
				if(dialogReleaseTable.Rows.Count<=0)
				{
				    m_sCurrRelease = "UNASSIGNED";
				    this.m_sCurrentSubRelease = string.Empty;
                    this.curReleaseUIIndex = 0;
					m_iCurrRow = GetUntitledRow();

					// Validation of Up and Down buttons
					ValidateSequencingButtons(dialogReleaseTable.Rows.Count, 0);
				}
				else
				{
                    // Closes the gap left by the deleted row: with UIIndex values 1,2,3,4 and row
                    // 2 deleted, rows 3 and 4 become 2 and 3.
                    string expression = string.Format(CultureInfo.InvariantCulture, "UIIndex > {0}", delIndex);
                    // Rows are fetched in UIIndex order before renumbering, so each one drops by
                    // exactly one.
                    DataRow[] foundRows = dialogReleaseTable.Select(expression, "UIIndex ASC");

                    if ((foundRows != null) && (foundRows.Length > 0))
                    {
                        for (int i = 0; i < foundRows.Length; i++)
                        {
                            DataRow row = foundRows[i];
                            row[colUIIndex] = ((int)row[colUIIndex]) - 1;
                        }
                    }
                    // Example: with the current release at UIIndex 4 and row 2 deleted, the cached
                    // index becomes 3; a current release at 1 keeps 1.
                    if (curReleaseUIIndex > delIndex) curReleaseUIIndex--;

                    // Commits the renumbering so later Select calls on UIIndex see the new order.
                    dialogReleaseTable.AcceptChanges();
                    // Uses the focus position stored before the deletion to set the move buttons.
                    ValidateSequencingButtons(dialogReleaseTable.Rows.Count, focusedRowIndex);

				}
			    #endregion
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes every row of dialogReleaseTable to the data manager in table order. Rows with id
		/// 0 go in as new; the others update existing releases. Any exception is rethrown as an
		/// MmException, which leaves the OK handler before the layout is saved and the dialog
		/// closed.
		/// </summary>
		private void AddorUpdateRelease()
		{
			try
			{
				for(int i=0;i<this.dialogReleaseTable.Rows.Count;i++)
				{
					MmMaterialRelease mmRelease = new MmMaterialRelease();
					// Every release is saved with job number "2000".
					mmRelease.JobNumber= Constants.StrJobNumber; 
					// 0 for rows added in the grid; UpdateRelease reports the id actually used
					// through relId.
					mmRelease.ReleaseId = Convert.ToInt32(dialogReleaseTable.Rows[i][colReleaseId], CultureInfo.InvariantCulture);
					mmRelease.ReleaseNumber = dialogReleaseTable.Rows[i][colReleaseNo].ToString();
                    mmRelease.Name = dialogReleaseTable.Rows[i][colReleaseDesc].ToString();
				    mmRelease.SubRelease = dialogReleaseTable.Rows[i][colSubRelease].ToString();
                    mmRelease.UON = dialogReleaseTable.Rows[i][colUON].ToString();
					mmRelease.UON = dialogReleaseTable.Rows[i][colUON].ToString();
				    // The ordered flag is rebuilt from the status text, so it follows what the
				    // grid showed.
				    mmRelease.IsOrdered = IsReleaseRowOrdered(dialogReleaseTable.Rows[i]);
                    // An empty OrderedDate cell is saved as an empty string; otherwise
                    // MaterialDataManager formats the date.
                    if (string.IsNullOrEmpty(dialogReleaseTable.Rows[i][dataColumn2].ToString()))
                    {
                        mmRelease.OrderedDate = string.Empty;
                    }
                    else
                    {
                        mmRelease.OrderedDate = MaterialDataManager.GetFormattedOrderedDate(Convert.ToDateTime(dialogReleaseTable.Rows[i][dataColumn2], CultureInfo.InvariantCulture));
                    }

                    // The stored ColorCode is taken from the colour map for the chosen index, so
                    // an index missing from the map is saved as 0.
                    mmRelease.ColorIndex = Convert.ToInt16(dialogReleaseTable.Rows[i][colReleaseColor], CultureInfo.InvariantCulture);
                    mmRelease.ColorCode = GetRGBValue(mmRelease.ColorIndex);
                    mmRelease.Description1 = dialogReleaseTable.Rows[i][colDescription1].ToString();
                    mmRelease.Description2 = dialogReleaseTable.Rows[i][colDescription2].ToString();
					mmRelease.BarPaintColor=dialogReleaseTable.Rows[i][colBarPaintColor].ToString();
					mmRelease.DrawingSetNumber=dialogReleaseTable.Rows[i][colDrawingSetNumber].ToString();
                    mmRelease.DisplayJobNumber=dialogReleaseTable.Rows[i][colDisplayJobNumber].ToString();
					mmRelease.SheetNumber=dialogReleaseTable.Rows[i][colSheetNumber].ToString();
					mmRelease.FabricationLocationCode=dialogReleaseTable.Rows[i][colFabricationLocationCode].ToString();
					mmRelease.FootNotes1=dialogReleaseTable.Rows[i][colFootNote1].ToString();
					mmRelease.FootNotes2=dialogReleaseTable.Rows[i][colFootNote2].ToString();
					mmRelease.FootNotes3=dialogReleaseTable.Rows[i][colFootNote3].ToString();
					mmRelease.FootNotes4=dialogReleaseTable.Rows[i][colFootNote4].ToString();
					mmRelease.LocationOnTruck=dialogReleaseTable.Rows[i][colLocationOnTruck].ToString();
					mmRelease.PlacingTag=dialogReleaseTable.Rows[i][colPlacingTag].ToString();
					mmRelease.PreparedBy=dialogReleaseTable.Rows[i][colPreparedBy].ToString();

                    // A DBNull date leaves the release object's own default untouched.
                    if (dialogReleaseTable.Rows[i][colRequestedFabricatedDate] != DBNull.Value)
					{
						mmRelease.RequestedFabricationDate = Convert.ToDateTime(dialogReleaseTable.Rows[i][colRequestedFabricatedDate], CultureInfo.InvariantCulture);
					}

                    if (dialogReleaseTable.Rows[i][colRequestedShipDate] != DBNull.Value)
					{
						mmRelease.RequestedShipDate = Convert.ToDateTime(dialogReleaseTable.Rows[i][colRequestedShipDate], CultureInfo.InvariantCulture);
					}

					// A DataRow cell is never null; the column defaults of false give a value for
					// grid-added rows.
					if(dialogReleaseTable.Rows[i][colShippedJobInventory]!=null)
					{
						mmRelease.ShippedFromJobInventory=Convert.ToBoolean(dialogReleaseTable.Rows[i][colShippedJobInventory], CultureInfo.InvariantCulture);
					}
					else
					{
						mmRelease.ShippedFromJobInventory=false;
					}

					if(dialogReleaseTable.Rows[i][colSubContract]!=null)
					{
						mmRelease.SubContract=Convert.ToBoolean(dialogReleaseTable.Rows[i][colSubContract], CultureInfo.InvariantCulture);
					}
					else
					{
						mmRelease.SubContract=false;
					}

					mmRelease.TagCode=dialogReleaseTable.Rows[i][colTagCode].ToString();
					mmRelease.TagColor=dialogReleaseTable.Rows[i][colTagColor].ToString();
					// A direct cast, which works because the column is typed int and every path
					// that writes it stores an int.
					mmRelease.UIIndex = (int)dialogReleaseTable.Rows[i][colUIIndex];
					mmRelease.ReleaseGroupCode =dialogReleaseTable.Rows[i][colReleaseGroupCode].ToString();

					// These three fields are not kept in the table and are saved blank.
					mmRelease.SAC="";
					mmRelease.BidItem="";
					mmRelease.CompanyId="";

					int relId = mmRelease.ReleaseId;
					// UpdateRelease may give back a different id through relId, for example for
					// new rows with id 0; that id is then used to set the properties.
					MmDataManager.UpdateRelease(mmRelease, ref relId);
					// The properties are set with the id returned by UpdateRelease, so new rows
					// get them under their new id.
					MmDataManager.SetReleaseProperties(relId, mmRelease);

				}
			}
			catch(Exception e)
			{
				// The first exception is kept as the inner exception of the MmException.
				throw new MmException(e.Message, e);
			}
		}

		/// <summary>
		/// If AddorUpdateRelease throws, the exception leaves this handler, and neither the layout
		/// save nor Close runs.
		/// </summary>
		private void SimpleButton_Release_OK_Clicked(object sender, System.EventArgs e)
		{
		    // Queued deletions run before the save so that an updated row cannot reuse a deleted
		    // number first.
		    this.DeleteReleases();
		    // Runs after the deletions, so every row still in the table is written.
		    this.AddorUpdateRelease();
			// The grid layout is saved only on OK; Cancel keeps the earlier layout file.
			SaveReleaseDialogLayout();
			// Closing raises FormClosing, which saves the window settings.
			Close();
		}

        /// <summary>
        /// Each queued id is passed to DeleteRelease in the order the rows were removed; an empty
        /// queue does nothing.
        /// </summary>
        private void DeleteReleases()
        {
            if (this.deletedIds.Count > 0)
            {
                for (int i = 0; i < this.deletedIds.Count; i++)
                {
                    this.MmDataManager.DeleteRelease((int)deletedIds[i]);
                }
            }
        }
       
        /// <summary>
        /// The layout file sits in the client working directory and is read back by
        /// RestoreReleaseDialogLayout on the next load.
        /// </summary>
        private void SaveReleaseDialogLayout()
        {
            // An existing layout file is deleted before the layout is saved to it again.
            string configFile = Path.Combine(this.MmDataManager.ClientWorkingDirectory, "ReleaseDialog.xml");
            if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }
            // Stores the grid's column order, widths and visibility.
            GridView_Release.SaveLayoutToXml(configFile);
        }

        /// <summary>
        /// Without a layout file, the layout built in InitializeComponent stays.
        /// </summary>
        private void RestoreReleaseDialogLayout()
        {
            string configFile = Path.Combine(this.MmDataManager.ClientWorkingDirectory, "ReleaseDialog.xml");
            if (File.Exists(configFile))
            {
                GridView_Release.RestoreLayoutFromXml(configFile);
            }
        }

		/// <summary>
		/// Table edits and queued deletions are dropped, because neither DeleteReleases nor
		/// AddorUpdateRelease runs.
		/// </summary>
		private void SimpleButton_Release_Cancel_Clicked(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the "RCD_Release" help topic from the path the data manager reports.
		/// </summary>
		private void SimpleButton_Release_Help_Clicked(object sender, System.EventArgs e)
		{
			string applicationPath = null;
			this.MmDataManager.GetApplicationPath(ref applicationPath);
			
			Help.SetInstalledPath(applicationPath);
			Help.ShowHelp(this.Handle, "RCD_Release");
		}
	    
        /// <summary>
        /// Keeps the buttons in step with the focused row: an empty release number moves focus to
        /// that column, and the move, make-current and delete controls are enabled from the new
        /// position.
        /// </summary>
        private void GridView_Release_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	    {
	        object releaseNo = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColReleaseNumber);

	        if (releaseNo == null || releaseNo.ToString().Trim().Length == 0)
	        {
	            GridView_Release.FocusedColumn = gridColReleaseNumber;
	        }

            // Stored as a visible index; the duplicate checks compare it with positions in UIIndex
            // order.
            this.focusedRowIndex = this.GridView_Release.GetVisibleIndex(e.FocusedRowHandle);
	        // dialogReleaseTable.Rows.Count is the row count passed, which leaves out the new-item
	        // row.
	        ValidateSequencingButtons(dialogReleaseTable.Rows.Count, focusedRowIndex);
	        ValidateMakeCurrentButton(GridView_Release.FocusedRowHandle, releaseNo);
	        ValidateDeleteButton(GridView_Release.FocusedRowHandle, releaseNo);
	    }

        /// <summary>
        /// Runs before an edited value is posted; e.Value is the new value.
        /// </summary>
        private void GridView_Release_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string errMsg = string.Empty;
            // A true result marks the value invalid and shows errMsg at the editor.
            if (GetExceptionMessage(ref errMsg, e.Value))
            {
                e.Valid = false; e.ErrorText = errMsg;
            }
        }

        /// <summary>
        /// Returns true and sets message when cellValue breaks a rule. The rules follow which
        /// column has focus, not where the value came from, so ValidateRow's release-number value
        /// is checked against the focused column's rules. Some branches return at the first
        /// failure; in others a later check overwrites an earlier message.
        /// </summary>
        private bool GetExceptionMessage(ref string message, object cellValue)
        {
            string cellText = string.Empty;
            bool isExceptionSet = false;
            // A null or empty value is treated as an empty string.
            if ((cellValue != null) && !string.IsNullOrEmpty(cellValue.ToString()))
            {
                cellText = cellValue.ToString();
            }
            if (this.MmDataManager.IsSubReleaseEnabled)
            {
                // With sub releases, uniqueness is checked on release number followed by sub
                // release. For example, "A" + "1" makes "A1", so A/1 and A1/"" collide.
                if (this.GridView_Release.FocusedColumn == this.gridColReleaseNumber || this.GridView_Release.FocusedColumn == this.gridColSubRelease)
                {
                    // The reserved name is rejected in either column, whatever its case.
                    if (cellText.Trim().Equals("UNASSIGNED", StringComparison.OrdinalIgnoreCase))
                    {
                        message = Resources.Warning_Unique_Valid_Release_Number;
                        isExceptionSet = true;
                    }
                    else
                    {
                        string displayReleaseNumber = cellText;
                        // A negative handle is the new-item row, where only the typed release
                        // number is checked. Example: typing "B" on a saved row whose sub release
                        // is "2" checks "B2".
                        if (this.GridView_Release.FocusedColumn == this.gridColReleaseNumber && this.GridView_Release.FocusedRowHandle >= 0)
                        {
                            string strSubReleaseValue = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColSubRelease).ToString();
                            displayReleaseNumber = cellText + strSubReleaseValue;
                        }
                        else if (this.GridView_Release.FocusedColumn == this.gridColSubRelease)
                        {
                            // Example: typing "2" as the sub release on a row numbered "B" checks
                            // "B2".
                            var strReleaseNumberValue = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColReleaseNumber).ToString();
                            displayReleaseNumber = strReleaseNumberValue + cellText;
                        }
                        if (this.CheckForUniqueDisplayReleaseNumber(displayReleaseNumber))
                        {
                            isExceptionSet = true;
                            message = this.GridView_Release.FocusedColumn == this.gridColReleaseNumber ? Resources.Warning_Unique_Valid_Release_Number : Resources.Warning_Unique_Valid_SubRelease;
                            // A duplicate display number returns at once, before the per-column
                            // checks below.
                            return isExceptionSet;
                        }
                    }
                }
            }
            if (this.GridView_Release.FocusedColumn == this.gridColReleaseNumber)
            {
                // An empty number sets the message, but the character checks below may overwrite
                // it.
                if (string.IsNullOrEmpty(cellText.Trim()))
                {
                    message = "Release can not be empty";
                    isExceptionSet = true;
                }
                // These characters, and commas below, are rejected anywhere in the number.
                if (cellText.IndexOfAny(new[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|', '\"' }) != -1)
                {
                    message = "One or more of the entered characters are invalid.Please enter a valid Release Number";
                    isExceptionSet = true;
                }
                else if (cellText.IndexOfAny(new[] { ',' }) != -1)
                {
                    message = "Commas are not permitted in the Release Number";
                    isExceptionSet = true;
                }
                else if (IsCurrentGridViewRowDuplicate(cellText) && !this.MmDataManager.IsSubReleaseEnabled)
                {
                    // drawingSetNumber was set by the duplicate check just made; it is non-empty
                    // only when the match came from the release status table.
                    if (string.IsNullOrEmpty(this.drawingSetNumber))
                    {
                        message = "Please enter a unique/valid Release Number.";
                    }
                    else
                    {
                        message = string.Format(CultureInfo.InvariantCulture, "Release Number already exists for Drawing Set Number '{0}'.\nPlease enter a unique/valid Release Number.", this.drawingSetNumber);
                    }
                    isExceptionSet = true;
                }
            }
            else if (this.MmDataManager.IsSubReleaseEnabled && this.GridView_Release.FocusedColumn == this.gridColSubRelease)
            {
                // A sub release requires a release number; the focus is moved to that column.
                string currReleaseNumber = this.GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColReleaseNumber).ToString().Trim();
                if (string.IsNullOrEmpty(currReleaseNumber))
                {
                    message = Resources.Warning_Empty_Release_Number;
                    // Focus moves to the release number so the user fills it first.
                    this.GridView_Release.FocusedColumn = this.gridColReleaseNumber;
                    isExceptionSet = true;

                }

                if (cellText.IndexOfAny(new[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|', '\"' }) != -1)
                {
                    message = Resources.Warning_Invalid_Sub_Release_Character;
                    isExceptionSet = true;
                }
                else if (cellText.IndexOfAny(new[] { ',' }) != -1)
                {
                    message = Resources.Warning_Commas_Not_Permitted_In_Sub_Release;
                    isExceptionSet = true;
                }
                else if (IsCurrentGridViewRowDuplicate(currReleaseNumber))
                {
                    // A release number shared with other rows is accepted when the sub release is
                    // new, unless the status file names a drawing set.
                    var duplicateCheck = CheckForNonDuplicateSubRelease(currReleaseNumber, cellText);

                    // drawingSetNumber was set by IsCurrentGridViewRowDuplicate in the condition
                    // above; any value there rejects the entry even when the sub release is new.
                    if (!string.IsNullOrEmpty(drawingSetNumber))
                    {
                        message = string.Format(CultureInfo.InvariantCulture, Resources.Release_Number_Already_Exist_For_Drawing_Set_Warning, drawingSetNumber);
                        isExceptionSet = true;
                    }
                    else if (string.IsNullOrEmpty(this.drawingSetNumber) && !duplicateCheck)
                    {
                        message = Resources.Warning_Unique_Valid_Release_Number;
                        isExceptionSet = true;
                    }
                }
            }

            else if (this.GridView_Release.FocusedColumn == this.gridColUniqueOrderNumber)
            {
                // The unique order number follows the same character and comma rules as the
                // release number.
                if (cellText.IndexOfAny(new[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|', '\"' }) != -1)
                {
                    message = Resources.Warning_Invalid_Unique_Order_Number_Character;
                    isExceptionSet = true;
                }
                else if (cellText.IndexOfAny(new[] { ',' }) != -1)
                {
                    message = Resources.Warning_Commas_Not_Permitted_In_UON;
                    isExceptionSet = true;
                }
                else if (this.CheckForDuplicateUniqueOrderNumber(cellText))
                {
                    message = Resources.Warning_Valid_Unique_Order_Number;
                    isExceptionSet = true;
                }
            }
            else
            {
                // Other columns cannot be edited until the row has a release number.
                object val = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColReleaseNumber);
                // Covers the description, colour and properties columns of a row that has no
                // number yet.
                if (val == null || val.ToString().Trim().Length == 0)
                {
                    message = "Please enter a unique/valid Release Number.";
                    GridView_Release.FocusedColumn = gridColReleaseNumber;
                    isExceptionSet = true;
                    return isExceptionSet;
                }

                if (GridView_Release.FocusedColumn == gridColReleaseDescription)
                {
                    // This rule returns at once, so the length is checked only for text without
                    // commas.
                    if (cellText.IndexOfAny(new[] { ',' }) != -1)
                    {
                        message = "Commas are not permitted in the Release Description";
                        return true;
                    }

                    // Example: with a maximum of 40, text of 41 characters is rejected with the
                    // maximum in the message.
                    int releaseDescriptionMaxLength = mmDataManager.GetReleaseDescriptionMaximumLength();
                    if (cellText.Length > releaseDescriptionMaxLength)
                    {
                        message = string.Format(CultureInfo.InvariantCulture, Resources.Warning_Release_Description_MaxLength, releaseDescriptionMaxLength);
                        return true;
                    }
                }
            }
            return isExceptionSet;
        }

        /// <summary>
        /// Runs as a cell value changes. For an ordered release it warns and restores the stored
        /// value, so ordered rows cannot be edited in the grid.
        /// </summary>
        private void GridView_Release_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = sender as GridView;
            // A local visible index, separate from the focusedRowIndex field.
            var focusedRowIndex = view.GetVisibleIndex(this.GridView_Release.FocusedRowHandle);
            // The new-item row and an empty table skip the ordered check.
            if (dialogReleaseTable.Rows.Count <= 0 || focusedRowIndex >= dialogReleaseTable.Rows.Count)
            {
                return;
            }
            // Reads the status through the row handle; a handle with no data row counts as not
            // ordered and passes.
            if (IsReleaseRowOrdered(e.RowHandle))
            {
                string releaseName = view.GetRowCellValue(e.RowHandle, gridColReleaseNumber).ToString();
                string subReleaseName = view.GetRowCellValue(e.RowHandle, gridColSubRelease).ToString();
                string displayRelease = MmDataManager.GetDisplayReleaseNumber(releaseName, subReleaseName);
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The release {0} has been ordered and cannot be edited. Please un-order the release if you wish to edit it.",displayRelease), MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Writes the stored value back and commits the row so the edit on an ordered
                // release is discarded.
                view.SetRowCellValue(e.RowHandle, e.Column, view.GetRowCellValue(e.RowHandle, e.Column));
                view.UpdateCurrentRow();
                GridControl_Release.RefreshDataSource();
            }
        }

        /// <summary>
        /// Fills defaults from data manager settings when the user starts a row in the new-item
        /// row, before anything is typed.
        /// </summary>
        private void GridView_Release_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var dr = this.GridView_Release.GetDataRow(e.RowHandle);
            // 256 is shown as "ByLayer" in the colour column and is the fallback the colour dialog
            // starts from.
            dr["ReleaseColor"] = 256;
            dr["UON"] = string.Empty;
            dr["ReleaseStatus"] = "Not ordered";
            // A new row takes the current row count as its UIIndex, which places it last in the
            // UIIndex ordering.
            dr["UiIndex"] = this.GridView_Release.RowCount;
            // The display job number, prepared-by name and drawing set number come from the data
            // manager for each new row.
            dr["DisplayingJobNumber"] = this.MmDataManager.GetReleaseDisplayJobNumber();
            string drawingNumber = this.MmDataManager.GetFieldValue("drawing number");
            // The drawing number is cut to the SheetNumber column's maximum length so the value
            // fits when saved.
            if (drawingNumber.Length > this.MmDataManager.MmDataSet.MaterialRelease.SheetNumberColumn.MaxLength)
            {
                drawingNumber = drawingNumber.Substring(0, this.MmDataManager.MmDataSet.MaterialRelease.SheetNumberColumn.MaxLength);
            }
            dr["SheetNumber"] = drawingNumber;
            dr["PreparedBy"] = this.MmDataManager.GetReleasePreparedBy();
            dr["DrawingSetNumber"] = this.MmDataManager.GetReleaseDrawingSetNumber();
            // focusedRowIndex moves to the new row so the duplicate checks skip it.
            this.focusedRowIndex = this.GridView_Release.GetVisibleIndex(e.RowHandle);
        }

        /// <summary>
        /// Only edits to the release number matter here.
        /// </summary>
        private void GridView_Release_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == gridColReleaseNumber)
            {
                object ndx = GridView_Release.GetRowCellValue(e.RowHandle, gridColUiIndex);
                // Unboxes the UiIndex cell; the column is typed int.
                int tmpNdx = (int) ndx;
                // When the current release's number is edited, the current release is re-read from
                // the focused row.
                if (tmpNdx == curReleaseUIIndex)
                {
                    buttonMakeCurrent_Clicked(null, null);
                }
            }
        }

        /// <summary>
        /// Returns false for an empty, reserved or duplicate number; the duplicate check also sets
        /// drawingSetNumber as a side effect.
        /// </summary>
        private bool IsCurrentGridViewRowValid(string uniqueColumnValue)
        {
            bool valid = true;

            if (uniqueColumnValue.Trim().Length == 0
                || uniqueColumnValue.Trim().ToUpper(CultureInfo.InvariantCulture) == "UNASSIGNED"
                || IsCurrentGridViewRowDuplicate(uniqueColumnValue))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Doubles single quotes in place through the ref parameter and also returns the result, so
        /// the caller's variable changes too.
        /// </summary>
        private string ProcessEscapeSequenceCharacter(ref string inputString)
        {
            // Example: "A'1" becomes "A''1"; a string without quotes is returned unchanged.
            if (inputString.Contains("'"))
            {
                inputString = inputString.Replace("'", "''");
            }
            return inputString;
        }

        /// <summary>
        /// Returns true when releaseNumber is reserved, matches another grid row ignoring case and
        /// surrounding spaces, or is found in the release status table. It clears drawingSetNumber
        /// first and fills it only on a status-table match.
        /// </summary>
        private bool IsCurrentGridViewRowDuplicate(string releaseNumber)
        {
            // "UNASSIGNED" is reserved and is always treated as a duplicate, whatever its case.
            if (releaseNumber.Trim().ToUpper(CultureInfo.InvariantCulture).CompareTo("UNASSIGNED") == 0)
            {
                return true;
            }
            // drawingSetNumber is cleared on every check and set again only by a match in the
            // release status table; GetExceptionMessage reads it to pick its message.
            drawingSetNumber = string.Empty;
            // Rows with UIIndex 0 are left out.
            string expression = (string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1"));
            DataRow[] foundRows = this.dialogReleaseTable.Select(expression, "UIIndex ASC");

            if ((foundRows != null) && (foundRows.Length > 0))
            {
                for (int i = 0; i < foundRows.Length; i++)
                {
                    // focusedRowIndex is a visible index while i indexes the UIIndex-sorted rows,
                    // so the focused row is skipped only while both orders agree.
                    if (focusedRowIndex != i)
                    {
                        string releaseNo = foundRows[i][colReleaseNo].ToString().Trim();
                        // Example: " ab " and a stored "AB" both become "AB" and count as a
                        // duplicate.
                        if (releaseNumber.Trim().ToUpper(CultureInfo.InvariantCulture).CompareTo(releaseNo.ToUpper(CultureInfo.InvariantCulture)) == 0)
                        {
                            return true;
                        }
                    }
                }
            }

            if (releaseStatusTable != null)
            {
                var tempString = releaseNumber;
                // Single quotes are doubled so the release number can sit inside a DataTable
                // filter string literal.
                string findStringExpression = (string.Format(CultureInfo.InvariantCulture, "ReleaseNumber = '{0}'", ProcessEscapeSequenceCharacter(ref tempString)));
                // A status-table match counts as a duplicate even when no grid row has the number;
                // the filter looks in the table's ReleaseNumber column.
                DataRow[] releaseRows = this.releaseStatusTable.Select(findStringExpression);
                if (releaseRows == null || releaseRows.Length == 0)
                {
                    return false;
                }

                if (releaseRows.Length != 0)
                {
                    // The first column of the matching status row is used as the drawing set
                    // number in the duplicate message.
                    this.drawingSetNumber = releaseRows[0][0].ToString();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// CommonDialogsUtilities decides from the row count and visible index which move buttons
        /// apply.
        /// </summary>
        private void ValidateSequencingButtons(int rowCount, int selectedIndex)
        {
            bool moveup = false;
            bool movedown = false;

            CommonDialogsUtilities.GetSequencingButtonStatus(rowCount, selectedIndex, ref moveup, ref movedown);

            this.buttonMoveDown.Enabled = movedown;
            this.buttonMoveUp.Enabled = moveup;
        }

        /// <summary>
        /// rowIndex is a row handle; handles at or past the table's row count, the new-item row and
        /// rows without a release number disable both the button and the menu item.
        /// </summary>
        private void ValidateMakeCurrentButton(int rowIndex, object uniqueCellValue)
        {

            if (uniqueCellValue == null || this.dialogReleaseTable.Rows.Count == 0
                || rowIndex >= dialogReleaseTable.Rows.Count || GridView_Release.IsNewItemRow(rowIndex))
            {
                this.menuItemMakeCurrent.Enabled = false;
                this.buttonMakeCurrent.Enabled = false;
            }
            else
            {
                this.menuItemMakeCurrent.Enabled = true;
                this.buttonMakeCurrent.Enabled = true;
            }

        }

        /// <summary>
        /// Same rules as ValidateMakeCurrentButton, applied to the delete button and its menu item.
        /// </summary>
        private void ValidateDeleteButton(int rowIndex, object uniqueCellValue)
        {
            if (uniqueCellValue == null || this.dialogReleaseTable.Rows.Count == 0
                || rowIndex >= dialogReleaseTable.Rows.Count || GridView_Release.IsNewItemRow(rowIndex))
            {
                this.buttonDelete.Enabled = false;
                this.menuItemDelete.Enabled = false;
            }
            else
            {
                this.buttonDelete.Enabled = true;
                this.menuItemDelete.Enabled = true;
            }


        }

        /// <summary>
        /// Example: "Ordered" and " ordered " count as ordered; "Not ordered" becomes "NOT ORDERED"
        /// and does not.
        /// </summary>
        private bool IsReleaseRowOrdered(DataRow releaseRow)
        {
            bool isOrdered = false;
            // A null row, such as the one GetDataRow gives for the new-item row, counts as not
            // ordered.
            if (releaseRow == null)
            {
                return isOrdered;
            }
            // A DataRow cell is never null, so a DBNull status becomes an empty string and counts
            // as not ordered.
            object status = releaseRow[colStatus];
            if (status != null && status.ToString().Trim().ToUpper(CultureInfo.InvariantCulture) == "ORDERED")
            {
                isOrdered = true;
            }
            return isOrdered;
        }

        /// <summary>
        /// Takes a grid row handle, not a table index.
        /// </summary>
        private bool IsReleaseRowOrdered(int releaseRowIndex)
        {
            DataRow releaseRow = this.GridView_Release.GetDataRow(releaseRowIndex);
            return IsReleaseRowOrdered(releaseRow);
        }

        /// <summary>
        /// Opens the properties dialog for the focused release and, on OK, copies the edited
        /// properties back into the table row.
        /// </summary>
        private void repItemPropertiesButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // May be null on the new-item row; UpdateValuesInReleasePropertyDialog then does
            // nothing.
            var row = GridView_Release.GetDataRow(GridView_Release.FocusedRowHandle);
            // Description defaults are filled in before the properties dialog reads the row, so it
            // opens with them.
            UpdateValuesInReleasePropertyDialog(row);
            // A visible index past the table rows is the new-item row, which has no release to
            // edit.
            if (GridView_Release.GetVisibleIndex(GridView_Release.FocusedRowHandle) >= dialogReleaseTable.Rows.Count)
            {
                return;
            }
            string releaseNo = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColReleaseNumber).ToString();
            string subReleaseNo = GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColSubRelease).ToString();
            // Finds the row by release and sub-release text, ignoring case; only the first match
            // is used.
            var filteredRows = dialogReleaseTable.AsEnumerable().Where(dialogReleaseTableRow => dialogReleaseTableRow[colReleaseNo].ToString().Equals(releaseNo, StringComparison.InvariantCultureIgnoreCase) && dialogReleaseTableRow[colSubRelease].ToString().Equals(subReleaseNo, StringComparison.InvariantCultureIgnoreCase));
            MmMaterialRelease release = new MmMaterialRelease(); var sizeReturned = 0;
            // The loop breaks after one row, so sizeReturned is 0 or 1.
            foreach (var currentRow in filteredRows)
            {
                release = GetMaterialRelease(currentRow);
                sizeReturned++;
                break;
            }
            // No matching row means no dialog is shown.
            if (sizeReturned == 0)
            {
                return;
            }
            ReleasePropertiesDialog releasePropertiesDialog = new ReleasePropertiesDialog();
            // The properties dialog works with the same data manager.
            releasePropertiesDialog.SetDataManager(this.MmDataManager);
            releasePropertiesDialog.ReleaseRow = release;
            if (releasePropertiesDialog.ShowDialog() == DialogResult.OK)
            {
                release = releasePropertiesDialog.ReleaseRow;
                // Writes the dialog's values into the row matching the release and sub release.
                UpdateDialogReleaseTable(release);

                // When the data manager asks for it, the description line is copied again into the
                // column whose caption matches the mapped field.
                if (mmDataManager.IsAlwaysUpdateReleaseDescriptionLine1())
                {
                    CopyColumnValue(row, mmDataManager.GetReleaseDescriptionLine1DefaultVal(),
                        colDescription1);
                }

                if (mmDataManager.IsAlwaysUpdateReleaseDescriptionLine2())
                {
                    CopyColumnValue(row, mmDataManager.GetReleaseDescriptionLine2DefaultVal(),
                        colDescription2);
                }
            }
        }

        /// <summary>
        /// Copies a table row into a new MmMaterialRelease for the properties dialog. Field
        /// handling matches AddorUpdateRelease except for the colour.
        /// </summary>
        private MmMaterialRelease GetMaterialRelease(DataRow row)
        {
            MmMaterialRelease release = new MmMaterialRelease();
            release.JobNumber = Constants.StrJobNumber;
            // Direct cast: the column is typed int.
            release.ReleaseId = (int)row[colReleaseId];
            release.ReleaseNumber = row[colReleaseNo].ToString();
            release.UON = row[colUON].ToString();
            release.IsOrdered = IsReleaseRowOrdered(row);
            if (string.IsNullOrEmpty(row[dataColumn2].ToString()))
            {
                release.OrderedDate = string.Empty;
            }
            else
            {
                release.OrderedDate = MaterialDataManager.GetFormattedOrderedDate(Convert.ToDateTime(row[dataColumn2], CultureInfo.InvariantCulture));
            }
                
            // Receives the colour index held in the row as-is, with no mapping to RGB.
            release.ColorCode = (int)row[colReleaseColor];
            release.Description1 = row[colDescription1].ToString();
            release.Description2 = row[colDescription2].ToString();
            release.BarPaintColor = row[colBarPaintColor].ToString();
            release.DisplayJobNumber = row[colDisplayJobNumber].ToString();
            release.SheetNumber = row[colSheetNumber].ToString();
            release.FabricationLocationCode = row[colFabricationLocationCode].ToString();
            release.FootNotes1 = row[colFootNote1].ToString();
            release.FootNotes2 = row[colFootNote2].ToString();
            release.FootNotes3 = row[colFootNote3].ToString();
            release.FootNotes4 = row[colFootNote4].ToString();
            release.LocationOnTruck = row[colLocationOnTruck].ToString();
            release.PlacingTag = row[colPlacingTag].ToString();
            release.PreparedBy = row[colPreparedBy].ToString();

            if (row[colRequestedFabricatedDate] != DBNull.Value)
            {
                release.RequestedFabricationDate = Convert.ToDateTime(row[colRequestedFabricatedDate], CultureInfo.InvariantCulture);
            }

            if (row[colRequestedShipDate] != DBNull.Value)
            {
                release.RequestedShipDate = Convert.ToDateTime(row[colRequestedShipDate], CultureInfo.InvariantCulture);
            }

            if (row[colShippedJobInventory] != null)
            {
                release.ShippedFromJobInventory = Convert.ToBoolean(row[colShippedJobInventory], CultureInfo.InvariantCulture);
            }
            else
            {
                release.ShippedFromJobInventory = false;
            }

            if (row[colSubContract] != null)
            {
                release.SubContract = Convert.ToBoolean(row[colSubContract], CultureInfo.InvariantCulture);
            }
            else
            {
                release.SubContract = false;
            }
            release.DrawingSetNumber = row[colDrawingSetNumber].ToString();
            release.TagCode = row[colTagCode].ToString();
            release.TagColor = row[colTagColor].ToString();
            release.UIIndex = ((int)row[colUIIndex]);
            release.ReleaseGroupCode = row[colReleaseGroupCode].ToString();
            release.SAC = "";
            release.BidItem = "";
            release.CompanyId = "";
            release.ReleaseId = (int) row[colReleaseId];
            release.SubRelease = row[colSubRelease].ToString();
            return release;
        }

        /// <summary>
        /// Copies the properties edited in ReleasePropertiesDialog into the table row found by
        /// release number and sub release. The row's release number, colour, status and UIIndex are
        /// not written; the sub release and UON are.
        /// </summary>
        private void UpdateDialogReleaseTable(MmMaterialRelease release)
        {
            var tempString = release.ReleaseNumber;
            var tempSubRelease = release.SubRelease;
            // Quotes in both values are doubled for the filter; only the first matching
            // release/sub-release row is updated.
            string findStringExpression = (string.Format(CultureInfo.InvariantCulture, "ReleaseNo = '{0}' AND SubRelease = '{1}'", ProcessEscapeSequenceCharacter(ref tempString), ProcessEscapeSequenceCharacter(ref tempSubRelease))); 
            // DataTable filters compare strings without case by default, so "a" matches "A" unless
            // the table's CaseSensitive is changed.
            DataRow[] foundRows = this.dialogReleaseTable.Select(findStringExpression);
            if (foundRows == null || foundRows.Length == 0)
            {
                return;
            }

            foundRows[0][colDescription1] = release.Description1;
            foundRows[0][colDescription2] = release.Description2;
            foundRows[0][colBarPaintColor] = release.BarPaintColor;
            foundRows[0][colDisplayJobNumber] = release.DisplayJobNumber;
            foundRows[0][colSheetNumber] = release.SheetNumber;
            foundRows[0][colFabricationLocationCode] = release.FabricationLocationCode;
            foundRows[0][colFootNote1] = release.FootNotes1;
            foundRows[0][colFootNote2] = release.FootNotes2;
            foundRows[0][colFootNote3] = release.FootNotes3;
            foundRows[0][colFootNote4] = release.FootNotes4;
            foundRows[0][colLocationOnTruck] = release.LocationOnTruck;
            foundRows[0][colPlacingTag] = release.PlacingTag;
            foundRows[0][colPreparedBy] = release.PreparedBy;
            foundRows[0][colRequestedFabricatedDate] = release.RequestedFabricationDate;
            foundRows[0][colRequestedShipDate] = release.RequestedShipDate;
            foundRows[0][colShippedJobInventory] = release.ShippedFromJobInventory;
            foundRows[0][colSubContract] = release.SubContract;
            foundRows[0][colTagCode] = release.TagCode;
            foundRows[0][colTagColor] = release.TagColor;
            foundRows[0][colReleaseGroupCode] = release.ReleaseGroupCode;
            foundRows[0][colDrawingSetNumber] = release.DrawingSetNumber;
            foundRows[0][colSubRelease] = release.SubRelease;
            foundRows[0][colUON] = release.UON;
           
            // AcceptChanges commits the property edits so they count as the row's current values.
            dialogReleaseTable.AcceptChanges();
        }

        /// <summary>
        /// Swaps the focused row's UIIndex with the row above it and keeps the current-release
        /// cache and the focus on the moved rows.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Unboxes the focused row's UiIndex; the column is typed int.
            int currentUIIndex = (int)GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColUiIndex);

            // Swaps the focused row with the one above it: with current index 3, rows 3 and 2
            // become 2 and 3.
            string findStringExpression = (string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", currentUIIndex, currentUIIndex - 1));
            // Saved before the loop because the loop changes curReleaseUIIndex. Example: the
            // current release is at 2 while row 3 moves up; row 2 becomes 3 and the cache becomes
            // 3; row 3 then becomes 2, and comparing with the live cache of 3 would wrongly set it
            // back to 2, while the saved value 2 does not match.
            int oldCurReleaseUIIndex = curReleaseUIIndex;
            DataRow[] foundRows = dialogReleaseTable.Select(findStringExpression, "UIIndex ASC");

            if (foundRows != null && foundRows.Length > 0)
            {
                for (int i = 0; i < foundRows.Length; i++)
                {
                    DataRow dr = foundRows[i];
                    int uiIndex = Convert.ToInt32(dr["UIIndex"], CultureInfo.InvariantCulture);
                    int newUiIndex = uiIndex;

                    if (uiIndex < currentUIIndex)
                    {
                        newUiIndex = uiIndex + 1;
                    }
                    else if(uiIndex == currentUIIndex)
                    {
                        newUiIndex = uiIndex - 1;
                    }
                    dr["UIIndex"] = newUiIndex;
                    // Keeps curReleaseUIIndex pointing at the current release after the swap,
                    // since that release's UIIndex may just have changed.
                    if (uiIndex == oldCurReleaseUIIndex)
                    {
                        curReleaseUIIndex = newUiIndex;
                    }
                }
            }
            // Commits the swap so the next Select on UIIndex sees the new order.
            dialogReleaseTable.AcceptChanges();

            // Focus follows the moved row to its new UIIndex, so repeated clicks keep moving the
            // same release.
            this.GridView_Release.FocusedRowHandle = this.GridView_Release.LocateByValue(0, gridColUiIndex, currentUIIndex - 1);
        }

        /// <summary>
        /// Swaps the focused row's UIIndex with the row below it, the mirror of buttonMoveUp_Click.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            int currentUIIndex = (int)GridView_Release.GetRowCellValue(GridView_Release.FocusedRowHandle, gridColUiIndex);
            
            // Swaps the focused row with the one below it: with current index 3, rows 3 and 4
            // become 4 and 3.
            string findStringExpression = (string.Format(CultureInfo.InvariantCulture, "UIIndex = {0} OR UIIndex = {1}", currentUIIndex, currentUIIndex + 1));
            // Saved before the loop for the same reason as in buttonMoveUp_Click.
            int oldCurReleaseUIIndex = curReleaseUIIndex;
            DataRow[] foundRows = dialogReleaseTable.Select(findStringExpression, "UIIndex ASC");

            if (foundRows != null && foundRows.Length > 0)
            {
                for (int i = 0; i < foundRows.Length; i++)
                {
                    DataRow dr = foundRows[i];
                    int uiIndex = Convert.ToInt32(dr["UIIndex"], CultureInfo.InvariantCulture);
                    int newUiIndex = uiIndex;

                    if (uiIndex > currentUIIndex)
                    {
                        newUiIndex = uiIndex - 1;
                    }
                    else if(uiIndex== currentUIIndex)
                    {
                        newUiIndex = uiIndex + 1;
                    }
                    dr["UIIndex"] = newUiIndex;
                    if (uiIndex == oldCurReleaseUIIndex)
                    {
                        curReleaseUIIndex = newUiIndex;
                    }
                }
            }
            // Commits the swap before focus is moved by UIIndex.
            dialogReleaseTable.AcceptChanges();
            // Focus follows the moved row to its new UIIndex.
            this.GridView_Release.FocusedRowHandle = this.GridView_Release.LocateByValue(0, gridColUiIndex, currentUIIndex + 1);
        }

        /// <summary>
        /// Restores the default column order and widths; with sub releases, the later columns shift
        /// one place right.
        /// </summary>
        private void ResetDefaultReleaseDialogView(object sender, EventArgs e)
        {
            // Id and UiIndex stay hidden; they are used for lookups and sorting, not shown.
            gridColReleaseId.Visible = false;
            gridColUiIndex.Visible = false;
            gridColReleaseNumber.Visible = true;
            gridColReleaseNumber.VisibleIndex = 0;
            gridColReleaseNumber.Width = 70;
            gridColReleaseDescription.Visible = true;
            gridColReleaseDescription.VisibleIndex = 2;
            gridColReleaseDescription.Width = 120;
            gridColColor.Visible = true;
            gridColColor.VisibleIndex = 2;
            gridColColor.Width = 70;
            gridColStatus.Visible = true;
            gridColStatus.VisibleIndex = 3;
            gridColStatus.Width = 80;
            gridColUniqueOrderNumber.Visible = true;
            gridColUniqueOrderNumber.VisibleIndex = 4;
            gridColUniqueOrderNumber.Width = 80;
            gridColOrderedDate.Visible = true;
            gridColOrderedDate.VisibleIndex = 5;
            gridColOrderedDate.Width = 60;
            gridColProperties.Visible = true;
            gridColProperties.VisibleIndex = 6;
            gridColProperties.Width = 75;
            // With sub releases on, the sub release column takes place 1 and the later columns
            // move one place right.
            if (MmDataManager.IsSubReleaseEnabled)
            {
                gridColProperties.Visible = true;
                gridColSubRelease.VisibleIndex = 1;
                gridColProperties.Width = 75;
                gridColColor.VisibleIndex = 3;
                gridColStatus.VisibleIndex = 4;
                gridColUniqueOrderNumber.VisibleIndex = 5;
                gridColOrderedDate.VisibleIndex = 6;
                gridColProperties.VisibleIndex = 7;
            }
        }

        /// <summary>
        /// Shown when ValidateRow rejects a row; the message goes on the release number column
        /// whatever column failed, and the product name is the window caption.
        /// </summary>
        private void GridView_Release_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            GridView_Release.SetColumnError(gridColReleaseNumber, e.ErrorText);
            e.WindowCaption = MmDataManager.ProductName;
        }

        /// <summary>
        /// Runs when the user leaves an edited row. The release number is checked first and then,
        /// with sub releases on, the release/sub-release pair; when both fail, the pair's message
        /// is the one shown.
        /// </summary>
        private void GridView_Release_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRow releaseRow = GridView_Release.GetDataRow(e.RowHandle);
            object value = null;
            if (releaseRow != null)
            {
                value = releaseRow[colReleaseNo];
            }
            // Full validation messages are built only when the number is empty, reserved or a
            // duplicate.
            if (value == null || !IsCurrentGridViewRowValid(value.ToString()))
            {
                string message = string.Empty;
                // GetExceptionMessage applies the rules of the column that has focus to the
                // release number value.
                if (GetExceptionMessage(ref message, value))
                {
                    // A rejected row keeps the user on it, and InvalidRowException shows the text.
                    e.Valid = false; e.ErrorText = message;
                }
            }
            // A blank sub release counts as a value too, so two rows with the same number and no
            // sub release clash.
            if (this.MmDataManager.IsSubReleaseEnabled)
            {
                object subReleaseValue = null;
                if (releaseRow != null)
                {
                    subReleaseValue = releaseRow[colSubRelease];
                }
                string currentSubRelease = string.Empty;
                if (subReleaseValue != null)
                {
                    currentSubRelease = subReleaseValue.ToString();
                }

                string currentReleaseNumber = string.Empty;
                if (value != null)
                {
                    currentReleaseNumber = value.ToString();
                }

                // With sub releases, a repeat of the same release/sub-release pair rejects the
                // row.
                if (!this.CheckForNonDuplicateSubRelease(currentReleaseNumber, currentSubRelease))
                {
                    e.Valid = false; e.ErrorText = Resources.Warning_Unique_Valid_Release_Number;
                }
            }

            // The description defaults are filled in after every row validation.
            UpdateValuesInReleasePropertyDialog(releaseRow);
        }

        private void repositoryItemTextEditReleaseDescription_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adjusts the grid's popup menu of type User: group-by items are disabled, a "Reset
        /// Default View" item is added once, and the column customisation item is hidden.
        /// </summary>
        private void GridView_Release_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.User)
            {
                bool exists = false;
                // Group-by entries are disabled and "Reset Default View" is added only once per
                // menu.
                foreach (DXMenuItem item in ((DXSubMenuItem)e.Menu).Items)
                {
                    // Captions are compared with the grid's localised strings, so the check works
                    // in other languages.
                    if (item.Caption == DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuGroupBy))
                    {
                        item.Enabled = false;
                    }
                    if (item.Caption == "Reset Default View")
                    {
                        exists = true;
                    }
                    if (item.Caption == "Group By Box" || (item.Caption == "Show Group By Box"))
                    {
                        item.Enabled = false;
                    }
                }

                if (!exists)
                    ((DXSubMenuItem)e.Menu).Items.Add(new DXMenuItem(
                        "Reset Default View", ResetDefaultReleaseDialogView));
                // The column customisation item is found by its localised caption and hidden.
                if (e.MenuType == GridMenuType.User)
                {
                    ((DXSubMenuItem)e.Menu).Items[DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnColumnCustomization)].Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns true and updates colorIndex only when a handler returned a value from 0 to 256.
        /// Example: a stored 0 starts the dialog at 256; a handler returning 300 leaves colorIndex
        /// at 256 and returns false, so the caller does not write it.
        /// </summary>
        private bool ShowReleaseColorDialog(ref short colorIndex)
        {
            // Indexes outside 1..256 start the dialog at 256; a result outside 0..256 is ignored.
            if (colorIndex > 256 || colorIndex <= 0)
            {
                colorIndex = 256;
            }
            int temp = colorIndex;
            // When no handler is attached, the colour is never changed.
            if (ColorDialogClicked == null)
            {
                return false;
            }
            // The handler receives and may change temp, not colorIndex directly.
            ColorDialogClicked(ref temp);
            if (temp >= 0 && temp <= 256)
            {
                colorIndex = Convert.ToInt16(temp, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the colour dialog for the focused row unless it is ordered, and writes the chosen
        /// index into the row.
        /// </summary>
        private void repositoryItemButtonEditReleaseColor_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataRow focusedRow = GridView_Release.GetDataRow(GridView_Release.FocusedRowHandle);
            if (focusedRow == null)
            {
                return;
            }

            // The colour of an ordered release cannot be changed.
            if (IsReleaseRowOrdered(focusedRow))
            {
                return;
            }
            // A DataRow cell is never null, so a DBNull colour passes this check.
            if (focusedRow[colReleaseColor] == null)
            {
                return;
            }

            short colorIndex = Convert.ToInt16(focusedRow[colReleaseColor], CultureInfo.InvariantCulture);
            if (ShowReleaseColorDialog(ref colorIndex))
            {
                // The short is stored in the int column.
                focusedRow[colReleaseColor] = colorIndex;

                // Posts the row, which runs row validation and repaints the colour cell.
                GridView_Release.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// Replaces the colour cell's text with the colour name; the background is set in
        /// RowCellStyle.
        /// </summary>
        private void GridView_Release_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColColor) {
                DataRow row = GridView_Release.GetDataRow(e.RowHandle);

                if (row == null) {
                    return;
                }

                var acadColorIndex = Convert.ToInt32(row[colReleaseColor], CultureInfo.InvariantCulture);
                e.DisplayText = GetAcadColorName(acadColorIndex);
            }
        }

        /// <summary>
        /// Example: 42 gives "Color 42", and -1 gives "Color -1".
        /// </summary>
        private string GetAcadColorName(int acadColorIndex)
        {
            var displayText = string.Empty;

            // 0 and 256 both show as "ByLayer"; indexes 1 to 7 have names and the rest show as
            // "Color n".
            switch (acadColorIndex)
            {
                case 1:
                    displayText = "Red";
                    break;
                case 2:
                    displayText = "Yellow";
                    break;
                case 3:
                    displayText = "Green";
                    break;
                case 4:
                    displayText = "Cyan";
                    break;
                case 5:
                    displayText = "Blue";
                    break;
                case 6:
                    displayText = "Magenta";
                    break;
                case 7:
                    displayText = "White";
                    break;
                case 0:
                case 256:
                    displayText = "ByLayer";
                    break;
                default:
                    displayText = $"Color {acadColorIndex.ToString(CultureInfo.InvariantCulture)}";
                    break;
            }

            return displayText;
        }

        /// <summary>
        /// Maps an editor value to the same names as GetAcadColorName.
        /// </summary>
        private void repositoryItemButtonEditReleaseColor_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = GetAcadColorName(Convert.ToInt32(e.Value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs after a row is posted to the table.
        /// </summary>
        private void GridView_Release_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // When the table holds one unordered row after an edit, that row becomes current.
            if (this.dialogReleaseTable.Rows.Count == 1 && (this.focusedRowIndex >= 0 && !this.IsReleaseRowOrdered(this.focusedRowIndex)))
            {
                this.buttonMakeCurrent_Clicked(null, null);
            }
        }

        /// <summary>
        /// Stored sub releases are trimmed but subRelease is not, and the match ignores case.
        /// </summary>
        private bool CheckForNonDuplicateSubRelease(string releaseNumber, string subRelease)
        {
            // Returns true when no other row with the same release number
            // already uses this sub release.

            List<string> subReleaseCollection = new List<string>();
            // Example: other rows A/1 and A/2 give the list ["1", "2"]; "2" returns false and "3"
            // returns true. With no other row numbered A, the list is empty and All returns true.
            GetSubRelease(releaseNumber, ref subReleaseCollection);
            return
                subReleaseCollection.All(
                    subRel => !subRel.Equals(subRelease, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds to subReleaseList without clearing it, so the caller passes a new list.
        /// </summary>
        private void GetSubRelease(string releaseNumber, ref List<string> subReleaseList)
        {
            var expression = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");
            DataRow[] foundRows = this.dialogReleaseTable.Select(expression, "UIIndex ASC");
            if (foundRows.Length == 0)
            {
                return;                   
            }

            for (int i = 0; i < foundRows.Length; i++)
            {
                // The focused position is skipped so that a row does not collide with itself.
                if (focusedRowIndex == i || foundRows[i] == null)
                {
                    continue;
                }

                string tempReleaseNumber = foundRows[i][colReleaseNo].ToString().Trim();
                string tempSubRelease = foundRows[i][colSubRelease].ToString().Trim();
                // Both sides are upper-cased with invariant rules and compared ordinally, so "a1"
                // matches "A1".
                var isReleaseEqual = string.Compare(releaseNumber.Trim().ToUpper(CultureInfo.InvariantCulture), tempReleaseNumber.ToUpper(CultureInfo.InvariantCulture), StringComparison.Ordinal) == 0;
                if (isReleaseEqual)
                {
                    subReleaseList.Add(tempSubRelease);
                }
            }
        }

        /// <summary>
        /// Returns true when another row's release number and sub release, joined, equal
        /// displayReleaseNumber ignoring case; GetExceptionMessage treats true as a duplicate.
        /// Example: "B" with "12" and "B1" with "2" both join to "B12".
        /// </summary>
        private bool CheckForUniqueDisplayReleaseNumber(string displayReleaseNumber)
        {
            // An empty table has nothing to clash with.
            if (dialogReleaseTable.Rows.Count == 0)
            {
                return false;
            }
            var expression = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");
            DataRow[] foundRows = dialogReleaseTable.Select(expression, "UIIndex ASC");
            if (foundRows.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < foundRows.Length; i++)
            {
                if (this.focusedRowIndex == i || foundRows[i] == null)
                {
                    continue;
                }
                string tempReleaseNumber = foundRows[i][colReleaseNo].ToString();
                string tempSubRelease = foundRows[i][colSubRelease].ToString();
                var isTotalReleaseEqual = (string.Compare($"{tempReleaseNumber}{tempSubRelease}",
                                                  displayReleaseNumber, StringComparison.OrdinalIgnoreCase) == 0);
                if (isTotalReleaseEqual)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when another row has the same unique order number, ignoring case; an empty
        /// table returns false.
        /// </summary>
        private bool CheckForDuplicateUniqueOrderNumber(string displayUniqueOrderNumber)
        {
            if (dialogReleaseTable.Rows.Count == 0)
            {
                return false;
            }

            var expression = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");

            // Row positions come from the UIIndex-sorted select, so the focused visible index is
            // skipped only while grid order matches UIIndex order.
            return dialogReleaseTable.Select(expression, "UIIndex ASC")
                                     .Select((row, i) => new { Row = row, Index = i })
                                     .Where(x => x.Index != focusedRowIndex && x.Row != null)
                                     .Any(x => x.Row[colUON].ToString().Equals(displayUniqueOrderNumber, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Fills the two description lines of a row with default values. It runs from the
        /// properties button before the dialog opens and from ValidateRow after each row is
        /// checked.
        /// </summary>
        private void UpdateValuesInReleasePropertyDialog(DataRow focusedRow)
        {

                if (focusedRow == null)
                {
                    return;
                }

            // A description line is filled when empty or when always-update is on. The value comes
            // from the column whose caption equals the mapped field name, otherwise from the data
            // manager, and is cut to that line's maximum length.
            if (string.IsNullOrWhiteSpace(focusedRow[colDescription1] as string) ||
                mmDataManager.IsAlwaysUpdateReleaseDescriptionLine1())
            {
                // A DBNull description reads as null through "as string", so it counts as empty
                // above.
                var mappingField = this.mmDataManager.GetReleaseDescriptionLine1DefaultVal();
                // Columns are matched by Caption, not ColumnName; only a few columns have a
                // caption set in InitializeReleaseTable.
                var column = focusedRow.Table.Columns.Cast<DataColumn>().FirstOrDefault(col => col.Caption == mappingField);
                // A matching column that holds DBNull falls through to GetFieldValue.
                string newColVal = column != null && focusedRow[column] != DBNull.Value
                    ? focusedRow[column]?.ToString()
                    : mmDataManager.GetFieldValue(mappingField);
                // Example: with a maximum of 20, a 25-character value keeps its first 20
                // characters.
                if (newColVal != null && newColVal.Length > mmDataManager.GetReleaseDescriptionLine1Maximum())
                {
                    newColVal = newColVal.Substring(0, mmDataManager.GetReleaseDescriptionLine1Maximum());
                }

                focusedRow[colDescription1] = newColVal;

            }

            if (string.IsNullOrWhiteSpace(focusedRow[colDescription2] as string) || mmDataManager.IsAlwaysUpdateReleaseDescriptionLine2())
            {
                var mappingField = this.mmDataManager.GetReleaseDescriptionLine2DefaultVal();
                var column = focusedRow.Table.Columns.Cast<DataColumn>().FirstOrDefault(col => col.Caption == mappingField);
                string newColVal = column != null && focusedRow[column] != DBNull.Value
                    ? focusedRow[column]?.ToString()
                    : mmDataManager.GetFieldValue(mappingField);
                if (newColVal != null && newColVal.Length > this.mmDataManager.GetReleaseDescriptionLine2MaximumLength())
                {
                    newColVal = newColVal.Substring(0, mmDataManager.GetReleaseDescriptionLine2MaximumLength());
                }

                focusedRow[colDescription2] = newColVal;
            }
        }

        /// <summary>
        /// Runs for OK, Cancel and any other close, so window settings are saved every time.
        /// </summary>
        private void ReleaseDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogUtility.SaveDialogSettings(this);
        }

        /// <summary>
        /// Copies sourceColumn into the column whose caption matches; when there is no such column
        /// nothing happens, and any failure is ignored.
        /// </summary>
        private static void CopyColumnValue(DataRow dataRow, string destinationColumnCaption, DataColumn sourceColumn)
        {
            try
            {
                DataColumn destColumn =
                    dataRow?.Table?.Columns.Cast<DataColumn>()
                        .FirstOrDefault(col => col.Caption == destinationColumnCaption);
                if (destColumn != null)
                {
                    // The value is copied as-is, DBNull included.
                    dataRow[destColumn] = dataRow[sourceColumn];
                }
            }
            catch
            {
                // ignored
            }
        }
    }

}
