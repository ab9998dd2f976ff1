/*
 * Declares the data for ordering a release as a COM dispatch interface with three read-write
 * strings: the release number, the unique order number and the sub-release.
 */
#pragma warning disable CS1591
using System.Runtime.InteropServices;


namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("B4E92E54-5601-44E0-9F19-436C2E94BF9A")]
    public interface IMmReleaseOrderData
    {
        [DispId(1)]
        string ReleaseNumber
        {
            get;
            set;
        }

        [DispId(2)]
        string UniqueOrderNo
        {
            get;
            set;
        }

        [DispId(3)]
        string SubRelease
        {
            get;
            set;
        }
    }
}
