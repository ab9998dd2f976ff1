// Stand-in for DevExpress: shows error texts next to controls (through a Windows Forms ErrorProvider) and remembers them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : Component, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly ErrorProvider _provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, string> _errors = new Dictionary<Control, string>();

        public DXErrorProvider() { }

        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }

        public ContainerControl ContainerControl
        {
            get { return _provider.ContainerControl; }
            set { _provider.ContainerControl = value; }
        }

        public bool HasErrors => _errors.Values.Any(e => !string.IsNullOrEmpty(e));

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None) _errors.Remove(control);
            else _errors[control] = errorText;
            _provider.SetError(control, _errors.TryGetValue(control, out var t) ? t : string.Empty);
        }

        public string GetError(Control control) => control != null && _errors.TryGetValue(control, out var t) ? t : string.Empty;

        /// <summary>
        /// The type passed to SetError is not kept, so any stored error reports ErrorType.Default
        /// in this stub. DevExpress DXErrorProvider returns the type that was set.
        /// </summary>
        public ErrorType GetErrorType(Control control) => string.IsNullOrEmpty(GetError(control)) ? ErrorType.None : ErrorType.Default;

        public Control[] GetControlsWithError() => _errors.Where(kv => !string.IsNullOrEmpty(kv.Value)).Select(kv => kv.Key).ToArray();

        public void ClearErrors()
        {
            foreach (var c in _errors.Keys.ToList()) _provider.SetError(c, string.Empty);
            _errors.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _provider.Dispose();
            base.Dispose(disposing);
        }
    }
}
