using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MaterialManager.DataManager;
using Microsoft.Win32;

namespace ExampleHosts
{
    /// <summary>
    /// The CAD host's start, shared by the example hosts: creates the data manager on the
    /// configuration and drawing data named by args (configuration, data file, optional working
    /// directory, optional current drawing sheet), as the host does before it shows the window or
    /// a dialog.
    /// </summary>
    internal static class HostStart
    {
        public static MaterialDataManager Start(string[] args, out string dataFile, out string workingDirectory)
        {
            string configFile = Path.GetFullPath(args[0]);
            dataFile = Path.GetFullPath(args[1]);
            workingDirectory = args.Length > 2 ? Path.GetFullPath(args[2]) : Path.GetDirectoryName(dataFile);
            if (!workingDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                workingDirectory += Path.DirectorySeparatorChar;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var dataManager = new MaterialDataManager();
            dataManager.Country = ECountry.Country_UK;
            // The UK product; its name also names its sections of the configuration (its CSF output).
            dataManager.ProductName = "RebarCAD";
            dataManager.ClientWorkingDirectory = workingDirectory;
            dataManager.ClientInstalledWorkingDirectory = workingDirectory;
            dataManager.CadsRcPath = workingDirectory;
            dataManager.DrawingFileName = Path.ChangeExtension(dataFile, ".dwg");
            // The per-user folders (electronic schedule, production output, management system,
            // default configuration), as the host writes them before it shows the window.
            dataManager.WriteHkcuRegistryValue();
            dataManager.LoadXMLConfig(configFile);
            dataManager.ExtractDataFromXml(dataFile);
            if (args.Length > 3)
                dataManager.CurrentDrawingSheet = args[3];

            // The installed product's folders key, as its installation leaves it, pointing at the
            // working directory (the window reads it when it opens).
            Version version = typeof(MaterialDataManager).Assembly.GetName().Version;
            using (RegistryKey folders = Registry.LocalMachine.CreateSubKey(string.Format(CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}.{1}\Folders", version.Major, version.Minor)))
            {
                folders.SetValue("ExeDir", workingDirectory);
            }
            return dataManager;
        }
    }
}
