/*
 * Tests of the main window's jobs on the sample data. Each test starts a fresh HostSession, drives
 * trees, grids, ribbon buttons and dialogs by control name, and checks what the data manager
 * stores, what files appear in the session folder and which Lib events fire. Helpers read the
 * schedule grid in display order and focus a sheet with bar lines. Others pick an orderable
 * release, build order data and add bar sets as the host would. Dialogs are answered with
 * HostSession.AnswerModal, or by clicking through UserInput inside posted callbacks, so each click
 * finishes before the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using MaterialManager;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// Part 004's jobs, each from the example host's start on the sample data.
    /// </summary>
    [Collection("WinForms")]
    public class MaterialManagerTests
    {
        /// <summary>
        /// GetAllDrawingSheetsWithOutScheduleRefresh fills the array through ref. Tests compare the
        /// window against the sheets it returns, in the same order.
        /// </summary>
        private static MmDrawingSheet[] Sheets(HostSession s)
        {
            MmDrawingSheet[] sheets = null;
            s.DataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref sheets);
            return sheets;
        }

        /// <summary>
        /// Same display-order read as the helper of the editing tests. Rows that are not
        /// SchedulePageViewRow are dropped.
        /// </summary>
        private static MaterialDataSet.SchedulePageViewRow[] Rows(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(h => view.GetDataRow(h) as MaterialDataSet.SchedulePageViewRow).Where(r => r != null).ToArray();
        }

        /// <summary>
        /// Focuses the tree node of the first drawing sheet that has bar lines.
        /// </summary>
        private static string FocusSheetWithBars(HostSession s)
        {
            // Walks the sheets in tree order and stops at the first one whose schedule shows a bar
            // mark. That sheet stays focused, and its number from treeListColumn4 is returned.
            TreeList tree = s.Control<TreeList>("treeScheduleSheets");
            var root = tree.Nodes[0];
            for (int i = 0; i < root.Nodes.Count; i++)
            {
                tree.SetFocusedNode(root.Nodes[i]);
                HostSession.Pump();
                if (Rows(s.Control<GridView>("gridViewSchedulePage")).Any(r => !r.IsBarmarkNull() && r.Barmark.Length > 0))
                    return root.Nodes[i].GetValue(s.Control<DevExpress.XtraTreeList.Columns.TreeListColumn>("treeListColumn4")).ToString();
            }
            throw new InvalidOperationException("the sample has no sheet with bars");
        }

        [Fact]
        public void Start_ShowsTheDrawingsDataInTreesAndGrids()
        {
            using (var s = new HostSession())
            {
                Assert.True(s.Form.Visible);
                TreeList sheets = s.Control<TreeList>("treeScheduleSheets");
                // Both sides are sequences, so the tree must list the sheets in the data manager's
                // order, not just the same set.
                Assert.Equal(Sheets(s).Select(d => d.DrawingSheetNo), Enumerable.Range(0, sheets.Nodes[0].Nodes.Count).Select(i => sheets.Nodes[0].Nodes[i].GetValue(0).ToString()));

                MmMember[] members = null;
                s.DataManager.GetAllMembers(ref members);
                // Each tree's first root holds one child per item, so child counts must match the
                // data manager's counts.
                Assert.Equal(members.Length, s.Control<TreeList>("treeList_Members").Nodes[0].Nodes.Count);
                Assert.Equal(s.DataManager.GetAllBidItems().Count, s.Control<TreeList>("treelistBidItem").Nodes[0].Nodes.Count);
                Assert.Equal(s.DataManager.GetAllBidStructures().Count, s.Control<TreeList>("treelistBidStructure").Nodes[0].Nodes.Count);
                Assert.True(s.Control<TreeList>("treeList2").Nodes[0].Nodes.Count > 0);

                string sheetNo = FocusSheetWithBars(s);
                var formatted = Rows(s.Control<GridView>("gridViewSchedulePage"));
                Assert.NotEmpty(formatted);
                Assert.All(formatted, r => Assert.Equal(sheetNo, r.DrawingSheetNo));
                // The bar set grid shows one row for each formatted schedule line of the focused
                // sheet.
                Assert.Equal(formatted.Length, s.Control<GridView>("barSetViewsAdvBandedGridView").RowCount);
            }
        }

        [Fact]
        public void SwitchSheet_FiltersBothGridsToTheFocusedSheet()
        {
            using (var s = new HostSession())
            {
                TreeList tree = s.Control<TreeList>("treeScheduleSheets");
                var root = tree.Nodes[0];
                // The last node is used, which is a different sheet from the first whenever there
                // are two or more.
                Assert.True(root.Nodes.Count > 1, "the sample needs two drawing sheets");
                var last = root.Nodes[root.Nodes.Count - 1];
                tree.SetFocusedNode(last);
                HostSession.Pump();
                string sheetNo = last.GetValue(s.Control<DevExpress.XtraTreeList.Columns.TreeListColumn>("treeListColumn4")).ToString();
                // Focusing a tree node also sets the data manager's current sheet.
                Assert.Equal(sheetNo, s.DataManager.CurrentDrawingSheet);
                Assert.All(Rows(s.Control<GridView>("gridViewSchedulePage")), r => Assert.Equal(sheetNo, r.DrawingSheetNo));
            }
        }

        [Fact]
        public void ReleaseTree_ShowsTheReleasesBarsInTheFreeFormSchedule()
        {
            using (var s = new HostSession())
            {
                // The releases group is activated first, so the focused release drives the
                // free-form schedule.
                s.Control<DevExpress.XtraNavBar.NavBarControl>("navBarControl1").ActiveGroup = s.Control<DevExpress.XtraNavBar.NavBarGroup>("navBarGroup_MatReleases");
                HostSession.Pump();
                TreeList releases = s.Control<TreeList>("treeList2");
                // The release is matched by the string "1" in column 0. A non-string value never
                // equals it, and First then throws.
                releases.SetFocusedNode(releases.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => "1".Equals(n.GetValue(0))));
                HostSession.Pump();
                Assert.True(s.Form.Visible);
                // Release "1" holds exactly one bar mark, A01, in the sample data.
                Assert.Equal(new[] { "A01" }, Rows(s.Control<GridView>("barSetViewsAdvBandedGridView")).Select(r => r.Barmark));
            }
        }

        /// <summary>
        /// Closes the notes editor on the focused line with the text typed in it.
        /// </summary>
        private static void EditNotes(HostSession s, string text)
        {
            // RaiseCloseUp is declared non-public on RepositoryItemPopupBase, so it is looked up
            // on that type. It is invoked with CloseUpEventArgs carrying the new text, as the
            // popup does when it closes.
            var editor = s.Control<DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit>("repositoryItemMemoExEdit1");
            typeof(DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)
                .GetMethod("RaiseCloseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(editor, new object[] { editor, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(text) });
            HostSession.Pump();
        }

        private static void SelectOnly(GridView view, int handle)
        {
            view.FocusedRowHandle = handle;
            view.ClearSelection();
            view.SelectRow(handle);
        }

        [Fact]
        public void Refresh_ShowsWhatTheHostChanged()
        {
            using (var s = new HostSession())
            {
                TreeList members = s.Control<TreeList>("treeList_Members");
                int before = members.Nodes[0].Nodes.Count;
                int memberId = 0;
                // The member is added straight to the data manager. The tree is expected to show
                // it only after RefreshMaterialManager.
                s.DataManager.AddMember(new MmMember { MemberTitle = "B-NEW", Description = "New beam", Multiplier = 1, JobNumber = "2000" }, ref memberId);
                s.Lib.RefreshMaterialManager();
                HostSession.Pump();
                Assert.Equal(before + 1, members.Nodes[0].Nodes.Count);
                // The new member is found by its title in column 0 of the first root's children.
                Assert.Contains(Enumerable.Range(0, members.Nodes[0].Nodes.Count), i => "B-NEW".Equals(members.Nodes[0].Nodes[i].GetValue(0)));
            }
        }

        [Fact]
        public void MemberTree_FocusesTheCurrentMemberWhereverItIsListed()
        {
            using (var s = new HostSession())
            {
                TreeList members = s.Control<TreeList>("treeList_Members");
                // The nodes are copied with ToList before the loop. Every member must be found,
                // and the tree must focus that exact node object, not just a node with the same
                // text.
                foreach (var node in members.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().ToList())
                {
                    s.DataManager.CurrentMember = node.GetValue(0).ToString();
                    Assert.True(s.Form.SetFocusForCurrentMemberTreeView());
                    Assert.Same(node, members.FocusedNode);
                }
            }
        }

        [Fact]
        public void CombineBars_FromTheGrid_SaysWhenTheSelectedLinesShareNoBarMark()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // The click goes to the DataGridView inside the grid control. Single throws if
                // there is not exactly one.
                var grid = s.Control<DevExpress.XtraGrid.GridControl>("gridCtrlSchedulePage").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // Handles of the lines that carry a bar mark. The first and the last are the ones
                // selected together.
                int[] bars = Enumerable.Range(0, view.RowCount).Where(h => view.GetDataRow(h) is MaterialDataSet.SchedulePageViewRow r && !r.IsBarmarkNull() && r.Barmark.Length > 0).ToArray();
                // The user clicks the first bar line in the grid and selects the second with it.
                var cell = grid.GetCellDisplayRectangle(1, bars[0], false);
                UserInput.Click(grid, new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                HostSession.Pump();
                // SelectRow adds the last bar line to the selection without clearing the line
                // clicked above.
                view.SelectRow(bars[bars.Length - 1]);
                // AnswerQuestions returns the texts of the message boxes shown while the click
                // runs.
                var said = HostSession.AnswerQuestions(() => s.Click("btnRibbonCombineBars"));
                Assert.Contains(said, text => text.Contains("The selected lines do not share a bar mark."));
            }
        }

        [Fact]
        public void InsertLineNotesAndDelete_AddANotesLineAndRemoveIt()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // The first line's number is kept to check that the insert goes above it and that
                // the delete restores it as first.
                int firstBarLine = Rows(view)[0].LineNo;
                SelectOnly(view, 0);
                s.Click("btnRibbonInsertLines");
                var inserted = Rows(view)[0];
                Assert.True(inserted.IsBarmarkNull() || inserted.Barmark.Length == 0);
                int insertedLineNo = inserted.LineNo;
                Assert.Equal(firstBarLine, Rows(view)[1].LineNo);

                SelectOnly(view, 0);
                // EditNotes applies to the focused line, which SelectOnly has just set to the
                // inserted line.
                EditNotes(s, "Cover 40 mm");
                // The line is found by its number, not its handle, so a change of display order
                // does not break the check.
                Assert.Equal("Cover 40 mm", Rows(view).First(r => r.LineNo == insertedLineNo).Notes);

                SelectOnly(view, 0);
                s.Click("btnRibbonDelete");
                Assert.DoesNotContain(Rows(view), r => r.LineNo == insertedLineNo);
                Assert.Equal(firstBarLine, Rows(view)[0].LineNo);
            }
        }

        [Fact]
        public void InsertLines_OnTheSecondLineShowsTheBlankLineBetweenTheTwo()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // Inserting on handle 1 should put the blank line at handle 1, between the first
                // two lines.
                SelectOnly(view, 1);
                s.Click("btnRibbonInsertLines");
                var rows = Rows(view);
                Assert.True(rows[1].IsBarmarkNull() || rows[1].Barmark.Length == 0);
                var grid = s.Control<DevExpress.XtraGrid.GridControl>("gridCtrlSchedulePage").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // The DataGridView must have as many rows as the view's data rows, or the
                // drawn-row check below would look at the wrong rectangles.
                Assert.Equal(rows.Length, grid.Rows.Count);
                // What the grid draws: each row that holds a bar mark shows text.
                using (var shown = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    // The whole grid is drawn to a bitmap, so the check looks at what is painted,
                    // not at the data.
                    grid.DrawToBitmap(shown, new System.Drawing.Rectangle(System.Drawing.Point.Empty, grid.Size));
                    foreach (int h in Enumerable.Range(0, rows.Length).Where(h => !rows[h].IsBarmarkNull() && rows[h].Barmark.Length > 0))
                    {
                        var r = grid.GetRowDisplayRectangle(h, false);
                        // A pixel counts as text when R + G + B is under 200. For example, black
                        // (0, 0, 0) sums to 0 and counts, while mid grey (100, 100, 100) sums to
                        // 300 and does not.
                        Assert.Contains(Enumerable.Range(r.Left, r.Width).SelectMany(x => Enumerable.Range(r.Top, r.Height).Select(y => shown.GetPixel(x, y))), c => c.R + c.G + c.B < 200);
                    }
                }
            }
        }

        [Fact]
        public void PageBreak_AddMovesTheLineToTheNextPageAndRemoveBringsItBack()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // Uses the second line, or the first line when the sheet has only one.
                int handle = Math.Min(1, view.RowCount - 1);
                int lineNo = Rows(view)[handle].LineNo;
                int pageBefore = Rows(view)[handle].PageNo;
                view.FocusedRowHandle = handle;
                view.ClearSelection();
                view.SelectRow(handle);
                s.Click("btnRibbonNewPage");
                // The line is found again by its number because the page break can change handles.
                var moved = Rows(view).First(r => r.LineNo == lineNo);
                Assert.Equal(pageBefore + 1, moved.PageNo);

                // The handle is looked up again before the remove, since the line may have moved
                // in the grid.
                view.FocusedRowHandle = Array.FindIndex(Rows(view), r => r.LineNo == lineNo);
                view.ClearSelection();
                view.SelectRow(view.FocusedRowHandle);
                s.Click("btnRibbonRemovePageBreak");
                Assert.Equal(pageBefore, Rows(view).First(r => r.LineNo == lineNo).PageNo);
            }
        }

        [Fact]
        public void AttachAndDetachDiagram_AddAndRemoveTheDiagramLines()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // The first bar line that has no diagram yet. FindIndex gives -1 if there is none.
                int handle = Array.FindIndex(Rows(view), r => !r.IsBarmarkNull() && r.Barmark.Length > 0 && !r.IsDiagramLine);
                int diagramLines = Rows(view).Count(r => r.IsDiagramLine);
                view.FocusedRowHandle = handle;
                view.ClearSelection();
                view.SelectRow(handle);
                // Attaching marks the bar line and three blank lines under it as diagram lines,
                // which adds 4 to the count.
                s.Click("btnRibbonAttachDiagram");
                // The bar line carries the diagram and the three blank lines below it hold it.
                Assert.Equal(diagramLines + 4, Rows(view).Count(r => r.IsDiagramLine));
                // The three rows right after the bar line must be diagram lines with no bar mark.
                Assert.True(Rows(view).Skip(handle + 1).Take(3).All(r => r.IsDiagramLine && (r.IsBarmarkNull() || r.Barmark.Length == 0)));

                view.FocusedRowHandle = handle;
                view.ClearSelection();
                view.SelectRow(handle);
                // Detaching from the same bar line brings the count back to its first value.
                s.Click("btnRibbonDetachDiagram");
                Assert.Equal(diagramLines, Rows(view).Count(r => r.IsDiagramLine));
            }
        }

        [Fact]
        public void SelectionFromTheHost_SelectsTheRowsAndHighlightSendsThemBack()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                var row = Rows(view).First(r => !r.IsBarmarkNull() && r.Barmark.Length > 0);
                string[] ids;
                // The bar set ids of the line are read through the out parameter. The host later
                // sends these ids back.
                s.DataManager.GetBarSetIDs(row.DrawingSheetId, row.LineNo, out ids);
                // SelectBarsetRows simulates the host selecting bars. The line holding them must
                // then be among the grid's selected rows.
                s.Lib.SelectBarsetRows(ids);
                HostSession.Pump();
                Assert.Contains(Array.FindIndex(Rows(view), r => r.LineNo == row.LineNo), view.GetSelectedRows());

                var received = new List<string>();
                // The SelectBarset event passes an array read through ItemCount and GetItemAt.
                // Each item is cast to string.
                s.Lib.SelectBarset += array =>
                {
                    for (int i = 0; i < array.ItemCount; i++)
                    {
                        object item;
                        array.GetItemAt(i, out item);
                        received.Add((string)item);
                    }
                };
                s.Click("btnRibbonHighlightinDrawing");
                // Distinct is used because an id may be reported more than once. Sorting makes the
                // comparison independent of order.
                Assert.Equal(ids.OrderBy(x => x), received.Distinct().OrderBy(x => x));
            }
        }

        [Fact]
        public void Search_SelectsTheMatchingLines()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                var barRows = Rows(view).Where(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).ToArray();
                string barmark = barRows[0].Barmark;
                // The search button is clicked first, and the search tool strip's controls are
                // then filled and used.
                s.Click("btnRibbonSearch");
                s.Control<System.Windows.Forms.ToolStripComboBox>("toolStripComboSearchString").Text = barmark;
                s.Control<System.Windows.Forms.ToolStripButton>("toolStripButtonSearch").PerformClick();
                HostSession.Pump();
                int matches = barRows.Count(r => r.Barmark == barmark);
                // The label is singular for one match and plural otherwise. For example, 1 gives
                // "1 match found" and 3 gives "3 matches found".
                Assert.Equal(matches == 1 ? "1 match found" : matches + " matches found", s.Control<System.Windows.Forms.ToolStripLabel>("toolStripLabelResult").Text);
                // Selected rows without a bar mark are skipped. Every selected bar line must carry
                // the searched mark.
                Assert.All(view.GetSelectedRows().Select(h => (MaterialDataSet.SchedulePageViewRow)view.GetDataRow(h)).Where(r => !r.IsBarmarkNull() && r.Barmark.Length > 0),
                    r => Assert.Equal(barmark, r.Barmark));
            }
        }

        [Fact]
        public void ElectronicOutputs_WriteTheirFilesForTheSheet()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                // ShowUiMsgBox is false, so no message box can block the call. The output writers
                // return their message text instead.
                var ui = new MmElectronicOutputUiData { OutputPath = s.Folder, DrawingSheetNo = sheetNo, OutputFileName = "out", ShowUiMsgBox = false };
                string csf = s.Lib.GenerateCsfElectronicOutput(ui);
                // Both lower-case and upper-case extensions are accepted for the written file.
                string csfFile = Directory.GetFiles(s.Folder, "out.csf", SearchOption.TopDirectoryOnly).Concat(Directory.GetFiles(s.Folder, "out.CSF")).FirstOrDefault();
                Assert.True(csfFile != null, csf);
                string barmark = Rows(s.Control<GridView>("gridViewSchedulePage")).First(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).Barmark;
                Assert.Contains(barmark, File.ReadAllText(csfFile));

                var geometryAsked = new List<string>();
                // The handler supplies a geometry string for each bar mark it is asked about. The
                // file must contain "G-" plus the mark, which shows the writer asked the host and
                // wrote the answer.
                s.Lib.SchnellOutput += geometry => { geometryAsked.Add(geometry.Barmark); geometry.Geometry = "G-" + geometry.Barmark; };
                string schnell = s.Lib.GenerateSchnellElectronicOutput(ui);
                Assert.True(File.Exists(Path.Combine(s.Folder, "out.txt")), schnell);
                Assert.Contains(barmark, geometryAsked);
                Assert.Contains("G-" + barmark, File.ReadAllText(Path.Combine(s.Folder, "out.txt")));
            }
        }

        [Fact]
        public void CreateElectronicFile_WritesTheChosenFormatForTheSheet()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                string output = Path.Combine(s.Folder, "window.csf");
                // AnswerModal returns whether the dialog showed. The callback fills the dialog and
                // clicks OK.
                bool shown = HostSession.AnswerModal<CommonDialogsLibrary.CreateElectronicScheduleFileDialog>(() => s.Click("btnRibbonCreateElectronicFile"), dialog =>
                {
                    Func<string, object> field = name => typeof(CommonDialogsLibrary.CreateElectronicScheduleFileDialog)
                        .GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    ((DevExpress.XtraEditors.LookUpEdit)field("LookUpEdit_ElectronicFile")).EditValue = sheetNo;
                    var format = (DevExpress.XtraEditors.ComboBoxEdit)field("comboScheduleFileFormat");
                    // The format is found by its item text suffix with ordinal comparison.
                    // FindIndex gives -1 if no item ends with that text.
                    format.SelectedIndex = format.Properties.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("Standard Output (CSF)", StringComparison.Ordinal));
                    ((DevExpress.XtraEditors.TextEdit)field("textElectFileName")).Text = output;
                    HostSession.ClickButton(dialog, "btn_CreateElectFile_OK");
                });
                Assert.True(shown);
                Assert.True(File.Exists(output));
                string barmark = Rows(s.Control<GridView>("gridViewSchedulePage")).First(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).Barmark;
                Assert.Contains(barmark, File.ReadAllText(output));
            }
        }

        [Fact]
        public void CreateElectronicFile_CsfGivesEachBarLineTheSchedulesBarsAndWeight()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                // The electronic schedule folder the user chose last time.
                s.DataManager.GetRegistryKey(false).SetValue("ElectronicScheduleFilePath", s.Folder);
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.CreateElectronicScheduleFileDialog>(() => s.Click("btnRibbonCreateElectronicFile"), dialog =>
                {
                    // The user picks the CSF format from its drop-down and clicks OK.
                    var format = Tests.CommonDialogs.DialogDriver.Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "comboScheduleFileFormat");
                    // PerformClick on the first button opens the combo's drop-down. Its list is
                    // then reached through the "_list" field and clicked 4 pixels inside the
                    // item's rectangle.
                    format.PerformClick(format.Properties.Buttons[0]);
                    var list = Tests.CommonDialogs.DialogDriver.Field<System.Windows.Forms.ListBox>(format, "_list");
                    UserInput.Click(list, list.GetItemRectangle(list.Items.IndexOf("CADS-RC Standard Output (CSF)")).Location + new System.Drawing.Size(4, 4));
                    // OK is clicked in a posted callback, after the list click has been handled.
                    dialog.BeginInvoke(new Action(() => UserInput.Click(Tests.CommonDialogs.DialogDriver.Field<System.Windows.Forms.Control>(dialog, "btn_CreateElectFile_OK"))));
                }));
                var scheduled = Rows(s.Control<GridView>("gridViewSchedulePage")).First(r => !r.IsBarmarkNull() && r.Barmark == "A01");
                // Each line is split on commas. The test reads field 2 as the bar mark, field 5 as
                // the total quantity and the last field as the total weight.
                string[] line = File.ReadAllLines(Path.Combine(s.Folder, "S-101.CSF")).Select(l => l.Split(',')).First(f => f[2] == "A01");
                Assert.Equal(scheduled.TotalQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture), line[5]);
                // The invariant culture keeps "." as the decimal sign, and "0.###" drops trailing
                // zeros. For example, 12.3456 becomes "12.346" and 12 becomes "12".
                Assert.Equal(scheduled.TotalWeight.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture), line[line.Length - 1]);
            }
        }

        [Fact]
        public void PinnacleElectronicOutput_WritesTheJobAndItsBars()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                var ui = new MmElectronicOutputUiData { OutputPath = s.Folder, DrawingSheetNo = sheetNo, OutputFileName = "pin", ShowUiMsgBox = false };
                // The job fields passed in should appear in the file's JOB line. Each bar line of
                // the sheet is written as an ITEM line.
                string message = s.Lib.GeneratePinnacleElectronicOutput(ui, new MmPinnacleElectronicOutputUiData { JobNumber = "J-17", JobName = "Bridge", Grade = "B500B", SacCode = "S1", Description = "Deck" });
                string pin = Path.Combine(s.Folder, "pin.PIN");
                Assert.True(File.Exists(pin), message);
                string[] lines = File.ReadAllLines(pin);
                // The first line starts with JOB, the job number and the job name, separated by
                // "|".
                Assert.StartsWith("JOB|J-17|Bridge", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("ITEM|" + sheetNo + "|", StringComparison.Ordinal));
            }
        }

        [Fact]
        public void PdfOnSave_WritesAManagementPdfForEachSheet()
        {
            // The lambda edits the configuration before the session starts. It sets the
            // ManagementSystem element's UserVal attribute, which this PDF output is tested with.
            using (var s = new HostSession(c => ((System.Xml.XmlElement)c.SelectSingleNode("//Manager/ManagementSystem")).SetAttribute("UserVal", "RebarCAD Manager")))
            {
                // The folder is passed with a trailing separator. One PDF is expected for each
                // drawing sheet, named after the sheet number.
                Assert.True(s.Lib.GeneratePDFOnSave(s.Folder + Path.DirectorySeparatorChar));
                foreach (MmDrawingSheet sheet in Sheets(s))
                {
                    string pdf = Path.Combine(s.Folder, sheet.DrawingSheetNo + ".pdf");
                    Assert.True(File.Exists(pdf), pdf);
                    // The file's text must start with the PDF 1.4 header.
                    Assert.StartsWith("%PDF-1.4", File.ReadAllText(pdf));
                }
            }
        }

        [Fact]
        public void FormatSchedule_OkStoresTheSheetsFormatOptions()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                string before = string.Empty;
                s.DataManager.GetScheduleFormatOption(sheetNo, ref before);
                // simpleButton1 is the OK button that stores the format options.
                bool shown = HostSession.AnswerModal<FormatSchedule>(() => s.Click("btnRibbonFormatSchedule"), dialog => HostSession.ClickButton(dialog, "simpleButton1"));
                Assert.True(shown);
                string after = string.Empty;
                s.DataManager.GetScheduleFormatOption(sheetNo, ref after);
                // After OK the sheet has a non-empty stored format option string.
                Assert.False(string.IsNullOrEmpty(after));
            }
        }

        [Fact]
        public void FormatSchedule_TheSortOrderPickedInItsDropDownIsStoredAndSortsTheScheduleOnOk()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                Assert.True(HostSession.AnswerModal<FormatSchedule>(() => s.Click("btnRibbonFormatSchedule"), dialog =>
                {
                    // Fields are looked up on each object's runtime type. The same helper reads
                    // the dialog's combo and the combo's own "_list".
                    Func<object, string, object> field = (owner, name) => owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
                    // The user opens the sort order's drop-down, clicks "Descending" in its list, then clicks OK.
                    var order = (DevExpress.XtraEditors.ComboBoxEdit)field(dialog, "comboFirstOrder");
                    order.PerformClick(order.Properties.Buttons[0]);
                    var list = (System.Windows.Forms.ListBox)field(order, "_list");
                    UserInput.Click(list, list.GetItemRectangle(list.Items.IndexOf("Descending")).Location + new System.Drawing.Size(4, 4));
                    UserInput.Click((System.Windows.Forms.Control)field(dialog, "simpleButton1"));
                }));
                string format = string.Empty;
                s.DataManager.GetScheduleFormatOption(sheetNo, ref format);
                // The stored format records the first sort column as "Barmark D" for descending.
                Assert.Contains("<Sortcol1>Barmark D</Sortcol1>", format);
                // The schedule is re-sorted in the new order.
                Assert.Equal(new[] { "A02", "A01" }, Rows(s.Control<GridView>("gridViewSchedulePage")).Where(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).Select(r => r.Barmark));
                // Opened again, the dialog shows the stored order.
                string shownOrder = null;
                HostSession.AnswerModal<FormatSchedule>(() => s.Click("btnRibbonFormatSchedule"), dialog =>
                {
                    shownOrder = ((DevExpress.XtraEditors.ComboBoxEdit)dialog.GetType().GetField("comboFirstOrder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).Text;
                    // Close without OK, so this second opening only reads what the dialog shows.
                    dialog.Close();
                });
                Assert.Equal("Descending", shownOrder);
            }
        }

        [Fact]
        public void ProjectData_ShowsTheDrawingSheets()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                var listed = new List<string>();
                bool shown = HostSession.AnswerModal<ProjectDataDialog>(() => s.Click("btnRibbonProjectData"), dialog =>
                {
                    var combo = (DevExpress.XtraEditors.ComboBoxEdit)typeof(ProjectDataDialog).GetField("comboProjData_DS", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    foreach (object item in combo.Properties.Items)
                        listed.Add(item.ToString());
                    HostSession.ClickButton(dialog, "btnProjDataOK");
                });
                Assert.True(shown);
                // Both sides are sorted, so only the set of sheet numbers is compared. The
                // UNASSIGNED sheet is left out of the expected list.
                Assert.Equal(Sheets(s).Select(d => d.DrawingSheetNo).Where(n => n != "UNASSIGNED").OrderBy(n => n), listed.OrderBy(n => n));
            }
        }

        private static MmMaterialRelease ReleaseWithBars(HostSession s)
        {
            MmMaterialRelease[] releases = null;
            s.DataManager.GetAllReleases(ref releases);
            // Picks the first release whose number is not taken as a drawing file name by
            // CheckForDrawingFileName and that has at least one bar set. First throws if there is
            // none.
            return releases.First(r => !s.DataManager.CheckForDrawingFileName(r.ReleaseNumber) && s.DataManager.GetNoOfBarsetsInRelease(r.ReleaseId) > 0);
        }

        private static MmOrderData Order(HostSession s, MmMaterialRelease release, string fileName)
        {
            // Builds order data with a single release, given unique order number "U1". No message
            // box is shown, so the writer's result comes back as text.
            var order = new MmOrderData { OutputPath = s.Folder, OutputFileName = fileName, ShowUiMsgBox = false };
            order.AddReleaseOrderData(new MmReleaseOrderData { ReleaseNumber = release.ReleaseNumber, UniqueOrderNo = "U1", SubRelease = release.SubRelease });
            return order;
        }

        private static bool IsOrdered(HostSession s, string releaseNumber)
        {
            MmMaterialRelease[] releases = null;
            s.DataManager.GetAllReleases(ref releases);
            // Reads all releases again, so the result shows the stored state after an order, not
            // the earlier MmMaterialRelease object.
            return releases.First(r => r.ReleaseNumber == releaseNumber).IsOrdered;
        }

        [Fact]
        public void OrderMaterials_WritesTheRomacFileAndMarksTheReleaseOrdered()
        {
            using (var s = new HostSession())
            {
                var release = ReleaseWithBars(s);
                string[] ordered = null;
                // The file is written as "order.rom". The released numbers come back through the
                // ref array.
                string message = s.Lib.OrderMaterialsRomac(Order(s, release, "order"), ref ordered);
                Assert.True(File.Exists(Path.Combine(s.Folder, "order.rom")), message);
                Assert.Contains(release.ReleaseNumber, ordered);
                Assert.True(IsOrdered(s, release.ReleaseNumber));
            }
        }

        /// <summary>
        /// Orders the sample's release through one production system, on a fresh start, and
        /// returns the file written and the release's bar mark.
        /// </summary>
        private static string[] OrderThrough(Func<HostSession, MmOrderData, string> orderMaterials, string fileName)
        {
            // Each call makes its own session, so every production system orders the same release
            // from an unordered start.
            using (var s = new HostSession())
            {
                var release = ReleaseWithBars(s);
                MmBarmark[] barmarks = null;
                MmBarset[] barsets = null;
                // The release's bar sets are read before ordering. The first bar set's mark is
                // what the written file is checked for.
                s.DataManager.GetAllBarMarksAndBarsetsOfRelease(release.ReleaseId, ref barmarks, ref barsets);
                // Only the base name is passed. Each writer adds its own extension, which the file
                // name argument must match.
                string message = orderMaterials(s, Order(s, release, Path.GetFileNameWithoutExtension(fileName)));
                string path = Path.Combine(s.Folder, fileName);
                Assert.True(File.Exists(path), message);
                Assert.True(IsOrdered(s, release.ReleaseNumber));
                // Returns the file's text, the first bar set's mark and the release number, in
                // that order.
                return new[] { File.ReadAllText(path), barsets[0].Barmark, release.ReleaseNumber };
            }
        }

        [Fact]
        public void OrderMaterials_EachProductionSystemWritesItsFile()
        {
            string[] ordered = null;
            string[] harris = OrderThrough((s, o) => s.Lib.OrderMaterialsHarris(o, ref ordered), "harris.tsv");
            // Tab-separated output: the release number must be followed by a tab, and the bar mark
            // must sit between tabs.
            Assert.Contains(harris[2] + "\t", harris[0]);
            Assert.Contains("\t" + harris[1] + "\t", harris[0]);

            string[] canada = OrderThrough((s, o) => s.Lib.OrderMaterialsCanada(o, ref ordered), "canada.wid");
            Assert.Contains(canada[1], canada[0]);

            string[] rms = OrderThrough((s, o) => s.Lib.OrderMaterialsRms(o, new MmRmsInputData { ProjectName = "Bridge", Contractor = "C" }, ref ordered), "rms.cdi");
            // The project name passed in begins the file's first line as "PROJECT,Bridge".
            Assert.StartsWith("PROJECT,Bridge", rms[0]);

            string[] pinnacle = OrderThrough((s, o) => s.Lib.OrderMaterialsPinnacle(o, new MmPinnacleInputData { JobNumber = "J-9" }, ref ordered), "pinnacle.pin");
            Assert.StartsWith("JOB|J-9", pinnacle[0]);

            string[] excel = OrderThrough((s, o) => s.Lib.OrderMaterialsExcel(o, ref ordered), "excel.xls");
            Assert.Contains(excel[1], excel[0]);
        }

        [Fact]
        public void UnorderMaterials_ReleasesTheOrderedReleaseAndTellsTheHost()
        {
            using (var s = new HostSession())
            {
                var release = ReleaseWithBars(s);
                string[] ordered = null;
                // The release is ordered first, so Unorder has something to offer.
                s.Lib.OrderMaterialsRomac(Order(s, release, "order"), ref ordered);
                Assert.True(IsOrdered(s, release.ReleaseNumber));
                var unordered = new List<string>();
                s.Lib.ReleaseUnOrdered += releaseNumber => unordered.Add(releaseNumber);
                // The window is reactivated after the order, so its order buttons follow the data.
                s.Form.EnableDisableOrderUnorderOptions();

                bool shown = HostSession.AnswerModal<CommonDialogsLibrary.UnorderMaterialsDialog>(() => s.Click("btnRibbonUnorderMaterial"), dialog =>
                {
                    var list = (System.Windows.Forms.CheckedListBox)typeof(CommonDialogsLibrary.UnorderMaterialsDialog)
                        .GetField("checklist_unorder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    // The first release is checked and also selected, as a user's click on it
                    // would do.
                    list.SetItemChecked(0, true);
                    list.SelectedIndex = 0;
                    HostSession.ClickButton(dialog, "simpleButton_UnorderMat_OK");
                });
                Assert.True(shown);
                Assert.False(IsOrdered(s, release.ReleaseNumber));
                // ReleaseUnOrdered must report the release number, and the stored release must no
                // longer be ordered.
                Assert.Contains(release.ReleaseNumber, unordered);
            }
        }

        [Fact]
        public void OrderMaterials_FromTheWindowWritesTheChosenSystemsFileAndMarksTheReleaseOrdered()
        {
            // Harris is the system the last order chose, as the order dialog keeps it in the configuration.
            using (var s = new HostSession(c => c.SelectSingleNode("Configuration/ReleaseOrder/OutputSystem").Attributes["UserVal"].Value = "Harris File Output (.TSV)"))
            {
                var release = ReleaseWithBars(s);
                var ordered = new List<string>();
                s.Lib.ReleaseOrdered += releaseNumber => ordered.Add(releaseNumber);

                // Harris names the file after the release.
                Assert.True(OrderFirstReleaseFromTheDialog(s));
                Assert.True(File.Exists(Path.Combine(s.Folder, release.ReleaseNumber + ".tsv")));
                Assert.True(IsOrdered(s, release.ReleaseNumber));
                Assert.Contains(release.ReleaseNumber, ordered);
            }
        }

        [Fact]
        public void OrderMaterials_FromTheWindowGivesTheWriterTheSheetsProjectData()
        {
            // The configuration picks this output system as the last one chosen, so the dialog
            // uses it without a choice in the test.
            using (var s = new HostSession(c => c.SelectSingleNode("Configuration/ReleaseOrder/OutputSystem").Attributes["UserVal"].Value = "RMS File Output (.CDI)"))
            {
                var release = ReleaseWithBars(s);
                // RMS names the file after the release.
                Assert.True(OrderFirstReleaseFromTheDialog(s));
                // The first line starts with the project name from the sheet's project data,
                // "Sample Job", not a value typed in the dialog.
                Assert.StartsWith("PROJECT,Sample Job,", File.ReadAllLines(Path.Combine(s.Folder, release.ReleaseNumber + ".cdi"))[0]);
                Assert.True(IsOrdered(s, release.ReleaseNumber));
            }
        }

        /// <summary>Order Materials from the ribbon: the user clicks the first release's check cell, types the output folder, then clicks OK.</summary>
        private static bool OrderFirstReleaseFromTheDialog(HostSession s)
        {
            // The check column is found as the DataGridView column whose Tag is the ColChecked
            // grid column. Its cell in row 0 is then clicked at its centre.
            return HostSession.AnswerModal<CommonDialogsLibrary.OrderMaterialsDialog>(() => s.Click("btnRibbonOrderMaterials"), dialog =>
            {
                var grid = Tests.CommonDialogs.DialogDriver.Field<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                var check = Tests.CommonDialogs.DialogDriver.Field<DevExpress.XtraGrid.Columns.GridColumn>(dialog, "ColChecked");
                var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.Tag == check).Index, 0, false);
                UserInput.Click(grid, new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                // The folder and OK are posted, so they run after the check click has been
                // handled.
                dialog.BeginInvoke(new Action(() =>
                {
                    Tests.CommonDialogs.DialogDriver.Field<System.Windows.Forms.TextBox>(dialog, "textBoxOutputPath").Text = s.Folder;
                    UserInput.Click(Tests.CommonDialogs.DialogDriver.Field<System.Windows.Forms.Control>(dialog, "simpleButton_OrderMat_OK"));
                }));
            });
        }

        [Fact]
        public void OrderMaterials_RefusesAMissingOutputFolder()
        {
            using (var s = new HostSession())
            {
                string missing = Path.Combine(s.Folder, "missing");
                var order = new MmOrderData { OutputPath = missing, OutputFileName = "order", ShowUiMsgBox = false };
                string[] ordered = null;
                // The returned message names the missing folder, and the folder must not have been
                // created.
                Assert.Contains(missing, s.Lib.OrderMaterialsRomac(order, ref ordered));
                Assert.False(Directory.Exists(missing));
            }
        }

        /// <summary>
        /// The host adds a bar set to the sample's sheet S-101 and refreshes the window.
        /// </summary>
        private static void AddBarset(HostSession s, string barmark, int releaseId)
        {
            string id = null;
            // AddBarset returns the new bar set's id through ref. The fields set here put it on
            // drawing sheet 2 under the given release, with quantity 3.
            s.DataManager.AddBarset(new MmBarset
            {
                Barmark = barmark, JobNumber = "2000", DrawingSheetId = 2, MemberId = 2, Multiplier = 1, HiddenMultiplier = 1, Quantity = 3,
                ReleaseId = releaseId, ModelName = "default", Description = "Top bars", TypeOfRange = "0", UniqueId = "U-" + barmark, SheetNo = 1,
                BidItemId = 2, BidStructureId = 2, BarsetNumber = "3", BarLabelNotes = "", ExtraLabelNotes1 = "", ExtraLabelNotes2 = "",
                ExtraLabelNotes3 = "", ExtraLabelNotes4 = "", DisplaySpacing = "", BarSupportSymbol = "", IssueType = "", LockedReason = ""
            }, ref id, null, null);
            // The window shows the new bar set only after RefreshMaterialManager.
            s.Lib.RefreshMaterialManager();
            HostSession.Pump();
        }

        private static int[] LinesOf(GridView view, string barmark)
        {
            // Distinct line numbers, so a bar mark shown on several rows of one line counts once.
            return Rows(view).Where(r => !r.IsBarmarkNull() && r.Barmark == barmark).Select(r => r.LineNo).Distinct().ToArray();
        }

        [Fact]
        public void CombineAndUncombine_JoinTheLinesOfOneBarMarkAndSplitThemAgain()
        {
            using (var s = new HostSession())
            {
                // A second A01 bar set in release 2 gives A01 two separate lines on the sheet.
                AddBarset(s, "A01", 2);
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                Assert.Equal(2, LinesOf(view, "A01").Length);
                // With the tree focused, the whole sheet is combined.
                s.Control<TreeList>("treeScheduleSheets").Focus();
                s.Click("btnRibbonCombineBars");
                Assert.Single(LinesOf(view, "A01"));

                // Uncombine acts on the selected A01 line and should bring back the two lines.
                int handle = Array.FindIndex(Rows(view), r => !r.IsBarmarkNull() && r.Barmark == "A01");
                view.FocusedRowHandle = handle;
                view.ClearSelection();
                view.SelectRow(handle);
                s.Click("barButtonUnCombine");
                Assert.Equal(2, LinesOf(view, "A01").Length);
            }
        }

        [Fact]
        public void Resort_OrdersTheScheduleByTheFormattedSortOrder()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                // The sort order is set directly on the form. The Resort menu item then applies
                // it.
                s.Form.FormattedSortOrder = "Barmark DESC";
                s.Control<System.Windows.Forms.MenuItem>("menuItemResort").PerformClick();
                HostSession.Pump();
                var marks = Rows(view).Where(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).Select(r => r.Barmark).ToList();
                // The bar marks must already be in ordinal descending order.
                Assert.Equal(marks.OrderByDescending(m => m, StringComparer.Ordinal), marks);
            }
        }

        [Fact]
        public void Sort_OkSortsTheScheduleByItsFormat()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                // The first Sort with OK stores the sheet's format, so the second Sort uses that
                // unchanged format.
                Assert.True(HostSession.AnswerModal<FormatSchedule>(() => s.Click("barButtonSort"), dialog => HostSession.ClickButton(dialog, "simpleButton1")));
                // The host adds a second A01 line, below A02; Sort and OK with the format unchanged sorts it in.
                AddBarset(s, "A01", 2);
                Assert.True(HostSession.AnswerModal<FormatSchedule>(() => s.Click("barButtonSort"), dialog => HostSession.ClickButton(dialog, "simpleButton1")));
                // After the second Sort, the added A01 line sits with the other A01 line, ahead of
                // A02.
                Assert.Equal(new[] { "A01", "A01", "A02" }, Rows(s.Control<GridView>("gridViewSchedulePage")).Where(r => !r.IsBarmarkNull() && r.Barmark.Length > 0).Select(r => r.Barmark));
            }
        }

        [Fact]
        public void IssueAndUnissue_IssueTheSheetsScheduleAndTellTheHost()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                var invalidated = new List<string>();
                s.Lib.InvalidateSOD += sheet => invalidated.Add(sheet);
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.IssueScheduleDialog>(() => s.Click("btnRibbonIssue"),
                    dialog => HostSession.ClickButton(dialog, "simpleButton_IssueSchedule_OK")));
                int status = 0;
                // Sheet id 2 is the one the assertions name as S-101. Any non-zero status counts
                // as issued.
                s.DataManager.GetIssueStatusOfSchedule(2, ref status);
                Assert.NotEqual(0, status);
                Assert.Equal(new[] { "S-101" }, invalidated);

                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.UnissueScheduleDialog>(() => s.Click("btnRibbonUnissue"),
                    dialog => HostSession.ClickButton(dialog, "SimpleButton_UnissueSch_OK")));
                // Issue and unissue each raise InvalidateSOD once for the sheet.
                Assert.Equal(new[] { "S-101", "S-101" }, invalidated);
            }
        }

        [Fact]
        public void Configure_OkAppliesTheChangeTellsTheHostAndReloadsTheWindow()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                int loaded = 0, sketchChanged = 0;
                s.Lib.ConfigurationDialogLoaded += () => loaded++;
                s.Lib.DimSketchChanged += () => sketchChanged++;
                // The current setting is flipped, so OK applies a real change and DimSketchChanged
                // fires.
                bool showSketches = !s.DataManager.DimensionSketches;
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.ConfigurationDialog>(() => s.Click("btnRibbonConfigure"), dialog =>
                {
                    // The user changes "show dimensioned sketches", applies it with OK and closes the dialog.
                    var sketches = (DevExpress.XtraEditors.CheckEdit)typeof(CommonDialogsLibrary.ConfigurationDialog)
                        .GetField("checkShowDimensionedSketches", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    sketches.Checked = showSketches;
                    HostSession.ClickButton(dialog, "btnConfigOK");
                    // OK applies the change and Cancel then closes the dialog, without asking, as
                    // the cancel test shows.
                    HostSession.ClickButton(dialog, "btnConfigCancel");
                }));
                Assert.Equal(1, loaded);
                Assert.Equal(1, sketchChanged);
                // The new value must be read back from the data manager, not only from the dialog.
                Assert.Equal(showSketches, s.DataManager.DimensionSketches);
                // The window reloads its trees and schedule for the new configuration and keeps the sheet.
                TreeList sheets = s.Control<TreeList>("treeScheduleSheets");
                Assert.Equal(Sheets(s).Length, sheets.Nodes[0].Nodes.Count);
                // After the reload, the same sheet is focused and its bar lines are shown again.
                Assert.Equal(sheetNo, sheets.FocusedNode.GetValue(s.Control<DevExpress.XtraTreeList.Columns.TreeListColumn>("treeListColumn4")));
                Assert.Contains(Rows(s.Control<GridView>("gridViewSchedulePage")), r => !r.IsBarmarkNull() && r.Barmark.Length > 0 && r.DrawingSheetNo == sheetNo);
            }
        }

        [Fact]
        public void Configure_CancelWithoutAChange_AsksNothing()
        {
            using (var s = new HostSession())
            {
                var asked = new List<string>();
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.ConfigurationDialog>(() => s.Click("btnRibbonConfigure"), dialog =>
                {
                    // A question about unsaved changes would show while Cancel runs; a timer notes it.
                    using (var look = new System.Windows.Forms.Timer { Interval = 10 })
                    {
                        // Every 10 ms during Cancel, the titles of any other visible modal forms
                        // are recorded. The timer is disposed when the using block ends.
                        look.Tick += (sender, e) => asked.AddRange(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                            .Where(f => f.Visible && f.Modal && f != dialog).Select(f => f.Text));
                        look.Start();
                        HostSession.ClickButton(dialog, "btnConfigCancel");
                    }
                }));
                Assert.Empty(asked);
            }
        }

        [Fact]
        public void Configure_OkWithOneSettingChanged_WarnsOfNothingAndKeepsTheOtherValues()
        {
            using (var s = new HostSession())
            {
                string file = Path.Combine(s.Folder, "sample_config.xml");
                // The configuration file's values are captured before the dialog, so the file can
                // be compared key by key after OK.
                List<KeyValuePair<string, string>> before = ConfigurationValues(file);
                var asked = new List<string>();
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.ConfigurationDialog>(() => s.Click("btnRibbonConfigure"), dialog =>
                {
                    // The user changes the number of lines per page, applies it with OK and closes the dialog;
                    // a warning would show while OK runs, and a timer notes it.
                    var lines = (DevExpress.XtraEditors.TextEdit)typeof(CommonDialogsLibrary.ConfigurationDialog)
                        .GetField("textNoOfLines", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    // Lines per page is stored as the FixedHeight UserVal, the only key expected
                    // to change.
                    lines.Text = "25";
                    using (var look = new System.Windows.Forms.Timer { Interval = 10 })
                    {
                        look.Tick += (sender, e) => asked.AddRange(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                            .Where(f => f.Visible && f.Modal && f != dialog).Select(f => f.Text));
                        look.Start();
                        HostSession.ClickButton(dialog, "btnConfigOK");
                    }
                    HostSession.ClickButton(dialog, "btnConfigCancel");
                }));
                Assert.Empty(asked);
                List<KeyValuePair<string, string>> after = ConfigurationValues(file);
                // The keys must stay the same and in the same order, because the values are then
                // compared by index.
                Assert.Equal(before.Select(v => v.Key), after.Select(v => v.Key));
                for (int i = 0; i < before.Count; i++)
                {
                    string expected = before[i].Key == "Configuration/SOD/FixedHeight@UserVal" ? "25" : before[i].Value;
                    // A location is written back as the path the dialog shows it at (in the working, installed or
                    // per-user folders), with the stored file name.
                    Assert.True(after[i].Value == expected || (Path.IsPathRooted(after[i].Value) && after[i].Value.EndsWith(expected, StringComparison.Ordinal)),
                        before[i].Key + ": " + expected + " -> " + after[i].Value);
                }
            }
        }

        /// <summary>
        /// Each attribute and each text of a configuration file, keyed by its element path, in document order.
        /// </summary>
        private static List<KeyValuePair<string, string>> ConfigurationValues(string file)
        {
            // Keys are element paths of local names joined by "/". Attributes add "@" and their
            // name, and only leaf elements add their text. For example,
            // <Configuration><SOD><FixedHeight UserVal="20"/></SOD></Configuration> gives
            // "Configuration/SOD/FixedHeight@UserVal" = "20" and "Configuration/SOD/FixedHeight" =
            // "". Repeated elements give repeated keys, so the result is a list, not a dictionary.
            return System.Xml.Linq.XDocument.Load(file).Root.DescendantsAndSelf().SelectMany(e =>
            {
                string path = string.Join("/", e.AncestorsAndSelf().Reverse().Select(x => x.Name.LocalName));
                return e.Attributes().Select(a => new KeyValuePair<string, string>(path + "@" + a.Name, a.Value))
                    .Concat(e.HasElements ? Enumerable.Empty<KeyValuePair<string, string>>() : new[] { new KeyValuePair<string, string>(path, e.Value) });
            }).ToList();
        }

        [Fact]
        public void Activation_RefreshWithAnotherGroupInView_TheSheetsTreeStillFiltersTheSchedule()
        {
            using (var s = new HostSession())
            {
                string sheetNo = FocusSheetWithBars(s);
                var nav = s.Control<DevExpress.XtraNavBar.NavBarControl>("navBarControl1");
                nav.ActiveGroup = s.Control<DevExpress.XtraNavBar.NavBarGroup>("navBarGroup_Members");
                HostSession.Pump();
                // The host asks for a refresh; the user returns to the window and then to the drawings.
                s.Form.m_bRefresh = true;
                s.Activate();
                nav.ActiveGroup = s.Control<DevExpress.XtraNavBar.NavBarGroup>("navBarGroup_Drawings");
                HostSession.Pump();
                // Another sheet picked in the tree replaces the first sheet's schedule.
                TreeList sheets = s.Control<TreeList>("treeScheduleSheets");
                // Any sheet other than the first one is focused. Its schedule must then show none
                // of the first sheet's lines.
                sheets.SetFocusedNode(sheets.Nodes[0].Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => !sheetNo.Equals(n.GetValue(s.Control<DevExpress.XtraTreeList.Columns.TreeListColumn>("treeListColumn4")))));
                HostSession.Pump();
                Assert.DoesNotContain(Rows(s.Control<GridView>("gridViewSchedulePage")), r => r.DrawingSheetNo == sheetNo);
            }
        }

        [Fact]
        public void HarrisElectronicOutput_WritesTheReleasesOfTheDrawing()
        {
            using (var s = new HostSession())
            {
                // Every release needs bars for a Harris file: the unassigned release gets one.
                AddBarset(s, "A02", 1);
                var ui = new MmElectronicOutputUiData { OutputPath = s.Folder, DrawingSheetNo = "S-101", OutputFileName = "out", ShowUiMsgBox = false };
                string message = s.Lib.GenerateHarrisElectronicOutput(ui);
                Assert.Contains("Harris electronic output file", message);
                // Single throws unless exactly one .tsv file was written to the session folder.
                string written = Directory.GetFiles(s.Folder).Single(f => f.EndsWith(".tsv", StringComparison.OrdinalIgnoreCase));
                Assert.Contains("A01", File.ReadAllText(written));
            }
        }

        [Fact]
        public void FreeFormExport_WritesTheScheduleToTheChosenFile()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                // Tab page 1 is selected before the export, which is run from the free-form
                // schedule.
                s.Control<DevExpress.XtraTab.XtraTabControl>("xtraTabControl1").SelectedTabPageIndex = 1;
                HostSession.Pump();
                string path = Path.Combine(s.Folder, "schedule.xls");
                // AnswerSaveDialog answers the save dialog with this path, where the schedule file
                // is then expected.
                HostSession.AnswerSaveDialog(() => s.Click("btnRibbonFreeFormExcelPreview"), path);
                Assert.True(File.Exists(path));
                Assert.Contains("A01", File.ReadAllText(path));
            }
        }

        [Fact]
        public void Close_ClosesTheWindow()
        {
            using (var s = new HostSession())
            {
                // CloseMaterialManager is the host's call to close the window, which must no
                // longer be visible.
                s.Lib.CloseMaterialManager();
                HostSession.Pump();
                Assert.False(s.Form.Visible);
            }
        }
    }
}
