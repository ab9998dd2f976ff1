// Stand-in for DevExpress: a page of an XtraTabControl (a Windows Forms TabPage).
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        public XtraTabPage() { }

        public XtraTabPage(string text) : base(text) { }

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                TabControl?.UpdatePageVisibility();
            }
        }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public System.Drawing.Image Image { get; set; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        /// <summary>The tab control the page belongs to (even while hidden).</summary>
        public XtraTabControl TabControl { get; internal set; }
    }
}
