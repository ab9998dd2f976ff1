// Stand-in for DevExpress: settings of a multi-line text editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public int LinesCount { get; set; }

        protected internal override BaseEdit CreateEditor()
        {
            var e = new MemoEdit();
            e.UseRepositoryItem(CloneForEditor());
            return e;
        }
    }
}
