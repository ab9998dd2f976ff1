// Stand-in for DevExpress: a page of a ribbon, shown as a tab holding a tool strip of its groups' items; the items flow
// into as many rows as the page's width needs, so each one shows without an overflow.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage
    {
        private string _text = string.Empty;
        private bool _visible = true;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
            TabPage = new TabPage();
            Strip = new ToolStrip
            {
                Dock = DockStyle.Top,
                AutoSize = false,
                LayoutStyle = ToolStripLayoutStyle.Flow,
                CanOverflow = false,
                GripStyle = ToolStripGripStyle.Hidden,
                ImageScalingSize = new System.Drawing.Size(16, 16)
            };
            Strip.LayoutCompleted += (s, e) => FitStrip();
            TabPage.Controls.Add(Strip);
        }

        public RibbonPage(string text) : this() { Text = text; }

        public string Name { get; set; } = string.Empty;

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; TabPage.Text = _text; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Ribbon?.RebuildPages(); }
        }

        public RibbonPageGroupCollection Groups { get; }

        public RibbonControl Ribbon { get; internal set; }

        internal TabPage TabPage { get; }

        internal ToolStrip Strip { get; }

        /// <summary>Makes the strip as high as its rows of items, and the ribbon as high as the strip needs.</summary>
        private void FitStrip()
        {
            int bottom = 0;
            foreach (ToolStripItem item in Strip.Items)
                if (item.Available) bottom = System.Math.Max(bottom, item.Bounds.Bottom + item.Margin.Bottom);
            int height = bottom + Strip.Padding.Bottom;
            if (bottom > 0 && Strip.Height != height) Strip.Height = height;
            Ribbon?.FitToSelectedPage();
        }

        /// <summary>Refills the page's tool strip: each visible group's caption, then its items.</summary>
        internal void Rebuild()
        {
            Strip.Items.Clear();
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                if (Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                if (!string.IsNullOrEmpty(g.Text)) Strip.Items.Add(new ToolStripLabel(g.Text + ":") { ForeColor = System.Drawing.SystemColors.GrayText });
                foreach (var link in g.ItemLinks)
                {
                    if (link.BeginGroup) Strip.Items.Add(new ToolStripSeparator());
                    if (Ribbon != null && link.Item.Manager == null) link.Item.Manager = Ribbon.Manager;
                    var t = link.Item.CreateToolStripItem(false);
                    t.Tag = link;
                    Strip.Items.Add(t);
                }
            }
        }
    }
}
