using System;
using System.Reflection;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Helpers shared by the dialogs.
    /// </summary>
    public static class CommonDialogsUtilities
    {
        /// <summary>
        /// Move up is possible for any selected row but the first, move down for any but the last.
        /// </summary>
        public static void GetSequencingButtonStatus(int rowCount, int selectedIndex, ref bool moveUpStatus, ref bool moveDownStatus)
        {
            moveUpStatus = selectedIndex > 0 && selectedIndex < rowCount;
            moveDownStatus = selectedIndex >= 0 && selectedIndex < rowCount - 1;
        }

        /// <summary>
        /// True when the text holds a character that a file name cannot hold: \ / : * ? " &lt; &gt; |
        /// </summary>
        public static bool CheckForSpecialCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            return text.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) > -1;
        }

        /// <summary>
        /// Shows the form through the host's Application.ShowModalDialog when the host's managed module (acmgd.dll)
        /// is loaded, as the dialog managers do. Without the host nothing is shown and DialogResult.None is returned,
        /// so that the caller shows the form itself.
        /// </summary>
        public static DialogResult DisplayAutoCADShowModalLessDialog(Form form)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module module = assembly.GetModule("acmgd.dll");
                if (module == null)
                    continue;

                Type acAppType = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                if (acAppType == null)
                    continue;

                MethodInfo method = acAppType.GetMethod("ShowModalDialog", new Type[] { form.GetType() })
                    ?? acAppType.GetMethod("ShowModalDialog", new Type[] { typeof(Form) });
                if (method != null)
                    return (DialogResult)method.Invoke(null, new object[] { form });
            }

            return DialogResult.None;
        }
    }
}
