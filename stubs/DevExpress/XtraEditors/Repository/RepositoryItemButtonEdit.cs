// Stand-in for DevExpress: settings of a button editor: its buttons, text style and ButtonClick/ButtonPressed events.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; OnPropertiesChanged(); } }

        public BorderStyles ButtonsStyle { get; set; }

        /// <summary>The button shown when Buttons is empty.</summary>
        internal virtual EditorButton CreateDefaultButton() => new EditorButton(ButtonPredefines.Ellipsis);

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);

        protected internal override BaseEdit CreateEditor()
        {
            var e = new ButtonEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
