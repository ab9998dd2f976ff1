// Stand-in for DevExpress: arguments of an editor's value-changing event, which a handler may cancel.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}
