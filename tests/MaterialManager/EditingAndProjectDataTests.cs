/*
 * Tests of cutting and pasting schedule lines and of the project data dialog. Each test starts its
 * own HostSession, focuses a sheet that has bar lines, drives the ribbon by button name and then
 * checks the result through the data manager and the Lib events. Dialogs open modally inside a
 * ribbon click, so AnswerDialogs answers them from a WinForms timer while the click's modal loop
 * runs. The dialogs' private controls are reached by field name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using MaterialManager;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// Part 004's cut and paste of schedule lines and the project data dialog with its header
    /// revisions, each from the example host's start on the sample data.
    /// </summary>
    [Collection("WinForms")]
    public class EditingAndProjectDataTests
    {
        /// <summary>
        /// Reads handles 0 to RowCount - 1 in order, so the result keeps the grid's display order.
        /// Handles whose data row is not a SchedulePageViewRow give null from the `as` cast and are
        /// dropped, so the array can be shorter than RowCount.
        /// </summary>
        private static MaterialDataSet.SchedulePageViewRow[] Rows(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(h => view.GetDataRow(h) as MaterialDataSet.SchedulePageViewRow).Where(r => r != null).ToArray();
        }

        /// <summary>
        /// Focuses each child of the first root node in turn and stops at the first sheet whose
        /// schedule grid shows a line with a non-empty bar mark. That sheet stays focused, and its
        /// number is read from treeListColumn4. Tests call this first, so the schedule grid holds
        /// that sheet's lines.
        /// </summary>
        private static string FocusSheetWithBars(HostSession s)
        {
            TreeList tree = s.Control<TreeList>("treeScheduleSheets");
            var root = tree.Nodes[0];
            for (int i = 0; i < root.Nodes.Count; i++)
            {
                tree.SetFocusedNode(root.Nodes[i]);
                // The grid is read after Pump, once the newly focused node has been handled.
                HostSession.Pump();
                if (Rows(s.Control<GridView>("gridViewSchedulePage")).Any(r => !r.IsBarmarkNull() && r.Barmark.Length > 0))
                    return root.Nodes[i].GetValue(s.Control<DevExpress.XtraTreeList.Columns.TreeListColumn>("treeListColumn4")).ToString();
            }
            // Reached only when no sheet shows a bar line, so a test fails here instead of going
            // on with an empty grid.
            throw new InvalidOperationException("the sample has no sheet with bars");
        }

        /// <summary>
        /// Leaves exactly one selected row, the focused one, because ribbon commands act on the
        /// selection.
        /// </summary>
        private static void SelectOnly(GridView view, int handle)
        {
            view.FocusedRowHandle = handle;
            view.ClearSelection();
            view.SelectRow(handle);
        }

        /// <summary>
        /// Looks up an instance field by its exact name on the object's runtime type, public or
        /// not. GetField gives null for an unknown name, so GetValue then throws
        /// NullReferenceException. A field of the wrong type throws InvalidCastException at the
        /// cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs an action that opens modal dialogs, one inside another, and answers each dialog
        /// of a listed type once it shows, as a user would.
        /// </summary>
        private static void AnswerDialogs(Action open, Dictionary<Type, Action<Form>> answers)
        {
            // A dialog goes into seen on the first tick it is on top and is answered on a later
            // tick. It is therefore on screen for at least one 50 ms interval before its answer
            // runs. answered stops a dialog from being answered twice.
            var seen = new HashSet<Form>();
            var answered = new HashSet<Form>();
            Exception failure = null;
            int ticks = 0;
            // A WinForms Timer ticks on the UI thread, so it keeps firing inside the modal loops
            // that open() starts. 600 ticks of 50 ms cap the wait at about 30 seconds.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The last visible modal form with a handle in Application.OpenForms is taken as
                // the innermost dialog of a nested chain.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.IsHandleCreated);
                // Once the cap is passed or an answer has failed, each tick closes the top dialog.
                // Nested dialogs then unwind one per tick until open() returns.
                if (++ticks > 600 || failure != null)
                {
                    // Nothing may keep a test waiting.
                    if (top != null)
                        top.Close();
                    return;
                }
                // Dialog types with no listed answer, and dialogs already answered, are left
                // alone.
                if (top == null || answered.Contains(top) || !answers.ContainsKey(top.GetType()))
                    return;
                if (seen.Add(top))
                    return;
                answered.Add(top);
                // BeginInvoke lets the tick handler return before the answer runs. An answer that
                // opens a nested dialog then blocks in that dialog's modal loop, not inside the
                // tick, and the timer keeps answering. An exception is stored and rethrown after
                // open() returns.
                top.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        answers[top.GetType()](top);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }));
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                // The timer is stopped in finally so that it cannot act on later tests' forms,
                // even if open() throws.
                timer.Stop();
                timer.Dispose();
            }
            HostSession.Pump();
            if (failure != null)
                throw new InvalidOperationException("The answer to a dialog failed.", failure);
            // Every listed dialog type must have been answered at least once, so a dialog that
            // never showed fails the test.
            Assert.Equal(answers.Count, answered.Select(f => f.GetType()).Distinct().Count());
        }

        [Fact]
        public void CutAndPaste_MovesTheCutLineBeforeTheFocusedLine()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                GridView view = s.Control<GridView>("gridViewSchedulePage");
                int[] before = Rows(view).Select(r => r.LineNo).ToArray();
                // The sheet id is taken before the paste so the data manager's order can be
                // checked afterwards.
                int sheetId = Rows(view)[0].DrawingSheetId;

                Assert.True(before.Length > 1, "the sheet needs two lines");

                SelectOnly(view, 1);
                s.Click("btnRibbonCut");
                Assert.Equal(before, Rows(view).Select(r => r.LineNo).ToArray());
                SelectOnly(view, 0);
                s.Click("btnRibbonPaste");

                int[] expected = new[] { before[1], before[0] }.Concat(before.Skip(2)).ToArray();
                Assert.Equal(expected, Rows(view).Select(r => r.LineNo).ToArray());
                // The stored order agrees with the grid: the cut line ranks before the line it was
                // pasted above.
                Assert.True(s.DataManager.GetOrderedLineNo(sheetId, before[1]) < s.DataManager.GetOrderedLineNo(sheetId, before[0]));
            }
        }

        [Fact]
        public void ProjectData_OkStoresTheEditedHeaderAndTellsTheHost()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                var invalidated = new List<string>();
                // InvalidateSOD hands over the number of each sheet the host must redraw. The test
                // collects these numbers.
                s.Lib.InvalidateSOD += sheet => invalidated.Add(sheet);
                string sheetNo = null;
                AnswerDialogs(() => s.Click("btnRibbonProjectData"), new Dictionary<Type, Action<Form>>
                {
                    [typeof(ProjectDataDialog)] = dialog =>
                    {
                        // The sheet the dialog edits is the one selected in its combo when it
                        // opens. The stored header is later read back for this sheet.
                        sheetNo = Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "comboProjData_DS").SelectedItem.ToString();
                        GridView grid = Field<GridView>(dialog, "gridView1");
                        // The row of "Prepared by", the value column.
                        grid.SetRowCellValue(8, grid.Columns[1], "J. Tester");
                        // A user field gets a value and a label, and the label is renamed.
                        int field = Enumerable.Range(0, grid.RowCount).First(h => (string)grid.GetRowCellValue(h, grid.Columns[0]) == "User Field 1");
                        grid.SetRowCellValue(field, grid.Columns[1], "Pour 3");
                        // The label is set twice, so only the last label ("Stage") should be
                        // stored. The stored field is the label, then "<>", then the value, as in
                        // "Stage<>Pour 3".
                        grid.SetRowCellValue(field, grid.Columns[0], "Pour");
                        grid.SetRowCellValue(field, grid.Columns[0], "Stage");
                        HostSession.ClickButton(dialog, "btnProjDataOK");
                    },
                });
                int sheetId = 0;
                // Number 1 is passed to GetHeaderData for the sheet id that GetDrawingSheetId
                // resolves from the sheet number.
                s.DataManager.GetDrawingSheetId(sheetNo, ref sheetId);
                var header = new MmHeader();
                s.DataManager.GetHeaderData(ref header, 1, sheetId);
                Assert.Equal("J. Tester", header.DrawnBy);
                Assert.Equal("Stage<>Pour 3", header.UserField1);
                Assert.Contains(sheetNo, invalidated);
            }
        }

        [Fact]
        public void ProjectData_AValueTypedInACellIsPostedByEnterAndStoredOnOk()
        {
            using (var s = new HostSession())
            {
                FocusSheetWithBars(s);
                string sheetNo = null;
                object afterEnter = null;
                int client = -1;
                AnswerDialogs(() => s.Click("btnRibbonProjectData"), new Dictionary<Type, Action<Form>>
                {
                    [typeof(ProjectDataDialog)] = dialog =>
                    {
                        sheetNo = Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "comboProjData_DS").SelectedItem.ToString();
                        GridView grid = Field<GridView>(dialog, "gridView1");
                        // The user opens the editor on the value of "Client", types over it, presses Enter, then clicks OK.
                        client = Enumerable.Range(0, grid.RowCount).First(h => (string)grid.GetRowCellValue(h, grid.Columns[0]) == "Client");
                        // The focused row and column must be the Client value cell before
                        // ShowEditor, because the editor opens on the focused cell.
                        grid.FocusedRowHandle = client;
                        grid.FocusedColumn = grid.Columns[1];
                        grid.ShowEditor();
                        // Text is typed into the TextBox inside the active editor, so it reaches
                        // the cell only through the editor's own posting.
                        TextBox box = grid.ActiveEditor.Controls.OfType<TextBox>().Single();
                        box.Text = "ACME Ltd";
                        UserInput.Press(box, Keys.Enter);
                        // Posted so that the Enter key is fully handled first. afterEnter stays
                        // null if the editor is still open or the focus has left the Client row,
                        // and the assertion below then fails on null.
                        dialog.BeginInvoke(new Action(() =>
                        {
                            // Enter closes the editor with its value in the cell, which keeps the focus.
                            afterEnter = grid.IsEditing || grid.FocusedRowHandle != client ? null : grid.GetRowCellValue(client, grid.Columns[1]);
                            UserInput.Click(Field<Button>(dialog, "btnProjDataOK"));
                        }));
                    },
                });
                Assert.Equal("ACME Ltd", afterEnter);
                int sheetId = 0;
                s.DataManager.GetDrawingSheetId(sheetNo, ref sheetId);
                var header = new MmHeader();
                s.DataManager.GetHeaderData(ref header, 1, sheetId);
                Assert.Equal("ACME Ltd", header.CustomerName);
            }
        }

        [Fact]
        public void HeaderRevision_OverrideOfAPageIsStoredOnOk()
        {
            using (var s = new HostSession())
            {
                // The sheet number is used both to issue the schedule and to pick the same sheet
                // in the dialog's combo.
                string sheetNo = FocusSheetWithBars(s);
                // Revisions are overridden on an issued schedule only.
                Assert.True(HostSession.AnswerModal<CommonDialogsLibrary.IssueScheduleDialog>(() => s.Click("btnRibbonIssue"),
                    dialog => HostSession.ClickButton(dialog, "simpleButton_IssueSchedule_OK")));
                int sheetId = 0;
                s.DataManager.GetDrawingSheetId(sheetNo, ref sheetId);
                var invalidated = new List<string>();
                // The handler is added after the issue, so only the project data OK is counted.
                s.Lib.InvalidateSOD += sheet => invalidated.Add(sheet);

                AnswerDialogs(() => s.Click("btnRibbonProjectData"), new Dictionary<Type, Action<Form>>
                {
                    [typeof(ProjectDataDialog)] = dialog =>
                    {
                        var combo = Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "comboProjData_DS");
                        // The sheet is selected before the header revision button is clicked, so
                        // the revisions dialog opens for this sheet.
                        combo.SelectedItem = sheetNo;
                        // This click opens ConfigureHeaderRevisions modally. AnswerDialogs answers
                        // that dialog, and only after it closes does the OK below run.
                        HostSession.ClickButton(dialog, "btnHeaderRevision");
                        HostSession.ClickButton(dialog, "btnProjDataOK");
                    },
                    [typeof(ConfigureHeaderRevisions)] = dialog =>
                    {
                        GridView grid = Field<GridView>(dialog, "gridView1");
                        // Sets row 0's column 1 cell, the revision mark that the check below
                        // expects to read back as "Z".
                        grid.SetRowCellValue(0, grid.Columns[1], "Z");
                        HostSession.ClickButton(dialog, "btnHeaderRevisionOK");
                    },
                });
                // The stored revision is found by job number "2000", the sheet's id and sheet
                // number "1". Without a matching row, stored is null and the next line throws.
                var stored = s.DataManager.MmDataSet.ReportHeaderRevision.FindByJobNumberDrawingSheetIdSheetNo("2000", sheetId, "1");
                Assert.Equal("Z", stored.RevisionMark);
                Assert.Contains(sheetNo, invalidated);
            }
        }
    }
}
