/*
 * Collects custom coupler symbol file names and three built-in symbols (tension, thread,
 * compression), shows them in a coupler symbol dialog, and reads the user's choices back after the
 * dialog is accepted. Callers set the properties and add custom symbols with AddCouplerSymbol
 * before the first DisplayDialog, because the dialog and its symbol collection are built only once
 * and then reused. DisplayDialog first looks for AutoCAD's ShowModalDialog by reflection and falls
 * back to a plain WinForms ShowDialog. On acceptance, UpdateDialogSettings splits the dialog's
 * symbols back into the three built-in properties and the custom list, which GetCouplerSymbol and
 * CouplerSymbolCount then expose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using MaterialManager.DataManager;
using System.Runtime.InteropServices;
using CommonDialogsLibrary.CouplerConfiguration;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// This class manages the Coupler symbol configuration dialog for all applications 
    /// by managing the initialization and display of the dialog.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B0D2E4C2-C573-4289-9F24-18C3ED981A39")]
    [ProgId("CommonDialogsLibrary.CouplerSymbolConfigurationDialogManager.25.0")]
    public class CouplerSymbolConfigurationDialogManager : ICouplerSymbolConfigurationDialog, IDisposable
    {
        #region Fields

        /// <summary>
        /// Coupler Symbol dialog
        /// </summary>
        private CouplerSymbolConfigurationDialog _CouplerSymbolConfigurationDlg;

        /// <summary>
        /// False until a display ends with a result other than Cancel; a later cancelled display
        /// sets it back to false.
        /// </summary>
        private bool _DialogStatus;

        /// <summary>
        /// Custom symbol file names only; stays null until the first successful add or an accepted
        /// dialog that returns symbols.
        /// </summary>
        private List<string> _CouplerSymbols;

        #endregion

        #region Public Properties

        public string DialogTitle { get; set; }

        public string InstalledPath { get; set; }

        public string HelpKey { get; set; }

        /// <summary>
        /// Copied into the dialog once, when the dialog is first created.
        /// </summary>
        public string DefaultSymbolFolder { get; set; }

        /// <summary>
        /// Seeds the built-in tension entry and is overwritten with the dialog's tension file name
        /// when the dialog is accepted.
        /// </summary>
        public string TensionSymbol { get; set; }

        public string CompressionSymbol { get; set; }

        public string ThreadSymbol { get; set; }

        public bool DialogStatus
        {
            get { return _DialogStatus; }
        }

        /// <summary>
        /// Counts only custom symbols; the three built-in symbols are never included.
        /// </summary>
        public int CouplerSymbolCount
        {
            get
            {
                if (_CouplerSymbols != null)
                {
                    return _CouplerSymbols.Count;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose the managed resources used in this class
        /// </summary>
        public void Dispose()
        {
            //Call the implementation of the protected function Dispose().
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Add the coupler symbol object
        /// It must be called before calling the display dialog
        /// </summary>
        /// <param name="couplerSymbol"></param>
        /// <returns></returns>
        public bool AddCouplerSymbol(string couplerSymbol)
        {
            try
            {
                // Blank or whitespace-only names are rejected with false; a null name makes Trim
                // throw, which surfaces as MmException.
                if (couplerSymbol.Trim().Length == 0)
                {
                    return false;
                }

                if (_CouplerSymbols == null)
                {
                    _CouplerSymbols = new List<string>();
                }

                // Duplicates are not checked, so adding the same name twice gives two entries.
                _CouplerSymbols.Add(couplerSymbol);

                return true;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        public bool GetCouplerSymbol(int couplerSymbolIndex, ref string couplerSymbolFileName)
        {
            try
            {
                couplerSymbolFileName = string.Empty;
                // A negative index passes this count check and the list indexer throws, which
                // surfaces as MmException rather than false.
                if (_CouplerSymbols != null && _CouplerSymbols.Count > couplerSymbolIndex)
                {
                    couplerSymbolFileName = _CouplerSymbols[couplerSymbolIndex];
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Display the Coupler Symbol dialog
        /// </summary>
        public void DisplayDialog()
        {
            try
            {
                // The dialog is built only on the first call, so symbols or properties changed
                // afterwards do not reach the existing dialog.
                if (_CouplerSymbolConfigurationDlg == null)
                {
                    //Build the coupler symbol Collection data object
                    Collection<CouplerSymbol> couplerSymbols = new Collection<CouplerSymbol>();
                    // Built-in symbols use ids "1" to "3" and carry their type, which
                    // UpdateDialogSettings uses to route them back to the matching property.
                    couplerSymbols.Add(new CouplerSymbol("1",
                                                         TensionSymbol,
                                                         CouplerConfiguration.CouplerConfigurationResource.Coupler_Symbol_Name_Tension,
                                                         Convert.ToInt32(CouplerSymbolTypeEnum.Tension, CultureInfo.InvariantCulture),
                                                         true, false));

                    couplerSymbols.Add(new CouplerSymbol("2",
                                                         ThreadSymbol,
                                                         CouplerConfiguration.CouplerConfigurationResource.Coupler_Symbol_Name_Thread,
                                                         Convert.ToInt32(CouplerSymbolTypeEnum.Thread, CultureInfo.InvariantCulture),
                                                         true, false));

                    couplerSymbols.Add(new CouplerSymbol("3",
                                                         CompressionSymbol,
                                                         CouplerConfiguration.CouplerConfigurationResource.Coupler_Symbol_Name_Compression,
                                                         Convert.ToInt32(CouplerSymbolTypeEnum.Compression, CultureInfo.InvariantCulture),
                                                         true, false));

                    // Custom symbols are numbered from 4 so their ids follow the built-in ones.
                    int index = 4;
                    //1. Check if there are custom symbols defined
                    if (_CouplerSymbols != null && _CouplerSymbols.Count() > 0)
                    {
                        foreach (string symbol in _CouplerSymbols)
                        {
                            // The display name is the file name without folder or extension, e.g.
                            // a symbol "Anchor.dwg" becomes "Anchor" with id "4" and the next
                            // custom one gets id "5".
                            string symbolName = Path.GetFileNameWithoutExtension(symbol);
                            // Custom entries get type None, which is how UpdateDialogSettings
                            // tells them apart from the built-in symbols.
                            couplerSymbols.Add(new CouplerSymbol(index.ToString(CultureInfo.InvariantCulture),
                                                                 symbol,
                                                                 symbolName,
                                                                 Convert.ToInt32(CouplerSymbolTypeEnum.None, CultureInfo.InvariantCulture),
                                                                 true, true));
                            index++;
                        }
                    }
                    //2. Build the Coupler configuration dialog
                    _CouplerSymbolConfigurationDlg = new CouplerSymbolConfigurationDialog(couplerSymbols);
                    //3. Initialize the dialog settings prior to display
                    InitializeDialogSettings();
                }

                //Display the Coupler symbol dialog
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Find the module that exposes the Autocad interface.
                    Module module = assembly.GetModule("acmgd.dll");
                    // Each loaded assembly is asked for a module named acmgd.dll; assemblies
                    // without it are skipped.
                    if (module != null)
                    {
                        // Find the Application type exposed by the Autocad interface module.
                        Type type = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                        // The Application type is looked up inside that module; if absent, the
                        // search moves on to the next assembly.
                        if (type != null)
                        {
                            // The method is looked up with a single parameter of the dialog's type
                            // and is invoked as a static method, with no target object.
                            MethodInfo methodInfo = type.GetMethod("ShowModalDialog", new[] { _CouplerSymbolConfigurationDlg.GetType() });

                            // Explicitly know that we should have a raised reference to the method.
                            if (methodInfo != null && methodInfo.Name == "ShowModalDialog")
                            {
                                // Invoke this Module method.
                                object obj = methodInfo.Invoke(null, new object[] { _CouplerSymbolConfigurationDlg });

                                // The returned object is cast to DialogResult, so a host method
                                // returning another type would throw and be wrapped as
                                // MmException.
                                if (((DialogResult)obj) == DialogResult.Cancel)
                                {
                                    _DialogStatus = false;
                                    // On cancel the stored symbols and properties are left as they
                                    // were.
                                    return;
                                }
                                else
                                {
                                    _DialogStatus = true;

                                    // Only an accepted dialog copies its symbols back into this
                                    // manager.
                                    UpdateDialogSettings();
                                }

                                // Returns after the first host display so the WinForms fallback
                                // below is not shown as well.
                                return;
                            }
                        }
                    }
                }

                // If it failed to invoke the method, invoke it in a normal way
                if (_CouplerSymbolConfigurationDlg.ShowDialog() == DialogResult.Cancel)
                {
                    // Same handling as the host path: cancel marks the status false and keeps
                    // previous values.
                    _DialogStatus = false;
                    return;
                }
                else
                {
                    _DialogStatus = true;

                    // Runs only when the WinForms dialog is not cancelled.
                    UpdateDialogSettings();
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Clears managed resources used by this class
        /// </summary>
        /// <param name="disposing">Indicates the managed resources are cleared
        /// when call Dispose, not when garbage collecting this class</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the dialog is released, and only if DisplayDialog created it.
            if (disposing)
            {
                if (_CouplerSymbolConfigurationDlg != null)
                {
                    _CouplerSymbolConfigurationDlg.Dispose();
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initialize the Coupler Symbol dialog settings
        /// </summary>
        private void InitializeDialogSettings()
        {
            try
            {
                // Runs once, right after the dialog is created, before its first display.
                _CouplerSymbolConfigurationDlg.DialogTitle = DialogTitle;
                _CouplerSymbolConfigurationDlg.InstalledPath = InstalledPath;
                _CouplerSymbolConfigurationDlg.HelpKey = HelpKey;
                _CouplerSymbolConfigurationDlg.DefaultSymbolFolder = DefaultSymbolFolder;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Update the class level properties from dialog
        /// </summary>
        private void UpdateDialogSettings()
        {
            try
            {
                Collection<CouplerSymbol> symbols = _CouplerSymbolConfigurationDlg.CouplerSymbols;
                // A null or empty result from the dialog keeps both the custom list and the
                // built-in properties unchanged.
                if (symbols == null || symbols.Count == 0)
                {
                    return;
                }

                if (_CouplerSymbols == null)
                {
                    _CouplerSymbols = new List<string>();
                }
                else
                {
                    // The custom list is rebuilt from the dialog, so custom symbols the user
                    // removed are dropped and the order follows the dialog's collection.
                    _CouplerSymbols.Clear();
                }

                foreach (CouplerSymbol couplerSymbol in symbols)
                {
                    // SymbolType is an int cast back to the enum; values other than the four
                    // handled cases fall through the switch and are ignored.
                    switch ((CouplerSymbolTypeEnum)couplerSymbol.SymbolType)
                    {
                        case CouplerSymbolTypeEnum.Tension:
                            this.TensionSymbol = couplerSymbol.SymbolFileName;
                            break;
                        case CouplerSymbolTypeEnum.Compression:
                            this.CompressionSymbol = couplerSymbol.SymbolFileName;
                            break;
                        case CouplerSymbolTypeEnum.Thread:
                            this.ThreadSymbol = couplerSymbol.SymbolFileName;
                            break;
                        case CouplerSymbolTypeEnum.None:
                            // Only None-typed entries go to the custom list, so CouplerSymbolCount
                            // again excludes the built-in symbols.
                            _CouplerSymbols.Add(couplerSymbol.SymbolFileName);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }
        #endregion
    }
}
