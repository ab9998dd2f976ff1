// Stand-in for DevExpress: the area of a form where a BarManager docks its bars; it holds their tool strips.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Panel
    {
        private BarManager _manager;

        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public BarManager Manager
        {
            get { return _manager; }
            set { _manager = value; _manager?.OnBarsChanged(); }
        }

        /// <summary>The bar dock style this area stands for, from its Dock.</summary>
        internal BarDockStyle BarDock
            => Dock == DockStyle.Top ? BarDockStyle.Top : Dock == DockStyle.Bottom ? BarDockStyle.Bottom
                : Dock == DockStyle.Left ? BarDockStyle.Left : Dock == DockStyle.Right ? BarDockStyle.Right : BarDockStyle.None;
    }
}
