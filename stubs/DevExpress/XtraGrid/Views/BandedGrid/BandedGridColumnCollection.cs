// Stand-in for DevExpress: the columns of a band, in display order.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumnCollection : IEnumerable<BandedGridColumn>
    {
        private readonly List<BandedGridColumn> _columns = new List<BandedGridColumn>();
        private readonly GridBand _band;

        public BandedGridColumnCollection(GridBand band) { _band = band; }

        public int Count => _columns.Count;

        public BandedGridColumn this[int index] => _columns[index];

        public void Add(BandedGridColumn column)
        {
            if (column == null || _columns.Contains(column)) return;
            if (column.OwnerBand != null && column.OwnerBand != _band) column.OwnerBand.Columns.Remove(column);
            _columns.Add(column);
            column.SetOwnerBand(_band);
            _band.View?.OnColumnLayoutChanged(false);
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        public void Insert(int index, BandedGridColumn column)
        {
            Add(column);
            _columns.Remove(column);
            _columns.Insert(System.Math.Min(index, _columns.Count), column);
        }

        public void Remove(BandedGridColumn column)
        {
            if (_columns.Remove(column)) column.SetOwnerBand(null);
            _band.View?.OnColumnLayoutChanged(false);
        }

        public int IndexOf(BandedGridColumn column) => _columns.IndexOf(column);

        public IEnumerator<BandedGridColumn> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _columns.GetEnumerator();
    }
}
