// Stand-in for DevExpress: the bars of a BarManager.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class Bars : IEnumerable<Bar>
    {
        private readonly List<Bar> _bars = new List<Bar>();
        private readonly BarManager _manager;

        public Bars(BarManager manager) { _manager = manager; }

        public int Count => _bars.Count;

        public Bar this[int index] => _bars[index];

        public Bar this[string barName] => _bars.Find(b => b.BarName == barName);

        public void Add(Bar bar)
        {
            if (_bars.Contains(bar)) return;
            bar.Manager = _manager;
            _bars.Add(bar);
            _manager.OnBarsChanged();
        }

        public void AddRange(Bar[] bars)
        {
            foreach (var b in bars) Add(b);
        }

        public IEnumerator<Bar> GetEnumerator() => _bars.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _bars.GetEnumerator();
    }
}
