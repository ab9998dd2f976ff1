using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MaterialManager;
using MaterialManager.DataManager;

namespace MaterialManagerHost
{
    /// <summary>
    /// Plays the CAD host: creates the data manager, loads the configuration and the drawing's
    /// data file named on the command line, hands them to MaterialManagerLib and shows the main
    /// window until it is closed.
    /// Usage: MaterialManagerHost.exe &lt;configuration.xml&gt; &lt;drawing data.xml&gt; [working directory] [current drawing sheet]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: MaterialManagerHost <configuration.xml> <drawing data.xml> [working directory] [current drawing sheet]");
                return 2;
            }
            var dataManager = ExampleHosts.HostStart.Start(args, out string dataFile, out string workingDirectory);

            var materialManager = new MaterialManagerLib();
            // The window asks the host for the drawing's total bar weight before it prints or
            // orders; this host's drawing is the data file itself.
            materialManager.CadsRcTotalWeightEventInMMLib += unused =>
            {
                double totalWeight = 0;
                dataManager.GetTotalWeightOfDrawingFile(ref totalWeight);
                dataManager.TotalWeightInCadsRc = totalWeight;
            };
            // The drawing's response to what the window tells the host: this host prints it.
            materialManager.SelectBarset += ids => Print("SelectBarset", Items(ids));
            materialManager.EditBarsinPropertyPalette += ids => Print("EditBarsinPropertyPalette", Items(ids));
            materialManager.ReleaseOrdering += (string release, ref bool unlabelled) => Print("ReleaseOrdering", release);
            materialManager.ReleaseOrdered += release => Print("ReleaseOrdered", release);
            materialManager.ReleaseUnOrdered += release => Print("ReleaseUnOrdered", release);
            materialManager.InvalidateSOD += sheet => Print("InvalidateSOD", sheet);
            materialManager.ConfigFileChanged += file => Print("ConfigFileChanged", file);
            materialManager.ConfigFileSaved += file => Print("ConfigFileSaved", file);
            materialManager.DimSketchChanged += () => Print("DimSketchChanged");
            materialManager.LabelColourChanged += () => Print("LabelColourChanged");
            materialManager.RefreshOffcutList += () => Print("RefreshOffcutList");
            materialManager.SchnellOutput += shape => Print("SchnellOutput", shape);
            materialManager.SetDataManager(dataManager);
            materialManager.SetDatabase(Path.ChangeExtension(dataFile, ".dwg"));
            materialManager.SetWorkingDirectory(workingDirectory);
            materialManager.DisplayMaterialManager();

            Form mainWindow = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (mainWindow == null)
                return 1;
            Application.Run(mainWindow);
            // The host saves the drawing's data with the drawing.
            dataManager.SaveDatabase();
            return 0;
        }

        private static void Print(string hostEvent, params object[] arguments)
        {
            Console.WriteLine("{0}({1})", hostEvent, string.Join(", ", arguments));
        }

        private static string Items(IArray ids)
        {
            var items = new string[ids.ItemCount];
            for (int i = 0; i < items.Length; i++)
            {
                ids.GetItemAt(i, out object item);
                items[i] = Convert.ToString(item, CultureInfo.InvariantCulture);
            }
            return "[" + string.Join(", ", items) + "]";
        }
    }
}
