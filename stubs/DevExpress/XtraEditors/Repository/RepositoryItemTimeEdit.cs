// Stand-in for DevExpress: settings of a time editor (a date editor's calendar time part).
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public DevExpress.Utils.KeyShortcut CloseUpKey { get; set; } = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
        public DevExpress.XtraEditors.Controls.PopupBorderStyles PopupBorderStyle { get; set; }
        public bool ShowMeridian { get; set; }
    }
}
