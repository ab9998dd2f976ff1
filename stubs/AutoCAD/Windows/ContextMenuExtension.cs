// Stand-in for AutoCAD's managed API: a block of items that a plug-in adds to the host's context menu.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Windows
{
    public class ContextMenuExtension
    {
        public string Title { get; set; }

        public List<MenuItem> MenuItems { get; } = new List<MenuItem>();
    }
}
