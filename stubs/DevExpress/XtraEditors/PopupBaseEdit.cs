// Stand-in for DevExpress: a button editor with a drop-down popup. ShowPopup shows the editor's popup control under it;
// closing raises CloseUp (the handler may change or refuse the value) and Closed.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private PopupDropDown _dropDown;
        private PopupCloseMode _closeMode;
        private bool _closing;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryCloseUp;

        public bool IsPopupOpen => _dropDown != null && _dropDown.Visible;

        /// <summary>The control shown in the popup (created each time it opens).</summary>
        protected abstract Control CreatePopupControl();

        /// <summary>The value the popup holds when it closes.</summary>
        protected abstract object GetPopupValue();

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down
                || button.Index <= 0)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
            }
        }

        protected override void OnTextAreaClicked()
        {
            if (!IsPopupOpen) ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Properties.CloseUpKey.Key || (e.Alt && e.KeyCode == Keys.Down))
            {
                if (IsPopupOpen) ClosePopupCore(PopupCloseMode.CloseUpKey); else ShowPopup();
                e.Handled = true;
            }
        }

        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled || IsPopupOpen) return;
            var q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            var content = CreatePopupControl();
            if (content == null) return;
            if (!Properties.PopupFormSize.IsEmpty) content.Size = Properties.PopupFormSize;
            else if (content.Width < Width) content.Width = Width;
            // the host keeps the content's font, so the content keeps the size it was given for it
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size, Font = content.Font };
            _dropDown = new PopupDropDown { Padding = Padding.Empty, AutoClose = true };
            _dropDown.Items.Add(host);
            _closeMode = PopupCloseMode.Normal;
            _dropDown.Closed += (s, e) => OnDropDownClosed(e);
            _dropDown.Show(this, new Point(0, Height));
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            content.Focus();
        }

        /// <summary>Closes the popup, accepting its value.</summary>
        public void ClosePopup() => ClosePopupCore(PopupCloseMode.Normal);

        /// <summary>Closes the popup, dropping its value.</summary>
        public void CancelPopup() => ClosePopupCore(PopupCloseMode.Cancel);

        protected void ClosePopupCore(PopupCloseMode mode)
        {
            if (!IsPopupOpen) return;
            _closeMode = mode;
            _dropDown.CloseAsPicked();
        }

        /// <summary>
        /// The drop-down of the popup. The editor closes it as a drop-down closes when an item on it is picked, which
        /// also gives the keyboard back to the window (Mono keeps a drop-down closed any other way as the keyboard's
        /// owner, and the next click in any window of the program then reaches the disposed drop-down).
        /// </summary>
        private sealed class PopupDropDown : ToolStripDropDown
        {
            public void CloseAsPicked()
            {
                if (Items.Count > 0) OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
                Close(ToolStripDropDownCloseReason.CloseCalled);
            }
        }

        private void OnDropDownClosed(ToolStripDropDownClosedEventArgs e)
        {
            if (_closing) return;
            _closing = true;
            try
            {
                var mode = _closeMode;
                if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange)
                    mode = AcceptOnOutsideClick ? PopupCloseMode.Normal : PopupCloseMode.Cancel;
                if (e.CloseReason == ToolStripDropDownCloseReason.Keyboard && mode == PopupCloseMode.Normal) mode = PopupCloseMode.Cancel;
                DoClosePopup(mode);
                var dd = _dropDown;
                _dropDown = null;
                dd?.Dispose();
            }
            finally { _closing = false; }
        }

        /// <summary>True when clicking outside the popup keeps its value (checked lists and memo popups).</summary>
        protected virtual bool AcceptOnOutsideClick => false;

        /// <summary>Raises CloseUp with the popup's value and, when accepted, makes it the edit value; then raises Closed.</summary>
        protected void DoClosePopup(PopupCloseMode mode)
        {
            object value = mode == PopupCloseMode.Cancel ? EditValue : GetPopupValue();
            var args = new CloseUpEventArgs(value, mode != PopupCloseMode.Cancel, mode);
            CloseUp?.Invoke(this, args);
            Properties.RaiseCloseUp(this, args);
            if (args.AcceptValue) AcceptPopupValue(args.Value);
            var closed = new ClosedEventArgs(mode);
            Closed?.Invoke(this, closed);
            Properties.RaiseClosed(this, closed);
        }

        /// <summary>Takes the value chosen in the popup, and shows it.</summary>
        protected virtual void AcceptPopupValue(object value) => SetEditValue(value, false, true);
    }
}
