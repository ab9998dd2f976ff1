// Stand-in for DevExpress: the settings of an editor kind, shared by the cells (or the editor) that use it.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, System.ComponentModel.ISupportInitialize
    {
        public string Name { get; set; } = string.Empty;
        private bool _readOnly;
        private bool _enabled = true;

        /// <summary>Raised when a setting that the editor shows changes.</summary>
        internal event EventHandler PropertiesChanged;

        protected internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool AllowFocused { get; set; } = true;
        public string CustomizationCaption { get; set; } = string.Empty;
        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = string.Empty;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>The editor that these settings belong to, when they belong to one.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        /// <summary>A copy of these settings for one editor: same handlers, shared item lists, own simple settings.</summary>
        internal RepositoryItem CloneForEditor()
        {
            var c = (RepositoryItem)MemberwiseClone();
            c.PropertiesChanged = null;
            c.OwnerEdit = null;
            return c;
        }

        /// <summary>Creates an editor that uses these settings (for in-place editing).</summary>
        protected internal virtual BaseEdit CreateEditor()
        {
            var e = new TextEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }

        public event EventHandler EditValueChanged;
        public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;

        public event EventHandler Enter;
        public event EventHandler Leave;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public event System.ComponentModel.CancelEventHandler Validating;
        public event EventHandler Click;

        internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
        internal void RaiseKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseValidating(object sender, System.ComponentModel.CancelEventArgs e) => Validating?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);

        internal void RaiseEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>The display text of a value, after CustomDisplayText handlers (sender is the editor or grid view).</summary>
        internal string GetDisplayTextWithEvent(object sender, object value)
        {
            string text = GetDisplayText(value);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(sender, e);
            return e.DisplayText;
        }

        /// <summary>Text to show for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? string.Empty;
            return DisplayFormat.GetDisplayText(value);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() => OnPropertiesChanged();
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so each ReadOnly or Enabled change
        /// raises PropertiesChanged at once, while DevExpress holds change notifications until
        /// EndUpdate.
        /// </summary>
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }

        /// <summary>
        /// Only ReadOnly, Enabled, NullText, Appearance and the two formats are copied in this
        /// stub, while DevExpress Assign also copies the item's other settings and its event
        /// handlers.
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            ReadOnly = item.ReadOnly;
            Enabled = item.Enabled;
            NullText = item.NullText;
            Appearance.Assign(item.Appearance);
            DisplayFormat.Assign(item.DisplayFormat);
            EditFormat.Assign(item.EditFormat);
        }
    }
}
