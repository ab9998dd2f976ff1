// Stand-in for DevExpress: owns bar items and bars, and shows each bar as a tool strip in its dock area of the form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private int _init;

        public BarManager()
        {
            Items = new BarManagerItems(this);
            Bars = new Bars(this);
        }

        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarManagerItems Items { get; }

        public Bars Bars { get; }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public object Images { get; set; }

        /// <summary>
        /// Stored only: Resolve is given Images alone.
        /// </summary>
        public object LargeImages { get; set; }

        /// <summary>
        /// These customization flags are stored only. This stub has no customization menu or form,
        /// unlike DevExpress.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowShowToolbarsPopup { get; set; } = true;

        /// <summary>
        /// Stored only: tips come from each strip item's ToolTipText.
        /// </summary>
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        /// <summary>The form (or container) the bars are placed on.</summary>
        public Control Form
        {
            get { return _form; }
            set { _form = value; OnBarsChanged(); }
        }

        public void BeginInit() => _init++;

        public void EndInit()
        {
            if (_init > 0) _init--;
            OnBarsChanged();
        }

        public void BeginUpdate() => _init++;

        public void EndUpdate() => EndInit();

        /// <summary>Places each bar's tool strip in the dock area for its dock style (or on the form).</summary>
        internal void OnBarsChanged()
        {
            if (_init > 0 || _form == null) return;
            foreach (var bar in Bars)
            {
                var strip = bar.Strip;
                var dock = DockControls.FirstOrDefault(d => d.BarDock == bar.DockStyle)
                    ?? _form.Controls.OfType<BarDockControl>().FirstOrDefault(d => d.BarDock == bar.DockStyle);
                Control host = (Control)dock ?? _form;
                if (strip.Parent != host)
                {
                    strip.Parent?.Controls.Remove(strip);
                    strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom
                        : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                        : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                    host.Controls.Add(strip);
                    if (host == _form) strip.SendToBack();
                }
                if (bar.IsMainMenu && _form is Form f && strip is MenuStrip ms) f.MainMenuStrip = ms;
            }
        }
    }
}
