// Stand-in for DevExpress: a ribbon's status bar, shown as a StatusStrip of its item links.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : UserControl
    {
        /// <summary>
        /// Links are shown here as WinForms ToolStrip items, unlike DevExpress, which paints its
        /// status bar and links itself.
        /// </summary>
        private readonly StatusStrip _strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Rebuild();
            Controls.Add(_strip);
            Dock = DockStyle.Bottom;
            Height = 24;
        }

        public RibbonControl Ribbon { get; set; }

        public BarItemLinkCollection ItemLinks { get; }

        private void Rebuild()
        {
            _strip.Items.Clear();
            foreach (var link in ItemLinks)
            {
                if (Ribbon != null && link.Item.Manager == null) link.Item.Manager = Ribbon.Manager;
                var t = link.Item.CreateToolStripItem(false);
                t.Tag = link;
                _strip.Items.Add(t);
            }
        }
    }
}
