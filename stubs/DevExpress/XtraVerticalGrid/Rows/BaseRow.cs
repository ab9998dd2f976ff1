// Stand-in for DevExpress: a row of a vertical grid, with child rows.
using System;
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow : Component
    {
        private bool _visible = true;
        private bool _expanded = true;

        public BaseRow()
        {
            ChildRows = new VGridRows(null, this);
        }

        /// <summary>Creates the properties object of this row kind.</summary>
        protected virtual RowProperties CreateProperties() => new RowProperties();

        private RowProperties _properties;

        public RowProperties Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = CreateProperties();
                    _properties.Changed += (s, e) => Grid?.OnRowChanged(this);
                }
                return _properties;
            }
        }

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        public VGridRows ChildRows { get; }

        public BaseRow ParentRow { get; internal set; }

        public int Height { get; set; } = -1;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Grid?.OnRowsChanged(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; Grid?.OnRowsChanged(); }
        }

        public bool HasChildren => ChildRows.Count > 0;

        public int Index => (ParentRow?.ChildRows ?? Grid?.Rows)?.IndexOf(this) ?? -1;

        /// <summary>The grid showing the row (also for child rows).</summary>
        public VGridControl Grid => ParentRow != null ? ParentRow.Grid : OwnerGrid;

        internal VGridControl OwnerGrid { get; set; }
    }
}
