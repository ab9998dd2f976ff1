/*
 * Declares a tapered barset record for COM clients: job number, barset id, barmark, drawing sheet
 * id and type of range. In declaration order the dispatch ids are 1, 2, 3, 6 and 5. Callers bind
 * by the number, so the source order does not matter to them.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("90351CDA-6FF6-4711-81B8-5BDE79679311")]
    public interface IMmTaperedBarset
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(2)]
        string BarsetId
        {
            get;
            set;
        }

        [DispId(3)]
        string Barmark
        {
            get;
            set;
        }

        [DispId(6)]
        int DrawingSheetId
        {
            get;
            set;
        }

        [DispId(5)]
        string TypeOfRange
        {
            get;
            set;
        }
    }
}
