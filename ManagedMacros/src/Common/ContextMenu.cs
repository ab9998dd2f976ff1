using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;

namespace ManagedMacros.Common
{
    /// <summary>
    /// An object context menu with one item that sends its command to the active drawing.
    /// </summary>
    public class ContextMenu : ContextMenuExtension
    {
        public ContextMenu(string text, string command)
        {
            MenuItem item = new(text);
            item.Click += (sender, e) => Application.DocumentManager.MdiActiveDocument?.SendStringToExecute(command + " ", true, false, true);
            MenuItems.Add(item);
        }
    }
}
