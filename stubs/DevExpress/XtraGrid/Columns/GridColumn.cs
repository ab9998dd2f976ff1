// Stand-in for DevExpress: a grid column: the field it shows, its caption, visibility, order, width, grouping, sorting and appearance.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string _caption = string.Empty;
        private string _fieldName = string.Empty;
        private int _visibleIndex = -1;
        private int _width = 75;
        private int _groupIndex = -1;
        private ColumnSortOrder _sortOrder = ColumnSortOrder.None;
        private int _sortIndex = -1;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        /// <summary>The view that holds the column.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(); }
        }

        public string CustomizationCaption { get; set; } = string.Empty;

        /// <summary>Caption shown in the header: the caption, else the field name.</summary>
        public string GetCaption() => string.IsNullOrEmpty(_caption) ? _fieldName : _caption;

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; View?.OnColumnLayoutChanged(true); }
        }

        public string FieldNameSortGroup { get; set; } = string.Empty;

        public string ToolTip { get; set; } = string.Empty;

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (View != null) View.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                else _visibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                if (View != null) View.SetColumnVisibleIndex(this, value);
                else _visibleIndex = value;
            }
        }

        internal int RawVisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value; } }

        /// <summary>Position of the column in its view's Columns collection.</summary>
        public int AbsoluteIndex => View == null ? -1 : View.Columns.IndexOf(this);

        public int ColumnHandle => AbsoluteIndex;

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(value, MinWidth); Changed(); }
        }

        public int MinWidth { get; set; } = 20;

        public int MaxWidth { get; set; }

        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; View?.OnColumnLayoutChanged(true); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set
            {
                _sortOrder = value;
                if (value != ColumnSortOrder.None && _sortIndex < 0 && View != null) _sortIndex = View.NextSortIndex();
                if (value == ColumnSortOrder.None) _sortIndex = -1;
                View?.OnColumnLayoutChanged(true);
            }
        }

        public int SortIndex
        {
            get { return _sortIndex; }
            set
            {
                _sortIndex = value;
                if (value >= 0 && _sortOrder == ColumnSortOrder.None) _sortOrder = ColumnSortOrder.Ascending;
                if (value < 0) _sortOrder = ColumnSortOrder.None;
                View?.OnColumnLayoutChanged(true);
            }
        }

        public ColumnSortMode SortMode { get; set; } = ColumnSortMode.Default;

        public UnboundColumnType UnboundType { get; set; } = UnboundColumnType.Bound;

        public string UnboundExpression { get; set; } = string.Empty;

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; View?.OnColumnLayoutChanged(false); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;

        public void BestFit() => View?.BestFitColumn(this);

        private void Changed() => View?.OnColumnLayoutChanged(false);

        public override string ToString() => GetCaption();
    }
}
