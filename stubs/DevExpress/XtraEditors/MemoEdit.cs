// Stand-in for DevExpress: a multi-line text editor.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            EditBox.Multiline = true;
            Height = 96;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public string[] Lines
        {
            get { return EditBox.Lines; }
            set { EditValue = string.Join(System.Environment.NewLine, value); }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (EditBox == null) return;
            EditBox.AcceptsReturn = Properties.AcceptsReturn;
            EditBox.AcceptsTab = Properties.AcceptsTab;
            EditBox.ScrollBars = Properties.ScrollBars;
            EditBox.WordWrap = Properties.WordWrap;
        }
    }
}
