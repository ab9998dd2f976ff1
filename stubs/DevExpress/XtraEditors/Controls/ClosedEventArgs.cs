// Stand-in for DevExpress: arguments of a popup editor's Closed event.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }

        public PopupCloseMode CloseMode { get; }
    }
}
