/*
 * Declares a COM dispatch interface for a coupler symbol dialog. A caller sets its title, install
 * path, help key, default folder and the tension, compression and thread symbols, adds symbols and
 * shows the dialog. It can also read the dialog's status, the symbol count and each symbol file
 * name by index.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// The interface is IDispatch-only, so clients bind by DispId; renumbering members or changing
    /// the Guid breaks existing late-bound callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("B573008C-29B5-4AB6-B196-851FA357F59F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICouplerSymbolConfigurationDialog
    {
        [DispId(1)]
        void DisplayDialog();
        [DispId(2)]
        bool AddCouplerSymbol(string couplerSymbol);

        /// <summary>
        /// The file name comes back through the ref parameter, not through the bool return value.
        /// </summary>
        [DispId(3)]
        bool GetCouplerSymbol(int couplerSymbolIndex, ref string couplerSymbolFileName);

        [DispId(101)]
        string DialogTitle { get; set; }

        [DispId(102)]
        string InstalledPath { get; set; }

        [DispId(103)]
        string HelpKey { get; set; }

        [DispId(104)]
        string DefaultSymbolFolder { get; set; }

        [DispId(105)]
        string TensionSymbol { get; set; }

        [DispId(106)]
        string CompressionSymbol { get; set; }

        [DispId(107)]
        string ThreadSymbol { get; set; }

        [DispId(108)]
        bool DialogStatus { get; }

        [DispId(109)]
        int CouplerSymbolCount { get; }
    }
}
