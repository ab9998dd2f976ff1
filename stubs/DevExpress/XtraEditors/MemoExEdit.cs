// Stand-in for DevExpress: a memo editor showing its first line; the text is edited in a drop-down box with OK and Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoExEdit : PopupBaseEdit
    {
        private TextBox _box;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoExEdit();

        public new RepositoryItemMemoExEdit Properties => (RepositoryItemMemoExEdit)base.Properties;

        protected override Control CreatePopupControl()
        {
            var panel = new Panel { Size = new Size(Math.Max(Width, 240), 140) };
            _box = new TextBox
            {
                Multiline = true,
                AcceptsReturn = Properties.AcceptsReturn,
                AcceptsTab = Properties.AcceptsTab,
                ScrollBars = Properties.ScrollBars,
                WordWrap = Properties.WordWrap,
                ReadOnly = Properties.ReadOnly,
                Dock = DockStyle.Fill,
                MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767,
                Text = Convert.ToString(EditValue)
            };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 30 };
            var cancel = new Button { Text = "Cancel" };
            var ok = new Button { Text = "OK" };
            cancel.Click += (s, e) => CancelPopup();
            ok.Click += (s, e) => ClosePopup();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            panel.Controls.Add(_box);
            panel.Controls.Add(buttons);
            return panel;
        }

        protected override object GetPopupValue() => _box != null ? _box.Text : EditValue;

        protected override bool AcceptOnOutsideClick => true;

        protected override bool IsTextReadOnly => true;

        public override string GetDisplayText(object value)
        {
            string s = Convert.ToString(value) ?? string.Empty;
            int nl = s.IndexOfAny(new[] { '\r', '\n' });
            return nl >= 0 ? s.Substring(0, nl) : s;
        }
    }
}
