/*
 * Loads and reloads the main window's material view. It reads user flags from the XML
 * configuration into MmDataManager, prepares units and formats, builds the schedule sheet tree,
 * then filters two DataViews over MmDataManager.SchedulePageView according to the focused tree
 * node. LoadMaterialManager and ReloadMaterialManager run the same sequence (config flags, units,
 * tree load, per-node filtering, status bar, sub-release columns), and both stop early when
 * LoadScheduleSheetsTreeView returns false. The SetFocusFor methods focus the child node whose Id
 * matches the current drawing sheet, member, release, bid item or bid structure held by
 * MmDataManager. A list of line numbers is kept for each drawing sheet in segregatedLineNos; it is
 * created once on load and then read or replaced by sheet id.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using MaterialManager.DataManager;
using System.Resources;
using System.Data.OleDb;
using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Globalization;
using System.Reflection;
using DevExpress.XtraPrinting;

namespace MaterialManager
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the warning messages for first node
        /// </summary>
        private void SetTreeScheduleNodeWarnings()
        {
            // Any exception is swallowed, so a failure after the first assignment can leave
            // m_DwgFileNodeWarning updated while m_UnassignedNodeWarning keeps its earlier value.
            try
            {
                // Both warning texts come from the MaterialManager.MmResources resources of this
                // assembly, and each country case picks its own pair of keys.
                System.Resources.ResourceManager rm =
                    new System.Resources.ResourceManager("MaterialManager.MmResources",
                        System.Reflection.Assembly.GetExecutingAssembly());

                // With no data manager, both warning fields keep whatever they held before.
                if (MmDataManager != null)
                {
                    switch (MmDataManager.Country)
                    {
                        // British and Canadian_Metric fall through to the same UK texts, so they
                        // share one pair of warnings.
                        case ECountry.British:
                        case ECountry.Canadian_Metric:
                            m_DwgFileNodeWarning = rm.GetString("treeScheduleSheets_DwgFileNodeUKWarning");
                            m_UnassignedNodeWarning = rm.GetString("treeScheduleSheets_UnassignedUKWarning");
                            break;
                        case ECountry.American_US:
                            m_DwgFileNodeWarning = rm.GetString("treeScheduleSheets_DwgFileNodeUSWarning");
                            m_UnassignedNodeWarning = rm.GetString("treeScheduleSheets_UnassignedUSWarning");
                            break;
                        case ECountry.Indian:
                            m_DwgFileNodeWarning = rm.GetString("treeScheduleSheets_DwgFileNodeIndWarning");
                            m_UnassignedNodeWarning = rm.GetString("treeScheduleSheets_UnassignedIndWarning");
                            break;
                        // Any country not listed above, including values added to ECountry later,
                        // gets the default pair of texts.
                        default:
                            m_DwgFileNodeWarning = rm.GetString("treeScheduleSheets_DwgFileNodeDefaultWarning");
                            m_UnassignedNodeWarning = rm.GetString("treeScheduleSheets_UnassignedDefaultWarning");
                            break;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Focuses the tree node for MmDataManager.CurrentDrawingSheet and stores it in both
        /// dwgFocusedNode and DrawingFocusedNode. This relies on the children of the first root
        /// node being in the same order as the array returned by
        /// GetAllDrawingSheetsWithOutScheduleRefresh, because the array index is used directly as
        /// the child index. With an empty tree nothing changes.
        /// </summary>
        public void SetFocusForCurrentsheettreeview()
        {
            if (treeScheduleSheets.Nodes.Count > 0)
            {
                if (treeScheduleSheets.Nodes[0].HasChildren)
                {
                    MaterialManager.DataManager.MmDrawingSheet[] arrDwgSheets=null;
                    // The array is filled through the ref parameter, and the loop below reads its
                    // Length without checking for null.
                    MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref arrDwgSheets);

                    for (int iNodeCnt = 0; iNodeCnt < arrDwgSheets.Length; iNodeCnt++)
                    {
                        // The loop does not break, so if several sheets share the current sheet
                        // number the last one wins. For example, matches at indexes 1 and 3 leave
                        // focus on child 3.
                        if (arrDwgSheets[iNodeCnt].DrawingSheetNo == MmDataManager.CurrentDrawingSheet)
                        {
                            treeScheduleSheets.SetFocusedNode(treeScheduleSheets.Nodes[0].Nodes[iNodeCnt]);
                            dwgFocusedNode = treeScheduleSheets.Nodes[0].Nodes[iNodeCnt];
							DrawingFocusedNode = treeScheduleSheets.Nodes[0].Nodes[iNodeCnt];
                        }
                    }
                }   
                else
                {
                    // A root with no children stands for the whole drawing file, so the root
                    // itself becomes the focused node.
                    treeScheduleSheets.SetFocusedNode(treeScheduleSheets.Nodes[0]);
                    dwgFocusedNode = treeScheduleSheets.Nodes[0];
                    DrawingFocusedNode = treeScheduleSheets.Nodes[0];
                }               
            }
        }

        /// <summary>
        /// Expands the first root node and focuses the child whose node Id equals the id
        /// MmDataManager reports for CurrentMember. It returns true only when such a child is
        /// found. It returns false when no child matches, and also when the root has no children,
        /// in which case the root is focused. The tree must have at least one root node, because
        /// Nodes[0] is read before the try block.
        /// </summary>
        public bool SetFocusForCurrentMemberTreeView()
        {
            if (treeList_Members.Nodes[0].HasChildren)
            {
                try
                {
                    treeList_Members.Nodes[0].Expanded = true;
                    
                    int memberId = 0;
                    // The member id is filled through the ref parameter and stays 0 if the call
                    // does not set it.
                    MmDataManager.GetMemberId(MmDataManager.CurrentMember, ref memberId);
                    for(int i=0; i<treeList_Members.Nodes[0].Nodes.Count; i++)
                    {
                        // The comparison is with the tree node's Id, so node Ids in this tree must
                        // line up with member ids for the match to succeed.
                        if(treeList_Members.Nodes[0].Nodes[i].Id == memberId)
                        {
                            treeList_Members.FocusedNode = treeList_Members.Nodes[0].Nodes[i];
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure inside the search is rethrown as MmException with the same
                    // message and the original exception as inner exception.
                    throw new MmException(e.Message, e);
                }
            }
            else
            {
                treeList_Members.FocusedNode = treeList_Members.Nodes[0];
            }

            // Reached when no child matched or when the root had no children; focus stays wherever
            // it was in the first case.
            return false;
        }

        /// <summary>
        /// Same pattern as the member tree, applied to treeList2. The release to match is built
        /// from CurrentRelease and CurrentSubRelease together.
        /// </summary>
        public bool SetFocusForCurrentReleaseTreeView()
        {
            if (treeList2.Nodes[0].HasChildren)
            {
                try
                {
                    treeList2.Nodes[0].Expanded = true;

                    var releaseId = 0;
                    // The id lookup takes the display release number, which combines release and
                    // sub-release, so a sub-release resolves to its own node rather than its
                    // parent release.
                    var displayReleaseNumber = MmDataManager.GetDisplayReleaseNumber(MmDataManager.CurrentRelease, MmDataManager.CurrentSubRelease);
                    MmDataManager.GetReleaseId(displayReleaseNumber, ref releaseId);
                    for (var i = 0; i < treeList2.Nodes[0].Nodes.Count; i++)
                    {
                        if (treeList2.Nodes[0].Nodes[i].Id == releaseId)
                        {
                            treeList2.FocusedNode = treeList2.Nodes[0].Nodes[i];
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new MmException(e.Message, e);
                }
            }
            else
            {
                treeList2.FocusedNode = treeList2.Nodes[0];
            }

            return false;
        }

        /// <summary>
        /// Same pattern as the member tree, applied to treelistBidItem. The id is the return value
        /// of GetBidItemId instead of a ref argument.
        /// </summary>
        public bool SetFocusForCurrentBitItemTreeView()
        {
            if (treelistBidItem.Nodes[0].HasChildren)
            {
                try
                {
                    treelistBidItem.Nodes[0].Expanded = true;

                    var bidItemId = 0;
                    // The initial 0 is overwritten straight away by the lookup result.
                    bidItemId = MmDataManager.GetBidItemId(MmDataManager.CurrentBidItem);
                    for (var i = 0; i < treelistBidItem.Nodes[0].Nodes.Count; i++)
                    {
                        if (treelistBidItem.Nodes[0].Nodes[i].Id == bidItemId)
                        {
                            treelistBidItem.FocusedNode = treelistBidItem.Nodes[0].Nodes[i];
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new MmException(e.Message, e);
                }
            }
            else
            {
                treelistBidItem.FocusedNode = treelistBidItem.Nodes[0];
            }

            return false;
        }
        /// <summary>
        /// Same pattern as the bid item tree, applied to treelistBidStructure, matching the id of
        /// CurrentBidStructure.
        /// </summary>
        public bool SetFocusForCurrentBitStructureTreeView()
        {
            if (treelistBidStructure.Nodes[0].HasChildren)
            {
                try
                {
                    treelistBidStructure.Nodes[0].Expanded = true;

                    var bidItemId = 0;
                    // The local is named bidItemId but holds the bid structure id used for the
                    // match.
                    bidItemId = MmDataManager.GetBidStructureId(MmDataManager.CurrentBidStructure);
                    for (var i = 0; i < treelistBidStructure.Nodes[0].Nodes.Count; i++)
                    {
                        if (treelistBidStructure.Nodes[0].Nodes[i].Id == bidItemId)
                        {
                            treelistBidStructure.FocusedNode = treelistBidStructure.Nodes[0].Nodes[i];
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new MmException(e.Message, e);
                }
            }
            else
            {
                treelistBidStructure.FocusedNode = treelistBidStructure.Nodes[0];
            }

            return false;
        }

        /// <summary>
        /// Adds one SegregatedLineNumbers entry per drawing sheet, keyed by DrawingSheetId, each
        /// with a fresh empty ArrayList. Entries are appended without clearing segregatedLineNos
        /// first.
        /// </summary>
        private void InitialiseSegregatedLineNos()
        {
            MmDrawingSheet[] arrDwgSheets = null;
            MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref arrDwgSheets);

            for (var iNodeCnt = 0; iNodeCnt < arrDwgSheets.Length; iNodeCnt++)
            {
                SegregatedLineNumbers slNos;
                slNos = new SegregatedLineNumbers();
                slNos.DwgSheetId = arrDwgSheets[iNodeCnt].DrawingSheetId;
                slNos.LinesNosForSegregation = new ArrayList();

                // If an id is already present from an earlier call, the Get and Set methods below
                // keep using the earlier entry, because both stop at the first match.
                segregatedLineNos.Add(slNos);
            }
        }

        /// <summary>
        /// Looks up the line-number list for a drawing sheet id by linear search. If no entry has
        /// that id, arrayLineNos is left exactly as the caller passed it. For example, a caller
        /// that passes null for an unknown id gets null back.
        /// </summary>
        private void GetSegregatedLineNos(int dwgSheetId, ref ArrayList arrayLineNos)
        {
            var slNos = new SegregatedLineNumbers();

            for (var i = 0; i < segregatedLineNos.Count; i++)
            {
                slNos = (SegregatedLineNumbers)segregatedLineNos[i];
                if (slNos.DwgSheetId == dwgSheetId)
                {
                    // The stored ArrayList reference is handed out, so changes the caller makes to
                    // it change the list kept in segregatedLineNos.
                    arrayLineNos = slNos.LinesNosForSegregation;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the line-number list of the first entry with a matching sheet id. An unknown id
        /// changes nothing and adds no entry.
        /// </summary>
        private void SetSegregatedLineNos(int dwgSheetId, ArrayList arrayLineNos)
        {
            var slNos = new SegregatedLineNumbers();

            for (var i = 0; i < segregatedLineNos.Count; i++)
            {
                slNos = (SegregatedLineNumbers)segregatedLineNos[i];
                if (slNos.DwgSheetId == dwgSheetId)
                {
                    slNos.LinesNosForSegregation = arrayLineNos;
                    // The updated entry is written back at index i, so the new list is in the
                    // collection even when the element was read out as a copy.
                    segregatedLineNos[i] = slNos;
                    break;
                }
            }
        }

		#region LoadMaterialManager
        /// <summary>
        /// Runs the full first load of the window. It reads configuration flags, sets units and
        /// formats, builds the schedule tree and restores focus (a stored dwgFocusedNode is looked
        /// up by using its Id as a visible index). It then runs auto-combine when configured, binds
        /// the views, filters them for the focused node and selects the first row. IsMMLoaded is
        /// set only when the whole sequence completes.
        /// </summary>
        public void LoadMaterialManager()
        {
            ProjectID = MmDataManager.JobFilter;
            DrawingFileID = MmDataManager.DrawingFileIdFilter;

			// ReadXMLFile
			MmDataManager.LoadXMLConfig(MmDataManager.MmConfigManager.XMLFileName);

			// AutoCombineBars
			string tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/Always");
			// "UserVal" names the attribute read at each token path, and the same attribute name
			// is used for every flag below.
			string configValue = "UserVal";
			string retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            // Only the exact strings "true" and "false" change a flag. Any other value, or a
            // missing one, leaves the flag as it already was on MmDataManager.
            if (retValue == "true")
            {
                MmDataManager.Always = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.Always = false;
            }

			tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PlacingSOD");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.PlacingSOD = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.PlacingSOD = false;
            }

            // Extended leg dims
            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DisplayExtendedLegDimsInMultipleRows");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            // Unlike the flags around it, this one becomes false for any value other than "true",
            // including a missing value.
            MmDataManager.DisplayExtendedLegDimsInMultipleRows = retValue == "true";
            // Called after the flag is set so the button visibility reflects the value just read.
            RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility();
            
            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PrintScheduleReports");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.TakingPrintout = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.TakingPrintout = false;
            }

			tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/IssueSchedule");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.IssueSchedule = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.IssueSchedule = false;
            }

			tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ProductionOutputFile");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.ProductionOutput = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.ProductionOutput = false;
            }

			tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ElectronicOutputFile");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.ElectronicOutput = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.ElectronicOutput = false;
            }

			tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
			configValue = "UserVal";
			retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.IssueTypeRevision = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.IssueTypeRevision = false;
            }

            // Units are set up before anything reads display units or weight precision further
            // down.
            SetupUnitsManager();
            SetStrikeOutFormat(); // Set the strikeout format
            // IsScheduleLengthFixed fills linesPerPage through the ref parameter, and that value
            // is then copied to MmDataManager.ConfigLinesPerPage.
            fixedScheduleLength = IsScheduleLengthFixed(ref linesPerPage);
            
            MmDataManager.ConfigLinesPerPage = linesPerPage;

            _mCommonDialogs.SetDataManager(MmDataManager);            

            // The total-weight precision picks the decimal places of the group sum on
            // DispTotalWeight. For example, with precision 2 a group summing to 1234.5 shows
            // 1234.50. Any precision other than 1, 2 or 3 adds no group summary.
            switch (MmDataManager.MmUnitsManager.TotalWeightPrecision)
            {
                case 1: barSetViewsAdvBandedGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, "DispTotalWeight",
                            null, "'Total Weight : {0:0.0}'", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 2: barSetViewsAdvBandedGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, "DispTotalWeight",
                            null, "'Total Weight : {0:0.00}'", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 3: barSetViewsAdvBandedGridView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, "DispTotalWeight",
                            null, "'Total Weight : {0:0.000}'", System.Globalization.CultureInfo.InvariantCulture);
                    break;
            }

            

            // The warning label and its icon start hidden; the per-node branches below decide
            // whether to show them.
            this.FormattedViewWarningLabel.Visible = false;
            this.InfoIconLabel.Visible = false;

            // The formatted tab is enabled and selected as the starting state, and the node
            // branches may switch to tab 1 later.
            xtraTabControl1.TabPages[0].PageEnabled = true;
            xtraTabControl1.SelectedTabPageIndex = 0;

            // In case of a bad connection in QSS or in normal production settings,
            // check whether the schedule sheets treeview has already been loaded partially.
            // If so load the schedule that was previously focused, else exit.
            if (!LoadScheduleSheetsTreeView())
            {
                // When the tree load fails, focus returns to the previously focused drawing node,
                // tab 1 is shown and the menus are refreshed. Everything below is skipped,
                // including InitialiseSegregatedLineNos, auto-combine and setting IsMMLoaded.
                this.treeScheduleSheets.SetFocusedNode(DrawingFocusedNode);
                this.xtraTabControl1.SelectedTabPageIndex = 1;
                // Enable/Disable other options of menu
                EnableDisableOptions();
                TogglePrintPreviewMenu();
                return;
            }

            // The focused node is set from the stored node, so ctrl-P (print preview) and
            // ctrl-F (free form preview) load the selected sheet.

            if(dwgFocusedNode != null)
                treeScheduleSheets.SetFocusedNode(treeScheduleSheets.GetNodeByVisibleIndex(dwgFocusedNode.Id));
            else if (treeScheduleSheets.Nodes.Count > 0)
            {
                // With no stored node, focus goes to the first sheet under the root, or to the
                // root itself when it has no children. Both node fields are updated so later
                // previews load that sheet.
                if (treeScheduleSheets.Nodes[0].HasChildren)
                {
                    treeScheduleSheets.SetFocusedNode(treeScheduleSheets.Nodes[0].Nodes[0]);
                    dwgFocusedNode = treeScheduleSheets.Nodes[0].Nodes[0];
                    DrawingFocusedNode = treeScheduleSheets.Nodes[0].Nodes[0];
                }
                else
                {
                    treeScheduleSheets.SetFocusedNode(treeScheduleSheets.Nodes[0]);
                    dwgFocusedNode = treeScheduleSheets.Nodes[0];
                    DrawingFocusedNode = treeScheduleSheets.Nodes[0];
                }
            }
            
            // The four unit labels are collected for the status bar. For example, with units mm,
            // kg, t and mm the panel reads "Dimension units:mm  Weight units:kg  Total Weight
            // units:t  Bar size units:mm".
            string sDimensionUnits = MmDataManager.MmUnitsManager.GetDimensionDisplayUnits();
            string sWeightUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits();
            string sTotalWtUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits(true);
            string sBarSizeUnits = MmDataManager.GetBarSizeConfig();
            sStatusPrompt = string.Format(CultureInfo.InvariantCulture, "Dimension units:{0}  Weight units:{1}  Total Weight units:{2}  Bar size units:{3}", sDimensionUnits, sWeightUnits, sTotalWtUnits, sBarSizeUnits);
            statusBar1.Panels[0].Text = sStatusPrompt;

            // Support print preview and free form preview toggling
            TogglePrintPreviewMenu();

            // The per-sheet line-number lists are created here, after the tree has loaded
            // successfully.
            InitialiseSegregatedLineNos();

            // When AutoCombineBars/Always was read as true, every drawing sheet is auto-combined
            // with BBSuggestsNew before the views are bound.
            if (MmDataManager.Always)
            {
                // Get all drawing sheets and run AutoCombineBars algorithm
                MmDrawingSheet[] arrDwgSheets = null;
                MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref arrDwgSheets);
                for (var iNodeCnt = 0; iNodeCnt < arrDwgSheets.Length; iNodeCnt++)
                    MmDataManager.AutoCombine(EAutocombine.BBSuggestsNew, arrDwgSheets[iNodeCnt].DrawingSheetNo);
            }

            // Preset format options are applied to all sheets before the schedule data is attached
            // to the DataViews.
            InvokePresetFormatOptionsForAllDrawingSheets();

            // Both DataViews share MmDataManager.SchedulePageView as their table; each one filters
            // it separately.
            dataViewSchedulePage.Table = MmDataManager.SchedulePageView;

            // Called between the two bindings, after dataViewSchedulePage has its table.
            GetConvertedTotalWeight();

            dataViewBarsetView.Table = MmDataManager.SchedulePageView;

            // Support for free form editing view in report preview

            // If dwg sheet node of tree is focused then load the free form editing view
            if (treeScheduleSheets.FocusedNode.Level == 0)
            {
                // A drawing-file node (level 0) is shown through the free form view; its warning
                // is shown only if the formatted tab is currently selected.
                if(xtraTabControl1.SelectedTabPageIndex == 0)
                    ShowWarningLable(m_DwgFileNodeWarning);

                LoadDrawingFileFreeFormView();
            }
            // meaning if unassigned mt category node is focused display the free form bpg included view
            else if (treeScheduleSheets.FocusedNode.Level == 1 && (int)treeScheduleSheets.FocusedNode.Tag == 1)
            {
                // Level 1 with Tag 1 is the unassigned category node. If the formatted tab is
                // disabled at this point, it is enabled and the unassigned warning is shown;
                // otherwise the warning stays hidden.
                if (xtraTabControl1.TabPages[0].PageEnabled == false)
                {
                    xtraTabControl1.TabPages[0].PageEnabled = true;
                    
                    ShowWarningLable(m_UnassignedNodeWarning);
                }
                else
                {
                    this.FormattedViewWarningLabel.Visible = false;
                    this.InfoIconLabel.Visible = false;
                }

                if (xtraTabControl1.SelectedTabPageIndex != 1)
                    xtraTabControl1.SelectedTabPageIndex = 1;

                string sDwgSheetNo = string.Empty;
				// The drawing sheet number for id 1 is fetched through the ref parameter, and the
				// filter below is built from it.
				MmDataManager.GetDrawingSheetNo(1, ref sDwgSheetNo);

                // The filter keeps rows of that sheet with a differing Barmark and IsStriked '0'.
                // The sheet number is passed through DoubleQuotes before it goes inside the
                // single-quoted literal.
                var filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' and Barmark <> '{1}' and IsStriked = '0'", DoubleQuotes(sDwgSheetNo), null);
                RefreshScheduleView(dataViewBarsetView, filterCriteria);
                // The same filter goes on the schedule page view, so both views show the same
                // rows.
                dataViewSchedulePage.RowFilter = filterCriteria;
            }
			else
			{
                // Any other node is a schedule sheet: the formatted tab is shown without a
                // warning.
                xtraTabControl1.TabPages[0].PageEnabled = true;
                xtraTabControl1.SelectedTabPageIndex = 0;
                HideWarningLable();      
                // Filtering only happens when IsScheduleSheetPresent returns true; otherwise the
                // views keep their current filters.
                if (IsScheduleSheetPresent())
                {
                    // The sheet number is read from treeListColumn4 of the focused node, and both
                    // DataViews are then filtered to rows whose DrawingSheetNo equals it.
                    string sDwgSheetNo = treeScheduleSheets.FocusedNode.GetValue(treeListColumn4).ToString();
                    dataViewSchedulePage.RowFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(sDwgSheetNo));
                    var filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(sDwgSheetNo));
                    RefreshScheduleView(dataViewBarsetView, filterCriteria);
                }
			}

            // Focus and the first-row selection go to the grid on the active tab. Tab 0 holds
            // gridViewSchedulePage, and the other tab holds the banded bar-set view.
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                gridCtrlSchedulePage.Select();

                // Row handle 0 is selected only when rows exist, so an empty filter result leaves
                // the grid without a focused row.
                if (gridViewSchedulePage.RowCount > 0)
                {
                    gridViewSchedulePage.FocusedRowHandle = 0;
                    gridViewSchedulePage.SelectRow(0);

                    // To refresh the BPG included view gird view according to row cnt
                    gridViewSchedulePage_customMouseup();
                }
                // Invalidate repaints the grid whether or not a row was selected.
                gridViewSchedulePage.Invalidate();
            }
            else
            {
                barsetViewsGridControl.Focus();

                if (barSetViewsAdvBandedGridView.RowCount > 0)
                {
                    barSetViewsAdvBandedGridView.FocusedRowHandle = 0;
                    barSetViewsAdvBandedGridView.SelectRow(0);
                }
                barSetViewsAdvBandedGridView.Invalidate();
            }

            // The sub-release columns in both grids are shown, and offered in the column
            // customization form, only when sub-releases are enabled.
            colSubRelease.Visible = MmDataManager.IsSubReleaseEnabled;
            colSubRelease.OptionsColumn.ShowInCustomizationForm = MmDataManager.IsSubReleaseEnabled;
            colSubRelease1.Visible = MmDataManager.IsSubReleaseEnabled;
            colSubRelease1.OptionsColumn.ShowInCustomizationForm = MmDataManager.IsSubReleaseEnabled;
            // dwgTreeOnLoad is cleared and IsMMLoaded set last, so they change only when every
            // step above ran without the early return.
            dwgTreeOnLoad = false;
            MmDataManager.IsMMLoaded = true;
        }
		#endregion

        /// <summary>
        /// Applies a row filter to the given view and then refreshes the surrounding UI.
        /// </summary>
        private void RefreshScheduleView(DataView scheduleView, string filterCriteria)
        {
            // The filter is set first, so the search bar hide and the header and footer refreshes
            // that follow run after the view's rows have changed.
            scheduleView.RowFilter = filterCriteria;
            HideSearchBar();
            RefreshFreeFormColumnHeaderAndFooter();
            RefreshFormattedColumnHeader();
        }

		#region Re-LoadMaterialManager
        /// <summary>
        /// Runs the load sequence again for a new filter or job. It re-reads the same configuration
        /// flags except DisplayExtendedLegDimsInMultipleRows. It clears and rebuilds the schedule
        /// tree, rebinds both DataViews and filters them for the focused node. It also syncs the
        /// extended bar dims columns. Weight summaries, auto-combine, segregated line numbers, row
        /// selection and IsMMLoaded are not handled in this method.
        /// </summary>
        public void ReloadMaterialManager()
        {
            ProjectID = MmDataManager.JobFilter;
            DrawingFileID = MmDataManager.DrawingFileIdFilter;


            // ReadXMLFile
            MmDataManager.LoadXMLConfig(MmDataManager.MmConfigManager.XMLFileName);

            // AutoCombineBars
            string tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/Always");
            // Flags follow the same rule as on first load: only "true" or "false" change a value,
            // and anything else keeps the current setting.
            string configValue = "UserVal";
            string retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.Always = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.Always = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PlacingSOD");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.PlacingSOD = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.PlacingSOD = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/PrintScheduleReports");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.TakingPrintout = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.TakingPrintout = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/IssueSchedule");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.IssueSchedule = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.IssueSchedule = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ProductionOutputFile");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.ProductionOutput = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.ProductionOutput = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("AutoCombineBars/AtSpecificInstance/ElectronicOutputFile");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.ElectronicOutput = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.ElectronicOutput = false;
            }

            tokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/RevisionLevelsForEachIssueType");
            configValue = "UserVal";
            retValue = MmDataManager.MmConfigManager.GetAttribConfigValue(tokenPath, configValue);
            if (retValue == "true")
            {
                MmDataManager.IssueTypeRevision = true;
            }
            else if (retValue == "false")
            {
                MmDataManager.IssueTypeRevision = false;
            }

            // Units, strikeout format and lines per page are refreshed from the newly loaded
            // configuration before the tree is rebuilt.
            SetupUnitsManager();
            SetStrikeOutFormat(); // Set the strikeout format
            fixedScheduleLength = IsScheduleLengthFixed(ref linesPerPage);
            MmDataManager.ConfigLinesPerPage = linesPerPage;

            _mCommonDialogs.SetDataManager(MmDataManager);


            // The tree is emptied before LoadScheduleSheetsTreeView repopulates it, so nodes from
            // the previous load are not kept.
            treeScheduleSheets.ClearNodes();

            try
            {
                // The table is set to null and then reassigned, so the view is attached again to
                // whatever SchedulePageView now returns; any exception during this is ignored.
                dataViewSchedulePage.Table = null;
                dataViewSchedulePage.Table = MmDataManager.SchedulePageView;
            }
            catch (System.Exception) { }

            dataViewBarsetView.Table = MmDataManager.SchedulePageView;

            // Enable both bpg and free form view
            xtraTabControl1.TabPages[0].PageEnabled = true;

            // In case of a bad connection in QSS or in normal production settings,
            // if the schedule sheets treeview hasn't been loaded due to a database connection failure,
            // exit from it and open the focused schedule sheet.
            if (!LoadScheduleSheetsTreeView())
            {
                // On a failed tree load, focus returns to the previously focused drawing node and
                // tab 1 is shown. The method then returns without filtering or updating the status
                // bar.
                this.treeScheduleSheets.SetFocusedNode(DrawingFocusedNode);
                this.xtraTabControl1.SelectedTabPageIndex = 1;
                // Enable/Disable other options of menu
                EnableDisableOptions();
                TogglePrintPreviewMenu();
                return;
            }


            // If dwg sheet node of tree is focused then load the free form editing view
            if (treeScheduleSheets.FocusedNode.Level == 0)
            {
                // Enable both bpg nad free form view
                xtraTabControl1.TabPages[0].PageEnabled = true;

                // Unlike the first load, the drawing-file warning is shown here whichever tab is
                // selected.
                ShowWarningLable(m_DwgFileNodeWarning);
                LoadDrawingFileFreeFormView();
            }
            // meaning if unassigned mt category node is focused display the free form bpg included view
            else if (treeScheduleSheets.FocusedNode.Level == 1 && (int)treeScheduleSheets.FocusedNode.Tag == 1)
            {
                // The unassigned category node switches to tab 1 and leaves the warning label as
                // it is.
                if (xtraTabControl1.SelectedTabPageIndex != 1)
                    xtraTabControl1.SelectedTabPageIndex = 1;

                string sDwgSheetNo = string.Empty;
                MmDataManager.GetDrawingSheetNo(1, ref sDwgSheetNo);
                // Same filter as on first load: rows of the sheet with id 1 that have a differing
                // Barmark and IsStriked '0'.
                var filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}' and Barmark <> '{1}' and IsStriked = '0'", DoubleQuotes(sDwgSheetNo), null);
                RefreshScheduleView(dataViewBarsetView, filterCriteria);
                dataViewSchedulePage.RowFilter = filterCriteria;
            }
            else
            {
                // For a schedule sheet node, the warning is hidden and the formatted tab is
                // selected before filtering.
                HideWarningLable();
                xtraTabControl1.TabPages[0].PageEnabled = true;
                xtraTabControl1.SelectedTabPageIndex = 0;
                if (IsScheduleSheetPresent())
                {
                    // Both views are filtered to the sheet number held in treeListColumn4 of the
                    // focused node, but only when a schedule sheet is present.
                    string sDwgSheetNo = treeScheduleSheets.FocusedNode.GetValue(treeListColumn4).ToString();
                    dataViewSchedulePage.RowFilter = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(sDwgSheetNo));
                    var filterCriteria = string.Format(CultureInfo.InvariantCulture, "DrawingSheetNo = '{0}'", DoubleQuotes(sDwgSheetNo));
                    RefreshScheduleView(dataViewBarsetView, filterCriteria);
                }
            }

            // The status bar text is rebuilt because units may have changed with the reloaded
            // configuration.
            string sDimensionUnits = MmDataManager.MmUnitsManager.GetDimensionDisplayUnits();
            string sWeightUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits();
            string sTotalWtUnits = MmDataManager.MmUnitsManager.GetWeightDisplayUnits(true);
            string sBarSizeUnits = MmDataManager.GetBarSizeConfig();
            sStatusPrompt = string.Format(CultureInfo.InvariantCulture, "Dimension units:{0}  Weight units:{1}  Total Weight units:{2}  Bar size units:{3}", sDimensionUnits, sWeightUnits, sTotalWtUnits, sBarSizeUnits);
            statusBar1.Panels[0].Text = sStatusPrompt;

            // Support print preview and free form preview toggling
            TogglePrintPreviewMenu();
        
            // Synchronise the extended bar dims dynamic columns to the MM grid view
            SyncExtendedBarDimsDynamicColumnsToMmGridView();
            
            // The sub-release columns in both grids are shown, and offered for customization,
            // according to the reloaded IsSubReleaseEnabled value.
            colSubRelease.Visible = MmDataManager.IsSubReleaseEnabled;
            colSubRelease.OptionsColumn.ShowInCustomizationForm = MmDataManager.IsSubReleaseEnabled;
            colSubRelease1.Visible = MmDataManager.IsSubReleaseEnabled;
            colSubRelease1.OptionsColumn.ShowInCustomizationForm = MmDataManager.IsSubReleaseEnabled;
        }
		#endregion
    }
}
