using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary.RangeTextConfiguration
{
    [Guid("60EBAF8C-E6F0-400B-86FC-4E186454F0BA")]
    [ProgId("CommonDialogsLibrary.RangeTextConfigurationDialogManager.25.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RangeTextConfigurationDialogManager : IRangeTextConfigurationDialog, IDisposable
    {
        private RangeTextConfigurationDialog _rangeTextConfigurationDlg;
        /// <summary>
        /// Stays false until a dialog has closed with a result other than Cancel, and is set again
        /// on every display.
        /// </summary>
        private bool _dialogStatus;

        #region IDisposable Members

        /// <summary>
        /// Disposes of any resources (other than memory) used by the
        /// class.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_rangeTextConfigurationDlg != null)
                {
                    _rangeTextConfigurationDlg.Dispose();
                }
            }
        }

        #endregion IDisposable Members

        #region RangeTextConfigurationDialogManager Members

        /// <summary>
        /// Specifies a title for the dialog displayed by the dialog box.
        /// </summary>
        public string DialogTitle { get; set; }

        /// <summary>
        /// Gets or sets the text style of Ranges.
        /// </summary>
        public string RangeTextStyle { get; set; }

        /// <summary>
        /// Gets or sets the height of the text of Ranges.
        /// </summary>
        public string RangeTextHeight { get; set; }

        /// <summary>
        /// Gets or sets the Width factor of the text of Ranges.
        /// </summary>
        public string RangeTextWidthFactor { get; set; }

        private System.Collections.Generic.List<RangeTextKey> _rangeTextKeys = new System.Collections.Generic.List<RangeTextKey>();
        private System.Collections.ObjectModel.Collection<RangeTextConfig> _rangeTextConfigList;

        /// <summary>
        /// To Display text formating Dialog
        /// </summary>
        public void DisplayDialog()
        {
            try
            {
                // The form is created and filled only on the first call. Later calls reuse it with
                // whatever state the user left, and keywords or rows added afterwards are not
                // copied into it.
                if (_rangeTextConfigurationDlg == null)
                {
                    _rangeTextConfigurationDlg = new RangeTextConfigurationDialog();
                    InitializeDialogSettings();
                }

                // Look for the host CAD's managed assembly among those already loaded so the
                // dialog can be shown through its modal call; the first match that works ends the
                // method.
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Module mdl = a.GetModule("acmgd.dll");
                    if (mdl == null)
                        continue;

                    Type typeAcAp = mdl.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    if (typeAcAp == null)
                        continue;

                    Type t = _rangeTextConfigurationDlg.GetType();
                    // The lookup passes the dialog's own type, so the default binder can also
                    // match an overload whose parameter is a base type such as Form.
                    MethodInfo showModalDialogMethod = typeAcAp.GetMethod("ShowModalDialog", new Type[] { t });
                    if (showModalDialogMethod == null)
                        continue;

                    //We should find ShowModal(Form) overload
                    if (showModalDialogMethod.Name != "ShowModalDialog")
                        continue;
                    object[] parameters = new object[] { _rangeTextConfigurationDlg };
                    // The method is static, so it is invoked with a null target. Only Cancel
                    // leaves the stored properties untouched; any other result copies the dialog
                    // values back.
                    if ((DialogResult)showModalDialogMethod.Invoke(null, parameters) == DialogResult.Cancel)
                        _dialogStatus = false;
                    else
                    {
                        UpdateDialogSettigs();
                        _dialogStatus = true;
                    }

                    return; //Work done. ShowModal Invoked
                }

                //Above logic failed.Execute the regular way
                if (_rangeTextConfigurationDlg.ShowDialog() == DialogResult.Cancel)
                    _dialogStatus = false;
                else
                {
                    UpdateDialogSettigs();
                    _dialogStatus = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure reaches COM callers as MmException carrying the original message
                // and inner exception.
                throw new MmException(ex.Message, ex);
            }
        }

        private void UpdateDialogSettigs()
        {
            try
            {
                RangeTextStyle = _rangeTextConfigurationDlg.RangeTextStyle;
                RangeTextHeight = _rangeTextConfigurationDlg.RangeTextHeight;
                RangeTextWidthFactor = _rangeTextConfigurationDlg.RangeTextWidthFactor;
                // The dialog's list replaces the one built through AddConfigItem, so GetConfigItem
                // returns the edited rows after a confirmed dialog.
                _rangeTextConfigList = _rangeTextConfigurationDlg.ConfigList;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// To Add Range Text format keyword
        /// </summary>
        /// <param name="keyword">Range Text Format Keyword</param>
        /// <param name="displayValue">Range Text Format Keyword Display value</param>
        /// <returns>True if every thing went fine. False, if error occured</returns>
        public bool AddRangeTextFormatKeyword(string keyword, string displayValue)
        {
            try
            {
                // Duplicates are kept. The call returns true on success, and failures surface as
                // MmException rather than false.
                _rangeTextKeys.Add(new RangeTextKey(keyword, displayValue));
                return true;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// To Add Config item to dialog
        /// </summary>
        /// <param name="rangeType">Range Type value</param>
        /// <param name="textFormat1">Text format 1 keyword to be updated against selected Range item</param>
        /// <param name="textAlignment1">Text format 1 Alignment to be updated against selected Range item</param>
        /// <param name="textFormat2">Text format 2 keyword to be updated against selected Range item</param>
        /// <param name="textAlignment2">Text format 2 Alignment to be updated against selected Range item</param>
        /// <returns>True if every thing went fine. False, if error occured</returns>
        public bool AddConfigItem(RangeType rangeType, string textFormat1, string textAlignment1, string textFormat2, string textAlignment2)
        {
            try
            {
                // The list is created on first use. If no row was ever added, the dialog receives
                // a null list.
                if (_rangeTextConfigList == null)
                {
                    _rangeTextConfigList = new System.Collections.ObjectModel.Collection<RangeTextConfig>();
                }
                // Rows are appended without a duplicate check. The enum's underlying value is
                // stored, matching the (Int32) cast used by GetConfigItem. For example, a
                // RangeType of value 2 is stored as 2 and found again with 2.
                _rangeTextConfigList.Add(new RangeTextConfig(Convert.ToInt32(rangeType, CultureInfo.InvariantCulture),
                                                             textFormat1, textAlignment1,
                                                             textFormat2, textAlignment2));

                return true;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// To Get Config item from dialog
        /// </summary>
        /// <param name="rangeType">Range Type value</param>
        /// <param name="textFormat1">Text format 1 keyword to be updated against selected Range item</param>
        /// <param name="textAlignment1">Text format 1 Alignment to be updated against selected Range item</param>
        /// <param name="textFormat2">Text format 2 keyword to be updated against selected Range item</param>
        /// <param name="textAlignment2">Text format 2 Alignment to be updated against selected Range item</param>
        /// <returns>True if every thing went fine. False, if error occured</returns>
        public bool GetConfigItem(RangeType rangeType, ref string textFormat1, ref string textAlignment1, ref string textFormat2, ref string textAlignment2)
        {
            try
            {
                //If list is null or empty return false
                if ((_rangeTextConfigList == null) || (_rangeTextConfigList.Count == 0))
                    return false;

                //Get the config instance based on the range type
                var config = _rangeTextConfigList.Where((row) => row.RangeTypeIndex == (Int32)rangeType).FirstOrDefault();

                //If no config found return false;
                if (config == null)
                    return false;

                //Assign the ref attributes
                textFormat1 = config.TextFormat1.Trim();
                textAlignment1 = config.TextAlignment1.Trim();
                textFormat2 = config.TextFormat2.Trim();
                textAlignment2 = config.TextAlignment2.Trim();

                return true;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void InitializeDialogSettings()
        {
            try
            {
                // Properties set before the first display are pushed into the form here. The
                // form's values are read back only after a confirmed close.
                _rangeTextConfigurationDlg.Text = DialogTitle;
                _rangeTextConfigurationDlg.InitializeKeyWordList(_rangeTextKeys);
                _rangeTextConfigurationDlg.InitializeConfigList(_rangeTextConfigList);
                _rangeTextConfigurationDlg.RangeTextStyle = RangeTextStyle;
                _rangeTextConfigurationDlg.RangeTextHeight = RangeTextHeight;
                _rangeTextConfigurationDlg.RangeTextWidthFactor = RangeTextWidthFactor;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        #endregion RangeTextConfigurationDialogManager Members

        #region IDialogStatus Members

        /// <summary>
        /// To Get Dialog Status
        /// </summary>
        public bool DialogStatus
        {
            get { return _dialogStatus; }
        }

        #endregion IDialogStatus Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
