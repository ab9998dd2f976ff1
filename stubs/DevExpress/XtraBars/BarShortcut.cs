// Stand-in for DevExpress: the keyboard shortcut of a bar item.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key) { Key = key; }

        public BarShortcut(Shortcut shortcut) { Key = (Keys)shortcut; }

        public Keys Key { get; }

        public bool IsExist => Key != Keys.None;
    }
}
