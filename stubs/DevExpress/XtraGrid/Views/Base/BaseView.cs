// Stand-in for DevExpress: the base of the views a GridControl shows its data through.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _initCount;

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        /// <summary>The grid control that shows this view.</summary>
        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                OnGridControlChanged();
            }
        }

        public string PaintStyleName { get; set; } = "Default";

        private DevExpress.Utils.BaseAppearanceCollection _appearance;

        /// <summary>The appearances of the view's parts.</summary>
        public DevExpress.Utils.BaseAppearanceCollection Appearance => GetAppearances();

        internal virtual DevExpress.Utils.BaseAppearanceCollection GetAppearances() => _appearance ?? (_appearance = new DevExpress.Utils.BaseAppearanceCollection());

        public bool IsInitializing => _initCount > 0;

        /// <summary>The list of the grid control's data source, or null.</summary>
        public object DataSource => _gridControl?.GetDataList();

        public bool IsFocusedView => _gridControl != null && _gridControl.MainView == this;

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) RefreshData();
        }

        public virtual void BeginUpdate() => _initCount++;

        public virtual void EndUpdate() => EndInit();

        public virtual void BeginDataUpdate() => BeginUpdate();

        public virtual void EndDataUpdate() => EndUpdate();

        /// <summary>Re-reads the data source and shows it.</summary>
        public abstract void RefreshData();

        public virtual void Invalidate() => _gridControl?.InnerGrid.Invalidate();

        public virtual void LayoutChanged() => RefreshData();

        public void Focus() => _gridControl?.Focus();

        protected virtual void OnGridControlChanged() => RefreshData();

        internal abstract void OnDataSourceChanged();

        /// <summary>Called by the grid control when this view becomes the one shown.</summary>
        internal abstract void Attach();

        internal abstract void Detach();

        public virtual Rectangle ViewRect => _gridControl?.ClientRectangle ?? Rectangle.Empty;
    }
}
