// Stand-in for DevExpress: a single-line text editor on a Windows Forms TextBox; EditValue follows the text typed,
// input masks restrict it, and the display and edit formats apply.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            EditBox = CreateEditBox();
            EditBox.Dock = DockStyle.Fill;
            EditBox.TextChanged += (s, e) => { if (!IsDisplayingValue) OnTextTyped(); };
            EditBox.KeyPress += OnEditBoxKeyPress;
            EditBox.Validating += (s, e) => OnEditBoxValidating(e);
            ForwardEvents(EditBox);
            Controls.Add(EditBox);
            Height = EditBox.PreferredHeight;
        }

        /// <summary>The text box the user types in.</summary>
        protected internal TextBox EditBox { get; }

        protected virtual TextBox CreateEditBox() => new TextBox();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override void OnPropertiesChanged()
        {
            if (EditBox == null) return;
            var p = Properties;
            EditBox.ReadOnly = p.ReadOnly || IsTextReadOnly;
            // A MaxLength of 0 or less caps the text at 32767 characters, the TextBox default,
            // whereas DevExpress treats 0 as no limit.
            EditBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            EditBox.PasswordChar = p.PasswordChar;
            EditBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            EditBox.CharacterCasing = p.CharacterCasing;
            var a = p.Appearance;
            if (a.Options.UseTextOptions || a.TextOptions.HAlignment != HorzAlignment.Default)
                EditBox.TextAlign = a.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                    : a.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) EditBox.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) EditBox.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.HasFont) EditBox.Font = a.Font;
            EditBox.Enabled = p.Enabled;
            base.OnPropertiesChanged();
        }

        /// <summary>True when the text box shows text the user may not type (set by button editors).</summary>
        protected virtual bool IsTextReadOnly => false;

        public override string Text
        {
            get { return EditBox?.Text ?? string.Empty; }
            set { EditValue = value; }
        }

        /// <summary>The value; under a numeric mask a text with no digit (empty, a lone sign or decimal point) is zero.</summary>
        public override object EditValue
        {
            get { return Properties.Mask.MaskType == MaskType.Numeric && base.EditValue is string s && s.IndexOfAny("0123456789".ToCharArray()) < 0 ? "0" : base.EditValue; }
            set { base.EditValue = value; }
        }

        /// <summary>The value for the text typed (the text itself for a plain text editor).</summary>
        protected virtual object ParseText(string text) => text;

        protected virtual void OnTextTyped()
        {
            string text = EditBox.Text;
            if (!SetEditValue(ParseText(text), false)) return;
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnEditValueDisplay(object value)
        {
            if (EditBox == null) return;
            string text = ContainsFocus && !Properties.EditFormat.IsEmpty ? Properties.EditFormat.GetDisplayText(value) : GetDisplayText(value);
            if (EditBox.Text != text) EditBox.Text = text;
            OnTextChanged(EventArgs.Empty);
        }

        private void OnEditBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            var mask = Properties.Mask;
            if (mask.MaskType == MaskType.None || char.IsControl(e.KeyChar)) return;
            string before = EditBox.Text;
            string after = before.Substring(0, EditBox.SelectionStart) + e.KeyChar + before.Substring(EditBox.SelectionStart + EditBox.SelectionLength);
            // Only a numeric mask rejects keystrokes here; other mask types are checked only when
            // the box validates, whereas DevExpress masks of every type restrict input while it is
            // typed.
            if (mask.MaskType == MaskType.Numeric && !mask.IsAcceptable(after, false))
            {
                e.Handled = true;
                if (mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        private void OnEditBoxValidating(System.ComponentModel.CancelEventArgs e)
        {
            var mask = Properties.Mask;
            if (mask.MaskType != MaskType.None && !mask.IsAcceptable(EditBox.Text, true))
            {
                e.Cancel = true;
                if (mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        public override void SelectAll() => EditBox.SelectAll();

        public int SelectionStart { get { return EditBox.SelectionStart; } set { EditBox.SelectionStart = value; } }

        public int SelectionLength { get { return EditBox.SelectionLength; } set { EditBox.SelectionLength = value; } }

        public string SelectedText { get { return EditBox.SelectedText; } set { EditBox.SelectedText = value; } }

        public void Select(int start, int length) => EditBox.Select(start, length);

        public void DeselectAll() => EditBox.DeselectAll();

        public void Copy() => EditBox.Copy();

        public void Paste() => EditBox.Paste();

        public void Cut() => EditBox.Cut();

        public void Undo() => EditBox.Undo();
    }
}
