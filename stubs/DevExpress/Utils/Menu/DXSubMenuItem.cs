// Stand-in for DevExpress: a menu item that holds items; shown as a Windows Forms menu.
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }

        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal void Fill(ToolStripItemCollection target)
        {
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                var tsi = new ToolStripMenuItem(item.Caption, item.Image) { Enabled = item.Enabled };
                var captured = item;
                if (item is DXSubMenuItem sub) sub.Fill(tsi.DropDownItems);
                else tsi.Click += (s, e) => captured.PerformClick();
                target.Add(tsi);
            }
        }
    }
}
