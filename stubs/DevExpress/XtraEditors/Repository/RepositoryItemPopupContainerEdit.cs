// Stand-in for DevExpress: settings of a popup container editor: the panel shown as its drop-down.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;

        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(sender, e);
        internal void RaiseQueryDisplayText(object sender, QueryDisplayTextEventArgs e) => QueryDisplayText?.Invoke(sender, e);

        protected internal override BaseEdit CreateEditor()
        {
            var e = new PopupContainerEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
