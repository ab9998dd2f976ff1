// Stand-in for DevExpress: a rich tool tip, kept as a list of text items.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public List<string> Items { get; } = new List<string>();

        public override string ToString() => string.Join("\n", Items);
    }
}
