using System.Collections;
using System.Collections.Generic;

namespace ManagedMacros.Common
{
    /// <summary>
    /// The envelopes built from the ranges found in the drawing (their type and size), which are kept for rebuilds.
    /// </summary>
    public class RcEnvelopeCollection<T> : IEnumerable<T> where T : RcEnvelope, new()
    {
        private readonly List<(Range Type, double Width, double Length)> _ranges;
        private readonly List<T> _envelopes = new();

        public RcEnvelopeCollection(IEnumerable<(Range Type, double Width, double Length)> ranges)
        {
            _ranges = new(ranges);
        }

        public int Count => _envelopes.Count;

        public T this[int index] => _envelopes[index];

        /// <summary>
        /// Removes the envelopes; the ranges too when ranges is true, else they stay for the next Create.
        /// </summary>
        public void Clear(bool ranges)
        {
            _envelopes.Clear();
            if (ranges)
                _ranges.Clear();
        }

        /// <summary>
        /// Builds one envelope a range, each with a copy of bar and cover (a new bar and the default cover for null).
        /// </summary>
        public void Create(RcBar bar, RcEnvelope.Cover cover)
        {
            foreach ((Range type, double width, double length) in _ranges)
            {
                T envelope = new()
                {
                    RangeType = type,
                    Width = width,
                    Length = length,
                    FirstBar = bar is null ? new RcBar() : new RcBar(bar),
                    Covers = cover is null ? new RcEnvelope.Cover(true) : new RcEnvelope.Cover(cover),
                };
                envelope.Update();
                _envelopes.Add(envelope);
            }
        }

        public IEnumerator<T> GetEnumerator() => _envelopes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
