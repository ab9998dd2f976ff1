// Stand-in for DevExpress: a clickable bar button.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarButtonStyle ButtonStyle { get; set; } = BarButtonStyle.Default;

        public bool Down { get; set; }

        public bool AllowAllUp { get; set; }

        protected override void OnClick(BarItemLink link)
        {
            // Down toggles, but no strip item shows the checked state, unlike a DevExpress check
            // button.
            if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
            base.OnClick(link);
        }
    }
}
