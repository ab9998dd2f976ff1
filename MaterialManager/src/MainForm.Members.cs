/*
 * Keeps the main window's shared state and links its navigation trees, its two schedule grids and
 * the data manager. When the focused node changes in one of the five navigation trees, the node
 * becomes a RowFilter string. That filter is applied to both DataViews over the data manager's
 * SchedulePageView table, and the view switches between the formatted tab (index 0) and the
 * free-form tab (index 1). Every schedule line edit follows the same order: get the drawing sheet
 * id from the focused tree node, save the grid focus, call the data manager, then rebuild the view
 * and restore focus. Order, issue and configuration commands pass a dialog manager to the common
 * dialogs; on success they rebuild the view and raise the host events declared here. The host must
 * set MmDataManager before any tree, refresh or edit method runs, because most of them use it
 * without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MaterialManager.DataManager;

namespace MaterialManager
{
    /// <summary>
    /// The main window's state, events and helpers that the other MainForm parts use: what the
    /// host hands in, what the window raises to the host, the navigation trees and the commands
    /// whose buttons lead to code in the other parts.
    /// </summary>
    public partial class MainForm
    {
        #region Events raised to the host (forwarded by MaterialManagerLib)
        /// <summary>
        /// Raised once for each release that the order writer reports as ordered, after the
        /// production file has been written.
        /// </summary>
        public event OrderedEventHandler ReleaseOrdered;
        /// <summary>
        /// Relayed from the unorder dialog manager's ReleaseUnordered event, once for each release
        /// that dialog unorders.
        /// </summary>
        public event UnOrderedEventHandler ReleaseUnOrdered;
        /// <summary>
        /// Raised before a release joins an order. A handler that sets the ref flag to true keeps
        /// that release out of the order.
        /// </summary>
        public event ReleaseOrderingEventHandler ReleaseOrdering;
        public event BarSchedulePreviewEventHandler BarSchedulePreview;
        public event InvalidateSODDelegate InvalidateSOD;
        /// <summary>
        /// Raised with the file path after LoadConfigurationXMLFile has loaded a configuration, and
        /// before the grids are updated.
        /// </summary>
        public event MmEventHandlerWithStringParam ConfigFileChanged;
        /// <summary>
        /// Relayed from the configuration dialog manager's ConfigurationFileSaved event, with the
        /// saved file name.
        /// </summary>
        public event OnConfigurationFileSavedDelegate ConfigFileSaved;
        public event OnDimensionSketchChangedDelegate DimSketchChanged;
        public event OnLabelColourOptionChangedDelete LabelColourChanged;
        public event OnRefreshOffcutList RefreshOffcutList;
        public event OnSchnellOutputDelegate SchnellOutput;
        public event SelectBarsetDelegate SelectBarset;
        public event EditBarsinPropertyPaletteDelegate EditBarsinPropertyPalette;
        /// <summary>
        /// Relayed both from the configuration dialog manager and from the order materials dialog
        /// manager.
        /// </summary>
        public event OnConfigDialogLoadedDelegate ConfigurationDialogLoaded;
        /// <summary>
        /// Raised through onGetRCWeight, for example by GetConvertedTotalWeight with an empty
        /// message.
        /// </summary>
        public event MmEventHandlerToGetCadsRcTotalWeight GetTotalWeightInCadsRc;
        public event MmEventHandlerToMoveControl MoveControlToCadsRc;
        #endregion

        #region Set by the host
        public MaterialDataManager MmDataManager { get; set; }
        public string DataBaseName { get; set; }
        /// <summary>
        /// Backed by sWorkingDir. The configuration dialog manager receives this value as
        /// m_sWorkingDir.
        /// </summary>
        public string WorkingDirectory { get { return sWorkingDir; } set { sWorkingDir = value; } }
        public string ClientWorkingDirectory { get; set; }
        public Microsoft.Win32.RegistryKey KeyWorkingDir { get; set; }
        public int iStandAlone;
        public bool m_bRefresh;
        public bool m_bReloadData;
        /// <summary>
        /// Read only by barButtonStockBarOptimiser_Clicked, which shows a not-licensed warning when
        /// this is false.
        /// </summary>
        public bool IsCSBOLicensed { get; set; }
        /// <summary>The library that opened the window; it writes the production output of its own systems.</summary>
        internal MaterialManagerLib MmLib { get; set; }
        #endregion

        #region Format options (written by FormatSchedule, read by the schedule views)
        public string ProjectID { get; set; }
        public string DrawingFileID { get; set; }
        /// <summary>
        /// Backed by linesPerPage, so FormatSchedule and the host read and write the same page
        /// length that the edits below use.
        /// </summary>
        public int LinesPerPage { get { return linesPerPage; } set { linesPerPage = value; } }
        public string FormattedSortOrder { get; set; }
        public bool IsCombineSameBarMark { get; set; }
        public bool IsIncludeDiagramFor99 { get; set; }
        public bool IsIncludeDiagramForStd { get; set; }
        public bool IsIncludePageBreak { get; set; }
        public string SegregateWith { get; set; }
        public bool DisplaySegregatedItemOnFirstLine { get; set; }
        public string SegregatedColumnName { get; set; }
        public string IncludePageBreakFor { get; set; }
        public string sSortOrderForPageBreak;
        public EAttachDiagramOption AttachDiagramOption { get; set; }
        #endregion

        #region Controls the library reaches
        public DevExpress.XtraGrid.GridControl GridCtrlSchedulePage { get { return gridCtrlSchedulePage; } }
        public DevExpress.XtraGrid.GridControl BarsetViewsGridControl { get { return barsetViewsGridControl; } }
        public DevExpress.XtraGrid.Views.Grid.GridView GridViewSchedulePage { get { return gridViewSchedulePage; } }
        #endregion

        #region State
        /// <summary>
        /// Page length passed to CheckAndAddOrRemoveScheduleSheets after an insert and to
        /// AdjustDiagramLinesToFitInPage after attaching diagrams.
        /// </summary>
        private int linesPerPage;
        private bool fixedScheduleLength;
        private ArrayList linesNosForSegregation = new ArrayList();
        private ArrayList segregatedLineNos = new ArrayList();
        private int[] selScheduleLineNosForPaste;
        private int[] selGridRowsForPaste;
        private EStrikeOutFormat strikeOutFormat;
        private Font strikeOutFont;
        private string sWorkingDir;
        private string sStatusPrompt = string.Empty;
        private string segregateColumn = string.Empty;
        private bool bDisplaySegItemOnFirstLine;
        private bool showSearchBarOnEditingSchedule;
        private bool isInsertScheduleLineBelow;
        /// <summary>
        /// Cleared after every mouse-up on the formatted grid, once the ribbon and context menu
        /// have been updated.
        /// </summary>
        private bool ctrlOrShiftKeyPressed;
        /// <summary>
        /// True only while SelectBarsetRows changes the selection for the host. Its try/finally
        /// resets it even when a data manager call throws.
        /// </summary>
        private bool m_bSelctingRows;
        /// <summary>
        /// Starts true, so focus changes raised while the drawing tree is first filled are ignored
        /// by treeScheduleSheets_FocusedNodeChanged and gridViewSchedulePage_customMouseup.
        /// RefreshAllTreeView sets it true again for the rebuild.
        /// </summary>
        private bool dwgTreeOnLoad = true;
        /// <summary>
        /// This field and DrawingFocusedNode are both set to the last sheet node focused in the
        /// drawing tree. Focusing the root never updates them.
        /// </summary>
        private TreeListNode dwgFocusedNode;
        private TreeListNode DrawingFocusedNode;
        private int FocusedTabIndex;
        /// <summary>
        /// Line number saved across an extended-leg edit.
        /// DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo sets it, and
        /// RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo refocuses that
        /// line and then resets it. A value of 0 means no line is refocused.
        /// </summary>
        private int focusedLineNo;
        /// <summary>
        /// Text that ShowWarningLable shows when the drawing file root is focused on the formatted
        /// tab; the field below is used for the unassigned sheet.
        /// </summary>
        private string m_DwgFileNodeWarning = string.Empty;
        private string m_UnassignedNodeWarning = string.Empty;
        private string FormattedScheduleLayoutRegistryLocation = string.Empty;
        private string FreeFormScheduleLayoutRegistryLocation = string.Empty;
        /// <summary>
        /// Formatted-view columns whose Name starts with this prefix hold extended leg dimensions.
        /// ResetDefaultFormattedViewExtendedColumnsSize resizes only these columns.
        /// </summary>
        private const string extdColumnNamePrefix = "Extd";
        private const string configNameForFormattedVisibleExtdCol = "Schedules/ExtendedBarLegDimensions/FormattedVisibleColumns";
        private const string configNameForFreeFormVisibleExtdCol = "Schedules/ExtendedBarLegDimensions/FreeFormVisibleColumns";
        /// <summary>
        /// Receives each dialog manager (configuration, issue, unissue, order, unorder) just before
        /// that manager's DisplayDialog is called.
        /// </summary>
        private readonly ICommonDialogs _mCommonDialogs = new CommonDialogs();
        private UserInfoDialogSystems.UserInfoSystems userInfoSys = new UserInfoDialogSystems.UserInfoSystems();
        #endregion

        #region Raising the host events
        /// <summary>
        /// The null-conditional call does nothing when the host has attached no handler.
        /// </summary>
        private void onGetRCWeight(string message)
        {
            GetTotalWeightInCadsRc?.Invoke(message);
        }

        /// <summary>
        /// Raises MoveControlToCadsRc with the given text; with no handler attached nothing
        /// happens.
        /// </summary>
        private void OncontrolMove(string moveControl)
        {
            MoveControlToCadsRc?.Invoke(moveControl);
        }

        /// <summary>
        /// Asks the host for the total weight of the drawing, so the data manager can compare it
        /// with the schedule's.
        /// </summary>
        public void GetConvertedTotalWeight()
        {
            // Passes an empty message and returns nothing, so any answer has to come back through
            // the host's handler.
            onGetRCWeight(string.Empty);
        }
        #endregion

        #region Drawing sheet of the view
        /// <summary>
        /// The drawing sheet number shown: the focused sheet node, else the data manager's current sheet.
        /// </summary>
        private string GetDrawingSheet()
        {
            // Only a level-1 node is a sheet. The level-0 root stands for the drawing file, so
            // focusing it falls through to the data manager's current sheet.
            TreeListNode node = treeScheduleSheets.FocusedNode;
            if (node != null && node.Level == 1)
            {
                // treeListColumn4 holds the sheet number, because LoadScheduleSheetsTreeView
                // writes DrawingSheetNo into both columns.
                object value = node.GetValue(treeListColumn4);
                if (value != null)
                    return value.ToString();
            }
            // Also reached when the focused sheet node holds a null value.
            return MmDataManager.CurrentDrawingSheet;
        }

        /// <summary>
        /// The id of the drawing sheet shown; 0 when there is none.
        /// </summary>
        private int GetDrawingSheetId()
        {
            string drawingSheetNo = GetDrawingSheet();
            // Stays 0 when the sheet number is null or empty, or when the data manager leaves the
            // ref unchanged. Every caller treats 0 as having no sheet and stops.
            int drawingSheetId = 0;
            if (!string.IsNullOrEmpty(drawingSheetNo))
                MmDataManager.GetDrawingSheetId(drawingSheetNo, ref drawingSheetId);
            return drawingSheetId;
        }

        private bool DoWeHaveDrawingSheet()
        {
            // True only when the drawing-file root exists and has at least one sheet node under
            // it. An empty tree, or a root with no sheets, gives false.
            return treeScheduleSheets.Nodes.Count > 0 && treeScheduleSheets.Nodes[0].HasChildren;
        }

        private bool IsMaterialManagerOnline()
        {
            // Short-circuit evaluation means a missing data manager or data set gives false
            // instead of throwing. A data set with no DrawingSheet rows also counts as offline.
            return MmDataManager != null && MmDataManager.MmDataSet != null && MmDataManager.MmDataSet.DrawingSheet.Count > 0;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted RowFilter literal.
        /// </summary>
        public string DoubleQuotes(string value)
        {
            // Example: O'Neil becomes O''Neil, so DrawingSheetNo = 'O''Neil' parses as one
            // literal. A null value becomes an empty string instead of throwing.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion

        #region Navigation trees
        private static string DrawingFileTitle(MaterialDataManager dm)
        {
            // GetDrawingFileName fills the ref. A null result is turned into an empty string, so
            // every tree root always gets a text value.
            string fileName = string.Empty;
            dm.GetDrawingFileName(ref fileName);
            return fileName ?? string.Empty;
        }

        /// <summary>
        /// Fills the drawing sheets tree: the drawing file at the root and one node a sheet, its
        /// Tag holding the sheet id. Returns false when the sheets cannot be read.
        /// </summary>
        private bool LoadScheduleSheetsTreeView()
        {
            try
            {
                // If the call leaves sheets null, the loop below runs over an empty array and only
                // the root is built.
                MmDrawingSheet[] sheets = null;
                MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref sheets);
                // BeginUnboundLoad and EndUnboundLoad batch the appends, but focus changes can
                // still fire during the rebuild. That is why RefreshAllTreeView sets dwgTreeOnLoad
                // around this call.
                treeScheduleSheets.BeginUnboundLoad();
                treeScheduleSheets.ClearNodes();
                TreeListNode root = treeScheduleSheets.AppendNode(new object[] { DrawingFileTitle(MmDataManager), string.Empty }, null);
                // The root gets Tag 0 and each sheet node gets its DrawingSheetId.
                // treeScheduleSheets_FocusedNodeChanged treats a Tag of 1 as the unassigned sheet.
                root.Tag = 0;
                foreach (MmDrawingSheet sheet in sheets ?? new MmDrawingSheet[0])
                {
                    // The sheet number goes into both columns. GetDrawingSheet and the focus
                    // handler read it back from treeListColumn4.
                    TreeListNode node = treeScheduleSheets.AppendNode(new object[] { sheet.DrawingSheetNo, sheet.DrawingSheetNo }, root);
                    node.Tag = sheet.DrawingSheetId;
                }
                root.Expanded = true;
                treeScheduleSheets.EndUnboundLoad();
                SetTreeScheduleNodeWarnings();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void LoadMembersTreeView()
        {
            MmMember[] members = null;
            // members stays null when the call does not set it, and the loop then adds no nodes.
            MmDataManager.GetAllMembers(ref members);
            treeList_Members.BeginUnboundLoad();
            treeList_Members.ClearNodes();
            TreeListNode root = treeList_Members.AppendNode(new object[] { DrawingFileTitle(MmDataManager) }, null);
            // Member nodes keep MemberId in Tag. treeList_Members_FocusedNodeChanged filters on
            // the title text in column 0, not on the Tag.
            foreach (MmMember member in members ?? new MmMember[0])
                treeList_Members.AppendNode(new object[] { member.MemberTitle }, root).Tag = member.MemberId;
            root.Expanded = true;
            treeList_Members.EndUnboundLoad();
        }

        private void LoadReleasesTreeView()
        {
            MmMaterialRelease[] releases = null;
            MmDataManager.GetAllReleases(ref releases);
            treeList2.BeginUnboundLoad();
            treeList2.ClearNodes();
            // Release nodes have two columns, release number and sub-release, and
            // treeList2_FocusedNodeChanged filters on both. The root's sub-release column is
            // empty.
            TreeListNode root = treeList2.AppendNode(new object[] { DrawingFileTitle(MmDataManager), string.Empty }, null);
            foreach (MmMaterialRelease release in releases ?? new MmMaterialRelease[0])
            {
                // The drawing file itself is listed among the releases as the unassigned release.
                if (MmDataManager.CheckForDrawingFileName(release.ReleaseNumber))
                    continue;
                // A null sub-release is stored as an empty string, so the filter compares with ''
                // instead of failing on a null.
                treeList2.AppendNode(new object[] { release.ReleaseNumber, release.SubRelease ?? string.Empty }, root).Tag = release.ReleaseId;
            }
            root.Expanded = true;
            treeList2.EndUnboundLoad();
        }

        private void LoadBidItemTreeView()
        {
            // The name lists come straight from the data manager; LoadNamesTreeView turns a null
            // list into an empty tree under the root.
            LoadNamesTreeView(treelistBidItem, MmDataManager.GetAllBidItems());
        }

        private void LoadBidStructureTreeView()
        {
            LoadNamesTreeView(treelistBidStructure, MmDataManager.GetAllBidStructures());
        }

        /// <summary>Fills a tree with the drawing file as its root and one node per name under it.</summary>
        private void LoadNamesTreeView(TreeList tree, List<string> names)
        {
            tree.BeginUnboundLoad();
            tree.ClearNodes();
            TreeListNode root = tree.AppendNode(new object[] { DrawingFileTitle(MmDataManager) }, null);
            // Name nodes get no Tag. The bid handlers filter on the text in column 0.
            foreach (string name in names ?? new List<string>())
                tree.AppendNode(new object[] { name }, root);
            root.Expanded = true;
            tree.EndUnboundLoad();
        }

        /// <summary>
        /// Reloads all five trees and focuses the current sheet, member, release, bid item and
        /// bid structure.
        /// </summary>
        public void RefreshAllTreeView()
        {
            // The flag is true only while the drawing tree is rebuilt, so its passing focus on new
            // nodes does not refilter the grids. The other trees are kept quiet by the
            // active-group check in FilterByNavigationNode.
            dwgTreeOnLoad = true;
            LoadScheduleSheetsTreeView();
            dwgTreeOnLoad = false;
            LoadMembersTreeView();
            LoadReleasesTreeView();
            LoadBidItemTreeView();
            LoadBidStructureTreeView();
            // Focus is set only after every tree is loaded. The drawing sheet tree is not
            // refocused here; RefreshMMView does that right after this call, with
            // SetFocusForCurrentsheettreeview.
            SetFocusForCurrentMemberTreeView();
            SetFocusForCurrentReleaseTreeView();
            SetFocusForCurrentBitItemTreeView();
            SetFocusForCurrentBitStructureTreeView();
        }

        /// <summary>
        /// Shows the whole drawing file in the free-form view: every live bar line of all sheets.
        /// </summary>
        private void LoadDrawingFileFreeFormView()
        {
            // Tab 1 is the free-form grid. The index is checked first, so a tab that is already
            // selected is not set again.
            if (xtraTabControl1.SelectedTabPageIndex != 1)
                xtraTabControl1.SelectedTabPageIndex = 1;
            // Keeps rows whose Barmark differs from the text 'null' and whose IsStriked is 0, with
            // no sheet condition, so bars from every sheet are listed.
            string filterCriteria = "Barmark <> 'null' AND IsStriked = 0";
            // The same filter goes to both DataViews, so the two grids agree whichever tab is
            // shown.
            RefreshScheduleView(dataViewBarsetView, filterCriteria);
            dataViewSchedulePage.RowFilter = filterCriteria;
        }

        private void treeScheduleSheets_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Skipped during the rebuild, or before the host has set the data manager. Callers
            // that pass a null sender, such as navBarControl1_ActiveGroupChanged and
            // RefreshMMView, still get past this check.
            if (dwgTreeOnLoad || MmDataManager == null)
                return;
            TreeListNode node = treeScheduleSheets.FocusedNode;
            if (node == null)
                return;
            // Level 0 is the drawing-file root. The formatted tab, if it is showing, gets the
            // warning, and then the view switches to the whole-file free-form list.
            if (node.Level == 0)
            {
                if (xtraTabControl1.SelectedTabPageIndex == 0)
                    ShowWarningLable(m_DwgFileNodeWarning);
                LoadDrawingFileFreeFormView();
            }
            else
            {
                string sDwgSheetNo = Convert.ToString(node.GetValue(treeListColumn4), CultureInfo.InvariantCulture);
                // The current sheet is set before filtering, so GetDrawingSheet's fallback and
                // later edits use this sheet.
                MmDataManager.CurrentDrawingSheet = sDwgSheetNo;
                // Example: sheet S-01 gives the filter DrawingSheetNo = 'S-01', which also keeps
                // blank, struck and diagram lines for the formatted schedule.
                string filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(sDwgSheetNo));
                // A Tag of 1 marks the unassigned sheet. The 'is int' test keeps a node with an
                // unset or non-int Tag from throwing on the cast.
                if (node.Tag is int && (int)node.Tag == 1)
                {
                    // The unassigned sheet has no formatted schedule: its bars show in the free-form view.
                    ShowWarningLable(m_UnassignedNodeWarning);
                    filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' and Barmark <> '' and IsStriked = '0'", DoubleQuotes(sDwgSheetNo));
                    if (xtraTabControl1.SelectedTabPageIndex != 1)
                        xtraTabControl1.SelectedTabPageIndex = 1;
                }
                else
                {
                    HideWarningLable();
                    // A sheet picked in the tree opens on its formatted schedule, as on load; a
                    // call from the tab change (no sender) keeps the tab the user chose.
                    if (sender != null && xtraTabControl1.SelectedTabPageIndex != 0)
                        xtraTabControl1.SelectedTabPageIndex = 0;
                }
                // The filter is written to both views only after the tab has been chosen.
                dataViewSchedulePage.RowFilter = filterCriteria;
                RefreshScheduleView(dataViewBarsetView, filterCriteria);
                DrawingFocusedNode = node;
                dwgFocusedNode = node;
            }
            // Runs for both the root and sheet nodes, so the ribbon items and print preview menu
            // match the new view.
            EnableDisableOptions();
            TogglePrintPreviewMenu();
        }

        /// <summary>
        /// Shared by the member, release, bid item and bid structure handlers. Each passes its
        /// tree, its navigation group and a RowFilter format in which {0} is the node text and, for
        /// releases, {1} is the sub-release.
        /// </summary>
        private void FilterByNavigationNode(TreeList tree, NavBarGroup group, string filterFormat, string subReleaseFilter = null)
        {
            // Only the tree of the navigation group in view filters the schedule: the others
            // also move their focus when they are rebuilt.
            if (MmDataManager == null || tree.FocusedNode == null || navBarControl1.ActiveGroup != group)
                return;
            // The root stands for the whole drawing file and gets the same view as the drawing
            // tree's root.
            if (tree.FocusedNode.Level == 0)
            {
                LoadDrawingFileFreeFormView();
            }
            else
            {
                // A named node in these groups always switches to the free-form tab.
                if (xtraTabControl1.SelectedTabPageIndex != 1)
                    xtraTabControl1.SelectedTabPageIndex = 1;
                string name = Convert.ToString(tree.FocusedNode.GetValue(tree.Columns[0]), CultureInfo.InvariantCulture);
                // Example with the member format: node Beam 'A' gives MemberTitle = 'Beam ''A'''
                // and Barmark <> 'null' AND IsStriked=0. treeList2 always passes a non-null
                // sub-release, so its format always gets both arguments.
                string filter = subReleaseFilter == null ? string.Format(CultureInfo.InvariantCulture, filterFormat, DoubleQuotes(name))
                    : string.Format(CultureInfo.InvariantCulture, filterFormat, DoubleQuotes(name), DoubleQuotes(subReleaseFilter));
                RefreshScheduleView(dataViewBarsetView, filter);
                dataViewSchedulePage.RowFilter = filter;
            }
            EnableDisableOptions();
            TogglePrintPreviewMenu();
        }

        private void treeList_Members_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // CurrentMember is updated for any focused member node, even when the members group is
            // not the active one. The filter below still applies only to the active group.
            if (treeList_Members.FocusedNode != null && treeList_Members.FocusedNode.Level == 1 && MmDataManager != null)
                MmDataManager.CurrentMember = Convert.ToString(treeList_Members.FocusedNode.GetValue(treeList_Members.Columns[0]), CultureInfo.InvariantCulture);
            FilterByNavigationNode(treeList_Members, navBarGroup_Members, "MemberTitle = '{0}' and Barmark <> 'null' AND IsStriked=0");
        }

        private void treeList2_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Reads the sub-release column of the focused node; for the root this is the empty
            // string written when the tree was built.
            string subRelease = treeList2.FocusedNode == null ? null : Convert.ToString(treeList2.FocusedNode.GetValue(treeListColumnSubRelease), CultureInfo.InvariantCulture);
            // When no node is focused the sub-release is passed as empty text, and
            // FilterByNavigationNode then returns early because FocusedNode is null.
            FilterByNavigationNode(treeList2, navBarGroup_MatReleases, "ReleaseNumber = '{0}' and SubRelease = '{1}' and Barmark <> 'null' AND IsStriked=0", subRelease ?? string.Empty);
        }

        private void treelistBidItem_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            FilterByNavigationNode(treelistBidItem, navBarGroupBidItem, "BidItem = '{0}' and Barmark <> 'null' AND IsStriked=0");
        }

        private void treelistBidStructure_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            FilterByNavigationNode(treelistBidStructure, navBarGroupBidStructure, "BidStructure = '{0}' and Barmark <> 'null' AND IsStriked=0");
        }

        private void navBarControl1_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            // Nothing happens until the data manager reports that it is loaded. After that,
            // switching groups replays the new group's focus handler so the grids follow the tree
            // now shown.
            if (MmDataManager == null || !MmDataManager.IsMMLoaded)
                return;
            // For the drawing group the null sender also keeps the user's current tab, because of
            // the sender check in treeScheduleSheets_FocusedNodeChanged.
            if (e.Group == navBarGroup_Drawings)
                treeScheduleSheets_FocusedNodeChanged(null, null);
            else if (e.Group == navBarGroup_Members)
                treeList_Members_FocusedNodeChanged(null, null);
            else if (e.Group == navBarGroup_MatReleases)
                treeList2_FocusedNodeChanged(null, null);
            else if (e.Group == navBarGroupBidItem)
                treelistBidItem_FocusedNodeChanged(null, null);
            else if (e.Group == navBarGroupBidStructure)
                treelistBidStructure_FocusedNodeChanged(null, null);
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Rebuilds the view from the data manager: schedule tables, trees and both grids.
        /// </summary>
        public void RefreshMMView()
        {
            if (MmDataManager == null)
                return;
            // The order matters: the data manager rebuilds SchedulePageView first, then both
            // DataViews are pointed at it, and only then are the trees and the sheet filter
            // rebuilt from that table.
            MmDataManager.RefreshScheduleView();
            dataViewSchedulePage.Table = MmDataManager.SchedulePageView;
            // Both views share one table; only their RowFilters differ.
            dataViewBarsetView.Table = MmDataManager.SchedulePageView;
            RefreshAllTreeView();
            SetFocusForCurrentsheettreeview();
            // A null sender reapplies the sheet filter without forcing the formatted tab.
            treeScheduleSheets_FocusedNodeChanged(null, null);
            // RefreshDataSource makes both grids reread their views after the table was replaced
            // under them.
            gridCtrlSchedulePage.RefreshDataSource();
            barsetViewsGridControl.RefreshDataSource();
            EnableDisableOptions();
        }

        /// <summary>
        /// Reapplies the configuration after it changed: reload the options and refresh the grids.
        /// </summary>
        public void UpdateGridForConfigChanges(bool refreshMM)
        {
            // Options are reloaded before the columns are arranged, and the view is rebuilt
            // afterwards only when refreshMM is true. Both grids are repainted either way.
            ReloadMaterialManager();
            ArrangeGridColumns();
            if (refreshMM)
                RefreshMMView();
            gridViewSchedulePage.Invalidate();
            barSetViewsAdvBandedGridView.Invalidate();
        }

        /// <summary>
        /// Takes a snapshot of the view's focus for SetFocusOnGridViews to restore after a rebuild.
        /// Going by the code: prevTreeIndex is the tab index; prevDwgIndex and prevDwgRevIndex are
        /// the formatted grid's focused and top rows; prevMemDwgIndex and prevMemRevIndex are the
        /// same for the free-form grid; prevRelDwgIndex is the release tree's node id;
        /// prevRelDwgRevIndex is the members tree's node id.
        /// </summary>
        private void GetFocusDetailsOfMMView(out int prevTreeIndex, out int prevDwgIndex, out int prevDwgRevIndex, out int prevMemDwgIndex, out int prevMemRevIndex, out int prevRelDwgIndex, out int prevRelDwgRevIndex, out NavBarGroup activeGroup)
        {
            prevTreeIndex = xtraTabControl1.SelectedTabPageIndex;
            prevDwgIndex = gridViewSchedulePage.FocusedRowHandle;
            prevDwgRevIndex = gridViewSchedulePage.TopRowIndex;
            prevMemDwgIndex = barSetViewsAdvBandedGridView.FocusedRowHandle;
            prevMemRevIndex = barSetViewsAdvBandedGridView.TopRowIndex;
            // A tree with no focused node is recorded as id 0.
            prevRelDwgIndex = treeList2.FocusedNode != null ? treeList2.FocusedNode.Id : 0;
            prevRelDwgRevIndex = treeList_Members.FocusedNode != null ? treeList_Members.FocusedNode.Id : 0;
            activeGroup = navBarControl1.ActiveGroup;
        }

        private void SetFocusOnGridViews(int prevTreeIndex, int prevDwgIndex, int prevDwgRevIndex, int prevMemDwgIndex, int prevMemRevIndex, int prevRelDwgIndex, int prevRelDwgRevIndex, NavBarGroup activeGroup)
        {
            // The group is restored first, because changing the active group replays that group's
            // focus handler and refilters the grids before the row focus is set.
            if (activeGroup != null && navBarControl1.ActiveGroup != activeGroup)
                navBarControl1.ActiveGroup = activeGroup;
            // The tab is reselected only when its index is still in range and the page is enabled.
            if (prevTreeIndex >= 0 && prevTreeIndex < xtraTabControl1.TabPages.Count && xtraTabControl1.TabPages[prevTreeIndex].PageEnabled)
                xtraTabControl1.SelectedTabPageIndex = prevTreeIndex;
            // A saved row handle is used only if it still falls inside the rebuilt grid; otherwise
            // that grid keeps whatever focus the rebuild gave it. The top row is clamped, so a
            // saved top row of 40 in a 30-row grid becomes 29.
            if (prevDwgIndex >= 0 && prevDwgIndex < gridViewSchedulePage.RowCount)
            {
                gridViewSchedulePage.TopRowIndex = Math.Min(prevDwgRevIndex, gridViewSchedulePage.RowCount - 1);
                gridViewSchedulePage.FocusedRowHandle = prevDwgIndex;
                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(prevDwgIndex);
            }
            if (prevMemDwgIndex >= 0 && prevMemDwgIndex < barSetViewsAdvBandedGridView.RowCount)
            {
                barSetViewsAdvBandedGridView.TopRowIndex = Math.Min(prevMemRevIndex, barSetViewsAdvBandedGridView.RowCount - 1);
                barSetViewsAdvBandedGridView.FocusedRowHandle = prevMemDwgIndex;
            }
            // Tree nodes are found by their saved id. When no node has that id, the tree's focus
            // is left as it is.
            TreeListNode releaseNode = treeList2.FindNodeByID(prevRelDwgIndex);
            if (releaseNode != null)
                treeList2.SetFocusedNode(releaseNode);
            TreeListNode memberNode = treeList_Members.FindNodeByID(prevRelDwgRevIndex);
            if (memberNode != null)
                treeList_Members.SetFocusedNode(memberNode);
        }

        /// <summary>
        /// Brings the context menu and the ribbon up to date with the row that was focused.
        /// </summary>
        private void gridViewSchedulePage_customMouseup()
        {
            // While the drawing tree is rebuilt its passing focus on the root is no user's choice.
            if (dwgTreeOnLoad)
                return;
            // The popup handler is called directly with null arguments, so it must not depend on
            // its sender or event args.
            schedViewContextMenu_Popup(null, null);
            EnableDisableOptions();
        }

        private void gridCtrlSchedulePage_MouseUp(object sender, MouseEventArgs e)
        {
            gridViewSchedulePage_customMouseup();
            // Cleared after the update, so the next mouse-up starts with no modifier remembered.
            ctrlOrShiftKeyPressed = false;
        }
        #endregion

        #region Warning label
        /// <summary>
        /// The formatted view shows a warning instead of a schedule (drawing file or unassigned
        /// sheet focused).
        /// </summary>
        private void ShowWarningLable(string warning)
        {
            // The text and the info icon are always shown together, and HideWarningLable hides
            // them together.
            FormattedViewWarningLabel.Text = warning;
            FormattedViewWarningLabel.Visible = true;
            InfoIconLabel.Visible = true;
        }

        private void HideWarningLable()
        {
            FormattedViewWarningLabel.Visible = false;
            InfoIconLabel.Visible = false;
        }
        #endregion

        #region Configuration-driven settings
        /// <summary>
        /// True when the schedule has a fixed number of lines a page (SOD table type "Fixed
        /// Length"); linesPerPage then receives that number.
        /// </summary>
        private bool IsScheduleLengthFixed(ref int linesPerPageValue)
        {
            // Both settings are read from their UserVal attribute through the configuration
            // manager's XML token paths.
            string token = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/TableType");
            // The comparison is ordinal and case-sensitive, so only the exact text Fixed Length
            // counts. Anything else, including a null value, returns false and leaves
            // linesPerPageValue unchanged.
            if (string.Compare(MmDataManager.MmConfigManager.GetAttribConfigValue(token, "UserVal"), "Fixed Length", StringComparison.Ordinal) != 0)
                return false;
            token = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/FixedHeight");
            int fixedHeight;
            // A non-integer, out-of-range or zero height also returns false without touching the
            // ref. Example: a FixedHeight of 45 sets linesPerPageValue to 45 and returns true.
            if (!int.TryParse(MmDataManager.MmConfigManager.GetAttribConfigValue(token, "UserVal"), NumberStyles.Integer, CultureInfo.InvariantCulture, out fixedHeight) || fixedHeight == 0)
                return false;
            linesPerPageValue = fixedHeight;
            return true;
        }

        /// <summary>
        /// Reads the configured strike-out format and builds the struck-out font.
        /// </summary>
        private void SetStrikeOutFormat()
        {
            // A null from the data manager becomes empty text, which fails to parse and keeps the
            // previous strikeOutFormat.
            string format = MmDataManager.GetStrikeOutFormat() ?? string.Empty;
            EStrikeOutFormat value;
            // Spaces are removed and letter case is ignored, so a configured value such as Abc Def
            // matches a member named AbcDef. An unknown name leaves strikeOutFormat as it was,
            // while a numeric text parses as that number.
            if (Enum.TryParse(format.Replace(" ", string.Empty), true, out value))
                strikeOutFormat = value;
            // Falls back to the form's font when the grid's row appearance has none. Strikeout is
            // added to the existing style, so a bold row font gives a bold struck-out font.
            Font baseFont = gridViewSchedulePage.Appearance.Row.Font ?? this.Font;
            strikeOutFont = new Font(baseFont, baseFont.Style | FontStyle.Strikeout);
        }

        /// <summary>
        /// Loads a configuration file chosen by the user, or the default configuration when reset
        /// is asked; true when one was loaded.
        /// </summary>
        public bool LoadConfigurationXMLFile(bool resetToDefault)
        {
            string fileName;
            if (resetToDefault)
            {
                // A reset reloads the file the configuration manager already names, without
                // showing a dialog.
                fileName = MmDataManager.MmConfigManager.XMLFileName;
            }
            else
            {
                using (var dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Configuration Files (*.xml)|*.xml";
                    dialog.Title = "Load Configuration";
                    // Cancel returns false before anything is loaded or raised.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return false;
                    fileName = dialog.FileName;
                }
            }
            // A file that does not exist returns false, and nothing is loaded or raised.
            if (!System.IO.File.Exists(fileName))
                return false;
            MmDataManager.LoadXMLConfig(fileName);
            // A file the user picked is loaded and then written to the configuration manager's
            // XMLFileName with SaveXmlFile. A reset skips this write.
            if (!resetToDefault)
                MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
            // The host hears of the change before the options are reloaded and the whole view is
            // rebuilt.
            ConfigFileChanged?.Invoke(fileName);
            UpdateGridForConfigChanges(true);
            return true;
        }

        private void SetVisibilityForExcelExportButton()
        {
            // Exactly one export button shows: the plain export on the free-form tab (1) or the
            // report export on the formatted tab (0). Any other tab index hides both.
            barButtonItemExcelExport.Visibility = xtraTabControl1.SelectedTabPageIndex == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;
            barButtonItemExcelRptBBS.Visibility = xtraTabControl1.SelectedTabPageIndex == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void ResetDefaultFormattedViewExtendedColumnsSize(int width)
        {
            // Columns are matched by Name, not by caption, using an ordinal, case-sensitive prefix
            // test. Every matching column gets the same width.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewSchedulePage.Columns)
            {
                if (column.Name.StartsWith(extdColumnNamePrefix, StringComparison.Ordinal))
                    column.Width = width;
            }
        }
        #endregion

        #region Rows of the formatted view
        /// <summary>
        /// The handle of the row that holds the schedule line: an extended-leg child row maps to
        /// its parent line.
        /// </summary>
        private int GetMainRowHandleOfGridViewSchedulePage(int rowHandle)
        {
            // A row that is not a SchedulePageViewRow, or a null row for an invalid handle, keeps
            // its own handle.
            var row = gridViewSchedulePage.GetDataRow(rowHandle) as MaterialDataSet.SchedulePageViewRow;
            if (row != null && row.IsExtendedBarmarkChildLine())
                return rowHandle - row.ExtdRowNoValue();
            return rowHandle;
        }

        private void RemoveExtendedBarDimensionsDependantRows(ref int[] selectedRows)
        {
            if (selectedRows == null)
                return;
            // Keeps handles whose row is missing or is a main line. The result is a subset of the
            // input in the same order, and the caller's array is replaced.
            selectedRows = selectedRows.Where(handle =>
            {
                var row = gridViewSchedulePage.GetDataRow(handle) as MaterialDataSet.SchedulePageViewRow;
                return row == null || !row.IsExtendedBarmarkChildLine();
            }).ToArray();
        }

        private void SetFirstRowAsFucusedFromSelectedForGridViewSchedulePage()
        {
            int[] selectedRows = gridViewSchedulePage.GetSelectedRows();
            // Uses Min rather than the first element, so the topmost selected row gets focus
            // whatever order GetSelectedRows returns.
            if (selectedRows != null && selectedRows.Length > 0)
                gridViewSchedulePage.FocusedRowHandle = selectedRows.Min();
        }

        private void FocusRowOfLineNo(int lineNo)
        {
            // Scans the grid's rows in order. The first row with that line number gets focus and
            // becomes the only selection; if none matches, focus and selection stay as they were.
            for (int handle = 0; handle < gridViewSchedulePage.RowCount; handle++)
            {
                var row = gridViewSchedulePage.GetDataRow(handle) as MaterialDataSet.SchedulePageViewRow;
                if (row != null && row.LineNo == lineNo)
                {
                    gridViewSchedulePage.FocusedRowHandle = handle;
                    gridViewSchedulePage.ClearSelection();
                    gridViewSchedulePage.SelectRow(handle);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes the extra extended-leg rows before an edit; the focused line is remembered by
        /// its line number, which the removal does not change.
        /// </summary>
        private void DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo()
        {
            // Only extended-bar-mark files have these extra rows. For any other file the method
            // does nothing and focusedLineNo keeps its value.
            if (MmDataManager.IsThisExtendedBarmarkBdf() == false)
                return;
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            // A line number of 0 or less from GetLineNoOfFocusedRow means no row is refocused
            // after the rebuild.
            focusedLineNo = GetLineNoOfFocusedRow();
            MmDataManager.DeleteAllExtendedBarmarkBlankScheduleLines(drawingSheetId);
            // The view is rebuilt before refocusing, because FocusRowOfLineNo searches the grid's
            // current rows.
            MmDataManager.RefreshScheduleView();
            if (focusedLineNo > 0)
                FocusRowOfLineNo(focusedLineNo);
        }

        /// <summary>
        /// Rebuilds the extended-leg rows after an edit and focuses the remembered line again.
        /// </summary>
        private void RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo()
        {
            // The focused line is refocused after the rows are rebuilt; focusedLineNo is then
            // reset to 0, so a later call does not refocus a stale line.
            RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
            if (focusedLineNo > 0)
                FocusRowOfLineNo(focusedLineNo);
            focusedLineNo = 0;
        }

        /// <summary>
        /// Line numbers of the selected schedule lines, each main line once.
        /// </summary>
        private List<MaterialDataSet.SchedulePageViewRow> GetSelectedScheduleRows()
        {
            // Returns the main rows themselves, one for each line number, in ascending handle
            // order.
            var rows = new List<MaterialDataSet.SchedulePageViewRow>();
            int[] selectedRows = gridViewSchedulePage.GetSelectedRows();
            // Child rows are dropped first, so a selected extended-leg row never stands in for its
            // line.
            RemoveExtendedBarDimensionsDependantRows(ref selectedRows);
            // With nothing selected, or only child rows selected, the focused row is used instead.
            // A negative focused handle gives an empty list.
            if (selectedRows == null || selectedRows.Length == 0)
                selectedRows = gridViewSchedulePage.FocusedRowHandle >= 0 ? new[] { gridViewSchedulePage.FocusedRowHandle } : new int[0];
            foreach (int handle in selectedRows.OrderBy(h => h))
            {
                var row = gridViewSchedulePage.GetDataRow(handle) as MaterialDataSet.SchedulePageViewRow;
                // When two handles carry the same LineNo, only the first, at the lower handle, is
                // kept.
                if (row != null && !rows.Any(r => r.LineNo == row.LineNo))
                    rows.Add(row);
            }
            return rows;
        }

        private void RestoreFocusAfterEdit(int focusedHandle, int topRowIndex)
        {
            // The schedule is rebuilt before any focus change. With an empty grid the method stops
            // there, without updating the ribbon.
            MmDataManager.RefreshScheduleView();
            if (gridViewSchedulePage.RowCount == 0)
                return;
            gridViewSchedulePage.TopRowIndex = Math.Min(topRowIndex, gridViewSchedulePage.RowCount - 1);
            // The handle is clamped into the range 0 to RowCount-1. Example: a request for 25 in a
            // 20-row grid becomes 19, and -1 becomes 0.
            gridViewSchedulePage.FocusedRowHandle = Math.Min(Math.Max(focusedHandle, 0), gridViewSchedulePage.RowCount - 1);
            gridViewSchedulePage.ClearSelection();
            gridViewSchedulePage.SelectRow(gridViewSchedulePage.FocusedRowHandle);
            gridViewSchedulePage_customMouseup();
        }
        #endregion

        /// <summary>
        /// A line found by the search is shown with the rows that belong to it: its extended-leg
        /// rows and its diagram lines are selected too.
        /// </summary>
        private void HighlightDependentRowsForSearchedRows()
        {
            // Does nothing unless the active view is the formatted grid.
            if (GetActiveGridView() != gridViewSchedulePage)
                return;
            // The selection is read once before the loop, so rows selected inside the loop are not
            // scanned again.
            foreach (int handle in gridViewSchedulePage.GetSelectedRows() ?? new int[0])
            {
                // Walks down from each selected row and stops at the first row that is neither an
                // extended-leg child nor a diagram line. Example: a bar line at 8, children at 9
                // and 10 and a new bar line at 11 adds rows 9 and 10.
                for (int next = handle + 1; next < gridViewSchedulePage.RowCount; next++)
                {
                    var row = gridViewSchedulePage.GetDataRow(next) as MaterialDataSet.SchedulePageViewRow;
                    if (row == null || !(row.IsExtendedBarmarkChildLine() || row.IsDiagramLine))
                        break;
                    gridViewSchedulePage.SelectRow(next);
                }
            }
        }

        #region Schedule line edits (context menu and ribbon)
        private void DeleteScheduleLine()
        {
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
            int topRowIndex = gridViewSchedulePage.TopRowIndex;
            List<MaterialDataSet.SchedulePageViewRow> rows = GetSelectedScheduleRows();
            // Only blank and diagram lines are deleted here; bar lines belong to the drawing.
            var lineNos = rows.Where(r => r.IsBarmarkNull() || string.IsNullOrEmpty(r.Barmark) || r.IsDiagramLine).Select(r => r.LineNo).OrderByDescending(n => n).ToList();
            if (lineNos.Count == 0)
            {
                MessageBox.Show("Only blank lines, notes and diagram lines can be deleted.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All deletions run between BeginUpdate and EndUpdate, and UpdateModifiedData is
            // called once after the last deletion and before EndUpdate.
            MmDataManager.BeginUpdate();
            foreach (int lineNo in lineNos)
                MmDataManager.DeleteBlankLine(drawingSheetId, lineNo);
            MmDataManager.MmDataSet.UpdateModifiedData();
            MmDataManager.EndUpdate();
            RestoreFocusAfterEdit(focusedHandle, topRowIndex);
        }

        private void InsertNewScheduleLine()
        {
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
            int topRowIndex = gridViewSchedulePage.TopRowIndex;
            List<MaterialDataSet.SchedulePageViewRow> rows = GetSelectedScheduleRows();
            if (rows.Count == 0)
                return;
            // Lines go in at a position (OrderedLineNo): above the first selected line, or below the last.
            int atOrderedLineNo = isInsertScheduleLineBelow ? rows.Max(r => r.OrderedLineNo) + 1 : rows.Min(r => r.OrderedLineNo);
            MmDataManager.FindMaximumScheduleLineNo(drawingSheetId);
            MmDataManager.InsertBlankLine(drawingSheetId, atOrderedLineNo, rows.Count, string.Empty);
            // After the insert, the sheet's pages are checked against linesPerPage, so added lines
            // can add or remove schedule pages.
            MmDataManager.CheckAndAddOrRemoveScheduleSheets(drawingSheetId, linesPerPage);
            // Inserting below moves the saved focus handle down by the number of lines inserted;
            // inserting above keeps the saved handle.
            RestoreFocusAfterEdit(isInsertScheduleLineBelow ? focusedHandle + rows.Count : focusedHandle, topRowIndex);
        }

        private void AttachDiagramToScheduleLine()
        {
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
            int topRowIndex = gridViewSchedulePage.TopRowIndex;
            List<MaterialDataSet.SchedulePageViewRow> rows = GetSelectedScheduleRows();
            // Diagrams go under bar lines, from the bottom up so the line numbers above stay put;
            // each takes the three blank diagram lines below its bar line.
            foreach (var row in rows.Where(r => !r.IsBarmarkNull() && !string.IsNullOrEmpty(r.Barmark) && !r.IsDiagramLine).OrderByDescending(r => r.OrderedLineNo))
            {
                MmDataManager.AttachDiagram(drawingSheetId, row.LineNo);
                MmDataManager.InsertBlankLine(drawingSheetId, row.OrderedLineNo + 1, 3, true);
            }
            // Called once after every attach, with the page length held in linesPerPage.
            MmDataManager.AdjustDiagramLinesToFitInPage(drawingSheetId, linesPerPage);
            RestoreFocusAfterEdit(focusedHandle, topRowIndex);
        }

        private void DetachDiagramFromScheduleLine()
        {
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
            int topRowIndex = gridViewSchedulePage.TopRowIndex;
            // Only bar-marked lines that are diagram lines qualify, taken from the bottom up. Each
            // detach deletes three diagram lines, the same count that attaching inserts.
            foreach (var row in GetSelectedScheduleRows().Where(r => !r.IsBarmarkNull() && !string.IsNullOrEmpty(r.Barmark) && r.IsDiagramLine).OrderByDescending(r => r.OrderedLineNo))
            {
                MmDataManager.DetachDiagram(drawingSheetId, row.LineNo);
                MmDataManager.DeleteDiagramLines(drawingSheetId, row.LineNo, 3);
            }
            RestoreFocusAfterEdit(focusedHandle, topRowIndex);
        }

        /// <summary>
        /// Combines the selected lines that share a bar mark (and member and release); true when
        /// some were combined.
        /// </summary>
        private bool CombineBarMark()
        {
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return false;
            bool combined = false;
            // Only live (IsStriked 0) bar lines are grouped. The key joins bar mark, member title
            // and release number with a control character, so A1 plus B and A plus 1B stay
            // distinct. Groups of one are dropped.
            var groups = GetSelectedScheduleRows()
                .Where(r => !r.IsBarmarkNull() && !string.IsNullOrEmpty(r.Barmark) && r.IsStriked == 0)
                .GroupBy(r => r.Barmark + "\u0001" + r.MemberTitle + "\u0001" + r.ReleaseNumber)
                .Where(g => g.Count() > 1);
            // The query is deferred, so it runs in the foreach below, after BeginUpdate and
            // FindMaximumScheduleLineNo.
            MmDataManager.BeginUpdate();
            MmDataManager.FindMaximumScheduleLineNo(drawingSheetId);
            foreach (var group in groups)
            {
                // The first line in ascending handle order keeps the combined bar set, and the
                // lines after it are merged into it.
                int firstLineNo = group.First().LineNo;
                int[] lineNos = group.Skip(1).Select(r => r.LineNo).ToArray();
                bool hasTaperedBar = false;
                bool isMainBarset = false;
                MmDataManager.IsMainTaperedBar(drawingSheetId, firstLineNo, ref hasTaperedBar, ref isMainBarset);
                // The plain CombineBarsets is used when the first line has no tapered bar or is
                // the main tapered bar set. Otherwise CombineTaperedBarsets does the merge.
                if ((hasTaperedBar && isMainBarset) || !hasTaperedBar)
                    MmDataManager.CombineBarsets(drawingSheetId, firstLineNo, lineNos);
                else
                    MmDataManager.CombineTaperedBarsets(drawingSheetId, firstLineNo, lineNos);
                combined = true;
            }
            MmDataManager.MmDataSet.UpdateModifiedData();
            MmDataManager.EndUpdate();
            // The view is rebuilt even when nothing was combined. The grid focus is not restored
            // here.
            MmDataManager.RefreshScheduleView();
            if (!combined)
                MessageBox.Show("The selected lines do not share a bar mark.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return combined;
        }

        private void menuItemInsertLineBelow_Click(object sender, EventArgs e)
        {
            // InsertNewScheduleLine reads this flag. The finally clears it even if the insert
            // throws, so a later plain insert goes above again.
            isInsertScheduleLineBelow = true;
            try
            {
                menuItemInsertLines_Click(sender, e);
            }
            finally
            {
                isInsertScheduleLineBelow = false;
            }
        }

        private void btnRibbonInsertLineBelow_Clicked(object sender, ItemClickEventArgs e)
        {
            menuItemInsertLineBelow_Click(sender, e);
        }

        private void barButtonUnCombine_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("barButtonUnCombine_Clicked", "");
            int drawingSheetId = GetDrawingSheetId();
            if (drawingSheetId == 0)
                return;
            // Extended-leg rows are removed before the focus and selection are read, so the saved
            // handle and the selected rows refer to the view without them.
            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            int focusedHandle = gridViewSchedulePage.FocusedRowHandle;
            int topRowIndex = gridViewSchedulePage.TopRowIndex;
            // Processes lines from the highest line number down, one uncombine per selected line.
            foreach (var row in GetSelectedScheduleRows().OrderByDescending(r => r.LineNo))
                MmDataManager.UncombineBarsets(drawingSheetId, row.LineNo);
            RestoreFocusAfterEdit(focusedHandle, topRowIndex);
            // Extended-leg rows are rebuilt last, and the line saved before their removal gets
            // focus again.
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
        }
        #endregion

        #region Commands joined to the code that does the work
        private void btnHighlightinDrawing_Clicked(object sender, ItemClickEventArgs e)
        {
            FireSelectionEvent();
        }

        private void menuHighLightBar_Click(object sender, EventArgs e)
        {
            FireSelectionEvent();
        }

        private void menuEditBarsInPropertyPalette_Click(object sender, EventArgs e)
        {
            EditbarsinPalette();
        }

        private void btnRibbonSearch_Clicked(object sender, ItemClickEventArgs e)
        {
            ShowSearchBar();
        }

        private void toolStripComboSearchString_TextChanged(object sender, EventArgs e)
        {
            ValidateSearchButton();
        }

        private void toolStripComboSearchString_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a search only while the search button is enabled. The key event args
            // are passed on as the click's EventArgs.
            if (e.KeyCode == Keys.Enter && toolStripButtonSearch.Enabled)
                toolStripButtonSearch_Click(sender, e);
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            SearchSchedule();
            UpdateSearchStringList();
        }

        private void btnDisplayExtendedLegDimsInMultipleRows_Clicked(object sender, ItemClickEventArgs e)
        {
            DisplayExtendedLegDimensionsInMultipleRows(true);
        }

        private void btnHideExtendedLegDimsInMultipleRows_Clicked(object sender, ItemClickEventArgs e)
        {
            DisplayExtendedLegDimensionsInMultipleRows(false);
        }

        private void btnResetFreeFormView_Clicked(object sender, ItemClickEventArgs e)
        {
            // The free-form default layout is the one saved to the registry on the first start.
            if (!string.IsNullOrEmpty(FreeFormScheduleLayoutRegistryLocation))
                barSetViewsAdvBandedGridView.RestoreLayoutFromRegistry(FreeFormScheduleLayoutRegistryLocation);
        }

        private void barButtonFormatSchedule_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("barButtonFormatSchedule_Clicked", "");
            // With no sheet (id 0) there is no sheet format to edit, so the dialog is not opened.
            if (GetDrawingSheetId() == 0)
                return;
            // Extended-leg rows are removed before the dialog and rebuilt after it, whether or not
            // the user presses OK.
            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            using (var formatSchedule = new FormatSchedule(this))
            {
                // The dialog edits the sheet's own format; a sheet without one starts from the
                // configured preset, as the dialog's Reset does.
                string scheduleFormat = string.Empty;
                MmDataManager.GetScheduleFormatOption(GetDrawingSheet(), ref scheduleFormat);
                if (string.IsNullOrEmpty(scheduleFormat))
                    MmDataManager.BuildFormatStringFromCurrentConfig(ref scheduleFormat);
                formatSchedule.DrawingSheet = GetDrawingSheet();
                formatSchedule.ScheduleFormat = scheduleFormat;
                // Any result other than OK discards the dialog's edits and leaves the sheet's
                // format untouched.
                if (MaterialManagerLib.ShowAcadModalDialog(formatSchedule) == DialogResult.OK)
                {
                    // OK leaves the edited format in the dialog; the sheet keeps it and is re-laid out.
                    MmDataManager.UpdateScheduleFormatOption(formatSchedule.DrawingSheet, formatSchedule.ScheduleFormat);
                    // A changed sort order, or OK from Sort, re-sorts the sheet as the Resort menu item does.
                    if (formatSchedule.DoSort || e.Item == barButtonSort)
                        Resort(false, FormattedSortOrder, false);
                    // The sheet id is read again after the resort, still from the focused drawing
                    // tree node.
                    UpdateScheduleForFormatOptionChanges(true, GetDrawingSheetId());
                    OnInvaildateSOD(GetDrawingSheet());
                }
            }
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
        }

        private void barButtonCustomise_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("barButtonCustomise_Clicked", "");
            // Each dialog event is relayed to the matching host event through a lambda. The
            // null-conditional calls do nothing when the host has no handler.
            var configManager = new ConfigurationDialogManager();
            configManager.SetDataManager(MmDataManager);
            configManager.m_sDataBaseName = DataBaseName;
            configManager.m_sDrawingSheetNo = GetDrawingSheet();
            configManager.m_sWorkingDir = WorkingDirectory;
            configManager.ConfigurationFileSaved += fileName => ConfigFileSaved?.Invoke(fileName);
            configManager.DimensionSketch += () => DimSketchChanged?.Invoke();
            configManager.ReleaseLabelColourOptionChanged += () => LabelColourChanged?.Invoke();
            configManager.ConfigurationDialogLoaded += () => ConfigurationDialogLoaded?.Invoke();
            configManager.RefreshOffcutListView += () => RefreshOffcutList?.Invoke();
            _mCommonDialogs.SetConfigurationDialog(configManager);
            configManager.DisplayDialog();
            // Only a true dialog status reloads the options and rebuilds the view.
            if (configManager.GetDialogStatus())
                UpdateGridForConfigChanges(true);
        }

        private void btnIssue_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnIssue_Clicked", "");
            var issueManager = new IssueScheduleDialogManager();
            issueManager.SetDataManager(MmDataManager);
            issueManager.CurrentDrawingSheetNo = GetDrawingSheet();
            issueManager.InvalidateSODHandler = OnInvaildateSOD;
            _mCommonDialogs.SetIssueScheduleDialog(issueManager);
            issueManager.DisplayDialog();
            // A true status rebuilds the view, so the trees and grids show the sheet's new issue
            // state.
            if (issueManager.GetDialogStatus())
                RefreshMMView();
        }

        private void btnUnissue_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnUnissue_Clicked", "");
            var unissueManager = new UnissueScheduleDialogManager();
            unissueManager.SetDataManager(MmDataManager);
            unissueManager.CurrentDrawingSheetNo = GetDrawingSheet();
            unissueManager.InvalidateSODHandler = OnInvaildateSOD;
            _mCommonDialogs.SetUnissueScheduleDialog(unissueManager);
            unissueManager.DisplayDialog();
            // A true status rebuilds the view, as after an issue.
            if (unissueManager.GetDialogStatus())
                RefreshMMView();
        }

        /// <summary>
        /// Orders the releases chosen in the order dialog: the host checks each release for
        /// unlabelled bars, the chosen production system's writer writes the file and marks the
        /// releases ordered, and the host is told of each one.
        /// </summary>
        private void btnOrderMaterials_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnOrderMaterials_Clicked", "");
            // A true result from GetWeightDiffInMMAndRc stops the order before the dialog is even
            // created.
            if (GetWeightDiffInMMAndRc())
                return;
            var orderManager = new OrderMaterialsDialogManager();
            orderManager.SetDataManager(MmDataManager);
            orderManager.ConfigurationDialogLoaded += () => ConfigurationDialogLoaded?.Invoke();
            _mCommonDialogs.SetOrderMaterialsDialog(orderManager);
            orderManager.DisplayDialog();
            // Cancelling the dialog ends the command without refreshing anything.
            if (!orderManager.GetDialogStatus())
                return;
            string[] releaseNos = null;
            orderManager.GetSelectedReleaseNos(ref releaseNos);
            string[] subReleaseNos = null;
            orderManager.GetSelectedSubReleaseNos(ref subReleaseNos);
            string uon = string.Empty;
            orderManager.GetUON(ref uon);
            string outputFile = string.Empty;
            orderManager.GetOutputPath(ref outputFile);
            // The dialog joins the folder and the file name with a backslash.
            outputFile = outputFile.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // Example: Out\Job12.csv gives OutputPath Out and OutputFileName Job12; the extension
            // is dropped.
            var orderData = new MmOrderData { OutputPath = System.IO.Path.GetDirectoryName(outputFile), OutputFileName = System.IO.Path.GetFileNameWithoutExtension(outputFile), ShowUiMsgBox = true };
            // Releases are read by index from the dialog's arrays. A null release list orders
            // nothing, and a null sub-release list gives every release a null SubRelease.
            for (int i = 0; i < (releaseNos ?? new string[0]).Length; i++)
            {
                bool unlabelledBarsFound = false;
                // The host's handler may set the ref flag. A release with unlabelled bars is
                // skipped here without a message, and only the rest are added to the order.
                ReleaseOrdering?.Invoke(releaseNos[i], ref unlabelledBarsFound);
                if (unlabelledBarsFound)
                    continue;
                orderData.AddReleaseOrderData(new MmReleaseOrderData { ReleaseNumber = releaseNos[i], SubRelease = subReleaseNos?[i], UniqueOrderNo = uon });
            }
            string[] orderedReleaseNos = null;
            // The writer fills orderedReleaseNos and returns a message. The message is shown only
            // when no release list came back at all.
            string message = OrderMaterials(orderManager.ProductionSystem, orderData, ref orderedReleaseNos);
            if (orderedReleaseNos == null && !string.IsNullOrEmpty(message))
                MessageBox.Show(message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // One ReleaseOrdered event is raised for each release the writer reports; with none
            // reported, nothing is raised.
            foreach (string releaseNo in orderedReleaseNos ?? new string[0])
                ReleaseOrdered?.Invoke(releaseNo);
            // The view is rebuilt and the order options updated even when nothing was ordered.
            RefreshMMView();
            EnableDisableOrderUnorderOptions();
        }

        /// <summary>
        /// Hands the order to the writer of the production system the order dialog names: the data
        /// manager's for CSF, Arma+, Shear97, aSa and Soulé, the library's for the others.
        /// </summary>
        private string OrderMaterials(string productionSystem, MmOrderData orderData, ref string[] orderedReleaseNos)
        {
            // The writers' job fields come from the drawing sheet's project data, as the Project Data dialog shows it.
            var h = new MmHeader();
            var footer = new MmFooter();
            // The sheet id comes from the focused drawing tree node, so the job fields belong to
            // the sheet now shown.
            MmDataManager.GetDrawingSheetHeaderAndFooter(GetDrawingSheetId(), ref h, ref footer);
            // Matched by exact, case-sensitive string equality on the production system text from
            // the order dialog.
            switch (productionSystem)
            {
                // This case uses the CSF writer with the sheet's job fields and CSF as the format
                // name.
                case "CADS-RC": return MmDataManager.OrderMaterialsCsf(orderData, new MmCsfInputData { JobNo = h.DisplayJobNumber, JobName = h.JobName, Customer = h.CustomerName,
                    DrawingNo = h.DrawingSheetNo, Date = h.DrawnDate, DrawnBy = h.DrawnBy }, "CSF", ref orderedReleaseNos);
                case "Arma+":
                // These two share the CSF writer with no job fields, and the system name itself is
                // passed as the format.
                case "Shear97": return MmDataManager.OrderMaterialsCsf(orderData, null, productionSystem, ref orderedReleaseNos);
                case "aSa": return MmDataManager.OrderMaterialsAsaCad(orderData, new MmAsaCadInputData { JobNumber = h.DisplayJobNumber, JobName = h.JobName, Customer = h.CustomerName,
                    DrawingNumber = h.DrawingSheetNo, DrawnBy = h.DrawnBy }, ref orderedReleaseNos);
                case "aSaRdx": return MmDataManager.OrderMaterialsAsaRdx(orderData, new MmAsaRdxInputData { JobId = h.DisplayJobNumber, JobName = h.JobName, CustomerName = h.CustomerName,
                    DrawingNo = h.DrawingSheetNo, DrawnBy = h.DrawnBy }, ref orderedReleaseNos);
                case "Soulé": return MmDataManager.OrderMaterialsSouleSle(orderData, new MmSouleSleInputData { JobNumber = h.DisplayJobNumber, JobName = h.JobName, DrawingNumber = h.DrawingSheetNo }, ref orderedReleaseNos);
                case "SouléXML": return MmDataManager.OrderMaterialsSouleXml(orderData, new MmSouleXmlInputData { JobNumber = h.DisplayJobNumber, JobName = h.JobName, DrawingNumber = h.DrawingSheetNo }, ref orderedReleaseNos);
                // From this case on, the library writes the file instead of the data manager; some
                // of its writers take job fields and some take none.
                case "Canada Wide": return MmLib.OrderMaterialsCanada(orderData, ref orderedReleaseNos);
                case "Excel": return MmLib.OrderMaterialsExcel(orderData, ref orderedReleaseNos);
                case "Harris": return MmLib.OrderMaterialsHarris(orderData, ref orderedReleaseNos);
                case "Pinnacle": return MmLib.OrderMaterialsPinnacle(orderData, new MmPinnacleInputData { JobNumber = h.DisplayJobNumber }, ref orderedReleaseNos);
                case "RMS": return MmLib.OrderMaterialsRms(orderData, new MmRmsInputData { ProjectName = h.JobName, Address = h.Address, DrawnBy = h.DrawnBy }, ref orderedReleaseNos);
                case "Romac": return MmLib.OrderMaterialsRomac(orderData, ref orderedReleaseNos);
            }
            // For an unmatched name the caller gets a null message, shows nothing and raises no
            // ReleaseOrdered, because orderedReleaseNos stays null.
            return null;
        }

        private void btnUnorderMaterials_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.MmLog_Info("btnUnorderMaterials_Clicked", "");
            var unorderManager = new UnorderMaterialsDialogManager();
            unorderManager.SetDataManager(MmDataManager);
            unorderManager.ReleaseUnordered += releaseNo => ReleaseUnOrdered?.Invoke(releaseNo);
            _mCommonDialogs.SetUnorderMaterialsDialog(unorderManager);
            unorderManager.DisplayDialog();
            if (unorderManager.GetDialogStatus())
            {
                RefreshMMView();
                // The order and unorder options are updated only after a successful dialog, once
                // the view is rebuilt.
                EnableDisableOrderUnorderOptions();
            }
        }

        private void btnRibbonPartialUnorderMaterial_Clicked(object sender, ItemClickEventArgs e)
        {
            btnUnorderMaterials_Clicked(sender, e);
        }

        /// <summary>
        /// Opens the dialog that the library asks for (order or unorder materials).
        /// </summary>
        public void InvokeOtherDialogs(MmDialogs dialogId)
        {
            // Other dialog ids are ignored. Both handlers are called with null event args, which
            // neither of them reads.
            switch (dialogId)
            {
                case MmDialogs.OrderMaterials:
                    btnOrderMaterials_Clicked(this, null);
                    break;
                case MmDialogs.UnorderMaterials:
                    btnUnorderMaterials_Clicked(this, null);
                    break;
            }
        }

        private void btnRibbonFormattedExcelPreview_Clicked(object sender, ItemClickEventArgs e)
        {
            // The export flag is set on the data manager before the shared formatted preview
            // handler runs.
            MmDataManager.ExporttoExcel = true;
            btnPreviewBarSchedReport_Clicked(sender, e);
        }

        private void btnRibbonFormattedPdfPreview_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.ExporttoPdf = true;
            btnPreviewBarSchedReport_Clicked(sender, e);
        }

        private void btnRibbonFreeFormExcelPreview_Clicked(object sender, ItemClickEventArgs e)
        {
            // The export flag is set before the free-form print preview handler runs, as for the
            // formatted previews.
            MmDataManager.ExporttoExcel = true;
            menuItemPrintPreview_Click(sender, e);
        }

        private void btnRibbonFreeFormPdfPreview_Clicked(object sender, ItemClickEventArgs e)
        {
            MmDataManager.ExporttoPdf = true;
            menuItemPrintPreview_Click(sender, e);
        }

        private void barButtonStockBarOptimiser_Clicked(object sender, ItemClickEventArgs e)
        {
            // The optimiser is a separate product; without its licence nothing runs.
            if (!IsCSBOLicensed)
            {
                MessageBox.Show("The stock bar optimiser is not licensed.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With a licence, only an information message is shown and nothing else runs.
            MessageBox.Show("The stock bar optimiser is not installed.", MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SetHelpInstalledPath()
        {
            string applicationPath = string.Empty;
            MmDataManager.GetApplicationPath(ref applicationPath);
            // The help path is set from the data manager's application path before every help
            // call.
            Help.SetInstalledPath(applicationPath);
        }

        private void btnHelpContents_Clicked(object sender, ItemClickEventArgs e)
        {
            SetHelpInstalledPath();
            // this.Handle makes the window the owner of the help viewer.
            Help.ShowMainHelp(this.Handle);
        }

        private void btnQuickGuide_Clicked(object sender, ItemClickEventArgs e)
        {
            SetHelpInstalledPath();
            Help.ShowHelp(this.Handle, "MM_Quick_Guide");
        }

        private void barButtonAbout_Clicked(object sender, ItemClickEventArgs e)
        {
            // The version of the assembly that holds MainForm, printed as
            // major.minor.build.revision.
            string version = typeof(MainForm).Assembly.GetName().Version.ToString();
            // The message title is the About button's caption with & removed and trailing dots
            // trimmed. Example: &About... becomes About.
            MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "{0}\nVersion {1}", this.Text, version), barButtonAbout.Caption.Replace("&", string.Empty).TrimEnd('.'), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Selection from the host
        /// <summary>
        /// Selects the schedule rows that hold the given bar sets (the host's selection).
        /// </summary>
        public void SelectBarsetRows(string[] barsetIds)
        {
            if (barsetIds == null || MmDataManager == null)
                return;
            m_bSelctingRows = true;
            try
            {
                // The previous selection is cleared first. A row is selected when any of its bar
                // set ids is in the requested list, so a line holding several bar sets matches on
                // any one of them.
                gridViewSchedulePage.ClearSelection();
                int firstHandle = -1;
                for (int handle = 0; handle < gridViewSchedulePage.RowCount; handle++)
                {
                    var row = gridViewSchedulePage.GetDataRow(handle) as MaterialDataSet.SchedulePageViewRow;
                    if (row == null)
                        continue;
                    string[] rowBarSetIds;
                    // Ids are looked up for each row by sheet id and line number. A null result
                    // skips the row.
                    MmDataManager.GetBarSetIDs(row.DrawingSheetId, row.LineNo, out rowBarSetIds);
                    if (rowBarSetIds != null && rowBarSetIds.Intersect(barsetIds).Any())
                    {
                        gridViewSchedulePage.SelectRow(handle);
                        if (firstHandle < 0)
                            firstHandle = handle;
                    }
                }
                // Focus moves to the first matching row. With no match, the selection stays empty
                // and the focus does not move.
                if (firstHandle >= 0)
                    gridViewSchedulePage.FocusedRowHandle = firstHandle;
            }
            finally
            {
                m_bSelctingRows = false;
            }
        }

        /// <summary>
        /// Selects the rows of the given bar sets and hands them to the host's property palette.
        /// </summary>
        public void EditBarsinPropertyPaletteRows(string[] barsetIds)
        {
            SelectBarsetRows(barsetIds);
            // The rows are selected first, so EditbarsinPalette works on the host's bar sets.
            EditbarsinPalette();
        }
        #endregion

        #region Production output helpers
        /// <summary>
        /// In the UK and Ireland without the extended bar dimensions licence, the R dimension is
        /// not part of the production output.
        /// </summary>
        internal static void ClearRDimFromProductionOutputDataIfUkAndNoExtendedLicense(MaterialDataManager dataManager, Cads.Rebar.ProductionOutputDataModel.ProductionOutputData outputData)
        {
            // A null data manager or null output returns without changing anything.
            if (dataManager == null || outputData == null)
                return;
            // Other countries, or a licensed Extended_Bar_Dimensions feature, keep every R value
            // as it is.
            if ((dataManager.Country == ECountry.UnitedKingdom || dataManager.Country == ECountry.Ireland)
                && !dataManager.IsFeatureLicensed(MmFeatures.Extended_Bar_Dimensions))
            {
                foreach (var barMark in outputData.BarMarks)
                {
                    // The R entry is set to 0, not removed. Bar marks without an R key are left
                    // untouched.
                    if (barMark.DimList.ContainsKey("R"))
                        barMark.DimList["R"] = 0;
                }
            }
        }
        #endregion
    }
}
