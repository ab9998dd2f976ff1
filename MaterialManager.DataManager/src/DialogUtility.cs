/*
 * Stores and restores the screen position of Windows Forms dialogs in a Dialogs.xml file under
 * MaterialDataManager.MmClientWorkingDirectory, keyed by each dialog's runtime type name. Saving
 * loads the existing dictionary, drops any entry with the same name, appends the current position
 * and rewrites the whole file. Restoring loads the same file and applies the matching entry's Left
 * and Top to the form. Both public methods return silently when the working directory is blank or
 * when an exception is thrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Instance of a dialog position
    /// </summary>
    public class DialogPosition
    {
        /// <summary>
        /// Left position relative to screen
        /// </summary>
        public int Left { get; set; }

        /// <summary>
        /// Top position relative to screen
        /// </summary>
        public int Top { get; set; }

    }

    /// <summary>
    /// Root of Dialogs.xml, read and written by XmlSerializer, which is why the list is a public
    /// settable property that starts out empty.
    /// </summary>
    [XmlRoot("DialogDictionary")]
    public class DialogDictionary
    {
        /// <summary>
        /// Each entry is written as a repeated Dialog element directly under the root, with no
        /// wrapper element around the list.
        /// </summary>
        [XmlElement("Dialog")]
        public System.Collections.Generic.List<DialogData> DialogList { get; set; } =
            new System.Collections.Generic.List<DialogData>();
        }
    public class DialogData
    {
        /// <summary>
        /// Holds the form's type name, so every instance of one form class shares a single saved
        /// position.
        /// </summary>
        [XmlAttribute("DialogName")]
        public string DialogName { get; set; }
        public DialogPosition Position { get; set; }
    }
    /// <summary>
    /// Collection of methods to Save and restore dialog position
    /// </summary>
    public class DialogUtility
    {   /// <summary>
        /// Restores the dialog setting.
        /// </summary>
        /// <param name="dialog">The dialog.</param>

        public static void RestoreDialogSettings(Form dialog)
        {
            try
            {
                // Without a working directory there is no file location, so the form keeps its
                // default position.
                if (string.IsNullOrWhiteSpace(MaterialDataManager.MmClientWorkingDirectory))
                {
                    return;
                }
                string dialogSettingsFile = Path.Combine(MaterialDataManager.MmClientWorkingDirectory, "Dialogs.xml");
                if (!File.Exists(dialogSettingsFile))
                {
                    return;
                }
               DialogDictionary dialogListdata = LoadDialogPosition(dialogSettingsFile);
                string dialogName = dialog.GetType().Name;
                // The first entry whose name matches exactly wins, and saving keeps at most one
                // entry per name. No match gives null, which the check below skips.
                DialogPosition dialogPosition = dialogListdata.DialogList.Where(item => item.DialogName.Equals(dialogName)).Select(item => item.Position).FirstOrDefault();
                if (dialogPosition != null)
                {
                    SetDialogPosition(dialogPosition,dialog);
                }


            }
            catch
            {
                return;
            }
        }


        /// <summary>
        /// Saves the dialog setting.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        public static void SaveDialogSettings(Form dialog)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(MaterialDataManager.MmClientWorkingDirectory))
                {
                    return;
                }
                string dialogSettingsFile = Path.Combine(MaterialDataManager.MmClientWorkingDirectory, "Dialogs.xml");
                // Existing entries are loaded first so that other dialogs' positions survive the
                // full rewrite below. A missing file yields an empty dictionary.
                DialogDictionary dialogListdata = LoadDialogPosition(dialogSettingsFile);
                var dialogName = dialog.GetType().Name;
                var dialogPosition = GetDialogPosition(dialog);
                DialogData data = new DialogData() {Position=dialogPosition,DialogName=dialogName};
                // Removing before adding keeps names unique. For example, saving FormA twice
                // leaves one FormA entry, now last in the list, holding the latest position.
                dialogListdata.DialogList.RemoveAll(entry => entry.DialogName == dialogName);
                dialogListdata.DialogList.Add(data);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DialogDictionary));
                // Passing false overwrites the file, so its contents are exactly the serialized
                // dictionary.
                using (StreamWriter sw = new StreamWriter(dialogSettingsFile, false))
                {
                    xmlSerializer.Serialize(sw, dialogListdata);
                }
            }
            catch
            {
                return;
            }
        }
        private static DialogDictionary LoadDialogPosition(string dialogSettingsFile)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DialogDictionary));
                if (File.Exists(dialogSettingsFile))
                {
                    using (FileStream fs = new FileStream(dialogSettingsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // A zero-length file is not deserialized and falls through to the empty
                        // dictionary returned at the end.
                        if (fs.CanRead && fs.Length > 0)
                        {
                            return (DialogDictionary)xmlSerializer.Deserialize(fs);
                        }
                    }
                }
            }
            catch
            {
                // On malformed XML or an I/O error, an empty dictionary is returned. A later save
                // then rewrites the file with only the dialog being saved.
                return new DialogDictionary();
            }
            return new DialogDictionary();
        }
        private static void SetDialogPosition(DialogPosition position, Form dialog)
        {
            dialog.Left = position.Left;
            dialog.Top = position.Top;
        }


        /// <summary>
        /// Copies the current coordinates into a new object, which SaveDialogSettings stores as the
        /// dialog's entry.
        /// </summary>
        private static DialogPosition GetDialogPosition(Form dialog)
        {
            return new DialogPosition() { 
                Left = dialog.Left,
                Top = dialog.Top
            
            };
        }
    }
}
