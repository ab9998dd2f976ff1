using ManagedMacros.Common;

namespace ManagedMacros;

// OSL Dialog
class OSLDialog
{
    // fields which represent the property of rebars as popup OSL properties
    public double StockLength;
    /// <summary>
    /// Along with StockLength, these are the only fields reachable outside this class; the rest are
    /// used only by the dialog call.
    /// </summary>
    public double LapLength;
    private int _LapPosition;
    private int _StaggerLap; //Min-Stagger Offset/min5-Contiguously staggered
    private double _StaggerOffset;
    private int _LabelOption;
    private int _LabelPlacing;
    private double _LabelBarDist;
    private string _FirstBarNotes;
    private string _IntermediateBarNotes;
    private string _LastBarNotes;
    private int _RangeForAllBars; //To apply the same properties to the first, Intermediate and Last bars.
    private int _DisplayLeader;
    private int _LastBarOption;
    private double _OverLength;
    private double _BarOffset;
    private int _EnableLapLengthPerBarSize; //To disable lap length property and calculate the OSL morethan stock length value
    private bool _bChangeLeaderArrowDirection;
    private double _dLabelArrowOffset;
    private bool _bOffsetLabelpointFromArrowPoint;
    private double _dLabelRotation;
    private int _iLabelHanding;

    public void Show()
    {
        // Every field goes by ref, so whatever the dialog call writes lands back here. A new
        // instance starts at 0, false or null, and ConfigUI creates a new OSLDialog on each click,
        // so nothing carries over between openings.
        RcLink.DisplayOslDialog(ref _LapPosition, ref _StaggerLap, ref _StaggerOffset,
                                                  ref StockLength, ref LapLength, ref _LabelOption,
                                                  ref _LabelPlacing, ref _LabelBarDist, ref _FirstBarNotes,
                                                  ref _IntermediateBarNotes, ref _LastBarNotes, ref _RangeForAllBars,
                                                  ref _DisplayLeader, ref _LastBarOption, ref _OverLength,
                                                  ref _BarOffset, ref _EnableLapLengthPerBarSize, true, ref _bChangeLeaderArrowDirection,
                                                  ref _dLabelArrowOffset, ref _bOffsetLabelpointFromArrowPoint, ref _dLabelRotation,
                                                  ref _iLabelHanding);
    }
}
