// Stand-in for DevExpress: shows tool tips for the controls that use it, through a Windows Forms ToolTip.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip _tip = new ToolTip();

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public int InitialDelay { get { return _tip.InitialDelay; } set { _tip.InitialDelay = value; } }
        public int AutoPopDelay { get { return _tip.AutoPopDelay; } set { _tip.AutoPopDelay = value; } }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }

        public void SetToolTip(Control control, string text) => _tip.SetToolTip(control, text);

        public string GetToolTip(Control control) => _tip.GetToolTip(control);

        public void SetSuperTip(Control control, SuperToolTip superTip) => _tip.SetToolTip(control, superTip?.ToString());

        public void ShowHint(string text, Control control) => _tip.Show(text, control);

        /// <summary>
        /// HideHint does nothing in this stub, unlike DevExpress, where it hides the hint currently
        /// shown.
        /// </summary>
        public void HideHint() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
