// Stand-in for DevExpress: a context menu; shown as a Windows Forms ContextMenuStrip.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu : DXSubMenuItem
    {
        public ContextMenuStrip ToContextMenuStrip()
        {
            var cms = new ContextMenuStrip();
            Fill(cms.Items);
            return cms;
        }

        public void ShowPopup(Control control, Point location) => ToContextMenuStrip().Show(control, location);
    }
}
