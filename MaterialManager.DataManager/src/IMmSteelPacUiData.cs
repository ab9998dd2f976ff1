/*
 * Declares the settings for SteelPac output as a COM dispatch interface of nine read-write
 * strings, ids 1 to 9. They hold the contract number and standard, display and diagram options, a
 * prefix, a site reference, production settings and a log file name.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("914DD5F2-C2C8-4B4A-949F-3B7B2A40CE40")]
    public interface IMmSteelPacUiData
    {
        [DispId(1)]
        string ContractNo
        {
            get;
            set;
        }

        [DispId(2)]
        string ContractStandard
        {
            get;
            set;
        }

        [DispId(3)]
        string DisplayLegDim
        {
            get;
            set;
        }

        [DispId(4)]
        string OutputDiagramForStdShapes
        {
            get;
            set;
        }

        [DispId(5)]
        string OutputDiagramFor99Shapes
        {
            get;
            set;
        }

        [DispId(6)]
        string PrefixFor99Shapes
        {
            get;
            set;
        }

        [DispId(7)]
        string SiteReference
        {
            get;
            set;
        }

        [DispId(8)]
        string ProdOutputSettings
        {
            get;
            set;
        }

        /// <summary>
        /// OutputLogFileName is a plain string, and nothing in this interface checks the path.
        /// </summary>
        [DispId(9)]
        string OutputLogFileName
        {
            get;
            set;
        }
    }
}
