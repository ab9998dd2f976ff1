// Stand-in for DevExpress: an editor whose drop-down is a PopupContainerControl; on close QueryResultValue gives its value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;

        protected override bool AcceptOnOutsideClick => true;

        protected override Control CreatePopupControl()
        {
            var pc = Properties.PopupControl;
            if (pc == null) return null;
            pc.OwnerEdit = this;
            pc.Parent?.Controls.Remove(pc);
            pc.Visible = true;
            return pc;
        }

        protected override object GetPopupValue()
        {
            var e = new QueryResultValueEventArgs(EditValue);
            QueryResultValue?.Invoke(this, e);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }

        public override string GetDisplayText(object value)
        {
            var e = new QueryDisplayTextEventArgs(value, base.GetDisplayText(value));
            QueryDisplayText?.Invoke(this, e);
            Properties.RaiseQueryDisplayText(this, e);
            return e.DisplayText;
        }
    }
}
