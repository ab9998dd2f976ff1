// Stand-in for DevExpress: settings of a memo editor whose text is edited in a drop-down multi-line box.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        internal override EditorButton CreateDefaultButton() => new EditorButton(ButtonPredefines.Ellipsis);

        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
        public bool WordWrap { get; set; } = true;
        public bool ShowIcon { get; set; } = true;

        protected internal override BaseEdit CreateEditor()
        {
            var e = new MemoExEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
