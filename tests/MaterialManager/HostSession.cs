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

        public HostSession()
        {
            string sample = FindSampleFolder();
            Folder = Path.Combine(Path.GetTempPath(), "mm004_" + Guid.NewGuid().ToString("N"));
            CopyFolder(sample, Folder);
            string configFile = Directory.GetFiles(Folder, "*.xml").First(f => Path.GetFileName(f).IndexOf("config", StringComparison.OrdinalIgnoreCase) >= 0);
            DataFile = Directory.GetFiles(Folder, "*.xml").First(f => f != configFile);
            string workingDirectory = Folder + Path.DirectorySeparatorChar;

            DataManager = new MaterialDataManager();
            DataManager.ClientWorkingDirectory = workingDirectory;
            DataManager.ClientInstalledWorkingDirectory = workingDirectory;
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
            string dir = Path.GetDirectoryName(typeof(HostSession).Assembly.Location);
            while (dir != null)
            {
                string sample = Path.Combine(dir, "003_MaterialManagerDataManager", "sample");
                if (Directory.Exists(sample))
                    return sample;
                dir = Path.GetDirectoryName(dir);
            }
            throw new DirectoryNotFoundException("003_MaterialManagerDataManager/sample");
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string sub in Directory.GetDirectories(from))
                CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
        }
    }
}
