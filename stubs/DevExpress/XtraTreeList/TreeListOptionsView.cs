// Stand-in for DevExpress: display options of a tree list (ShowRoot, ShowButtons and ShowHorzLines are applied).
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
}
