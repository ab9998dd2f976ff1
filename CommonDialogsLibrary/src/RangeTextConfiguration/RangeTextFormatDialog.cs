/*
 * Lists a collection's keywords sorted by UId and lets the user shift the selected one up or down
 * one place per click. The caller's collection is never reordered; only the UIds of its existing
 * objects change, and only on OK, so Cancel leaves every keyword untouched. UpdateButtons
 * recomputes which move buttons are enabled whenever the selection changes.
 */
namespace CommonDialogsLibrary.RangeTextConfiguration
{
    using System;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Reorders the keywords of a range text format. On OK each keyword's UId is set to its new position.
    /// </summary>
    public class RangeTextFormatDialog : Form
    {
        private readonly Collection<RangeTextFormat> _keywords;
        private ListBox listKeywords;
        private DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public RangeTextFormatDialog(Collection<RangeTextFormat> keywords)
        {
            _keywords = keywords;
            InitializeComponent();
            // OrderBy is a stable sort, so keywords that share a UId keep their collection order.
            foreach (RangeTextFormat keyword in _keywords.OrderBy(k => k.UId))
                listKeywords.Items.Add(keyword);
            if (listKeywords.Items.Count > 0)
                listKeywords.SelectedIndex = 0;
            // Also covers an empty list, where no selection is made and so SelectedIndexChanged
            // never runs UpdateButtons.
            UpdateButtons();
        }

        public string DialogTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        private void InitializeComponent()
        {
            this.listKeywords = new ListBox();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.listKeywords.Location = new Point(12, 12);
            this.listKeywords.Size = new Size(240, 160);
            this.listKeywords.DisplayMember = "DisplayText";
            this.listKeywords.SelectedIndexChanged += delegate { UpdateButtons(); };
            this.buttonMoveUp.Location = new Point(262, 12);
            this.buttonMoveUp.Size = new Size(85, 25);
            this.buttonMoveUp.Text = "Move Up";
            this.buttonMoveUp.Click += delegate { Move(-1); };
            this.buttonMoveDown.Location = new Point(262, 43);
            this.buttonMoveDown.Size = new Size(85, 25);
            this.buttonMoveDown.Text = "Move Down";
            this.buttonMoveDown.Click += delegate { Move(1); };
            this.buttonOK.Location = new Point(181, 182);
            this.buttonOK.Size = new Size(75, 25);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Location = new Point(262, 182);
            this.buttonCancel.Size = new Size(75, 25);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(359, 219);
            this.Controls.Add(this.listKeywords);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "RangeTextFormatDialog";
            this.ResumeLayout(false);
        }

        private void Move(int offset)
        {
            int index = listKeywords.SelectedIndex;
            int target = index + offset;
            // Ignores the click when nothing is selected or the move would leave the list, e.g.
            // Move(-1) at index 0 gives target -1 and returns.
            if (index < 0 || target < 0 || target >= listKeywords.Items.Count)
                return;
            object item = listKeywords.Items[index];
            listKeywords.Items.RemoveAt(index);
            listKeywords.Items.Insert(target, item);
            // Reselecting the moved item lets repeated clicks keep moving it, and the selection
            // change refreshes the buttons.
            listKeywords.SelectedIndex = target;
        }

        private void UpdateButtons()
        {
            bool up = false, down = false;
            CommonDialogsUtilities.GetSequencingButtonStatus(listKeywords.Items.Count, listKeywords.SelectedIndex, ref up, ref down);
            buttonMoveUp.Enabled = up;
            buttonMoveDown.Enabled = down;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Numbers from zero in display order, so three keywords end with UIds 0, 1 and 2
            // whatever their earlier values were.
            for (int position = 0; position < listKeywords.Items.Count; position++)
                ((RangeTextFormat)listKeywords.Items[position]).UId = position;
        }
    }
}
