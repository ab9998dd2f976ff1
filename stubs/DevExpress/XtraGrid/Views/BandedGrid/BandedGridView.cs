// Stand-in for DevExpress: a grid view whose columns are arranged in bands; columns show band by band, in each band's order.
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this, null);
        }

        public BandedGridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridBandCollection Bands { get; }

        protected override GridOptionsView CreateOptionsView() => new BandedGridOptionsView();

        public new BandedGridOptionsView OptionsView => (BandedGridOptionsView)base.OptionsView;

        public override GridColumn CreateColumn() => new BandedGridColumn();

        /// <summary>Visible columns band by band (visible bands only); columns in no band follow.</summary>
        internal override IList<GridColumn> GetDisplayColumns()
        {
            var visible = VisibleColumns.ToList();
            if (Bands.Count == 0) return visible;
            var result = new List<GridColumn>();
            void Walk(IEnumerable<GridBand> bands)
            {
                foreach (var b in bands)
                {
                    if (!b.Visible) continue;
                    var cols = b.Columns.Where(c => visible.Contains(c)).ToList();
                    result.AddRange(cols.OrderBy(c => c.RowIndex).ThenBy(c => c.ColVIndex >= 0 ? c.ColVIndex : int.MaxValue).ThenBy(c => b.Columns.IndexOf(c)));
                    Walk(b.Children);
                }
            }
            Walk(Bands);
            result.AddRange(visible.Where(c => !(c is BandedGridColumn bc) || bc.OwnerBand == null));
            return result;
        }
    }
}
