// Stand-in for DevExpress: the state of a cell or row being styled.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    [Flags]
    public enum GridRowCellState
    {
        Default = 0,
        Dirty = 1,
        Focused = 2,
        Selected = 4,
        FocusedCell = 8,
        GridFocused = 16,
        Even = 32,
        Odd = 64
    }
}
