/*
 * Shows a message and icon supplied by the caller through write-only properties, with an OK button
 * and a check box; both properties must be set before the dialog is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Warning shown after an issue. Ticking "Do not show this message again" sets the data manager's DontShow,
    /// which the callers test before showing it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WarningDialog : Form
    {
        private PictureBox pictureWarning;
        private Label labelMessage;
        private CheckBox checkDontShow;
        private Button buttonOK;

        public WarningDialog()
        {
            InitializeComponent();
        }

        public string SetMessageText
        {
            set { labelMessage.Text = value; }
        }

        public Image WarningMessageIcon
        {
            set { pictureWarning.Image = value; }
        }

        public MaterialDataManager MmDataManager { get; set; }

        private void InitializeComponent()
        {
            this.pictureWarning = new PictureBox();
            this.labelMessage = new Label();
            this.checkDontShow = new CheckBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.pictureWarning.Location = new Point(12, 12);
            this.pictureWarning.Size = new Size(32, 32);
            this.pictureWarning.SizeMode = PictureBoxSizeMode.Zoom;
            this.labelMessage.Location = new Point(56, 12);
            this.labelMessage.Size = new Size(360, 110);
            this.labelMessage.Name = "labelMessage";
            this.checkDontShow.Location = new Point(56, 130);
            this.checkDontShow.Size = new Size(260, 20);
            this.checkDontShow.Name = "checkDontShow";
            this.checkDontShow.Text = "Do not show this message again";
            this.buttonOK.Location = new Point(341, 128);
            this.buttonOK.Size = new Size(75, 24);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new Size(428, 164);
            this.Controls.Add(this.pictureWarning);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.checkDontShow);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "WarningDialog";
            this.Text = "Warning";
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A ticked box changes DontShow only when a manager is present, and an unticked box
            // never sets DontShow back to false.
            if (MmDataManager != null && checkDontShow.Checked)
                MmDataManager.DontShow = true;

            Close();
        }
    }
}
