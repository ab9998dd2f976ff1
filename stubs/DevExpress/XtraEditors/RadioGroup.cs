// Stand-in for DevExpress: a radio group: one radio button per item; EditValue is the chosen item's value and
// SelectedIndex follows it, raising SelectedIndexChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseEdit
    {
        private readonly TableLayoutPanel _panel;
        private int _lastIndex = -1;

        public RadioGroup()
        {
            _panel = new TableLayoutPanel { Dock = DockStyle.Fill, Margin = Padding.Empty, Padding = Padding.Empty };
            Controls.Add(_panel);
            Size = new Size(100, 96);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            int i = SelectedIndex;
            if (i != _lastIndex)
            {
                _lastIndex = i;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPropertiesChanged()
        {
            if (_panel == null) return;
            _panel.SuspendLayout();
            _panel.Controls.Clear();
            _panel.ColumnStyles.Clear();
            _panel.RowStyles.Clear();
            int n = Properties.Items.Count;
            int cols = Properties.Columns > 0 ? Properties.Columns : 1;
            int rows = Math.Max(1, (n + cols - 1) / cols);
            _panel.ColumnCount = cols;
            _panel.RowCount = rows;
            for (int c = 0; c < cols; c++) _panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            for (int r = 0; r < rows; r++) _panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < n; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, Tag = i, Dock = DockStyle.Fill, AutoCheck = false };
                var a = Properties.Appearance;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) rb.ForeColor = a.ForeColor;
                if (a.Options.UseFont && a.HasFont) rb.Font = a.Font;
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SetEditValue(Properties.Items[(int)((Control)s).Tag].Value, false); };
                rb.KeyDown += (s, e) => OnKeyDown(e);
                _panel.Controls.Add(rb, i % cols, i / cols);
            }
            _panel.ResumeLayout();
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueDisplay(object value)
        {
            if (_panel == null) return;
            int sel = SelectedIndex;
            foreach (Control c in _panel.Controls)
                if (c is RadioButton rb) rb.Checked = (int)rb.Tag == sel;
        }
    }
}
