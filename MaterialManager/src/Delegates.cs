using System.Runtime.InteropServices;

namespace MaterialManager
{
    /// <summary>
    /// Asks the host for the total weight of the drawing (MaterialManagerLib.CadsRcTotalWeightEventInMMLib).
    /// </summary>
    [ComVisible(false)]
    public delegate void CadsRcTotalWeightDelegate(string temp);

    /// <summary>
    /// Before a report preview, the host says whether the scope (drawing sheet, member, release...,
    /// an ESearchScope value) holds unlabelled bars.
    /// </summary>
    [ComVisible(false)]
    public delegate void BarSchedulePreviewEventHandler(string scopeObjectValue, int searchScope, ref bool isUnLabelledBarsFound);

    /// <summary>
    /// Hands the selected bar sets to the host's property palette.
    /// </summary>
    [ComVisible(false)]
    public delegate void EditBarsinPropertyPaletteDelegate(IArray barSetId);

    /// <summary>
    /// The display mode that the host sets (MaterialManagerLib.MMDisplayMode).
    /// </summary>
    [ComVisible(true)]
    public enum EDisplayMode
    {
        DispMode_UK
    }
}
