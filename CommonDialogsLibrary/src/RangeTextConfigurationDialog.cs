using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Class to handle range text configuration settings
    /// </summary>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None)]
    public partial class RangeTextConfigurationDialog : Form
    {
        #region Members

        // Store configurations for display in the dialog
        private Collection<RangeTextConfiguration.RangeTextConfig> _dlgRangeTextConfigList;
        /// <summary>
        /// Returned by ConfigList. It holds the caller's list until OK replaces it with the
        /// dialog's copies.
        /// </summary>
        private Collection<RangeTextConfiguration.RangeTextConfig> _rangeTextConfigList;

        /// <summary>
        /// List of possible range text keywords.
        /// </summary>
        private List<RangeTextKey> _RangeTextKeywordList;

        #endregion

        #region Properties

        /// <summary>
        /// Range text style
        /// </summary>
        public string RangeTextStyle { get; set; }

        /// <summary>
        /// Range text height
        /// </summary>
        public string RangeTextHeight { get; set; }

        /// <summary>
        /// Range text width factor
        /// </summary>
        public string RangeTextWidthFactor { get; set; }

        /// <summary>
        /// Range text config list
        /// </summary>
        public Collection<RangeTextConfiguration.RangeTextConfig> ConfigList
        {
            get { return _rangeTextConfigList; }
        }

        #endregion

        /// <summary>
        /// Initialise range text keyword list.
        /// </summary>
        /// <param name="keyWordList">List of range text keywords</param>
        internal void InitializeKeyWordList(List<RangeTextKey> keyWordList)
        {
            // Must run before InitializeConfigList, which parses the formats against this list.
            try
            {
                _RangeTextKeywordList = keyWordList;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Intialise the list of range texts configurations
        /// </summary>
        /// <param name="configList">List of range text configurations</param>
        internal void InitializeConfigList(Collection<RangeTextConfiguration.RangeTextConfig> configList)
        {
            // InitializeKeyWordList must run first, because GetSelectedKeyWords iterates
            // _RangeTextKeywordList with no null check.
            try
            {
                // The caller's list stays the result until OK, so Cancel returns it unchanged.
                _rangeTextConfigList = configList;

                // Create default collection if input is null
                if (_rangeTextConfigList == null)
                {
                    _rangeTextConfigList = new Collection<RangeTextConfiguration.RangeTextConfig>();
                }

                // Copy values to display in the dialog
                _dlgRangeTextConfigList = new Collection<RangeTextConfiguration.RangeTextConfig>();
                // A null or empty input gives an empty grid.
                if (configList != null && configList.Count > 0)
                {
                    foreach (var textConfig in configList)
                    {
                        // Add space at the end of the keyword only if it is the only range text keyword.
                        // This is to avoid cell editor valdation from removing multiple white spaces from other range text keywords
                        var textFormat1 = GetValidatedFormatForSingleKeyword(textConfig.TextFormat1);
                        var textFormat2 = GetValidatedFormatForSingleKeyword(textConfig.TextFormat2);

                        // New config objects are created, so grid edits never reach the caller's
                        // objects. After OK, ConfigList holds these copies, including any trailing
                        // space added here.
                        _dlgRangeTextConfigList.Add(new RangeTextConfiguration.RangeTextConfig(textConfig.RangeTypeIndex, textFormat1, textConfig.TextAlignment1, textFormat2, textConfig.TextAlignment2));
                    }
                }

                // Display the range texts configurations
                gridRangeTextConfiguration.DataSource = _dlgRangeTextConfigList;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        #region Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        public RangeTextConfigurationDialog()
        {
            InitializeComponent();        
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method will get called when user clicks
        /// on ok button.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">argument</param>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are copied before DialogResult is set, because the caller reads
                // ConfigList and the text properties once the dialog returns OK.
                UpdateSettings();

                // Unlike Cancel, the OK button has no DialogResult set in the designer, so it is
                // set here.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method will get called when user clicks
        /// on cancel button.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">argument</param>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This event is fired when range text configuration dialog
        /// is displayed.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">argument</param>
        private void RangeTextConfigurationDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // RangeTextStyle, RangeTextHeight and RangeTextWidthFactor must be set before the
                // dialog is shown, since they are copied into the editors here.
                InitializeSettings();
                DialogUtility.RestoreDialogSettings(this);
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Ascending indices of the keywords checked when the format cell was entered or last
        /// changed. IsSelectionChanged compares the current checks against this list.
        /// </summary>
        private List<int> _checkedKeywordIndices = new List<int>();

        /// <summary>
        /// This method prepares the actual text format on closing the CheckedComboBoxEdit
        /// showing range text keywords.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void repositoryItemCheckedComboBoxEditTextFormat_Closed(object sender, ClosedEventArgs e)
        {
            try
            {
                // Don't process when selection did not changed
                if (e.CloseMode != PopupCloseMode.Normal || !IsSelectionChanged(sender)) return;

                CheckedComboBoxEdit Combo = (CheckedComboBoxEdit)sender;

                // The value is rebuilt from the checked items in list order with no separator.
                // This drops any order or text set through the reorder button, which is why the
                // method returns early when the checked set is unchanged.
                string strSelections = string.Empty;
                // The new checked set becomes the baseline for the next close.
                _checkedKeywordIndices.Clear();

                for (int index = 0; index < Combo.Properties.Items.Count; index++)
                {
                    if (Combo.Properties.Items[index].CheckState == CheckState.Checked)
                    {
                        strSelections += Combo.Properties.Items[index].Value;
                        _checkedKeywordIndices.Add(index);
                    }
                }

                // If there is only one keyword added then add a space at the end.
                if (_checkedKeywordIndices.Count == 1)
                {
                    strSelections = string.Format(CultureInfo.InvariantCulture, "{0} ", strSelections);
                }

                Combo.EditValue = strSelections;
            }
            catch(Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method prepares the multiline text data on clicking the Edit button.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void repositoryItemCheckedComboBoxEditTextFormat_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Only the second editor button opens the reorder dialog.
                if (e.Button.Index == 1)
                {
                    CheckedComboBoxEdit CheckedComboBoxEditTextFormat = (CheckedComboBoxEdit)sender;

                    string strDisplayText = string.Empty;

                    // Extract keywords to show in the dialog
                    List<RangeTextKey> keywordList = GetSelectedKeyWords(CheckedComboBoxEditTextFormat.EditValue.ToString(), ref strDisplayText);
                    
                    // Skip if only one or no keyword is selected
                    if (keywordList.Count <= 1) return;

                    // Show dialog to reorder the keywords
                    if (ShowRangeTextFormatDialog(ref keywordList))
                    {
                        // Token n takes the n-th keyword of the reordered list, and any text
                        // between tokens stays where it was. For example, "%1-%2" with the two
                        // keywords swapped becomes the second keyword, "-", then the first.
                        int ID = 1;
                        foreach (var row in keywordList)
                        {
                            strDisplayText = strDisplayText.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}", ID), row.KeyWord);
                            ID++;
                        }

                        CheckedComboBoxEditTextFormat.EditValue = strDisplayText;
                    }
                }
            }
            catch(Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method checks the checkbox for the keywords present in the range text format.
        /// Also prepare the updated text format to process.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void repositoryItemCheckedComboBoxEditTextFormat_Enter(object sender, EventArgs e)
        {
            try
            {
                CheckedComboBoxEdit TextEditTextFormat = (CheckedComboBoxEdit)sender;

                string strDisplayText = string.Empty;
                
                // Get the keyword selection in the current row
                var keywordCollection = GetSelectedKeyWords(TextEditTextFormat.EditValue.ToString(), ref strDisplayText);

                // Process the changes
                _checkedKeywordIndices.Clear();

                // The repository item is shared by both format columns and every row. Its check
                // boxes are therefore reset from the text of the cell being entered, and the
                // baseline indices are recorded at the same time.
                for (int i = 0; i < repositoryItemCheckedComboBoxEditTextFormat.Items.Count; i++)
                {
                    if (keywordCollection.Where(row => row.KeyWord.Equals(repositoryItemCheckedComboBoxEditTextFormat.Items[i].Value.ToString(), StringComparison.OrdinalIgnoreCase)).Count() > 0)
                    {
                        repositoryItemCheckedComboBoxEditTextFormat.Items[i].CheckState = CheckState.Checked;
                        _checkedKeywordIndices.Add(i);
                    }
                    else
                    {
                        repositoryItemCheckedComboBoxEditTextFormat.Items[i].CheckState = CheckState.Unchecked;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method validates the row before adding to config list.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event argument</param>
        private void gridViewRangeTextConfiguration_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            try
            {
                // e.RowHandle is used as an index into _dlgRangeTextConfigList. This holds while
                // rows appear in list order, which the disabled sorting, filtering, and row adding
                // and deleting keep.
                RangeTextConfiguration.RangeTextConfig rowData = _dlgRangeTextConfigList[e.RowHandle];

                // If user selects format in textformat1 then system will show textAlignment1 as para.
                if (rowData.TextFormat1.Trim().Length > 0 && rowData.TextAlignment1.Trim().Length == 0)
                {
                    // The first entry of the alignment combo serves as the default alignment.
                    rowData.TextAlignment1 = repositoryItemComboBoxRangeTextAlignment.Items[0].ToString();
                }
                else if (rowData.TextFormat2.Trim().Length > 0 && rowData.TextAlignment2.Trim().Length == 0)
                {
                    rowData.TextAlignment2 = repositoryItemComboBoxRangeTextAlignment.Items[0].ToString();
                }
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method initializes the settings.
        /// </summary>
        private void InitializeSettings()
        {
            try
            {
                // Set dialog icon
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                // If the embedded icon is missing, the designer's icon stays.
                if (manifestResourceStream != null)
                {
                    Icon newIcon = new Icon(manifestResourceStream);
                    Icon = newIcon;
                }

                InitializeRangeTextKeywordList();

                // Drawing settings
                textEditRangeTextStyle.EditValue = RangeTextStyle;
                textEditRangeTextHeight.EditValue = RangeTextHeight;
                textEditRangeTextWidthFactor.EditValue = RangeTextWidthFactor;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method will update settings from the dialog controls.
        /// </summary>
        private void UpdateSettings()
        {
            // Hands the dialog's copies to ConfigList. The three drawing settings are taken as
            // typed text.
            try
            {
                // Update config list
                _rangeTextConfigList = _dlgRangeTextConfigList;

                // Drawing settings
                RangeTextStyle = textEditRangeTextStyle.Text;
                RangeTextHeight = textEditRangeTextHeight.Text;
                RangeTextWidthFactor = textEditRangeTextWidthFactor.Text;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Dislay range texts keywords in repository control.
        /// </summary>
        private void InitializeRangeTextKeywordList()
        {
            try
            {
                repositoryItemCheckedComboBoxEditTextFormat.Items.Clear();

                // A null keyword list leaves the format editors with no items.
                if (_RangeTextKeywordList == null) return;
                // Each item's value is the bare keyword, which the Closed handler concatenates
                // into the format. The "DisplayValue (KeyWord)" text is only shown in the list.
                foreach (RangeTextKey keywordRow in _RangeTextKeywordList)
                {
                    // Item value is range text keyword itself
                    string keyword = keywordRow.KeyWord;

                    // Display only for display purpose
                    string displayVal = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", keywordRow.DisplayValue, keywordRow.KeyWord);

                    // Add each range text keyword to list of keywords displayed in configuration dialog
                    repositoryItemCheckedComboBoxEditTextFormat.Items.Add(keyword, displayVal);
                }
            }
            catch(Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// This method will show the range text format dialog.
        /// </summary>
        private bool ShowRangeTextFormatDialog(ref List<RangeTextKey> selectedKeyWordList)
        {
            RangeTextConfiguration.RangeTextFormatDialog rangeTextFormatDialog = null;
            try
            {
                Collection<RangeTextConfiguration.RangeTextFormat> rangeTextKeywordList = new Collection<RangeTextConfiguration.RangeTextFormat>();

                // Copy range text keywords from selected text format to range text list
                int iSerialNum = 0;
                for (int index = 0; index < selectedKeyWordList.Count; index++)
                {
                    // UId and the second id both start at the list position, 0 to n-1.
                    rangeTextKeywordList.Add(new RangeTextConfiguration.RangeTextFormat(iSerialNum, iSerialNum, selectedKeyWordList[index].DisplayValue, selectedKeyWordList[index].KeyWord));
                    iSerialNum++;
                }

                rangeTextFormatDialog = new RangeTextConfiguration.RangeTextFormatDialog(rangeTextKeywordList);
                rangeTextFormatDialog.DialogTitle = Text;

                // Process the new keyword list only if user clicks on OK button of RangeTextFormatDialog dialog.
                if (rangeTextFormatDialog.ShowDialog() == DialogResult.OK)
                {
                    selectedKeyWordList.Clear();
                    // The new order is read from the UId of the same RangeTextFormat objects
                    // handed to the dialog. The list is replaced only on OK.
                    foreach (var row in rangeTextKeywordList.OrderBy(row => row.UId))
                    {
                        selectedKeyWordList.Add(new RangeTextKey(row.Keyword, row.DisplayText));
                    }
                    return true;
                }

                return false;
           }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
            finally
            {
                // A form shown with ShowDialog is not disposed by closing it, so it is disposed
                // here.
                if (rangeTextFormatDialog != null)
                {
                    rangeTextFormatDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Add a space at the end of the keyword only if it is the only range text keyword.
        /// This is to avoid cell editor valdation from removing multiple white spaces from
        /// other range text keywords
        /// </summary>
        /// <param name="textFormat">Text format containing keyword</param>
        /// <returns>Formatted Text</returns>
        private string GetValidatedFormatForSingleKeyword(string textFormat)
        {
            try
            {
                string alteredRangeTextFormat = string.Empty;
                // alteredRangeTextFormat is only scratch space for the keyword count. Formats with
                // zero or several keywords are returned unchanged.
                if (GetSelectedKeyWords(textFormat, ref alteredRangeTextFormat).Count == 1)
                {
                    alteredRangeTextFormat = string.Format(CultureInfo.InvariantCulture, "{0} ", textFormat);
                }
                else
                {
                    alteredRangeTextFormat = textFormat;
                }

                return alteredRangeTextFormat;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Get list of select range text keywords from range text format and also list of updated range text keyword in passed rangeTextformat.
        /// </summary>
        /// <param name="rangeTextFormat">Range text Format</param>
        /// <param name="alteredRangeTextFormat">Range Text Format with keyword replaced with special token for easily splitting the string</param>
        /// <returns>Collection of selected range text keywords</returns>
        private List<RangeTextKey> GetSelectedKeyWords(string rangeTextFormat, ref string alteredRangeTextFormat)
        {
            try
            {
                alteredRangeTextFormat = rangeTextFormat;

                // To find keywords is rangetext format we replace all range text keywords with '$'
                // Skip appending range text keyword which start with other smaller keyword.
                // Eg: for format '#REVMARK ', system will obtain replaced string '#REVMAR$K '. We should skip appending '#REVMAR' in list.
                foreach (RangeTextKey dictionary in _RangeTextKeywordList)
                {
                    // Every keyword found gets a "$" appended to mark where it ends. When one
                    // keyword contains another, the later Replace also changes text that was
                    // already marked, so the order of _RangeTextKeywordList changes the result.
                    if (alteredRangeTextFormat.Contains(dictionary.KeyWord))
                    {
                        alteredRangeTextFormat = alteredRangeTextFormat.Replace(dictionary.KeyWord, string.Format(CultureInfo.InvariantCulture, "{0}$", dictionary.KeyWord));
                    }
                }

                int iPrev = -1;
                int iTokenNumbr = 0;
                List<RangeTextKey> keywordList = new List<RangeTextKey>();

                // Now extract keyword and update range text format
                for (int iCntr = 0; alteredRangeTextFormat.Contains("$") && iCntr <= alteredRangeTextFormat.Length; iCntr++)
                {
                    // iPrev holds the last "$" seen. A candidate keyword is the text from that "$"
                    // up to, but not including, the next "$". It must equal a KeyWord, ignoring
                    // case, to be accepted.
                    iPrev = -1;

                    for (int j = 0; j < alteredRangeTextFormat.Length; j++)
                    {
                        if (alteredRangeTextFormat.Substring(j).StartsWith("$", StringComparison.OrdinalIgnoreCase))
                        {
                            if (iPrev > -1)
                            {
                                iTokenNumbr++;
                                int iLength = j - iPrev;
                                string keyWord = alteredRangeTextFormat.Substring(iPrev, iLength);
                                string displayValue = _RangeTextKeywordList.Where(row => row.KeyWord.Equals(keyWord, StringComparison.OrdinalIgnoreCase)).Select(row => row.DisplayValue).FirstOrDefault();
                                if (string.IsNullOrEmpty(displayValue)) continue;

                                keywordList.Add(new RangeTextKey(keyWord, displayValue));
                                // Every occurrence of the keyword and its "$" is replaced, so a
                                // keyword used twice gives one list entry and one token. For
                                // example, two keywords separated by a space end as "%1 %2", with
                                // the list holding them in that order.
                                alteredRangeTextFormat = alteredRangeTextFormat.Replace(alteredRangeTextFormat.Substring(iPrev, iLength + 1), string.Format(CultureInfo.InvariantCulture, "%{0}", iTokenNumbr));
                                break;
                            }

                            iPrev = j;
                        }
                    }
                }

                return keywordList;
            }
            catch(Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Get list of checked item indices
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <returns>List of indices</returns>
        static List<int> GetCheckedIndices(object sender)
        {
            try
            {
                CheckedComboBoxEdit Combo = (CheckedComboBoxEdit)sender;
                List<int> checkedIndices = new List<int>();

                for (int index = 0; index < Combo.Properties.Items.Count; index++)
                {
                    if (Combo.Properties.Items[index].CheckState == CheckState.Checked)
                    {
                        checkedIndices.Add(index);
                    }
                }

                checkedIndices.Sort();
                return checkedIndices;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Indicates if checked combo box selection is changed.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <returns>True if changed otherwise false</returns>
        bool IsSelectionChanged(object sender)
        {
            try
            {
                // Both lists are in ascending order, so comparing them element by element is
                // enough.
                List<int> checkedItemIndices = GetCheckedIndices(sender);
                if (checkedItemIndices.Count != _checkedKeywordIndices.Count)
                {
                    return true;
                }

                // Check if list of indices are different
                if (_checkedKeywordIndices.Count == checkedItemIndices.Count)
                {
                    for (int i = 0; i < _checkedKeywordIndices.Count; i++)
                    {
                        if (checkedItemIndices[i] != _checkedKeywordIndices[i])
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception exception)
            {
                throw new MmException(exception.Message, exception);
            }
        }
        #endregion

        private void RangeTextConfigurationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and the title bar close button.
            DialogUtility.SaveDialogSettings(this);
        }
    }
}
