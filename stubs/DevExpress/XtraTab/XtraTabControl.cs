// Stand-in for DevExpress: the tab control (a Windows Forms TabControl) whose pages can be hidden, raising
// SelectedPageChanging and SelectedPageChanged.
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// In this stub the control derives from the Windows Forms TabControl, which the DevExpress
    /// XtraTabControl does not, so the inherited TabControl members have no DevExpress counterpart.
    /// </summary>
    public class XtraTabControl : TabControl
    {
        private XtraTabPage _last;
        private bool _updating;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>
        /// This stub only stores the value and headers always show, while in DevExpress False hides
        /// the tab headers.
        /// </summary>
        public DevExpress.Utils.DefaultBoolean ShowTabHeader { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
        }

        /// <summary>Index of the selected page among all pages, hidden ones included.</summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Shows the visible pages in order.</summary>
        internal void UpdatePageVisibility()
        {
            var selected = SelectedTabPage;
            _updating = true;
            try
            {
                var wanted = TabPages.Where(p => p.PageVisible).ToList();
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                    if (!wanted.Contains(base.TabPages[i] as XtraTabPage)) base.TabPages.RemoveAt(i);
                for (int i = 0; i < wanted.Count; i++)
                {
                    int at = base.TabPages.IndexOf(wanted[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.RemoveAt(at);
                    base.TabPages.Insert(i, wanted[i]);
                }
                if (selected != null && base.TabPages.Contains(selected)) SelectedTab = selected;
            }
            finally { _updating = false; }
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (_updating || SelectedPageChanging == null) return;
            var args = new TabPageChangingEventArgs(_last, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_updating) return;
            var now = SelectedTabPage;
            if (now == _last) return;
            var prev = _last;
            _last = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
    }
}
