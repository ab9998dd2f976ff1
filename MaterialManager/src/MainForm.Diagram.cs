/*
 * Sets up the main window when it opens. It takes the window icon from a resource built into the
 * assembly and restores the last window position and size from the current user's registry hive.
 * It then relabels menu and ribbon commands for the purchase country in MmDataManager.Country and
 * shows or hides commands by country and by stand-alone mode. Next it loads the material data and,
 * for each panel, records a default layout before applying the session layout over it. Last, it
 * reads a configuration token that decides whether Issue and Un-issue can be used. The
 * window-bounds read sits outside both try blocks, and any failure inside the second try skips
 * every step after the one that failed.
 */
using System;

namespace MaterialManager
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void Form1_Load(object sender, EventArgs e)
		{
			// The icon has its own try block, so a missing or unreadable resource only leaves the
			// form's existing icon and the rest of the setup still runs.
			try
			{
				// The resource name must match the embedded file's manifest name exactly,
				// including namespace and folder. GetManifestResourceStream returns null when no
				// resource has that name, and the check below handles that without throwing.
				System.IO.Stream cadsIconStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MaterialManager.res.RC.ico");
				// A null stream skips the icon quietly, the same outcome as the catch below.
				if (cadsIconStream != null)
				{
					// The icon is built from the stream and assigned to the form before the stream
					// is disposed on the next lines.
					System.Drawing.Icon cadsIcon = new System.Drawing.Icon(cadsIconStream);
					this.Icon = cadsIcon;
					// The stream is closed only after the icon has been built and assigned.
					cadsIconStream.Dispose();
				}
			}
			catch (Exception)
			{
				//no icon
			}
			//restore last window size and location
			if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\CADS\UserAppData") != null)
			{
				// The key was already checked for existence above and is opened again here to read
				// from it. Each value goes through Convert.ToInt32 with the invariant culture, so
				// a stored string such as "1024" parses the same under any locale setting.
				Microsoft.Win32.RegistryKey regKeyWndPos = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\CADS\UserAppData");
				// A value missing from an existing key comes back as null, and Convert.ToInt32
				// turns null into 0. For example, if AppDataHeight is absent, appHeight is 0 and
				// that height is passed to the form.
				int appHeight = Convert.ToInt32(regKeyWndPos.GetValue("AppDataHeight"), System.Globalization.CultureInfo.InvariantCulture);
				int appWidth = Convert.ToInt32(regKeyWndPos.GetValue("AppDataWidth"), System.Globalization.CultureInfo.InvariantCulture);
				// The X and Y values are used exactly as stored, and this code does not compare
				// them with the current screen area.
				int appLocX = Convert.ToInt32(regKeyWndPos.GetValue("AppDataLocX"), System.Globalization.CultureInfo.InvariantCulture);
				int appLocY = Convert.ToInt32(regKeyWndPos.GetValue("AppDataLocY"), System.Globalization.CultureInfo.InvariantCulture);
				// Location is set before Size. Both come from the same key, so the window
				// reappears with its saved top-left corner, width and height.
				this.Location = new System.Drawing.Point(appLocX, appLocY);
				this.Size = new System.Drawing.Size(appWidth, appHeight);
			}
			// Bring the tooltip to the front when switching between schedule applications.
			this.toolTipDiagram.Parent = this;
			// Setting Parent to the form places the tooltip control inside the form. BringToFront
			// then moves it to the top of the form's z-order so it draws above the other controls.
			this.toolTipDiagram.BringToFront();
			//specific changes to application based on country of purchase
			try
			{
				// The country is read from MmDataManager at this point, so it must already be set
				// before the form loads. Each branch only sets captions, hints, the title and a
				// few visibility or column flags.
				switch (MmDataManager.Country)
				{
					// Australia and the generic other-country value share this branch, so both get
					// schedule wording and a title built from ProductName.
					case DataManager.ECountry.ccAustralia:
					case DataManager.ECountry.ccOtherCountry:
						this.btnQuickGuide.Caption = "Quick Guide to Contoso-RC Schedule...";
						this.barButtonAbout.Caption = "About Contoso-RC Schedule...";
						//change form text
						this.Text = MmDataManager.ProductName + " - Schedule";
						//change button text and tool tips
						this.barButtonFormatSchedule.Caption = "&Format Schedule";
						// Most commands exist twice, once as a classic menu item and once as a
						// ribbon button, and each copy holds its own caption and hint. When
						// editing wording in any branch, change both members of a pair.
						this.btnRibbonFormatSchedule.Caption = "&Format Schedule";
						this.barButtonFormatSchedule.Hint = "Specify how the schedule should be sorted, if diagrams should be appended, and whether schedule lines of the same bar mark should be combined";
						this.btnRibbonFormatSchedule.Hint = "Specify how the schedule should be sorted, if diagrams should be appended, and whether schedule lines of the same bar mark should be combined";
						this.barButtonSort.Hint = "Format Schedule";
						this.barButtonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.barButtonPrintBarScheduleReport.Hint = "Print - Bar Schedule Report";
						this.barButtonSchedPrintPreview.Hint = "Preview - Bar Schedule Report";
						// The three report captions set here name the same report in the preview,
						// print and ribbon print commands.
						this.btnPreviewBarSchedReport.Caption = "Bar Schedule Report";
						this.barButton_PrintBarScheduleReport.Caption = "Bar Schedule Report";
						this.btnRibbonFormattedPrintBarScheduleReport.Caption = "Bar Schedule Report";
						// The ampersand marks the next letter as the keyboard access key, so
						// "&Issue Schedule" is triggered with Alt+I.
						this.btnIssue.Caption = "&Issue Schedule";
						this.btnRibbonIssue.Caption = "&Issue Schedule";
						this.btnUnissue.Caption = "&Un-issue Schedule";
						this.btnRibbonUnissue.Caption = "&Un-issue Schedule";
						this.btnRibbonIssue.Hint = "Issue the schedule independent of the drawing sheet. Any subsequent edits will be marked as revisions on the schedule only";
						// This ribbon caption is what the Excel report line after the switch does
						// not use; that line copies the preview caption instead.
						this.btnRibbonCreateElectronicFile.Caption = "Create Electronic Schedule Transfer File";
						this.btnRibbonFormattedPrintPreviewBarSchReport.Caption = "Bar Schedule Report";
						this.btnCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule";
						this.btnRibbonCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule ";
						this.btnAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnRibbonAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnNewpage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnRibbonNewPage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnRibbonPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRibbonCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnRibbonHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.btnHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.barButtonCustomise.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonConfigure.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.barButtonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.btnRibbonHelpContents.Hint = "Get help on using Contoso RC";
						this.btnHelpContents.Hint = "Get help on using Contoso RC";
						this.barButtonUnCombine.Hint = "Un-combines any of the currently combined schedule lines";
						// All four branches show the partial and single unorder ribbon buttons and
						// hide the plural one. Country changes only the text around these buttons,
						// not which of the three appear.
						this.btnRibbonPartialUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterials.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						break;
					// The US branch uses bar-list wording throughout. It is the only branch that
					// changes an Enabled state and a grid column.
					case DataManager.ECountry.ccUsa:
						this.btnQuickGuide.Caption = "Quick Guide to RebarCAD Bar List...";
						this.barButtonAbout.Caption = "About RebarCAD Bar List...";
						//change form text
						this.Text = MmDataManager.ProductName + " - Bar List";
						//change button text and tool tips
						this.barButtonFormatSchedule.Caption = "&Format Bar List";
						this.btnRibbonFormatSchedule.Caption = "&Format Bar List";
						this.barButtonFormatSchedule.Hint = "Specify how the bar list should be sorted, if diagrams should be appended, and whether bar list lines of the same bar mark should be combined";
						this.btnRibbonFormatSchedule.Hint = "Specify how the bar list should be sorted, if diagrams should be appended, and whether bar list lines of the same bar mark should be combined";
						this.barButtonSort.Hint = "Format Bar List";
						this.barButtonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						// The US and New Zealand branches set this issue hint before the report
						// captions rather than after them. The order of these assignments does not
						// matter, since each one sets a separate property.
						this.btnRibbonIssue.Hint = "Issue the bar list independent of the drawing sheet. Any subsequent edits will be marked as revisions on the bar list only";
						this.barButtonPrintBarScheduleReport.Hint = "Print - Bar List Report";
						this.barButtonSchedPrintPreview.Hint = "Preview - Bar List Report";
						this.btnPreviewBarSchedReport.Caption = "Bar List Report";
						this.barButton_PrintBarScheduleReport.Caption = "Bar List Report";
						this.btnRibbonFormattedPrintBarScheduleReport.Caption = "Bar List Report";
						this.btnIssue.Caption = "&Issue Bar List";
						this.btnRibbonIssue.Caption = "&Issue Bar List";
						this.btnUnissue.Caption = "&Un-issue Bar List";
						this.btnRibbonUnissue.Caption = "&Un-issue Bar List";
						this.btnRibbonCreateElectronicFile.Caption = "Create Electronic Bar List Transfer File";
						this.btnRibbonFormattedPrintPreviewBarSchReport.Caption = "Bar List Report";
						this.btnCut.Hint = "Stores the selected bar list lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the bar list";
						this.btnRibbonCut.Hint = "Stores the selected bar list lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the bar list";
						// In this branch the menu and ribbon versions of the attach hint use
						// different wording, so changing one does not change the other.
						this.btnAttachDiagram.Hint = "Appends a bent type diagram to all currently selected bar list lines";
						this.btnRibbonAttachDiagram.Hint = "Appends a shape code diagram to all currently selected bar list lines";
						this.btnNewpage.Hint = "Inserts a page break above the currently selected bar list line";
						this.btnRibbonNewPage.Hint = "Inserts a page break above the currently selected bar list line";
						this.btnPaste.Hint = "Insert the previously cut bar list lines above the currently selected line";
						this.btnRibbonPaste.Hint = "Insert the previously cut bar list lines above the currently selected line";
						this.btnDetachDiagram.Hint = "Removes any currently selected bent type diagrams from the bar list";
						this.btnRibbonDetachDiagram.Hint = "Removes any currently selected bent type diagrams from the bar list";
						this.btnRibbonRemovePageBreak.Hint = "Removes a page break and repositions all subsequent bar list lines";
						this.btnRemovePageBreak.Hint = "Removes a page break and repositions all subsequent bar list lines";
						this.btnRibbonCombineBars.Hint = "Combines any of the currently selected bar list lines that share the same bar mark. The entire bar list can be combined via the Format bar list command";
						this.btnCombineBars.Hint = "Combines any of the currently selected bar list lines that share the same bar mark. The entire bar list can be combined via the Format bar list command";
						this.btnRibbonHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected bar list lines. All associated entities will be selected in AutoCAD";
						this.btnHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected bar list lines. All associated entities will be selected in AutoCAD";
						this.barButtonCustomise.Hint = "Specify all bar list related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonConfigure.Hint = "Specify all bar list related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonLoadConfiguration.Hint = "Load a previously saved set of bar list configuration settings";
						this.barButtonLoadConfiguration.Hint = "Load a previously saved set of bar list configuration settings";
						this.barButtonUnCombine.Hint = "Un-combines any of the currently combined bar list lines";
						this.btnRibbonHelpContents.Hint = "Get help on using RebarCAD";
						this.btnHelpContents.Hint = "Get help on using RebarCAD";
						this.btnRibbonPartialUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterials.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						// Partial unorder is made visible a few lines above and then disabled
						// here, so US users see it greyed out.
						this.btnRibbonPartialUnorderMaterial.Enabled = false;
						// Besides hiding colTypeSize, the next line removes it from the grid's
						// customization form, so a US user cannot add it back from the column
						// chooser. The other branches leave this column as it already was.
						this.colTypeSize.Visible = false;
						this.colTypeSize.OptionsColumn.ShowInCustomizationForm = false;
						break;
					// The New Zealand wording matches the Australian branch apart from the
					// quick-guide, about and help texts.
					case DataManager.ECountry.ccNewZealand:
						this.btnQuickGuide.Caption = "Quick Guide to RebarCAD Schedule...";
						this.barButtonAbout.Caption = "About RebarCAD Schedule...";
						//change form text
						this.Text = MmDataManager.ProductName + " - Schedule";
						//change button text and tool tips
						this.barButtonFormatSchedule.Caption = "&Format Schedule";
						this.btnRibbonFormatSchedule.Caption = "&Format Schedule";
						this.barButtonFormatSchedule.Hint = "Specify how the schedule should be sorted, if diagrams should be appended, and whether schedule lines of the same bar mark should be combined";
						this.btnRibbonFormatSchedule.Hint = "Specify how the schedule should be sorted, if diagrams should be appended, and whether schedule lines of the same bar mark should be combined";
						this.barButtonSort.Hint = "Format Schedule";
						this.barButtonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonIssue.Hint = "Issue the schedule independent of the drawing sheet. Any subsequent edits will be marked as revisions on the schedule only";
						this.barButtonPrintBarScheduleReport.Hint = "Print - Bar Schedule Report";
						this.barButtonSchedPrintPreview.Hint = "Preview - Bar Schedule Report";
						this.btnPreviewBarSchedReport.Caption = "Bar Schedule Report";
						this.barButton_PrintBarScheduleReport.Caption = "Bar Schedule Report";
						this.btnRibbonFormattedPrintBarScheduleReport.Caption = "Bar Schedule Report";
						this.btnIssue.Caption = "&Issue Schedule";
						this.btnRibbonIssue.Caption = "&Issue Schedule";
						this.btnUnissue.Caption = "&Un-issue Schedule";
						this.btnRibbonUnissue.Caption = "&Un-issue Schedule";
						this.btnRibbonCreateElectronicFile.Caption = "Create Electronic Schedule Transfer File";
						this.btnRibbonFormattedPrintPreviewBarSchReport.Caption = "Bar Schedule Report";
						this.btnCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule";
						this.btnRibbonCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule ";
						this.btnAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnRibbonAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnNewpage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnRibbonNewPage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnRibbonPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRibbonCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnRibbonHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.btnHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.barButtonCustomise.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonConfigure.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.barButtonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.btnRibbonHelpContents.Hint = "Get help on using RebarCAD";
						this.btnHelpContents.Hint = "Get help on using RebarCAD";
						this.barButtonUnCombine.Hint = "Un-combines any of the currently combined schedule lines";
						this.btnRibbonPartialUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterials.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						break;
					// Any country value not listed above lands here. The title is a fixed string
					// rather than one built from ProductName, so it does not follow changes to
					// ProductName.
					default:
						this.btnQuickGuide.Caption = "Quick Guide to Contoso-RC Schedule...";
						this.barButtonAbout.Caption = "About Contoso-RC Schedule...";
						//change form text
						this.Text = "Contoso-RC - Schedule";
						//change button text and tool tips
						this.barButtonFormatSchedule.Caption = "&Format Schedule";
						this.btnRibbonFormatSchedule.Caption = "&Format Schedule";
						this.barButtonFormatSchedule.Hint = "Specify how the schedule should be sorted, if diagrams should be appended, and whether schedule lines of the same bar mark should be combined";
						// In this branch the ribbon Format Schedule hint has different wording
						// from its menu counterpart.
						this.btnRibbonFormatSchedule.Hint = "You can customize the schedule format using format schedule dialog";
						this.barButtonSort.Hint = "Format Schedule";
						this.barButtonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonProjectData.Hint = "Specify the header and footer details that should appear on any printed reports, or within any electronic output file";
						this.btnRibbonIssue.Hint = "Issue the schedule independent of the drawing sheet. Any subsequent edits will be marked as revisions on the schedule only";
						this.barButtonPrintBarScheduleReport.Hint = "Print - Bar Schedule Report";
						this.barButtonSchedPrintPreview.Hint = "Preview - Bar Schedule Report";
						this.btnPreviewBarSchedReport.Caption = "Bar Schedule Report";
						this.barButton_PrintBarScheduleReport.Caption = "Bar Schedule Report";
						this.btnRibbonFormattedPrintBarScheduleReport.Caption = "Bar Schedule Report";
						this.btnIssue.Caption = "&Issue Schedule";
						this.btnRibbonIssue.Caption = "&Issue Schedule";
						this.btnUnissue.Caption = "&Un-issue Schedule";
						this.btnRibbonUnissue.Caption = "&Un-issue Schedule";
						// This branch sets the electronic-file caption on btnCreateElectronicFile,
						// while the other branches set it on btnRibbonCreateElectronicFile.
						this.btnCreateElectronicFile.Caption = "Create Electronic Schedule Transfer File";
						this.btnCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule";
						this.btnRibbonCut.Hint = "Stores the selected schedule lines in readiness for a subsequent paste operation. Use cut and paste to manually reformat the schedule ";
						this.btnAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnRibbonAttachDiagram.Hint = "Appends a shape code diagram to all currently selected schedule lines";
						this.btnNewpage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnRibbonNewPage.Hint = "Inserts a page break above the currently selected schedule line";
						this.btnPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnRibbonPaste.Hint = "Insert the previously cut schedule lines above the currently selected line";
						this.btnDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonDetachDiagram.Hint = "Removes any currently selected shape code diagrams from the schedule";
						this.btnRibbonRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRemovePageBreak.Hint = "Removes a page break and repositions all subsequent schedule lines";
						this.btnRibbonCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnCombineBars.Hint = "Combines any of the currently selected schedule lines that share the same bar mark. The entire schedule can be combined via the Format Schedule command";
						this.btnRibbonHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.btnHighlightinDrawing.Hint = "Identify all bars that relate to the currently selected schedule lines. All associated entities will be selected in AutoCAD";
						this.barButtonCustomise.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonConfigure.Hint = "Specify all schedule related configuration settings. These preferences can be saved and distributed to other users";
						this.btnRibbonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.barButtonLoadConfiguration.Hint = "Load a previously saved set of schedule configuration settings";
						this.btnRibbonHelpContents.Hint = "Get help on using Contoso RC";
						this.btnHelpContents.Hint = "Get help on using Contoso RC";
						this.barButtonUnCombine.Hint = "Un-combines any of the currently combined schedule lines";
						this.btnRibbonPartialUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterial.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
						this.btnRibbonUnorderMaterials.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
						break;
				}
				// The Excel report item copies the preview caption, so this line must stay after
				// the switch. For example, the US gives "Bar List Report" and New Zealand gives
				// "Bar Schedule Report". The default branch does not assign the source caption, so
				// the copy takes whatever caption the control already had.
				this.barButtonItemExcelRptBBS.Caption = this.btnRibbonFormattedPrintPreviewBarSchReport.Caption;
				bool stockOpBool;
				// stockOpBool is true only for other-country and US.
				if (MmDataManager.Country == DataManager.ECountry.ccOtherCountry || MmDataManager.Country == DataManager.ECountry.ccUsa)
				{
					stockOpBool = true;
				}
				else
				{
					stockOpBool = false;
				}
				// With Australia added to stockOpBool, the stock bar optimiser is hidden for
				// Australia, other-country and the US. For New Zealand and any unlisted value its
				// visibility is left as it was.
				if (stockOpBool || MmDataManager.Country == DataManager.ECountry.ccAustralia)
				{
					this.barButtonStockBarOptimiser.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				}
				// Only a value of exactly zero hides Open Project. Any other value, including a
				// negative one, shows it.
				if (this.iStandAlone == 0)
				{
					this.btnOpenProject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				}
				else
				{
					this.btnOpenProject.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				}
				// The grid columns are arranged before the material data is loaded and before any
				// saved layout is restored over them.
				ArrangeGridColumns();
				//load in material data
				LoadMaterialManager();
				//save session layout (if it has not already been saved) in the registry i.e remember first default session layout
				SaveFormattedScheduleDefaultLayout(false);
				//restore session layout of combos and checkbox on formatted schedule tab
				RestoreFormattedScheduleSessionLayout();
				//save initial state of free form schedule if it doesnt already exist and session layout of combos and checkbox on free form schedule tab in the registry
				SaveFreeFormScheduleDefaultLayoutToRegistry();
				// The free-form tab follows the same save-then-restore pattern as the formatted
				// tab above, so its recorded default comes from the state before the session
				// layout is applied.
				RestoreFreeFormScheduleSessionLayout();
				//save initial state of the navigation panel if it doesnt already exist
				SaveNavigationPanelLayout(false, true);
				// The navigation panel is saved first and then restored for all of its pages.
				RestoreNavigationPanelLayout(NavigationPanelPageEnum.All, false);
				// The minimum width for the dimension columns is applied after every layout
				// restore above has run.
				SetMinimumWidthForDimensionColumns(40);
				// This runs after the country switch. If it assigns Enabled to the unorder
				// buttons, its value replaces the one set in the US branch.
				EnableDisableOrderUnorderOptions();
				//disable issue and undo issue for bar list/schedule if the AlwaysIssueSchedule setting is true
				string xPath = MmDataManager.MmConfigManager.GetXmlTokenPath(@"IssueRevision/AlwaysIssueSchedule");
				string attribVal = "UserVal";
				string alwaysIssueSchedule = (MmDataManager.MmConfigManager.GetAttribConfigValue(xPath, attribVal));
				// There are three outcomes. A null or empty value leaves all four buttons as they
				// are. Exactly "true" disables them. Any other text, such as "false" or "True",
				// enables them, because the comparison below is an exact, case-sensitive string
				// match.
				if (!string.IsNullOrEmpty(alwaysIssueSchedule))
				{
					if (alwaysIssueSchedule == "true")
					{
						// Issue and Un-issue are switched off together in both their menu and
						// ribbon forms, so neither command can be reached from either place.
						this.btnIssue.Enabled				= false;
						this.btnRibbonIssue.Enabled			= false;
						this.btnUnissue.Enabled				= false;
						this.btnRibbonUnissue.Enabled		= false;
					}
					else
					{
						// Any non-empty value other than "true" turns on all four issue commands,
						// whatever state they had before.
						this.btnIssue.Enabled				= true;
						this.btnRibbonIssue.Enabled			= true;
						this.btnUnissue.Enabled				= true;
						this.btnRibbonUnissue.Enabled		= true;
					}
				}
				// This is the last step, so it runs after the data load and after every grid
				// layout restore.
				RefreshDisplayExtendedLegDimensionsInMultipleRows(false);
			}
			catch (Exception ex)
			{
				// Any exception thrown after the window-bounds restore stops setup at the failing
				// step. Only the exception message is shown, in an error box titled with
				// ProductName. The handler then returns normally, so the steps that already ran
				// stay in effect.
				System.Windows.Forms.MessageBox.Show(ex.Message, MmDataManager.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
	}
}
