/*
 * Declares the data for unordering a release: the release number and the sub-release, as
 * read-write strings with dispatch ids 1 and 2. It has no unique order number, and it is the type
 * that IMmUnOrderInputData.AddReleaseUnOrderData accepts.
 */
#pragma warning disable CS1591
using System.Runtime.InteropServices;


namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("D82EDD52-CDDA-4584-B683-34DD32A790C7")]
    public interface IMmReleaseUnOrderData
    {
        [DispId(1)]
        string ReleaseNumber
        {
            get;
            set;
        }

        [DispId(2)]
        string SubRelease
        {
            get;
            set;
        }
    }
}
