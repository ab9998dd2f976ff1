// Stand-in for DevExpress: how a lookup editor sizes its drop-down columns.
namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode
    {
        None,
        BestFit,
        BestFitResizePopup
    }
}
