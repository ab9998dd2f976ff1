// Stand-in for DevExpress: a menu item with a caption that raises Click.
using System;
using System.Drawing;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }

        public DXMenuItem(string caption) { Caption = caption; }

        public DXMenuItem(string caption, EventHandler click) : this(caption)
        {
            if (click != null) Click += click;
        }

        public string Caption { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
