// Stand-in for DevExpress: a tool bar, main menu or status bar of a BarManager, shown as a Windows Forms ToolStrip.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        private ToolStrip _strip;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
            ItemLinks.Changed += (s, e) => Rebuild();
        }

        public Bar(BarManager manager) : this() { Manager = manager; manager?.Bars.Add(this); }

        public Bar(BarManager manager, string barName) : this(manager) { BarName = barName; Text = barName; }

        public BarManager Manager { get; set; }

        public string BarName { get; set; } = string.Empty;

        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// DockCol and DockRow are stored only: no placement reads them, while DevExpress orders
        /// docked bars by them.
        /// </summary>
        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;

        public bool Visible { get; set; } = true;

        public BarOptions OptionsBar { get; } = new BarOptions();

        public BarItemLinkCollection ItemLinks { get; }

        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(BarItem[] items)
        {
            foreach (var i in items) ItemLinks.Add(i);
        }

        internal bool IsMainMenu => Manager != null && Manager.MainMenu == this;

        /// <summary>The tool strip showing this bar (created on first use).</summary>
        internal ToolStrip Strip
        {
            get
            {
                if (_strip == null)
                {
                    _strip = IsMainMenu ? new MenuStrip() : Manager != null && Manager.StatusBar == this ? new StatusStrip() : new ToolStrip();
                    _strip.Text = Text;
                    _strip.Name = BarName;
                    // Text, Visible and the grip are read only when the strip is first made, so
                    // setting Visible later does not hide the bar here, unlike DevExpress.
                    _strip.Visible = Visible;
                    _strip.GripStyle = OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
                    Rebuild();
                }
                return _strip;
            }
        }

        private void Rebuild()
        {
            if (_strip == null) return;
            _strip.Items.Clear();
            foreach (var link in ItemLinks)
            {
                if (link.BeginGroup && _strip.Items.Count > 0) _strip.Items.Add(new ToolStripSeparator());
                var t = link.Item.CreateToolStripItem(IsMainMenu);
                t.Tag = link;
                _strip.Items.Add(t);
            }
        }
    }
}
