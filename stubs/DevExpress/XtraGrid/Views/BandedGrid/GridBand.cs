// Stand-in for DevExpress: a band of a banded view: a captioned group of columns, possibly with child bands.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand : Component
    {
        private bool _visible = true;

        public GridBand()
        {
            Columns = new BandedGridColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public string CustomizationCaption { get; set; } = string.Empty;

        public object Tag { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; View?.OnColumnLayoutChanged(false); }
        }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; }

        public int RowCount { get; set; } = 1;

        public int Index => (ParentBand?.Children ?? View?.Bands)?.IndexOf(this) ?? -1;

        public BandedGridColumnCollection Columns { get; }

        public GridBandCollection Children { get; }

        public GridBand ParentBand { get; internal set; }

        public BandedGridView View { get; internal set; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public GridBandOptions OptionsBand { get; } = new GridBandOptions();

        public override string ToString() => Caption;
    }
}
