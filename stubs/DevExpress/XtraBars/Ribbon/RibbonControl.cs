// Stand-in for DevExpress: the ribbon. Its pages are tabs; each holds a tool strip of its groups' items, which raise ItemClick.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : UserControl, ISupportInitialize
    {
        private readonly TabControl _tabs;

        public RibbonControl()
        {
            Manager = new BarManager();
            Pages = new RibbonPageCollection(this);
            _tabs = new TabControl { Dock = DockStyle.Fill };
            _tabs.SelectedIndexChanged += (s, e) => { FitToSelectedPage(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); };
            _tabs.HandleCreated += (s, e) => FitToSelectedPage();
            Controls.Add(_tabs);
            Dock = DockStyle.Top;
            Height = 80;
            ExpandCollapseItem = new BarButtonItem();
            Manager.Items.Add(ExpandCollapseItem);
        }

        /// <summary>The manager that owns the ribbon's items.</summary>
        public BarManager Manager { get; }

        public BarManagerItems Items => Manager.Items;

        public RibbonPageCollection Pages { get; }

        public BarItem ExpandCollapseItem { get; }

        public int MaxItemId { get; set; }

        public string ApplicationButtonText { get; set; } = string.Empty;

        public DevExpress.Utils.DefaultBoolean ShowApplicationButton { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public bool ShowToolbarCustomizeItem { get; set; } = true;

        public bool ShowExpandCollapseButton { get; set; } = true;

        /// <summary>
        /// ShowPageHeadersMode and RibbonStyle are only stored here, and the tab headers always
        /// show; in DevExpress these settings can hide the page headers and change the ribbon's
        /// look.
        /// </summary>
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }

        public RibbonControlStyle RibbonStyle { get; set; }

        public RibbonStatusBar StatusBar { get; set; }

        public object Images { get { return Manager.Images; } set { Manager.Images = value; } }

        public object LargeImages { get; set; }

        /// <summary>
        /// Only stored here, and the selected page stays shown, unlike DevExpress, where a
        /// minimized ribbon hides page contents until a tab is clicked.
        /// </summary>
        public bool Minimized { get; set; }

        public event ItemClickEventHandler ItemClick
        {
            add { Manager.ItemClick += value; }
            remove { Manager.ItemClick -= value; }
        }

        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get { return Pages.FirstOrDefault(p => p.TabPage == _tabs.SelectedTab); }
            set { if (value != null && _tabs.TabPages.Contains(value.TabPage)) _tabs.SelectedTab = value.TabPage; }
        }

        internal void RebuildPages()
        {
            _tabs.TabPages.Clear();
            foreach (var p in Pages) if (p.Visible) _tabs.TabPages.Add(p.TabPage);
        }

        /// <summary>Makes the ribbon as high as the page tabs and the selected page's rows of items.</summary>
        internal void FitToSelectedPage()
        {
            var page = SelectedPage;
            // the tabs measure their headers once they have a window
            if (page == null || !_tabs.IsHandleCreated) return;
            int height = Height - ClientSize.Height + _tabs.Height - _tabs.DisplayRectangle.Height + page.TabPage.Padding.Vertical + page.Strip.Height;
            if (height != Height) Height = height;
        }

        public void BeginInit() { }

        public void EndInit() { foreach (var p in Pages) p.Rebuild(); }
    }
}
