using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MaterialManager.DataManager;
using Microsoft.Win32;

namespace Tests.CommonDialogs
{
    /// <summary>
    /// Plays the user while a dialog manager shows its dialog: DisplayDialog runs on an STA thread, and a
    /// timer in that thread's message loop finds the dialog once it is shown, lets the test set its controls
    /// and press its buttons, and closes any other window that pops up (recording its text as a failure).
    /// </summary>
    internal static class DialogDriver
    {
        /// <summary>The Tag of each expected window the last Drive closed (e.g. a report preview's data).</summary>
        public static readonly List<object> Accepted = new List<object>();

        public static void Drive<TForm>(Action display, Action<TForm> act, int timeoutMs = 60000, params string[] answers) where TForm : Form
        {
            Drive(typeof(TForm), display, form => act((TForm)form), timeoutMs, answers);
        }

        /// <summary>For a dialog whose OK applies and leaves it open: once the test has acted, the dialog is closed.</summary>
        public static void DriveAndClose<TForm>(Action display, Action<TForm> act, params string[] answers) where TForm : Form
        {
            KeepOpen = true;
            try { Drive(typeof(TForm), display, form => act((TForm)form), 60000, answers); }
            finally { KeepOpen = false; }
        }

        private static bool KeepOpen;

        /// <summary>For a dialog that opens a sub-dialog of its own: while the result is not disposed, the next
        /// Drive acts on the sub-dialog once it is shown.</summary>
        public static IDisposable Sub(Type subType, Action<Form> subAct)
        {
            SubType = subType;
            SubAct = subAct;
            return new SubReset();
        }

        private sealed class SubReset : IDisposable
        {
            public void Dispose() { SubType = null; SubAct = null; }
        }

        private static Type SubType;
        private static Action<Form> SubAct;

        /// <summary>The same for a dialog whose class the test can't name (an internal form).</summary>
        public static void Drive(Type formType, Action display, Action<Form> act, int timeoutMs = 60000, params string[] answers)
        {
            Exception error = null;
            Accepted.Clear();
            var pending = new Queue<string>(answers ?? new string[0]);
            var unexpected = new List<string>();
            Action work = () =>
            {
                bool acted = false;
                int ticksAfterAct = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // only this thread's windows: other tests' windows live on their own threads
                        if (!open.Visible || open.InvokeRequired)
                            continue;
                        if (acted && formType.IsInstanceOfType(open) && ++ticksAfterAct > 50)
                        {
                            // the OK path left the dialog open: report what it shows and close it
                            if (!KeepOpen)
                                error = error ?? new InvalidOperationException(formType.Name + " stayed open: " + Describe(open));
                            open.Dispose();
                        }
                        else if (!acted && formType.IsInstanceOfType(open))
                        {
                            // the user acts once no message box of its start covers the dialog
                            if (!open.Enabled)
                                continue;
                            acted = true;
                            try { act(open); }
                            catch (Exception ex) { error = ex; open.Close(); }
                        }
                        else if (SubAct != null && SubType.IsInstanceOfType(open))
                        {
                            Action<Form> subAct = SubAct;
                            SubAct = null;
                            try { subAct(open); }
                            catch (Exception ex) { error = ex; open.Close(); }
                        }
                        else if (!formType.IsInstanceOfType(open))
                        {
                            // a window the test expects ("window:" and the start of its caption) is kept and closed
                            if (pending.Count > 0 && pending.Peek().StartsWith("window:", StringComparison.Ordinal)
                                && open.Text.StartsWith(pending.Peek().Substring(7), StringComparison.Ordinal))
                            {
                                pending.Dequeue();
                                Accepted.Add(open.Tag);
                                open.Close();
                                continue;
                            }
                            // a message box the test expects is answered by the button of that caption
                            Button answer = pending.Count > 0 ? FindButton(open, pending.Peek()) : null;
                            if (answer != null)
                            {
                                pending.Dequeue();
                                answer.PerformClick();
                                continue;
                            }
                            unexpected.Add(open.GetType().Name + ": " + Describe(open));
                            open.Close();
                        }
                    }
                };
                timer.Start();
                try { display(); }
                catch (Exception ex) { error = error ?? ex; }
                finally { timer.Stop(); timer.Dispose(); }
                // windows the dialog left open (a modeless preview): the expected ones are kept, the others reported
                Application.DoEvents();
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!open.Visible || open.InvokeRequired)
                        continue;
                    if (pending.Count > 0 && pending.Peek().StartsWith("window:", StringComparison.Ordinal)
                        && open.Text.StartsWith(pending.Peek().Substring(7), StringComparison.Ordinal))
                    {
                        pending.Dequeue();
                        Accepted.Add(open.Tag);
                    }
                    else
                    {
                        unexpected.Add(open.GetType().Name + ": " + Describe(open));
                    }
                    open.Close();
                }
                if (!acted && error == null)
                    error = new InvalidOperationException(formType.Name + " was not shown");
            };
            if (!UiThread.Run(work, timeoutMs))
                throw new TimeoutException(formType.Name + " did not close");
            if (error != null)
                throw new Exception("Dialog failed: " + error.Message + (unexpected.Count > 0 ? " | popups: " + string.Join(" | ", unexpected) : string.Empty), error);
            if (unexpected.Count > 0)
                throw new Exception("Unexpected windows: " + string.Join(" | ", unexpected));
        }

        private static Button FindButton(Control control, string caption)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Button button && button.Text.Replace("&", string.Empty) == caption)
                    return button;
                Button found = FindButton(child, caption);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal static string Describe(Control control)
        {
            var texts = new List<string> { control.Text };
            if (control.GetType().Name == "MessageBoxForm")
            {
                // the message box draws its text itself; it is held in a field
                foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (field.FieldType == typeof(string))
                        texts.Add(field.GetValue(control) as string);
            }
            foreach (Control child in control.Controls)
                texts.Add(Describe(child));
            return string.Join(" ", texts.Where(t => !string.IsNullOrWhiteSpace(t)));
        }

        /// <summary>A control or other field of a form by its name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a form's own handler, as a click on its control does.</summary>
        public static void Invoke(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                throw new MissingMethodException(owner.GetType().Name, method);
            info.Invoke(owner, args);
        }
    }

    /// <summary>The dialog tests run alone: they share the data manager's files and the user's registry with no other test.</summary>
    [Xunit.CollectionDefinition("Dialogs", DisableParallelization = true)]
    public class DialogsCollection
    {
    }

    /// <summary>
    /// One STA thread for all windows: Mono's Windows Forms keeps one message queue, so every dialog of the
    /// tests is shown from the same thread.
    /// </summary>
    internal static class UiThread
    {
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static bool Run(Action action, int timeoutMs)
        {
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() => { try { action(); } finally { done.Set(); } });
                return done.Wait(timeoutMs);
            }
        }
    }

    /// <summary>The data manager as the host sets it up (part 003's test host over the sample files), with the
    /// after-issue warning turned off as a user who ticked "do not show again" has it. Restore puts back what
    /// Load changed: the per-user folders key as it was and the working folder deleted.</summary>
    internal static class SampleData
    {
        private static readonly Stack<Action> Undo = new Stack<Action>();

        public static MaterialDataManager Load()
        {
            var host = new Tests.DataManager.DataManagerHost();
            Undo.Push(host.Dispose);
            host.Manager.DontShow = true;
            // the schedule-on-drawing table templates ship with part 001 and sit under the working folder's Templates
            string templates = Path.Combine(host.Folder, "Templates", "SOD_Tables");
            Directory.CreateDirectory(templates);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonDialogsSample")))
                File.Copy(file, Path.Combine(templates, Path.GetFileName(file)));
            // the product's per-user folders key, as its installation leaves it, pointing at the working folder
            using (var folders = host.Manager.GetRegistryKey(false, "Folders", true, out bool created))
            {
                string path = folders.Name.Substring(folders.Name.IndexOf('\\') + 1);
                var before = folders.GetValueNames().ToDictionary(name => name, name => folders.GetValue(name));
                Undo.Push(() => RestoreKey(path, created, before));
                folders.SetValue("ElectronicScheduleFilePath", host.Folder);
                folders.SetValue("ProductionOutputPath", host.Folder + Path.DirectorySeparatorChar);
            }
            return host.Manager;
        }

        public static void Restore()
        {
            while (Undo.Count > 0)
                Undo.Pop()();
        }

        private static void RestoreKey(string path, bool created, Dictionary<string, object> before)
        {
            if (created)
            {
                // the key and the parents made for it go, up to the first one that holds anything else
                Registry.CurrentUser.DeleteSubKeyTree(path, false);
                for (string parent = path.Substring(0, path.LastIndexOf('\\')); parent.Contains("\\"); parent = parent.Substring(0, parent.LastIndexOf('\\')))
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(parent))
                        if (key == null || key.SubKeyCount > 0 || key.ValueCount > 0)
                            break;
                    Registry.CurrentUser.DeleteSubKey(parent, false);
                }
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, true))
            {
                if (key == null)
                    return;
                foreach (string name in key.GetValueNames())
                    if (!before.ContainsKey(name))
                        key.DeleteValue(name, false);
                foreach (var value in before)
                    key.SetValue(value.Key, value.Value);
            }
        }
    }
}
