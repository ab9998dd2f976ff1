// Stand-in for DevExpress: the advanced banded grid view (bands whose columns may sit on several rows; shown one row per record).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }

        public AdvBandedGridView(GridControl ownerGrid) : base(ownerGrid) { }
    }
}
