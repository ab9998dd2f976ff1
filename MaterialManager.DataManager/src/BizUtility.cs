using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using MaterialManager.DataManager.Properties;
namespace MaterialManager.DataManager
{
    [ComVisible(false)]
    public class BizUtility
    {
        internal static string DoubleQuote(string queryString)
        {
            string dbString = string.Empty;
            StringBuilder sb = new StringBuilder(queryString);
            if (!String.IsNullOrEmpty(queryString))
            {
                int startindex = 0;
                int position = queryString.Length;
                int matchingIndex = 0;
                int offset = 0;
                // The loop ends when no further quote is found; null or empty input skips it and
                // the builder's text is returned as is.
                while (startindex <= position && matchingIndex > -1)
                {
                    int length = position - startindex;
                    matchingIndex = queryString.IndexOf('\'', startindex, length);
                    if (matchingIndex == -1)
                    {
                        break;
                    }

                    // Each quote already doubled shifts later characters right by one in the
                    // builder, so the insert position is the index in the unchanged input plus the
                    // count of quotes doubled so far. For "a'b'c" quotes sit at 1 and 3; inserts
                    // land at 1 and 4, giving "a''b''c".
                    sb.Insert(matchingIndex + offset, '\'');
                    // The search goes on in the original string, not the builder, so the newly
                    // inserted quotes are never found again.
                    startindex = matchingIndex + 1;
                    offset++;
                }
            }

            dbString = sb.ToString();
            return dbString;
        }

        /// <summary>
        /// Function for returning the next key to be inserting the table corresponding to given column name
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="mmDataSet"></param>
        /// <returns></returns>
        internal static long GetNextId(string fieldName,MaterialDataSet mmDataSet)
        {
            long ID = 0;
            // Counters are read from a single NextId row with the fixed key "2000"; if that row is
            // missing no id can be produced.
            MaterialDataSet.NextIdRow dsNextIdRow = mmDataSet.NextId.FindByProjectId("2000");
            if(dsNextIdRow!=null)
            {
                // The column value is parsed as a 32-bit int even though the result is long, so a
                // counter beyond int range throws here.
                ID = int.Parse(dsNextIdRow[fieldName].ToString(), CultureInfo.InvariantCulture);
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,"No next id is available for column {0}", fieldName));
            }

            return ID;
        }

        /// <summary>
        /// Private Constructor as class has only static methods.
        /// </summary>
        private BizUtility()
        {

        }

        /// <summary>
        /// Function for updating the next key to be inserting the table corresponding to given column name
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="mmDataSet"></param>
        /// <param name="update">True while a batch update is in action, so the NextId table is left unsaved; false to save it at once</param>
        internal static void SetNextId(string fieldName, MaterialDataSet mmDataSet, bool update)
        {
            MaterialDataSet.NextIdRow dsNextIdRow = mmDataSet.NextId.FindByProjectId("2000");
            if (dsNextIdRow != null)
            {
                // Convert.ToInt32 also limits the counter to int range before the increment.
                long ID = Convert.ToInt32(dsNextIdRow[fieldName], CultureInfo.InvariantCulture);
                dsNextIdRow[fieldName] = ID + 1;
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture,"Next id can not be updated for column {0}", fieldName));
            }

            // The table is written back only when update is false; with true the increment stays
            // in the data set until something else saves it.
            if (update == false)
                mmDataSet.UpdateNextIdTable();
        }

        /// <summary>
        /// Function to check write access on the directory
        /// </summary>
        private static bool HasWritePermissionOnDir(string path)
        {
            try
            {
                // A path without an extension is taken as a folder, and the probe file is created
                // inside it; a path with an extension is itself used as the probe file.
                if (!Path.HasExtension(path))
                {
                    path = Path.Combine(path, Path.GetRandomFileName());
                }

                // DeleteOnClose removes the probe file when the stream is disposed, so a
                // successful check leaves nothing behind. Only an access error counts as no
                // permission; other I/O errors propagate to the caller.
                using (File.Create(path, 1, FileOptions.DeleteOnClose))
                {
                    // Do nothing.
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        ///Method to validate the output path: checks for invalid characters, existence of the directory and write access
        /// </summary>
        /// <param name="path"></param>
        /// <param name="productName"></param>
        /// <param name="showPathExceptionMessage"></param>
        /// <returns></returns>
        public static bool IsOutputDirectoryValid(string path, string productName = "", bool showPathExceptionMessage = false, bool thoughPathMMException = false)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new MmException(Resources.Output_Path_Empty_Message);
                }

                // create a string of invalid path chars
                string invalid = new string(Path.GetInvalidPathChars());
                // Every invalid path character is escaped into one character class, so a single
                // match rejects the path.
                Regex containsABadCharacter = new Regex(string.Format(CultureInfo.InvariantCulture, "[{0}]", Regex.Escape(invalid)));

                if (containsABadCharacter.IsMatch(path))
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, Resources.Output_Path_Not_Exist_Message, path));
                }

                var Directory_root = System.IO.Path.GetPathRoot(path);

                // A path with an extension is treated as a file path, and its folder is the one
                // checked.
                if (Path.HasExtension(path))
                {
                    path = Path.GetDirectoryName(path);
                }

                if (!Directory.Exists(path))
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, Resources.Output_Path_Not_Exist_Message, path));
                }

                bool isAccess = HasWritePermissionOnDir(path);
                if (!isAccess)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, Resources.Access_Denied_Message, path));
                }
                return isAccess;
            }
            catch (MmException ex)
            {
                // A message box shows only when the message is non-empty and the caller asked for
                // it; the non-short-circuit & evaluates both sides.
                if (!string.IsNullOrEmpty(ex.Message) & showPathExceptionMessage)
                {
                    MessageBox.Show(ex.Message, productName == null ? string.Empty : productName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }

                // When asked, the validation error is rethrown as a new exception carrying only
                // the message instead of returning false.
                if (thoughPathMMException)
                {
                    throw new MmException(ex.Message);
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///pop the existing dialogue window with appropriate open / save setting
        /// </summary>
        /// <param name="defaultFilename"></param>
        /// <param name="defaultFileExtension"></param>
        /// <param name="fileFilter"></param>
        /// <returns></returns>
        public static string GetFileName(string defaultFilename, string defaultFileExtension, string fileFilter, string initialDirectory = "")
        {
            try
            {
                // GetExtension throws on invalid path characters in the default name, which is
                // wrapped as MmException before any dialog opens.
                Path.GetExtension(defaultFilename);
                return GetOpenFileName(defaultFilename, defaultFileExtension, fileFilter, initialDirectory);
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Function that take the input as the file name and opens the dialog box and get the name for the file... incase of cancel it returns empty name.
        /// </summary>
        /// <param name="defaultFilename">the file name to be appered in the dialog box</param>
        /// <param name="defaultFileExtension"> the file extension that is to be used in the open dialog</param>
        /// <param name="fileFilter">the filter for the dialog box</param>
        /// <param name="initialDirectory">the directory the dialog box opens in</param>
        /// <returns></returns>
        public static string GetOpenFileName(string defaultFilename, string defaultFileExtension, string fileFilter, string initialDirectory = "") 
        {
            string fileName = string.Empty;
            OpenFileDialog dlg = new OpenFileDialog();

            try
            {
                dlg.AddExtension = true;
                dlg.DefaultExt = defaultFileExtension;
                dlg.FileName = defaultFilename;
                dlg.Filter = fileFilter ;
                if (!string.IsNullOrEmpty(initialDirectory))
                {
                    dlg.InitialDirectory = initialDirectory;
                }

                // Cancelling leaves the empty string as the result.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }

                return fileName;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message);
            }
            finally
            {
                // The dialog is disposed on every path, including when ShowDialog throws.
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Check for the The file path to ensure :
        /// If File/path is given then it checks if valid characters are there or not 
        /// IF file does not exists ,it checks the folder related the file exists or not 
        ///     if folder does not exists then throw the message or else return empty stirng .
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public static string GetFileNameError(string fileName, string fileFormat)
        {
            try
            {
                // An empty name counts as no error; callers must handle the empty case themselves.
                if (string.IsNullOrEmpty(fileName))
                {
                    return string.Empty;
                }
                if (!BizUtility.IsFileNameCharsValid(fileName))
                {
                    return Resources.Error_PathContainsInvalidCharacters;
                }
                // The format is compared with the extension including its dot, ignoring case, so
                // fileFormat is expected in the form ".ext". A name without an extension skips
                // this check.
                if (Path.HasExtension(fileName) && !string.Equals(Path.GetExtension(fileName), fileFormat, StringComparison.OrdinalIgnoreCase))
                {
                    return Resources.Error_InvalidFileFormat;
                }
                string directory = Path.GetDirectoryName(fileName);

                // A bare file name has no folder part, so it is reported as a missing path rather
                // than resolved against the current folder.
                if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                {
                    return Resources.Error_PathDoesNotExistError;
                }

                // in case of Open file if does not exist show the file 
                if (!File.Exists(fileName))
                {
                    return Resources.Error_FileDoesNotExist;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Function for cheking the valid character for the file name 
        /// This Excep's the "\\" in the backslash.. as this folder level support should work
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileNameCharsValid(string fileName)
        {
            try
            {
                string invalid = new string(Path.GetInvalidFileNameChars());
                // Only backslash and colon are removed from the invalid set, so a full path such
                // as a drive letter followed by folders still passes; forward slash and the other
                // file-name characters stay rejected.
                invalid = invalid.Replace("\\", "");
                invalid = invalid.Replace(":", "");
                Regex containsABadCharacter = new Regex(string.Format(CultureInfo.InvariantCulture, "[{0}]", Regex.Escape(invalid)));

                if (containsABadCharacter.IsMatch(fileName))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
