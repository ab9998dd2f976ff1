// Stand-in for DevExpress: a tree list column: the field or cell index it shows, caption, visibility, order and width.
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        private string _caption = string.Empty;
        private int _visibleIndex = -1;
        private int _width = 75;

        public TreeList TreeList { get; internal set; }

        public string Name { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public object Tag { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; TreeList?.OnLayoutChanged(); }
        }

        public string GetCaption() => string.IsNullOrEmpty(_caption) ? FieldName : _caption;

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                _visibleIndex = value ? (TreeList?.NextVisibleIndex() ?? 0) : -1;
                TreeList?.OnLayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; TreeList?.OnLayoutChanged(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; TreeList?.OnLayoutChanged(); }
        }

        public int MinWidth { get; set; } = 20;

        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;

        public ColumnSortOrder SortOrder { get; set; } = ColumnSortOrder.None;

        public UnboundColumnType UnboundType { get; set; } = UnboundColumnType.Bound;

        public FormatInfo Format { get; } = new FormatInfo();

        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public override string ToString() => GetCaption();
    }
}
