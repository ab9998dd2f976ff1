/*
 * Declares the input for unordering releases. It holds an output path, a flag for showing message
 * boxes and a production system name, and has a method that takes IMmReleaseUnOrderData entries
 * one at a time.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("14D533DF-CBCE-402F-A203-6FDFC7046CDB")]
    public interface IMmUnOrderInputData
    {
        [DispId(1)]
        string OutputPath
        {
            get;
            set;
        }

        [DispId(2)]
        bool ShowUiMsgBox
        {
            get;
            set;
        }

        [DispId(3)]
        string ProductionSystemName
        {
            get;
            set;
        }

        [DispId(4)]
        void AddReleaseUnOrderData(IMmReleaseUnOrderData releaseUnOrderData);

        /// <summary>
        /// ReleaseUnOrderDataCount has only a getter, so callers cannot set it. The interface
        /// offers no way to read entries back or remove them.
        /// </summary>
        [DispId(5)]
        int ReleaseUnOrderDataCount
        {
            get;
        }
    }
}
