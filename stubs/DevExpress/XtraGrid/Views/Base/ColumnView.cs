// Stand-in for DevExpress: a view with columns over the grid control's data list: row handles in display order
// (sorted and grouped), cell values, focus, selection, editing and the events the project handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        /// <summary>A row of the display: a data row (handle >= 0) or a group row (handle < 0).</summary>
        internal sealed class DisplayRow
        {
            public int Handle;
            public int Level;
            public GridColumn GroupColumn;
            public object GroupValue;
            public string GroupKey;
            public int ChildDataRows;
            public int FirstRow;
        }

        private IList _list;
        private PropertyDescriptorCollection _props;
        private List<int> _rows = new List<int>();
        private List<DisplayRow> _display = new List<DisplayRow>();
        private readonly Dictionary<int, DisplayRow> _groups = new Dictionary<int, DisplayRow>();
        private readonly HashSet<string> _expanded = new HashSet<string>();
        private readonly HashSet<object> _selectedItems = new HashSet<object>();
        private readonly Dictionary<string, object> _unboundValues = new Dictionary<string, object>();
        private readonly Dictionary<string, string> _columnErrors = new Dictionary<string, string>();
        private bool _dirty = true;
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private object _focusedItem;
        private object _newItem;
        private GridColumn _focusedColumn;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            FormatConditions = new StyleFormatConditionCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public GridColumnSortInfoCollection SortInfo { get; }

        public StyleFormatConditionCollection FormatConditions { get; }

        public virtual GridColumn CreateColumn() => new GridColumn();

        // ------------------------------------------------------------------ events

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowObjectEventHandler RowUpdated;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler DataSourceChanged;

        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal void RaiseHiddenEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);

        internal bool RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e)
        {
            ValidatingEditor?.Invoke(this, e);
            return e.Valid;
        }

        internal void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
            => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));

        /// <summary>Raises ValidateRow (then InvalidRowException when invalid); true if the row may be left.</summary>
        internal bool RaiseValidateRow(int rowHandle)
        {
            if (GetRow(rowHandle) == null || ValidateRow == null) return true;
            var e = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow(this, e);
            if (e.Valid) return true;
            var ex = new InvalidRowExceptionEventArgs(rowHandle, e.Row, e.ErrorText);
            InvalidRowException?.Invoke(this, ex);
            // DisplayError shows an OK-only message here and keeps the row unposted, while
            // DevExpress asks whether to correct the value and discards the row's changes when the
            // user declines.
            if (ex.ExceptionMode == ExceptionMode.DisplayError)
                MessageBox.Show(string.IsNullOrEmpty(ex.ErrorText) ? "Invalid row" : ex.ErrorText, ex.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return ex.ExceptionMode == ExceptionMode.Ignore;
        }

        internal void RaiseRowUpdated(int rowHandle) => RowUpdated?.Invoke(this, new RowObjectEventArgs(rowHandle, GetRow(rowHandle)));

        // ------------------------------------------------------------------ data model

        internal override void OnDataSourceChanged()
        {
            _dirty = true;
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
            ScheduleDisplayRefresh();
        }

        /// <summary>Called when rows of the list change.</summary>
        internal void OnListChanged()
        {
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            if (column.RawVisibleIndex == int.MaxValue || column.RawVisibleIndex >= 0)
                NormalizeVisibleIndexes(column, column.RawVisibleIndex);
            OnColumnLayoutChanged(true);
        }

        internal void OnColumnLayoutChanged(bool dataOrderChanged)
        {
            if (dataOrderChanged) _dirty = true;
            ScheduleDisplayRefresh();
        }

        internal int NextSortIndex() => Columns.Count(c => c.SortIndex >= 0);

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            if (index < 0)
            {
                column.RawVisibleIndex = -1;
                NormalizeVisibleIndexes(null, -1);
            }
            else NormalizeVisibleIndexes(column, index);
            OnColumnLayoutChanged(false);
        }

        /// <summary>Renumbers the visible columns 0..n-1, placing <paramref name="moved"/> at <paramref name="index"/>.</summary>
        private void NormalizeVisibleIndexes(GridColumn moved, int index)
        {
            var visible = Columns.Where(c => c != moved && c.RawVisibleIndex >= 0).OrderBy(c => c.RawVisibleIndex).ToList();
            if (moved != null) visible.Insert(Math.Min(index, visible.Count), moved);
            for (int i = 0; i < visible.Count; i++) visible[i].RawVisibleIndex = i;
        }

        /// <summary>The visible columns in their display order.</summary>
        public virtual GridColumnReadOnlyCollection VisibleColumns
            => new GridColumnReadOnlyCollection(Columns.Where(c => c.RawVisibleIndex >= 0 && !IsHiddenByGrouping(c)).OrderBy(c => c.RawVisibleIndex));

        internal virtual bool IsHiddenByGrouping(GridColumn column) => false;

        /// <summary>The grouped columns by group level.</summary>
        public GridColumnReadOnlyCollection GroupedColumns
            => new GridColumnReadOnlyCollection(Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex));

        internal void EnsureModel()
        {
            if (!_dirty) return;
            _dirty = false;
            object focusedItem = _focusedItem;
            _list = GridControl?.GetDataList();
            _props = _list != null ? ListBindingHelper.GetListItemProperties(_list) : new PropertyDescriptorCollection(null);
            int n = _list?.Count ?? 0;
            // the row being added in the new item row joins the rows when it is posted
            var order = Enumerable.Range(0, n).Where(i => !ReferenceEquals(_list[i], _newItem)).ToList();
            var keys = GroupedColumns.Select(c => new { Column = c, Desc = c.SortOrder == ColumnSortOrder.Descending }).ToList();
            keys.AddRange(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)
                .Select(c => new { Column = c, Desc = c.SortOrder == ColumnSortOrder.Descending }));
            if (keys.Count > 0)
            {
                var cache = keys.Select(k => order.Select(i => GetListValue(i, k.Column)).ToArray()).ToList();
                order.Sort((a, b) =>
                {
                    for (int k = 0; k < keys.Count; k++)
                    {
                        int r = CompareValues(keys[k].Column, cache[k][a], cache[k][b]);
                        if (r != 0) return keys[k].Desc ? -r : r;
                    }
                    return a.CompareTo(b);
                });
            }
            _rows = order;
            BuildDisplay();
            ComputeSummaries();
            // keep focus on the same item where it still exists
            int newFocus = _focusedRowHandle == GridControl.NewItemRowHandle ? _focusedRowHandle : GridControl.InvalidRowHandle;
            if (focusedItem != null)
            {
                for (int h = 0; h < _rows.Count; h++)
                    if (ReferenceEquals(_list[_rows[h]], focusedItem) || Equals(_list[_rows[h]], focusedItem)) { newFocus = h; break; }
            }
            if (newFocus == GridControl.InvalidRowHandle && _rows.Count > 0)
                newFocus = _focusedRowHandle >= 0 ? Math.Min(_focusedRowHandle, _rows.Count - 1) : 0;
            var selected = new HashSet<object>();
            if (_list != null) foreach (var item in _selectedItems) if (_list.Contains(item)) selected.Add(item);
            _selectedItems.Clear();
            _selectedItems.UnionWith(selected);
            SetFocusedRowCore(newFocus, true);
        }

        private void BuildDisplay()
        {
            _display = new List<DisplayRow>();
            _groups.Clear();
            var groupCols = GroupedColumns.ToList();
            if (groupCols.Count == 0)
            {
                foreach (int h in Enumerable.Range(0, _rows.Count)) _display.Add(new DisplayRow { Handle = h, Level = 0 });
                return;
            }
            int nextGroupHandle = -1;
            var open = new DisplayRow[groupCols.Count];
            object[] last = null;
            for (int h = 0; h < _rows.Count; h++)
            {
                object[] vals = groupCols.Select(c => GetListValue(_rows[h], c)).ToArray();
                int start = 0;
                if (last != null)
                    while (start < vals.Length && CompareValues(groupCols[start], vals[start], last[start]) == 0) start++;
                else start = 0;
                if (last == null || start < vals.Length)
                {
                    for (int lvl = start; lvl < groupCols.Count; lvl++)
                    {
                        string parentKey = lvl == 0 ? string.Empty : open[lvl - 1].GroupKey;
                        var g = new DisplayRow
                        {
                            Handle = nextGroupHandle--,
                            Level = lvl,
                            GroupColumn = groupCols[lvl],
                            GroupValue = vals[lvl],
                            GroupKey = parentKey + "\u0001" + Convert.ToString(vals[lvl], CultureInfo.InvariantCulture),
                            FirstRow = h
                        };
                        open[lvl] = g;
                        _groups[g.Handle] = g;
                        if (lvl == 0 || IsShown(open, lvl)) _display.Add(g);
                    }
                }
                for (int lvl = 0; lvl < groupCols.Count; lvl++) open[lvl].ChildDataRows++;
                if (IsShown(open, groupCols.Count)) _display.Add(new DisplayRow { Handle = h, Level = groupCols.Count });
                last = vals;
            }
        }

        private bool IsShown(DisplayRow[] open, int level)
        {
            for (int i = 0; i < level; i++) if (!_expanded.Contains(open[i].GroupKey)) return false;
            return true;
        }

        private void ComputeSummaries()
        {
            foreach (var c in Columns)
            {
                var s = c.SummaryItem;
                if (s.SummaryType == SummaryItemType.None) continue;
                var field = string.IsNullOrEmpty(s.FieldName) ? c : (Columns.ColumnByFieldName(s.FieldName) ?? c);
                var values = Enumerable.Range(0, _rows.Count).Select(h => GetRowCellValue(h, field)).Where(v => v != null && !(v is DBNull)).ToList();
                // Every summary value is parsed as a double from its invariant text, so a date or
                // other non-numeric value counts as 0 and Min and Max always give numbers, unlike
                // DevExpress, whose Min and Max also work on dates and strings.
                var nums = values.Select(v => { double d; return double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0d; }).ToList();
                switch (s.SummaryType)
                {
                    case SummaryItemType.Sum: s.SummaryValue = nums.Sum(); break;
                    case SummaryItemType.Count: s.SummaryValue = values.Count; break;
                    case SummaryItemType.Average: s.SummaryValue = nums.Count == 0 ? 0d : nums.Average(); break;
                    case SummaryItemType.Min: s.SummaryValue = nums.Count == 0 ? (object)null : nums.Min(); break;
                    case SummaryItemType.Max: s.SummaryValue = nums.Count == 0 ? (object)null : nums.Max(); break;
                }
            }
        }

        internal int CompareValues(GridColumn column, object a, object b)
        {
            if (column.SortMode == ColumnSortMode.DisplayText)
                return string.Compare(column.DisplayFormat.GetDisplayText(a), column.DisplayFormat.GetDisplayText(b), StringComparison.CurrentCulture);
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object o) => o is int || o is long || o is short || o is double || o is float || o is decimal || o is byte;

        private object GetListValue(int listIndex, GridColumn column)
        {
            if (_list == null || listIndex < 0 || listIndex >= _list.Count || column == null) return null;
            // a column is unbound only where the list has no field of its name
            if (column.UnboundType != UnboundColumnType.Bound && FindProperty(column.FieldName) == null)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, _list[listIndex], null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                if (e.Value != null) return e.Value;
                _unboundValues.TryGetValue(column.FieldName + "\u0001" + listIndex, out object v);
                return v;
            }
            var prop = FindProperty(column.FieldName);
            if (prop == null) return null;
            return prop.GetValue(_list[listIndex]);
        }

        /// <summary>The data type of the column's field, or null.</summary>
        internal Type GetFieldType(GridColumn column)
        {
            EnsureModel();
            return FindProperty(column?.FieldName)?.PropertyType;
        }

        private PropertyDescriptor FindProperty(string fieldName)
        {
            if (_props == null || string.IsNullOrEmpty(fieldName)) return null;
            return _props.Find(fieldName, true);
        }

        // ------------------------------------------------------------------ rows

        /// <summary>Number of rows shown (data rows and group rows).</summary>
        public virtual int RowCount { get { EnsureModel(); return _groups.Count == 0 ? _rows.Count : _display.Count; } }

        /// <summary>Number of data rows.</summary>
        public int DataRowCount { get { EnsureModel(); return _rows.Count; } }

        internal IList<DisplayRow> DisplayRows { get { EnsureModel(); return _display; } }

        internal DisplayRow GetGroup(int handle) { EnsureModel(); return _groups.TryGetValue(handle, out var g) ? g : null; }

        public bool IsDataRow(int rowHandle) { EnsureModel(); return rowHandle >= 0 && rowHandle < _rows.Count; }

        public bool IsGroupRow(int rowHandle) => GetGroup(rowHandle) != null;

        public bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle) || IsGroupRow(rowHandle);

        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        public int GetDataSourceRowIndex(int rowHandle) { EnsureModel(); return IsDataRow(rowHandle) ? _rows[rowHandle] : -1; }

        /// <summary>The list index of a data row or of the row being added in the new item row, else -1.</summary>
        private int ListIndex(int rowHandle) => IsDataRow(rowHandle) ? _rows[rowHandle] : IsNewItemRow(rowHandle) && _newItem != null ? _list.IndexOf(_newItem) : -1;

        public int GetRowHandle(int dataSourceIndex) { EnsureModel(); int h = _rows.IndexOf(dataSourceIndex); return h >= 0 ? h : GridControl.InvalidRowHandle; }

        public int GetVisibleIndex(int rowHandle)
        {
            EnsureModel();
            for (int i = 0; i < _display.Count; i++) if (_display[i].Handle == rowHandle) return i;
            return GridControl.InvalidRowHandle;
        }

        public int GetVisibleRowHandle(int visibleIndex)
        {
            EnsureModel();
            return visibleIndex >= 0 && visibleIndex < _display.Count ? _display[visibleIndex].Handle : GridControl.InvalidRowHandle;
        }

        public int GetRowLevel(int rowHandle) { var g = GetGroup(rowHandle); return g != null ? g.Level : GroupedColumns.Count; }

        /// <summary>The list item of a data row (a DataRowView for a DataTable), or null.</summary>
        public object GetRow(int rowHandle)
        {
            EnsureModel();
            int i = ListIndex(rowHandle);
            return i >= 0 ? _list[i] : null;
        }

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            EnsureModel();
            if (column == null) return null;
            if (ListIndex(rowHandle) >= 0) return GetListValue(ListIndex(rowHandle), column);
            var g = GetGroup(rowHandle);
            return g != null && g.GroupColumn == column ? g.GroupValue : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null) return GetRowCellValue(rowHandle, col);
            object row = GetRow(rowHandle);
            if (row == null) return null;
            var prop = FindProperty(fieldName);
            return prop?.GetValue(row);
        }

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        /// <summary>The text shown for a cell: its format, then CustomColumnDisplayText.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            return GetDisplayText(rowHandle, column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return string.Empty;
            string text;
            if (column.ColumnEdit != null && column.DisplayFormat.IsEmpty) text = column.ColumnEdit.GetDisplayTextWithEvent(this, value);
            else text = column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, GetDataSourceRowIndex(rowHandle));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            EnsureModel();
            int listIndex = ListIndex(rowHandle);
            if (column == null || listIndex < 0) return;
            object item = _list[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound && FindProperty(column.FieldName) == null)
            {
                _unboundValues[column.FieldName + "\u0001" + listIndex] = value;
                var ue = new CustomColumnDataEventArgs(column, listIndex, item, value, false);
                CustomUnboundColumnData?.Invoke(this, ue);
            }
            else
            {
                var prop = FindProperty(column.FieldName);
                if (prop == null || prop.IsReadOnly) return;
                object converted = ConvertTo(value, prop.PropertyType, item is DataRowView);
                if (item is DataRowView drv)
                {
                    drv.Row[column.FieldName] = converted ?? DBNull.Value;
                }
                else prop.SetValue(item, converted);
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var col = Columns.ColumnByFieldName(fieldName);
            if (col != null) { SetRowCellValue(rowHandle, col, value); return; }
            object item = GetRow(rowHandle);
            if (item == null) return;
            if (item is DataRowView drv && drv.Row.Table.Columns.Contains(fieldName))
                drv.Row[fieldName] = ConvertTo(value, drv.Row.Table.Columns[fieldName].DataType, true) ?? DBNull.Value;
            else FindProperty(fieldName)?.SetValue(item, value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        internal static object ConvertTo(object value, Type type, bool allowDbNull)
        {
            if (value == null || value is DBNull) return allowDbNull ? (object)DBNull.Value : null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value) || t == typeof(object)) return value;
            if (value is string s)
            {
                if (s.Length == 0 && t != typeof(string)) return allowDbNull ? (object)DBNull.Value : null;
                var conv = TypeDescriptor.GetConverter(t);
                if (conv.CanConvertFrom(typeof(string))) return conv.ConvertFrom(null, CultureInfo.CurrentCulture, s);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        public int LocateByValue(string fieldName, object value)
        {
            EnsureModel();
            for (int h = 0; h < _rows.Count; h++)
            {
                object v = GetRowCellValue(h, fieldName);
                if (Equals(v, value) || (v != null && value != null && !(v is DBNull) && Convert.ToString(v, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture)))
                    return h;
            }
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            EnsureModel();
            for (int h = Math.Max(0, startRowHandle); h < _rows.Count; h++)
                if (Equals(GetRowCellValue(h, column), value)) return h;
            return GridControl.InvalidRowHandle;
        }

        public void DeleteRow(int rowHandle)
        {
            EnsureModel();
            if (!IsDataRow(rowHandle)) return;
            object item = _list[_rows[rowHandle]];
            if (item is DataRowView drv) drv.Delete();
            else if (!_list.IsFixedSize && !_list.IsReadOnly) _list.Remove(item);
            _selectedItems.Remove(item);
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        public void DeleteSelectedRows()
        {
            foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        /// <summary>Starts a row in the new item row: the list gets an item, the new item row is focused and InitNewRow is
        /// raised (the handler fills it); the row joins the view's rows when it is posted (UpdateCurrentRow).</summary>
        public void AddNewRow()
        {
            if (GetRow(GridControl.NewItemRowHandle) != null || !(_list is IBindingList bl) || !bl.AllowNew) return;
            _newItem = bl.AddNew();
            _dirty = true;
            FocusedRowHandle = GridControl.NewItemRowHandle;
            InitNewRow?.Invoke(this, new DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs(GridControl.NewItemRowHandle));
        }

        /// <summary>Ends the edit of the focused row: posts the editor, validates and accepts the row (a row added in the new
        /// item row joins the rows and is focused), then raises RowUpdated.</summary>
        public virtual bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            object item = GetRow(_focusedRowHandle);
            var editedRow = item as System.Data.DataRowView;
            if (item != null && (editedRow == null || editedRow.IsEdit || editedRow.IsNew))
            {
                if (!RaiseValidateRow(_focusedRowHandle)) return false;
                // A failure while ending the edit is shown in a plain message box and
                // InvalidRowException is not raised, whereas DevExpress reports errors in saving a
                // row through that event.
                try
                {
                    (item as IEditableObject)?.EndEdit();
                }
                catch (Exception ex) when (ex is DataException || ex is ArgumentException)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (ReferenceEquals(item, _newItem))
                {
                    _newItem = null;
                    _dirty = true;
                    FocusedRowHandle = GetRowHandle(_list.IndexOf(item));
                }
                RaiseRowUpdated(_focusedRowHandle);
            }
            return true;
        }

        public virtual void CancelUpdateCurrentRow()
        {
            (GetRow(_focusedRowHandle) as IEditableObject)?.CancelEdit();
            OnListChanged();
        }

        public virtual bool PostEditor() => true;

        public virtual void CloseEditor() => PostEditor();

        public virtual void ShowEditor() { }

        public virtual void HideEditor() { }

        public void SetColumnError(GridColumn column, string errorText)
        {
            string key = (column?.FieldName ?? string.Empty) + "\u0001" + _focusedRowHandle;
            if (string.IsNullOrEmpty(errorText)) _columnErrors.Remove(key); else _columnErrors[key] = errorText;
            InvalidateRow(_focusedRowHandle);
        }

        public string GetColumnError(GridColumn column)
        {
            _columnErrors.TryGetValue((column?.FieldName ?? string.Empty) + "\u0001" + _focusedRowHandle, out string s);
            return s ?? string.Empty;
        }

        internal string GetCellError(int rowHandle, GridColumn column)
        {
            _columnErrors.TryGetValue((column?.FieldName ?? string.Empty) + "\u0001" + rowHandle, out string s);
            return s;
        }

        public bool HasColumnErrors => _columnErrors.Count > 0;

        public void ClearColumnErrors() { _columnErrors.Clear(); Invalidate(); }

        // ------------------------------------------------------------------ focus and selection

        public int FocusedRowHandle
        {
            get { EnsureModel(); return _focusedRowHandle; }
            set { EnsureModel(); SetFocusedRowCore(value, false); }
        }

        private void SetFocusedRowCore(int value, bool fromRefresh)
        {
            if (!IsValidRowHandle(value) && value != GridControl.NewItemRowHandle)
                value = _rows.Count > 0 && !fromRefresh ? _focusedRowHandle : (_rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
            int prev = _focusedRowHandle;
            object prevItem = _focusedItem;
            _focusedRowHandle = value;
            _focusedItem = GetRowNoEnsure(value);
            if (!IsMultiSelect && IsDataRow(value))
            {
                _selectedItems.Clear();
                _selectedItems.Add(_focusedItem);
            }
            OnFocusedRowMoved(value);
            if (prev != value || !ReferenceEquals(prevItem, _focusedItem))
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
        }

        private object GetRowNoEnsure(int handle) => handle >= 0 && handle < _rows.Count ? _list[_rows[handle]] : null;

        /// <summary>Moves the displayed focus to the row.</summary>
        internal virtual void OnFocusedRowMoved(int rowHandle) { }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn ?? VisibleColumns.FirstOrDefault(); }
            set
            {
                var prev = _focusedColumn;
                _focusedColumn = value;
                if (prev != value) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
                OnFocusedRowMoved(_focusedRowHandle);
            }
        }

        internal void SetFocusedColumnFromDisplay(GridColumn column)
        {
            var prev = _focusedColumn;
            _focusedColumn = column;
            if (prev != column) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, column));
        }

        internal void SetFocusedRowFromDisplay(int rowHandle)
        {
            if (rowHandle == _focusedRowHandle) return;
            SetFocusedRowCore(rowHandle, false);
        }

        public object FocusedValue
        {
            get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); }
            set { SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }
        }

        public object EditingValue { get; set; }

        internal virtual bool IsMultiSelect => false;

        public int[] GetSelectedRows()
        {
            EnsureModel();
            var result = new List<int>();
            for (int h = 0; h < _rows.Count; h++) if (_selectedItems.Contains(_list[_rows[h]])) result.Add(h);
            if (result.Count == 0 && !IsMultiSelect && IsDataRow(_focusedRowHandle)) result.Add(_focusedRowHandle);
            return result.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public bool IsRowSelected(int rowHandle) { EnsureModel(); return IsDataRow(rowHandle) && _selectedItems.Contains(_list[_rows[rowHandle]]); }

        public void SelectRow(int rowHandle)
        {
            EnsureModel();
            if (!IsDataRow(rowHandle)) return;
            if (!IsMultiSelect) _selectedItems.Clear();
            if (_selectedItems.Add(_list[_rows[rowHandle]])) OnSelectionChangedCore(rowHandle, CollectionChangeAction.Add);
        }

        public void UnselectRow(int rowHandle)
        {
            EnsureModel();
            if (IsDataRow(rowHandle) && _selectedItems.Remove(_list[_rows[rowHandle]])) OnSelectionChangedCore(rowHandle, CollectionChangeAction.Remove);
        }

        public void SelectRange(int startRowHandle, int endRowHandle)
        {
            for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++) SelectRow(h);
        }

        public void SelectAll()
        {
            EnsureModel();
            for (int h = 0; h < _rows.Count; h++) _selectedItems.Add(_list[_rows[h]]);
            OnSelectionChangedCore(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh);
        }

        public void ClearSelection()
        {
            if (_selectedItems.Count == 0) return;
            _selectedItems.Clear();
            OnSelectionChangedCore(GridControl.InvalidRowHandle, CollectionChangeAction.Refresh);
        }

        /// <summary>Replaces the selection with the rows selected in the display.</summary>
        internal void SetSelectionFromDisplay(IEnumerable<int> handles)
        {
            EnsureModel();
            var items = new HashSet<object>(handles.Where(IsDataRow).Select(h => _list[_rows[h]]));
            if (items.SetEquals(_selectedItems)) return;
            _selectedItems.Clear();
            _selectedItems.UnionWith(items);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        private void OnSelectionChangedCore(int rowHandle, CollectionChangeAction action)
        {
            OnSelectionShown();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, rowHandle));
        }

        /// <summary>Shows the model's selection in the display.</summary>
        internal virtual void OnSelectionShown() { }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = DataRowCount - 1;
        public void MoveNext() { if (FocusedRowHandle + 1 < DataRowCount) FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle = FocusedRowHandle - 1; }

        // ------------------------------------------------------------------ groups and sorting

        public int GroupCount => GroupedColumns.Count;

        public void ClearGrouping()
        {
            foreach (var c in Columns) c.GroupIndex = -1;
        }

        public void ClearSorting()
        {
            foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None;
        }

        public void ExpandAllGroups()
        {
            EnsureModel();
            foreach (var g in _groups.Values) _expanded.Add(g.GroupKey);
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        public void CollapseAllGroups()
        {
            _expanded.Clear();
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        public bool GetRowExpanded(int rowHandle) { var g = GetGroup(rowHandle); return g != null && _expanded.Contains(g.GroupKey); }

        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            var g = GetGroup(rowHandle);
            if (g == null) return;
            if (expanded) _expanded.Add(g.GroupKey); else _expanded.Remove(g.GroupKey);
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        public int GetChildRowCount(int rowHandle) => GetGroup(rowHandle)?.ChildDataRows ?? 0;

        /// <summary>The data row handles inside a group row.</summary>
        internal IEnumerable<int> GetGroupDataRows(int groupRowHandle)
        {
            var g = GetGroup(groupRowHandle);
            return g == null ? Enumerable.Empty<int>() : Enumerable.Range(g.FirstRow, g.ChildDataRows);
        }

        // ------------------------------------------------------------------ refresh

        public override void RefreshData()
        {
            _dirty = true;
            ScheduleDisplayRefresh();
        }

        public virtual void RefreshRow(int rowHandle) => InvalidateRow(rowHandle);

        public virtual void InvalidateRow(int rowHandle) => Invalidate();

        public virtual void InvalidateRowCell(int rowHandle, GridColumn column) => InvalidateRow(rowHandle);

        /// <summary>Asks the display to re-read the model (at once if nothing is shown, else on the next message).</summary>
        internal virtual void ScheduleDisplayRefresh() { }

        internal virtual void BestFitColumn(GridColumn column) { }

        public virtual void BestFitColumns() { foreach (var c in VisibleColumns) BestFitColumn(c); }

        // ------------------------------------------------------------------ layout

        public void SaveLayoutToXml(string xmlFile)
        {
            using (var w = XmlWriter.Create(xmlFile, new XmlWriterSettings { Indent = true })) WriteLayout(w);
        }

        public void SaveLayoutToStream(Stream stream)
        {
            using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, CloseOutput = false })) WriteLayout(w);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            ReadLayout(doc);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            ReadLayout(doc);
        }

        /// <summary>Saves the layout as XML text under HKCU\<paramref name="path"/>.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            var sw = new StringWriter();
            using (var w = XmlWriter.Create(sw)) WriteLayout(w);
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegistryPath(path)))
                key?.SetValue(Name ?? "View", sw.ToString());
        }

        public void RestoreLayoutFromRegistry(string path)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegistryPath(path)))
            {
                if (!(key?.GetValue(Name ?? "View") is string xml)) return;
                var doc = new XmlDocument();
                doc.LoadXml(xml);
                ReadLayout(doc);
            }
        }

        private static string RegistryPath(string path)
        {
            if (path.StartsWith("HKEY_CURRENT_USER\\", StringComparison.OrdinalIgnoreCase)) path = path.Substring(18);
            return path.TrimStart('\\');
        }

        protected virtual void WriteLayout(XmlWriter w)
        {
            w.WriteStartElement("Layout");
            foreach (var c in Columns)
            {
                w.WriteStartElement("Column");
                w.WriteAttributeString("Name", c.Name);
                w.WriteAttributeString("FieldName", c.FieldName);
                w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("GroupIndex", c.GroupIndex.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                w.WriteAttributeString("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        protected virtual void ReadLayout(XmlDocument doc)
        {
            // Only this class's own Layout/Column format is read. A layout saved by DevExpress,
            // which is an XtraSerializer document, matches no nodes, so no column changes,
            // although the visible indexes are still renumbered and the view is refreshed.
            var nodes = doc.SelectNodes("/Layout/Column");
            if (nodes == null) return;
            var order = new List<KeyValuePair<GridColumn, int>>();
            foreach (XmlElement e in nodes)
            {
                var name = e.GetAttribute("Name");
                var c = (name.Length > 0 ? Columns.ColumnByName(name) : null) ?? Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                if (c == null) continue;
                c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                c.GroupIndex = int.Parse(e.GetAttribute("GroupIndex"), CultureInfo.InvariantCulture);
                c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                int si = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                if (si >= 0) c.SortIndex = si;
                order.Add(new KeyValuePair<GridColumn, int>(c, int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture)));
            }
            foreach (var kv in order) kv.Key.RawVisibleIndex = kv.Value;
            NormalizeVisibleIndexes(null, -1);
            OnColumnLayoutChanged(true);
        }
    }
}
