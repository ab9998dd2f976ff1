// Stand-in for AutoCAD's managed API: one item of a context menu; the host raises Click when it is picked.
using System;

namespace Autodesk.AutoCAD.Windows
{
    public class MenuItem
    {
        public MenuItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public event EventHandler Click;

        /// <summary>What the host does when the user picks the item.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
