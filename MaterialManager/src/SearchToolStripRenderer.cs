/*
 * Draws enabled toolbar buttons as a wheat box with a black one-pixel border. Disabled buttons get
 * no background, because the base renderer is never called.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MaterialManager
{
    class SearchToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item is ToolStripButton && e.Item.Enabled)
            {
                ToolStripButton tsb = (e.Item as ToolStripButton);
                Pen p = new Pen(Color.Wheat, 1);

                // DrawRectangle covers width plus one pixels, so subtracting one keeps the border
                // inside the button; a 24x22 button gets a 23x21 outline.
                int iHeight = tsb.Size.Height - 1;
                int iWidth = tsb.Size.Width - 1;
                Rectangle OuterRect = new Rectangle(new Point(0, 0), new Size(iWidth, iHeight));

                p.Color = Color.Black;
                e.Graphics.DrawRectangle(p, OuterRect);

                Rectangle InnerRect = new Rectangle(new Point(1, 1), new Size(iWidth - 1, iHeight - 1));
                e.Graphics.FillRectangle(Brushes.Wheat, InnerRect);
                p.Dispose();
            }
        }
    }
}
