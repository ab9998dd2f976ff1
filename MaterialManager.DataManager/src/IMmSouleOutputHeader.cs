/*
 * Declares the header for Soule output: units, job number, job name and detailer, all read-write
 * strings. The interface is hidden from COM, so COM clients never see its dispatch ids.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IMmSouleOutputHeader
    {
        [DispId(1)]
        string Units
        {
            get;
            set;
        }

        [DispId(2)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(3)]
        string JobName
        {
            get;
            set;
        }

        [DispId(4)]
        string Detailer
        {
            get;
            set;
        }
    }
}
