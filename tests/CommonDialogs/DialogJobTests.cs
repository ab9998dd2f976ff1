/*
 * End-to-end xUnit tests of the CommonDialogsLibrary dialogs. Most tests load a fresh data manager
 * through SampleData.Load, hand it to a dialog manager, and pass the manager's DisplayDialog to
 * Drive with a callback that acts on the shown form. The callback reaches the form's controls by
 * field name through Field, sets values or sends simulated input, and queues clicks on the form's
 * message loop. After the dialog closes, the test checks the manager's getters, the data set or
 * the saved configuration file. Sub, wrapped in a using block around a Drive call, gives the
 * callback for a nested dialog of the named type.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using CommonDialogsLibrary;
using CommonDialogsLibrary.CouplerConfiguration;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MaterialManager.DataManager;
using Tests.MaterialManagerPart;
using Xunit;
using static Tests.CommonDialogs.DialogDriver;

namespace Tests.CommonDialogs
{
    /// <summary>
    /// One test a dialog: the host's way in (data manager with the sample drawing data, SetDataManager,
    /// DisplayDialog), the user's OK path, and what it changed in the data or handed back.
    /// </summary>
    [Collection("Dialogs")]
    public class DialogJobTests : System.IDisposable
    {
        /// <summary>Each test leaves the user's registry and the temporary folder as it found them.</summary>
        public void Dispose() => SampleData.Restore();

        /// <summary>
        /// GetDrawingSheetId fills id through its ref argument; id starts at 0, so 0 is returned
        /// when the lookup leaves it unassigned.
        /// </summary>
        private static int SheetId(MaterialDataManager dm, string sheetNo)
        {
            int id = 0;
            dm.GetDrawingSheetId(sheetNo, ref id);
            return id;
        }

        /// <summary>Clicks a button as the user does: queued on the dialog's message loop, so that a message box the
        /// click opens is answered by the driver.</summary>
        private static void Click(Form form, string button)
        {
            SimpleButton control = Field<SimpleButton>(form, button);
            // Queued calls run in the order they were posted and only after the current callback
            // returns. So Click(a) followed by Click(b) presses a, then b, and each press can open
            // its own modal message box.
            form.BeginInvoke((MethodInvoker)(() => control.PerformClick()));
        }

        /// <summary>The inner grid that shows a grid control's rows.</summary>
        private static DataGridView Rows(Form form, string gridControl) => Field<GridControl>(form, gridControl).Controls.OfType<DataGridView>().Single();

        [Fact]
        public void MemberDialog_MemberTypedInNewItemRow_IsMadeCurrent()
        {
            var dm = SampleData.Load();
            var manager = new MemberDialogManager();
            manager.SetDataManager(dm);
            manager.SetCurrentMember("UNASSIGNED");
            // Typing goes into the grid editor that the two clicks open. That editor exists only
            // once the clicks are processed, so the typing below is queued with BeginInvoke and
            // does not run in this callback.
            Drive<MemberDialog>(manager.DisplayDialog, form =>
            {
                // the user clicks the new item row's title cell twice, types a title, presses Enter, Make Current and OK
                DataGridView grid = Rows(form, "GridControl_Members");
                // The column is found by its header text, so the test does not depend on column
                // order.
                int title = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Member Title").Index;
                // The last row of the inner grid is the new item row. The 4,4 offset puts the
                // click inside the cell's top-left corner rather than on its border.
                Point cell = grid.GetCellDisplayRectangle(title, grid.Rows.Count - 1, false).Location + new Size(4, 4);
                UserInput.Click(grid, cell);
                UserInput.Click(grid, cell);
                form.BeginInvoke(new System.Action(() =>
                {
                    // The grid's active editor hosts a single TextBox, and keys are sent to that
                    // box; Single fails the test if there is none or more than one.
                    TextBox box = Field<GridView>(form, "GridView_Members").ActiveEditor.Controls.OfType<TextBox>().Single();
                    box.Text = "B2";
                    UserInput.Press(box, Keys.Enter);
                    UserInput.Click(Field<Control>(form, "buttonMakeCurrent"));
                    UserInput.Click(Field<Control>(form, "SimpleButton_Members_OK"));
                }));
            });
            // GetDialogStatus is true only when the dialog was left through OK.
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("B2", manager.GetCurrentMember());
            // GetAllMembers replaces the null array through its ref argument.
            MmMember[] members = null;
            dm.GetAllMembers(ref members);
            Assert.Contains(members, m => m.MemberTitle == "B2");
            // OK writes back the members that were there; none is added a second time.
            Assert.Single(members, m => m.MemberTitle == "B1");
        }

        [Fact]
        public void ReleaseDialog_MakeCurrent_ReturnsRelease()
        {
            var dm = SampleData.Load();
            var manager = new ReleaseDialogManager();
            manager.SetDataManager(dm);
            manager.SetCurrentRelease("UNASSIGNED");
            // This overload of Drive takes the dialog type, here looked up by its full name in the
            // library's assembly instead of being named in code.
            Drive(typeof(ReleaseDialogManager).Assembly.GetType("CommonDialogsLibrary.ReleaseDialog"), manager.DisplayDialog, form =>
            {
                var view = Field<GridView>(form, "GridView_Release");
                // Focuses the row whose ReleaseNo is "1"; First throws, and so fails the test,
                // when no such row is listed.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "ReleaseNo") == "1");
                // Make Current then OK, in that order, after this callback returns.
                Click(form, "buttonMakeCurrent");
                Click(form, "SimpleButton_Release_OK");
            });
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("1", manager.GetCurrentRelease());
        }

        [Fact]
        public void ReleasePropertiesDialog_SavesSheetNumber()
        {
            var dm = SampleData.Load();
            var manager = new ReleaseDialogManager();
            manager.SetDataManager(dm);
            System.Reflection.Assembly dialogs = typeof(ReleaseDialogManager).Assembly;
            // Sub must be in force before Drive shows the outer dialog, because the nested
            // properties dialog opens during the outer one's run.
            using (Sub(dialogs.GetType("CommonDialogsLibrary.ReleasePropertiesDialog"), properties =>
            {
                // the user types into the box shown beside "Sheet Number:" (no other control may cover it)
                var sheet = Field<TextEdit>(properties, "textSheetNumber");
                // The point tested is the text box's centre in its parent's coordinates.
                // GetChildAtPoint skips invisible controls, so Assert.Same fails if a visible
                // sibling lies over that point.
                Assert.Same(sheet, sheet.Parent.GetChildAtPoint(new System.Drawing.Point(sheet.Left + sheet.Width / 2, sheet.Top + sheet.Height / 2), System.Windows.Forms.GetChildAtPointSkip.Invisible));
                sheet.Text = "SH-9";
                Field<TextEdit>(properties, "textDrawingSetNumber").Text = "DS-2";
                // Queued so the nested callback returns before its OK is pressed.
                properties.BeginInvoke((MethodInvoker)(() => Field<SimpleButton>(properties, "buttonJalvelinOK").PerformClick()));
            }))
            Drive(dialogs.GetType("CommonDialogsLibrary.ReleaseDialog"), manager.DisplayDialog, form =>
            {
                var view = Field<GridView>(form, "GridView_Release");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "ReleaseNo") == "1");
                // The grid's properties button is a repository item. The test calls its
                // ButtonClick handler directly rather than clicking a cell.
                var button = Field<RepositoryItemButtonEdit>(form, "repItemPropertiesButton");
                // the row's properties button opens the properties dialog; once it is closed, OK saves the releases
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    // Invoke calls the form's handler by name with the repository item as sender
                    // and the item's first button in the event arguments. The OK click on the next
                    // line runs only after the handler returns.
                    Invoke(form, "repItemPropertiesButton_ButtonClick", button, new ButtonPressedEventArgs(button.Buttons[0]));
                    Field<SimpleButton>(form, "SimpleButton_Release_OK").PerformClick();
                }));
            });
            int id = 0;
            dm.GetReleaseId("1", ref id);
            // The release passed in carries job number 2000, the job the sample data and the other
            // tests use.
            var release = new MmMaterialRelease { JobNumber = "2000" };
            dm.GetReleaseProperties(id, ref release);
            Assert.Equal("SH-9", release.SheetNumber);
            Assert.Equal("DS-2", release.DrawingSetNumber);
        }

        [Fact]
        public void SplitReleaseDialog_RenumbersRelease()
        {
            var dm = SampleData.Load();
            var manager = new SplitReleaseAndSubReleaseDialogManager();
            manager.SetDataManager(dm);
            manager.SetCurrentReleaseId(2);
            Drive<SplitReleaseAndSubReleaseDialog>(manager.DisplayDialog, form =>
            {
                // The test edits the dialog's backing table directly instead of typing into the
                // grid. Row 0 is the first split row it holds.
                var table = Field<DataTable>(form, "dialogSplitReleaseTable");
                table.Rows[0]["SubRelease"] = "A";
                Click(form, "simpleButtonSplitOK");
            });
            var release = new MmMaterialRelease();
            // Reads release id 2 again after OK, so the assertion sees what the dialog wrote to
            // the data manager.
            dm.GetRelease(2, ref release);
            Assert.Equal("A", release.SubRelease);
        }

        [Fact]
        public void SplitReleaseDialog_SplitsTwoReleases_BothSaved()
        {
            var dm = SampleData.Load();
            // the host has sub-releases on; its releases L2-A and L2-B
            dm.IsSubReleaseEnabled = true;
            var release = new MmMaterialRelease();
            dm.GetRelease(2, ref release);
            release.ReleaseNumber = "L2-A";
            // id goes in as the release to update and is then reused by AddRelease for the new
            // release's id.
            int id = 2;
            dm.UpdateRelease(release, ref id);
            // With split character "-", L2-A and L2-B share the release number L2 and split into
            // sub-releases A and B.
            dm.AddRelease(new MmMaterialRelease { ReleaseNumber = "L2-B", JobNumber = "2000", OrderedDate = "" }, ref id);
            var manager = new SplitReleaseAndSubReleaseDialogManager();
            manager.SetDataManager(dm);
            manager.SetCurrentReleaseId(2);
            manager.SetSubReleaseSplitBy("-");
            Drive<SplitReleaseAndSubReleaseDialog>(manager.DisplayDialog, form =>
            {
                Click(form, "simpleButtonSplit");
                Click(form, "simpleButtonSplitOK");
            });
            Assert.True(manager.GetDialogStatus());
            // Release id 1 is left out, and the number/sub-release pairs are sorted, so the
            // expected array does not depend on row order.
            Assert.Equal(new[] { "L2/A", "L2/B" }, dm.MmDataSet.MaterialRelease.Where(r => r.ReleaseId != 1)
                .Select(r => r.ReleaseNumber + "/" + r.SubRelease).OrderBy(r => r).ToArray());
        }

        [Fact]
        public void IssueDrawingSheetDialog_IssuesSheet()
        {
            var dm = SampleData.Load();
            var manager = new IssueDrawingSheetDialogManager();
            manager.SetDataManager(dm);
            // The dialog is accepted as it opens. The sample data's sheet S-101 is what it offers
            // to issue.
            Drive<IssueDrawingSheetDialog>(manager.DisplayDialog, form => Click(form, "SimpleButton_IssueDS_OK"));
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("S-101", manager.GetIssuedDrawingSheetNumber());
            Assert.True(dm.IsDrawingSheetIssued(SheetId(dm, "S-101")));
        }

        [Fact]
        public void UnissueDrawingSheetDialog_UnissuesSheet()
        {
            var dm = SampleData.Load();
            // S-101 is issued first through the issue dialog, so the unissue dialog has an issued
            // sheet to work on.
            var issue = new IssueDrawingSheetDialogManager();
            issue.SetDataManager(dm);
            Drive<IssueDrawingSheetDialog>(issue.DisplayDialog, form => Click(form, "SimpleButton_IssueDS_OK"));
            Assert.True(dm.IsDrawingSheetIssued(SheetId(dm, "S-101")));

            var manager = new UnissueDrawingSheetDialogManager();
            manager.SetDataManager(dm);
            Drive<UnissueDrawingSheetDialog>(manager.DisplayDialog, form => Click(form, "SimpleButton_UnissueDS_OK"));
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("S-101", manager.GetUnissuedDrawingSheetNumber());
            Assert.False(dm.IsDrawingSheetIssued(SheetId(dm, "S-101")));
        }

        [Fact]
        public void IssueScheduleDialog_IssuesScheduleAndInvalidatesSOD()
        {
            var dm = SampleData.Load();
            string invalidated = null;
            var manager = new IssueScheduleDialogManager();
            manager.SetDataManager(dm);
            // The handler records the sheet number it receives, so the assertion proves that the
            // dialog called it and with which sheet.
            manager.InvalidateSODHandler = sheet => invalidated = sheet;
            Drive<IssueScheduleDialog>(manager.DisplayDialog, form => Click(form, "simpleButton_IssueSchedule_OK"));
            int status = 0;
            dm.GetIssueStatusOfSchedule(SheetId(dm, "S-101"), ref status);
            // A non-zero schedule issue status is taken as issued.
            Assert.NotEqual(0, status);
            Assert.Equal("S-101", invalidated);
        }

        [Fact]
        public void UnissueScheduleDialog_UnissuesAndInvalidatesSOD()
        {
            var dm = SampleData.Load();
            var issue = new IssueScheduleDialogManager();
            issue.SetDataManager(dm);
            Drive<IssueScheduleDialog>(issue.DisplayDialog, form => Click(form, "simpleButton_IssueSchedule_OK"));

            string invalidated = null;
            var manager = new UnissueScheduleDialogManager();
            manager.SetDataManager(dm);
            manager.InvalidateSODHandler = sheet => invalidated = sheet;
            Drive<UnissueScheduleDialog>(manager.DisplayDialog, form => Click(form, "SimpleButton_UnissueSch_OK"));
            Assert.Equal("S-101", invalidated);
            // status starts at -1, so the later assertion of 0 proves that
            // GetIssueStatusOfSchedule wrote it.
            int status = -1;
            dm.GetIssueStatusOfSchedule(SheetId(dm, "S-101"), ref status);
            Assert.Equal(0, status);
            Assert.False(dm.IsScheduleSheetIssued(SheetId(dm, "S-101")));
        }

        [Fact]
        public void UnissueScheduleDialog_SheetIssuedOnce_ShowsItsRevisionMark()
        {
            var dm = SampleData.Load();
            var issue = new IssueDrawingSheetDialogManager();
            issue.SetDataManager(dm);
            Drive<IssueDrawingSheetDialog>(issue.DisplayDialog, form => Click(form, "SimpleButton_IssueDS_OK"));
            // The revision is read after the sheet is issued, which gives the mark the unissue
            // dialog is expected to show.
            var revision = new MmDrawingSheetRevision();
            dm.GetDrawingSheetCurrentRevision(SheetId(dm, "S-101"), ref revision);

            string shown = null;
            // Making S-101 the current sheet decides which sheet's revision the dialog fills in.
            dm.CurrentDrawingSheet = "S-101";
            var manager = new UnissueScheduleDialogManager();
            manager.SetDataManager(dm);
            Drive<UnissueScheduleDialog>(manager.DisplayDialog, form =>
            {
                // The text is read before Cancel is queued; Cancel leaves the data unchanged.
                shown = Field<TextBox>(form, "text_DwgRevision").Text;
                Click(form, "SimpleButton_UnissueSch_Cancel");
            });
            // A non-empty mark keeps the next assertion from passing on two empty strings.
            Assert.NotEmpty(revision.RevisionMark);
            Assert.Equal(revision.RevisionMark, shown);
        }

        [Fact]
        public void SetCurrentDrawingSheetDialog_MakeCurrent_ReturnsSheet()
        {
            var dm = SampleData.Load();
            var manager = new DrawingSheetDialogManager();
            manager.SetDataManager(dm);
            manager.SetCurrentDrawingSheet("UNASSIGNED");
            // Filled inside the callback and checked only after the dialog has closed.
            object[] listed = null;
            Drive<SetCurrentDrawingSheetDialog>(manager.DisplayDialog, form =>
            {
                // the user clicks the sheet the grid lists
                DataGridView grid = Rows(form, "GridControl_DrawingSheets");
                // Column 1 of each row holds the sheet number; FormattedValue is the text the grid
                // displays.
                listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue).ToArray();
                // Clicks inside column 1 of the first row to select S-101.
                UserInput.Click(grid, grid.GetCellDisplayRectangle(1, 0, false).Location + new Size(4, 4));
                Click(form, "SimpleButton_Members_MakeCurrent");
                Click(form, "SimpleButton_DrawingSheets_OK");
            });
            // The sample data lists exactly one sheet, S-101.
            Assert.Equal(new object[] { "S-101" }, listed);
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("S-101", manager.GetCurrentDrawingSheet());
            Assert.Equal("S-101", dm.CurrentDrawingSheet);
        }

        [Fact]
        public void CreateSODDialog_ReturnsCheckedItems()
        {
            var dm = SampleData.Load();
            var manager = new CreateSODDialogManager();
            manager.SetDataManager(dm);
            // The enum is cast to int because SetFilterOption takes an int.
            manager.SetFilterOption((int)EFilter.Filter_DrawingSheet);
            Drive<CreateSODDialog>(manager.DisplayDialog, form =>
            {
                var list = Field<CheckedListBoxControl>(form, "checkedListBoxControl_CreateSOD");
                // Ticks the first listed item only, so exactly one item is expected back.
                list.SetItemChecked(0, true);
                Click(form, "btn_SOD_OK");
            });
            // GetSelectedItem hands the result back through an out parameter of type MmStrArray.
            manager.GetSelectedItem(out MmStrArray selected);
            Assert.Equal(1, selected.ItemCount);
        }

        [Fact]
        public void CreateElectronicScheduleFileDialog_ReturnsSheetsAndPath()
        {
            var dm = SampleData.Load();
            // The output file is named under the data manager's working directory.
            string output = Path.Combine(dm.ClientWorkingDirectory, "out.csf");
            var manager = new CreateElectronicScheduleFileDialogManager();
            manager.SetDataManager(dm);
            Drive<CreateElectronicScheduleFileDialog>(manager.DisplayDialog, form =>
            {
                // The sheet is chosen by setting the lookup's EditValue rather than by opening its
                // drop-down.
                Field<LookUpEdit>(form, "LookUpEdit_ElectronicFile").EditValue = "S-101";
                Field<ComboBoxEdit>(form, "comboScheduleFileFormat").SelectedIndex = 3;
                // The path typed here is expected back unchanged from GetOutputPath.
                Field<TextEdit>(form, "textElectFileName").Text = output;
                Click(form, "btn_CreateElectFile_OK");
            });
            Assert.True(manager.GetDialogStatus());
            string[] sheets = null;
            manager.GetSelectedDrawingSheetNos(ref sheets);
            Assert.Contains("S-101", sheets);
            string path = null;
            manager.GetOutputPath(ref path);
            Assert.Equal(output, path);
        }

        [Fact]
        public void OrderMaterialsDialog_ReturnsCheckedReleaseAndPath()
        {
            var dm = SampleData.Load();
            var manager = new OrderMaterialsDialogManager();
            manager.SetDataManager(dm);
            Drive<OrderMaterialsDialog>(manager.DisplayDialog, form =>
            {
                var view = Field<GridView>(form, "gridView1");
                // the user ticks the row's check box: its in-place editor commits the value and raises CheckStateChanged
                view.FocusedRowHandle = 0;
                // SetRowCellValue writes the value through the view without going through the
                // in-place check editor.
                view.SetRowCellValue(0, view.Columns["releaseChecked"], true);
                // The check editor's CheckStateChanged handler is called by name with a null
                // sender and empty arguments, as the editor would have raised it.
                Invoke(form, "repositoryItemCheckEdit1_CheckStateChanged", null, System.EventArgs.Empty);
                Field<TextBox>(form, "text_UON").Text = "U1";
                Click(form, "simpleButton_OrderMat_OK");
            });
            Assert.True(manager.GetDialogStatus());
            string[] releases = null;
            manager.GetSelectedReleaseNos(ref releases);
            Assert.Equal(new[] { "1" }, releases);
            string uon = null;
            manager.GetUON(ref uon);
            Assert.Equal("U1", uon);
            string path = null;
            manager.GetOutputPath(ref path);
            // Only checks that some output path was produced, not its value.
            Assert.False(string.IsNullOrEmpty(path));
        }

        [Fact]
        public void UnorderMaterialsDialog_UnordersCheckedRelease()
        {
            var dm = SampleData.Load();
            // Release 2 is ordered before the dialog opens; the next assertion confirms the
            // starting state.
            dm.OrderRelease(2, "U1", "CADS-RC Standard File Output (.CSF)", "out.csf", "BI-01", string.Empty);
            var release = new MmMaterialRelease();
            dm.GetRelease(2, ref release);
            Assert.True(release.IsOrdered);

            var manager = new UnorderMaterialsDialogManager();
            manager.SetDataManager(dm);
            // The Yes answer replies to the confirmation message box that OK raises.
            Drive<UnorderMaterialsDialog>(manager.DisplayDialog, form =>
            {
                var list = Field<CheckedListBox>(form, "checklist_unorder");
                list.SetItemChecked(0, true);
                // The first item is both checked and selected before OK is queued.
                list.SelectedIndex = 0;
                Click(form, "simpleButton_UnorderMat_OK");
            }, answers: "Yes");
            string[] releases = null;
            manager.GetSelectedReleaseNos(ref releases);
            // Release id 2 is listed under release number "1" in the sample data.
            Assert.Equal(new[] { "1" }, releases);
            dm.GetRelease(2, ref release);
            Assert.False(release.IsOrdered);
        }

        [Fact]
        public void BidItemDialog_MakeCurrent_ReturnsBidItem()
        {
            var dm = SampleData.Load();
            var manager = new BidItemUserInterface();
            manager.SetDataManager(dm);
            Drive<BidItemDialog>(manager.DisplayDialog, form =>
            {
                var view = Field<GridView>(form, "BidItemGridView");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "BidItem") == "BI-01");
                Click(form, "buttonMakeCurrent");
                Click(form, "buttonOK");
            });
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("BI-01", manager.GetCurrentBidItem());
        }

        [Fact]
        public void BidItemDialog_CurrentItemMovedUp_StaysCurrentWhenAnotherIsRenamed()
        {
            var dm = SampleData.Load();
            int id = 0;
            // A second bid item under job 2000; its id comes back through the ref argument.
            dm.AddBidItem(new MmBidItem { JobNumber = "2000", BidItem = "BI-02", Description = "Slabs", Availability = true }, ref id);
            var manager = new BidItemUserInterface();
            manager.SetDataManager(dm);
            // BI-02 is current when the dialog opens.
            manager.SetCurrentBidItem("BI-02");
            Drive<BidItemDialog>(manager.DisplayDialog, form =>
            {
                // the user moves the current BI-02 up, renames BI-01 to BI-03 and clicks OK
                var view = Field<GridView>(form, "BidItemGridView");
                // Row handles change when rows move, so each lookup searches by the BidItem value
                // at the time of the call.
                System.Func<string, int> row = name => Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "BidItem") == name);
                view.FocusedRowHandle = row("BI-02");
                // Move Up is queued, so the rename below is queued after it and sees the reordered
                // rows.
                Click(form, "buttonMoveUp");
                form.BeginInvoke(new System.Action(() =>
                {
                    view.FocusedRowHandle = row("BI-01");
                    view.SetRowCellValue(view.FocusedRowHandle, "BidItem", "BI-03");
                    Click(form, "buttonOK");
                }));
            });
            Assert.True(manager.GetDialogStatus());
            // The current bid item stays BI-02 after its row moves and another row is renamed.
            Assert.Equal("BI-02", manager.GetCurrentBidItem());
        }

        [Fact]
        public void BidStructureDialog_UpdateFromTabSeparatedFile_AddsStructures()
        {
            var dm = SampleData.Load();
            // the user turns the import on and names a file in the configuration's separator (tab)
            string file = Path.Combine(Path.GetDirectoryName(dm.DrawingFileName), "bidstructures.txt");
            // One structure per line: code, description and a number, separated by tabs.
            File.WriteAllLines(file, new[] { "BS-01\tSuperstructure\t1000", "BS-02\tFoundations\t200" });
            // The import is switched on and pointed at the file through the configuration's
            // UserVal attributes before the dialog reads them.
            dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure"), "UserVal", "true");
            dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation"), "UserVal", file);
            var manager = new BidStructureUserInterface();
            manager.SetDataManager(dm);
            // Both clicks run in one queued action. The message box that Update from File raises
            // is answered with "OK", and then OK is pressed.
            Drive<BidStructureDialog>(manager.DisplayDialog, form => form.BeginInvoke((MethodInvoker)(() =>
            {
                // Update from File, its message answered, then OK
                Field<SimpleButton>(form, "buttonUpdatefromFile").PerformClick();
                Field<SimpleButton>(form, "buttonOK").PerformClick();
            })), 60000, "OK");
            Assert.True(manager.GetDialogStatus());
            Assert.True(dm.IsBidStructureExist("2000", "BS-02"));
            Assert.Equal("Foundations", dm.MmDataSet.BidStructure.Single(b => b.Code == "BS-02").Description);
        }

        [Fact]
        public void BidStructureDialog_RowClickedAfterUpdateFromFile_IsMadeCurrent()
        {
            var dm = SampleData.Load();
            // the imported bid structure file lists three structures
            string file = Path.Combine(dm.ClientWorkingDirectory, "BidStructures.txt");
            // Here the file sits in the working directory, not beside the drawing file.
            File.WriteAllLines(file, new[] { "BS-01\tSuperstructure\t1000", "BS-02\tPiers\t500", "BS-03\tAbutments\t800" });
            dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure"), "UserVal", "true");
            dm.MmConfigManager.SetAttribConfigValue(dm.MmConfigManager.GetXmlTokenPath("Estimate/BidStructure/ImportBidStructure/FileLocation"), "UserVal", file);
            var manager = new BidStructureUserInterface();
            manager.SetDataManager(dm);
            Drive<BidStructureDialog>(manager.DisplayDialog, form => form.BeginInvoke(new System.Action(() =>
            {
                // Update from File and OK on its message; then the user clicks BS-03, Make Current and OK
                Field<SimpleButton>(form, "buttonUpdatefromFile").PerformClick();
                DataGridView grid = Rows(form, "gridBidStructures");
                // The row is found by the value in its first cell, not by position, since the
                // update can change the row order.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => "BS-03".Equals(r.Cells[0].Value)).Index;
                // Clicks inside the first cell of that row to move the focus there.
                UserInput.Click(grid, grid.GetCellDisplayRectangle(0, row, false).Location + new Size(4, 4));
                UserInput.Click(Field<Control>(form, "buttonMakeCurrent"));
                UserInput.Click(Field<Control>(form, "buttonOK"));
            })), answers: "OK");
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("BS-03", manager.GetCurrentBidStructure());
        }

        [Fact]
        public void BidStructureDialog_RowIndicatorClicked_IsMadeCurrent()
        {
            var dm = SampleData.Load();
            int id = 0;
            // Adds a second structure, so that BS-01 keeps the focus and BS-11 must be picked by a
            // click.
            dm.AddBidStructure(new MmBidStructure { JobNumber = "2000", Code = "BS-11", Description = "Piers", Availability = true }, ref id);
            var manager = new BidStructureUserInterface();
            manager.SetDataManager(dm);
            Drive<BidStructureDialog>(manager.DisplayDialog, form => form.BeginInvoke(new System.Action(() =>
            {
                // BS-01 is focused; the user clicks BS-11's row indicator, Make Current and OK
                DataGridView grid = Rows(form, "gridBidStructures");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => "BS-11".Equals(r.Cells[0].Value)).Index;
                // x = 4 falls left of the first cell, in the row's indicator column, at the row's
                // height.
                UserInput.Click(grid, new Point(4, grid.GetCellDisplayRectangle(0, row, false).Y + 4));
                UserInput.Click(Field<Control>(form, "buttonMakeCurrent"));
                UserInput.Click(Field<Control>(form, "buttonOK"));
            })));
            Assert.True(manager.GetDialogStatus());
            Assert.Equal("BS-11", manager.GetCurrentBidStructure());
        }

        [Fact]
        public void BidItemDialog_EstimatedWeightTakesNumbersOnly()
        {
            var dm = SampleData.Load();
            var manager = new BidItemUserInterface();
            manager.SetDataManager(dm);
            Drive<BidItemDialog>(manager.DisplayDialog, form =>
            {
                // the user clicks BI-01's Estimated Weight, types - and Enter, then x, x1250 and Enter, then clicks OK
                DataGridView grid = Rows(form, "BidItemGrid");
                // The inner grid's columns carry their grid column object in Tag, so this field
                // identifies the Estimated Weight column.
                var column = Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "gridColEstimatedWeight");
                int col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == column).Index;
                UserInput.Click(grid, grid.GetCellDisplayRectangle(col, 0, false).Location + new Size(4, 4));
                // Typing "-" into the grid opens the cell's editor starting with that key; Enter
                // follows once the editor exists.
                UserInput.Type(grid, "-");
                System.Func<TextBox> box = () => Field<GridView>(form, "BidItemGridView").ActiveEditor.Controls.OfType<TextBox>().Single();
                // Each nested BeginInvoke waits for the previous input to be processed, so the
                // editor that the next step types into exists.
                form.BeginInvoke(new System.Action(() =>
                {
                    UserInput.Press(box(), Keys.Enter);
                    UserInput.Type(grid, "x");
                    form.BeginInvoke(new System.Action(() =>
                    {
                        // Of "x1250" only the digits are expected to reach the value, as the
                        // assertion of 1250 shows.
                        UserInput.Type(box(), "x1250");
                        UserInput.Press(box(), Keys.Enter);
                        UserInput.Click(Field<Control>(form, "buttonOK"));
                    }));
                }));
            });
            Assert.True(manager.GetDialogStatus());
            // The bid item's id is looked up by name, and its row found in the data set by job
            // number and id.
            Assert.Equal(1250, dm.MmDataSet.BidItem.FindByJobNumberBidItemId("2000", dm.GetBidItemId("BI-01")).EstimatedWeight);
        }

        [Fact]
        public void BidItemDialog_CellClickedAfterRefusedBidItem_PostsOnFirstEnter()
        {
            var dm = SampleData.Load();
            var manager = new BidItemUserInterface();
            manager.SetDataManager(dm);
            // Starts true, so the assertion passes only if the last queued step ran and found no
            // editor open.
            bool editing = true;
            Drive<BidItemDialog>(manager.DisplayDialog, form =>
            {
                // in the new item row the user types the duplicate BI-01 and Enter (refused), clicks the row's Description,
                // types BI-11 and Enter once, then clicks OK
                DataGridView grid = Rows(form, "BidItemGrid");
                var view = Field<GridView>(form, "BidItemGridView");
                // The column is found by matching Tag against the form's grid column field, and
                // the point lies inside that column in the last row, the new item row.
                Point Cell(string name) => grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == Field<object>(form, name)).Index, grid.Rows.Count - 1, false).Location + new Size(4, 4);
                UserInput.Click(grid, Cell("gridColBidItem"));
                // The first key goes to the grid to open the editor; the rest of the text goes to
                // the editor's box.
                UserInput.Type(grid, "B");
                form.BeginInvoke(new System.Action(() =>
                {
                    TextBox box = view.ActiveEditor.Controls.OfType<TextBox>().Single();
                    // Together with the "B" typed earlier this gives BI-01, a duplicate that the
                    // grid refuses on Enter.
                    UserInput.Type(box, "I-01");
                    UserInput.Press(box, Keys.Enter);
                    UserInput.Click(grid, Cell("gridColDescription"));
                    UserInput.Type(grid, "B");
                    // The same box reference is reused, so the editor opened by the second "B" is
                    // expected to reuse that TextBox.
                    UserInput.Type(box, "I-11");
                    UserInput.Press(box, Keys.Enter);
                    form.BeginInvoke(new System.Action(() =>
                    {
                        // Read after the single Enter has been processed. A post that needed a
                        // second Enter would leave the view editing.
                        editing = view.IsEditing;
                        UserInput.Click(Field<Control>(form, "buttonOK"));
                    }));
                }));
            });
            // BI-11 has a non-zero id, so it reached the data manager.
            Assert.False(editing);
            Assert.NotEqual(0, dm.GetBidItemId("BI-11"));
        }

        [Fact]
        public void CouplerGradeDialog_AddsGrade()
        {
            // The dialog runs without a data manager; the grades live in the manager.
            var manager = new CouplerGradeConfigurationDialogManager();
            object shown = null;
            Drive<CouplerGradeConfigurationDialog>(manager.DisplayDialog, form =>
            {
                Field<TextEdit>(form, "textEditGradeName").Text = "G2";
                Field<TextEdit>(form, "textEditGradeDescription").Text = "Grade two";
                Click(form, "simpleButtonAdd");
                // once the grid has shown the added grade, the user clicks OK
                form.BeginInvoke(new System.Action(() => form.BeginInvoke(new System.Action(() =>
                {
                    // Two nested BeginInvokes let the queued Add click run and the grid refresh
                    // before its first cell is read.
                    shown = Rows(form, "gridCouplerGradeConfiguration").Rows[0].Cells[0].FormattedValue;
                    Click(form, "buttonOK");
                }))));
            });
            Assert.True(manager.DialogStatus);
            Assert.Equal("G2", shown);
            string name = null, description = null;
            // GetCouplerGrade returns false for an index it does not hold; index 0 is the grade
            // just added.
            Assert.True(manager.GetCouplerGrade(0, ref name, ref description));
            Assert.Equal("G2", name);
        }

        [Fact]
        public void WeightReportDialog_PreviewShowsWeightByDrawingSheet()
        {
            var dm = SampleData.Load();
            var manager = new WeightReportDialogManager();
            manager.SetDataManager(dm);
            // The answer names the window the preview opens, so the driver can deal with it.
            Drive<WeightReportDialog>(manager.DisplayDialog, form =>
            {
                Click(form, "btn_WgtRpt_Preview");
                Click(form, "SimpleButton_WgtRpt_OK");
            }, answers: "window:Weight Report");
            // Exactly one data set is expected to have been accepted during the run; its first
            // table holds the report.
            var report = (DataSet)Accepted.Single();
            DataTable table = report.Tables[0];
            // The key column keeps the schedule line column's name. The report builder's grouping
            // sums Weight into a double column, which is why the cast below works.
            DataRow sheet = table.Rows.Cast<DataRow>().Single(r => (string)r["DrawingSheetNo"] == "S-101");
            Assert.True((double)sheet["Weight"] > 0);
        }

        [Fact]
        public void ConfigurationDialog_SavesChangedSetting()
        {
            var dm = SampleData.Load();
            string callout = Path.Combine(dm.ClientWorkingDirectory, "RevisionCallout.dwg");
            // An empty file is written so that the path typed into the block path box names an
            // existing file.
            File.WriteAllText(callout, string.Empty);
            var manager = new ConfigurationDialogManager();
            manager.SetDataManager(dm);
            // DriveAndClose is used because OK leaves the dialog open. The two OK answers reply to
            // the message boxes the run raises.
            DriveAndClose<ConfigurationDialog>(manager.DisplayDialog, form =>
            {
                Field<CheckEdit>(form, "checkUseDash").Checked = true;
                Field<TextBox>(form, "textBlockPath").Text = callout;
                // OK applies and saves the configuration and leaves the dialog open
                Click(form, "btnConfigOK");
            }, "OK", "OK");
            Assert.True(manager.GetDialogStatus());
            var saved = new System.Xml.XmlDocument();
            saved.Load(dm.MmConfigManager.XMLFileName);
            // Reads the saved configuration file from disk, so this checks what was written and
            // not only what is in memory.
            Assert.Equal("true", ((System.Xml.XmlElement)saved.SelectSingleNode("//DashForInches")).GetAttribute("UserVal"));
        }

        [Fact]
        public void ConfigureProductionOutputDialog_SavesRmsSetting()
        {
            var dm = SampleData.Load();
            string callout = Path.Combine(dm.ClientWorkingDirectory, "RevisionCallout.dwg");
            File.WriteAllText(callout, string.Empty);
            var manager = new ConfigurationDialogManager();
            manager.SetDataManager(dm);
            using (Sub(typeof(ConfigureProductionOutputDialog), output =>
            {
                // the RMS category's first row is DetlStr
                var rms = (CategoryRow)Field<VGridControl>(output, "vGrid_ConfigurePO").Rows[0];
                ((EditorRow)rms.ChildRows[0]).Properties.Value = "D1";
                // The nested OK is queued so that its callback returns first.
                output.BeginInvoke((MethodInvoker)(() => Field<SimpleButton>(output, "btn_ConfigurePOFormat_OK").PerformClick()));
            }))
            DriveAndClose<ConfigurationDialog>(manager.DisplayDialog, form =>
            {
                // on the Release/Order tab the user picks the production system
                Field<TabControl>(form, "configTabControl").SelectedTab = Field<TabPage>(form, "ReleaseOrderTab");
                var system = Field<ComboBoxEdit>(form, "comboProdOutputSystem");
                // The production system is picked by the item's text; IndexOf gives its position
                // in the combo's list.
                system.SelectedIndex = system.Properties.Items.IndexOf("RMS File Output (.CDI)");
                Field<TextBox>(form, "textBlockPath").Text = callout;
                // Configure opens the production output settings of the chosen system; OK then saves the configuration
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    Field<SimpleButton>(form, "btn_ConfigurePO").PerformClick();
                    Field<SimpleButton>(form, "btnConfigOK").PerformClick();
                }));
            }, "OK", "OK");
            var saved = new System.Xml.XmlDocument();
            saved.Load(dm.MmConfigManager.XMLFileName);
            // The value set in the nested dialog appears under the chosen system's element in the
            // saved file.
            Assert.Equal("D1", ((System.Xml.XmlElement)saved.SelectSingleNode("//RMS/RMS_DetlStr")).GetAttribute("UserVal"));
        }

        [Fact]
        public void ConfigureProductionOutputDialog_SouleSle_SavesDiagramDataSetting()
        {
            var dm = SampleData.Load();
            // Here Drive gets an action that builds and shows the dialog itself, with the data
            // manager and output name set directly, instead of a manager's DisplayDialog.
            Drive<ConfigureProductionOutputDialog>(() =>
            {
                using (var dialog = new ConfigureProductionOutputDialog { MmDataManager = dm, _productionOutput = "Soulé File Output (.SLE)" })
                    dialog.ShowDialog();
            }, form =>
            {
                // the Soulé category's first row is the diagram-data Yes/No
                var soule = (CategoryRow)Field<VGridControl>(form, "vGrid_ConfigurePO").Rows[0];
                ((EditorRow)soule.ChildRows[0]).Properties.Value = "Yes";
                Click(form, "btn_ConfigurePOFormat_OK");
            });
            string path = dm.MmConfigManager.GetXmlTokenPath("ReleaseOrder/OutputDiagramDataToSpecialBarsOnly");
            // The grid's "Yes" is stored as "true" in the configuration.
            Assert.Equal("true", dm.MmConfigManager.GetAttribConfigValue(path, "UserVal"));
            // The data manager's own flag is expected to follow the saved setting.
            Assert.True(dm.OuputDiagramToSpecialBarsOnly);
        }

        [Fact]
        public void ConfigureCSFProductionOutputDialog_SavesChoice()
        {
            var dm = SampleData.Load();
            Drive<ConfigureCSFProductionOutputDialog>(() =>
            {
                using (var dialog = new ConfigureCSFProductionOutputDialog { MmDataManager = dm })
                    dialog.ShowDialog();
            }, form =>
            {
                Field<CheckBox>(form, "CheckDashForInches").Checked = true;
                Click(form, "btn_ConfigurePOFormat_OK");
            });
            string path = dm.MmConfigManager.GetXmlTokenPath("Configuration/ReleaseOrder/ProductionOutputConfig/RebarCAD/CSF_UseDash");
            // This setting is stored as "Yes", not "true".
            Assert.Equal("Yes", dm.MmConfigManager.GetAttribConfigValue(path, "UserVal"));
        }

        [Fact]
        public void CouplerSymbolDialog_DeletesCustomSymbol()
        {
            var manager = new CouplerSymbolConfigurationDialogManager();
            manager.TensionSymbol = "Tension.dwg";
            manager.ThreadSymbol = "Thread.dwg";
            manager.CompressionSymbol = "Compression.dwg";
            // Three standard symbols are set through properties and one custom symbol is added, so
            // the grid lists four rows.
            manager.AddCouplerSymbol("Custom.dwg");
            Drive<CouplerSymbolConfigurationDialog>(manager.DisplayDialog, form =>
            {
                // the three standard symbols come first; the custom one is the fourth row
                Field<GridView>(form, "gridViewCouplerSymbolConfiguration").FocusedRowHandle = 3;
                Click(form, "simpleButtonDelete");
                Click(form, "buttonOK");
            });
            Assert.True(manager.DialogStatus);
            // After the custom row is deleted the count is 0, so CouplerSymbolCount counts only
            // added symbols.
            Assert.Equal(0, manager.CouplerSymbolCount);
        }

        [Fact]
        public void CouplerSymbolDialog_ShownAgainAfterOk_KeepsTheSymbols()
        {
            var manager = new CouplerSymbolConfigurationDialogManager();
            manager.TensionSymbol = "Tension.dwg";
            manager.ThreadSymbol = "Thread.dwg";
            manager.CompressionSymbol = "Compression.dwg";
            manager.AddCouplerSymbol("Custom.dwg");
            Drive<CouplerSymbolConfigurationDialog>(manager.DisplayDialog, form => Click(form, "buttonOK"));
            int rows = 0;
            // The same manager is shown a second time, after the first run's OK.
            Drive<CouplerSymbolConfigurationDialog>(manager.DisplayDialog, form =>
            {
                rows = Field<GridView>(form, "gridViewCouplerSymbolConfiguration").RowCount;
                Click(form, "buttonOK");
            });
            // Four rows means the three standard symbols plus the custom one, all kept by the
            // first OK.
            Assert.Equal(4, rows);
            Assert.Equal(1, manager.CouplerSymbolCount);
        }

        [Fact]
        public void RangeTextConfigurationDialog_ReturnsTextSettings()
        {
            var manager = new CommonDialogsLibrary.RangeTextConfiguration.RangeTextConfigurationDialogManager();
            // The manager's settings are strings, so the height is compared as text.
            manager.RangeTextStyle = "Standard";
            manager.RangeTextHeight = "2.5";
            manager.RangeTextWidthFactor = "1";
            Drive<RangeTextConfigurationDialog>(manager.DisplayDialog, form =>
            {
                Field<TextEdit>(form, "textEditRangeTextHeight").Text = "3.5";
                Click(form, "simpleButtonOk");
            });
            Assert.True(manager.DialogStatus);
            // The typed text is returned unchanged.
            Assert.Equal("3.5", manager.RangeTextHeight);
        }

        [Fact]
        public void RangeTextConfigurationDialog_StoredFormatKeywordsReordered()
        {
            var manager = new CommonDialogsLibrary.RangeTextConfiguration.RangeTextConfigurationDialogManager();
            manager.AddRangeTextFormatKeyword("$N", "Number of bars");
            manager.AddRangeTextFormatKeyword("$P", "Pitch");
            // The single fixed pitch range's first format uses both keywords; the other three
            // values are empty.
            manager.AddConfigItem(CommonDialogsLibrary.RangeTextConfiguration.RangeType.SingleFixedPitchRange, "$N@$P", string.Empty, string.Empty, string.Empty);
            using (Sub(typeof(CommonDialogsLibrary.RangeTextConfiguration.RangeTextFormatDialog), order =>
            {
                // the order dialog lists the format's two keywords; the user moves the first down and clicks OK
                Assert.Equal(2, Field<ListBox>(order, "listKeywords").Items.Count);
                order.BeginInvoke((MethodInvoker)(() =>
                {
                    Field<SimpleButton>(order, "buttonMoveDown").PerformClick();
                    Field<SimpleButton>(order, "buttonOK").PerformClick();
                }));
            }))
            Drive<RangeTextConfigurationDialog>(manager.DisplayDialog, form =>
            {
                // the user clicks the first row's Text Format 1 cell twice, then the editor's order button, then OK
                DataGridView grid = Rows(form, "gridRangeTextConfiguration");
                int format = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Text Format 1").Index;
                Point cell = grid.GetCellDisplayRectangle(format, 0, false).Location + new Size(4, 4);
                UserInput.Click(grid, cell);
                UserInput.Click(grid, cell);
                form.BeginInvoke(new System.Action(() =>
                {
                    var editor = (ButtonEdit)Field<GridView>(form, "gridViewRangeTextConfiguration").ActiveEditor;
                    // The editor's second button opens the keyword order dialog, which the Sub
                    // above drives.
                    editor.PerformClick(editor.Properties.Buttons[1]);
                    UserInput.Click(Field<Control>(form, "simpleButtonOk"));
                }));
            });
            string format1 = null, alignment1 = null, format2 = null, alignment2 = null;
            Assert.True(manager.GetConfigItem(CommonDialogsLibrary.RangeTextConfiguration.RangeType.SingleFixedPitchRange, ref format1, ref alignment1, ref format2, ref alignment2));
            // Moving $N down swaps the two keywords, so $N@$P becomes $P@$N.
            Assert.Equal("$P@$N", format1);
        }

        /// <summary>Each dialog, as its manager creates it, fits a 1024x768 screen with its OK and Cancel buttons
        /// inside its client area.</summary>
        [Fact]
        public void EveryDialog_FitsTheScreenWithItsButtons()
        {
            // Problems are collected and asserted once at the end, so one run lists every dialog
            // that does not fit.
            var misfits = new System.Collections.Generic.List<string>();
            // UiThread.Run takes 60000 as its second argument, and its result must be true.
            Assert.True(UiThread.Run(() =>
            {
                // Every Form subclass in the library's assembly with a public parameterless
                // constructor is checked.
                foreach (System.Type type in typeof(MemberDialog).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Form)) && t.GetConstructor(System.Type.EmptyTypes) != null))
                    try
                    {
                        // The form is created directly and disposed after its checks; it is never
                        // shown.
                        using (var form = (Form)System.Activator.CreateInstance(type))
                        {
                            // Compares the form's outer size with 1024x768.
                            if (form.Width > 1024 || form.Height > 768)
                                misfits.Add(type.Name + " " + form.Size);
                            // Only controls of type Button whose text is exactly OK or Cancel are
                            // checked.
                            foreach (Button button in Descendants(form).OfType<Button>().Where(b => b.Text == "OK" || b.Text == "Cancel"))
                            {
                                var bounds = button.Bounds;
                                // Adds the location of each parent up to the form, which gives the
                                // button's bounds in the form's client coordinates. A button at
                                // (10, 300) in a panel at (0, 500) ends up at (10, 800).
                                for (Control parent = button.Parent; parent != form; parent = parent.Parent)
                                    bounds.Offset(parent.Location);
                                // The whole button must lie in the client area; a partly hidden
                                // button counts as a misfit.
                                if (!form.ClientRectangle.Contains(bounds))
                                    misfits.Add(type.Name + " " + button.Text + " at " + bounds);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A form whose constructor or checks throw is listed with the exception
                        // message rather than stopping the loop.
                        misfits.Add(type.Name + ": " + ex.Message);
                    }
            }, 60000));
            Assert.Empty(misfits);
        }

        /// <summary>
        /// Depth first: each child is followed by all of its own descendants, so nested containers
        /// are searched too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
    }
}
