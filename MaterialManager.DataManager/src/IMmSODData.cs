/*
 * Pairs an MmBarmark with an MmMember. The interface is hidden from COM, and its lowercase
 * property names match their type names.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IMmSODData
    {
        [DispId(1)]
        MmBarmark barmark
        {
            get;
            set;
        }

        [DispId(2)]
        MmMember member
        {
            get;
            set;
        }
    }
}
