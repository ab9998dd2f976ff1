// Stand-in for DevExpress: a button of a button editor (drop-down, ellipsis, ...); clicking it raises the editor's ButtonClick/ButtonPressed.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }

        /// <summary>Kind, caption, width, enabled, visible, left, image location, image, shortcut, appearance, tool tip, tag, super tip, HTML flag.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft)
        {
            ImageOptions.Location = imageLocation;
            ImageOptions.Image = image;
            Shortcut = shortcut;
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        /// <summary>Kind, caption, width, enabled, visible, left, image options, shortcut, four appearances, tool tip, tag, super tip, tool tip anchor.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft)
        {
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut;
            // This stub copies only the normal appearance. It drops the hovered, pressed and
            // disabled appearances and the tool-tip anchor passed in, whereas DevExpress keeps
            // them on the button.
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft)
        {
            Kind = kind;
            Caption = caption ?? string.Empty;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
        }

        /// <summary>The collection holding the button.</summary>
        internal EditorButtonCollection Collection { get; set; }

        /// <summary>Position of the button in its editor's buttons.</summary>
        public int Index => Collection?.IndexOf(this) ?? -1;

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public bool IsDefaultButton { get; set; }
        public string ToolTip { get; set; } = string.Empty;
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }

        /// <summary>Text drawn on the button: its caption, else a glyph for its kind.</summary>
        internal string GlyphText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "\u25BE";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Search: return "?";
                    default: return "...";
                }
            }
        }
    }
}
