// Stand-in for DevExpress: a text editor with buttons beside the text; a button click raises ButtonPressed and ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel _buttons;
        private EditorButton _defaultButton;

        public ButtonEdit()
        {
            _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(_buttons);
            EditBox.BringToFront();
            EditBox.MouseDown += (s, e) => { if (IsTextReadOnly && !Properties.ReadOnly && Enabled) OnTextAreaClicked(); };
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override bool IsTextReadOnly => Properties.TextEditStyle != TextEditStyles.Standard;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (_buttons == null) return;
            _buttons.Controls.Clear();
            var shown = new System.Collections.Generic.List<EditorButton>(Properties.Buttons);
            if (shown.Count == 0) shown.Add(_defaultButton ?? (_defaultButton = Properties.CreateDefaultButton()));
            foreach (var b in shown)
            {
                if (!b.Visible) continue;
                var btn = new Button
                {
                    Text = b.GlyphText,
                    Image = b.ImageOptions.Image,
                    Enabled = b.Enabled && !Properties.ReadOnly,
                    Width = b.Width > 0 ? b.Width : 20,
                    Height = EditBox.PreferredHeight,
                    Margin = Padding.Empty,
                    FlatStyle = FlatStyle.System,
                    Tag = b
                };
                btn.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                if (string.IsNullOrEmpty(b.Caption) && b.ImageOptions.Image == null && IsArrow(b.Kind))
                {
                    btn.Text = string.Empty;
                    btn.Paint += (s, e) => PaintArrow(e.Graphics, ((Control)s).ClientRectangle, ((Control)s).Enabled);
                }
                _buttons.Controls.Add(btn);
            }
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) EditBox.BackColor = SystemColors.Control;
        }

        private static bool IsArrow(ButtonPredefines kind)
            => kind == ButtonPredefines.Combo || kind == ButtonPredefines.Down || kind == ButtonPredefines.DropDown || kind == ButtonPredefines.SpinDown;

        /// <summary>Draws a down arrow in the middle of a button.</summary>
        private static void PaintArrow(Graphics g, Rectangle r, bool enabled)
        {
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            var pts = new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            g.FillPolygon(enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, pts);
        }

        /// <summary>Acts as a click on the button: raises ButtonPressed and ButtonClick.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled || Properties.ReadOnly) return;
            // Both events are raised together here, from one completed click, whereas DevExpress
            // raises ButtonPressed when the mouse goes down on the button and ButtonClick only
            // when the click completes.
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            OnButtonPressed(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>Called when a button is pressed (popup editors open their popup here).</summary>
        protected virtual void OnButtonPressed(EditorButton button) { }

        /// <summary>Called when the read-only text area is clicked.</summary>
        protected virtual void OnTextAreaClicked() { }
    }
}
