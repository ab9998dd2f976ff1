// Stand-in for DevExpress: how an editor (or a grid cell) is drawn: the error icon and its text.
namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public bool ShowErrorIcon { get; set; }
        public string ErrorIconText { get; set; } = string.Empty;
        public object EditValue { get; set; }
        public string DisplayText { get; set; } = string.Empty;
    }
}
