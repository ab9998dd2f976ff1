// Stand-in for DevExpress: settings of a text editor (length, mask, password char, casing).
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private char _passwordChar;
        private CharacterCasing _casing = CharacterCasing.Normal;

        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return _casing; } set { _casing = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool ValidateOnEnterKey { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public bool HideSelection { get; set; } = true;

        protected internal override BaseEdit CreateEditor()
        {
            var e = new TextEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
