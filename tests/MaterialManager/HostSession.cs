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

        // The product's keys that the session and the window write: the installation's folders,
        // the per-user folders, layouts and "do not show" flags, and the window position.
        private readonly RegistrySnapshot[] _registry =
        {
            new RegistrySnapshot(Microsoft.Win32.Registry.LocalMachine, @"SOFTWARE\CADS\MaterialManager"),
            new RegistrySnapshot(Microsoft.Win32.Registry.CurrentUser, @"Software\CADS\MaterialManager"),
            new RegistrySnapshot(Microsoft.Win32.Registry.CurrentUser, @"Software\CADS\UserAppData"),
            new RegistrySnapshot(Microsoft.Win32.Registry.CurrentUser, @"Software\Ralnelix"),
        };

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
            // The installation's schedule-on-drawing table templates (part 001's sample) in the working folder.
            string templates = Path.Combine(Folder, "Templates", "SOD_Tables");
            Directory.CreateDirectory(templates);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonDialogsSample")))
                File.Copy(file, Path.Combine(templates, Path.GetFileName(file)));
            // The installation's revision callout block, which the configuration dialog's OK requires.
            Directory.CreateDirectory(Path.Combine(Folder, "Blocks"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonDialogsSample", "Blocks", "RevisionCallout.dwg"), Path.Combine(Folder, "Blocks", "RevisionCallout.dwg"));
            string workingDirectory = Folder + Path.DirectorySeparatorChar;

            DataManager = new MaterialDataManager();
            DataManager.Country = ECountry.Country_UK;
            DataManager.ProductName = "RebarCAD";
            DataManager.ClientWorkingDirectory = workingDirectory;
            DataManager.ClientInstalledWorkingDirectory = workingDirectory;
            DataManager.CadsRcPath = workingDirectory;
            DataManager.DrawingFileName = Path.ChangeExtension(DataFile, ".dwg");
            DataManager.WriteHkcuRegistryValue();
            DataManager.LoadXMLConfig(configFile);
            DataManager.ExtractDataFromXml(DataFile);

            // The installed product's folders key, as its installation leaves it.
            Version version = typeof(MaterialDataManager).Assembly.GetName().Version;
            using (Microsoft.Win32.RegistryKey folders = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"SOFTWARE\CADS\MaterialManager\{0}.{1}\Folders", version.Major, version.Minor)))
            {
                folders.SetValue("ExeDir", workingDirectory);
            }

            Lib = new MaterialManagerLib();

            // The host answers the window's question for the drawing's total bar weight.
            Lib.CadsRcTotalWeightEventInMMLib += unused =>
            {
                double totalWeight = 0;
                DataManager.GetTotalWeightOfDrawingFile(ref totalWeight);
                DataManager.TotalWeightInCadsRc = totalWeight;
            };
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
        /// Activates the main window again, as the window manager does when the user returns to it.
        /// </summary>
        public void Activate()
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, new object[] { EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// Clicks a ribbon or menu item by its designer name.
        /// </summary>
        public void Click(string itemName)
        {
            Control<DevExpress.XtraBars.BarItem>(itemName).PerformClick();
            Pump();
        }

        /// <summary>
        /// Runs an action that opens a modal dialog of type T and lets the user's part (answer)
        /// run on the dialog once it shows; true when the dialog showed.
        /// </summary>
        public static bool AnswerModal<T>(Action open, Action<T> answer) where T : Form
        {
            bool answered = false;
            Exception failure = null;
            int ticksAfterAnswer = 0;
            var seen = new System.Collections.Generic.List<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (answered && ++ticksAfterAnswer > 100)
                {
                    // Nothing may keep a test waiting: whatever is still open is closed.
                    foreach (Form open_ in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        open_.Close();
                    return;
                }
                if (answered)
                {
                    // A message the dialog shows after its answer (a notice) is acknowledged.
                    Form notice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !(f is T));
                    if (notice != null)
                    {
                        // A question is answered Yes, a notice OK.
                        Button button = Buttons(notice).FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "Yes")
                            ?? Buttons(notice).FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "OK");
                        if (button != null)
                            button.PerformClick();
                        else
                            notice.DialogResult = DialogResult.OK;
                    }
                    return;
                }
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                if (dialog == null)
                    return;
                // The dialog is answered on the tick after it first shows, once its modal loop runs.
                if (!seen.Contains(dialog))
                {
                    seen.Add(dialog);
                    return;
                }
                answered = true;
                // The answer runs after this tick returns, so a message it raises is answered
                // by a later tick.
                dialog.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        dialog.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Pump();
            if (failure != null)
                throw new InvalidOperationException("The answer to the dialog failed.", failure);
            return answered;
        }

        private static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button)
                    yield return (Button)child;
                foreach (Button button in Buttons(child))
                    yield return button;
            }
        }

        /// <summary>
        /// Runs an action and answers Yes (or OK) to every question it raises; returns what the questions said.
        /// </summary>
        public static System.Collections.Generic.List<string> AnswerQuestions(Action open)
        {
            var said = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (question == null)
                    return;
                said.Add(Tests.CommonDialogs.DialogDriver.Describe(question));
                Button button = Buttons(question).FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "Yes")
                    ?? Buttons(question).FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "OK");
                question.BeginInvoke(new Action(() =>
                {
                    if (button != null)
                        button.PerformClick();
                    else
                        question.DialogResult = DialogResult.OK;
                }));
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Pump();
            return said;
        }

        /// <summary>
        /// Runs an action that asks for a file name in the save dialog (Mono's own form), types
        /// the path and saves, then answers the question that follows with "No".
        /// </summary>
        public static void AnswerSaveDialog(Action open, string path)
        {
            bool saved = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null)
                    return;
                var buttons = Buttons(dialog).ToList();
                Button save = buttons.FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "Save");
                Button no = buttons.FirstOrDefault(b => b.Text.Replace("&", string.Empty) == "No");
                if (!saved && save != null)
                {
                    saved = true;
                    // The file name box is the combo box that shows no file type filter.
                    ComboBox fileName = Controls<ComboBox>(dialog).First(c => !c.Text.Contains("(*."));
                    dialog.BeginInvoke(new Action(() =>
                    {
                        fileName.Text = path;
                        save.PerformClick();
                    }));
                }
                else if (no != null)
                {
                    dialog.BeginInvoke(new Action(no.PerformClick));
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Pump();
        }

        private static System.Collections.Generic.IEnumerable<T> Controls<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in Controls<T>(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Clicks the button that a dialog's designer names.
        /// </summary>
        public static void ClickButton(Form dialog, string buttonName)
        {
            FieldInfo field = dialog.GetType().GetField(buttonName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            ((Button)field.GetValue(dialog)).PerformClick();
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
                foreach (RegistrySnapshot key in _registry)
                    key.Restore();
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
