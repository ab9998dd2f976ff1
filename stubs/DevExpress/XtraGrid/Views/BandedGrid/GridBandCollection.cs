// Stand-in for DevExpress: the bands of a banded view (or the child bands of a band).
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly List<GridBand> _bands = new List<GridBand>();
        private readonly BandedGridView _view;
        private readonly GridBand _parent;

        public GridBandCollection(BandedGridView view, GridBand parent)
        {
            _view = view;
            _parent = parent;
        }

        public int Count => _bands.Count;

        public GridBand this[int index] => _bands[index];

        public GridBand this[string name] => _bands.Find(b => b.Name == name);

        private BandedGridView View => _view ?? _parent?.View;

        public GridBand AddBand(string caption)
        {
            var b = new GridBand { Caption = caption };
            Add(b);
            return b;
        }

        public GridBand Add(GridBand band)
        {
            if (band == null || _bands.Contains(band)) return band;
            band.ParentBand = _parent;
            _bands.Add(band);
            SetView(band, View);
            View?.OnColumnLayoutChanged(false);
            return band;
        }

        internal static void SetView(GridBand band, BandedGridView view)
        {
            band.View = view;
            foreach (var child in band.Children) SetView(child, view);
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (var b in bands) Add(b);
        }

        public void Remove(GridBand band)
        {
            _bands.Remove(band);
            View?.OnColumnLayoutChanged(false);
        }

        public void Clear()
        {
            _bands.Clear();
            View?.OnColumnLayoutChanged(false);
        }

        public int IndexOf(GridBand band) => _bands.IndexOf(band);

        public IEnumerator<GridBand> GetEnumerator() => _bands.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _bands.GetEnumerator();
    }
}
