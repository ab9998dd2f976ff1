// The form's designer part: the controls the MainForm code uses, laid out plainly and wired to their handlers.
namespace MaterialManager
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageOutput;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageTools;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFormatted;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFreeForm;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMenuEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMenuReports;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMenuSchedule;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMenuTools;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOrder;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSchedule;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTools;
        private DevExpress.XtraBars.BarButtonItem btnCut;
        private DevExpress.XtraBars.BarButtonItem btnPaste;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnInsertLine;
        private DevExpress.XtraBars.BarButtonItem btnNewpage;
        private DevExpress.XtraBars.BarButtonItem btnRemovePageBreak;
        private DevExpress.XtraBars.BarButtonItem btnAttachDiagram;
        private DevExpress.XtraBars.BarButtonItem btnDetachDiagram;
        private DevExpress.XtraBars.BarButtonItem btnCombineBars;
        private DevExpress.XtraBars.BarButtonItem barButtonUnCombine;
        private DevExpress.XtraBars.BarButtonItem btnHighlightinDrawing;
        private DevExpress.XtraBars.BarButtonItem btnDisplayExtendedLegDimsInMultipleRows;
        private DevExpress.XtraBars.BarButtonItem btnHideExtendedLegDimsInMultipleRows;
        private DevExpress.XtraBars.BarButtonItem barButtonAttachDiagram;
        private DevExpress.XtraBars.BarButtonItem barButtonDetachDiagram;
        private DevExpress.XtraBars.BarButtonItem barButtonCombine;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteLines;
        private DevExpress.XtraBars.BarButtonItem barButtonInsertLines;
        private DevExpress.XtraBars.BarButtonItem barButtonNewPage;
        private DevExpress.XtraBars.BarButtonItem barButtonFormatSchedule;
        private DevExpress.XtraBars.BarButtonItem barButtonSort;
        private DevExpress.XtraBars.BarButtonItem barButtonProjectData;
        private DevExpress.XtraBars.BarButtonItem btnIssue;
        private DevExpress.XtraBars.BarButtonItem btnUnissue;
        private DevExpress.XtraBars.BarButtonItem btnOrderMaterials;
        private DevExpress.XtraBars.BarButtonItem btnUnorderMaterials;
        private DevExpress.XtraBars.BarButtonItem btnCreateElectronicFile;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnResetFreeFormView;
        private DevExpress.XtraBars.BarButtonItem barButtonStockBarOptimiser;
        private DevExpress.XtraBars.BarButtonItem btnOpenProject;
        private DevExpress.XtraBars.BarButtonItem btnPreviewBarSchedReport;
        private DevExpress.XtraBars.BarButtonItem btnPreviewWeightReport;
        private DevExpress.XtraBars.BarButtonItem btnPreviewWeightSummary;
        private DevExpress.XtraBars.BarButtonItem barButtonSchedPrintPreview;
        private DevExpress.XtraBars.BarButtonItem barButtonPrintBarScheduleReport;
        private DevExpress.XtraBars.BarButtonItem barButton_PrintBarScheduleReport;
        private DevExpress.XtraBars.BarButtonItem barButton_PrintWeightReport;
        private DevExpress.XtraBars.BarButtonItem barButton_PrintWeightSummary;
        private DevExpress.XtraBars.BarButtonItem barButtonItemWgtReports;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcelRptBBS;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcelExport;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem PrintMenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonCustomise;
        private DevExpress.XtraBars.BarButtonItem barButtonLoadConfiguration;
        private DevExpress.XtraBars.BarButtonItem btnHelpContents;
        private DevExpress.XtraBars.BarButtonItem btnQuickGuide;
        private DevExpress.XtraBars.BarButtonItem barButtonAbout;
        private DevExpress.XtraBars.BarButtonItem btnRibbonCut;
        private DevExpress.XtraBars.BarButtonItem btnRibbonPaste;
        private DevExpress.XtraBars.BarButtonItem btnRibbonDelete;
        private DevExpress.XtraBars.BarButtonItem btnRibbonInsertLines;
        private DevExpress.XtraBars.BarButtonItem btnRibbonInsertLineBelow;
        private DevExpress.XtraBars.BarButtonItem btnRibbonNewPage;
        private DevExpress.XtraBars.BarButtonItem btnRibbonRemovePageBreak;
        private DevExpress.XtraBars.BarButtonItem btnRibbonAttachDiagram;
        private DevExpress.XtraBars.BarButtonItem btnRibbonDetachDiagram;
        private DevExpress.XtraBars.BarButtonItem btnRibbonCombineBars;
        private DevExpress.XtraBars.BarButtonItem btnRibbonHighlightinDrawing;
        private DevExpress.XtraBars.BarButtonItem btnRibbonSearch;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormatSchedule;
        private DevExpress.XtraBars.BarButtonItem btnRibbonProjectData;
        private DevExpress.XtraBars.BarButtonItem btnRibbonIssue;
        private DevExpress.XtraBars.BarButtonItem btnRibbonUnissue;
        private DevExpress.XtraBars.BarButtonItem btnRibbonOrderMaterials;
        private DevExpress.XtraBars.BarButtonItem btnRibbonUnorderMaterials;
        private DevExpress.XtraBars.BarButtonItem btnRibbonUnorderMaterial;
        private DevExpress.XtraBars.BarButtonItem btnRibbonPartialUnorderMaterial;
        private DevExpress.XtraBars.BarButtonItem btnRibbonCreateElectronicFile;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedPrintPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedPrintPreviewBarSchReport;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedPrint;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedPrintBarScheduleReport;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedExcelPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFormattedPdfPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFreeFormPrintPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFreeformPrint;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFreeFormExcelPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonFreeFormPdfPreview;
        private DevExpress.XtraBars.BarButtonItem btnRibbonConfigure;
        private DevExpress.XtraBars.BarButtonItem btnRibbonLoadConfiguration;
        private DevExpress.XtraBars.BarButtonItem btnRibbonHelpContents;
        private DevExpress.XtraBars.BarSubItem barSubItemNewPrintPreview;
        private DevExpress.XtraBars.BarSubItem barSubItemPrint;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.ToolStrip toolStripSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSearchFor;
        private System.Windows.Forms.ToolStripComboBox toolStripComboSearchString;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSearchIn;
        private System.Windows.Forms.ToolStripComboBox toolStripComboSearchOption;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabelResult;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Drawings;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerDrawings;
        private DevExpress.XtraTreeList.TreeList treeScheduleSheets;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_Members;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerMembers;
        private DevExpress.XtraTreeList.TreeList treeList_Members;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMember;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_MatReleases;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerReleases;
        private DevExpress.XtraTreeList.TreeList treeList2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRelease;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSubRelease;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupBidItem;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerBidItem;
        private DevExpress.XtraTreeList.TreeList treelistBidItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBidItem;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupBidStructure;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerBidStructure;
        private DevExpress.XtraTreeList.TreeList treelistBidStructure;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBidStructure;
        private System.Windows.Forms.Splitter splitterNavigation;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage_Formatted;
        private DevExpress.XtraTab.XtraTabPage tabPage_FreeForm;
        private System.Windows.Forms.Panel panelWarning;
        private System.Windows.Forms.Label InfoIconLabel;
        private System.Windows.Forms.Label FormattedViewWarningLabel;
        private System.Windows.Forms.Label toolTipDiagram;
        private DevExpress.XtraGrid.GridControl gridCtrlSchedulePage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchedulePage;
        private DevExpress.XtraGrid.Columns.GridColumn colBarMarkDiagram;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberTitle1;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colSubRelease;
        private DevExpress.XtraGrid.Columns.GridColumn colBidItemFormatted;
        private DevExpress.XtraGrid.Columns.GridColumn colBidStructureFormatted;
        private DevExpress.XtraGrid.Columns.GridColumn colBarmark;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeSize;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayBarSize;
        private DevExpress.XtraGrid.Columns.GridColumn colAlternateSize;
        private DevExpress.XtraGrid.Columns.GridColumn colMultiplier;
        private DevExpress.XtraGrid.Columns.GridColumn colTotQtyPerMember;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colDimLength;
        private DevExpress.XtraGrid.Columns.GridColumn colShapeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDimA;
        private DevExpress.XtraGrid.Columns.GridColumn colDimB;
        private DevExpress.XtraGrid.Columns.GridColumn colDimC;
        private DevExpress.XtraGrid.Columns.GridColumn colDimD;
        private DevExpress.XtraGrid.Columns.GridColumn colDimE;
        private DevExpress.XtraGrid.Columns.GridColumn colDimF;
        private DevExpress.XtraGrid.Columns.GridColumn colDimG;
        private DevExpress.XtraGrid.Columns.GridColumn colDimH;
        private DevExpress.XtraGrid.Columns.GridColumn colDimI;
        private DevExpress.XtraGrid.Columns.GridColumn colDimJ;
        private DevExpress.XtraGrid.Columns.GridColumn colDimK;
        private DevExpress.XtraGrid.Columns.GridColumn colDimO;
        private DevExpress.XtraGrid.Columns.GridColumn colDimR;
        private DevExpress.XtraGrid.Columns.GridColumn colE;
        private DevExpress.XtraGrid.Columns.GridColumn colF;
        private DevExpress.XtraGrid.Columns.GridColumn colG;
        private DevExpress.XtraGrid.Columns.GridColumn colH;
        private DevExpress.XtraGrid.Columns.GridColumn colI;
        private DevExpress.XtraGrid.Columns.GridColumn colK;
        private DevExpress.XtraGrid.Columns.GridColumn colO;
        private DevExpress.XtraGrid.Columns.GridColumn colR;
        private DevExpress.XtraGrid.Columns.GridColumn gridColFormattedGrossLength;
        private DevExpress.XtraGrid.Columns.GridColumn gridColFormattedNetLength;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalBarLength;
        private DevExpress.XtraGrid.Columns.GridColumn colPerBarWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colTotWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colRevisionMark;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private GridEmulator barsetViewsGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView barSetViewsAdvBandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMemberTitle;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMemberDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReleaseNumber1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReleaseDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSubRelease1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFreeBarmark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colType1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFreeBarSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAlternateSize1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFreeAlternateSize;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFreeAlternateSize1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMultiplier1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotQtyPerMember1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFreeTotalQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLength1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShapeCode1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBendType1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colA1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colB1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colC1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colD1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colE1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colF1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colG1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colH1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colI1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colJ1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colK1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colO1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colR1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDimE1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDimI1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDimK1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDimO1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDimR1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColFreeFormGrossLength;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColFreeFormNetLength;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalLength;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnitWeight1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalWeight1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRevMark;
        private System.Windows.Forms.ContextMenu schedViewContextMenu;
        private System.Windows.Forms.MenuItem menuItemCut;
        private System.Windows.Forms.MenuItem menuItemPaste;
        private System.Windows.Forms.MenuItem menuItemInsertLines;
        private System.Windows.Forms.MenuItem menuItemInsertLineBelow;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuNewPage;
        private System.Windows.Forms.MenuItem menuRemovePageBreak;
        private System.Windows.Forms.MenuItem menuAttachDiagram;
        private System.Windows.Forms.MenuItem menuDetachDiagram;
        private System.Windows.Forms.MenuItem menuHighLightBar;
        private System.Windows.Forms.MenuItem menuEditBarsInPropertyPalette;
        private System.Windows.Forms.MenuItem menuItemResort;
        private System.Data.DataView dataViewSchedulePage;
        private System.Data.DataView dataViewBarsetView;

        /// <summary>
        /// Creates the main window with its controls.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the form's components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageOutput = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageTools = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageMenu = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFormatted = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFreeForm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMenuEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMenuReports = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMenuSchedule = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMenuTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOrder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSchedule = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.btnCut = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnInsertLine = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewpage = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemovePageBreak = new DevExpress.XtraBars.BarButtonItem();
            this.btnAttachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.btnDetachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.btnCombineBars = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUnCombine = new DevExpress.XtraBars.BarButtonItem();
            this.btnHighlightinDrawing = new DevExpress.XtraBars.BarButtonItem();
            this.btnDisplayExtendedLegDimsInMultipleRows = new DevExpress.XtraBars.BarButtonItem();
            this.btnHideExtendedLegDimsInMultipleRows = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAttachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDetachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCombine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteLines = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonInsertLines = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonNewPage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFormatSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSort = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonProjectData = new DevExpress.XtraBars.BarButtonItem();
            this.btnIssue = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnissue = new DevExpress.XtraBars.BarButtonItem();
            this.btnOrderMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnorderMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateElectronicFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnResetFreeFormView = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStockBarOptimiser = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenProject = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviewBarSchedReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviewWeightReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviewWeightSummary = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSchedPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrintBarScheduleReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_PrintBarScheduleReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_PrintWeightReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_PrintWeightSummary = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemWgtReports = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcelRptBBS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcelExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.PrintMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCustomise = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLoadConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelpContents = new DevExpress.XtraBars.BarButtonItem();
            this.btnQuickGuide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonCut = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonPaste = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonInsertLines = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonInsertLineBelow = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonNewPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonRemovePageBreak = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonAttachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonDetachDiagram = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonCombineBars = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonHighlightinDrawing = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonSearch = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormatSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonProjectData = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonIssue = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonUnissue = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonOrderMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonUnorderMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonUnorderMaterial = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonPartialUnorderMaterial = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonCreateElectronicFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedPrintPreviewBarSchReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedPrintBarScheduleReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedExcelPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFormattedPdfPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFreeFormPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFreeformPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFreeFormExcelPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonFreeFormPdfPreview = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonConfigure = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonLoadConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.btnRibbonHelpContents = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemNewPrintPreview = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemPrint = new DevExpress.XtraBars.BarSubItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.toolStripSearch = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelSearchFor = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboSearchString = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelSearchIn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboSearchOption = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelResult = new System.Windows.Forms.ToolStripLabel();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup_Drawings = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerDrawings = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeScheduleSheets = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navBarGroup_Members = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerMembers = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeList_Members = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnMember = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navBarGroup_MatReleases = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerReleases = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeList2 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnRelease = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnSubRelease = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navBarGroupBidItem = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerBidItem = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treelistBidItem = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnBidItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.navBarGroupBidStructure = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainerBidStructure = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treelistBidStructure = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnBidStructure = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitterNavigation = new System.Windows.Forms.Splitter();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage_Formatted = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_FreeForm = new DevExpress.XtraTab.XtraTabPage();
            this.panelWarning = new System.Windows.Forms.Panel();
            this.InfoIconLabel = new System.Windows.Forms.Label();
            this.FormattedViewWarningLabel = new System.Windows.Forms.Label();
            this.toolTipDiagram = new System.Windows.Forms.Label();
            this.gridCtrlSchedulePage = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchedulePage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBarMarkDiagram = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemberTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemberDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReleaseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReleaseDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubRelease = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBidItemFormatted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBidStructureFormatted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarmark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayBarSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlternateSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMultiplier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotQtyPerMember = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShapeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColFormattedGrossLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColFormattedNetLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalBarLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPerBarWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevisionMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.barsetViewsGridControl = new GridEmulator();
            this.barSetViewsAdvBandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMemberTitle = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMemberDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReleaseNumber1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReleaseDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSubRelease1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreeBarmark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colType1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreeBarSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAlternateSize1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreeAlternateSize = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreeAlternateSize1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMultiplier1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotQtyPerMember1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreeTotalQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLength1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colShapeCode1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBendType1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colA1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colB1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colC1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colD1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colE1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colF1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colG1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colH1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colI1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colJ1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colK1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colO1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colR1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDimE1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDimI1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDimK1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDimO1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDimR1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColFreeFormGrossLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColFreeFormNetLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalLength = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colUnitWeight1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalWeight1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRevMark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.schedViewContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemCut = new System.Windows.Forms.MenuItem();
            this.menuItemPaste = new System.Windows.Forms.MenuItem();
            this.menuItemInsertLines = new System.Windows.Forms.MenuItem();
            this.menuItemInsertLineBelow = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuNewPage = new System.Windows.Forms.MenuItem();
            this.menuRemovePageBreak = new System.Windows.Forms.MenuItem();
            this.menuAttachDiagram = new System.Windows.Forms.MenuItem();
            this.menuDetachDiagram = new System.Windows.Forms.MenuItem();
            this.menuHighLightBar = new System.Windows.Forms.MenuItem();
            this.menuEditBarsInPropertyPalette = new System.Windows.Forms.MenuItem();
            this.menuItemResort = new System.Windows.Forms.MenuItem();
            this.dataViewSchedulePage = new System.Data.DataView();
            this.dataViewBarsetView = new System.Data.DataView();
            this.SuspendLayout();
            //
            // ribbonControl1
            //
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.btnCut,
                this.btnPaste,
                this.btnDelete,
                this.btnInsertLine,
                this.btnNewpage,
                this.btnRemovePageBreak,
                this.btnAttachDiagram,
                this.btnDetachDiagram,
                this.btnCombineBars,
                this.barButtonUnCombine,
                this.btnHighlightinDrawing,
                this.btnDisplayExtendedLegDimsInMultipleRows,
                this.btnHideExtendedLegDimsInMultipleRows,
                this.barButtonAttachDiagram,
                this.barButtonDetachDiagram,
                this.barButtonCombine,
                this.barButtonDeleteLines,
                this.barButtonInsertLines,
                this.barButtonNewPage,
                this.barButtonFormatSchedule,
                this.barButtonSort,
                this.barButtonProjectData,
                this.btnIssue,
                this.btnUnissue,
                this.btnOrderMaterials,
                this.btnUnorderMaterials,
                this.btnCreateElectronicFile,
                this.btnRefresh,
                this.btnResetFreeFormView,
                this.barButtonStockBarOptimiser,
                this.btnOpenProject,
                this.btnPreviewBarSchedReport,
                this.btnPreviewWeightReport,
                this.btnPreviewWeightSummary,
                this.barButtonSchedPrintPreview,
                this.barButtonPrintBarScheduleReport,
                this.barButton_PrintBarScheduleReport,
                this.barButton_PrintWeightReport,
                this.barButton_PrintWeightSummary,
                this.barButtonItemWgtReports,
                this.barButtonItemExcelRptBBS,
                this.barButtonItemExcelExport,
                this.btnPrintPreview,
                this.btnPrint,
                this.PrintMenuItem,
                this.barButtonCustomise,
                this.barButtonLoadConfiguration,
                this.btnHelpContents,
                this.btnQuickGuide,
                this.barButtonAbout,
                this.btnRibbonCut,
                this.btnRibbonPaste,
                this.btnRibbonDelete,
                this.btnRibbonInsertLines,
                this.btnRibbonInsertLineBelow,
                this.btnRibbonNewPage,
                this.btnRibbonRemovePageBreak,
                this.btnRibbonAttachDiagram,
                this.btnRibbonDetachDiagram,
                this.btnRibbonCombineBars,
                this.btnRibbonHighlightinDrawing,
                this.btnRibbonSearch,
                this.btnRibbonFormatSchedule,
                this.btnRibbonProjectData,
                this.btnRibbonIssue,
                this.btnRibbonUnissue,
                this.btnRibbonOrderMaterials,
                this.btnRibbonUnorderMaterials,
                this.btnRibbonUnorderMaterial,
                this.btnRibbonPartialUnorderMaterial,
                this.btnRibbonCreateElectronicFile,
                this.btnRibbonFormattedPrintPreview,
                this.btnRibbonFormattedPrintPreviewBarSchReport,
                this.btnRibbonFormattedPrint,
                this.btnRibbonFormattedPrintBarScheduleReport,
                this.btnRibbonFormattedExcelPreview,
                this.btnRibbonFormattedPdfPreview,
                this.btnRibbonFreeFormPrintPreview,
                this.btnRibbonFreeformPrint,
                this.btnRibbonFreeFormExcelPreview,
                this.btnRibbonFreeFormPdfPreview,
                this.btnRibbonConfigure,
                this.btnRibbonLoadConfiguration,
                this.btnRibbonHelpContents,
                this.barSubItemNewPrintPreview,
                this.barSubItemPrint,
            });
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPageHome, this.ribbonPageOutput, this.ribbonPageTools, this.ribbonPageMenu });
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "Home";
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroupEdit, this.ribbonPageGroupSchedule, this.ribbonPageGroupOrder });
            this.ribbonPageOutput.Name = "ribbonPageOutput";
            this.ribbonPageOutput.Text = "Output";
            this.ribbonPageOutput.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroupFormatted, this.ribbonPageGroupFreeForm });
            this.ribbonPageTools.Name = "ribbonPageTools";
            this.ribbonPageTools.Text = "Tools";
            this.ribbonPageTools.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroupTools });
            this.ribbonPageMenu.Name = "ribbonPageMenu";
            this.ribbonPageMenu.Text = "Menu";
            this.ribbonPageMenu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroupMenuEdit, this.ribbonPageGroupMenuSchedule, this.ribbonPageGroupMenuReports, this.ribbonPageGroupMenuTools });
            this.ribbonPageGroupMenuEdit.Name = "ribbonPageGroupMenuEdit";
            this.ribbonPageGroupMenuEdit.Text = "Edit";
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnCut);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnPaste);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnDelete);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnInsertLine);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnNewpage);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnRemovePageBreak);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnAttachDiagram);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnDetachDiagram);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnCombineBars);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonUnCombine);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnHighlightinDrawing);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnDisplayExtendedLegDimsInMultipleRows);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.btnHideExtendedLegDimsInMultipleRows);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonAttachDiagram);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonDetachDiagram);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonCombine);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonDeleteLines);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonInsertLines);
            this.ribbonPageGroupMenuEdit.ItemLinks.Add(this.barButtonNewPage);
            this.ribbonPageGroupMenuSchedule.Name = "ribbonPageGroupMenuSchedule";
            this.ribbonPageGroupMenuSchedule.Text = "Schedule";
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.barButtonFormatSchedule);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.barButtonSort);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.barButtonProjectData);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnIssue);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnUnissue);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnOrderMaterials);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnUnorderMaterials);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnCreateElectronicFile);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnRefresh);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnResetFreeFormView);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.barButtonStockBarOptimiser);
            this.ribbonPageGroupMenuSchedule.ItemLinks.Add(this.btnOpenProject);
            this.ribbonPageGroupMenuReports.Name = "ribbonPageGroupMenuReports";
            this.ribbonPageGroupMenuReports.Text = "Reports";
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barButtonSchedPrintPreview);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barButtonPrintBarScheduleReport);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barButtonItemWgtReports);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barButtonItemExcelRptBBS);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barButtonItemExcelExport);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.btnPrintPreview);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.btnPrint);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.PrintMenuItem);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barSubItemNewPrintPreview);
            this.ribbonPageGroupMenuReports.ItemLinks.Add(this.barSubItemPrint);
            this.ribbonPageGroupMenuTools.Name = "ribbonPageGroupMenuTools";
            this.ribbonPageGroupMenuTools.Text = "Tools";
            this.ribbonPageGroupMenuTools.ItemLinks.Add(this.barButtonCustomise);
            this.ribbonPageGroupMenuTools.ItemLinks.Add(this.barButtonLoadConfiguration);
            this.ribbonPageGroupMenuTools.ItemLinks.Add(this.btnHelpContents);
            this.ribbonPageGroupMenuTools.ItemLinks.Add(this.btnQuickGuide);
            this.ribbonPageGroupMenuTools.ItemLinks.Add(this.barButtonAbout);
            this.ribbonPageGroupEdit.Name = "ribbonPageGroupEdit";
            this.ribbonPageGroupEdit.Text = "Edit";
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonCut);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonPaste);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonDelete);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonInsertLines);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonInsertLineBelow);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonNewPage);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonRemovePageBreak);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonAttachDiagram);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonDetachDiagram);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonCombineBars);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonHighlightinDrawing);
            this.ribbonPageGroupEdit.ItemLinks.Add(this.btnRibbonSearch);
            this.ribbonPageGroupSchedule.Name = "ribbonPageGroupSchedule";
            this.ribbonPageGroupSchedule.Text = "Schedule";
            this.ribbonPageGroupSchedule.ItemLinks.Add(this.btnRibbonFormatSchedule);
            this.ribbonPageGroupSchedule.ItemLinks.Add(this.btnRibbonProjectData);
            this.ribbonPageGroupSchedule.ItemLinks.Add(this.btnRibbonIssue);
            this.ribbonPageGroupSchedule.ItemLinks.Add(this.btnRibbonUnissue);
            this.ribbonPageGroupOrder.Name = "ribbonPageGroupOrder";
            this.ribbonPageGroupOrder.Text = "Order";
            this.ribbonPageGroupOrder.ItemLinks.Add(this.btnRibbonOrderMaterials);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.btnRibbonUnorderMaterials);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.btnRibbonUnorderMaterial);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.btnRibbonPartialUnorderMaterial);
            this.ribbonPageGroupOrder.ItemLinks.Add(this.btnRibbonCreateElectronicFile);
            this.ribbonPageGroupFormatted.Name = "ribbonPageGroupFormatted";
            this.ribbonPageGroupFormatted.Text = "Formatted Schedule";
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedPrintPreview);
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedPrintPreviewBarSchReport);
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedPrint);
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedPrintBarScheduleReport);
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedExcelPreview);
            this.ribbonPageGroupFormatted.ItemLinks.Add(this.btnRibbonFormattedPdfPreview);
            this.ribbonPageGroupFreeForm.Name = "ribbonPageGroupFreeForm";
            this.ribbonPageGroupFreeForm.Text = "Free Form Schedule";
            this.ribbonPageGroupFreeForm.ItemLinks.Add(this.btnRibbonFreeFormPrintPreview);
            this.ribbonPageGroupFreeForm.ItemLinks.Add(this.btnRibbonFreeformPrint);
            this.ribbonPageGroupFreeForm.ItemLinks.Add(this.btnRibbonFreeFormExcelPreview);
            this.ribbonPageGroupFreeForm.ItemLinks.Add(this.btnRibbonFreeFormPdfPreview);
            this.ribbonPageGroupTools.Name = "ribbonPageGroupTools";
            this.ribbonPageGroupTools.Text = "Tools";
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnRibbonConfigure);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnRibbonLoadConfiguration);
            this.ribbonPageGroupTools.ItemLinks.Add(this.btnRibbonHelpContents);
            this.btnCut.Caption = "Cu&t";
            this.btnCut.Name = "btnCut";
            this.btnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_Clicked);
            this.btnPaste.Caption = "&Paste";
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_Clicked);
            this.btnDelete.Caption = "&Delete Lines";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_Clicked);
            this.btnInsertLine.Caption = "&Insert Line";
            this.btnInsertLine.Name = "btnInsertLine";
            this.btnInsertLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsertLine_Clicked);
            this.btnNewpage.Caption = "&New Page";
            this.btnNewpage.Name = "btnNewpage";
            this.btnNewpage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewpage_Clicked);
            this.btnRemovePageBreak.Caption = "&Remove Page Break";
            this.btnRemovePageBreak.Name = "btnRemovePageBreak";
            this.btnRemovePageBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_RemovePageBreak_Click);
            this.btnAttachDiagram.Caption = "&Attach Diagram";
            this.btnAttachDiagram.Name = "btnAttachDiagram";
            this.btnAttachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAttachDiagram_Click);
            this.btnDetachDiagram.Caption = "&Detach Diagram";
            this.btnDetachDiagram.Name = "btnDetachDiagram";
            this.btnDetachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDetachDiagram_Clicked);
            this.btnCombineBars.Caption = "&Combine Bars";
            this.btnCombineBars.Name = "btnCombineBars";
            this.btnCombineBars.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCombineBars_Clicked);
            this.barButtonUnCombine.Caption = "&Un-combine";
            this.barButtonUnCombine.Name = "barButtonUnCombine";
            this.barButtonUnCombine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUnCombine_Clicked);
            this.btnHighlightinDrawing.Caption = "&Highlight in Drawing";
            this.btnHighlightinDrawing.Name = "btnHighlightinDrawing";
            this.btnHighlightinDrawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHighlightinDrawing_Clicked);
            this.btnDisplayExtendedLegDimsInMultipleRows.Caption = "Display Extended Leg Dims in Rows";
            this.btnDisplayExtendedLegDimsInMultipleRows.Name = "btnDisplayExtendedLegDimsInMultipleRows";
            this.btnDisplayExtendedLegDimsInMultipleRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDisplayExtendedLegDimsInMultipleRows_Clicked);
            this.btnHideExtendedLegDimsInMultipleRows.Caption = "Hide Extended Leg Dims in Rows";
            this.btnHideExtendedLegDimsInMultipleRows.Name = "btnHideExtendedLegDimsInMultipleRows";
            this.btnHideExtendedLegDimsInMultipleRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHideExtendedLegDimsInMultipleRows_Clicked);
            this.barButtonAttachDiagram.Caption = "Attach Diagram";
            this.barButtonAttachDiagram.Name = "barButtonAttachDiagram";
            this.barButtonAttachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAttachDiagram_Click);
            this.barButtonDetachDiagram.Caption = "Detach Diagram";
            this.barButtonDetachDiagram.Name = "barButtonDetachDiagram";
            this.barButtonDetachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDetachDiagram_Clicked);
            this.barButtonCombine.Caption = "Combine";
            this.barButtonCombine.Name = "barButtonCombine";
            this.barButtonCombine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCombineBars_Clicked);
            this.barButtonDeleteLines.Caption = "Delete Lines";
            this.barButtonDeleteLines.Name = "barButtonDeleteLines";
            this.barButtonDeleteLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_Clicked);
            this.barButtonInsertLines.Caption = "Insert Lines";
            this.barButtonInsertLines.Name = "barButtonInsertLines";
            this.barButtonInsertLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsertLine_Clicked);
            this.barButtonNewPage.Caption = "New Page";
            this.barButtonNewPage.Name = "barButtonNewPage";
            this.barButtonNewPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewpage_Clicked);
            this.barButtonFormatSchedule.Caption = "&Format Schedule";
            this.barButtonFormatSchedule.Name = "barButtonFormatSchedule";
            this.barButtonFormatSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFormatSchedule_Clicked);
            this.barButtonSort.Caption = "Sort";
            this.barButtonSort.Name = "barButtonSort";
            this.barButtonSort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFormatSchedule_Clicked);
            this.barButtonProjectData.Caption = "&Project Data";
            this.barButtonProjectData.Name = "barButtonProjectData";
            this.barButtonProjectData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProjectData_Clicked);
            this.btnIssue.Caption = "&Issue Schedule";
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIssue_Clicked);
            this.btnUnissue.Caption = "&Un-issue Schedule";
            this.btnUnissue.Name = "btnUnissue";
            this.btnUnissue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnissue_Clicked);
            this.btnOrderMaterials.Caption = "&Order Materials";
            this.btnOrderMaterials.Name = "btnOrderMaterials";
            this.btnOrderMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderMaterials_Clicked);
            this.btnUnorderMaterials.Caption = "U&norder Materials";
            this.btnUnorderMaterials.Name = "btnUnorderMaterials";
            this.btnUnorderMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnorderMaterials_Clicked);
            this.btnCreateElectronicFile.Caption = "Create &Electronic File";
            this.btnCreateElectronicFile.Name = "btnCreateElectronicFile";
            this.btnCreateElectronicFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateElectronicFile_Clicked);
            this.btnRefresh.Caption = "&Refresh";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_Clicked);
            this.btnResetFreeFormView.Caption = "Reset Free Form View";
            this.btnResetFreeFormView.Name = "btnResetFreeFormView";
            this.btnResetFreeFormView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnResetFreeFormView_Clicked);
            this.barButtonStockBarOptimiser.Caption = "Stock Bar Optimiser";
            this.barButtonStockBarOptimiser.Name = "barButtonStockBarOptimiser";
            this.barButtonStockBarOptimiser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStockBarOptimiser_Clicked);
            this.btnOpenProject.Caption = "&Open Project";
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnPreviewBarSchedReport.Caption = "Bar Schedule Report";
            this.btnPreviewBarSchedReport.Name = "btnPreviewBarSchedReport";
            this.btnPreviewBarSchedReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewBarSchedReport_Clicked);
            this.btnPreviewWeightReport.Caption = "Weight Report";
            this.btnPreviewWeightReport.Name = "btnPreviewWeightReport";
            this.btnPreviewWeightReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewWeightReport_Clicked);
            this.btnPreviewWeightSummary.Caption = "Weight Summary";
            this.btnPreviewWeightSummary.Name = "btnPreviewWeightSummary";
            this.btnPreviewWeightSummary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewWeightSummary_Clicked);
            this.barButtonSchedPrintPreview.Caption = "Preview Bar Schedule Report";
            this.barButtonSchedPrintPreview.Name = "barButtonSchedPrintPreview";
            this.barButtonSchedPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewBarSchedReport_Clicked);
            this.barButtonPrintBarScheduleReport.Caption = "Print Bar Schedule Report";
            this.barButtonPrintBarScheduleReport.Name = "barButtonPrintBarScheduleReport";
            this.barButtonPrintBarScheduleReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintBarScheduleReport_Click);
            this.barButton_PrintBarScheduleReport.Caption = "Bar Schedule Report";
            this.barButton_PrintBarScheduleReport.Name = "barButton_PrintBarScheduleReport";
            this.barButton_PrintBarScheduleReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintBarScheduleReport_Click);
            this.barButton_PrintWeightReport.Caption = "Weight Report";
            this.barButton_PrintWeightReport.Name = "barButton_PrintWeightReport";
            this.barButton_PrintWeightReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintWeightReport_Click);
            this.barButton_PrintWeightSummary.Caption = "Weight Summary";
            this.barButton_PrintWeightSummary.Name = "barButton_PrintWeightSummary";
            this.barButton_PrintWeightSummary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintWeightSummary_Click);
            this.barButtonItemWgtReports.Caption = "Weight Reports...";
            this.barButtonItemWgtReports.Name = "barButtonItemWgtReports";
            this.barButtonItemWgtReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWgtReports_Clicked);
            this.barButtonItemExcelRptBBS.Caption = "Bar Schedule Report to Excel";
            this.barButtonItemExcelRptBBS.Name = "barButtonItemExcelRptBBS";
            this.barButtonItemExcelRptBBS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFormattedExcelPreview_Clicked);
            this.barButtonItemExcelExport.Caption = "Export to Excel";
            this.barButtonItemExcelExport.Name = "barButtonItemExcelExport";
            this.barButtonItemExcelExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFreeFormExcelPreview_Clicked);
            this.btnPrintPreview.Caption = "Print Pre&view";
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItemPrintPreview_Click);
            this.btnPrint.Caption = "&Print";
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintMenuItem_Click);
            this.PrintMenuItem.Caption = "Print Schedule";
            this.PrintMenuItem.Name = "PrintMenuItem";
            this.PrintMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintMenuItem_Click);
            this.barButtonCustomise.Caption = "&Configure...";
            this.barButtonCustomise.Name = "barButtonCustomise";
            this.barButtonCustomise.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCustomise_Clicked);
            this.barButtonLoadConfiguration.Caption = "&Load Configuration...";
            this.barButtonLoadConfiguration.Name = "barButtonLoadConfiguration";
            this.barButtonLoadConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLoadConfiguration_Clicked);
            this.btnHelpContents.Caption = "&Help Contents";
            this.btnHelpContents.Name = "btnHelpContents";
            this.btnHelpContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpContents_Clicked);
            this.btnQuickGuide.Caption = "Quick Guide...";
            this.btnQuickGuide.Name = "btnQuickGuide";
            this.btnQuickGuide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuickGuide_Clicked);
            this.barButtonAbout.Caption = "&About...";
            this.barButtonAbout.Name = "barButtonAbout";
            this.barButtonAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAbout_Clicked);
            this.btnRibbonCut.Caption = "Cut";
            this.btnRibbonCut.Name = "btnRibbonCut";
            this.btnRibbonCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_Clicked);
            this.btnRibbonPaste.Caption = "Paste";
            this.btnRibbonPaste.Name = "btnRibbonPaste";
            this.btnRibbonPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_Clicked);
            this.btnRibbonDelete.Caption = "Delete";
            this.btnRibbonDelete.Name = "btnRibbonDelete";
            this.btnRibbonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_Clicked);
            this.btnRibbonInsertLines.Caption = "Insert Lines";
            this.btnRibbonInsertLines.Name = "btnRibbonInsertLines";
            this.btnRibbonInsertLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsertLine_Clicked);
            this.btnRibbonInsertLineBelow.Caption = "Insert Line Below";
            this.btnRibbonInsertLineBelow.Name = "btnRibbonInsertLineBelow";
            this.btnRibbonInsertLineBelow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonInsertLineBelow_Clicked);
            this.btnRibbonNewPage.Caption = "New Page";
            this.btnRibbonNewPage.Name = "btnRibbonNewPage";
            this.btnRibbonNewPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewpage_Clicked);
            this.btnRibbonRemovePageBreak.Caption = "Remove Page Break";
            this.btnRibbonRemovePageBreak.Name = "btnRibbonRemovePageBreak";
            this.btnRibbonRemovePageBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_RemovePageBreak_Click);
            this.btnRibbonAttachDiagram.Caption = "Attach Diagram";
            this.btnRibbonAttachDiagram.Name = "btnRibbonAttachDiagram";
            this.btnRibbonAttachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAttachDiagram_Click);
            this.btnRibbonDetachDiagram.Caption = "Detach Diagram";
            this.btnRibbonDetachDiagram.Name = "btnRibbonDetachDiagram";
            this.btnRibbonDetachDiagram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDetachDiagram_Clicked);
            this.btnRibbonCombineBars.Caption = "Combine Bars";
            this.btnRibbonCombineBars.Name = "btnRibbonCombineBars";
            this.btnRibbonCombineBars.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCombineBars_Clicked);
            this.btnRibbonHighlightinDrawing.Caption = "Highlight in Drawing";
            this.btnRibbonHighlightinDrawing.Name = "btnRibbonHighlightinDrawing";
            this.btnRibbonHighlightinDrawing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHighlightinDrawing_Clicked);
            this.btnRibbonSearch.Caption = "Search";
            this.btnRibbonSearch.Name = "btnRibbonSearch";
            this.btnRibbonSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonSearch_Clicked);
            this.btnRibbonFormatSchedule.Caption = "Format Schedule";
            this.btnRibbonFormatSchedule.Name = "btnRibbonFormatSchedule";
            this.btnRibbonFormatSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFormatSchedule_Clicked);
            this.btnRibbonProjectData.Caption = "Project Data";
            this.btnRibbonProjectData.Name = "btnRibbonProjectData";
            this.btnRibbonProjectData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProjectData_Clicked);
            this.btnRibbonIssue.Caption = "Issue Schedule";
            this.btnRibbonIssue.Name = "btnRibbonIssue";
            this.btnRibbonIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIssue_Clicked);
            this.btnRibbonUnissue.Caption = "Un-issue Schedule";
            this.btnRibbonUnissue.Name = "btnRibbonUnissue";
            this.btnRibbonUnissue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnissue_Clicked);
            this.btnRibbonOrderMaterials.Caption = "Order Materials";
            this.btnRibbonOrderMaterials.Name = "btnRibbonOrderMaterials";
            this.btnRibbonOrderMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderMaterials_Clicked);
            this.btnRibbonUnorderMaterials.Caption = "Unorder Materials";
            this.btnRibbonUnorderMaterials.Name = "btnRibbonUnorderMaterials";
            this.btnRibbonUnorderMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnorderMaterials_Clicked);
            this.btnRibbonUnorderMaterial.Caption = "Unorder Material";
            this.btnRibbonUnorderMaterial.Name = "btnRibbonUnorderMaterial";
            this.btnRibbonUnorderMaterial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnorderMaterials_Clicked);
            this.btnRibbonPartialUnorderMaterial.Caption = "Partial Unorder Material";
            this.btnRibbonPartialUnorderMaterial.Name = "btnRibbonPartialUnorderMaterial";
            this.btnRibbonPartialUnorderMaterial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonPartialUnorderMaterial_Clicked);
            this.btnRibbonCreateElectronicFile.Caption = "Create Electronic File";
            this.btnRibbonCreateElectronicFile.Name = "btnRibbonCreateElectronicFile";
            this.btnRibbonCreateElectronicFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateElectronicFile_Clicked);
            this.btnRibbonFormattedPrintPreview.Caption = "Print Preview";
            this.btnRibbonFormattedPrintPreview.Name = "btnRibbonFormattedPrintPreview";
            this.btnRibbonFormattedPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewBarSchedReport_Clicked);
            this.btnRibbonFormattedPrintPreviewBarSchReport.Caption = "Bar Schedule Report";
            this.btnRibbonFormattedPrintPreviewBarSchReport.Name = "btnRibbonFormattedPrintPreviewBarSchReport";
            this.btnRibbonFormattedPrintPreviewBarSchReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviewBarSchedReport_Clicked);
            this.btnRibbonFormattedPrint.Caption = "Print";
            this.btnRibbonFormattedPrint.Name = "btnRibbonFormattedPrint";
            this.btnRibbonFormattedPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintBarScheduleReport_Click);
            this.btnRibbonFormattedPrintBarScheduleReport.Caption = "Print Bar Schedule Report";
            this.btnRibbonFormattedPrintBarScheduleReport.Name = "btnRibbonFormattedPrintBarScheduleReport";
            this.btnRibbonFormattedPrintBarScheduleReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_PrintBarScheduleReport_Click);
            this.btnRibbonFormattedExcelPreview.Caption = "Excel";
            this.btnRibbonFormattedExcelPreview.Name = "btnRibbonFormattedExcelPreview";
            this.btnRibbonFormattedExcelPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFormattedExcelPreview_Clicked);
            this.btnRibbonFormattedPdfPreview.Caption = "PDF";
            this.btnRibbonFormattedPdfPreview.Name = "btnRibbonFormattedPdfPreview";
            this.btnRibbonFormattedPdfPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFormattedPdfPreview_Clicked);
            this.btnRibbonFreeFormPrintPreview.Caption = "Print Preview";
            this.btnRibbonFreeFormPrintPreview.Name = "btnRibbonFreeFormPrintPreview";
            this.btnRibbonFreeFormPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItemPrintPreview_Click);
            this.btnRibbonFreeformPrint.Caption = "Print";
            this.btnRibbonFreeformPrint.Name = "btnRibbonFreeformPrint";
            this.btnRibbonFreeformPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintMenuItem_Click);
            this.btnRibbonFreeFormExcelPreview.Caption = "Excel";
            this.btnRibbonFreeFormExcelPreview.Name = "btnRibbonFreeFormExcelPreview";
            this.btnRibbonFreeFormExcelPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFreeFormExcelPreview_Clicked);
            this.btnRibbonFreeFormPdfPreview.Caption = "PDF";
            this.btnRibbonFreeFormPdfPreview.Name = "btnRibbonFreeFormPdfPreview";
            this.btnRibbonFreeFormPdfPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRibbonFreeFormPdfPreview_Clicked);
            this.btnRibbonConfigure.Caption = "Configure";
            this.btnRibbonConfigure.Name = "btnRibbonConfigure";
            this.btnRibbonConfigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCustomise_Clicked);
            this.btnRibbonLoadConfiguration.Caption = "Load Configuration";
            this.btnRibbonLoadConfiguration.Name = "btnRibbonLoadConfiguration";
            this.btnRibbonLoadConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLoadConfiguration_Clicked);
            this.btnRibbonHelpContents.Caption = "Help Contents";
            this.btnRibbonHelpContents.Name = "btnRibbonHelpContents";
            this.btnRibbonHelpContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHelpContents_Clicked);
            this.barSubItemNewPrintPreview.Caption = "Print Preview";
            this.barSubItemNewPrintPreview.Name = "barSubItemNewPrintPreview";
            this.barSubItemNewPrintPreview.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.btnPreviewBarSchedReport), new DevExpress.XtraBars.LinkPersistInfo(this.btnPreviewWeightReport), new DevExpress.XtraBars.LinkPersistInfo(this.btnPreviewWeightSummary) });
            this.barSubItemPrint.Caption = "Print Reports";
            this.barSubItemPrint.Name = "barSubItemPrint";
            this.barSubItemPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButton_PrintBarScheduleReport), new DevExpress.XtraBars.LinkPersistInfo(this.barButton_PrintWeightReport), new DevExpress.XtraBars.LinkPersistInfo(this.barButton_PrintWeightSummary) });
            //
            // statusBar1
            //
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { this.statusBarPanel1 });
            this.statusBar1.ShowPanels = true;
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Name = "statusBarPanel1";
            //
            // toolStripSearch
            //
            this.toolStripSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabelSearchFor, this.toolStripComboSearchString, this.toolStripLabelSearchIn,
                this.toolStripComboSearchOption, this.toolStripButtonSearch, this.toolStripLabelResult });
            this.toolStripSearch.Name = "toolStripSearch";
            this.toolStripSearch.Renderer = new SearchToolStripRenderer();
            this.toolStripSearch.Visible = false;
            this.toolStripLabelSearchFor.Name = "toolStripLabelSearchFor";
            this.toolStripLabelSearchFor.Text = "Search for:";
            this.toolStripComboSearchString.Name = "toolStripComboSearchString";
            this.toolStripComboSearchString.Size = new System.Drawing.Size(180, 23);
            this.toolStripComboSearchString.TextChanged += new System.EventHandler(this.toolStripComboSearchString_TextChanged);
            this.toolStripComboSearchString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboSearchString_KeyDown);
            this.toolStripLabelSearchIn.Name = "toolStripLabelSearchIn";
            this.toolStripLabelSearchIn.Text = "in:";
            this.toolStripComboSearchOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboSearchOption.Name = "toolStripComboSearchOption";
            this.toolStripComboSearchOption.Size = new System.Drawing.Size(140, 23);
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearch.Enabled = false;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Text = "Search";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            this.toolStripLabelResult.Enabled = false;
            this.toolStripLabelResult.Name = "toolStripLabelResult";
            //
            // navBarControl1
            //
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.Width = 240;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] { this.navBarGroup_Drawings, this.navBarGroup_Members, this.navBarGroup_MatReleases, this.navBarGroupBidItem, this.navBarGroupBidStructure });
            this.navBarControl1.ActiveGroup = this.navBarGroup_Drawings;
            this.navBarControl1.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_ActiveGroupChanged);
            this.navBarGroup_Drawings.Caption = "Drawing Sheets";
            this.navBarGroup_Drawings.Name = "navBarGroup_Drawings";
            this.navBarGroup_Drawings.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_Drawings.ControlContainer = this.navBarGroupControlContainerDrawings;
            this.navBarGroup_Drawings.Expanded = true;
            this.navBarGroupControlContainerDrawings.Name = "navBarGroupControlContainerDrawings";
            this.navBarGroupControlContainerDrawings.Controls.Add(this.treeScheduleSheets);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerDrawings);
            this.treeScheduleSheets.Name = "treeScheduleSheets";
            this.treeScheduleSheets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeScheduleSheets.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumn1, this.treeListColumn4 });
            this.treeScheduleSheets.OptionsBehavior.Editable = false;
            this.treeListColumn1.Caption = "Drawing Sheet";
            this.treeListColumn1.FieldName = "Drawing Sheet";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn4.Caption = "Sheet No";
            this.treeListColumn4.FieldName = "Sheet No";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = false;
            this.treeScheduleSheets.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeScheduleSheets_FocusedNodeChanged);
            this.treeScheduleSheets.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeScheduleSheets_AfterFocusNode);
            this.treeScheduleSheets.Enter += new System.EventHandler(this.treeScheduleSheets_Enter);
            this.navBarGroup_Members.Caption = "Members";
            this.navBarGroup_Members.Name = "navBarGroup_Members";
            this.navBarGroup_Members.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_Members.ControlContainer = this.navBarGroupControlContainerMembers;
            this.navBarGroup_Members.Expanded = true;
            this.navBarGroupControlContainerMembers.Name = "navBarGroupControlContainerMembers";
            this.navBarGroupControlContainerMembers.Controls.Add(this.treeList_Members);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerMembers);
            this.treeList_Members.Name = "treeList_Members";
            this.treeList_Members.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Members.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnMember });
            this.treeList_Members.OptionsBehavior.Editable = false;
            this.treeListColumnMember.Caption = "Member";
            this.treeListColumnMember.FieldName = "Member";
            this.treeListColumnMember.Name = "treeListColumnMember";
            this.treeListColumnMember.Visible = true;
            this.treeListColumnMember.VisibleIndex = 0;
            this.treeList_Members.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Members_FocusedNodeChanged);
            this.navBarGroup_MatReleases.Caption = "Material Releases";
            this.navBarGroup_MatReleases.Name = "navBarGroup_MatReleases";
            this.navBarGroup_MatReleases.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_MatReleases.ControlContainer = this.navBarGroupControlContainerReleases;
            this.navBarGroup_MatReleases.Expanded = true;
            this.navBarGroupControlContainerReleases.Name = "navBarGroupControlContainerReleases";
            this.navBarGroupControlContainerReleases.Controls.Add(this.treeList2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerReleases);
            this.treeList2.Name = "treeList2";
            this.treeList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnRelease, this.treeListColumnSubRelease });
            this.treeList2.OptionsBehavior.Editable = false;
            this.treeListColumnRelease.Caption = "Release";
            this.treeListColumnRelease.FieldName = "Release";
            this.treeListColumnRelease.Name = "treeListColumnRelease";
            this.treeListColumnRelease.Visible = true;
            this.treeListColumnRelease.VisibleIndex = 0;
            this.treeListColumnSubRelease.Caption = "Sub Release";
            this.treeListColumnSubRelease.FieldName = "Sub Release";
            this.treeListColumnSubRelease.Name = "treeListColumnSubRelease";
            this.treeListColumnSubRelease.Visible = true;
            this.treeListColumnSubRelease.VisibleIndex = 1;
            this.treeList2.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList2_FocusedNodeChanged);
            this.navBarGroupBidItem.Caption = "Bid Items";
            this.navBarGroupBidItem.Name = "navBarGroupBidItem";
            this.navBarGroupBidItem.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupBidItem.ControlContainer = this.navBarGroupControlContainerBidItem;
            this.navBarGroupBidItem.Expanded = true;
            this.navBarGroupControlContainerBidItem.Name = "navBarGroupControlContainerBidItem";
            this.navBarGroupControlContainerBidItem.Controls.Add(this.treelistBidItem);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerBidItem);
            this.treelistBidItem.Name = "treelistBidItem";
            this.treelistBidItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treelistBidItem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnBidItem });
            this.treelistBidItem.OptionsBehavior.Editable = false;
            this.treeListColumnBidItem.Caption = "Bid Item";
            this.treeListColumnBidItem.FieldName = "Bid Item";
            this.treeListColumnBidItem.Name = "treeListColumnBidItem";
            this.treeListColumnBidItem.Visible = true;
            this.treeListColumnBidItem.VisibleIndex = 0;
            this.treelistBidItem.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treelistBidItem_FocusedNodeChanged);
            this.navBarGroupBidStructure.Caption = "Bid Structures";
            this.navBarGroupBidStructure.Name = "navBarGroupBidStructure";
            this.navBarGroupBidStructure.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupBidStructure.ControlContainer = this.navBarGroupControlContainerBidStructure;
            this.navBarGroupBidStructure.Expanded = true;
            this.navBarGroupControlContainerBidStructure.Name = "navBarGroupControlContainerBidStructure";
            this.navBarGroupControlContainerBidStructure.Controls.Add(this.treelistBidStructure);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerBidStructure);
            this.treelistBidStructure.Name = "treelistBidStructure";
            this.treelistBidStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treelistBidStructure.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnBidStructure });
            this.treelistBidStructure.OptionsBehavior.Editable = false;
            this.treeListColumnBidStructure.Caption = "Bid Structure";
            this.treeListColumnBidStructure.FieldName = "Bid Structure";
            this.treeListColumnBidStructure.Name = "treeListColumnBidStructure";
            this.treeListColumnBidStructure.Visible = true;
            this.treeListColumnBidStructure.VisibleIndex = 0;
            this.treelistBidStructure.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treelistBidStructure_FocusedNodeChanged);
            this.splitterNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitterNavigation.Name = "splitterNavigation";
            this.splitterNavigation.Width = 4;
            //
            // xtraTabControl1
            //
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPage_Formatted, this.tabPage_FreeForm });
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.tabPage_Formatted.Name = "tabPage_Formatted";
            this.tabPage_Formatted.Text = "Formatted Schedule";
            this.tabPage_Formatted.Controls.Add(this.gridCtrlSchedulePage);
            this.tabPage_Formatted.Controls.Add(this.panelWarning);
            this.tabPage_FreeForm.Name = "tabPage_FreeForm";
            this.tabPage_FreeForm.Text = "Free Form Schedule";
            this.tabPage_FreeForm.Controls.Add(this.barsetViewsGridControl);
            //
            // warning labels
            //
            this.panelWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWarning.Height = 24;
            this.panelWarning.Name = "panelWarning";
            this.panelWarning.Controls.Add(this.FormattedViewWarningLabel);
            this.panelWarning.Controls.Add(this.InfoIconLabel);
            this.InfoIconLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.InfoIconLabel.Name = "InfoIconLabel";
            this.InfoIconLabel.Text = "(i)";
            this.InfoIconLabel.Width = 24;
            this.InfoIconLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InfoIconLabel.Visible = false;
            this.FormattedViewWarningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormattedViewWarningLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.FormattedViewWarningLabel.Name = "FormattedViewWarningLabel";
            this.FormattedViewWarningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FormattedViewWarningLabel.Visible = false;
            this.toolTipDiagram.AutoSize = true;
            this.toolTipDiagram.BackColor = System.Drawing.SystemColors.Info;
            this.toolTipDiagram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolTipDiagram.Name = "toolTipDiagram";
            this.toolTipDiagram.Visible = false;
            //
            // gridCtrlSchedulePage
            //
            this.gridCtrlSchedulePage.ContextMenu = this.schedViewContextMenu;
            this.gridCtrlSchedulePage.DataSource = this.dataViewSchedulePage;
            this.gridCtrlSchedulePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlSchedulePage.MainView = this.gridViewSchedulePage;
            this.gridCtrlSchedulePage.Name = "gridCtrlSchedulePage";
            this.gridCtrlSchedulePage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemMemoExEdit1 });
            this.gridCtrlSchedulePage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSchedulePage });
            this.gridCtrlSchedulePage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridCtrlSchedulePage_MouseUp);
            //
            // gridViewSchedulePage
            //
            this.gridViewSchedulePage.GridControl = this.gridCtrlSchedulePage;
            this.gridViewSchedulePage.Name = "gridViewSchedulePage";
            this.gridViewSchedulePage.OptionsSelection.MultiSelect = true;
            this.gridViewSchedulePage.OptionsView.ShowGroupPanel = false;
            this.gridViewSchedulePage.OptionsCustomization.AllowSort = false;
            this.gridViewSchedulePage.OptionsCustomization.AllowFilter = false;
            this.gridViewSchedulePage.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colBarMarkDiagram,
                this.colMemberTitle1,
                this.colMemberDescription1,
                this.colReleaseNumber,
                this.colReleaseDescription1,
                this.colSubRelease,
                this.colBidItemFormatted,
                this.colBidStructureFormatted,
                this.colBarmark,
                this.colType,
                this.colTypeSize,
                this.colDisplayBarSize,
                this.colAlternateSize,
                this.colMultiplier,
                this.colTotQtyPerMember,
                this.colTotalQuantity,
                this.colDimLength,
                this.colShapeCode,
                this.colDimA,
                this.colDimB,
                this.colDimC,
                this.colDimD,
                this.colDimE,
                this.colDimF,
                this.colDimG,
                this.colDimH,
                this.colDimI,
                this.colDimJ,
                this.colDimK,
                this.colDimO,
                this.colDimR,
                this.colE,
                this.colF,
                this.colG,
                this.colH,
                this.colI,
                this.colK,
                this.colO,
                this.colR,
                this.gridColFormattedGrossLength,
                this.gridColFormattedNetLength,
                this.colTotalBarLength,
                this.colPerBarWeight,
                this.colTotWeight,
                this.colRevisionMark,
                this.colNotes,
            });
            // The paste reads each row's schedule line number from this hidden column.
            this.gridViewSchedulePage.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "LineNo", Name = "colLineNo" });
            this.colBarMarkDiagram.Caption = "Diagram";
            this.colBarMarkDiagram.FieldName = "BarMarkDiagram";
            this.colBarMarkDiagram.Name = "colBarMarkDiagram";
            this.colBarMarkDiagram.Width = 60;
            this.colBarMarkDiagram.OptionsColumn.AllowEdit = false;
            this.colMemberTitle1.Caption = "Member";
            this.colMemberTitle1.FieldName = "MemberTitle";
            this.colMemberTitle1.Name = "colMemberTitle1";
            this.colMemberTitle1.Width = 90;
            this.colMemberTitle1.OptionsColumn.AllowEdit = false;
            this.colMemberTitle1.Visible = true;
            this.colMemberTitle1.VisibleIndex = 0;
            this.colMemberDescription1.Caption = "Member Description";
            this.colMemberDescription1.FieldName = "MemberDescription";
            this.colMemberDescription1.Name = "colMemberDescription1";
            this.colMemberDescription1.Width = 100;
            this.colMemberDescription1.OptionsColumn.AllowEdit = false;
            this.colReleaseNumber.Caption = "Release";
            this.colReleaseNumber.FieldName = "ReleaseNumber";
            this.colReleaseNumber.Name = "colReleaseNumber";
            this.colReleaseNumber.Width = 60;
            this.colReleaseNumber.OptionsColumn.AllowEdit = false;
            this.colReleaseNumber.Visible = true;
            this.colReleaseNumber.VisibleIndex = 1;
            this.colReleaseDescription1.Caption = "Release Description";
            this.colReleaseDescription1.FieldName = "ReleaseDescription";
            this.colReleaseDescription1.Name = "colReleaseDescription1";
            this.colReleaseDescription1.Width = 100;
            this.colReleaseDescription1.OptionsColumn.AllowEdit = false;
            this.colSubRelease.Caption = "Sub Release";
            this.colSubRelease.FieldName = "SubRelease";
            this.colSubRelease.Name = "colSubRelease";
            this.colSubRelease.Width = 60;
            this.colSubRelease.OptionsColumn.AllowEdit = false;
            this.colBidItemFormatted.Caption = "Bid Item";
            this.colBidItemFormatted.FieldName = "BidItem";
            this.colBidItemFormatted.Name = "colBidItemFormatted";
            this.colBidItemFormatted.Width = 60;
            this.colBidItemFormatted.OptionsColumn.AllowEdit = false;
            this.colBidStructureFormatted.Caption = "Bid Structure";
            this.colBidStructureFormatted.FieldName = "BidStructure";
            this.colBidStructureFormatted.Name = "colBidStructureFormatted";
            this.colBidStructureFormatted.Width = 60;
            this.colBidStructureFormatted.OptionsColumn.AllowEdit = false;
            this.colBarmark.Caption = "Bar Mark";
            this.colBarmark.FieldName = "Barmark";
            this.colBarmark.Name = "colBarmark";
            this.colBarmark.Width = 60;
            this.colBarmark.OptionsColumn.AllowEdit = false;
            this.colBarmark.Visible = true;
            this.colBarmark.VisibleIndex = 2;
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Width = 40;
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 3;
            this.colTypeSize.Caption = "Type & Size";
            this.colTypeSize.FieldName = "TypeSize";
            this.colTypeSize.Name = "colTypeSize";
            this.colTypeSize.Width = 60;
            this.colTypeSize.OptionsColumn.AllowEdit = false;
            this.colTypeSize.Visible = true;
            this.colTypeSize.VisibleIndex = 4;
            this.colDisplayBarSize.Caption = "Size";
            this.colDisplayBarSize.FieldName = "BarSize";
            this.colDisplayBarSize.Name = "colDisplayBarSize";
            this.colDisplayBarSize.Width = 40;
            this.colDisplayBarSize.OptionsColumn.AllowEdit = false;
            this.colDisplayBarSize.Visible = true;
            this.colDisplayBarSize.VisibleIndex = 5;
            this.colAlternateSize.Caption = "Alternate Size";
            this.colAlternateSize.FieldName = "AlternateSize";
            this.colAlternateSize.Name = "colAlternateSize";
            this.colAlternateSize.Width = 60;
            this.colAlternateSize.OptionsColumn.AllowEdit = false;
            this.colMultiplier.Caption = "No. of Mbrs";
            this.colMultiplier.FieldName = "Multiplier";
            this.colMultiplier.Name = "colMultiplier";
            this.colMultiplier.Width = 50;
            this.colMultiplier.OptionsColumn.AllowEdit = false;
            this.colMultiplier.Visible = true;
            this.colMultiplier.VisibleIndex = 6;
            this.colTotQtyPerMember.Caption = "No. of Bars in each";
            this.colTotQtyPerMember.FieldName = "TotQtyPerMember";
            this.colTotQtyPerMember.Name = "colTotQtyPerMember";
            this.colTotQtyPerMember.Width = 50;
            this.colTotQtyPerMember.OptionsColumn.AllowEdit = false;
            this.colTotQtyPerMember.Visible = true;
            this.colTotQtyPerMember.VisibleIndex = 7;
            this.colTotalQuantity.Caption = "Total No.";
            this.colTotalQuantity.FieldName = "TotalQuantity";
            this.colTotalQuantity.Name = "colTotalQuantity";
            this.colTotalQuantity.Width = 50;
            this.colTotalQuantity.OptionsColumn.AllowEdit = false;
            this.colTotalQuantity.Visible = true;
            this.colTotalQuantity.VisibleIndex = 8;
            this.colDimLength.Caption = "Bar Length";
            this.colDimLength.FieldName = "Length";
            this.colDimLength.Name = "colDimLength";
            this.colDimLength.Width = 70;
            this.colDimLength.OptionsColumn.AllowEdit = false;
            this.colDimLength.Visible = true;
            this.colDimLength.VisibleIndex = 9;
            this.colShapeCode.Caption = "Shape Code";
            this.colShapeCode.FieldName = "ShapeCodeDisplay";
            this.colShapeCode.Name = "colShapeCode";
            this.colShapeCode.Width = 50;
            this.colShapeCode.OptionsColumn.AllowEdit = false;
            this.colShapeCode.Visible = true;
            this.colShapeCode.VisibleIndex = 10;
            this.colDimA.Caption = "A";
            this.colDimA.FieldName = "A";
            this.colDimA.Name = "colDimA";
            this.colDimA.Width = 50;
            this.colDimA.OptionsColumn.AllowEdit = false;
            this.colDimA.Visible = true;
            this.colDimA.VisibleIndex = 11;
            this.colDimB.Caption = "B";
            this.colDimB.FieldName = "B";
            this.colDimB.Name = "colDimB";
            this.colDimB.Width = 50;
            this.colDimB.OptionsColumn.AllowEdit = false;
            this.colDimB.Visible = true;
            this.colDimB.VisibleIndex = 12;
            this.colDimC.Caption = "C";
            this.colDimC.FieldName = "C";
            this.colDimC.Name = "colDimC";
            this.colDimC.Width = 50;
            this.colDimC.OptionsColumn.AllowEdit = false;
            this.colDimC.Visible = true;
            this.colDimC.VisibleIndex = 13;
            this.colDimD.Caption = "D";
            this.colDimD.FieldName = "D";
            this.colDimD.Name = "colDimD";
            this.colDimD.Width = 50;
            this.colDimD.OptionsColumn.AllowEdit = false;
            this.colDimD.Visible = true;
            this.colDimD.VisibleIndex = 14;
            this.colDimE.Caption = "E/R";
            this.colDimE.FieldName = "E";
            this.colDimE.Name = "colDimE";
            this.colDimE.Width = 50;
            this.colDimE.OptionsColumn.AllowEdit = false;
            this.colDimE.Visible = true;
            this.colDimE.VisibleIndex = 15;
            this.colDimF.Caption = "F";
            this.colDimF.FieldName = "F";
            this.colDimF.Name = "colDimF";
            this.colDimF.Width = 50;
            this.colDimF.OptionsColumn.AllowEdit = false;
            this.colDimG.Caption = "G";
            this.colDimG.FieldName = "G";
            this.colDimG.Name = "colDimG";
            this.colDimG.Width = 50;
            this.colDimG.OptionsColumn.AllowEdit = false;
            this.colDimH.Caption = "H";
            this.colDimH.FieldName = "H";
            this.colDimH.Name = "colDimH";
            this.colDimH.Width = 50;
            this.colDimH.OptionsColumn.AllowEdit = false;
            this.colDimI.Caption = "I";
            this.colDimI.FieldName = "I";
            this.colDimI.Name = "colDimI";
            this.colDimI.Width = 50;
            this.colDimI.OptionsColumn.AllowEdit = false;
            this.colDimJ.Caption = "J";
            this.colDimJ.FieldName = "J";
            this.colDimJ.Name = "colDimJ";
            this.colDimJ.Width = 50;
            this.colDimJ.OptionsColumn.AllowEdit = false;
            this.colDimK.Caption = "K";
            this.colDimK.FieldName = "K";
            this.colDimK.Name = "colDimK";
            this.colDimK.Width = 50;
            this.colDimK.OptionsColumn.AllowEdit = false;
            this.colDimO.Caption = "O";
            this.colDimO.FieldName = "O";
            this.colDimO.Name = "colDimO";
            this.colDimO.Width = 50;
            this.colDimO.OptionsColumn.AllowEdit = false;
            this.colDimR.Caption = "R";
            this.colDimR.FieldName = "R";
            this.colDimR.Name = "colDimR";
            this.colDimR.Width = 50;
            this.colDimR.OptionsColumn.AllowEdit = false;
            this.colE.Caption = "E";
            this.colE.FieldName = "E";
            this.colE.Name = "colE";
            this.colE.Width = 50;
            this.colE.OptionsColumn.AllowEdit = false;
            this.colF.Caption = "F";
            this.colF.FieldName = "F";
            this.colF.Name = "colF";
            this.colF.Width = 50;
            this.colF.OptionsColumn.AllowEdit = false;
            this.colG.Caption = "G";
            this.colG.FieldName = "G";
            this.colG.Name = "colG";
            this.colG.Width = 50;
            this.colG.OptionsColumn.AllowEdit = false;
            this.colH.Caption = "H";
            this.colH.FieldName = "H";
            this.colH.Name = "colH";
            this.colH.Width = 50;
            this.colH.OptionsColumn.AllowEdit = false;
            this.colI.Caption = "I";
            this.colI.FieldName = "I";
            this.colI.Name = "colI";
            this.colI.Width = 50;
            this.colI.OptionsColumn.AllowEdit = false;
            this.colK.Caption = "K";
            this.colK.FieldName = "K";
            this.colK.Name = "colK";
            this.colK.Width = 50;
            this.colK.OptionsColumn.AllowEdit = false;
            this.colO.Caption = "O";
            this.colO.FieldName = "O";
            this.colO.Name = "colO";
            this.colO.Width = 50;
            this.colO.OptionsColumn.AllowEdit = false;
            this.colR.Caption = "R";
            this.colR.FieldName = "R";
            this.colR.Name = "colR";
            this.colR.Width = 50;
            this.colR.OptionsColumn.AllowEdit = false;
            this.gridColFormattedGrossLength.Caption = "Gross Length";
            this.gridColFormattedGrossLength.FieldName = "GrossLength";
            this.gridColFormattedGrossLength.Name = "gridColFormattedGrossLength";
            this.gridColFormattedGrossLength.Width = 70;
            this.gridColFormattedGrossLength.OptionsColumn.AllowEdit = false;
            this.gridColFormattedNetLength.Caption = "Nett Length";
            this.gridColFormattedNetLength.FieldName = "NetLength";
            this.gridColFormattedNetLength.Name = "gridColFormattedNetLength";
            this.gridColFormattedNetLength.Width = 70;
            this.gridColFormattedNetLength.OptionsColumn.AllowEdit = false;
            this.colTotalBarLength.Caption = "Total Bar Length";
            this.colTotalBarLength.FieldName = "TotalLength";
            this.colTotalBarLength.Name = "colTotalBarLength";
            this.colTotalBarLength.Width = 70;
            this.colTotalBarLength.OptionsColumn.AllowEdit = false;
            this.colPerBarWeight.Caption = "Weight per Bar";
            this.colPerBarWeight.FieldName = "UnitWeight";
            this.colPerBarWeight.Name = "colPerBarWeight";
            this.colPerBarWeight.Width = 70;
            this.colPerBarWeight.OptionsColumn.AllowEdit = false;
            this.colTotWeight.Caption = "Total Weight";
            this.colTotWeight.FieldName = "TotalWeight";
            this.colTotWeight.Name = "colTotWeight";
            this.colTotWeight.Width = 70;
            this.colTotWeight.OptionsColumn.AllowEdit = false;
            this.colTotWeight.Visible = true;
            this.colTotWeight.VisibleIndex = 16;
            this.colRevisionMark.Caption = "Rev";
            this.colRevisionMark.FieldName = "RevisionMark";
            this.colRevisionMark.Name = "colRevisionMark";
            this.colRevisionMark.Width = 40;
            this.colRevisionMark.OptionsColumn.AllowEdit = false;
            this.colRevisionMark.Visible = true;
            this.colRevisionMark.VisibleIndex = 17;
            this.colNotes.Caption = "Notes";
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.Width = 120;
            this.colNotes.OptionsColumn.AllowEdit = false;
            this.colNotes.OptionsColumn.AllowEdit = true;
            this.colNotes.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.gridViewSchedulePage.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.schedPageGridView_CustomDrawCell);
            this.gridViewSchedulePage.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.schedPageGridView_ShowingEditor);
            this.gridViewSchedulePage.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.schedPageGridView_CustomRowCellEdit);
            this.gridViewSchedulePage.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.schedPageGridView_FocusedRowChanged);
            this.gridViewSchedulePage.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.schedPageGridView_SelectionChanged);
            this.gridViewSchedulePage.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSchedulePage_RowCellStyle);
            this.gridViewSchedulePage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewSchedulePage_KeyDown);
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemMemoExEdit1_CloseUp);
            //
            // barsetViewsGridControl
            //
            this.barsetViewsGridControl.DataSource = this.dataViewBarsetView;
            this.barsetViewsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barsetViewsGridControl.MainView = this.barSetViewsAdvBandedGridView;
            this.barsetViewsGridControl.Name = "barsetViewsGridControl";
            this.barsetViewsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.barSetViewsAdvBandedGridView });
            //
            // barSetViewsAdvBandedGridView
            //
            this.barSetViewsAdvBandedGridView.GridControl = this.barsetViewsGridControl;
            this.barSetViewsAdvBandedGridView.Name = "barSetViewsAdvBandedGridView";
            this.barSetViewsAdvBandedGridView.OptionsSelection.MultiSelect = true;
            this.barSetViewsAdvBandedGridView.OptionsView.ShowGroupPanel = true;
            this.barSetViewsAdvBandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.gridBand1 });
            this.gridBand1.Caption = "Bar Sets";
            this.gridBand1.Name = "gridBand1";
            this.barSetViewsAdvBandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
                this.colMemberTitle,
                this.colMemberDescription,
                this.colReleaseNumber1,
                this.colReleaseDescription,
                this.colSubRelease1,
                this.colFreeBarmark,
                this.colType1,
                this.colFreeBarSize,
                this.colAlternateSize1,
                this.colFreeAlternateSize,
                this.colFreeAlternateSize1,
                this.colMultiplier1,
                this.colTotQtyPerMember1,
                this.colFreeTotalQuantity,
                this.colLength1,
                this.colShapeCode1,
                this.colBendType1,
                this.colA1,
                this.colB1,
                this.colC1,
                this.colD1,
                this.colE1,
                this.colF1,
                this.colG1,
                this.colH1,
                this.colI1,
                this.colJ1,
                this.colK1,
                this.colO1,
                this.colR1,
                this.colDimE1,
                this.colDimI1,
                this.colDimK1,
                this.colDimO1,
                this.colDimR1,
                this.gridColFreeFormGrossLength,
                this.gridColFreeFormNetLength,
                this.colTotalLength,
                this.colUnitWeight1,
                this.colTotalWeight1,
                this.colRevMark,
            });
            this.colMemberTitle.Caption = "Member";
            this.colMemberTitle.FieldName = "MemberTitle";
            this.colMemberTitle.Name = "colMemberTitle";
            this.colMemberTitle.Width = 90;
            this.colMemberTitle.OptionsColumn.AllowEdit = false;
            this.colMemberTitle.Visible = true;
            this.colMemberTitle.VisibleIndex = 0;
            this.gridBand1.Columns.Add(this.colMemberTitle);
            this.colMemberDescription.Caption = "Member Description";
            this.colMemberDescription.FieldName = "MemberDescription";
            this.colMemberDescription.Name = "colMemberDescription";
            this.colMemberDescription.Width = 100;
            this.colMemberDescription.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colMemberDescription);
            this.colReleaseNumber1.Caption = "Release";
            this.colReleaseNumber1.FieldName = "ReleaseNumber";
            this.colReleaseNumber1.Name = "colReleaseNumber1";
            this.colReleaseNumber1.Width = 60;
            this.colReleaseNumber1.OptionsColumn.AllowEdit = false;
            this.colReleaseNumber1.Visible = true;
            this.colReleaseNumber1.VisibleIndex = 1;
            this.gridBand1.Columns.Add(this.colReleaseNumber1);
            this.colReleaseDescription.Caption = "Release Description";
            this.colReleaseDescription.FieldName = "ReleaseDescription";
            this.colReleaseDescription.Name = "colReleaseDescription";
            this.colReleaseDescription.Width = 100;
            this.colReleaseDescription.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colReleaseDescription);
            this.colSubRelease1.Caption = "Sub Release";
            this.colSubRelease1.FieldName = "SubRelease";
            this.colSubRelease1.Name = "colSubRelease1";
            this.colSubRelease1.Width = 60;
            this.colSubRelease1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colSubRelease1);
            this.colFreeBarmark.Caption = "Bar Mark";
            this.colFreeBarmark.FieldName = "Barmark";
            this.colFreeBarmark.Name = "colFreeBarmark";
            this.colFreeBarmark.Width = 60;
            this.colFreeBarmark.OptionsColumn.AllowEdit = false;
            this.colFreeBarmark.Visible = true;
            this.colFreeBarmark.VisibleIndex = 2;
            this.gridBand1.Columns.Add(this.colFreeBarmark);
            this.colType1.Caption = "Type";
            this.colType1.FieldName = "Type";
            this.colType1.Name = "colType1";
            this.colType1.Width = 40;
            this.colType1.OptionsColumn.AllowEdit = false;
            this.colType1.Visible = true;
            this.colType1.VisibleIndex = 3;
            this.gridBand1.Columns.Add(this.colType1);
            this.colFreeBarSize.Caption = "Size";
            this.colFreeBarSize.FieldName = "BarSize";
            this.colFreeBarSize.Name = "colFreeBarSize";
            this.colFreeBarSize.Width = 40;
            this.colFreeBarSize.OptionsColumn.AllowEdit = false;
            this.colFreeBarSize.Visible = true;
            this.colFreeBarSize.VisibleIndex = 4;
            this.gridBand1.Columns.Add(this.colFreeBarSize);
            this.colAlternateSize1.Caption = "Alternate Size";
            this.colAlternateSize1.FieldName = "AlternateSize";
            this.colAlternateSize1.Name = "colAlternateSize1";
            this.colAlternateSize1.Width = 60;
            this.colAlternateSize1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colAlternateSize1);
            this.colFreeAlternateSize.Caption = "Alternate Size";
            this.colFreeAlternateSize.FieldName = "AlternateSize";
            this.colFreeAlternateSize.Name = "colFreeAlternateSize";
            this.colFreeAlternateSize.Width = 60;
            this.colFreeAlternateSize.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colFreeAlternateSize);
            this.colFreeAlternateSize1.Caption = "Alternate Size";
            this.colFreeAlternateSize1.FieldName = "AlternateSize";
            this.colFreeAlternateSize1.Name = "colFreeAlternateSize1";
            this.colFreeAlternateSize1.Width = 60;
            this.colFreeAlternateSize1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colFreeAlternateSize1);
            this.colMultiplier1.Caption = "No. of Mbrs";
            this.colMultiplier1.FieldName = "Multiplier";
            this.colMultiplier1.Name = "colMultiplier1";
            this.colMultiplier1.Width = 50;
            this.colMultiplier1.OptionsColumn.AllowEdit = false;
            this.colMultiplier1.Visible = true;
            this.colMultiplier1.VisibleIndex = 5;
            this.gridBand1.Columns.Add(this.colMultiplier1);
            this.colTotQtyPerMember1.Caption = "No. of Bars in each";
            this.colTotQtyPerMember1.FieldName = "TotQtyPerMember";
            this.colTotQtyPerMember1.Name = "colTotQtyPerMember1";
            this.colTotQtyPerMember1.Width = 50;
            this.colTotQtyPerMember1.OptionsColumn.AllowEdit = false;
            this.colTotQtyPerMember1.Visible = true;
            this.colTotQtyPerMember1.VisibleIndex = 6;
            this.gridBand1.Columns.Add(this.colTotQtyPerMember1);
            this.colFreeTotalQuantity.Caption = "Total No.";
            this.colFreeTotalQuantity.FieldName = "TotalQuantity";
            this.colFreeTotalQuantity.Name = "colFreeTotalQuantity";
            this.colFreeTotalQuantity.Width = 50;
            this.colFreeTotalQuantity.OptionsColumn.AllowEdit = false;
            this.colFreeTotalQuantity.Visible = true;
            this.colFreeTotalQuantity.VisibleIndex = 7;
            this.gridBand1.Columns.Add(this.colFreeTotalQuantity);
            this.colLength1.Caption = "Bar Length";
            this.colLength1.FieldName = "Length";
            this.colLength1.Name = "colLength1";
            this.colLength1.Width = 70;
            this.colLength1.OptionsColumn.AllowEdit = false;
            this.colLength1.Visible = true;
            this.colLength1.VisibleIndex = 8;
            this.gridBand1.Columns.Add(this.colLength1);
            this.colShapeCode1.Caption = "Shape Code";
            this.colShapeCode1.FieldName = "ShapeCodeDisplay";
            this.colShapeCode1.Name = "colShapeCode1";
            this.colShapeCode1.Width = 50;
            this.colShapeCode1.OptionsColumn.AllowEdit = false;
            this.colShapeCode1.Visible = true;
            this.colShapeCode1.VisibleIndex = 9;
            this.gridBand1.Columns.Add(this.colShapeCode1);
            this.colBendType1.Caption = "Bend Type";
            this.colBendType1.FieldName = "BendType";
            this.colBendType1.Name = "colBendType1";
            this.colBendType1.Width = 50;
            this.colBendType1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colBendType1);
            this.colA1.Caption = "A";
            this.colA1.FieldName = "A";
            this.colA1.Name = "colA1";
            this.colA1.Width = 50;
            this.colA1.OptionsColumn.AllowEdit = false;
            this.colA1.Visible = true;
            this.colA1.VisibleIndex = 10;
            this.gridBand1.Columns.Add(this.colA1);
            this.colB1.Caption = "B";
            this.colB1.FieldName = "B";
            this.colB1.Name = "colB1";
            this.colB1.Width = 50;
            this.colB1.OptionsColumn.AllowEdit = false;
            this.colB1.Visible = true;
            this.colB1.VisibleIndex = 11;
            this.gridBand1.Columns.Add(this.colB1);
            this.colC1.Caption = "C";
            this.colC1.FieldName = "C";
            this.colC1.Name = "colC1";
            this.colC1.Width = 50;
            this.colC1.OptionsColumn.AllowEdit = false;
            this.colC1.Visible = true;
            this.colC1.VisibleIndex = 12;
            this.gridBand1.Columns.Add(this.colC1);
            this.colD1.Caption = "D";
            this.colD1.FieldName = "D";
            this.colD1.Name = "colD1";
            this.colD1.Width = 50;
            this.colD1.OptionsColumn.AllowEdit = false;
            this.colD1.Visible = true;
            this.colD1.VisibleIndex = 13;
            this.gridBand1.Columns.Add(this.colD1);
            this.colE1.Caption = "E/R";
            this.colE1.FieldName = "E";
            this.colE1.Name = "colE1";
            this.colE1.Width = 50;
            this.colE1.OptionsColumn.AllowEdit = false;
            this.colE1.Visible = true;
            this.colE1.VisibleIndex = 14;
            this.gridBand1.Columns.Add(this.colE1);
            this.colF1.Caption = "F";
            this.colF1.FieldName = "F";
            this.colF1.Name = "colF1";
            this.colF1.Width = 50;
            this.colF1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colF1);
            this.colG1.Caption = "G";
            this.colG1.FieldName = "G";
            this.colG1.Name = "colG1";
            this.colG1.Width = 50;
            this.colG1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colG1);
            this.colH1.Caption = "H";
            this.colH1.FieldName = "H";
            this.colH1.Name = "colH1";
            this.colH1.Width = 50;
            this.colH1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colH1);
            this.colI1.Caption = "I";
            this.colI1.FieldName = "I";
            this.colI1.Name = "colI1";
            this.colI1.Width = 50;
            this.colI1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colI1);
            this.colJ1.Caption = "J";
            this.colJ1.FieldName = "J";
            this.colJ1.Name = "colJ1";
            this.colJ1.Width = 50;
            this.colJ1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colJ1);
            this.colK1.Caption = "K";
            this.colK1.FieldName = "K";
            this.colK1.Name = "colK1";
            this.colK1.Width = 50;
            this.colK1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colK1);
            this.colO1.Caption = "O";
            this.colO1.FieldName = "O";
            this.colO1.Name = "colO1";
            this.colO1.Width = 50;
            this.colO1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colO1);
            this.colR1.Caption = "R";
            this.colR1.FieldName = "R";
            this.colR1.Name = "colR1";
            this.colR1.Width = 50;
            this.colR1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colR1);
            this.colDimE1.Caption = "E/R";
            this.colDimE1.FieldName = "E";
            this.colDimE1.Name = "colDimE1";
            this.colDimE1.Width = 50;
            this.colDimE1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colDimE1);
            this.colDimI1.Caption = "I";
            this.colDimI1.FieldName = "I";
            this.colDimI1.Name = "colDimI1";
            this.colDimI1.Width = 50;
            this.colDimI1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colDimI1);
            this.colDimK1.Caption = "K";
            this.colDimK1.FieldName = "K";
            this.colDimK1.Name = "colDimK1";
            this.colDimK1.Width = 50;
            this.colDimK1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colDimK1);
            this.colDimO1.Caption = "O";
            this.colDimO1.FieldName = "O";
            this.colDimO1.Name = "colDimO1";
            this.colDimO1.Width = 50;
            this.colDimO1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colDimO1);
            this.colDimR1.Caption = "R";
            this.colDimR1.FieldName = "R";
            this.colDimR1.Name = "colDimR1";
            this.colDimR1.Width = 50;
            this.colDimR1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colDimR1);
            this.gridColFreeFormGrossLength.Caption = "Gross Length";
            this.gridColFreeFormGrossLength.FieldName = "GrossLength";
            this.gridColFreeFormGrossLength.Name = "gridColFreeFormGrossLength";
            this.gridColFreeFormGrossLength.Width = 70;
            this.gridColFreeFormGrossLength.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.gridColFreeFormGrossLength);
            this.gridColFreeFormNetLength.Caption = "Nett Length";
            this.gridColFreeFormNetLength.FieldName = "NetLength";
            this.gridColFreeFormNetLength.Name = "gridColFreeFormNetLength";
            this.gridColFreeFormNetLength.Width = 70;
            this.gridColFreeFormNetLength.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.gridColFreeFormNetLength);
            this.colTotalLength.Caption = "Total Length";
            this.colTotalLength.FieldName = "TotalLength";
            this.colTotalLength.Name = "colTotalLength";
            this.colTotalLength.Width = 70;
            this.colTotalLength.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colTotalLength);
            this.colUnitWeight1.Caption = "Weight per Bar";
            this.colUnitWeight1.FieldName = "UnitWeight";
            this.colUnitWeight1.Name = "colUnitWeight1";
            this.colUnitWeight1.Width = 70;
            this.colUnitWeight1.OptionsColumn.AllowEdit = false;
            this.gridBand1.Columns.Add(this.colUnitWeight1);
            this.colTotalWeight1.Caption = "Total Weight";
            this.colTotalWeight1.FieldName = "DispTotalWeight";
            this.colTotalWeight1.Name = "colTotalWeight1";
            this.colTotalWeight1.Width = 70;
            this.colTotalWeight1.OptionsColumn.AllowEdit = false;
            this.colTotalWeight1.Visible = true;
            this.colTotalWeight1.VisibleIndex = 15;
            this.gridBand1.Columns.Add(this.colTotalWeight1);
            this.colRevMark.Caption = "Rev";
            this.colRevMark.FieldName = "RevisionMark";
            this.colRevMark.Name = "colRevMark";
            this.colRevMark.Width = 40;
            this.colRevMark.OptionsColumn.AllowEdit = false;
            this.colRevMark.Visible = true;
            this.colRevMark.VisibleIndex = 16;
            this.gridBand1.Columns.Add(this.colRevMark);
            this.colTotalWeight1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTotalWeight1.SummaryItem.DisplayFormat = "{0:#.###}";
            this.barSetViewsAdvBandedGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.barSetViewsAdvBandedGridView_CustomDrawCell);
            this.barSetViewsAdvBandedGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.barSetViewsAdvBandedGridView_CustomColumnDisplayText);
            this.barSetViewsAdvBandedGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.barSetViewsAdvBandedGridView_RowCellStyle);
            //
            // schedViewContextMenu
            //
            this.schedViewContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuItemCut, this.menuItemPaste, this.menuItemInsertLines, this.menuItemInsertLineBelow, this.menuItemDelete, this.menuNewPage, this.menuRemovePageBreak, this.menuAttachDiagram, this.menuDetachDiagram, this.menuHighLightBar, this.menuEditBarsInPropertyPalette, this.menuItemResort });
            this.schedViewContextMenu.Popup += new System.EventHandler(this.schedViewContextMenu_Popup);
            this.menuItemCut.Index = 0;
            this.menuItemCut.Text = "Cu&t";
            this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Clicked);
            this.menuItemPaste.Index = 1;
            this.menuItemPaste.Text = "&Paste";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Clicked);
            this.menuItemInsertLines.Index = 2;
            this.menuItemInsertLines.Text = "&Insert Lines";
            this.menuItemInsertLines.Click += new System.EventHandler(this.menuItemInsertLines_Click);
            this.menuItemInsertLineBelow.Index = 3;
            this.menuItemInsertLineBelow.Text = "Insert Line &Below";
            this.menuItemInsertLineBelow.Click += new System.EventHandler(this.menuItemInsertLineBelow_Click);
            this.menuItemDelete.Index = 4;
            this.menuItemDelete.Text = "&Delete";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            this.menuNewPage.Index = 5;
            this.menuNewPage.Text = "&New Page";
            this.menuNewPage.Click += new System.EventHandler(this.menuNewPage_Click);
            this.menuRemovePageBreak.Index = 6;
            this.menuRemovePageBreak.Text = "&Remove Page Break";
            this.menuRemovePageBreak.Click += new System.EventHandler(this.menuRemovePageBreak_Click);
            this.menuAttachDiagram.Index = 7;
            this.menuAttachDiagram.Text = "&Attach Diagram";
            this.menuAttachDiagram.Click += new System.EventHandler(this.menuAttachDiagram_Click);
            this.menuDetachDiagram.Index = 8;
            this.menuDetachDiagram.Text = "De&tach Diagram";
            this.menuDetachDiagram.Click += new System.EventHandler(this.menuDetachDiagram_Click);
            this.menuHighLightBar.Index = 9;
            this.menuHighLightBar.Text = "&Highlight in Drawing";
            this.menuHighLightBar.Click += new System.EventHandler(this.menuHighLightBar_Click);
            this.menuEditBarsInPropertyPalette.Index = 10;
            this.menuEditBarsInPropertyPalette.Text = "&Edit Bars in Property Palette";
            this.menuEditBarsInPropertyPalette.Click += new System.EventHandler(this.menuEditBarsInPropertyPalette_Click);
            this.menuItemResort.Index = 11;
            this.menuItemResort.Text = "Re&sort";
            this.menuItemResort.Click += new System.EventHandler(this.menuItemResort_Click);
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.toolTipDiagram);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.splitterNavigation);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.toolStripSearch);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.statusBar1);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
