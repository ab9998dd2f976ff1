// Stand-in for DevExpress: a navigation bar group: a caption button and, when active, its control container or links.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroup : Component
    {
        private string _caption = string.Empty;
        private NavBarGroupControlContainer _container;
        private bool _visible = true;

        public NavBarGroup() { }

        public NavBarGroup(string caption) { _caption = caption; }

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; NavBar?.LayoutGroups(); }
        }

        public string Hint { get; set; } = string.Empty;

        /// <summary>
        /// Expanded and GroupClientHeight are only stored here and never affect layout, unlike
        /// DevExpress, where they set whether a group is expanded and the height of its client
        /// area.
        /// </summary>
        public bool Expanded { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; NavBar?.LayoutGroups(); }
        }

        public NavBarGroupStyle GroupStyle { get; set; }

        public int GroupClientHeight { get; set; }

        public Image SmallImage { get; set; }

        public Image LargeImage { get; set; }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return _container; }
            set { _container = value; NavBar?.LayoutGroups(); }
        }

        public List<NavBarItem> ItemLinks { get; } = new List<NavBarItem>();

        public NavBarControl NavBar { get; internal set; }

        public void AddItem(NavBarItem item) => ItemLinks.Add(item);

        public override string ToString() => _caption;
    }
}
