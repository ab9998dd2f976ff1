/*
 * Loads DevExpress assemblies that the runtime cannot find on its own from a dependency folder
 * named in the resources. Initialize hooks the handler, which turns the requested name into a file
 * name, finds the folder and loads the file if it exists. Returning null at any step lets the
 * normal load failure go ahead.
 */
using System;
using System.IO;
using System.Reflection;
using Rs = CuttingStockOptimiser.OffcutViewer.Properties.Resource;

namespace CuttingStockOptimiser.OffcutViewer.Helpers
{
    public class AssemblyResolver
    {
        private static string _dependencyPath;

        /// <summary>
        /// Must run before any code touches a DevExpress type, or that load fails before the
        /// handler is attached.
        /// </summary>
        public static void Initialize()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string assemblyName = GetAssemblyName(args.Name);
            if (assemblyName == null)
            {
                return null;
            }

            string assemblyLocation = GetAssemblyLocation();
            if (assemblyLocation == null)
            {
                return null;
            }

            string assemblyFile = Path.Combine(assemblyLocation, assemblyName);

            if (!File.Exists(assemblyFile))
            {
                return null;
            }
           
            return Assembly.LoadFrom(assemblyFile);
        }

        private static string GetAssemblyName(string assemblyFullName)
        {
            if (!assemblyFullName.StartsWith("DevExpress"))
            {
                return null;
            }

            // Keeps the text before the first comma, so "DevExpress.Utils, Culture=neutral"
            // becomes "DevExpress.Utils.dll".
            return assemblyFullName.Split(',')[0] + ".dll";
        }

        private static string GetAssemblyLocation()
        {
            // Return if this has been set
            if (!string.IsNullOrWhiteSpace(_dependencyPath))
            {
                return _dependencyPath;
            }
            
            // We only want to do windows installation base assembly resolve
            _dependencyPath = Path.Combine(Rs.DependenciesFolderPath, Rs.DependenciesFolder);

            return Directory.Exists(_dependencyPath)
                ? _dependencyPath
                : null;
        }
    }
}
