/*
 * Handles the main form's events and keeps the form, the schedule grids, the navigation trees and
 * MmDataManager in step. On close, the grid and navigation layouts are saved and the window bounds
 * are written to the current user's registry. On activation, the m_bReloadData and m_bRefresh
 * flags decide whether to do a full reload or a lighter refresh. The tree of the active navigation
 * group is then rebuilt with its focused node restored, grid focus is restored, and both flags are
 * cleared. A tab change filters dataViewSchedulePage by the node focused in the active group. The
 * print buttons set MmDataManager.PrintReport and then reuse the preview handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Globalization;

using Microsoft.Win32;


using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using MaterialManager.DataManager;


namespace MaterialManager
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Event Handlers
		/// <summary>
		/// Saves the layouts first, then the window size and position as strings. The strings are
		/// only written to the registry under the conditions checked below.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
        {
            SaveFreeFormScheduleSessionLayout(true);
            SaveFormattedScheduleSessionLayout(true);
            SaveNavigationPanelLayout(true, false);

            // Invariant culture keeps the stored text the same in every locale. For example, a
            // window placed left of the primary monitor at X = -8 is stored as "-8".
            string sHeight = this.Size.Height.ToString(CultureInfo.InvariantCulture);
            string sWidth = this.Size.Width.ToString(CultureInfo.InvariantCulture);
            string sLocX = this.Location.X.ToString(CultureInfo.InvariantCulture);
            string sLocY = this.Location.Y.ToString(CultureInfo.InvariantCulture);

            // OpenSubKey opens the key read-only and is used only to test that the base key
            // exists. Nothing is written when it is missing. Nothing is written while the form is
            // minimized either, because a minimized form's Size and Location are not its normal
            // bounds and would be restored wrongly.
            RegistryKey rkMMBase = Registry.CurrentUser.OpenSubKey(@"Software\Ralnelix");
            if (rkMMBase != null && this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                // Open the registry path first.
                RegistryKey rkAppBase = Registry.CurrentUser.CreateSubKey(@"Software\Ralnelix\UserAppData");
                // CreateSubKey above opens the UserAppData key for writing, or creates it. Each
                // value is stored as a string.
                rkAppBase.SetValue("AppDataHeight", sHeight);
                rkAppBase.SetValue("AppDataWidth", sWidth);
                rkAppBase.SetValue("AppDataLocX", sLocX);
                rkAppBase.SetValue("AppDataLocY", sLocY);
            }
        }

		/// <summary>
		/// Opens the project data dialog modally. The schedule grid's focused row and selected rows
		/// are captured before the dialog opens and reapplied after it closes. The handles are
		/// reapplied exactly as captured, so if the dialog changed the rows they may now point at
		/// different lines.
		/// </summary>
		private void barButtonProjectData_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            int iFocusedIndex = gridViewSchedulePage.FocusedRowHandle;
		    int[] indexes = gridViewSchedulePage.GetSelectedRows();
            ProjectDataDialog pDataDialog = new ProjectDataDialog();
            pDataDialog.MmDataManager = MmDataManager;
            // Forwards the dialog's InvalidateSOD notifications to this form's own InvalidateSOD
            // event through OnInvaildateSOD.
            pDataDialog.InvalidateSOD += new InvalidateSODDelegate(OnInvaildateSOD);
            this.InvokeSpecificInfoDialog(null, 1);
            // Blocks until the dialog is closed. Only after that are focus and selection put back.
            MaterialManagerLib.ShowAcadModalDialog(pDataDialog);
            gridViewSchedulePage.FocusedRowHandle = iFocusedIndex;
            if (indexes != null)
            {
                // Reselects each handle that was selected before. Any selection the grid already
                // has is not cleared first.
                for (int i = 0; i < indexes.Length; i++)
                {
                    gridViewSchedulePage.SelectRow(indexes[i]);
                }
            }
            // Forces a repaint so the restored focus and selection, and any data changed in the
            // dialog, show at once.
            gridViewSchedulePage.Invalidate();
		}

        /// <summary>
        /// Relays a drawing sheet string from the project data dialog to this form's InvalidateSOD
        /// subscribers. The null check skips raising the event when nothing has subscribed.
        /// </summary>
        private void OnInvaildateSOD(string sDwgSheet)
        {
            if (this.InvalidateSOD != null)
            {
                InvalidateSOD(sDwgSheet);
            }
        }

		/// <summary>
		/// handles banded gridview custom display event.
		/// </summary>
		private void barSetViewsAdvBandedGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
            // Maps the data source index to this view's row handle. A negative handle means the
            // row has no data row in this view, so the grid's default text is kept.
            int iRowHandle = barSetViewsAdvBandedGridView.GetRowHandle(e.ListSourceRowIndex);
            if (iRowHandle < 0)
            {
                return;
            }
            // Obtain the underlying data row object 
            Object obj = barSetViewsAdvBandedGridView.GetDataRow(iRowHandle);
            if (obj == null)
            {
                return;
            }
            // The view is expected to be bound to SchedulePageView rows. A row of any other type
            // would make this cast throw.
            MaterialDataSet.SchedulePageViewRow dr = (MaterialDataSet.SchedulePageViewRow)obj;

            string strDisplayText = string.Empty;

            // Only lines with a barmark get formatted text. For lines without one, every column
            // keeps the grid's default text.
            if (!dr.IsBarmarkNull())
            {
                // Extended dimension columns are named with extdColumnNamePrefix followed by the
                // data column name. Removing the prefix gives the name used to read the row.
                // Replace removes every occurrence of the prefix, not only the leading one.
                if (MmDataManager.ExtendedBarDimensionsFeatureEnabled && MmDataManager.ExtendedBarDimensions.Count > 0 && e.Column.Name.StartsWith(extdColumnNamePrefix))
                {
                    string columnName = e.Column.Name.Replace(extdColumnNamePrefix, "");
                    double dimValue = 0;
                    // Once the column is a known extended dimension, the method always returns
                    // after this block, even when the value does not parse. The fixed-column
                    // checks below never see such columns. If the value does not parse as a
                    // double, the display text is left unchanged.
                    if (MmDataManager.ExtendedBarDimensions.Contains(columnName))
                    {
                        if (double.TryParse(dr[columnName].ToString(), out dimValue))
                        {
                            // A zero dimension is shown as a single space so that an unused leg
                            // appears empty. Any other value goes through the units manager. For
                            // example, 0 becomes " ", while 250 becomes whatever
                            // GetFormattedDimension writes into strDisplayText.
                            if (dimValue == 0)
                            {
                                e.DisplayText = " ";
                            }
                            else 
                            {
                                MmDataManager.MmUnitsManager.GetFormattedDimension(dimValue, ref strDisplayText);
                                e.DisplayText = strDisplayText;
                            }
                        }
                        return;
                    }
                }
                // Each fixed leg column (A to K, O, R and Length) follows one pattern. The value
                // is formatted by the units manager, and then the text is replaced by a single
                // space when the raw value is 0. The formatting call runs even when its result is
                // thrown away.
                if (e.Column.Name == "colA1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.A, ref strDisplayText);
                    if (dr.A == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colB1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.B, ref strDisplayText);
                    if (dr.B == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colC1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.C, ref strDisplayText);
                    if (dr.C == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colD1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.D, ref strDisplayText);
                    if (dr.D == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colE1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.E, ref strDisplayText);
                    if (dr.E == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colF1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.F, ref strDisplayText);
                    if (dr.F == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colG1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.G, ref strDisplayText);
                    if (dr.G == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colH1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.H, ref strDisplayText);
                    if (dr.H == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colI1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.I, ref strDisplayText);
                    if (dr.I == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colJ1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.J, ref strDisplayText);
                    if (dr.J == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colK1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.K, ref strDisplayText);
                    if (dr.K == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colO1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.O, ref strDisplayText);
                    if (dr.O == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colR1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.R, ref strDisplayText);
                    if (dr.R == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                    // When DisableRDimension is set, the R column is blanked whatever its value.
                    // This overrides the formatted text chosen just above.
                    if (MmDataManager.DisableRDimension)
                    {
                        e.DisplayText = " ";
                    }
                }
                else if (e.Column.Name == "colLength1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.Length, ref strDisplayText);
                    if (dr.Length == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column == gridColFreeFormGrossLength)
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.GrossLength, ref strDisplayText);
                    if (dr.Length == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column == gridColFreeFormNetLength)
                {
                    MmDataManager.MmUnitsManager.GetFormattedDimension(dr.NetLength, ref strDisplayText);
                    if (dr.Length == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (string.Equals(e.Column.Name, "colTotalLength"))
                {
                    // Totals use the units manager's separate total-dimension formatter, so they
                    // can be shown differently from single bar lengths. A zero total is still
                    // blanked.
                    MmDataManager.MmUnitsManager.GetFormattedTotalDimension(dr.TotalLength, ref strDisplayText);
                    if (dr.TotalLength == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colUnitWeight1")
                {
                    // Weight per bar and total weight use the weight formatters rather than the
                    // dimension ones. The same zero-to-blank rule applies.
                    MmDataManager.MmUnitsManager.GetFormattedWeight(dr.WeightPerBar, ref strDisplayText);
                    if (dr.WeightPerBar == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
                else if (e.Column.Name == "colTotalWeight1")
                {
                    MmDataManager.MmUnitsManager.GetFormattedTotalWeight(dr.TotalWeight, ref strDisplayText);
                    if (dr.TotalWeight == 0)
                    {
                        e.DisplayText = " ";
                    }
                    else
                    {
                        e.DisplayText = strDisplayText;
                    }
                }
            }
		}
		#endregion Event Handlers

        /// <summary>
        /// Builds the connection details and paths for the weight report dialog, registers the
        /// dialog with the common dialogs object and shows it. The OleDbConnection is only used to
        /// hold the connection string. It is never opened and is disposed straight after the string
        /// is read back.
        /// </summary>
        private void barButtonItemWgtReports_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WeightReportDialogManager wrDialog = new WeightReportDialogManager();
            _mCommonDialogs.SetWeightReportDialog(wrDialog);

            OleDbConnection oleDB = new OleDbConnection();
            // The Jet OLE DB connection string uses DataBaseName as its data source. In the
            // verbatim string each doubled quote stands for one quote character, so the password
            // and similar fields are set to empty quoted values.
            oleDB.ConnectionString = string.Format(CultureInfo.InvariantCulture, @"Provider=Microsoft.Jet.OLEDB.4.0;Password="""";User ID=Admin;Data Source={0};Mode=Share Deny None;Extended Properties="""";Jet OLEDB:System database="""";Jet OLEDB:Registry Path="""";Jet OLEDB:Database Password="""";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password="""";Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False", DataBaseName);
            string sAccessConnectionString = oleDB.ConnectionString;
            oleDB.Dispose();

            // update the Report dialog class with the data. 
            wrDialog.m_sConnectionString = sAccessConnectionString;
            wrDialog.m_sDataBaseName = DataBaseName;
            wrDialog.m_sDrawingSheetNo = GetDrawingSheet();
            wrDialog.m_sProjectID = ProjectID;
            // The report template folder is appended to WorkingDirectory with no separator added,
            // so WorkingDirectory is expected to end with a backslash.
            wrDialog.m_sReportTemplateDir = this.WorkingDirectory + "Templates\\Reports\\";
            
            InvokeSpecificInfoDialog(null, 1);
            // Shown only after every field it reads has been set above.
            wrDialog.DisplayDialog();
        }

        /// <summary>
        /// Removes the blank schedule lines made for extended barmarks on the current drawing sheet
        /// before the schedule view is refreshed. The refreshed view is therefore built without
        /// them. The multi-row extended leg display is then refreshed.
        /// </summary>
        private void btnRefresh_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MmDataManager.DeleteAllExtendedBarmarkBlankScheduleLines(GetDrawingSheetId());
            MmDataManager.RefreshScheduleView();
            RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
        }

        /// <summary>
        /// Returns true when the caller may go on. If no Barset row has DrawingSheetId 1 (which the
        /// message treats as the unassigned sheet), it returns true without asking. Otherwise the
        /// user is asked, and only Yes returns true. For example, three such bars and a No answer
        /// give false. The caption depends on MmDataManager.Country.
        /// </summary>
        private bool WarnForBarsinUnassginedDrawingSheet()
        {
            DataRow[] rows = MmDataManager.MmDataSet.Barset.
                Select("DrawingSheetId = 1");
            if (rows != null && rows.Length > 0)
            {
                string sCaption = "RALNELIX RC Warning";
                if (MmDataManager.Country == ECountry.ERebarCADCountry)
                {
                    sCaption = "RebarCAD Warning";
                }
                DialogResult msgRes = MessageBox.Show("One or more bars are found in unassigned drawing sheet. Do you want to proceed regardless?", sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (msgRes == System.Windows.Forms.DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when MmDataManager reports a difference in total weight, and
        /// PrintMenuItem_Click then skips printing. onGetRCWeight is always called first, before
        /// the comparison. OncontrolMove is called, with an empty string, only when a difference is
        /// reported.
        /// </summary>
        private bool GetWeightDiffInMMAndRc()
        {
            string sMessage = string.Empty;
            onGetRCWeight(sMessage);
            if (MmDataManager.WarnForDifferenceInTotalWeightBetweenRcAndMM())
            {
                string diff = string.Empty;
                OncontrolMove(diff);
                return true;
            }
           
            return false;
        }

        /// <summary>
        /// Prints the schedule grid through a DevExpress printable link and the print dialog. If
        /// the grid is hidden or cannot be printed, nothing happens. The wait cursor set here is
        /// not restored in this method; PrintMenuItem_Click restores it.
        /// </summary>
        private void PrintSchedule()
        {
            this.InvokeSpecificInfoDialog(null, 10);
            Cursor.Current = Cursors.WaitCursor;
            if (barsetViewsGridControl.Visible && barsetViewsGridControl.IsPrintingAvailable)
            {
                // The link is given its own new PrintingSystem, and its document is created from
                // the current grid contents before the print dialog opens.
                PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
                link.Component = barsetViewsGridControl;
                link.CreateDocument();
                link.PrintingSystem.PrintDlg();
            }
        }

        /// <summary>
        /// Saves the current cursor and puts it back at the end, whether or not printing took
        /// place.
        /// </summary>
        private void PrintMenuItem_Click(object sender, ItemClickEventArgs e)
        {
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (!GetWeightDiffInMMAndRc())
            {
                PrintSchedule();
            }
            Cursor.Current = cur;
        }

        private void btn_RemovePageBreak_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon button reuses the menu handler. ItemClickEventArgs is passed where that
            // handler takes EventArgs.
            menuRemovePageBreak_Click(sender, e);
        }
        
        /// <summary>
        /// Logs the action, then removes page breaks. Just before, the blank extended barmark lines
        /// are deleted and the focused line number is updated. Straight after, the multi-row
        /// extended leg display is refreshed and the focused line number is reset.
        /// </summary>
        private void menuRemovePageBreak_Click(object sender, System.EventArgs e)
        {
            MmDataManager.MmLog_Info("menuRemovePageBreak_Click", "");
            DeleteAllExtendedBarmarkBlankScheduleLinesAndUpdateFocusedLineNo();
            RemovePageBreak();
            RefreshDisplayExtendedLegDimensionsInMultipleRowsAndResetFocusedLineNo();
        }

        /// <summary>
        /// Runs each time the form is activated. The stock bar optimiser and extended leg button
        /// states are updated on every activation. The reload and refresh work runs only when a
        /// flag is set.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // The stock bar optimiser is offered only for ECadsreinforceCountry; for every other
            // country it is hidden.
            if (MmDataManager.Country == ECountry.ECadsreinforceCountry)
            {
                // Counts schedule lines that are not struck through and have LineType 1 or more.
                // For example, five rows that are all struck through give 0, and the button is
                // disabled.
                int lineCount = MmDataManager.MmDataSet.SchedulePageView.Where(spvRow => spvRow.IsStriked == 0 && spvRow.LineType >= 1).Select(spvRow => spvRow.LineNo).Count();
                if (GetActiveGridView().RowCount == 0 || lineCount == 0 || FormattedViewWarningLabel.Visible)
                {
                    barButtonStockBarOptimiser.Enabled = false;
                }
                else
                {
                    barButtonStockBarOptimiser.Enabled = true;
                }
            }
            else
            {
                barButtonStockBarOptimiser.Visibility = BarItemVisibility.Never;
            }
            RefreshDisplayExtendedLegDimsInMultipleRowsButtonVisibility();
            // If MmDataManager has not loaded, both flags are forced on, which leads to a full
            // reload below.
            if (!MmDataManager.IsMMLoaded)
            {
                m_bReloadData = true;
                m_bRefresh = true;
            }
            
            if (m_bReloadData || m_bRefresh)
            {
                ValidateSearchRibbonItem();

                bool bReloaded = false;
                
                // Reads the AlwaysIssueSchedule setting. The exact text "true" disables issue and
                // unissue on both the menu and the ribbon. Any other non-empty value enables them.
                // An empty value, or any exception while reading the config, leaves the buttons as
                // they were and the reload goes on.
                try
                {
                    string strPath = MmDataManager.MmConfigManager.GetXmlTokenPath("IssueRevision/AlwaysIssueSchedule");
                    string strXMLAttribute = "UserVal";
                    string AlwaysIssueSchedule = MmDataManager.MmConfigManager.GetAttribConfigValue(strPath, strXMLAttribute);

                    if (!string.IsNullOrEmpty(AlwaysIssueSchedule))
                    {
                        if (AlwaysIssueSchedule == "true")
                        {
                            btnIssue.Enabled = false;
                            btnRibbonIssue.Enabled = false;
                            btnUnissue.Enabled = false;
                            btnRibbonUnissue.Enabled = false;
                        }
                        else
                        {
                            btnIssue.Enabled = true;
                            btnRibbonIssue.Enabled = true;
                            btnUnissue.Enabled = true;
                            btnRibbonUnissue.Enabled = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
                int prevTreeIndex;
                int prevDwgIndex;
                int prevDwgRevIndex;
                int prevMemDwgIndex;
                int prevMemRevIndex;
                int prevRelDwgIndex;
                int prevRelDwgRevIndex;
                NavBarGroup oseActiveGroup;
                // Records the tree and grid focus before anything is reloaded, so that
                // SetFocusOnGridViews can restore it afterwards.
                GetFocusDetailsOfMMView(out prevTreeIndex, out prevDwgIndex, out prevDwgRevIndex, out prevMemDwgIndex, out prevMemRevIndex, out prevRelDwgIndex, out prevRelDwgRevIndex, out oseActiveGroup);
                               
                // A full reload takes precedence. bReloaded makes the refresh branch and the tree
                // rebuild below be skipped.
                if (m_bReloadData)
                {
                    LoadMaterialManager();
                    bReloaded = true;
                }

                if (m_bRefresh && !bReloaded )
                {                    
                    // A refresh without reload recomputes the segregated line numbers. When
                    // MmDataManager.Always is set, it auto-combines every drawing sheet, and it
                    // then reapplies the preset format options. The loop relies on the call
                    // filling dwgSheets with an array.
                    InitialiseSegregatedLineNos();

                    if (MmDataManager.Always)
                    {
                        MmDrawingSheet[] dwgSheets = null;
                        MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref dwgSheets);

                        for (int i = 0; i < dwgSheets.Length; i++)
                        {
                            MmDataManager.AutoCombine(EAutocombine.AUTOCOMBINE_ALL, dwgSheets[i].DrawingSheetNo);
                        }
                    }
                    
                    InvokePresetFormatOptionsForAllDrawingSheets();
                }

                // Rebuilds only the tree of the active navigation group. The focused node is found
                // again by Id and accepted only if it is still at the same level. For example, a
                // node with Id 7 at level 1 that now sits at level 0 is rejected, and focus falls
                // back to the first child of the first root (drawings) or to the first root
                // (members, releases).
                if (!bReloaded)
                {
                    TreeListNode focusedNode = null;
                    int focusedNodeLevel = 0;
                    int focusedNodeId = 0;
                    // Is true only while LoadScheduleSheetsTreeView runs in this path.
                    dwgTreeOnLoad = true;
                    if (this.navBarControl1.ActiveGroup == this.navBarGroup_Drawings)
                    {
                        // The selected tab index is stored before the drawing tree is rebuilt.
                        FocusedTabIndex = this.xtraTabControl1.SelectedTabPageIndex;
                        focusedNode = this.treeScheduleSheets.FocusedNode;
                        focusedNodeLevel = 0;
                        focusedNodeId = 0;
                        if (focusedNode != null)
                        {
                            focusedNodeLevel = focusedNode.Level;
                            focusedNodeId = focusedNode.Id;
                        }
                        LoadScheduleSheetsTreeView();
                        dwgTreeOnLoad = false;
                        focusedNode = this.treeScheduleSheets.FindNodeByID(focusedNodeId);
                        if (focusedNode != null && focusedNode.Level == focusedNodeLevel)
                        {
                            this.treeScheduleSheets.SetFocusedNode(focusedNode);
                        }
                        else
                        {
                            if (this.treeScheduleSheets.Nodes.Count > 0 && this.treeScheduleSheets.Nodes[0].HasChildren)
                            {
                                this.treeScheduleSheets.SetFocusedNode(this.treeScheduleSheets.Nodes[0].Nodes[0]);
                            }
                        }
                    }
                    else if (navBarControl1.ActiveGroup == this.navBarGroup_Members)
                    {
                        focusedNode = this.treeList_Members.FocusedNode;
                        focusedNodeLevel = 0;
                        focusedNodeId = 0;
                        if (focusedNode != null)
                        {
                            focusedNodeLevel = focusedNode.Level;
                            focusedNodeId = focusedNode.Id;
                        }
                        LoadMembersTreeView();
                        focusedNode = this.treeList_Members.FindNodeByID(focusedNodeId);
                        if (focusedNode != null && focusedNode.Level == focusedNodeLevel)
                        {
                            this.treeList_Members.SetFocusedNode(focusedNode);
                        }
                        else
                        {
                            if (this.treeList_Members.Nodes.Count > 0)
                            {
                                this.treeList_Members.SetFocusedNode(this.treeList_Members.Nodes[0]);
                            }
                        }
                    }
                    else if (this.navBarControl1.ActiveGroup == this.navBarGroup_MatReleases)
                    {
                        focusedNode = this.treeList2.FocusedNode;
                        focusedNodeLevel = 0;
                        focusedNodeId = 0;
                        if (focusedNode != null)
                        {
                            focusedNodeLevel = focusedNode.Level;
                            focusedNodeId = focusedNode.Id;
                        }
                        LoadReleasesTreeView();
                        focusedNode = this.treeList2.FindNodeByID(focusedNodeId);
                        if (focusedNode != null && focusedNode.Level == focusedNodeLevel)
                        {
                            this.treeList2.SetFocusedNode(focusedNode);
                        }
                        else
                        {
                            if (this.treeList2.Nodes.Count > 0)
                            {
                                this.treeList2.SetFocusedNode(this.treeList2.Nodes[0]);
                            }
                        }
                    }
                    else if (this.navBarControl1.ActiveGroup == this.navBarGroupBidItem)
                    {
                        // The bid item and bid structure trees are reloaded without restoring
                        // their focused node.
                        LoadBidItemTreeView();
                    }
                    else if (this.navBarControl1.ActiveGroup == this.navBarGroupBidStructure)
                    {
                        LoadBidStructureTreeView();
                    }
                    // With another group in view the drawing tree was not rebuilt: the flag is cleared too.
                    dwgTreeOnLoad = false;
                }

                // Restores the focus captured before the reload, now that the trees have been
                // rebuilt.
                SetFocusOnGridViews(prevTreeIndex, prevDwgIndex, prevDwgRevIndex, prevMemDwgIndex, prevMemRevIndex, prevRelDwgIndex, prevRelDwgRevIndex, oseActiveGroup);

                // The multi-row extended leg display is refreshed only after a full reload. Both
                // flags are then cleared, so the next activation does no reload work unless
                // something sets them again.
                if (m_bReloadData)
                {
                    RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
                }
                m_bReloadData = false;
                m_bRefresh = false;

                EnableDisableOrderUnorderOptions();
                
            }
        }

        /// <summary>
        /// Updates the schedule data for the newly selected tab from the active navigation group.
        /// For drawings, the focused-node handler is rerun and the tab index is recorded. For the
        /// other groups, a root node shows the drawing file's free-form view, and a deeper node
        /// sets a RowFilter built from the node's values.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            XtraTabControl sndr = sender as XtraTabControl;

            if (this.navBarControl1.ActiveGroup == this.navBarGroup_Drawings)
            {
                this.treeScheduleSheets_FocusedNodeChanged(null, null);
                FocusedTabIndex = sndr.SelectedTabPageIndex;
            }
            else if (this.navBarControl1.ActiveGroup == this.navBarGroup_MatReleases)
            {
                if (this.treeList2.Nodes.Count > 0)
                {
                    if (this.treeList2.FocusedNode.Level == 0)
                    {
                        LoadDrawingFileFreeFormView();
                    }
                    else
                    {
                        // Values pass through DoubleQuotes before being placed inside single
                        // quotes. For example, release R1 with sub-release A gives "ReleaseNumber
                        // = 'R1' and SubRelease = 'A' and Barmark <> 'null' AND IsStriked=0".
                        string sReleaseName = this.treeList2.FocusedNode.GetValue(this.treeList2.Columns[0]).ToString();
                        string sSubName = this.treeList2.FocusedNode.GetValue(this.treeListColumnSubRelease).ToString();
                        dataViewSchedulePage.RowFilter =
                            string.Format(CultureInfo.InvariantCulture, @"ReleaseNumber = '{0}' and SubRelease = '{1}' and Barmark <> 'null' AND IsStriked=0", DoubleQuotes(sReleaseName), DoubleQuotes(sSubName));
                    }
                }
            }
            else if (this.navBarControl1.ActiveGroup == this.navBarGroup_Members)
            {
                if (this.treeList_Members.Nodes.Count > 0)
                {
                    if (this.treeList_Members.FocusedNode.Level == 0)
                    {
                        LoadDrawingFileFreeFormView();
                    }
                    else
                    {
                        string sMemberDwgName = this.treeList_Members.FocusedNode.GetValue(this.treeList_Members.Columns[0]).ToString();
                        dataViewSchedulePage.RowFilter = 
                            string.Format(CultureInfo.InvariantCulture, @"MemberTitle = '{0}' and Barmark <> 'null' AND IsStriked=0", DoubleQuotes(sMemberDwgName));
                    }
                }
            }
            else if (this.navBarControl1.ActiveGroup == this.navBarGroupBidItem)
            {
                if (this.treelistBidItem.Nodes.Count > 0)
                {
                    if (this.treelistBidItem.FocusedNode.Level == 0)
                    {
                        LoadDrawingFileFreeFormView();
                    }
                    else
                    {
                        string sMemberDwgName = this.treelistBidItem.FocusedNode.GetValue(this.treelistBidItem.Columns[0]).ToString();
                        dataViewSchedulePage.RowFilter =
                            string.Format(CultureInfo.InvariantCulture, @"BidItem = '{0}' and Barmark <> 'null' AND IsStriked=0", DoubleQuotes(sMemberDwgName));
                    }
                }
            }
            else if (this.navBarControl1.ActiveGroup == this.navBarGroupBidStructure)
            {
                if (this.treelistBidStructure.Nodes.Count > 0)
                {
                    if (this.treelistBidStructure.FocusedNode.Level == 0)
                    {
                        LoadDrawingFileFreeFormView();
                    }
                    else
                    {
                        string sMemberDwgName = this.treelistBidStructure.FocusedNode.GetValue(this.treelistBidStructure.Columns[0]).ToString();
                        dataViewSchedulePage.RowFilter =
                            string.Format(CultureInfo.InvariantCulture, @"BidStructure = '{0}' and Barmark <> 'null' AND IsStriked=0", DoubleQuotes(sMemberDwgName));
                    }
                }
            }

            // On the formatted tab, the context menu state is refreshed and, when there are rows,
            // the first row is focused, selected and put through the custom mouse-up handling.
            // Keyboard focus moves to the grid only when the schedule tree is not focused and the
            // form holds focus.
            if (e.Page == this.tabPage_Formatted)
            {
                schedViewContextMenu_Popup(null, null);
                
                if (this.treeScheduleSheets.Focused)
                {
                    if (gridViewSchedulePage.RowCount > 0)
                    {
                        gridViewSchedulePage.FocusedRowHandle = 0;
                        gridViewSchedulePage.SelectRow(0);
                        gridViewSchedulePage_customMouseup();
                    }
                }
                else
                {
                    if (gridViewSchedulePage.RowCount > 0)
                    {
                        gridViewSchedulePage.FocusedRowHandle = 0;
                        gridViewSchedulePage.SelectRow(0);
                        gridViewSchedulePage_customMouseup();
                        if (this.ContainsFocus)
                        {
                            gridCtrlSchedulePage.Focus();
                        }
                    }
                }
            }
            // Option states and the print preview menu are updated on every tab change, whichever
            // group is active.
            this.EnableDisableOptions();
            TogglePrintPreviewMenu();
        }
                
        private void treeScheduleSheets_Enter(object sender, System.EventArgs e)
        {
            EnableDisableOptions();
        }

        /// <summary>
        /// Records that Ctrl or Shift was held in the schedule grid. The flag is only set here,
        /// never cleared.
        /// </summary>
        private void gridViewSchedulePage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.Shift)
            {
                ctrlOrShiftKeyPressed = true;
            }
        }

        /// <summary>
        /// Draws struck-through schedule lines (those with a barmark and a non-zero IsStriked) in
        /// strikeOutFont. Rows with no data row give null and keep their normal style.
        /// </summary>
        private void barSetViewsAdvBandedGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Obtain the underlying data row object 
            MaterialDataSet.SchedulePageViewRow dr = (MaterialDataSet.SchedulePageViewRow)
                barSetViewsAdvBandedGridView.GetDataRow(e.RowHandle);
            if (dr != null)
            {
                if (!dr.IsBarmarkNull() && dr.IsStriked != 0)
                {
                    e.Appearance.Font = strikeOutFont;
                }
            }

        }

        /// <summary>
        /// Each print button sets MmDataManager.PrintReport and then calls the matching preview
        /// handler with null sender and arguments. The preview handler must therefore work with
        /// nulls. The flag is not reset here.
        /// </summary>
        private void barButton_PrintBarScheduleReport_Click(object sender, ItemClickEventArgs e)
        {
            MmDataManager.PrintReport = true;
            btnPreviewBarSchedReport_Clicked(null, null);
        }

        private void barButton_PrintWeightReport_Click(object sender, ItemClickEventArgs e)
        {
            MmDataManager.PrintReport = true;
            btnPreviewWeightReport_Clicked(null, null);
        }

        private void barButton_PrintWeightSummary_Click(object sender, ItemClickEventArgs e)
        {
            MmDataManager.PrintReport = true;
            btnPreviewWeightSummary_Clicked(null, null);
        }
	}
}
