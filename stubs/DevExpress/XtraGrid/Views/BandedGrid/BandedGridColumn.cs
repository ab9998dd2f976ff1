// Stand-in for DevExpress: a column of a banded view, placed in a band.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        private GridBand _ownerBand;

        /// <summary>The band holding the column.</summary>
        public GridBand OwnerBand
        {
            get { return _ownerBand; }
            set
            {
                if (_ownerBand == value) return;
                _ownerBand?.Columns.Remove(this);
                value?.Columns.Add(this);
            }
        }

        internal void SetOwnerBand(GridBand band) => _ownerBand = band;

        public int ColVIndex { get; set; } = -1;

        public int RowIndex { get; set; }

        public int RowCount { get; set; } = 1;

        public bool AutoFillDown { get; set; }
    }
}
