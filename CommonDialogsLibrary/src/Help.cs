/*
 * Opens a compiled HTML help file stored in a HelpFiles folder under an install path.
 * SetInstalledPath should be called first, because the path is a static field shared by every
 * caller. ShowHelp opens the file's default page when no key is given. Otherwise it opens the
 * key's page inside the file.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    [ComVisible(false)]
    public class Help
    {
        /// <summary>
        /// This field is null until it is set, and adding a string to null yields only the relative
        /// "\HelpFiles\..." part.
        /// </summary>
        private static string sInstalledPath;
        public static void ShowHelp(IntPtr hWndMain, string sHelpKey)
        {

            string helpfileString = string.Empty;
            helpfileString = GetHelpFilePath();
            if (helpfileString == null)
            {
                MessageBox.Show("Help file name is null");
                return;
            }

            if (string.IsNullOrEmpty(sHelpKey))
            {
                System.Windows.Forms.Help.ShowHelp(Control.FromHandle(hWndMain), helpfileString);
            }
            else
            {
                // For example, the key "Intro" opens the topic "html/Intro.htm" inside the help
                // file.
                System.Windows.Forms.Help.ShowHelp(Control.FromHandle(hWndMain), helpfileString, "html/" + sHelpKey + ".htm");
            }
        }

        public static void ShowMainHelp(IntPtr hWndMain)
        {
            Help.ShowHelp(hWndMain, string.Empty);
        }

        public static void SetInstalledPath(string sApplicationPath)
        {
            
            sInstalledPath = sApplicationPath;
        }

        public static string GetHelpFilePath()
        {

            int iCadVersion = Convert.ToInt32(MaterialDataManager.AutoCadInternalVersion, System.Globalization.CultureInfo.InvariantCulture);
            string sAssemblyPath;
            string sAssemblyName = "\\HelpFiles\\RALNELIX_RC_Detailing_Suite.chm";

            sAssemblyPath = sInstalledPath + sAssemblyName;
            return sAssemblyPath;
        }
    }
}
