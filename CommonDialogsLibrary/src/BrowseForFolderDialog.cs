/*
 * Wraps FolderBrowserDialog. It shows the Title as the description, starts at InitialPath when
 * that folder exists, and on OK copies the chosen folder into DirectoryPath.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Folder picker: starts at InitialPath and hands back the chosen folder in DirectoryPath.
    /// </summary>
    public class BrowseForFolderDialog
    {
        private readonly bool _showNewFolderButton;

        public BrowseForFolderDialog()
            : this(false)
        {
        }

        /// <param name="showNewFolderButton">true lets the user create a new folder.</param>
        public BrowseForFolderDialog(bool showNewFolderButton)
        {
            _showNewFolderButton = showNewFolderButton;
            Title = string.Empty;
            InitialPath = string.Empty;
            DirectoryPath = string.Empty;
        }

        public string Title { get; set; }

        public string InitialPath { get; set; }

        public string DirectoryPath { get; private set; }

        public DialogResult ShowDialog(IntPtr hWndOwner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.ShowNewFolderButton = _showNewFolderButton;
                // A missing or empty InitialPath is skipped, so the dialog opens at its own
                // default location.
                if (!string.IsNullOrEmpty(InitialPath) && Directory.Exists(InitialPath))
                    dialog.SelectedPath = InitialPath;

                // Control.FromHandle gives the Windows Forms control behind the handle, which is
                // then used as the owner.
                DialogResult result = dialog.ShowDialog(Control.FromHandle(hWndOwner));
                // DirectoryPath changes only on OK. After Cancel it keeps its previous value,
                // which is empty on first use.
                if (result == DialogResult.OK)
                    DirectoryPath = dialog.SelectedPath;

                return result;
            }
        }
    }
}
