// Stand-in for DevExpress: the base of the editors; holds EditValue and raises EditValueChanging/EditValueChanged.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : UserControl
    {
        private object _editValue;
        private bool _settingValue;

        public BaseEdit()
        {
            Size = new System.Drawing.Size(100, 20);
        }

        /// <summary>The settings of this editor.</summary>
        public virtual RepositoryItem PropertiesBase => null;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, true); }
        }

        public object OldEditValue { get; private set; }

        public bool IsModified { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public string ToolTip { get; set; }

        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }

        public string ErrorText { get; set; }

        public bool IsEditorActive => ContainsFocus;

        /// <summary>Sets the value, raising EditValueChanging (cancellable) then EditValueChanged; returns false if cancelled.</summary>
        protected bool SetEditValue(object value, bool fromCode)
        {
            if (_settingValue) return true;
            if (Equals(_editValue, value)) return true;
            var changing = new ChangingEventArgs(_editValue, value);
            if (!fromCode || true)
            {
                OnEditValueChanging(changing);
                if (changing.Cancel)
                {
                    _settingValue = true;
                    try { OnEditValueDisplay(_editValue); }
                    finally { _settingValue = false; }
                    return false;
                }
            }
            OldEditValue = _editValue;
            _editValue = changing.NewValue;
            _settingValue = true;
            try { OnEditValueDisplay(_editValue); }
            finally { _settingValue = false; }
            if (!fromCode) IsModified = true;
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>Shows the value in the inner control.</summary>
        protected virtual void OnEditValueDisplay(object value) { }

        /// <summary>True while the editor itself is pushing a value into its inner control.</summary>
        protected bool IsDisplayingValue => _settingValue;

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            PropertiesBase?.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            PropertiesBase?.RaiseEditValueChanged(this, e);
        }

        public virtual bool DoValidate() => ValidateChildren();

        public virtual void SelectAll() { }

        public virtual void Reset() => EditValue = null;

        public virtual void SendKey(Keys key) { }
    }
}
