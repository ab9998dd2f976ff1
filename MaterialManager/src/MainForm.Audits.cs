/*
 * Audit and search helpers for the main form. Each Get…Status method reads the focused node of one
 * navigation tree and builds a list of scope keys: every drawing sheet, release, member, bid item
 * or bid structure when the root node is focused, otherwise only the focused entry. It then audits
 * each key in turn. For each key, the BarSchedulePreview handler reports unlabeled bar sets, and
 * the data manager reports incomplete dimensions or quantities for that key's id. The scan stops
 * at the first key that raises any flag, so the out values describe that key. If no key raises a
 * flag, they describe the last key audited, or are all false when no key was audited. The
 * remaining helpers hide the search bar and read the search settings from configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonDialogsLibrary;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Microsoft.Win32;
using MaterialManager.DataManager;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;

namespace MaterialManager
{
    public partial class MainForm : Form
    {
		#region Declarations
		/// <summary>
		/// Static, so one counter value is shared by every MainForm instance; it starts at 1.
		/// </summary>
		private static int _CSODefaultFilenameID = 1;
		#endregion
		#region Private structures
		/// <summary>
		/// Pairs a drawing sheet id with a line number as one value; as a struct it is copied on
		/// assignment.
		/// </summary>
		private struct BarSetUniqueData
		{
            public int iDrawingSheetId;
            public int iLineNo;
            /// <summary>
            /// Sets both fields, so no instance built this way is left half-filled.
            /// </summary>
            public BarSetUniqueData(int iDwgId, int iLNo)
			{
                iDrawingSheetId = iDwgId;
                iLineNo = iLNo;
			}
		};
		#endregion

        #region "Methods"
        /// <summary>
        /// Hides the search bar
        /// </summary>
        private void HideSearchBar()
		{
			// Only MmException is caught and shown to the user; any other exception reaches the
			// caller.
			try
			{
				// While a schedule is being edited with the search bar enabled, the bar stays
				// visible and neither grid's selection is touched.
				if (showSearchBarOnEditingSchedule) { return; }
				// The ribbon search item is validated before the strip is hidden and the
				// selections are reset.
				ValidateSearchRibbonItem();

                toolStripSearch.Visible = false;
                // Each grid drops its multi-row search selection and falls back to its first row
                // (handle 0).
                gridViewSchedulePage.ClearSelection();
                gridViewSchedulePage.SelectRow(0);
                barSetViewsAdvBandedGridView.ClearSelection();
                barSetViewsAdvBandedGridView.SelectRow(0);
			}
            catch (MmException exceptionErr)
            {
                MessageBox.Show(exceptionErr.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		/// <summary>
		/// Get the Search Option List from Config
		/// </summary>
		private string[] GetSearchOptionListConfig()
		{
			// Stays null if the config read throws, so callers must handle a null array as well as
			// an empty one.
			string[] arrSearchOptionList = null;
			try
			{
				// Each Option element under this token path contributes one entry to the returned
				// array.
				var tXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Schedules/Search/Options");
				const string tElementName = "Option";
				arrSearchOptionList = MmDataManager.MmConfigManager.GetOptionAttribValues(tXmlTokenPath, tElementName);
			}
            catch (MmException exceptionErr)
            {
                MessageBox.Show(exceptionErr.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			return arrSearchOptionList;
		}

		/// <summary>
		/// Underlying values follow declaration order: ByBarMark 0, ByShapeCode 1, ByBarSize 2,
		/// ByBarGrade 3.
		/// </summary>
		private enum ScheduleSearchOptionEnum
		{
			ByBarMark,
			ByShapeCode,
			ByBarSize,
			ByBarGrade
		}

		private string GetSearchOptionConfig()
		{
			// Returned as empty when the config read fails, so an empty result cannot be told
			// apart from an unset UserVal attribute.
			string strSearchOption = string.Empty;
			try
			{
				var tXmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("Schedules/Search");
				const string tAttribName = "UserVal";
				strSearchOption = MmDataManager.MmConfigManager.GetAttribConfigValue(tXmlTokenPath, tAttribName);
			}
            catch (MmException exceptionErr)
            {
                MessageBox.Show(exceptionErr.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			return strSearchOption;
		}

		#region Logic for Drawing Sheets

		/// <summary>
		/// Example: root focused with sheets "A1", "" and "B2". The blank "" is skipped and A1 is
		/// audited; if A1 has an unlabeled set, the loop breaks and B2 is never audited.
		/// </summary>
		private void GetIncompleteBarStatusInDrawingTreeView(out bool unlabeledBarSetFound, out bool incompleteDimensions, out bool incompleteQuantity)
        {
           List<string> drawingSheetsList = GetDrawingSheetsList();
           unlabeledBarSetFound = false;
           incompleteDimensions = false;
           incompleteQuantity = false;
            // Blank sheet numbers are filtered out before any audit runs.
            foreach (string drawingSheetNo in drawingSheetsList.Where(drawingSheetNo => !string.IsNullOrWhiteSpace(drawingSheetNo)))
            {
                // incompleteQuantity is passed by ref and is not reset inside the audit, but it is
                // always false on entry, because any true value ends the loop.
                AuditBarSetForDrawingSheet(drawingSheetNo, out unlabeledBarSetFound, out incompleteDimensions, ref incompleteQuantity);

                if (unlabeledBarSetFound || incompleteDimensions || incompleteQuantity) { break; }
            }
        }

        private List<string> GetDrawingSheetsList()
        {
            List<string> drawingSheetNumbers = new List<string>();
            // Unlike the other trees, this check uses only the node level, with no file-name
            // check. Level 0 means the root node, so every sheet in the data store is audited.
            if (treeScheduleSheets.FocusedNode.Level == 0)
            {
                MmDrawingSheet[] mmDrawingSheets = null;
                MmDataManager.GetAllDrawingSheets(ref mmDrawingSheets);
                // When the data manager leaves the array null, the list stays empty and the caller
                // audits nothing.
                if (mmDrawingSheets != null)
                {
                    drawingSheetNumbers = mmDrawingSheets.Select(sheet => sheet.DrawingSheetNo).ToList();
                }
            }
            else
            {
                // A child node stands for a single sheet, taken from the current selection.
                drawingSheetNumbers.Add(GetDrawingSheet());
            }
            return drawingSheetNumbers;
        }

        private void AuditBarSetForDrawingSheet(string drawingSheetNo, out bool unlabeledBarSetFound, out bool incompleteDimensions,
            ref bool incompleteQuantity)
        {
            unlabeledBarSetFound = false;
            incompleteDimensions = false;
            // Without a subscribed handler, unlabeledBarSetFound keeps its false value. The scope
            // enum is passed as its integer value.
            BarSchedulePreview?.Invoke(drawingSheetNo, Convert.ToInt32(ESearchScope.DrawingSheet), ref unlabeledBarSetFound);
            int drawingsheetId = 0;
            // The id starts at 0; the incomplete-bar-set check receives whatever id the lookup
            // leaves here.
            MmDataManager.GetDrawingSheetId(drawingSheetNo, ref drawingsheetId);
            MmDataManager.IsAnyIncompleteBarsetAtDrawingSheet(drawingsheetId, ref incompleteDimensions, ref incompleteQuantity);
        }
        #endregion Logic for Drawing Sheets

        #region Logic for Releases

        private void GetIncompleteBarStatusInReleasesTreeView(out bool unlabeledBarSetFound, out bool incompleteDimensions, out bool incompleteQuantity)
        {
            // A node must be focused and have a value in column 0; this value selects the scope
            // and, for a child, names the release.
            string currentRelease = treeList2.FocusedNode.GetValue(treeList2.Columns[0]).ToString();
            List<MmMaterialRelease> releaseList = GetReleaseNumbersList(currentRelease);

            unlabeledBarSetFound = false;
            incompleteDimensions = false;
            incompleteQuantity = false;
            foreach (var release in releaseList)
            {
                // Releases with a blank number are skipped and not audited.
                if (!string.IsNullOrWhiteSpace(release.ReleaseNumber))
                {
                    // The audit and the id lookup use the display form that combines release and
                    // sub-release, not the bare release number.
                    var displayReleaseString = MmDataManager.GetDisplayReleaseNumber(release.ReleaseNumber, release.SubRelease);
                    AuditBarSetsForRelease(displayReleaseString, out unlabeledBarSetFound, out incompleteDimensions, out incompleteQuantity);
                    if (unlabeledBarSetFound || incompleteDimensions || incompleteQuantity) { break; }
                }
            }
        }

        /// <summary>
        /// Gets the list of release numbers from tree view for Audit Bar Status
        /// </summary>
        /// <returns>releaseNumbersFromTreeList</returns>
        private List<MmMaterialRelease> GetReleaseNumbersList(string currentRelease)
        {
            List<MmMaterialRelease> releaseNumbersFromTreeList = new List<MmMaterialRelease>();
            // All releases are loaded only when the focused text passes the drawing-file-name
            // check and the node is the root. Otherwise the focused node is treated as one
            // release.
            if (MmDataManager.CheckForDrawingFileName(currentRelease) && treeList2.FocusedNode.Level == 0)
            {
                MmMaterialRelease[] releasesFromDb = null;
                MmDataManager.GetAllReleases(ref releasesFromDb, true);
                if (releasesFromDb != null)
                {
                    releaseNumbersFromTreeList = releasesFromDb.ToList();
                }
            }
            else
            {
                // The sub-release comes from its own column and becomes empty when that cell is
                // null, so a release without a sub-release is still audited.
                var releaseModel = new MmMaterialRelease() { ReleaseNumber = currentRelease, SubRelease = treeList2.FocusedNode.GetValue(treeListColumnSubRelease)?.ToString() ?? string.Empty };
                releaseNumbersFromTreeList.Add(releaseModel);
            }
            return releaseNumbersFromTreeList;
        }

        /// <summary>
        /// Audits the BarSets for selected release
        /// </summary>
        private void AuditBarSetsForRelease(string displayReleaseNo, out bool unlabeledBarSetFound, out bool incompleteDimensions,
            out bool incompleteQuantity)
        {
            // All three flags are reset here, so each release is audited independently of earlier
            // ones.
            unlabeledBarSetFound = false;
            incompleteDimensions = false;
            incompleteQuantity = false;
            BarSchedulePreview?.Invoke(displayReleaseNo, Convert.ToInt32(ESearchScope.Release), ref unlabeledBarSetFound);
            int releaseId = 0;
            // A release id of 0 is what the incomplete check receives if the lookup does not set
            // it.
            MmDataManager.GetReleaseId(displayReleaseNo, ref releaseId);
            MmDataManager.IsAnyIncompleteBarsetAtRelease(releaseId, ref incompleteDimensions, ref incompleteQuantity);
        }

        #endregion Logic for Releases

        #region Logic for Members

        private void GetIncompleteBarStatusInMemberTreeView(out bool unlabeledBarSetFound, out bool incompleteDimensions, out bool incompleteQuantity)
        {
            // The focused node's first-column text is either the drawing file name at the root or
            // a member title.
            string currentMember = treeList_Members.FocusedNode.GetValue(treeList_Members.Columns[0]).ToString();
            var Memberlist = GetMembersList(currentMember);
            unlabeledBarSetFound = false;
            incompleteDimensions = false;
            incompleteQuantity = false;
            foreach (var member in Memberlist)
            {
                if (!string.IsNullOrWhiteSpace(member))
                {
                    // incompleteQuantity goes by ref, as in the drawing-sheet audit, and is false
                    // on entry because a true value ends the loop.
                    AuditBarSetsForMember(member, out unlabeledBarSetFound, out incompleteDimensions, ref incompleteQuantity);
                    if (unlabeledBarSetFound || incompleteDimensions || incompleteQuantity) { break; }
                }
            }
        }

        /// <summary>
        /// Gets the list of member numbers from tree view for Audit Bar Status
        /// </summary>
        /// <returns>memberNumbersFromTreeList</returns>
        private List<string> GetMembersList(string currentMember)
        {
            List<string> memberNumbersFromTreeList = new List<string>();
            // Both conditions must hold to audit every member; any other node audits only the
            // focused title.
            if (MmDataManager.CheckForDrawingFileName(currentMember) && treeList_Members.FocusedNode.Level == 0)
            {
                MmMember[] membersFromDb = null;
                MmDataManager.GetAllMembers(ref membersFromDb, true);
                if (membersFromDb != null)
                {
                    // Members are keyed by title, and the title is later resolved to an id for the
                    // incomplete check.
                    memberNumbersFromTreeList = membersFromDb.Select(member => member.MemberTitle).ToList();
                }
            }
            else
            {
                memberNumbersFromTreeList.Add(currentMember);
            }
            return memberNumbersFromTreeList;
        }

        /// <summary>
        /// Audits the BarSets for selected member
        /// </summary>
        private void AuditBarSetsForMember(string member, out bool unlabeledBarSetFound, out bool incompleteDimensions,
            ref bool incompleteQuantity)
        {
            unlabeledBarSetFound = false;
            incompleteDimensions = false;
            // Scope Member tells the preview handler to resolve the string as a member title.
            BarSchedulePreview?.Invoke(member, Convert.ToInt32(ESearchScope.Member), ref unlabeledBarSetFound);
            int memberid = 0;
            MmDataManager.GetMemberId(member, ref memberid);
            MmDataManager.IsAnyIncompleteBarsetAtMember(memberid, ref incompleteDimensions, ref incompleteQuantity);
        }
        #endregion Logic for Members

        #region Logic for BidItems

        /// <summary>
        /// Bid items have no dimension check; only unlabeled bar sets and incomplete quantities are
        /// reported.
        /// </summary>
        private void GetIncompleteBarStatusInBidItemTreeView(out bool unlabeledBarSetFound, out bool incompleteQuantity)
        {
            string currentbid = treelistBidItem.FocusedNode.GetValue(treelistBidItem.Columns[0]).ToString();
            var bidlist = GetBidItemList(currentbid);
            unlabeledBarSetFound = false;
            incompleteQuantity = false;
            incompleteQuantity = false;
            foreach (var bid in bidlist)
            {
                // Blank bid entries are skipped.
                if (!string.IsNullOrWhiteSpace(bid))
                {
                    AuditBarSetsForBidItem(bid, out unlabeledBarSetFound, out incompleteQuantity);
                    if (unlabeledBarSetFound || incompleteQuantity) { break; }
                }
            }
        }

        /// <summary>
        /// Gets the list of bid items from tree view for Audit Bar Status
        /// </summary>
        private List<string> GetBidItemList(string currentbidItem)
        {
            List<string> bids = new List<string>();
            if (MmDataManager.CheckForDrawingFileName(currentbidItem) && treelistBidItem.FocusedNode.Level == 0)
            {
                // The list comes directly from the data manager, replacing the empty list created
                // above.
                bids = MmDataManager.GetAllBidItems();
            }
            else
            {
                bids.Add(currentbidItem);
            }
            return bids;
        }

        /// <summary>
        /// Audits the BarSets for selected BidItem
        /// </summary>
        private void AuditBarSetsForBidItem(string bid, out bool unlabeledBarSetFound, out bool incompleteQuantity)
        {
            unlabeledBarSetFound = false;
            incompleteQuantity = false;
            BarSchedulePreview?.Invoke(bid, Convert.ToInt32(ESearchScope.BidItem), ref unlabeledBarSetFound);
            // Here the id is returned rather than filled through a ref argument, unlike the sheet,
            // release and member lookups.
            var bidId = MmDataManager.GetBidItemId(bid);
            MmDataManager.IsAnyIncompleteBarsetAtBidItem(bidId, ref incompleteQuantity);
        }
        #endregion Logic for BidItems

        #region Logic for BidStructures

        private void GetIncompleteBarStatusInBidStructureTreeView(out bool unlabeledBarSetFound, out bool incompleteQuantity)
        {
            // A node must be focused; its first-column value names the bid structure or the
            // drawing file at the root.
            string currentbidstructure = treelistBidStructure.FocusedNode.GetValue(treelistBidStructure.Columns[0]).ToString();
            var bidstructurelist = GetBidStructureList(currentbidstructure);
            unlabeledBarSetFound = false;
            incompleteQuantity = false;
            incompleteQuantity = false;
            foreach (var bidstructure in bidstructurelist)
            {
                if (!string.IsNullOrWhiteSpace(bidstructure))
                {
                    AuditBarSetsForBidStructure(bidstructure, out unlabeledBarSetFound, out incompleteQuantity);
                    if (unlabeledBarSetFound || incompleteQuantity) { break; }
                }
            }
        }

        /// <summary>
        /// Gets the list of bid structures from tree view for Audit Bar Status
        /// </summary>
        private List<string> GetBidStructureList(string currentbidStructure)
        {
            List<string> bidstructures = new List<string>();
            // At the root this loads every bid structure from the data manager.
            if (MmDataManager.CheckForDrawingFileName(currentbidStructure) && treelistBidStructure.FocusedNode.Level == 0)
            {
                bidstructures = MmDataManager.GetAllBidStructures();
            }
            // If the root yields no structures, or a child node is focused, the focused text
            // itself becomes the single audit key.
            if(bidstructures.Count == 0)
            {
                bidstructures.Add(currentbidStructure);
            }
            return bidstructures;
        }

        /// <summary>
        /// Audits the BarSets for selected BidStructure
        /// </summary>
        private void AuditBarSetsForBidStructure(string bidStructure, out bool unlabeledBarSetFound, out bool incompleteQuantity)
        {
            unlabeledBarSetFound = false;
            incompleteQuantity = false;
            // Only the unlabeled flag comes from the handler; the quantity flag comes from the
            // data manager call below.
            BarSchedulePreview?.Invoke(bidStructure, Convert.ToInt32(ESearchScope.BidStructure), ref unlabeledBarSetFound);
            var bidStructureId = MmDataManager.GetBidStructureId(bidStructure);
            MmDataManager.IsAnyIncompleteBarsetAtBidStructure(bidStructureId, ref incompleteQuantity);
        }
        #endregion Logic for BidStructures

        #region ribbon controls event
        /// <summary>
        /// Values follow declaration order, from All at 0 to BidStructure at 5, one per navigation
        /// panel page.
        /// </summary>
        private enum NavigationPanelPageEnum
		{
			All,
			DrawingSheet,
			Release,
			Member,
			BidItem,
			BidStructure
		}
		#endregion

		#region "Events"

		/// <summary>
		/// ComVisible(false) keeps this delegate type out of COM type information; handlers receive
		/// a release number.
		/// </summary>
		[ComVisible(false)]
        public delegate void OrderedEventHandler(string releaseNumber);

        [ComVisible(false)]
        public delegate void UnOrderedEventHandler(string releaseNumber);

        /// <summary>
        /// Handlers receive the move target as a string.
        /// </summary>
        [ComVisible(false)]
        public delegate void MmEventHandlerToMoveControl(string moveControl);

        /// <summary>
        /// Handlers receive a single string argument.
        /// </summary>
        [ComVisible(false)]
        public delegate void MmEventHandlerToGetCadsRcTotalWeight(string temp);
        #endregion
        #endregion
    }
}
