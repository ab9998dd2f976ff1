// Stand-in for DevExpress: a page of a ribbon, shown as a tab holding a tool strip of its groups' items.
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
            Strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new System.Drawing.Size(16, 16) };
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
