using System;
using System.ComponentModel;

namespace ManagedMacros.Common
{
    /// <summary>
    /// The area of one range in which bars are laid: its size, bar and covers, and the bars that fit.
    /// </summary>
    public class RcEnvelope : INotifyPropertyChanged
    {
        public class Params
        {
            public string EnvelopeLayer { get; set; }

            public Params() { }

            public Params(bool init)
            {
                EnvelopeLayer = "RC-ENVELOPE";
            }
        }

        public class Cover
        {
            /// <summary>Cover to the outline.</summary>
            public double Edge { get; set; }
            /// <summary>Extra cover at the sides of the range.</summary>
            public double ExtraRange { get; set; }
            /// <summary>Extra cover at the bar ends.</summary>
            public double ExtraBar { get; set; }

            public Cover() { }

            public Cover(bool init)
            {
                Edge = 50;
                ExtraRange = 0;
                ExtraBar = 0;
            }

            public Cover(Cover cover)
            {
                cover.CopyTo(this);
            }

            public void CopyTo(Cover cover)
            {
                cover.Edge = Edge;
                cover.ExtraRange = ExtraRange;
                cover.ExtraBar = ExtraBar;
            }
        }

        public Range RangeType { get; set; }
        /// <summary>Size of the range across the bars.</summary>
        public double Width { get; set; }
        /// <summary>Size of the range along the bars.</summary>
        public double Length { get; set; }
        public RcBar FirstBar { get; set; } = new();
        public Cover Covers { get; set; } = new(true);
        public int BarCount { get; private set; }
        public string Layer { get; private set; }
        /// <summary>The colour the envelope's object is highlighted in, null when it is not.</summary>
        public string Highlight { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void Refresh(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Works out the bar length and how many bars fit at the bar's centres; an ignored range gets none.
        /// </summary>
        public virtual void Update()
        {
            FirstBar.Length = Math.Max(0, Length - 2 * (Covers.Edge + Covers.ExtraBar)) + FirstBar.StartHook + FirstBar.EndHook;
            double across = Width - 2 * (Covers.Edge + Covers.ExtraRange);
            BarCount = RangeType == Range.Ignore || FirstBar.Centers <= 0 || across < 0 ? 0 : (int)Math.Floor(across / FirstBar.Centers) + 1;
            Refresh(string.Empty);
        }

        public void SetLayer(string layer)
        {
            Layer = layer;
            Refresh(nameof(Layer));
        }

        public void HighlightObject(string color)
        {
            Highlight = color;
        }
    }
}
