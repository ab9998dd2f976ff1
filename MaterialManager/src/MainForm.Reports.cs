/*
 * Builds and shows the bar schedule, weight and weight summary reports for three MainForm ribbon
 * buttons. Each handler runs the same setup: it checks GetWeightDiffInMMAndRc and the active tab,
 * sets a wait cursor, creates a ReportEngine.CADSReport and gives it the Jet connection string,
 * drawing sheet, project, data manager, line count, free leg setting, segregated column and shape
 * diagram folder. It then reads a template name from config and either exports to Excel or picks a
 * layout from that name. The first two handlers also scan for incomplete or unlabelled bars and
 * let the user cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using CommonDialogsLibrary;
using ECountry = MaterialManager.DataManager.ECountry;
using UserInfoDialogSystems;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MaterialManager.DataManager;

namespace MaterialManager
{
    /// <summary>
    /// Represent MainForm class.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Method used to handle Preview Bar Schedule Report event.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">EventArgs that contains the event data</param>
        private void btnPreviewBarSchedReport_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The report path runs only when GetWeightDiffInMMAndRc returns false. When it returns
            // true, the click ends here with no dialog, cursor change or report.
            if (!this.GetWeightDiffInMMAndRc())
            {
                // A false result from WarnForBarsinUnassginedDrawingSheet ends the click before
                // any info dialog or wait cursor, so nothing has to be undone.
                if (!this.MmDataManager.WarnForBarsinUnassginedDrawingSheet())
                {
                    // This return happens before the cursor is saved, so no restore is needed on
                    // this path.
                    return;
                }
                // Reports are built only when the first tab page is selected and
                // IsScheduleSheetPresent returns true. Otherwise the click does nothing more.
                if (this.xtraTabControl1.SelectedTabPageIndex == 0 && this.IsScheduleSheetPresent())
                {
                    // invoke the specific info dialog of "DrawingSheetSelection"/"BarsetSelection"/"MemberSelection"/"ReleaseSelection" after closing all open info dialogs
                    this.InvokeSpecificInfoDialog(null, (int)EProcessAction.MmBARSCHEDRPT);

                    // The previous cursor is kept so the cancel branch and the normal end of the
                    // method can put it back after the wait cursor.
                    Cursor prevCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    // A new CADSReport is created for each click. All the setter calls below run
                    // before the final Show or Export call, so every setting is in place when the
                    // report is produced.
                    ReportEngine.CADSReport report = new ReportEngine.CADSReport();

                    // The connection object only carries the formatted string. DataBaseName fills
                    // the {0} Data Source slot and the rest is fixed text. The object is never
                    // opened here: its ConnectionString is passed to the report and the object is
                    // disposed right after.
                    OleDbConnection conn = new OleDbConnection();
                    conn.ConnectionString = string.Format(CultureInfo.InvariantCulture, "Provider=Microsoft.Jet.OLEDB.4.0;Password=\"\";User ID=Admin;Data Source={0};Mode=Share Deny None;Extended Properties=\"\";Jet OLEDB:System database=\"\";Jet OLEDB:Registry Path=\"\";Jet OLEDB:Database Password=\"\";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password=\"\";Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False", DataBaseName);
                    report.SetConnectionString(conn.ConnectionString);
                    conn.Dispose();

                    // The sheet from GetDrawingSheet and the form's ProjectID are passed together
                    // in one call. The numeric sheet id is set separately further down.
                    report.SetDrawingSheetNoAndJobNumber(this.GetDrawingSheet(), this.ProjectID);

                    // The report gets the same data manager the form uses, so it works from the
                    // form's current data and settings.
                    report.SetDataManager(this.MmDataManager);

                    // The form's linesPerPage field is passed through unchanged.
                    report.SetNumberOfLines(this.linesPerPage);

                    // Set the Free Leg dimension in config either to true/false to display in Bar schedule bar shapes below the table
                    string sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispRunOutDim");
                    string sXmlAttr = "UserVal";
                    // Only the exact lowercase strings "true" and "false" reach the report. Any
                    // other value, including an empty or "True" value, skips both calls and leaves
                    // the report's own setting unchanged.
                    string attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);
                    if (attribValue == "true")
                    {
                        report.SetFreeLegDimension(true);
                    }
                    else if (attribValue == "false")
                    {
                        report.SetFreeLegDimension(false);
                    }

                    bool bIsColumnPresent = false;
                    // This call refills the shared segregateColumn and bDisplaySegItemOnFirstLine
                    // fields for the current drawing sheet id and sets bIsColumnPresent. In this
                    // handler the branch below tests segregateColumn and does not use
                    // bIsColumnPresent.
                    this.GetSegregatedColumnAndDisplayFirstLineFlag(this.GetDrawingSheetId(), ref this.segregateColumn, ref this.bDisplaySegItemOnFirstLine, ref bIsColumnPresent);

                    // A non-empty segregate column passes the first-line flag to the report and
                    // sends the column name through CheckSegregatedColumnNameForCustomSort first.
                    // With no column, the report gets false and an empty name.
                    if (!string.IsNullOrEmpty(this.segregateColumn))
                    {
                        report.DisplayFirstLineOnly(DisplaySegregatedItemOnFirstLine);
                        string sCustomColumn = null;
                        sCustomColumn = MaterialDataManager.CheckSegregatedColumnNameForCustomSort(this.SegregatedColumnName);
                        report.SegregatedColumnName(sCustomColumn);
                    }
                    else
                    {
                        report.DisplayFirstLineOnly(false);
                        report.SegregatedColumnName(string.Empty);
                    }

                    // The numeric drawing sheet id is set here, apart from the sheet passed with
                    // the job number earlier.
                    report.SetDrawingSheetID(this.GetDrawingSheetId());

                    // Shape drawing settings
                    string sShapeDrawingFileDirectory = string.Empty;
                    // A configured ShapeDiagramPath takes priority over the country default. Trim
                    // is used only for the emptiness test: a path of spaces counts as unset, and a
                    // real path is kept untrimmed.
                    if (!string.IsNullOrEmpty(this.MmDataManager.ShapeDiagramPath.Trim()))
                    {
                        sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath;
                        // A missing trailing backslash is added so file names can be appended
                        // directly. For example, Shapes becomes Shapes\ and Shapes\ is left as is.
                        if (!this.MmDataManager.ShapeDiagramPath.EndsWith("\\"))
                        {
                            sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath + "\\";
                        }
                    }
                    else
                    {
                        // With no configured path, the folder is the working directory plus a
                        // country subfolder. The United Kingdom uses BS8666 and Australia uses
                        // BS4466. Any country not listed leaves the path empty.
                        switch (this.MmDataManager.Country)
                        {
                            case ECountry.UnitedKingdom:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS8666\\");
                                break;

                            case ECountry.America:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\USA\\");
                                break;

                            case ECountry.India:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\INDIA\\");
                                break;

                            case ECountry.Australia:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS4466\\");
                                break;
                            default:
                                break;
                        }
                    }
                    // The folder is set after both branches, so the report gets either the
                    // configured path, the country default or an empty string.
                    report.SetShapeDiagramPath(sShapeDrawingFileDirectory);

                    // The token and attribute variables are reused to read the BarSchedRpt
                    // template name. That value picks the layout at the end of the method.
                    sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("BarSchedRpt/TemplateName");
                    sXmlAttr = "UserVal";
                    attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);

                    // Incomplete Barsets at BarSchedule

                    bool bIncompleteBarsets = false;
                    // Three flags collect problems. IsAnyIncompleteBarsetAtDrawingSheet sets the
                    // first two, and the BarSchedulePreview delegate sets isUnlablledBars.
                    bool isIncompleteBarsets = false;
                    bool isUnlablledBars = false;
                    // BarSchedulePreview is called only when a handler is attached. With no
                    // subscriber, isUnlablledBars stays false and only the incomplete-barset check
                    // counts.
                    if(this.BarSchedulePreview != null)
                    {
                        // The delegate gets the current drawing sheet and the DrawingSheet search
                        // scope converted to an int.
                        this.BarSchedulePreview(this.GetDrawingSheet(), Convert.ToInt32(ESearchScope.DrawingSheet), ref isUnlablledBars);
                    }
                    this.MmDataManager.IsAnyIncompleteBarsetAtDrawingSheet(this.GetDrawingSheetId(), ref bIncompleteBarsets, ref isIncompleteBarsets);
                    // Any one of the three flags raises the question. No is the default button, so
                    // pressing Enter cancels the report.
                    if (bIncompleteBarsets || isIncompleteBarsets || isUnlablledBars)
                    {
                        if (MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The selected drawing sheet contains one or more incomplete (or) un-labelled bars. Do you wish to proceed regardless?"), MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            // Cancelling clears the Excel, PDF and print flags on the data
                            // manager, restores the saved cursor and returns without showing a
                            // report.
                            this.MmDataManager.ExporttoExcel = false;
                            this.MmDataManager.ExporttoPdf = false;
                            this.MmDataManager.PrintReport = false;
                            Cursor.Current = prevCursor;
                            return;
                        }
                    }
                    
                    string sDrawingSheetNo = null;
                    // The sheet number is looked up again from the id so AutoCombine below gets
                    // the number it expects.
                    this.MmDataManager.GetDrawingSheetNo(this.GetDrawingSheetId(), ref sDrawingSheetNo);

                    // Auto Combine functionality 
                    if (MmDataManager.TakingPrintout)
                    {
                        // Auto combine runs only while TakingPrintout is set. The schedule view
                        // refresh must come after it so the grid reflects the combined records.
                        this.MmDataManager.AutoCombine(EAutocombine.BarSchedule, sDrawingSheetNo);
                     
                        // Autocombine doesn't recalculate weights for the records under CombinaBars folder in Barschedule tree.
                        // This method is used to refresh the Barschedule grid with recalculated values
                        MmDataManager.RefreshScheduleView();
                    }

                    // If FreeLeg measurement to be displayed in Dimension column after measure of limit. we have to pass value of false to un merge the FreeLeg Measurement dimensions to one single cell.
                    this.RefreshDisplayExtendedLegDimensionsInMultipleRows(false);

                    // In Excel mode the report is exported with the "BBS" key and the method
                    // returns here. This happens after the incomplete-bar prompt and auto combine,
                    // but before any template is chosen.
                    if(MmDataManager.IsExcelReport == true)
                    {
                        report.ExportXltReport("BBS");
                        return;
                    }

                    // A template name ending in .repx in any letter case is treated as a layout
                    // file and passed straight to the report. For example, "MyLayout.REPX" skips
                    // the switch.
                    if (attribValue.EndsWith(".repx", true, CultureInfo.InvariantCulture))
                    {
                        report.ShowXtraReportFormat(attribValue);
                    }
                    else
                    {
                        // Built-in names map to fixed layouts, and each is allowed only for
                        // certain countries. On a country mismatch the case shows nothing and the
                        // method just restores the cursor. For example, "Bar List Report by
                        // Member" with the UK setting produces no report.
                        switch (attribValue)
                        {
                            case "BS8666:2005":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                    this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BS2005BarSchedByDrwSheetFormat);
                                }
                                break;
                            case "BS8666:2000":
                            case "BS4466":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                    this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BSBarSchedByDrwSheetFormat);
                                }
                                break;
                            case "Bar Schedule Report by Drawing Sheet":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                    this.MmDataManager.Country == ECountry.India)
                                {
                                    // For this generic name the layout also depends on
                                    // DefFileName. BS8666.def and BS4466.def choose the older BS
                                    // layout, BS8666-2005.def chooses the 2005 layout, and any
                                    // other file name shows nothing. Equals here is case
                                    // sensitive.
                                    if (this.MmDataManager.DefFileName.Equals("BS8666.def") || 
                                        this.MmDataManager.DefFileName.Equals("BS4466.def"))
                                    {
                                        report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BSBarSchedByDrwSheetFormat);
                                    }
                                    else if (this.MmDataManager.DefFileName.Equals("BS8666-2005.def"))
                                    {
                                        report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BS2005BarSchedByDrwSheetFormat);
                                    }
                                }
                                break;

                            case "Default Bar List":
                            case "Bar List Report by Drawing Sheet":
                                // Both bar list names use the same US layout, and only with the
                                // America setting.
                                if (this.MmDataManager.Country == ECountry.America)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.USBarsByDrwSheetFormat);
                                }
                                break;

                            case "Bar Schedule Report by Member":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                     this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BSBarSchedByMemberFormat);
                                }
                                break;

                            case "Bar List Report by Member":
                                if (this.MmDataManager.Country == ECountry.America)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.USBarsByMemberFormat);
                                }
                                break;

                            case "Bar Schedule Report by Release":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                    this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.BSBarSchedByReleaseFormat);
                                }
                                break;
                            case "Bar List Report by Release":
                                if (this.MmDataManager.Country == ECountry.America)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.USBarsByReleaseFormat);

                                }
                                break;
                            case "Bent Bar List Report by Release":
                                if (this.MmDataManager.Country == ECountry.America)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.USBentBarsByRelease);

                                }
                                break;
                            // This plain name is accepted only for India. The same text under
                            // other countries shows nothing.
                            case "Bar Schedule Report":
                                if (this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.ISBarSchedByDrwSheetFormat);
                                }
                                break;
                            
                            // All three dimensioned-sketch names share one layout, and it is
                            // accepted only for the United Kingdom.
                            case "BS4466 - Dimensioned Sketches":
                            case "BS8666:2005 - Dimensioned Sketches":
                            case "BS8666:2000 - Dimensioned Sketches":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.UKBarSchedByDrwSheetDimSketches);
                                }
                                break;
                            case "Default (Dimensioned Sketches)":
                                if (this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.INBarSchedByDrwDimSketches);
                                }
                                break;
                            case "IS2502":
                                if (this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.IS2502BarSchedule);
                                }
                                break;
                            case "BS8666:2020":
                                // BS8666:2020 needs IsBs86662020Enabled in addition to the UK,
                                // Australia or India country check. If either test fails, nothing
                                // is shown.
                                if (this.MmDataManager.IsBs86662020Enabled &&
                                    (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                    this.MmDataManager.Country == ECountry.Australia ||
                                     this.MmDataManager.Country == ECountry.India))
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.UKConcretePoolsBarSched);
                                }
                                break;
                            case "Swedish standard":
                                if (this.MmDataManager.Country == ECountry.UnitedKingdom ||
                                        this.MmDataManager.Country == ECountry.Australia ||
                                         this.MmDataManager.Country == ECountry.India)
                                {
                                    report.ShowXtraReportFormat(ReportEngine.EBarScheduleReportTemplate.CadsSwedishBarScheduleByMember);
                                }
                                break;
                            default:
                                // Any other name is treated as a custom layout. When the name
                                // lacks a backslash or lacks a forward slash, GetRepxFilePath
                                // tries to resolve it. A null or empty result keeps the original
                                // name.
                                if(new[] { "\\", "/" }.Any(x => !attribValue.Contains(x)))
                                {
                                    var path = MmDataManager.GetRepxFilePath(attribValue);
                                    if (!string.IsNullOrEmpty(path))
                                    {
                                        attribValue = path;
                                    }
                                }
                                // Whatever name remains, resolved or not, is passed to
                                // ShowXtraReportFormat.
                                report.ShowXtraReportFormat(attribValue);
                                break;
                        }
                    }
                    // Normal exits restore the cursor here. This includes a known name whose
                    // country test failed.
                    Cursor.Current = prevCursor;
                }
            }
        }

        /// <summary>
        /// Method used to handle Preview Weight Report event.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">EventArgs that contains the event data</param>
        private void btnPreviewWeightReport_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The click is logged through the data manager before any check runs.
            MmDataManager.MmLog_Info("btnPreviewWeightReport_Clicked", "");
            // The gate matches the bar schedule handler, except that there is no unassigned-sheet
            // warning first.
            if (!this.GetWeightDiffInMMAndRc())
            {
                if (this.xtraTabControl1.SelectedTabPageIndex == 0 && this.IsScheduleSheetPresent())
                {
                    Cursor prevCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    ReportEngine.CADSReport report = new ReportEngine.CADSReport();
                    // Setting ReportType to WeightReport is the one setup step the bar schedule
                    // handler does not have.
                    report.ReportType = ReportEngine.EReportType.WeightReport;

                    OleDbConnection conn = new OleDbConnection();
                    // The same Jet string is built with DataBaseName and only handed to the
                    // report. The connection object is disposed without being opened.
                    conn.ConnectionString = string.Format(CultureInfo.InvariantCulture, "Provider=Microsoft.Jet.OLEDB.4.0;Password=\"\";User ID=Admin;Data Source={0};Mode=Share Deny None;Extended Properties=\"\";Jet OLEDB:System database=\"\";Jet OLEDB:Registry Path=\"\";Jet OLEDB:Database Password=\"\";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password=\"\";Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False", DataBaseName);
                    report.SetConnectionString(conn.ConnectionString);
                    conn.Dispose();

                    report.SetDrawingSheetNoAndJobNumber(this.GetDrawingSheet(), this.ProjectID);

                    report.SetDataManager(this.MmDataManager);

                    report.SetNumberOfLines(this.linesPerPage);

                    // Set the Free Leg dimension in config either to true/false to display in Bar schedule bar shapes below the table
                    string sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispRunOutDim");
                    string sXmlAttr = "UserVal";
                    // The free leg setting follows the same rule: only exact "true" or "false"
                    // calls SetFreeLegDimension.
                    string attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);
                    if (attribValue == "true")
                    {
                        report.SetFreeLegDimension(true);
                    }
                    else if (attribValue == "false")
                    {
                        report.SetFreeLegDimension(false);
                    }

                    bool bIsColumnPresent = false;
                    // The shared segregate fields are refilled for the current sheet id, and
                    // bIsColumnPresent is set for the test below.
                    this.GetSegregatedColumnAndDisplayFirstLineFlag(this.GetDrawingSheetId(), ref this.segregateColumn, ref this.bDisplaySegItemOnFirstLine, ref bIsColumnPresent);

                    // This handler tests bIsColumnPresent from the call above, not whether
                    // segregateColumn is empty.
                    if (bIsColumnPresent)
                    {
                        report.DisplayFirstLineOnly(DisplaySegregatedItemOnFirstLine);
                        string sCustomColumn = null;
                        sCustomColumn = MaterialDataManager.CheckSegregatedColumnNameForCustomSort(this.SegregatedColumnName);
                        report.SegregatedColumnName(sCustomColumn);
                    }
                    else
                    {
                        report.DisplayFirstLineOnly(false);
                        report.SegregatedColumnName(string.Empty);
                    }

                    report.SetDrawingSheetID(this.GetDrawingSheetId());

                    // Shape drawing settings
                    string sShapeDrawingFileDirectory = string.Empty;
                    // The shape folder rule matches the bar schedule handler: a configured path
                    // with a trailing backslash added, or a folder under the working directory
                    // chosen by country.
                    if (!string.IsNullOrEmpty(this.MmDataManager.ShapeDiagramPath.Trim()))
                    {
                        sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath;
                        if (!this.MmDataManager.ShapeDiagramPath.EndsWith("\\"))
                        {
                            sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath + "\\";
                        }
                    }
                    else
                    {
                        switch (this.MmDataManager.Country)
                        {
                            case ECountry.UnitedKingdom:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS8666\\");
                                break;

                            case ECountry.America:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\USA\\");
                                break;

                            case ECountry.India:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\INDIA\\");
                                break;

                            case ECountry.Australia:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS4466\\");
                                break;
                            default:
                                break;
                        }
                    }
                    report.SetShapeDiagramPath(sShapeDrawingFileDirectory);

                    // The WeightRpt/TemplateName value decides both which scope is scanned for
                    // problem bars and which weight layout is shown.
                    sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
                    sXmlAttr = "UserVal";
                    attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);

                    // Incomplete Barsets at WeightReport
                    bool bIncompleteBarsets = false;
                    bool isIncompleteBarsets = false;
                    bool isUnlablledBars = false;

                    // Excel mode exports with the "WgtRpt" key and returns before any scan or
                    // prompt, so no incomplete-bar warning appears in that mode.
                    if (MmDataManager.IsExcelReport == true)
                    {
                        report.ExportXltReport("WgtRpt");
                        return;
                    }

                    // The two all-bars names check the whole schedule once, and the other names
                    // walk each drawing sheet, member or release. A name not listed here,
                    // including a .repx file name, scans nothing and never prompts.
                    switch (attribValue)
                    {
                        case "Weight Report by Bars":
                        case "Weight Report by All Scheduled Bars":
                            if (this.BarSchedulePreview != null)
                            {
                                // For all bars the delegate gets an empty name with the AllBarSet
                                // scope, and IsAnyIncompleteBarsetAtSchedule checks the whole
                                // schedule.
                                this.BarSchedulePreview(string.Empty, Convert.ToInt32(ESearchScope.AllBarSet), ref isUnlablledBars);
                            }
                            this.MmDataManager.IsAnyIncompleteBarsetAtSchedule(ref bIncompleteBarsets, ref isIncompleteBarsets);
                            break;

                        case "Weight Report by Drawing Sheet":
                            // One item object is reused across the loop. It is passed to GetItemAt
                            // as the ref argument, and the returned object is cast back to
                            // MmDrawingSheet.
                            MmDrawingSheet drawingSheet = new MmDrawingSheet(); object drwSheetOutputObject;
                            for (int iDrwCount = 0; iDrwCount < this.MmDataManager.DrawingSheets.ItemCount; iDrwCount++)
                            {
                                drwSheetOutputObject = drawingSheet;
                                this.MmDataManager.DrawingSheets.GetItemAt(iDrwCount, ref drwSheetOutputObject);
                                drawingSheet = (MmDrawingSheet)drwSheetOutputObject;
                                if (this.BarSchedulePreview != null)
                                {
                                    
                                    // Every sheet goes through the preview delegate, including one
                                    // named unassigned.
                                    this.BarSchedulePreview(drawingSheet.DrawingSheetNo, Convert.ToInt32(ESearchScope.DrawingSheet), ref isUnlablledBars);
                                }
                                // The incomplete-barset check skips the sheet whose number is
                                // "unassigned" in any letter case, so only the unlabelled flag can
                                // come from that sheet.
                                if(drawingSheet.DrawingSheetNo.ToLower(CultureInfo.InvariantCulture) != "unassigned")
                                {
                                    this.MmDataManager.IsAnyIncompleteBarsetAtDrawingSheet(drawingSheet.DrawingSheetId, ref bIncompleteBarsets, ref isIncompleteBarsets);
                                }
                                // This break leaves the for loop, not the switch. The flags are
                                // checked after each sheet, and once any is true the remaining
                                // sheets are skipped because one hit is enough to raise the
                                // prompt.
                                if(bIncompleteBarsets || isIncompleteBarsets || isUnlablledBars)
                                {
                                    break;
                                }
                            }
                            break;

                        case "Weight Report by Member":
                            // Members use the same reuse-and-cast pattern, with MemberTitle as the
                            // preview name and MemberId for the incomplete check.
                            MmMember member = new MmMember(); object memberOutputObject;
                            for (int iMemberCount = 0; iMemberCount < MmDataManager.Members.ItemCount; iMemberCount++)
                            {
                                memberOutputObject = member;
                                this.MmDataManager.Members.GetItemAt(iMemberCount, ref memberOutputObject);
                                member = (MmMember)memberOutputObject;
                                if (this.BarSchedulePreview != null)
                                {
                                    
                                    this.BarSchedulePreview(member.MemberTitle, Convert.ToInt32(ESearchScope.Member), ref isUnlablledBars);
                                }
                                // A member titled "unassigned" in any case gets only the preview
                                // call, not the incomplete-barset check.
                                if (member.MemberTitle.ToLower(CultureInfo.InvariantCulture) != "unassigned")
                                {
                                    this.MmDataManager.IsAnyIncompleteBarsetAtMember(member.MemberId, ref bIncompleteBarsets, ref isIncompleteBarsets);
                                }
                                // After the first member with any flag set, the loop stops and
                                // control moves on to the prompt.
                                if (bIncompleteBarsets || isIncompleteBarsets || isUnlablledBars)
                                {
                                    break;
                                }
                            }
                            break;

                        case "Weight Report by Release":
                            // Releases follow the same pattern, using ReleaseNumber for the
                            // preview and the unassigned test and ReleaseId for the incomplete
                            // check.
                            MmMaterialRelease materialRelease = new MmMaterialRelease(); object materialReleaseOutputObject;
                            for (int iReleaseCount = 0; iReleaseCount < this.MmDataManager.Releases.ItemCount; iReleaseCount++)
                            {
                                materialReleaseOutputObject = materialRelease;
                                this.MmDataManager.Releases.GetItemAt(iReleaseCount, ref materialReleaseOutputObject);
                                materialRelease = (MmMaterialRelease)materialReleaseOutputObject;
                                if (this.BarSchedulePreview != null)
                                {
                                    this.BarSchedulePreview(materialRelease.ReleaseNumber, Convert.ToInt32(ESearchScope.Release), ref isUnlablledBars);
                                }
                                if (materialRelease.ReleaseNumber.ToLower(CultureInfo.InvariantCulture) != "unassigned")
                                {
                                    this.MmDataManager.IsAnyIncompleteBarsetAtRelease(materialRelease.ReleaseId, ref bIncompleteBarsets, ref isIncompleteBarsets);
                                }
                                // Scanning stops at the first release that sets any flag.
                                if (bIncompleteBarsets || isIncompleteBarsets || isUnlablledBars)
                                {
                                    break;
                                }
                            }
                            break;
                    }

                    // The prompt and its cancel path match the bar schedule handler. The message
                    // mentions the drawing sheet whichever scope was scanned.
                    if (bIncompleteBarsets || isIncompleteBarsets || isUnlablledBars)
                    {
                        if (MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The selected drawing sheet contains one or more incomplete (or) un-labelled bars . Do you wish to proceed regardless?"), MmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            // Cancelling resets the three output flags and restores the cursor
                            // before returning.
                            this.MmDataManager.ExporttoExcel = false;
                            this.MmDataManager.ExporttoPdf = false;
                            this.MmDataManager.PrintReport = false;
                            Cursor.Current = prevCursor;
                            return;
                        }
                    }

                    // A .repx name in any letter case goes to ShowWeightXtraReportFormat as a
                    // layout file. Such names were not scanned above.
                    if (attribValue.EndsWith(".repx", true, CultureInfo.InvariantCulture))
                    {
                        report.ShowWeightXtraReportFormat(attribValue);
                    }
                    else
                    {
                        // Each known name maps to a weight template, and both all-bars names share
                        // WeightReportByBars. An unknown name matches no case, so nothing is shown
                        // and only the cursor is restored.
                        switch (attribValue)
                        {
                            case "Weight Report by Bars":
                            case "Weight Report by All Scheduled Bars":
                                report.ShowWeightXtraReportFormat(ReportEngine.EWeightReportTemplate.WeightReportByBars);
                                break;

                            case "Weight Report by Drawing Sheet":
                                report.ShowWeightXtraReportFormat(ReportEngine.EWeightReportTemplate.WeightReportByDrawing);
                                break;

                            case "Weight Report by Release":
                                report.ShowWeightXtraReportFormat(ReportEngine.EWeightReportTemplate.WeightReportByRelease);
                                break;

                            case "Weight Report by Member":
                                report.ShowWeightXtraReportFormat(ReportEngine.EWeightReportTemplate.WeightReportByMember);
                                break;

                        }
                    }
                    Cursor.Current = prevCursor;
                }
            }
        }

        /// <summary>
        /// Method used to handle Preview Weight Summary event.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">EventArgs that contains the event data</param>
        private void btnPreviewWeightSummary_Clicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The click is logged through the data manager before the gate checks.
            MmDataManager.MmLog_Info("btnPreviewWeightSummary_Clicked", "");
            if (!this.GetWeightDiffInMMAndRc())
            {
                if (this.xtraTabControl1.SelectedTabPageIndex == 0 && this.IsScheduleSheetPresent())
                {
                    Cursor prevCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    ReportEngine.CADSReport report = new ReportEngine.CADSReport();
                    // The summary also uses the WeightReport report type. The summary layout is
                    // chosen later by ShowSummaryXtraReportFormat.
                    report.ReportType = ReportEngine.EReportType.WeightReport;

                    OleDbConnection conn = new OleDbConnection();
                    conn.ConnectionString = string.Format(CultureInfo.InvariantCulture, "Provider=Microsoft.Jet.OLEDB.4.0;Password=\"\";User ID=Admin;Data Source={0};Mode=Share Deny None;Extended Properties=\"\";Jet OLEDB:System database=\"\";Jet OLEDB:Registry Path=\"\";Jet OLEDB:Database Password=\"\";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password=\"\";Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False", DataBaseName);
                    report.SetConnectionString(conn.ConnectionString);
                    conn.Dispose();

                    report.SetDrawingSheetNoAndJobNumber(this.GetDrawingSheet(), this.ProjectID);

                    report.SetDataManager(this.MmDataManager);

                    report.SetNumberOfLines(this.linesPerPage);

                    // Set the Free Leg dimension in config either to true/false to display in Bar schedule bar shapes below the table
                    string sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("SOD/DispRunOutDim");
                    string sXmlAttr = "UserVal";
                    string attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);
                    if (attribValue == "true")
                    {
                        report.SetFreeLegDimension(true);
                    }
                    else if (attribValue == "false")
                    {
                        report.SetFreeLegDimension(false);
                    }

                    bool bIsColumnPresent = false;
                    // The shared segregate fields are refilled for the current sheet, and
                    // bIsColumnPresent decides the branch below, as in the weight report handler.
                    this.GetSegregatedColumnAndDisplayFirstLineFlag(this.GetDrawingSheetId(), ref this.segregateColumn, ref this.bDisplaySegItemOnFirstLine, ref bIsColumnPresent);

                    if (bIsColumnPresent)
                    {
                        report.DisplayFirstLineOnly(DisplaySegregatedItemOnFirstLine);
                        string sCustomColumn = null;
                        sCustomColumn = MaterialDataManager.CheckSegregatedColumnNameForCustomSort(this.SegregatedColumnName);
                        report.SegregatedColumnName(sCustomColumn);
                    }
                    else
                    {
                        report.DisplayFirstLineOnly(false);
                        report.SegregatedColumnName(string.Empty);
                    }

                    report.SetDrawingSheetID(this.GetDrawingSheetId());

                    // Shape drawing settings
                    string sShapeDrawingFileDirectory = string.Empty;
                    // Same shape folder rule: a configured path with a trailing backslash added,
                    // or a country subfolder under the working directory.
                    if (!string.IsNullOrEmpty(this.MmDataManager.ShapeDiagramPath.Trim()))
                    {
                        sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath;
                        if (!this.MmDataManager.ShapeDiagramPath.EndsWith("\\"))
                        {
                            sShapeDrawingFileDirectory = this.MmDataManager.ShapeDiagramPath + "\\";
                        }
                    }
                    else
                    {
                        switch (this.MmDataManager.Country)
                        {
                            case ECountry.UnitedKingdom:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS8666\\");
                                break;

                            case ECountry.America:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\USA\\");
                                break;

                            case ECountry.India:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\INDIA\\");
                                break;

                            case ECountry.Australia:
                                sShapeDrawingFileDirectory = string.Format(CultureInfo.InvariantCulture, this.sWorkingDir + "ShapeDiagrams\\BS4466\\");
                                break;
                            default:
                                break;
                        }
                    }
                    report.SetShapeDiagramPath(sShapeDrawingFileDirectory);

                    // WeightSumRpt/TemplateName selects the summary layout. This handler runs no
                    // incomplete-bar scan and shows no prompt.
                    sXmlToken = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
                    sXmlAttr = "UserVal";
                    attribValue = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlToken, sXmlAttr);

                    // Excel mode exports with the "WgtSummRpt" key and returns before any layout
                    // is chosen.
                    if (MmDataManager.IsExcelReport == true)
                    {
                        report.ExportXltReport("WgtSummRpt");
                        return;
                    }

                    // A .repx name in any letter case is passed to ShowSummaryXtraReportFormat as
                    // a layout file.
                    if (attribValue.EndsWith(".repx", true, CultureInfo.InvariantCulture))
                    {
                        report.ShowSummaryXtraReportFormat(attribValue);
                    }
                    else
                    {
                        // Several names share one template: Grade/Size with Type/Size, Bend
                        // Category with Shape Category, Shape Code with Bend Type, and the two
                        // Release/…/Size names. Names outside the list show nothing.
                        switch (attribValue)
                        {
                            case "Weight Summary by Grade/Size":
                            case "Weight Summary by Type/Size":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByGradeType);
                                break;

                            case "Weight Summary by Bend Category":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByshapeCategory);
                                break;
                            case "Weight Summary by Shape Category":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByshapeCategory);
                                break;

                            case "Weight Summary by Shape Code":
                            case "Weight Summary by Bend Type":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.BrisbaneWeightSummaryByShpNo);
                                break;

                            case "Weight Summary by Drawing Sheet":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByDrawingSheet);
                                break;

                            case "Weight Summary by Release":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByRelease);
                                break;

                            case "Weight Summary by Member":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByMember);
                                break;

                            case "Weight Summary by Release Status":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByReleaseStatus);
                                break;

                            case "Weight Summary by Release/Grade/Size":
                            case "Weight Summary by Release/Type/Size":
                                report.ShowSummaryXtraReportFormat(ReportEngine.ESummaryReportTemplate.WeightSummaryByBarType);
                                break;
                        }
                    }

                    // The saved cursor is restored after a layout is shown or when no case
                    // matched.
                    Cursor.Current = prevCursor;
                }
            }
        }
    }
}
