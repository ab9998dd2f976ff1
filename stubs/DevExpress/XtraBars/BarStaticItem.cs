// Stand-in for DevExpress: a bar item that shows text (status bars).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        public bool AutoSize { get; set; } = true;

        public int Width { get; set; }

        internal override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            var t = new ToolStripLabel();
            Register(t);
            return t;
        }
    }
}
