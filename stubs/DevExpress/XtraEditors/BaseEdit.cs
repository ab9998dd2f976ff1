// Stand-in for DevExpress: the base of the editors. It holds EditValue, raises EditValueChanging (cancellable) and
// EditValueChanged, and reads its settings from a repository item (its own, or a grid column's shared one).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : UserControl
    {
        private object _editValue;
        private bool _displaying;
        private RepositoryItem _properties;

        public BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.PropertiesChanged += OnRepositoryChanged;
            _properties.Appearance.Changed += OnRepositoryChanged;
            Size = new Size(100, 20);
        }

        /// <summary>Creates the settings object of this editor kind.</summary>
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        /// <summary>The settings of this editor.</summary>
        public RepositoryItem Properties => _properties;

        /// <summary>Makes the editor use a shared repository item (a grid column's), so its handlers see this editor as sender.</summary>
        internal void UseRepositoryItem(RepositoryItem item)
        {
            if (item == null || item == _properties) return;
            _properties.PropertiesChanged -= OnRepositoryChanged;
            _properties.Appearance.Changed -= OnRepositoryChanged;
            _properties = item;
            _properties.PropertiesChanged += OnRepositoryChanged;
            _properties.Appearance.Changed += OnRepositoryChanged;
            OnPropertiesChanged();
        }

        private void OnRepositoryChanged(object sender, EventArgs e) => OnPropertiesChanged();

        /// <summary>Applies the repository item's settings to the inner controls.</summary>
        protected virtual void OnPropertiesChanged()
        {
            var a = _properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.HasFont) Font = a.Font;
            OnEditValueDisplayCore();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnPropertiesChanged();
        }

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

        public bool ShowToolTips { get; set; } = true;

        public SuperToolTip SuperTip { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public string ErrorText { get; set; }

        public bool EnterMoveNextControl { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public bool IsEditorActive => ContainsFocus;

        public bool ReadOnly
        {
            get { return _properties.ReadOnly; }
            set { _properties.ReadOnly = value; }
        }

        /// <summary>Text shown for the current value.</summary>
        public virtual string GetDisplayText(object value) => _properties.GetDisplayTextWithEvent(this, value);

        /// <summary>Takes and shows a value without raising the change events (a grid opening this editor on a cell).</summary>
        internal void InitEditValue(object value)
        {
            _editValue = value;
            IsModified = false;
            OnEditValueDisplayCore();
        }

        /// <summary>Sets the value, raising EditValueChanging (cancellable) then EditValueChanged; false if refused.</summary>
        protected internal bool SetEditValue(object value, bool fromCode) => SetEditValue(value, fromCode, fromCode);

        /// <summary>Sets the value as above; <paramref name="show"/> shows it in the inner control before EditValueChanged
        /// (a value the user typed or clicked in the inner control is already shown there).</summary>
        protected internal bool SetEditValue(object value, bool fromCode, bool show)
        {
            if (_displaying) return true;
            if (Equals(_editValue, value) && (value == null || _editValue?.GetType() == value.GetType())) return true;
            var changing = new ChangingEventArgs(_editValue, value);
            OnEditValueChanging(changing);
            if (changing.Cancel)
            {
                OnEditValueDisplayCore();
                return false;
            }
            OldEditValue = _editValue;
            _editValue = changing.NewValue;
            if (!fromCode) IsModified = true;
            OnEditValueDisplayCore(show);
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        private void OnEditValueDisplayCore(bool show = true)
        {
            if (!show) return;
            _displaying = true;
            try { OnEditValueDisplay(_editValue); }
            finally { _displaying = false; }
        }

        /// <summary>Shows the value in the inner control (called with change notifications suppressed).</summary>
        protected virtual void OnEditValueDisplay(object value) { }

        /// <summary>True while the editor itself is pushing a value into its inner control.</summary>
        protected bool IsDisplayingValue => _displaying;

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            _properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            _properties.RaiseEditValueChanged(this, e);
        }

        /// <summary>Forwards the user events of an inner control as this editor's own.</summary>
        protected void ForwardEvents(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            _properties.RaiseEnter(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            _properties.RaiseLeave(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            _properties.RaiseKeyDown(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            _properties.RaiseKeyPress(this, e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            _properties.RaiseValidating(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _properties.RaiseClick(this, e);
        }

        public virtual bool DoValidate() => ValidateChildren();

        public virtual void SelectAll() { }

        public virtual void Reset() => EditValue = null;

        public virtual void SendKey(Keys key) { }
    }
}
