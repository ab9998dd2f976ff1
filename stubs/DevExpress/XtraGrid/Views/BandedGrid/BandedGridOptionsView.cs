// Stand-in for DevExpress: display options of a banded grid view.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }
}
