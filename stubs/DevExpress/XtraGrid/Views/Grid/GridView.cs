// Stand-in for DevExpress: the grid view. It shows its rows (group rows included) and visible columns on the grid control's
// DataGridView, and raises CustomDrawCell, RowCellStyle, RowStyle, CustomColumnDisplayText, editor, focus and menu events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private DataGridView _grid;
        private bool _populating;
        private bool _refreshPending;
        private bool _rowEdited;
        private int _rowHeight = -1;

        public GridView()
        {
            OptionsView = CreateOptionsView();
            GroupSummary = new GridGroupSummaryItemCollection(this);
        }

        protected virtual GridOptionsView CreateOptionsView() => new GridOptionsView();

        /// <summary>Totals shown in each group row.</summary>
        public GridGroupSummaryItemCollection GroupSummary { get; }

        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public new GridViewAppearances Appearance { get; } = new GridViewAppearances();

        internal override BaseAppearanceCollection GetAppearances() => Appearance;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public Rectangle CustomizationFormBounds { get; set; }

        public string GroupPanelText { get; set; } = string.Empty;

        public string ViewCaption { get; set; } = string.Empty;

        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        public int RowHeight
        {
            get { return _rowHeight; }
            set { _rowHeight = value; ScheduleDisplayRefresh(); }
        }

        public int ColumnPanelRowHeight { get; set; } = -1;

        private int _pendingTopRow = -1;

        /// <summary>The first row shown (kept across refreshes; a value set while a refresh is pending applies after it).</summary>
        public int TopRowIndex
        {
            get
            {
                if (_refreshPending && _pendingTopRow >= 0) return _pendingTopRow;
                return _grid != null && _grid.Rows.Count > 0 ? Math.Max(0, _grid.FirstDisplayedScrollingRowIndex) : 0;
            }
            set
            {
                if (value < 0) return;
                if (_refreshPending) { _pendingTopRow = value; return; }
                ApplyTopRow(value);
            }
        }

        private void ApplyTopRow(int value)
        {
            if (_grid == null || _grid.Rows.Count == 0) return;
            value = Math.Min(value, _grid.Rows.Count - 1);
            try { _grid.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { }
        }

        internal override bool IsMultiSelect => OptionsSelection.MultiSelect;

        /// <summary>The rows shown, the new item row at the bottom included.</summary>
        public override int RowCount => base.RowCount + (OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom ? 1 : 0);

        internal override bool IsHiddenByGrouping(GridColumn column) => column.GroupIndex >= 0 && !OptionsView.ShowGroupedColumns;

        private bool IsEditable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        /// <summary>The columns in the order they are displayed.</summary>
        internal virtual IList<GridColumn> GetDisplayColumns() => VisibleColumns.ToList();

        // ------------------------------------------------------------------ attach to the grid control

        internal override void Attach()
        {
            // setting MainView and GridControl each attach the view; it listens to its grid once
            if (_grid != null) Detach();
            _grid = GridControl?.InnerGrid;
            if (_grid == null) return;
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellPainting += OnCellPainting;
            _grid.CurrentCellChanged += OnCurrentCellChanged;
            _grid.SelectionChanged += OnGridSelectionChanged;
            _grid.RowValidating += OnRowValidating;
            _grid.CellMouseClick += OnCellMouseClick;
            _grid.CellMouseDoubleClick += OnCellMouseDoubleClick;
            _grid.Scroll += OnGridScroll;
            _grid.ColumnWidthChanged += OnColumnWidthChanged;
            _grid.CellToolTipTextNeeded += OnCellToolTipTextNeeded;
            _grid.Click += OnGridClick;
            _grid.DoubleClick += OnGridDoubleClick;
            _grid.KeyDown += OnGridKeyDown;
            _grid.KeyUp += OnGridKeyUp;
            _grid.KeyPress += OnGridKeyPress;
            _grid.MouseDown += OnGridMouseDown;
            _grid.MouseUp += OnGridMouseUp;
            _grid.MouseLeave += OnGridMouseLeave;
            _grid.VisibleChanged += OnGridVisibleChanged;
            _grid.Paint += OnGridPaint;
            RefreshDisplay();
        }

        internal override void Detach()
        {
            if (_grid == null) return;
            _grid.CellFormatting -= OnCellFormatting;
            _grid.CellPainting -= OnCellPainting;
            _grid.CurrentCellChanged -= OnCurrentCellChanged;
            _grid.SelectionChanged -= OnGridSelectionChanged;
            _grid.RowValidating -= OnRowValidating;
            _grid.CellMouseClick -= OnCellMouseClick;
            _grid.CellMouseDoubleClick -= OnCellMouseDoubleClick;
            _grid.Scroll -= OnGridScroll;
            _grid.ColumnWidthChanged -= OnColumnWidthChanged;
            _grid.CellToolTipTextNeeded -= OnCellToolTipTextNeeded;
            _grid.Click -= OnGridClick;
            _grid.DoubleClick -= OnGridDoubleClick;
            _grid.KeyDown -= OnGridKeyDown;
            _grid.KeyUp -= OnGridKeyUp;
            _grid.KeyPress -= OnGridKeyPress;
            _grid.MouseDown -= OnGridMouseDown;
            _grid.MouseUp -= OnGridMouseUp;
            _grid.MouseLeave -= OnGridMouseLeave;
            _grid.VisibleChanged -= OnGridVisibleChanged;
            _grid.Paint -= OnGridPaint;
            _grid = null;
        }

        protected override void OnGridControlChanged()
        {
            if (GridControl != null && GridControl.MainView == this && _grid == null) Attach();
            base.OnGridControlChanged();
        }

        // ------------------------------------------------------------------ filling the display

        internal override void ScheduleDisplayRefresh()
        {
            if (_grid == null || IsInitializing) return;
            if (_grid.IsHandleCreated && !_grid.IsDisposed)
            {
                if (_refreshPending) return;
                _refreshPending = true;
                _grid.BeginInvoke((MethodInvoker)RefreshDisplay);
            }
            else RefreshDisplay();
        }

        public override void Invalidate() => _grid?.Invalidate();

        /// <summary>Rebuilds the displayed columns and rows from the model.</summary>
        internal void RefreshDisplay()
        {
            _refreshPending = false;
            if (_grid == null || IsInitializing || _populating) return;
            _populating = true;
            try
            {
                EnsureModel();
                int top = _pendingTopRow >= 0 ? _pendingTopRow : (_grid.Rows.Count > 0 ? Math.Max(0, _grid.FirstDisplayedScrollingRowIndex) : 0);
                _pendingTopRow = -1;
                if (_grid.IsCurrentCellInEditMode) _grid.CancelEdit();
                _grid.Rows.Clear();
                _grid.Columns.Clear();
                var cols = GetDisplayColumns();
                foreach (var col in cols) _grid.Columns.Add(CreateDisplayColumn(col));
                _grid.RowHeadersVisible = OptionsView.ShowIndicator;
                _grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                _grid.MultiSelect = OptionsSelection.MultiSelect;
                _grid.ReadOnly = true;
                _grid.EditMode = DataGridViewEditMode.EditProgrammatically;
                _grid.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
                _grid.AllowUserToAddRows = false;
                _grid.AllowUserToDeleteRows = false;
                _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (ColumnPanelRowHeight > 0) _grid.ColumnHeadersHeight = ColumnPanelRowHeight;
                var headerApp = new AppearanceObject();
                headerApp.Combine(Appearance.HeaderPanel);
                if (headerApp.HasFont) _grid.ColumnHeadersDefaultCellStyle.Font = headerApp.Font;
                if (!headerApp.BackColor.IsEmpty) _grid.ColumnHeadersDefaultCellStyle.BackColor = headerApp.BackColor;
                if (cols.Count == 0) return;
                var rows = DisplayRows;
                if (rows.Count > 0) _grid.Rows.Add(rows.Count);
                // RowHeight only raises the height: a row is never lower than one line of its font needs
                int rowHeight = _rowHeight > 0 ? Math.Max(_rowHeight, MinRowHeight()) : -1;
                for (int i = 0; i < rows.Count; i++)
                {
                    var r = _grid.Rows[i];
                    r.Tag = rows[i];
                    if (rowHeight > 0) r.Height = rowHeight;
                    if (rows[i].Handle < 0) { r.ReadOnly = true; continue; }
                    for (int c = 0; c < cols.Count; c++)
                    {
                        object v = GetRowCellValue(rows[i].Handle, cols[c]);
                        r.Cells[c].Value = v is DBNull ? null : v;
                    }
                }
                if (IsEditable && OptionsView.NewItemRowPosition != NewItemRowPosition.None)
                {
                    int ni = _grid.Rows.Add();
                    _grid.Rows[ni].Tag = null;
                    InvalidateRow(GridControl.NewItemRowHandle);
                }
                ShowFocusAndSelection();
                if (top > 0) ApplyTopRow(top);
            }
            finally
            {
                _populating = false;
            }
        }

        private DataGridViewColumn CreateDisplayColumn(GridColumn col)
        {
            DataGridViewColumn dc;
            if (col.ColumnEdit is RepositoryItemCheckEdit || (col.ColumnEdit == null && GetFieldType(col) == typeof(bool))) dc = new DataGridViewCheckBoxColumn { ThreeState = false };
            else dc = new DataGridViewTextBoxColumn();
            dc.Name = string.IsNullOrEmpty(col.Name) ? "col" + col.FieldName : col.Name;
            dc.HeaderText = col.GetCaption();
            dc.Tag = col;
            dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            dc.MinimumWidth = Math.Max(2, col.MinWidth);
            dc.Width = Math.Max(dc.MinimumWidth, col.Width);
            dc.FillWeight = Math.Max(1, col.Width);
            dc.Resizable = col.OptionsColumn.AllowSize && !col.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
            dc.ReadOnly = !IsEditable || col.ReadOnly || !col.OptionsColumn.AllowFocus;
            dc.ToolTipText = col.ToolTip;
            if (col.SortOrder != Data.ColumnSortOrder.None)
                dc.HeaderCell.SortGlyphDirection = col.SortOrder == Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            var h = col.AppearanceHeader;
            if (h.Options.UseFont && h.HasFont) dc.HeaderCell.Style.Font = h.Font;
            if (h.Options.UseForeColor && !h.ForeColor.IsEmpty) dc.HeaderCell.Style.ForeColor = h.ForeColor;
            if (h.Options.UseBackColor && !h.BackColor.IsEmpty) dc.HeaderCell.Style.BackColor = h.BackColor;
            if (h.TextOptions.HAlignment != HorzAlignment.Default) dc.HeaderCell.Style.Alignment = ToAlignment(h.TextOptions.HAlignment, h.TextOptions.VAlignment);
            if (h.TextOptions.WordWrap == WordWrap.Wrap) dc.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
            return dc;
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            var all = new[,]
            {
                { DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight },
                { DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight },
                { DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight }
            };
            return all[row, col];
        }

        private int DisplayIndexOf(int rowHandle)
        {
            if (_grid == null) return -1;
            for (int i = 0; i < _grid.Rows.Count; i++)
                if (_grid.Rows[i].Tag is DisplayRow d ? d.Handle == rowHandle : rowHandle == GridControl.NewItemRowHandle) return i;
            return -1;
        }

        private int HandleAt(int displayIndex)
        {
            if (_grid == null || displayIndex < 0 || displayIndex >= _grid.Rows.Count) return GridControl.InvalidRowHandle;
            return _grid.Rows[displayIndex].Tag is DisplayRow d ? d.Handle : GridControl.NewItemRowHandle;
        }

        private GridColumn ColumnAt(int columnIndex)
            => _grid != null && columnIndex >= 0 && columnIndex < _grid.Columns.Count ? _grid.Columns[columnIndex].Tag as GridColumn : null;

        private void ShowFocusAndSelection()
        {
            if (_grid == null || _grid.Columns.Count == 0) return;
            bool was = _populating;
            _populating = true;
            try
            {
                int idx = DisplayIndexOf(FocusedRowHandle);
                if (idx >= 0)
                {
                    int colIdx = 0;
                    var fc = FocusedColumn;
                    for (int c = 0; c < _grid.Columns.Count; c++) if (_grid.Columns[c].Tag == fc) colIdx = c;
                    if (_grid.Columns[colIdx].Visible && (_grid.CurrentCell == null || _grid.CurrentCell.RowIndex != idx || _grid.CurrentCell.ColumnIndex != colIdx))
                    {
                        try { _grid.CurrentCell = _grid.Rows[idx].Cells[colIdx]; } catch (InvalidOperationException) { }
                    }
                }
                else if (_grid.CurrentCell != null && !IsValidRowHandle(HandleAt(_grid.CurrentCell.RowIndex)))
                {
                    try { _grid.CurrentCell = null; } catch (InvalidOperationException) { }
                }
                _grid.ClearSelection();
                foreach (int h in GetSelectedRows())
                {
                    int i = DisplayIndexOf(h);
                    if (i >= 0) _grid.Rows[i].Selected = true;
                }
            }
            finally
            {
                _populating = was;
            }
        }

        internal override void OnFocusedRowMoved(int rowHandle)
        {
            if (!_populating) ShowFocusAndSelection();
        }

        internal override void OnSelectionShown()
        {
            if (!_populating) ShowFocusAndSelection();
        }

        public override void InvalidateRow(int rowHandle)
        {
            int i = DisplayIndexOf(rowHandle);
            if (i >= 0 && _grid != null)
            {
                var cols = _grid.Columns;
                for (int c = 0; c < cols.Count; c++)
                {
                    object v = GetRowCellValue(rowHandle, cols[c].Tag as GridColumn);
                    bool was = _populating;
                    _populating = true;
                    try { _grid.Rows[i].Cells[c].Value = v is DBNull ? null : v; }
                    finally { _populating = was; }
                }
                _grid.InvalidateRow(i);
            }
        }

        internal override void BestFitColumn(GridColumn column)
        {
            if (_grid == null) return;
            foreach (DataGridViewColumn dc in _grid.Columns)
                if (dc.Tag == column)
                {
                    dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    int w = dc.Width;
                    dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    column.Width = w;
                }
        }

        /// <summary>The height a row needs to show one line of text in the row font.</summary>
        private int MinRowHeight()
        {
            var app = new AppearanceObject();
            app.Combine(Appearance.Row);
            Font font = app.HasFont ? app.Font : _grid.DefaultCellStyle.Font ?? _grid.Font;
            return font.Height + 6;
        }

        // ------------------------------------------------------------------ appearance

        /// <summary>The appearance of a cell: row, column, format conditions, then RowStyle and RowCellStyle handlers.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, object value, bool selected)
        {
            var app = new AppearanceObject();
            app.Combine(Appearance.Row);
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0) app.Combine(Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1) app.Combine(Appearance.OddRow);
            app.Combine(column.AppearanceCell);
            if (!column.AppearanceCell.Options.UseTextOptions && column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Default && IsNumeric(value))
                app.TextOptions.HAlignment = HorzAlignment.Far;
            foreach (var fc in FormatConditions)
            {
                if (!fc.ApplyToRow && fc.Column != column) continue;
                object v = fc.Column != null ? GetRowCellValue(rowHandle, fc.Column) : value;
                if (fc.IsFit(v)) app.Combine(fc.Appearance);
            }
            var state = selected ? GridRowCellState.Selected : GridRowCellState.Default;
            if (rowHandle == FocusedRowHandle) state |= GridRowCellState.Focused;
            if (RowStyle != null)
            {
                var rowApp = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(rowHandle, state, rowApp));
                app.Combine(rowApp);
            }
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, state, app, value));
            return app;
        }

        private static bool IsNumeric(object o) => o is int || o is long || o is short || o is double || o is float || o is decimal;

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex);
            int h = HandleAt(e.RowIndex);
            // the new item row shows the row started in it
            if (col == null || (IsNewItemRow(h) && GetRow(h) == null)) return;
            if (h < 0 && !IsNewItemRow(h))
            {
                e.Value = string.Empty;
                e.FormattingApplied = true;
                return;
            }
            bool selected = _grid.Rows[e.RowIndex].Selected;
            object value = GetRowCellValue(h, col);
            if (!(_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = GetDisplayText(h, col, value);
                e.FormattingApplied = true;
            }
            var app = GetCellAppearance(h, col, value, selected);
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
            if (app.HasFont) e.CellStyle.Font = app.Font;
            if (app.TextOptions.HAlignment != HorzAlignment.Default) e.CellStyle.Alignment = ToAlignment(app.TextOptions.HAlignment, app.TextOptions.VAlignment);
            if (app.TextOptions.WordWrap == WordWrap.Wrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.MultiSelect)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor.IsEmpty ? _grid.DefaultCellStyle.BackColor : e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor.IsEmpty ? _grid.DefaultCellStyle.ForeColor : e.CellStyle.ForeColor;
            }
            string err = GetCellError(h, col);
            _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = err ?? string.Empty;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (_grid.Rows[e.RowIndex].Tag == null && GetRow(GridControl.NewItemRowHandle) == null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                if (e.ColumnIndex == 0)
                    using (var f = new Font(_grid.Font, FontStyle.Italic))
                        TextRenderer.DrawText(e.Graphics, "Click here to add a new row", f, e.CellBounds, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
                e.Handled = true;
                return;
            }
            if (!(_grid.Rows[e.RowIndex].Tag is DisplayRow d)) return;
            if (d.Handle < 0)
            {
                PaintGroupCell(e, d);
                return;
            }
            if (CustomDrawCell == null) return;
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            object value = GetRowCellValue(d.Handle, col);
            string text = e.FormattedValue as string ?? GetDisplayText(d.Handle, col, value);
            var app = new AppearanceObject();
            app.Combine(GetCellAppearance(d.Handle, col, value, selected));
            Color back = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            Color fore = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            app.BackColor = back;
            app.ForeColor = fore;
            if (!app.HasFont) app.Font = e.CellStyle.Font ?? _grid.Font;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var cell = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo(col, d.Handle, e.CellBounds) { CellValue = value };
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, app, d.Handle, col, value, text) { Cell = cell };
                // a handler draws in its cell: the clip it leaves behind is the cell's, not the next cells'
                var state = e.Graphics.Save();
                e.Graphics.SetClip(e.CellBounds, System.Drawing.Drawing2D.CombineMode.Intersect);
                try { CustomDrawCell(this, args); }
                finally { e.Graphics.Restore(state); }
                bool icon = cell.ViewInfo.ShowErrorIcon;
                if (args.Handled)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                    if (icon) DrawErrorIcon(e.Graphics, e.CellBounds);
                    e.Handled = true;
                    return;
                }
                if (args.DisplayText == text && app.BackColor == back && app.ForeColor == fore && !icon) return;
                e.Graphics.FillRectangle(cache.GetSolidBrush(app.BackColor), e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                // the text is drawn as the grid's own cells draw theirs, inside the cell's grid lines
                var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                var h = app.TextOptions.HAlignment;
                bool right = h == HorzAlignment.Far || (h == HorzAlignment.Default && IsRight(e.CellStyle.Alignment));
                bool center = h == HorzAlignment.Center || (h == HorzAlignment.Default && IsCenter(e.CellStyle.Alignment));
                var v = app.TextOptions.VAlignment;
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                    | (right ? TextFormatFlags.Right : center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                    | (v == VertAlignment.Top ? TextFormatFlags.Top : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter)
                    | (app.TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                TextRenderer.DrawText(e.Graphics, args.DisplayText ?? string.Empty, app.Font, bounds, app.ForeColor, flags);
                if (icon) DrawErrorIcon(e.Graphics, e.CellBounds);
                string tip = icon ? cell.ViewInfo.ErrorIconText ?? string.Empty : string.Empty;
                if (_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText != tip) _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = tip;
                e.Handled = true;
            }
        }

        /// <summary>Draws an error icon at the right of a cell.</summary>
        private static void DrawErrorIcon(Graphics g, Rectangle bounds)
        {
            var icon = new Rectangle(bounds.Right - 14, bounds.Top + (bounds.Height - 11) / 2, 11, 11);
            g.FillEllipse(Brushes.Red, icon);
            using (var f = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString("!", f, Brushes.White, icon, sf);
        }

        private static bool IsRight(DataGridViewContentAlignment a)
            => a == DataGridViewContentAlignment.MiddleRight || a == DataGridViewContentAlignment.TopRight || a == DataGridViewContentAlignment.BottomRight;

        private static bool IsCenter(DataGridViewContentAlignment a)
            => a == DataGridViewContentAlignment.MiddleCenter || a == DataGridViewContentAlignment.TopCenter || a == DataGridViewContentAlignment.BottomCenter;

        /// <summary>Text of a group row: "Caption: value (n items)".</summary>
        public string GetGroupRowDisplayText(int rowHandle)
        {
            // GroupFormat is never read here: the text is always the group column's caption, a
            // colon, the value, then each non-empty group summary after two spaces. DevExpress
            // instead lays the group row text out by GroupFormat.
            var g = GetGroup(rowHandle);
            if (g == null) return string.Empty;
            string value = GetDisplayText(rowHandle, g.GroupColumn, g.GroupValue);
            string text = g.GroupColumn.GetCaption() + ": " + value;
            foreach (var item in GroupSummary)
            {
                string summary = item.GetDisplayText(this, GetGroupDataRows(rowHandle));
                if (!string.IsNullOrEmpty(summary)) text += "  " + summary;
            }
            return text;
        }

        private void PaintGroupCell(DataGridViewCellPaintingEventArgs e, DisplayRow d)
        {
            Color back = Appearance.GroupRow.BackColor.IsEmpty ? SystemColors.ControlLight : Appearance.GroupRow.BackColor;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, e.CellBounds);
            var rowRect = _grid.GetRowDisplayRectangle(e.RowIndex, false);
            // This stub shows the expanded state as a text prefix at the start of the group text,
            // unlike DevExpress, which paints an expand button in the group row.
            string sign = OptionsView.ShowGroupExpandCollapseButtons ? (GetRowExpanded(d.Handle) ? "[-] " : "[+] ") : string.Empty;
            string text = sign + GetGroupRowDisplayText(d.Handle);
            var state = e.Graphics.Save();
            e.Graphics.SetClip(e.CellBounds);
            var font = Appearance.GroupRow.HasFont ? Appearance.GroupRow.Font : new Font(_grid.Font, FontStyle.Bold);
            int left = (_grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0) - _grid.HorizontalScrollingOffset + 4 + d.Level * 16;
            using (var sf = new StringFormat { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            using (var fb = new SolidBrush(Appearance.GroupRow.ForeColor.IsEmpty ? SystemColors.ControlText : Appearance.GroupRow.ForeColor))
                e.Graphics.DrawString(text, font, fb, new RectangleF(left, rowRect.Top, Math.Max(rowRect.Right - left, 1), rowRect.Height), sf);
            e.Graphics.Restore(state);
            e.Handled = true;
        }

        private void OnCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (!OptionsHint.ShowCellHints || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex);
            int h = HandleAt(e.RowIndex);
            if (col != null && IsDataRow(h)) e.ToolTipText = GetCellError(h, col) ?? GetRowCellDisplayText(h, col);
        }

        // ------------------------------------------------------------------ focus, selection, editing

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            // only the user moves the focus through the display (the grid itself moves its current cell when first shown);
            // a click is the user's move even where Mono left the focus elsewhere after a modal window
            if (_populating || _grid.CurrentCell == null || (!_grid.ContainsFocus && !_mouseDown)) return;
            // moving to another cell posts the value of the editor open in the cell left; a refused value keeps the focus there
            if (_activeEditor != null) CloseEditor();
            if (_activeEditor != null) { ShowFocusAndSelection(); return; }
            _populating = true;
            try
            {
                SetFocusedColumnFromDisplay(ColumnAt(_grid.CurrentCell.ColumnIndex));
            }
            finally { _populating = false; }
            int h = HandleAt(_grid.CurrentCell.RowIndex);
            if (h != FocusedRowHandle && IsNewItemRow(FocusedRowHandle) && GetRow(FocusedRowHandle) != null)
            {
                // leaving the new item row posts the row started in it (the rows' handles may move)
                int listIndex = GetDataSourceRowIndex(h);
                if (!UpdateCurrentRow()) { ShowFocusAndSelection(); return; }
                if (listIndex >= 0) h = GetRowHandle(listIndex);
            }
            if (IsValidRowHandle(h) || IsNewItemRow(h)) SetFocusedRowFromDisplay(h);
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_populating || (!_grid.ContainsFocus && !_mouseDown)) return;
            var handles = new List<int>();
            foreach (DataGridViewRow r in _grid.SelectedRows) handles.Add(HandleAt(r.Index));
            if (handles.Count == 0)
                foreach (DataGridViewCell c in _grid.SelectedCells) if (!handles.Contains(HandleAt(c.RowIndex))) handles.Add(HandleAt(c.RowIndex));
            bool was = _populating;
            _populating = true;
            try { SetSelectionFromDisplay(handles); }
            finally { _populating = was; }
        }

        private RepositoryItem GetCellEditor(int rowHandle, GridColumn col)
        {
            var item = col.ColumnEdit;
            if (CustomRowCellEdit != null)
            {
                var a = new CustomRowCellEditEventArgs(rowHandle, col, item) { CellValue = GetRowCellValue(rowHandle, col) };
                CustomRowCellEdit(this, a);
                item = a.RepositoryItem;
            }
            return item;
        }

        /// <summary>True when the cell may be edited: view and column editable and ShowingEditor not cancelled.</summary>
        private bool CanEdit(int rowHandle, GridColumn col, RepositoryItem editor)
        {
            if (!IsEditable || (!IsDataRow(rowHandle) && !IsNewItemRow(rowHandle)) || col == null || col.ReadOnly || !col.OptionsColumn.AllowFocus) return false;
            if (editor != null && editor.ReadOnly) return false;
            return RaiseShowingEditor();
        }

        private BaseEdit _activeEditor;
        private int _editorRow = GridControl.InvalidRowHandle;
        private GridColumn _editorColumn;
        private bool _closingEditor;

        /// <summary>The editor open in a cell, or null.</summary>
        public BaseEdit ActiveEditor => _activeEditor;

        public bool IsEditing => _activeEditor != null;

        /// <summary>Opens an editor over the focused cell (its column's repository item, or a text editor).</summary>
        public override void ShowEditor() => ShowEditorCore(false);

        /// <summary>Opens the editor; on a check box cell a click or Space also changes the editor's check, as a click on it does.</summary>
        private void ShowEditorCore(bool toggleCheck)
        {
            if (_grid == null || _activeEditor != null) return;
            int h = FocusedRowHandle;
            var col = FocusedColumn;
            int r = DisplayIndexOf(h);
            int c = -1;
            for (int i = 0; i < _grid.Columns.Count; i++) if (_grid.Columns[i].Tag == col) c = i;
            if (r < 0 || c < 0) return;
            var item = GetCellEditor(h, col);
            if (!CanEdit(h, col, item)) return;
            bool checkCell = _grid.Columns[c] is DataGridViewCheckBoxColumn;
            var editor = item != null ? item.CreateEditor() : checkCell ? new CheckEdit() : new TextEdit();
            if (editor is CheckEdit check)
            {
                // an open check editor shows its box where the cell shows it
                check.Properties.Caption = string.Empty;
                check.Properties.GlyphAlignment = HorzAlignment.Center;
            }
            object value = GetRowCellValue(h, col);
            editor.InitEditValue(value is DBNull ? null : value);
            editor.Bounds = _grid.GetCellDisplayRectangle(c, r, false);
            editor.EditValueChanging += (s, e) =>
            {
                // typing into the new item row starts its row
                if (IsNewItemRow(_editorRow)) AddNewRow();
                RaiseCellValueChanging(_editorRow, _editorColumn, e.NewValue);
            };
            editor.KeyPress += (s, e) => GridControl?.RaiseEditorKeyPress(e);
            editor.KeyDown += OnEditorKeyDown;
            editor.KeyUp += (s, e) => GridControl?.RaiseEditorKeyUp(e);
            editor.Leave += (s, e) => { if (!_closingEditor) CloseEditor(); };
            // Enter and Escape belong to the editor, not to the grid under it (which would move to the next row)
            foreach (Control part in new[] { editor }.Concat(editor.Controls.Cast<Control>()))
                part.PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) e.IsInputKey = true; };
            _activeEditor = editor;
            _editorRow = h;
            _editorColumn = col;
            _grid.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            RaiseShownEditor();
            if (toggleCheck && editor is CheckEdit box) box.Toggle();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            GridControl?.RaiseEditorKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Escape) { HideEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && !(sender is MemoEdit))
            {
                // Enter in the new item row also posts its row
                bool newRow = IsNewItemRow(_editorRow);
                CloseEditor();
                if (newRow && _activeEditor == null) UpdateCurrentRow();
                e.Handled = true;
            }
        }

        /// <summary>Validates the editor's value (ValidatingEditor) and writes it to the cell; false if refused.</summary>
        public override bool PostEditor()
        {
            if (_activeEditor == null) return true;
            object cell = GetRowCellValue(_editorRow, _editorColumn);
            if (!_activeEditor.IsModified && Equals(cell is DBNull ? null : cell, _activeEditor.EditValue)) return true;
            var args = new BaseContainerValidateEditorEventArgs(_activeEditor.EditValue);
            if (!RaiseValidatingEditor(args))
            {
                _activeEditor.ErrorText = args.ErrorText;
                if (_grid != null)
                {
                    int r = DisplayIndexOf(_editorRow);
                    if (r >= 0) _grid.Rows[r].ErrorText = args.ErrorText;
                }
                return false;
            }
            _rowEdited = true;
            HideErrorTip();
            _activeEditor.IsModified = false;
            SetRowCellValue(_editorRow, _editorColumn, args.Value);
            return true;
        }

        /// <summary>Posts the editor's value and closes it.</summary>
        public override void CloseEditor()
        {
            if (_activeEditor == null) return;
            if (!PostEditor()) return;
            HideEditor();
        }

        /// <summary>Closes the editor dropping its value.</summary>
        public override void HideEditor()
        {
            if (_activeEditor == null) return;
            _closingEditor = true;
            try
            {
                var ed = _activeEditor;
                _activeEditor = null;
                _editorColumn = null;
                _editorRow = GridControl.InvalidRowHandle;
                // the focus stays where the user put it (a button of the dialog), else returns to the grid
                bool hadFocus = ed.ContainsFocus;
                _grid?.Controls.Remove(ed);
                ed.Dispose();
                if (hadFocus) _grid?.Focus();
            }
            finally { _closingEditor = false; }
            RaiseHiddenEditor();
        }

        private void OnGridScroll(object sender, ScrollEventArgs e) => CloseEditor();

        private void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (_populating || !_rowEdited) return;
            int h = HandleAt(e.RowIndex);
            if (!IsDataRow(h)) return;
            if (!RaiseValidateRow(h)) e.Cancel = true;
            else { _rowEdited = false; RaiseRowUpdated(h); }
        }

        // ------------------------------------------------------------------ mouse, keys, menus

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int h = HandleAt(e.RowIndex);
                if ((IsDataRow(h) || IsNewItemRow(h)) && e.Button == MouseButtons.Left && e.ColumnIndex >= 0 && IsEditable)
                {
                    var col0 = ColumnAt(e.ColumnIndex);
                    if (_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        // a click on a check box cell focuses the cell and changes its check at once
                        SetFocusedColumnFromDisplay(col0);
                        SetFocusedRowFromDisplay(h);
                        ShowEditorCore(true);
                    }
                    else if (h == FocusedRowHandle && col0 == FocusedColumn && _lastClickedCell == new Point(e.ColumnIndex, e.RowIndex))
                    {
                        ShowEditor();
                    }
                    _lastClickedCell = new Point(e.ColumnIndex, e.RowIndex);
                    return;
                }
                if (h < 0 && IsGroupRow(h) && e.Button == MouseButtons.Left)
                {
                    // Any left click anywhere on a group row toggles it in this stub. In
                    // DevExpress a plain click on the row only focuses it, and the group expands
                    // or collapses on its button or a double click.
                    SetRowExpanded(h, !GetRowExpanded(h));
                    return;
                }
                if (e.Button == MouseButtons.Right && IsDataRow(h))
                {
                    FocusedRowHandle = h;
                    ShowMenu(GridMenuType.Row, null, e.Location, e.ColumnIndex, e.RowIndex);
                }
                return;
            }
            if (e.ColumnIndex < 0) return;
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (e.Button == MouseButtons.Left && OptionsCustomization.AllowSort && col.OptionsColumn.AllowSort != DefaultBoolean.False)
            {
                // A left click only flips the sort between ascending and descending, and only
                // Shift keeps the other columns' sorts. This stub has no click that clears a
                // column's sort, unlike DevExpress, where Ctrl+click clears it.
                var next = col.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
                if ((Control.ModifierKeys & Keys.Shift) == 0)
                    foreach (var c in Columns) if (c != col && c.GroupIndex < 0) c.SortOrder = Data.ColumnSortOrder.None;
                col.SortOrder = next;
            }
            else if (e.Button == MouseButtons.Right && OptionsMenu.EnableColumnMenu)
            {
                ShowMenu(GridMenuType.Column, col, e.Location, e.ColumnIndex, e.RowIndex);
            }
        }

        private Point _lastClickedCell = new Point(-1, -1);

        private void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && IsEditable && IsDataRow(HandleAt(e.RowIndex)) && !(_grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) ShowEditor();
        }

        /// <summary>Builds the menu, lets PopupMenuShowing change it, and shows what is left.</summary>
        private void ShowMenu(GridMenuType type, GridColumn column, Point cellLocation, int columnIndex, int rowIndex)
        {
            var menu = new GridViewMenu(this, type, column);
            var args = new PopupMenuShowingEventArgs(menu, type, column, HandleAt(rowIndex));
            PopupMenuShowing?.Invoke(this, args);
            if (!args.Allow || menu.Items.Count == 0 || _grid == null) return;
            var rect = _grid.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            var cms = menu.ToContextMenuStrip();
            cms.Show(_grid, new Point(rect.X + cellLocation.X, rect.Y + cellLocation.Y));
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_populating || OptionsView.ColumnAutoWidth) return;
            if (e.Column.Tag is GridColumn col)
            {
                bool was = _populating;
                _populating = true;
                try { col.Width = e.Column.Width; }
                finally { _populating = was; }
            }
        }

        /// <summary>The grid resets its current cell when first shown; show the view's focus again.</summary>
        private void OnGridVisibleChanged(object sender, EventArgs e)
        {
            if (_grid != null && _grid.Visible && _grid.IsHandleCreated) _grid.BeginInvoke((MethodInvoker)(() => { if (_grid != null && !_populating) ShowFocusAndSelection(); }));
        }

        private bool _focusShownAfterPaint;

        /// <summary>After the first paint the grid may have moved its current cell; show the view's focus once more.</summary>
        private void OnGridPaint(object sender, PaintEventArgs e)
        {
            if (_focusShownAfterPaint || _grid == null) return;
            _focusShownAfterPaint = true;
            _grid.BeginInvoke((MethodInvoker)(() => { if (_grid != null && !_populating) ShowFocusAndSelection(); }));
        }

        private void OnGridClick(object sender, EventArgs e) => RaiseClick(e);
        private void OnGridDoubleClick(object sender, EventArgs e) => RaiseDoubleClick(e);
        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return;
            // Enter posts the row started in the new item row
            if (e.KeyCode == Keys.Enter && IsNewItemRow(FocusedRowHandle) && GetRow(FocusedRowHandle) != null) { UpdateCurrentRow(); e.Handled = true; }
            else if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Enter && IsEditable)) { ShowEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Space && FocusedColumn != null && _grid.CurrentCell is DataGridViewCheckBoxCell) { ShowEditorCore(true); e.Handled = true; }
        }
        private void OnGridKeyUp(object sender, KeyEventArgs e) => RaiseKeyUp(e);
        private void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            RaiseKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || !IsEditable) return;
            ShowEditor();
            // the key that opens the editor is typed into it as into the open editor: a numeric mask keeps out a non-number
            if (_activeEditor is TextEdit te && !(te is PopupBaseEdit) && !te.Properties.ReadOnly
                && (te.Properties.Mask.MaskType != DevExpress.XtraEditors.Mask.MaskType.Numeric || te.Properties.Mask.IsAcceptable(e.KeyChar.ToString(), false)))
            {
                te.Text = e.KeyChar.ToString();
                te.SelectionStart = te.Text.Length;
                // the keys that follow go into the editor, also into one a refused value kept open
                te.Focus();
                e.Handled = true;
            }
        }
        // the grid raises MouseDown before it moves its current cell and selection for the click
        private bool _mouseDown;
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            _mouseDown = true;
            RaiseMouseDown(e);
            // a click on a row's indicator focuses the row as a click on its cell does (Mono's grid only selects the row)
            var ht = _grid.HitTest(e.X, e.Y);
            if (ht.Type == DataGridViewHitTestType.RowHeader && _grid.Columns.Count > 0)
                typeof(DataGridView).GetMethod("SetCurrentCellAddressCore", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(_grid, new object[] { Math.Max(0, _grid.CurrentCellAddress.X), ht.RowIndex, false, true, true });
        }
        private void OnGridMouseUp(object sender, MouseEventArgs e) { _mouseDown = false; RaiseMouseUp(e); }
        private void OnGridMouseLeave(object sender, EventArgs e) => HideErrorTip();

        /// <summary>Hides the tip of an error icon: Mono's grid hides it only when the mouse moves off an icon still shown, so
        /// the tip of a fixed error stayed on screen and took the clicks meant for the cells under it. Nothing is done
        /// while the mouse has not been on an icon (the grid makes its tip window only then).</summary>
        private void HideErrorTip()
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            if (typeof(DataGridView).GetField("tooltip_currently_showing", flags)?.GetValue(_grid) != null)
                typeof(DataGridView).GetMethod("MouseLeftErrorIcon", flags)?.Invoke(_grid, new object[] { null });
        }

        /// <summary>Which part of the view is at a point of the grid control.</summary>
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
            if (_grid == null) return info;
            var ht = _grid.HitTest(pt.X, pt.Y);
            info.RowHandle = ht.RowIndex >= 0 ? HandleAt(ht.RowIndex) : GridControl.InvalidRowHandle;
            info.Column = ColumnAt(ht.ColumnIndex);
            info.InRow = ht.RowIndex >= 0;
            info.InRowCell = ht.Type == DataGridViewHitTestType.Cell;
            info.InColumn = ht.Type == DataGridViewHitTestType.ColumnHeader;
            info.InColumnPanel = info.InColumn;
            info.HitPoint = pt;
            return info;
        }

        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));
    }
}
