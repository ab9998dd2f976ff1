/*
 * Declares a barset record tied to a release, exposed to late-bound COM clients. It names the
 * release twice, by the ReleaseNumber string and by the ReleaseId integer, and names the barset by
 * BarsetId. Nothing here keeps the two release fields consistent.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("C4659057-25FF-41D8-9CD3-FBD02F06C442")]
    public interface IMmReleasedBarset
    {
        [DispId(1)]
        string BarsetId
        {
            get;
            set;
        }

        [DispId(2)]
        string ReleaseNumber
        {
            get;
            set;
        }

        [DispId(3)]
        int Quantity
        {
            get;
            set;
        }

        [DispId(4)]
        string DrawingSheetNo
        {
            get;
            set;
        }

        [DispId(5)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(6)]
        int ReleaseId
        {
            get;
            set;
        }
    }
}
