using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaterialManager;
using MaterialManager.DataManager;

namespace Tests.MaterialManagerPart
{
    /// <summary>
    /// Starts the main window the way examples/MaterialManagerHost does, on a copy of the sample
    /// configuration and drawing data, and reaches its controls as a user would.
    /// </summary>
    internal sealed class HostSession : IDisposable
    {
        public string Folder { get; }
        public string DataFile { get; }
        public MaterialDataManager DataManager { get; }
        public MaterialManagerLib Lib { get; }
        public MainForm Form { get; }

        public HostSession(Action<System.Xml.XmlDocument> editConfiguration = null)
        {
            string sample = FindSampleFolder();
            // The data manager reads the data file through a lower-cased path, so the copies
            // get lower-case names in a lower-case folder.
            Folder = Path.Combine(Path.GetTempPath(), "mm004_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string configFile = Path.Combine(Folder, "sample_config.xml");
            DataFile = Path.Combine(Folder, "sample.xml");
            File.Copy(Path.Combine(sample, "Sample_config.xml"), configFile);
            if (editConfiguration != null)
            {
                var configuration = new System.Xml.XmlDocument();
                configuration.Load(configFile);
                editConfiguration(configuration);
                configuration.Save(configFile);
            }
            File.Copy(Path.Combine(sample, "Sample.xml"), DataFile);
            string workingDirectory = Folder + Path.DirectorySeparatorChar;

            DataManager = new MaterialDataManager();
            DataManager.Country = ECountry.Country_UK;
            DataManager.ProductName = "Material Manager";
            DataManager.ClientWorkingDirectory = workingDirectory;
            DataManager.ClientInstalledWorkingDirectory = workingDirectory;
            DataManager.CadsRcPath = workingDirectory;
            DataManager.DrawingFileName = Path.ChangeExtension(DataFile, ".dwg");
            DataManager.LoadXMLConfig(configFile);
            DataManager.ExtractDataFromXml(DataFile);

            Lib = new MaterialManagerLib();
            Lib.SetDataManager(DataManager);
            Lib.SetDatabase(Path.ChangeExtension(DataFile, ".dwg"));
            Lib.SetWorkingDirectory(workingDirectory);
            Lib.DisplayMaterialManager();
            Form = Application.OpenForms.OfType<MainForm>().Last();
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
        }

        public T Control<T>(string name)
        {
            FieldInfo field = typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(Form);
        }

        /// <summary>
        /// Clicks a ribbon or menu item by its designer name.
        /// </summary>
        public void Click(string itemName)
        {
            Control<DevExpress.XtraBars.BarItem>(itemName).PerformClick();
            Pump();
        }

        public void Dispose()
        {
            try
            {
                Lib.CloseMaterialManager();
                if (!Form.IsDisposed)
                    Form.Dispose();
            }
            finally
            {
                try { Directory.Delete(Folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        private static string FindSampleFolder()
        {
            // tests/Tests.csproj copies part 003's sample files beside the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataManagerSample");
        }
    }
}
