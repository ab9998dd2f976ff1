// Stand-in for AutoCAD's managed API (acmgd): a palette set is a floating tool window whose palettes are tabs holding the added controls.
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public class PaletteSet
    {
        private readonly Form _window;
        private readonly TabControl _palettes;

        public PaletteSet(string name)
        {
            _palettes = new TabControl { Dock = DockStyle.Fill };
            _window = new Form
            {
                Text = name,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Location = new Point(0, 0),
            };
            _window.Controls.Add(_palettes);
            // Closing a palette set only hides it; the host keeps the set and shows it again.
            _window.FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    _window.Hide();
                }
            };
        }

        public bool KeepFocus { get; set; }

        public DockSides Dock { get; set; }

        public DockSides DockEnabled { get; set; }

        public bool Visible
        {
            get => _window.Visible;
            set => _window.Visible = value;
        }

        public Size Size
        {
            get => _window.Size;
            set => _window.Size = value;
        }

        /// <summary>Adds a palette: a tab named <paramref name="name"/> filled by the control.</summary>
        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            _palettes.TabPages.Add(page);
        }

        /// <summary>Removes the palette at the index, with its control.</summary>
        public void Remove(int index)
        {
            var page = _palettes.TabPages[index];
            _palettes.TabPages.RemoveAt(index);
            page.Dispose();
        }
    }
}
