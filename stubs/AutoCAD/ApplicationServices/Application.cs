// Stand-in for AutoCAD's managed API: the host application; keeps the object context menus that plug-ins register.
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly Dictionary<RXClass, List<ContextMenuExtension>> Menus = new Dictionary<RXClass, List<ContextMenuExtension>>();

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>The menus shown when the user right-clicks an object of the given class.</summary>
        public static IReadOnlyDictionary<RXClass, List<ContextMenuExtension>> ObjectContextMenus => Menus;

        public static void AddObjectContextMenuExtension(RXClass rxClass, ContextMenuExtension menuExtension)
        {
            if (!Menus.TryGetValue(rxClass, out List<ContextMenuExtension> list))
            {
                list = new List<ContextMenuExtension>();
                Menus.Add(rxClass, list);
            }
            list.Add(menuExtension);
        }

        public static void RemoveObjectContextMenuExtension(RXClass rxClass, ContextMenuExtension menuExtension)
        {
            if (Menus.TryGetValue(rxClass, out List<ContextMenuExtension> list) && list.Remove(menuExtension) && list.Count == 0)
                Menus.Remove(rxClass);
        }
    }
}
