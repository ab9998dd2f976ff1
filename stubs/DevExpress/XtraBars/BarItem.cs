// Stand-in for DevExpress: a command item of bars, menus and ribbons. Each place that shows it is a Windows Forms
// tool strip item kept in step with Caption, Hint, Enabled, Visibility and image; clicking one raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public abstract class BarItem : Component
    {
        private string _caption = string.Empty;
        private string _hint = string.Empty;
        private bool _enabled = true;
        private BarItemVisibility _visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> _shown = new List<ToolStripItem>();

        protected BarItem()
        {
            ImageOptions.Changed += (s, e) => UpdateShown();
        }

        public string Name { get; set; } = string.Empty;

        public int Id { get; set; } = -1;

        public object Tag { get; set; }

        public BarManager Manager { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; UpdateShown(); }
        }

        public string Hint
        {
            get { return _hint; }
            set { _hint = value ?? string.Empty; UpdateShown(); }
        }

        public string Description { get; set; } = string.Empty;

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; UpdateShown(); }
        }

        public BarItemVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; UpdateShown(); }
        }

        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        public Image Glyph
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public Image LargeGlyph
        {
            get { return ImageOptions.LargeImage; }
            set { ImageOptions.LargeImage = value; }
        }

        public Image Image
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }

        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;

        public BarItemPaintStyle PaintStyle { get; set; }

        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>True when the item is shown at run time.</summary>
        public bool IsVisible => _visibility == BarItemVisibility.Always || _visibility == BarItemVisibility.OnlyInRuntime;

        /// <summary>Raises ItemClick as a click on the item would (nothing when disabled).</summary>
        public void PerformClick() => PerformClick(null);

        internal void PerformClick(BarItemLink link)
        {
            if (!_enabled) return;
            OnClick(link);
        }

        protected virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        /// <summary>Creates a tool strip item showing this bar item.</summary>
        internal virtual ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new Button();
            t.Click += (s, e) => { CloseToolTip(t.Owner); PerformClick((s as ToolStripItem)?.Tag as BarItemLink); };
            Register(t);
            return t;
        }

        internal void Register(ToolStripItem t)
        {
            _shown.Add(t);
            t.Disposed += (s, e) => _shown.Remove(t);
            Apply(t);
        }

        private void UpdateShown()
        {
            foreach (var t in _shown.ToArray()) Apply(t);
        }

        protected virtual void Apply(ToolStripItem t)
        {
            t.Text = _caption;
            t.ToolTipText = string.IsNullOrEmpty(_hint) ? _caption.Replace("&&", "\0").Replace("&", string.Empty).Replace("\0", "&") : _hint;
            t.Enabled = _enabled;
            t.Visible = IsVisible;
            t.Image = ImageOptions.Resolve(Manager?.Images);
            t.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }

        public override string ToString() => _caption;

        /// <summary>Closes the tool strip's tip before the click's command runs: Mono closes it only when the mouse leaves
        /// the item, so a tip (or one still pending) stayed on top of the dialog the click opened.</summary>
        private static void CloseToolTip(ToolStrip strip)
        {
            if (strip != null) typeof(ToolStrip).GetMethod("CloseToolTip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.Invoke(strip, new object[] { null });
        }

        /// <summary>A button that drops its hover and pressed look when disabled: Mono sends a disabled item no MouseLeave,
        /// so a button that its own command disabled stayed highlighted.</summary>
        private sealed class Button : ToolStripButton
        {
            protected override void OnEnabledChanged(EventArgs e)
            {
                if (!Enabled && (Selected || Pressed)) OnMouseLeave(e);
                base.OnEnabledChanged(e);
            }
        }
    }
}
