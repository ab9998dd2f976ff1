using System;
using System.IO;
using MaterialManager.DataManager;

namespace Tests.DataManager
{
    /// <summary>
    /// Sets up a MaterialDataManager the way the CAD host does: create it, set country and
    /// paths, load the configuration XML, then the drawing's data file. Each test gets its own
    /// copy of the sample files in a fresh folder.
    /// </summary>
    internal sealed class DataManagerHost : IDisposable
    {
        public DataManagerHost()
        {
            Folder = Path.Combine(Path.GetTempPath(), "p003test", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataManagerSample");
            ConfigFile = Path.Combine(Folder, "sample_config.xml");
            DataFile = Path.Combine(Folder, "sample.xml");
            File.Copy(Path.Combine(samples, "Sample_config.xml"), ConfigFile);
            File.Copy(Path.Combine(samples, "Sample.xml"), DataFile);

            Manager = new MaterialDataManager();
            Manager.Country = ECountry.Country_UK;
            Manager.ProductName = "MaterialManager";
            Manager.ClientWorkingDirectory = Folder;
            string cadsRc = Path.Combine(Folder, "cads", "rc");
            Directory.CreateDirectory(cadsRc);
            Manager.CadsRcPath = cadsRc + Path.DirectorySeparatorChar;
            Manager.DrawingFileName = Path.Combine(Folder, "sample.dwg");
            Manager.LoadXMLConfig(ConfigFile);
            Manager.ExtractDataFromXml(DataFile);
        }

        public string Folder { get; }

        public string ConfigFile { get; }

        public string DataFile { get; }

        public MaterialDataManager Manager { get; }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
