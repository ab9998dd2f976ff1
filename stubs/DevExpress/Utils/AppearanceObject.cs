// Stand-in for DevExpress: colours, font and text options of a visual element.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;

        public AppearanceObject() { }

        public AppearanceObject(string name) { Name = name; }

        public string Name { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Raised when a setting changes, so the owner repaints.</summary>
        public event EventHandler Changed;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2 { get; set; } = Color.Empty;

        public Color BorderColor { get; set; } = Color.Empty;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Font Font
        {
            get { return _font ?? Control_DefaultFont; }
            set { _font = value; Options.UseFont = value != null; OnChanged(); }
        }

        internal bool HasFont => _font != null;

        private static Font Control_DefaultFont => System.Windows.Forms.Control.DefaultFont;

        public Brush GetForeBrush(GraphicsCache cache)
        {
            Color c = ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
            return cache != null ? cache.GetSolidBrush(c) : new SolidBrush(c);
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            Color c = BackColor.IsEmpty ? SystemColors.Window : BackColor;
            return cache != null ? cache.GetSolidBrush(c) : new SolidBrush(c);
        }

        public void Assign(AppearanceObject other)
        {
            if (other == null) return;
            _backColor = other._backColor;
            _foreColor = other._foreColor;
            _font = other._font;
            BackColor2 = other.BackColor2;
            BorderColor = other.BorderColor;
            Options.Assign(other.Options);
            TextOptions.Assign(other.TextOptions);
            OnChanged();
        }

        /// <summary>Copies only the settings in use by <paramref name="other"/> over this one.</summary>
        public void Combine(AppearanceObject other)
        {
            if (other == null) return;
            if (other.Options.UseBackColor && !other._backColor.IsEmpty) _backColor = other._backColor;
            if (other.Options.UseForeColor && !other._foreColor.IsEmpty) _foreColor = other._foreColor;
            if (other.Options.UseFont && other._font != null) _font = other._font;
            if (other.Options.UseTextOptions) TextOptions.Assign(other.TextOptions);
        }

        public void Reset()
        {
            _backColor = Color.Empty;
            _foreColor = Color.Empty;
            _font = null;
            Options.Assign(new AppearanceOptions());
            TextOptions.Assign(new TextOptions());
            OnChanged();
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
