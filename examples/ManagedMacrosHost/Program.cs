/*
 * Loads a plug-in assembly, creates each concrete IExtensionApplication in it and drives them
 * through the host's lifecycle: Initialize on all of them, then a click on every object context
 * menu item they registered, then Terminate on all of them. Each click is matched to the command
 * it appended to the active document's command line. After Terminate, the number of context menu
 * extensions still registered is printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;

namespace ManagedMacrosHost
{
    /// <summary>
    /// Plays the CAD host: loads the plug-in, calls Initialize on its IExtensionApplication, picks each object context
    /// menu item it registered, calls Terminate, and prints what happens.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Without an argument, TaperedRange.dll next to this executable is loaded.
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaperedRange.dll");
            Assembly plugin = Assembly.LoadFrom(path);
            Console.WriteLine($"Loaded {plugin.GetName().Name} {plugin.GetName().Version}");

            Type[] types;
            try
            {
                types = plugin.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Under Mono the WPF window's type can't load (no PresentationFramework); the host only needs the rest.
                types = e.Types.Where(t => t != null).ToArray();
                foreach (string message in e.LoaderExceptions.Select(x => x.Message).Distinct())
                    Console.WriteLine($"  not loaded: {message}");
            }

            // Activator.CreateInstance needs a public parameterless constructor on each type it is
            // given.
            List<IExtensionApplication> apps = types
                .Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (IExtensionApplication)Activator.CreateInstance(t))
                .ToList();
            // Exit code 1 means no application was found, and nothing is initialized.
            if (apps.Count == 0)
            {
                Console.WriteLine("No IExtensionApplication found.");
                return 1;
            }

            foreach (IExtensionApplication app in apps)
            {
                Console.WriteLine($"Initialize {app.GetType().FullName}");
                app.Initialize();
            }

            Document document = Application.DocumentManager.MdiActiveDocument;
            // Iterates over a copy of the registered menus, so a click that changes them does not
            // disturb the loop.
            foreach (KeyValuePair<RXClass, List<ContextMenuExtension>> menus in Application.ObjectContextMenus.ToList())
            {
                foreach (MenuItem item in menus.Value.SelectMany(m => m.MenuItems))
                {
                    // A command counts as sent only if the command line grew during the click; in
                    // that case its last entry is shown.
                    int sent = document.CommandLine.Count;
                    item.PerformClick();
                    string command = document.CommandLine.Count > sent ? document.CommandLine[document.CommandLine.Count - 1] : "(nothing)";
                    Console.WriteLine($"Right-click {menus.Key.Name} > \"{item.Text}\" sends \"{command}\" to {document.Name}");
                }
            }

            foreach (IExtensionApplication app in apps)
            {
                Console.WriteLine($"Terminate {app.GetType().FullName}");
                app.Terminate();
            }
            // Counts the context menu extensions still registered across all classes; it is zero
            // when Terminate removed them all.
            Console.WriteLine($"Object context menus left: {Application.ObjectContextMenus.Values.Sum(l => l.Count)}");
            return 0;
        }
    }
}
