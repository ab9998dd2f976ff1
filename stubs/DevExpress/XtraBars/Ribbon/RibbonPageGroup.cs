// Stand-in for DevExpress: a captioned group of item links on a ribbon page.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup
    {
        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Page?.Rebuild();
        }

        public RibbonPageGroup(string text) : this() { Text = text; }

        public string Name { get; set; } = string.Empty;

        private string _text = string.Empty;

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Page?.Rebuild(); }
        }

        private bool _visible = true;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Page?.Rebuild(); }
        }

        /// <summary>
        /// Only stored: no caption button is drawn, unlike DevExpress, which shows one when true.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;

        public bool AllowTextClipping { get; set; } = true;

        public BarItemLinkCollection ItemLinks { get; }

        public RibbonPage Page { get; internal set; }
    }
}
