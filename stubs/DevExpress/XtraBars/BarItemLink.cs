// Stand-in for DevExpress: one place where a bar item is shown (in a bar, sub-menu or ribbon group).
namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }

        public BarItem Item { get; }

        public bool BeginGroup { get; set; }

        public string Caption => Item.Caption;

        public bool Visible { get; set; } = true;
    }
}
