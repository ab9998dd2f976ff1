// Stand-in for DevExpress: the items of a menu.
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        /// <summary>The item with this caption, or null.</summary>
        public DXMenuItem this[string caption]
        {
            get
            {
                foreach (var item in this) if (item.Caption == caption) return item;
                return null;
            }
        }
    }
}
