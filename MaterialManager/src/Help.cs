/*
 * Opens the compiled help file for a window, at its start page or at a topic page under html/
 * named by a key. The path comes from a static installed path that SetInstalledPath must set
 * first; without it, only the bare relative file name is returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialManager.DataManager;
namespace MaterialManager
{
    [ComVisible(false)]
    public class Help
	{
        private static string installedPath;

		#region Public Methods
		public static void ShowHelp(IntPtr windowMain,string helpKey)
		{
			string helpFile = String.Empty;
			
			helpFile = GetHelpFilePath();

			if(helpFile == null)
			{
				MessageBox.Show("Help file name is null");
				return;
			}

			if(String.IsNullOrEmpty(helpKey))
			{
				System.Windows.Forms.Help.ShowHelp(Control.FromHandle(windowMain),helpFile);
			}
			else
			{
				// For example, the key "Rebar" opens the topic html/Rebar.htm inside the help
				// file.
				System.Windows.Forms.Help.ShowHelp(Control.FromHandle(windowMain),helpFile,"html/" + helpKey + ".htm");
			}
		}

		public static void ShowMainHelp(IntPtr windowMain)
		{
			ShowHelp(windowMain,String.Empty);
		}
       
      
		#endregion

        public static void SetInstalledPath(string applicationPath)
        {
            installedPath = applicationPath;
        }

        public static string GetHelpFilePath()
        {
            string installedVersion = MaterialDataManager.AutoCadInternalVersion;
            string helpFileName = @"\HelpFiles\RALNELIX_RC_Detailing_Suite.chm";
            if (installedPath != null)
            {
                // The file name begins with a backslash, so the installed path should have no
                // trailing separator.
                string helpFile = installedPath + helpFileName;
                return helpFile;
            }

            return helpFileName;
        }
	}
}
