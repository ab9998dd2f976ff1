// Stand-in for DevExpress: the vertical grid. Category rows show as headings; each editor row shows its caption and an
// editor (from its RowEdit repository item, else a text editor) bound to Properties.Value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControl : UserControl, ISupportInitialize
    {
        private readonly TableLayoutPanel _table;
        private readonly Dictionary<EditorRow, BaseEdit> _editors = new Dictionary<EditorRow, BaseEdit>();
        private int _rowHeaderWidth = 100;
        private int _init;
        private bool _syncing;

        public VGridControl()
        {
            Rows = new VGridRows(this, null);
            RepositoryItems = new RepositoryItemCollection();
            _table = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2, CellBorderStyle = TableLayoutPanelCellBorderStyle.Single };
            Controls.Add(_table);
        }

        public VGridRows Rows { get; }

        public RepositoryItemCollection RepositoryItems { get; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public int RecordWidth { get; set; } = 100;

        /// <summary>
        /// Setting this only stores the row in this stub; in DevExpress, setting FocusedRow moves
        /// the grid's focus to that row.
        /// </summary>
        public BaseRow FocusedRow { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;

        public int RowHeaderWidth
        {
            get { return _rowHeaderWidth; }
            set { _rowHeaderWidth = value; OnRowsChanged(); }
        }

        public void BeginInit() => _init++;

        public void EndInit()
        {
            if (_init > 0) _init--;
            OnRowsChanged();
        }

        public void BeginUpdate() => _init++;

        public void EndUpdate() => EndInit();

        public EditorRow GetRowByFieldName(string fieldName)
        {
            foreach (var r in AllRows(Rows)) if (r is EditorRow e && e.Properties.FieldName == fieldName) return e;
            return null;
        }

        public BaseRow GetRowByName(string name) => Rows.GetRowByName(name);

        private static IEnumerable<BaseRow> AllRows(VGridRows rows)
        {
            foreach (var r in rows)
            {
                yield return r;
                foreach (var c in AllRows(r.ChildRows)) yield return c;
            }
        }

        internal void OnRowChanged(BaseRow row)
        {
            if (_syncing) return;
            if (row is EditorRow er && _editors.TryGetValue(er, out var editor) && !Equals(editor.EditValue, er.Properties.Value))
            {
                _syncing = true;
                try { editor.EditValue = er.Properties.Value; }
                finally { _syncing = false; }
                return;
            }
            OnRowsChanged();
        }

        /// <summary>Lays the rows out again: headings for category rows, caption and editor for editor rows.</summary>
        internal void OnRowsChanged()
        {
            if (_init > 0) return;
            _table.SuspendLayout();
            // On every row or layout change, this stub throws away all editors and builds one live
            // editor control for each visible editor row. DevExpress instead paints the cells and
            // creates an in-place editor only for the cell being edited.
            foreach (var ed in _editors.Values) ed.Dispose();
            _editors.Clear();
            _table.Controls.Clear();
            _table.RowStyles.Clear();
            _table.ColumnStyles.Clear();
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, _rowHeaderWidth));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            int r = 0;
            AddRows(Rows, 0, ref r);
            _table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            _table.RowCount = r + 1;
            _table.ResumeLayout();
        }

        private void AddRows(VGridRows rows, int level, ref int r)
        {
            foreach (var row in rows)
            {
                if (!row.Visible) continue;
                var caption = new Label { Text = new string(' ', level * 2) + row.Properties.Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                if (row is EditorRow er)
                {
                    var editor = er.Properties.RowEdit != null ? er.Properties.RowEdit.CreateEditor() : new TextEdit();
                    editor.Dock = DockStyle.Fill;
                    editor.Margin = new Padding(1);
                    editor.EditValue = er.Properties.Value;
                    if (er.Properties.ReadOnly || !er.Properties.AllowEdit) editor.ReadOnly = true;
                    editor.EditValueChanged += (s, e) => OnEditorValueChanged(er, (BaseEdit)s);
                    editor.Enter += (s, e) => FocusedRow = er;
                    _editors[er] = editor;
                    _table.Controls.Add(caption, 0, r);
                    _table.Controls.Add(editor, 1, r);
                }
                else
                {
                    caption.Font = new Font(Font, FontStyle.Bold);
                    caption.BackColor = SystemColors.ControlLight;
                    _table.Controls.Add(caption, 0, r);
                    _table.SetColumnSpan(caption, 2);
                }
                r++;
                if (row.Expanded) AddRows(row.ChildRows, level + 1, ref r);
            }
        }

        private void OnEditorValueChanged(EditorRow row, BaseEdit editor)
        {
            if (_syncing) return;
            _syncing = true;
            try { row.Properties.Value = editor.EditValue; }
            finally { _syncing = false; }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, editor.EditValue));
        }
    }
}
