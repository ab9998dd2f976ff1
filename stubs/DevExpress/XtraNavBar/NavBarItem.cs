// Stand-in for DevExpress: a clickable link item of a navigation bar group.
using System;
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem : Component
    {
        public NavBarItem() { }

        public NavBarItem(string caption) { Caption = caption; }

        public string Name { get; set; } = string.Empty;
        public string Caption { get; set; } = string.Empty;
        public string Hint { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public System.Drawing.Image SmallImage { get; set; }
        public System.Drawing.Image LargeImage { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        public void PerformClick()
        {
            if (Enabled) LinkClicked?.Invoke(this, new NavBarLinkEventArgs(this));
        }
    }
}
