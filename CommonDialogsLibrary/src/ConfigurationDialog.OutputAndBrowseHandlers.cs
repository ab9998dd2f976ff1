/*
 * Event handlers for a configuration dialog. They fill the revision mark table with a run of
 * generated marks and delete selected marks. They keep the electronic data output and management
 * system location controls enabled in step with their check box, combo and radio group. They also
 * let the user browse for output folders and template files. The location handlers read a default
 * folder from the XML configuration or the registry, try to create it, then check it with
 * ValidatePath and show the result as error text. Report template paths are kept in lists whose
 * positions match the combo items, and the bar schedule designer handler relies on that match when
 * it opens a custom template.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MaterialManager.DataManager;
using Microsoft.Win32;
using ReportEngine;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UserInfoDialogSystems;

namespace CommonDialogsLibrary
{
    public partial class ConfigurationDialog : Form
    {
        /// <summary>
        /// Handles the event fired when auto generate revision menu item is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuAutoGenerate_Clicked(object sender, EventArgs e)
        {
            //Enable OK button, if it is not enabled.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            //Issue type is changed from Normal Format to From Format,
            //To regenerate or replace with "Revision "(string.Empty) with respectively
            //Strikeout style or Regular style is selected in the project item properties dialog.
            if (checkIssueType.Checked)
            {
                IsStrikeOutFormatChanged = true;                
            }

            // At least one row must be selected, because selRow[0] is read without a check.
            int[] selRow = gridViewRevisionLevel.GetSelectedRows();
            // Only the first selected row is used. It is mapped to its data table index so that
            // sorting or filtering in the grid still picks the row the user selected.
            int rowClicked = gridViewRevisionLevel.GetDataSourceRowIndex(selRow[0]);
            //Check for first row, first revision note description is blank.
            if (rowClicked == 0)
            {
                // Column 1 holds the revision mark. When the first table row has none, numbering
                // starts from the second row, because a blank mark has nothing to increment.
                if (string.IsNullOrEmpty(RevisionMarkTable.Rows[0].ItemArray[1].ToString()))
                {
                    //If yes, then skip the first row of revision mark table
                    rowClicked = 1;
                }
                else
                {
                    rowClicked = 0;
                }
            }

            // This indexes the table by its own row position, so grid sorting and filtering do
            // not affect which row is read.
            string sRevMark = RevisionMarkTable.Rows[rowClicked][1].ToString();

            // When the chosen row has no mark, the string supplied by
            // GetAllRevisionMarksFromRevisionMarkTable becomes the seed that the new marks
            // continue from.
            if (string.IsNullOrEmpty(sRevMark))
            {
                string sAllRevMarks = string.Empty;
                GetAllRevisionMarksFromRevisionMarkTable(ref sAllRevMarks);
                sRevMark = sAllRevMarks;
            }

            char[] chrRevMarkArray = sRevMark.ToCharArray();

            // An empty seed leaves the table unchanged.
            if (chrRevMarkArray == null || chrRevMarkArray.Length == 0)
            {
                return;
            }

            // The kind of the last character picks the scheme. A trailing digit continues a number
            // and a trailing letter continues a letter sequence. Any other last character, such as
            // a hyphen, leaves the table unchanged, because neither branch below runs.
            bool bRegMarkDigit = false, bRegMarkChar = false;
            char chrLast = chrRevMarkArray[chrRevMarkArray.Length - 1];

            if (char.IsDigit(chrLast))
            {
                bRegMarkDigit = true;
            }
            else if (char.IsLetter(chrLast))
            {
                bRegMarkChar = true;
            }

            // For the seed "P3", the loop below collects '3' and stops at 'P' with nChrIndex 0.
            // The prefix is therefore "P" and numbering continues at 4, giving P4, P5 and so on.
            if (bRegMarkDigit)
            {
                string strDigit = "";
                ArrayList aNumbers = new ArrayList();

                int nChrIndex = -1;

                // Digits are gathered from the end backwards until the first non-digit, whose
                // position becomes nChrIndex. If every character is a digit, nChrIndex stays -1
                // and the prefix is empty, so "12" continues as 13, 14.
                for (int nLength = chrRevMarkArray.Length - 1; nLength >= 0; nLength--)
                {
                    char chr = chrRevMarkArray[nLength];

                    if (char.IsDigit(chr))
                    {
                        aNumbers.Add(chr);
                    }
                    else
                    {
                        nChrIndex = nLength;
                        break;
                    }
                }

                // The digits were collected in reverse, so reading the list from its end restores
                // their original order.
                for (int nCnt = aNumbers.Count - 1; nCnt >= 0; nCnt--)
                {
                    strDigit += aNumbers[nCnt].ToString();
                }

                int nNextNum = 0;

                // If the digits cannot be parsed, for example when they exceed the Int32 range,
                // the warning is shown and nNextNum stays 0. The marks are then numbered from the
                // prefix followed by 0.
                try
                {
                    nNextNum = Convert.ToInt32(strDigit, CultureInfo.InvariantCulture) + 1;
                }
                catch
                {
                    MessageBox.Show("Please enter a valid number.",
                        MmDataManager.ProductName + " Warning", MessageBoxButtons.OK);
                }

                // Everything up to and including the last non-digit is kept unchanged in front of
                // each new number.
                string sPrefixedValue = sRevMark.Substring(0, nChrIndex + 1);

                // nRowCounter is the number of marks to write: 20, or the current row count when
                // the table is larger. Rows below the clicked row are renumbered first and count
                // towards it, then new rows are appended until the count is reached.
                int nRowCounter = 20;
                int totalRows = RevisionMarkTable.Rows.Count;
                if (totalRows > 20)
                {
                    nRowCounter = totalRows;
                }

                // The flag makes the renumbering of existing rows run once, on the first pass of
                // the while loop; later passes only append.
                bool isEditRecwasSelected = false;
                int nVariable = 0;

                while (nVariable < nRowCounter)
                {
                    if (!isEditRecwasSelected)
                    {
                        // Example: with 10 rows, row 2 clicked and seed P3, rows 3 to 9 become P4
                        // to P10, which is 7 marks. Then 13 rows, P11 to P23, are appended,
                        // leaving 23 rows. nNextNum keeps counting across both steps, so there is
                        // no gap.
                        for (int nCurrentRow = rowClicked + 1; nCurrentRow < RevisionMarkTable.Rows.Count; nCurrentRow++)
                        {
                            DataRow dRow = RevisionMarkTable.Rows[nCurrentRow];
                            string strTemp = string.Format(CultureInfo.InvariantCulture, "{0}{1}", sPrefixedValue, nNextNum++);
                            dRow[1] = strTemp;
                            nVariable += 1;
                        }
                        isEditRecwasSelected = true;
                    }

                    // The count is read before the add, so each new row is labelled "Revision"
                    // followed by its zero-based position. For example, the row appended to a 10
                    // row table is labelled "Revision 10".
                    int nRevisionRowCount = RevisionMarkTable.Rows.Count;

                    if (nVariable < nRowCounter)
                    {
                        DataRow dRow = RevisionMarkTable.NewRow();
                        string strTemp = string.Format(CultureInfo.InvariantCulture, "{0}{1}", sPrefixedValue, nNextNum++);
                        dRow[1] = strTemp;
                        dRow[0] = string.Format(CultureInfo.InvariantCulture, "Revision {0}", nRevisionRowCount);
                        RevisionMarkTable.Rows.Add(dRow);
                        nVariable += 1;
                    }
                }

            }
            else if (bRegMarkChar)
            {
                // ASCII codes drive the letter sequence: 65 to 90 are 'A' to 'Z' and 97 to 122 are
                // 'a' to 'z'. The case of the seed's last letter fixes which range is cycled.
                ASCIIEncoding ascii = new ASCIIEncoding();
                int nEditSel = rowClicked + 1;
                int nCntr = nEditSel;
                char chrLastChar = chrRevMarkArray[chrRevMarkArray.Length - 1];

                // nRevMarkLengthCnt + 1 is the seed length minus one, so sAlphaRevMark is the seed
                // without its last letter. For "C3b" it is "C3", and the next marks are "C3c",
                // "C3d".
                int nRevMarkLengthCnt = chrRevMarkArray.Length - 1 - 1;
                bool isRevCapital = false;
                int nNextAscii = ascii.GetBytes(chrLastChar.ToString())[0];
                if (nNextAscii >= 65 && nNextAscii <= 90)
                {

                    isRevCapital = true;
                }
                else if (nNextAscii >= 97 && nNextAscii <= 122)
                {
                    isRevCapital = false;

                }

                // Numbering starts at the letter after the last one, so for seed "A" the first
                // written mark is "B".
                nNextAscii += 1;
                string sAlphaRevMark = sRevMark.Substring(0, nRevMarkLengthCnt + 1);

                int drawToMax = 0;
                int drawToMin = 0;

                if (isRevCapital)
                {
                    drawToMin = 65;
                    drawToMax = 90;
                }
                else
                {
                    drawToMin = 97;
                    drawToMax = 122;
                }

                byte[] binChar = new byte[1];

                int nRowCounter = 20;
                int totalRows = RevisionMarkTable.Rows.Count;
                if (totalRows > 20)
                {
                    nRowCounter = totalRows;
                }

                int nVariable = 0;
                bool editRecwasSelected = false;

                // As in the digit branch, rows below the clicked row are overwritten first, then
                // new rows are appended until nRowCounter marks exist.
                while (nVariable < nRowCounter)
                {
                    if (!editRecwasSelected)
                    {
                        nCntr = nEditSel;
                        for (; nCntr < RevisionMarkTable.Rows.Count && nVariable < nRowCounter; nVariable++, nCntr++)
                        {
                            DataRow dRow = RevisionMarkTable.Rows[nCntr];

                            // When the code passes the end of the range, the counter restarts at
                            // the first letter and that letter is added to the prefix. After "Z"
                            // therefore come "AA" to "AZ", then "AAA" onwards. With seed "Y" the
                            // marks run Z, AA, AB.
                            int nCrn = nNextAscii++;

                            if (nCrn > drawToMax)
                            {
                                nNextAscii = drawToMin;
                                nCrn = drawToMin;
                                byte[] repeatedBits = new byte[1];
                                repeatedBits[0] = Convert.ToByte(nCrn);
                                string converted = ascii.GetString(repeatedBits);
                                sAlphaRevMark += converted;
                                // nNextAscii was reset to the first letter, which this row uses,
                                // so it is moved past it for the next row.
                                nNextAscii++;
                            }

                            binChar[0] = Convert.ToByte(nCrn);
                            string sTemp = string.Format(CultureInfo.InvariantCulture, "{0}", sAlphaRevMark);
                            sTemp += ascii.GetString(binChar);
                            dRow[1] = sTemp;
                        }
                        editRecwasSelected = true;
                    }

                    // The label follows the digit branch: the new row is named after the row count
                    // read before it is added.
                    int nRevisionCnt = RevisionMarkTable.Rows.Count;
                    if (nVariable < nRowCounter)
                    {
                        DataRow dRow = RevisionMarkTable.NewRow();
                        // The wrap rule is repeated here for appended rows. It shares nNextAscii
                        // and sAlphaRevMark with the loop above, so the sequence continues without
                        // a gap.
                        int nCrn = nNextAscii++;

                        if (nCrn > drawToMax)
                        {
                            nNextAscii = drawToMin;
                            nCrn = drawToMin;
                            byte[] repeatedBits = new byte[1];
                            repeatedBits[0] = Convert.ToByte(nCrn);
                            string converted = ascii.GetString(repeatedBits);
                            sAlphaRevMark += converted;
                            nNextAscii++;
                        }
                        binChar[0] = Convert.ToByte(nCrn);
                        string sTemp = string.Format(CultureInfo.InvariantCulture, "{0}", sAlphaRevMark);
                        sTemp += ascii.GetString(binChar);
                        dRow[0] = string.Format(CultureInfo.InvariantCulture, "Revision {0}", nRevisionCnt);
                        dRow[1] = sTemp;

                        RevisionMarkTable.Rows.Add(dRow);
                        nVariable++;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the event fired when the clicks on Delete selected item revision mark.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDeleteSelItem_Clicked(object sender, EventArgs e)
        {

            // Matching rows are collected first and deleted only afterwards, so deleting does not
            // disturb the positions still being read. Only selected handles greater than 27 are
            // taken; any other selected row stays in the table.
            int[] selRows = gridViewRevisionLevel.GetSelectedRows();
            ArrayList rowsToDelete = new ArrayList();
            foreach (int i in selRows)
            {
                if (i > 27)
                {
                    rowsToDelete.Add(RevisionMarkTable.Rows[i]);
                }
            }
            foreach (DataRow row in rowsToDelete)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Electronic Data Output -> Output Electronic Data (Checkbox)
        /// </summary>
        private void checkOutputElectronicData_CheckedChanged(object sender, EventArgs e)
        {
            //Enable OK button, if it is not enabled.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The handler expects its sender to be a CheckEdit.
            CheckEdit check = sender as CheckEdit;

            if(check.Checked)
            {
                //Electronic Data Output -> File Location
                labelElectronicFileLocation.Enabled = true;
                labelElectronicFileFormat.Enabled = true;

                // With output on, the location radio decides the rest. Index 0 keeps the fixed
                // folder box and its browse button off. Index 1 calls
                // ValidateElectronicOutputFixedFileLocation, which enables them and fills and
                // checks the path.
                switch (radioElectronicFileLocation.SelectedIndex)
                {
                    case 0:
                        {
                            textElectronicFileFixedLocation.Enabled = false;
                            buttonBrowseElectronicFileLocation.Enabled = false;
                            comboElectronicFileFormat.Enabled = true;
                            radioElectronicFileLocation.Enabled = true;

                        }
                        break;
                    case 1:
                        {
                            comboElectronicFileFormat.Enabled = true;
                            radioElectronicFileLocation.Enabled = true;
                            ValidateElectronicOutputFixedFileLocation();
                        }
                        break;
                }
            }
            else
            {
                // Turning output off disables every related control and clears any path error, so
                // no error is left showing on a disabled box.
                labelElectronicFileLocation.Enabled = false;
                labelElectronicFileFormat.Enabled = false;
                comboElectronicFileFormat.Enabled = false;
                radioElectronicFileLocation.Enabled = false;
                textElectronicFileFixedLocation.Enabled = false;
                buttonBrowseElectronicFileLocation.Enabled = false;
                textElectronicFileFixedLocation.ErrorText = "";
            }

        }

        /// <summary>
        /// Electronic Data Output -> File Location (Radiogroup)
        /// </summary>
        private void radioElectronicFileLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Enable OK button, if it is not enabled.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The handler expects a RadioGroup sender. Index 0 uses no fixed folder, so the box is
            // disabled and its error cleared. Index 1 enables the fixed folder and checks it.
            RadioGroup radio = sender as RadioGroup;
            switch (radio.SelectedIndex)
            {
                case 0:
                    textElectronicFileFixedLocation.Enabled = false;
                    buttonBrowseElectronicFileLocation.Enabled = false;
                    textElectronicFileFixedLocation.ErrorText = "";
                    break;
                case 1:
                    {
                       ValidateElectronicOutputFixedFileLocation();
                    }
                    break;
            }
        }

        /// <summary>
        /// Validates the electronic output fixed file location and populates it from configuration or registry if empty.
        /// </summary>
        private void ValidateElectronicOutputFixedFileLocation()
        {
            // The folder box and browse button follow the check box, so calling this while output
            // is off leaves them disabled.
            textElectronicFileFixedLocation.Enabled = checkOutputElectronicData.Checked;
            buttonBrowseElectronicFileLocation.Enabled = checkOutputElectronicData.Checked;

            // A default is loaded only when the box is empty; a path already in the box is kept.
            // The XML configuration value comes first and the registry value is the fallback. With
            // no registry key, the text is set to null.
            if (string.IsNullOrEmpty(textElectronicFileFixedLocation.Text))
            {
                //From the XML Configuration File.
                string sPath = MmDataManager.MmConfigManager.GetXmlTokenPath("EsdFileLocation");
                //UserVal is an parameter to fetch attribute vale of respective Attribute Name
                string sAttribName = "UserVal";
                var sElectronicDataPath = MmDataManager.MmConfigManager.GetAttribConfigValue(sPath, sAttribName);
                if (!string.IsNullOrEmpty(sElectronicDataPath))
                {
                    textElectronicFileFixedLocation.Text = sElectronicDataPath;
                }
                else
                {
                    string sElectronicDatapath = null;
                    RegistryKey oReg = MmDataManager.GetRegistryKey(false);
                    if (oReg != null)
                    {
                        sElectronicDatapath = (string)oReg.GetValue("ElectronicScheduleFilePath");
                    }
                    textElectronicFileFixedLocation.Text = sElectronicDatapath;
                }

                //Force the electronic data file folder to be created if it doesn't exist BEFORE
                //generating outputs
                string dataPath = textElectronicFileFixedLocation.Text;
                // Creation is attempted only for a non-blank path that does not already exist.
                if (!Directory.Exists(dataPath) && !string.IsNullOrWhiteSpace(dataPath))
                {
                    try
                    {
                        Directory.CreateDirectory(dataPath);
                    }
                    catch
                    {
                        // An unusable path is reported by the path check below.
                    }
                }
            }

            // The check runs only while output is on and a path is present. With an empty box or
            // output off, the existing ErrorText is left as it is.
            if (!string.IsNullOrEmpty(textElectronicFileFixedLocation.Text) && checkOutputElectronicData.Checked)
            {
                // ValidatePath receives the result of MmDataManager.ExtractFilePath on the box
                // text. A failure sets the error text and stops; success clears it.
                if (!ValidatePath(MmDataManager.ExtractFilePath(textElectronicFileFixedLocation.Text)))
                {
                    textElectronicFileFixedLocation.ErrorText = "Please specify a valid path and save again.";
                    return;
                }
                textElectronicFileFixedLocation.ErrorText = string.Empty;
            }
        }


        /// <summary>
        /// Electronic Data Output -> Browse button (Simple Button)
        /// </summary>
        private void buttonBrowseElectronicFileLocation_Clicked(object sender, EventArgs e)
        {
            // The dialog opens at the current text. On OK the chosen folder replaces the text with
            // no trailing backslash, because TrimEnd removes every trailing backslash. For
            // example, "D:\Out" stays "D:\Out" and a root returned as "C:\" becomes "C:".
            BrowseForFolderDialog oFolderBrowse = new BrowseForFolderDialog();

            string sCurrDir = textElectronicFileFixedLocation.Text;

            oFolderBrowse.Title = "Select a folder";
            oFolderBrowse.InitialPath = sCurrDir;
            if (oFolderBrowse.ShowDialog(this.Handle) == DialogResult.OK)
            {
                textElectronicFileFixedLocation.Text = oFolderBrowse.DirectoryPath + "\\";
                //This code is to avoid double slash when clicked at root directory, ex: 'C:/'.
                if (textElectronicFileFixedLocation.Text.EndsWith("\\"))
                {
                    textElectronicFileFixedLocation.Text = textElectronicFileFixedLocation.Text.TrimEnd("\\".ToCharArray());
                }
            }


            // Validation also runs after Cancel, so it rechecks whatever the box already holds.
            if (!ValidatePath(MmDataManager.ExtractFilePath(textElectronicFileFixedLocation.Text)))
            {
                textElectronicFileFixedLocation.ErrorText = "Please specify a valid path and save again.";
                return;
            }

            //If gets here means - gets valid path & as no exception raise hence clear existing error text.
            textElectronicFileFixedLocation.ErrorText = "";

        }

        private void comboManagementSystem_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The handler expects a ComboBoxEdit sender. Index 0 enables the location choice.
            // Index 1 disables the location radio, folder box, browse button and file combo
            // together.
            ComboBoxEdit combo = sender as ComboBoxEdit;
            int selItem = combo.SelectedIndex;

            switch (selItem)
            {

                case 0:
                    //Radio Buttons - Local Directory, Alternative Directory
                    int radiosel = radioManagementSystemFileLocation.SelectedIndex;
                    switch (radiosel)
                    {
                        case 0:
                            //Local Directory
                            textManagementFileLocation.Enabled = false;
                            buttonManagementFileBrowse.Enabled = false;
                            radioManagementSystemFileLocation.Enabled = true;
                            comboManagementSystemFile.Enabled = true;
                            break;
                        case 1:
                            //Alternate Directory
                            //Radio Buttons - Local Directory, Alternative Directory
                            radioManagementSystemFileLocation.Enabled = true;
                            textManagementFileLocation.Enabled = true;
                            buttonManagementFileBrowse.Enabled = true;
                            comboManagementSystemFile.Enabled = true;

                            // Choosing the alternate directory always overwrites the box with the
                            // registry value, replacing any path shown before. With no registry
                            // key, the box is set to null.
                            string managementSystemPath = null;
                            RegistryKey oReg = MmDataManager.GetRegistryKey(false);
                            if (oReg != null)
                            {
                                managementSystemPath = (string)oReg.GetValue("ManagementSystemPath");
                            }

                            textManagementFileLocation.Text = managementSystemPath;

                            // Directory.Exists is false for a null or missing path.
                            // CreateDirectory then either creates the folder or throws, and any
                            // exception is ignored, so the box still shows the registry value.
                            if (!Directory.Exists(managementSystemPath))
                            {
                                try
                                {
                                    if (Directory.CreateDirectory(managementSystemPath) == null)
                                    {
                                        //We can't create management system directory
                                        managementSystemPath = (string)oReg.GetValue("ManagementSystemPath");
                                    }
                                }
                                catch
                                {
                                }
                            }

                            
                            break;
                    }
                    break;
                case 1:
                    radioManagementSystemFileLocation.Enabled = false;
                    textManagementFileLocation.Enabled = false;
                    buttonManagementFileBrowse.Enabled = false;
                    comboManagementSystemFile.Enabled = false;
                    break;

            }


        }

        private void radioManagementSystemFileLocation_SelectedIndexChanged(object sender, EventArgs e)
        {

            //Enable OK button, if it is not enabled.
            if (!btnConfigOK.Enabled)
            {
                btnConfigOK.Enabled = true;
            }

            // The handler expects a RadioGroup sender. It mirrors the alternate directory case of
            // comboManagementSystem_SelectedIndexChanged but leaves the radio and file combo
            // enablement alone.
            RadioGroup radio = sender as RadioGroup;
            switch (radio.SelectedIndex)
            {
                case 0:
                    {
                        //Local Directory
                        textManagementFileLocation.Enabled = false;
                        buttonManagementFileBrowse.Enabled = false;
                    }
                    break;
                case 1:
                    {

                        //Alternate Directory
                        textManagementFileLocation.Enabled = true;
                        buttonManagementFileBrowse.Enabled = true;

                        // As in the combo handler, the registry value replaces the box text, and
                        // folder creation is attempted with any failure ignored.
                        string managementSystemPath = null;
                        RegistryKey oReg = MmDataManager.GetRegistryKey(false);
                        if (oReg != null)
                        {
                            managementSystemPath = (string)oReg.GetValue("ManagementSystemPath");
                        }

                        textManagementFileLocation.Text = managementSystemPath;

                        if (!Directory.Exists(managementSystemPath))
                        {
                            try
                            {
                                if (Directory.CreateDirectory(managementSystemPath) == null)
                                {
                                    //We can't create management system directory
                                    managementSystemPath = (string)oReg.GetValue("ManagementSystemPath");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    break;
            }
        }

        private void buttonManagementFileBrowse_Clicked(object sender, EventArgs e)
        {
            string sCurrDir = textManagementFileLocation.Text;

            BrowseForFolderDialog oFolderBrowse = new BrowseForFolderDialog();

            oFolderBrowse.Title = "Select a folder";
            oFolderBrowse.InitialPath = sCurrDir;
            if (oFolderBrowse.ShowDialog(this.Handle) == DialogResult.OK)
            {
                // A backslash is added only when one is missing. The trim that follows then
                // removes all trailing backslashes, so the box ends up with the chosen path and no
                // trailing separator.
                if (oFolderBrowse.DirectoryPath.EndsWith("\\") || (string.IsNullOrEmpty(oFolderBrowse.DirectoryPath)))
                {
                    textManagementFileLocation.Text = oFolderBrowse.DirectoryPath;
                }
                else
                {
                    textManagementFileLocation.Text = oFolderBrowse.DirectoryPath + "\\";
                }

                //This code is to avoid double slash when clicked at root directory, ex: 'C:/'.
                if (textManagementFileLocation.Text.EndsWith("\\"))
                {
                    textManagementFileLocation.Text = textManagementFileLocation.Text.TrimEnd("\\".ToCharArray());
                }
            }

            // This also runs after Cancel, so the existing text is rechecked.
            if (!ValidatePath(MmDataManager.ExtractFilePath(textManagementFileLocation.Text)))
            {
                textManagementFileLocation.ErrorText = "Please specify a valid path and save again.";
                return;
            }

            //If gets here means - gets valid path & as no exception raise hence clear existing error text.
            textManagementFileLocation.ErrorText = "";
        }

        private void comboSchedRevSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableRevisionSettings();
        }

        private void comboProdOutputSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateReleaseFeatures();
        }

        private void btnDefBrowse_Clicked(object sender, EventArgs e)
        {
            string sCurrDir = textBoxProdOutPath.Text;

            BrowseForFolderDialog oFolderBrowse = new BrowseForFolderDialog(true);

            oFolderBrowse.Title = "Select a folder";
            oFolderBrowse.InitialPath = sCurrDir;
            if (oFolderBrowse.ShowDialog(this.Handle) == DialogResult.OK)
            {
                textBoxProdOutPath.Text = oFolderBrowse.DirectoryPath + "\\";
                //This code is to avoid double slash when clicked at root directory, ex: 'C:/'.
                if (textBoxProdOutPath.Text.EndsWith("\\"))
                {
                    textBoxProdOutPath.Text = textBoxProdOutPath.Text.TrimEnd("\\".ToCharArray());
                }
            }

            // The folder handling matches the other browse buttons, but here the result is
            // reported through DisplayError rather than the editor's own ErrorText.
            if (!ValidatePath(MmDataManager.ExtractFilePath(textBoxProdOutPath.Text)))
            {
                DisplayError.SetError(textBoxProdOutPath, "Please specify a valid path and save again.");
                return;
            }

            //If gets here means - gets valid path & as no exception raise hence clear existing error text.
            DisplayError.SetError(textBoxProdOutPath, "");
        }

        private void btnRevTableBrowse_Clicked(object sender, EventArgs e)
        {

            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Revision Table Template";

            fileDialog.Filter = "Revision table templates (*.xml) | *.xml";
            fileDialog.AddExtension = true;


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;

                // Only the part after the last backslash is kept, so the combo shows the file name
                // rather than the full path.
                int nLastindx = sTemp.LastIndexOf("\\");

                sTemp = sTemp.Substring(nLastindx + 1);

                int totalCount = comboRevTableTemplate.Properties.Items.Count;

                // When the list holds more than five items, totalCount - 5 items are removed by
                // position before the new name is appended. No check is made for a name that is
                // already listed.
                if (totalCount > 5)
                {
                    int itemsToDelete = totalCount - 5;
                    for (int i = 0; i < itemsToDelete; i++)
                    {
                        comboRevTableTemplate.Properties.Items.RemoveAt(i);
                    }
                }

                //Add the new file to combo box
                comboRevTableTemplate.Properties.Items.Add(sTemp);
            }
        }

        private void btnSODBrowse_Clicked(object sender, EventArgs e)
        {

            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Schedule Table on Drawing Template";

            fileDialog.Filter = "Schedule table templates (*.xml) | *.xml";
            fileDialog.AddExtension = true;


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;

                // The steps match btnRevTableBrowse_Clicked: the file name is kept and the combo
                // is trimmed by position before the new name is appended.
                int nLastindx = sTemp.LastIndexOf("\\");

                sTemp = sTemp.Substring(nLastindx + 1);

                int totalCount = comboSODTemplate.Properties.Items.Count;

                if (totalCount > 5)
                {
                    int itemsToDelete = totalCount - 5;
                    for (int i = 0; i < itemsToDelete; i++)
                    {
                        comboSODTemplate.Properties.Items.RemoveAt(i);
                    }
                }

                //Add the new file to combo box
                comboSODTemplate.Properties.Items.Add(sTemp);
            }
        }

        private void btnWtTableBrowse_Clicked(object sender, EventArgs e)
        {

            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Weight Table Template";

            fileDialog.Filter = "Weight table templates (*.xml) | *.xml";
            fileDialog.AddExtension = true;


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;

                // The steps match btnRevTableBrowse_Clicked, applied to the weight table template
                // combo.
                int nLastindx = sTemp.LastIndexOf("\\");

                sTemp = sTemp.Substring(nLastindx + 1);

                int totalCount = comboWeightTableTemplate.Properties.Items.Count;

                if (totalCount > 5)
                {
                    int itemsToDelete = totalCount - 5;
                    for (int i = 0; i < itemsToDelete; i++)
                    {
                        comboWeightTableTemplate.Properties.Items.RemoveAt(i);
                    }
                }

                //Add the new file to combo box
                comboWeightTableTemplate.Properties.Items.Add(sTemp);
            }
        }

        private void btnBrowseSchedTemplate_Clicked(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Report Template";

            // RestoreDirectory makes the dialog restore the process's current directory when it
            // closes, so browsing does not change how later relative paths resolve.
            fileDialog.InitialDirectory = m_sReportTemplateDir;
            fileDialog.RestoreDirectory = true;

            fileDialog.AddExtension = true;
            fileDialog.Filter = "Report Templates (*.repx) | *.repx";


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;


                // The full path is stored. m_aBarSchedRepTemplates and the combo items are
                // appended together, so a combo index also indexes the list, which
                // btnCustSchedTemplate_Clicked relies on. A path already listed is not added
                // again, only selected.
                if (!m_aBarSchedRepTemplates.Contains(sTemp))
                {
                    m_aBarSchedRepTemplates.Add(sTemp);
                    comboSchedRepTemplate.Properties.Items.Add(sTemp);
                }

                //Load the browsed file in combo box.
                comboSchedRepTemplate.EditValue = sTemp;
            }
        }

        private void btnBrowseWgtTemplate_Clicked(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Report Template";

            fileDialog.InitialDirectory = m_sReportTemplateDir;
            fileDialog.RestoreDirectory = true;

            fileDialog.AddExtension = true;
            fileDialog.Filter = "Report Templates (*.repx) | *.repx";


            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;


                // The steps match btnBrowseSchedTemplate_Clicked: the path list and weight report
                // combo are appended in pairs and duplicates are only reselected.
                if (!m_aWeightRepTemplates.Contains(sTemp))
                {
                    m_aWeightRepTemplates.Add(sTemp);
                    comboWeightRepTemplate.Properties.Items.Add(sTemp);
                }

                //Load the browsed file in combo box.
                comboWeightRepTemplate.EditValue = sTemp;
            }
        }

        private void btnBrowseWgtSumTemplate_Clicked(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = "Select a Report Template";

            fileDialog.InitialDirectory = m_sReportTemplateDir;
            fileDialog.RestoreDirectory = true;

            fileDialog.AddExtension = true;
            fileDialog.Filter = "Report Templates (*.repx) | *.repx";


            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sTemp = fileDialog.FileName;


                // The steps match btnBrowseSchedTemplate_Clicked, applied to the weight summary
                // list and its combo.
                if (!m_aWeightSummaryTemplates.Contains(sTemp))
                {
                    m_aWeightSummaryTemplates.Add(sTemp);
                    comboSummaryRepTemplate.Properties.Items.Add(sTemp);
                }

                //Load the browsed file in combo box.
                comboSummaryRepTemplate.EditValue = sTemp;
            }
        }

        private void btnCustSchedTemplate_Clicked(object sender, EventArgs e)
        {
            // The info dialog is shown before any check. The selected index is captured here for
            // the default case below.
            InvokeSpecificInfoDialog(null, (int)HelpInfoResourceRefFile.HelpInfoManager.Resource_EditBarScheduleReport);
            int nSelectedIndex = comboSchedRepTemplate.SelectedIndex;

            String description = comboSchedRepTemplate.Text;

            // Only text ending in "repx" is treated as a file path that must exist. Built-in names
            // such as "BS8666:2005" skip this check.
            if (comboSchedRepTemplate.Text.EndsWith("repx") && !File.Exists(comboSchedRepTemplate.Text))
            {
                MessageBox.Show(
                    string.Format(CultureInfo.InvariantCulture,
                     "The file '{0}' does not exist. Please specify a valid file name",
                        comboSchedRepTemplate.Text),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The combo text picks a built-in designer format. Many cases open only for the listed
            // countries; for any other country nothing is opened, and the handler still goes on to
            // collect created templates.
            switch (description)
            {
                case "BS8666:2005":
                    {
                        if (
                            (MmDataManager.Country == ECountry.UK)
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG))
                        {
                            m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BarScheduleRevision);
                        }

                        break;
                    }

                case "BS8666:2000":
                case "BS4466":
                    {
                        if (
                            (MmDataManager.Country == ECountry.UK)
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG))
                        {
                            m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BarSchedule);
                        }

                        break;
                    }

                case "Bar Schedule Report by Drawing Sheet":
                    {
                        if (
                            (MmDataManager.Country == ECountry.UK)
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG))
                        {
                            // Within the allowed countries the format follows the definition file.
                            // BS8666.def or BS4466.def opens the bar schedule, BS8666-2005.def
                            // opens the revision variant, and any other file opens nothing.
                            if (MmDataManager.DefFileName.Equals("BS8666.def") ||
                                MmDataManager.DefFileName.Equals("BS4466.def"))
                            {
                                m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BarSchedule);
                            }
                            else if (MmDataManager.DefFileName.Equals("BS8666-2005.def"))
                            {
                                m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BarScheduleRevision);
                            }
                        }

                        break;
                    }

                case "Default Bar List":
                case "Bar List Report by Drawing Sheet":
                    {
                        m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.DefaultBarList);
                        break;
                    }

                case "Bar Schedule Report by Member":
                    {
                        if (
                            (MmDataManager.Country == ECountry.UK)
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG))
                        {
                            m_Report.ShowXtraDesignerFormat(
                                EBarScheduleReportTemplate.BarScheduleByMember);
                        }

                        break;
                    }

                case "Bar List Report by Member":
                    {
                        m_Report.ShowXtraDesignerFormat(
                            EBarScheduleReportTemplate.BarListByMember);
                        break;
                    }

                case "Bar Schedule Report by Release":
                    {
                        if (
                            (MmDataManager.Country == ECountry.UK)
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG))
                        {
                            m_Report.ShowXtraDesignerFormat(
                                EBarScheduleReportTemplate.BarSchedByRelease);
                        }

                        break;
                    }

                case "Bar List Report by Release":
                    {
                        m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BarListByRelease);
                        break;
                    }

                case "Bent Bar List Report by Release":
                    {
                        m_Report.ShowXtraDesignerFormat(
                            EBarScheduleReportTemplate.BentBarListByRelease);
                        break;
                    }

                case "Bar Schedule Report":
                    {
                        m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.AdvancedBar);
                        break;
                    }

                case "BS4466 - Dimensioned Sketches":
                case "BS8666:2005 - Dimensioned Sketches":
                case "BS8666:2000 - Dimensioned Sketches":
                    {
                        if (MmDataManager.Country == ECountry.UK)
                        {
                            m_Report.ShowXtraDesignerFormat(
                                EBarScheduleReportTemplate.BarScheduleWithDimensionedSketches);
                        }
                        break;
                    }

                case "Default (Dimensioned Sketches)":
                    {
                        if (MmDataManager.Country == ECountry.SINGAPORE)
                        {
                            m_Report.ShowXtraDesignerFormat(
                                EBarScheduleReportTemplate.DefaultBarScheduleDimensionedSketches);
                        }
                        break;
                    }

                case "IS2502":
                    {
                        if (MmDataManager.Country == ECountry.SINGAPORE)
                        {
                            m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.IS2502);
                        }
                        break;
                    }

                case "BS8666:2020":
                    {
                        // Besides the country, this case needs IsBs86662020Enabled to be true.
                        if (MmDataManager.IsBs86662020Enabled && (MmDataManager.Country == ECountry.UK
                            || (MmDataManager.Country == ECountry.SINGAPORE)
                            || (MmDataManager.Country == ECountry.HONGKONG)))
                        {
                            m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.BS86662020);
                        }
                        break;
                    }
                case "Swedish standard":
                    if ((MmDataManager.Country == ECountry.UK)
                          || (MmDataManager.Country == ECountry.SINGAPORE)
                          || (MmDataManager.Country == ECountry.HONGKONG))
                    {
                        m_Report.ShowXtraDesignerFormat(EBarScheduleReportTemplate.SwedishBarScheduleStandard);
                    }
                    break;

                default:
                    {
                        // Any other text is treated as a custom template. Its path is taken from
                        // m_aBarSchedRepTemplates at the combo's selected index, which holds only
                        // while the list and the combo items stay in the same order.
                        m_Report.ShowXtraDesignerFormat(m_aBarSchedRepTemplates[nSelectedIndex] as string);
                        break;
                    }
            }


            //Check the designer for any custom templates have been created.


            string sNewTemplate = "";
            ArrayList aCreatedTemplates = null;
            // GetCreatedTemplates fills the list by reference. If it leaves the list null, the
            // handler treats that the same as an empty list.
            m_Report.GetCreatedTemplates(ref aCreatedTemplates);

            // After the loop the combo selects the name of the last created template, even when
            // that name was already listed.
            if (aCreatedTemplates != null && aCreatedTemplates.Count > 0)
            {
                for (int i = 0; i < aCreatedTemplates.Count; i++)
                {
                    // A created path is added to the list and the combo together, only when the
                    // combo does not already show its name.
                    sNewTemplate = GetReportTemplateFileName(aCreatedTemplates[i] as string);

                    if (!CheckIfTemplateIsListed((int)EReportType.BarSchedReport, sNewTemplate))
                    {
                        m_aBarSchedRepTemplates.Add(aCreatedTemplates[i]);
                        comboSchedRepTemplate.Properties.Items.Add(sNewTemplate);
                    }
                }

                //Load the new template in combo box.
                comboSchedRepTemplate.EditValue = sNewTemplate;
            }

        }
    }
}
