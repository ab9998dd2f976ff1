using System.Collections.ObjectModel;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonDialogsLibrary.CouplerConfiguration;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    #region Coupler Symbol Configuration Dialog.

    /// <summary>
    /// Displays the coupler symbol configuration dialog.
    /// <remarks>
    /// Coupler symbol configuration dialog screen includes configuring symbols.
    /// </remarks>
    /// </summary>
    public partial class CouplerSymbolConfigurationDialog : Form
    {
        #region Private Fields

        private Collection<CouplerSymbol> _couplerSymbols;
        private Collection<CouplerSymbol> _dlgCouplerSymbols;

        /// <summary>
        /// Sets standard symbol rows count.
        /// </summary>
        private const int StandardSymbolRowsCount = 3;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Get or set dialog box title.
        /// </summary>
        public String DialogTitle { get; set; }
        /// <summary>
        /// Get or set installed path.
        /// </summary>
        public String InstalledPath { get; set; }
        /// <summary>
        /// Get or set help key.
        /// </summary>
        public String HelpKey { get; set; }
        /// <summary>
        /// Get or set default symbol folder.
        /// </summary>
        public String DefaultSymbolFolder { get; set; }

        /// <summary>
        /// This property gets coupler symbol configuration.
        /// </summary>
        public Collection<CouplerSymbol> CouplerSymbols { get { return _couplerSymbols; } }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="couplerSymbols">Coupler symbols</param>
        public CouplerSymbolConfigurationDialog(Collection<CouplerSymbol> couplerSymbols)
        {
            try
            {
                // Only the reference is kept here. The working copy is built on Load.
                _couplerSymbols = couplerSymbols;

                InitializeComponent();
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown as MmException, keeping the message and the original as
                // the inner exception.
                throw new MmException(ex.Message, ex);
            }
        }

        #endregion Constructor

        #region Private Methods

        #region Events.

        /// <summary>
        /// To restore the dialog box settings
        /// </summary>
        private void CouplerSymbolConfigurationDialog_Load(object sender, EventArgs e)
        {
            // The grid is filled on Load, not in the constructor. That way DialogTitle,
            // DefaultSymbolFolder and the other properties set after construction are already in
            // effect.
            InitializeSettings();
            DialogUtility.RestoreDialogSettings(this);
        }

        /// <summary>
        /// Symbol Add logic
        /// </summary>
        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddCouplerSymbol();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Symbol Update logic
        /// </summary>
        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateCouplerSymbol();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Symbol Delete logic
        /// </summary>
        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteCouplerSymbol();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Saves Symbol configuration
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only OK swaps the working list in. After that, CouplerSymbols returns the edited
                // copy rather than the collection passed to the constructor.
                _couplerSymbols = _dlgCouplerSymbols;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cancels symbol configuration changes
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Displays the symbols Help
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                //Set installed path to use with HtmlHelp.
                Help.SetInstalledPath(InstalledPath);
                //Show and set html file reference for help.
                Help.ShowHelp(Handle, HelpKey);
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }	
        }

        /// <summary>
        /// Coupler symbol order swapping Up
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                MoveSelectedRowUp();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Coupler symbol order swapping Down
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                MoveSelectedRowDown();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// To Select row using rules by symbol Update and Delete property
        /// </summary>
        private void gridViewCouplerSymbolConfiguration_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Select the row.
                CouplerSymbol selectedCouplerSymbol = _dlgCouplerSymbols[gridViewCouplerSymbolConfiguration.FocusedRowHandle];
                
                simpleButtonDelete.Enabled = selectedCouplerSymbol.AllowDelete;
                
                simpleButtonUpdate.Enabled = selectedCouplerSymbol.AllowUpdate;

                ValidateUpAndDownKeys();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        #endregion Events.

        /// <summary>
        /// Creating Coupler Symbol Screen when it appears on UI.
        /// </summary>
        /// <remarks>
        /// 1. Loading dialog setting and defaults and create symbols
        /// </remarks>
        private void InitializeSettings()
        {
            //Set Icon.
            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
            // Without the embedded icon resource, the form keeps its default icon.
            if (iconStream != null)
            {
                Icon dialogIcon = new Icon(iconStream);
                Icon = dialogIcon;
            }

            //Set title.
            Text = DialogTitle;

            InitializeCouplerSymbols();

        }

        /// <summary>
        /// Coupler Symbol screen includes displaying and maintainence Coupler Symbol details
        /// </summary>
        private void InitializeCouplerSymbols()
        {
            // The working list is reused and cleared, so loading again does not duplicate rows.
            if (_dlgCouplerSymbols == null || ReferenceEquals(_dlgCouplerSymbols, _couplerSymbols))
            {
                _dlgCouplerSymbols = new Collection<CouplerSymbol>();
            }
            else
            {
                _dlgCouplerSymbols.Clear();
            }
            
            if (_couplerSymbols != null && _couplerSymbols.Count > 0)
            {
                foreach (CouplerSymbol couplerSymbol in _couplerSymbols)
                {
                    // Each symbol is copied into the working list, so edits never touch the
                    // caller's objects. Cancel therefore leaves CouplerSymbols exactly as it was
                    // passed in.
                    _dlgCouplerSymbols.Add(new CouplerSymbol(couplerSymbol.SymbolNumber, couplerSymbol.SymbolFileName, couplerSymbol.SymbolName, couplerSymbol.SymbolType, couplerSymbol.AllowUpdate, couplerSymbol.AllowDelete));
                }
            }

            //Refresh the datasource
            gridCouplerSymbolConfiguration.DataSource = _dlgCouplerSymbols;
        }

        /// <summary>
        /// To Browse and get the symbol file name
        /// </summary>
        private bool GetCouplerSymbolFileName(CouplerSymbol couplerSymbol, string defaultCouplerSymbolFolder, string defaultCouplerSymbolFileName, ref string newCouplerSymbolFileName)
        {
            try
            {
                // The output is cleared first, so every false return leaves it empty.
                newCouplerSymbolFileName = String.Empty;

                // Browse for symbol file.
                string couplerSymbolFileName = BizUtility.GetOpenFileName(defaultCouplerSymbolFileName,
                                                                          CouplerConfigurationResource.File_Extension_Coupler_Symbol_FileName,
                                                                          CouplerConfigurationResource.File_Filter_Coupler_Symbol_FileName,
                                                                          defaultCouplerSymbolFolder);
                // This also covers a cancelled browse, because File.Exists is false for an empty
                // or null path.
                if (!File.Exists(couplerSymbolFileName))
                {
                    return false;
                }

                //If symbol selected is under default symbol folder, then remove the path details and keep only the file name.
                if (Path.GetDirectoryName(couplerSymbolFileName).Equals(Path.GetDirectoryName(DefaultSymbolFolder), StringComparison.OrdinalIgnoreCase))
                {
                    couplerSymbolFileName = Path.GetFileName(couplerSymbolFileName);
                }

                String newSymbolName = couplerSymbol.SymbolName;

                // Only user-defined symbols (type None) take their name from the file. Standard
                // types keep the name they already have.
                if (couplerSymbol.SymbolType == Convert.ToInt32(CouplerSymbolTypeEnum.None, CultureInfo.InvariantCulture))
                {
                    newSymbolName = Path.GetFileNameWithoutExtension(couplerSymbolFileName);
                }
                // Validate already exists
                if (_dlgCouplerSymbols.Where(row => row.SymbolType == couplerSymbol.SymbolType && row != couplerSymbol).
                    Where(row => row.SymbolFileName.Equals(couplerSymbolFileName, StringComparison.OrdinalIgnoreCase) ||
                                 Path.GetFileNameWithoutExtension(row.SymbolFileName).Equals(newSymbolName, StringComparison.OrdinalIgnoreCase)).Count() == 0)
                {
                    newCouplerSymbolFileName = couplerSymbolFileName;

                    return true;
                }
                else
                {
                    MessageBox.Show(CouplerConfigurationResource.Error_Duplicate_Coupler_Symbol_Name,
                                    DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds a new coupler symbol
        /// </summary>
        private bool AddCouplerSymbol()
        {
            string couplerSymbolFileName = string.Empty;

            CouplerSymbol selectedCouplerSymbol = new CouplerSymbol();

            // The type is set to None before browsing so the duplicate check runs against the
            // user-defined rows and the name comes from the file.
            selectedCouplerSymbol.SymbolType = Convert.ToInt32(CouplerSymbolTypeEnum.None, CultureInfo.InvariantCulture);

            // Browse for symbol file.
            if (!GetCouplerSymbolFileName(selectedCouplerSymbol, DefaultSymbolFolder, String.Empty, ref couplerSymbolFileName))
            {
                return false;
            }

            // The new number relies on that same gap-free sequence: with five rows the new symbol
            // gets "6".
            selectedCouplerSymbol.SymbolNumber = (_dlgCouplerSymbols.Count + 1).ToString(CultureInfo.InvariantCulture);
            selectedCouplerSymbol.SymbolName = Path.GetFileNameWithoutExtension(couplerSymbolFileName);
            selectedCouplerSymbol.SymbolFileName = couplerSymbolFileName;
            // Symbols added here are always user symbols and may be replaced or removed.
            selectedCouplerSymbol.AllowDelete = true;
            selectedCouplerSymbol.AllowUpdate = true;

            _dlgCouplerSymbols.Add(selectedCouplerSymbol);
            gridCouplerSymbolConfiguration.RefreshDataSource();

            ValidateUpAndDownKeys();

            return true;
        }

        /// <summary>
        /// Updating coupler symbol file name
        /// </summary>
        private bool UpdateCouplerSymbol()
        {
            string couplerSymbolFileName = string.Empty;

            CouplerSymbol selectedCouplerSymbol = _dlgCouplerSymbols[gridViewCouplerSymbolConfiguration.FocusedRowHandle];
            // A symbol stored as a bare file name has an empty directory. For example, "A.dwg"
            // gives "". The browse then falls back to DefaultSymbolFolder.
            string defaultFolder = Path.GetDirectoryName(selectedCouplerSymbol.SymbolFileName);

            if (defaultFolder.Trim().Length == 0)
            {
                defaultFolder = DefaultSymbolFolder;
            }

            // Update the selected symbol file.
            if (!GetCouplerSymbolFileName(selectedCouplerSymbol, defaultFolder, selectedCouplerSymbol.SymbolFileName, ref couplerSymbolFileName))
            {
                return false;
            }

            selectedCouplerSymbol.SymbolFileName = couplerSymbolFileName;

            // The same rule applies on Update: a standard-type symbol keeps its name when its file
            // is replaced.
            if (selectedCouplerSymbol.SymbolType == Convert.ToInt32(CouplerSymbolTypeEnum.None, CultureInfo.InvariantCulture))
            {
                selectedCouplerSymbol.SymbolName = Path.GetFileNameWithoutExtension(couplerSymbolFileName);
            }

            gridCouplerSymbolConfiguration.RefreshDataSource();

            return true;
        }

        /// <summary>
        /// Deleting row from coupler symbol
        /// </summary>
        private bool DeleteCouplerSymbol()
        {
            // Get the deleted row's symbol number.
            int rowNo = Convert.ToInt32(_dlgCouplerSymbols[gridViewCouplerSymbolConfiguration.FocusedRowHandle].SymbolNumber, CultureInfo.InvariantCulture);

            // Delete the selected row
            _dlgCouplerSymbols.RemoveAt(gridViewCouplerSymbolConfiguration.FocusedRowHandle);

            // Reassign the symbol number.
            foreach (CouplerSymbol couplerSymbol in _dlgCouplerSymbols)
            {
                int number = Convert.ToInt32(couplerSymbol.SymbolNumber, CultureInfo.InvariantCulture);

                if (number >= rowNo)
                {
                    couplerSymbol.SymbolNumber = (number - 1).ToString(CultureInfo.InvariantCulture);
                }
            }

            gridCouplerSymbolConfiguration.RefreshDataSource();

            ValidateUpAndDownKeys();

            return true;
        }

        /// <summary>
        /// Moves the selected row up
        /// </summary>
        private void MoveSelectedRowUp()
        {
            int recordIndex = gridViewCouplerSymbolConfiguration.FocusedRowHandle;

            // To Validate whether first row have selected or not.
            // Assumed that number of standard symbol displayed is 3.
            if (recordIndex <= StandardSymbolRowsCount)
            {
                return;
            }

            if (_dlgCouplerSymbols.Count <= (recordIndex - 1))
            {
                return;
            }

            SwapCouplerSymbols(recordIndex, recordIndex - 1);
        }

        /// <summary>
        /// Moves the selected row down
        /// </summary>
        private void MoveSelectedRowDown()
        {
            int recordIndex = gridViewCouplerSymbolConfiguration.FocusedRowHandle;

            // To Validate whether first row have selected or not.
            // Assumed that number of standard symbol displayed is 3.
            if (recordIndex < StandardSymbolRowsCount)
            {
                return;
            }
            
            // Check whether selected row is there.
            if (_dlgCouplerSymbols.Count <= (recordIndex + 1))
            {
                return;
            }

            SwapCouplerSymbols(recordIndex, recordIndex + 1);
        }
        
        /// <summary>
        /// Coupler symbol order swapping
        /// </summary>
        private void SwapCouplerSymbols(int row1Index, int row2Index)
        {
            CouplerSymbol row1Symbol = _dlgCouplerSymbols[row1Index];
            CouplerSymbol row2Symbol = _dlgCouplerSymbols[row2Index];

            _dlgCouplerSymbols[row1Index] = row2Symbol;
            _dlgCouplerSymbols[row2Index] = row1Symbol;

            // The numbers are swapped back as well, so each position keeps its number. Only the
            // files and names move between the two rows.
            string row1SymbolNumber = row1Symbol.SymbolNumber;
            row1Symbol.SymbolNumber = row2Symbol.SymbolNumber;
            row2Symbol.SymbolNumber = row1SymbolNumber;

            gridCouplerSymbolConfiguration.RefreshDataSource();
            // Focus follows the moved row, so repeated clicks keep moving the same symbol. The
            // focus change raises FocusedRowChanged, which refreshes the button states.
            gridViewCouplerSymbolConfiguration.FocusedRowHandle = row2Index;
        }
        
        /// <summary>
        /// Enables or disables the move up and move down buttons
        /// </summary>
        private void ValidateUpAndDownKeys()
        {
            int recordIndex = gridViewCouplerSymbolConfiguration.FocusedRowHandle;

            // To Validate whether first row have selected or not.
            // Assumed that number of standard symbol displayed is 3.
            const int standardSymbolCount = StandardSymbolRowsCount + 1;

            int lastRowindex = _dlgCouplerSymbols.Count() - 1;

            // To disable both and validate whether first row have selected or not.
            if (recordIndex < StandardSymbolRowsCount || _dlgCouplerSymbols.Count() == standardSymbolCount)
            {
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = false;
            }

            // Validate last row
            else if (recordIndex == lastRowindex)
            {
                buttonMoveUp.Enabled = true;
                buttonMoveDown.Enabled = false;
            }

            // To Validate whether second row have selected or not.
            // Assumed that starting from 2nd row symbol up movement can be enabled.
            else if (recordIndex == StandardSymbolRowsCount)
            {
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = true;
            }

            // rest condition
            else
            {
                buttonMoveUp.Enabled = true;
                buttonMoveDown.Enabled = true;
            }
        }
        
        #endregion Private Methods

        /// <summary>
        /// Closing Coupler Symbol Configuration dialog
        /// </summary>
        private void CouplerSymbolConfigurationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window settings are saved on every close, whether the user pressed OK or Cancel.
            DialogUtility.SaveDialogSettings(this);
        }
    }
    #endregion
    #region Coupler Symbol.
    /// <summary>
    /// CouplerSymbol class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class CouplerSymbol
    {
        /// <summary>
        /// This property gets or sets SymbolNumber.
        /// </summary>
        public String SymbolNumber { get; set; }
        /// <summary>
        /// This property gets or sets SymbolFileName.
        /// </summary>
        public String SymbolFileName { get; set; }
        /// <summary>
        /// This property gets or sets SymbolName.
        /// </summary>
        public String SymbolName { get; set; }
        /// <summary>
        /// This property gets or sets SymbolType.
        /// </summary>
        public int SymbolType { get; set; }
        /// <summary>
        /// This property gets or sets AllowUpdate.
        /// </summary>
        public bool AllowUpdate { get; set; }
        /// <summary>
        /// This property gets or sets AllowDelete.
        /// </summary>
        public bool AllowDelete { get; set; }
        #region Constructor.
        /// <summary>
        /// Constructor CouplerSymbol.
        /// </summary>
        public CouplerSymbol()
        {
        }
        /// <summary>
        /// Constructor CouplerSymbol.
        /// </summary>
        public CouplerSymbol(String symbolNumber, String symbolFileName, String symbolName, int symbolType, bool allowUpdate, bool allowDelete)
        {
            SymbolNumber = symbolNumber;
            SymbolFileName = symbolFileName;
            SymbolName = symbolName;
            SymbolType = symbolType;
            AllowUpdate = allowUpdate;
            AllowDelete = allowDelete;
        }
        #endregion
    }
    #endregion //Coupler Symbol.
}
