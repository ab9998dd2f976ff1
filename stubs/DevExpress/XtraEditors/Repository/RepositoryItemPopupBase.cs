// Stand-in for DevExpress: settings of a popup editor and its popup events (QueryPopUp, Popup, CloseUp, Closed).
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        /// <summary>A popup editor without buttons shows a drop-down button.</summary>
        internal override EditorButton CreateDefaultButton() => new EditorButton(ButtonPredefines.Combo);

        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormSize { get; set; } = Size.Empty;
        public Size PopupFormMinSize { get; set; } = Size.Empty;
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool ShowDropDown { get; set; } = true;
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public ResizeMode PopupResizeMode { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(System.Windows.Forms.Keys.F4);
        public bool ImmediatePopup { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event System.EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryCloseUp;

        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, System.EventArgs.Empty);
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
        internal void RaiseClosed(object sender, ClosedEventArgs e) => Closed?.Invoke(sender, e);
        internal void RaiseQueryCloseUp(object sender, CancelEventArgs e) => QueryCloseUp?.Invoke(sender, e);
    }
}
