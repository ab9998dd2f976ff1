// Stand-in for DevExpress: a Graphics with cached brushes, handed to custom draw handlers.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public SolidBrush GetSolidBrush(Color color)
        {
            if (!_brushes.TryGetValue(color, out var brush))
            {
                brush = new SolidBrush(color);
                _brushes[color] = brush;
            }
            return brush;
        }

        public void Dispose()
        {
            foreach (var b in _brushes.Values) b.Dispose();
            _brushes.Clear();
        }
    }
}
