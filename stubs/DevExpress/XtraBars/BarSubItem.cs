// Stand-in for DevExpress: a bar item that opens a menu of other items.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarSubItem(BarManager manager, string caption) : this()
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; }

        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(BarItem[] items)
        {
            foreach (var i in items) ItemLinks.Add(i);
        }

        internal override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            t.DropDownOpening += (s, e) => Fill(t);
            Fill(t);
            Register(t);
            return t;
        }

        private void Fill(ToolStripDropDownItem t)
        {
            t.DropDownItems.Clear();
            // Link.Visible is not checked, so a hidden link still shows, unlike DevExpress.
            foreach (var link in ItemLinks)
            {
                if (link.BeginGroup && t.DropDownItems.Count > 0) t.DropDownItems.Add(new ToolStripSeparator());
                var child = link.Item.CreateToolStripItem(true);
                child.Tag = link;
                t.DropDownItems.Add(child);
            }
        }
    }
}
