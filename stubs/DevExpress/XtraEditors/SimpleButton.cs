// Stand-in for DevExpress: a push button with appearance and image options, on a Windows Forms Button.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) => ApplyImage();
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle { get; set; }

        /// <summary>
        /// Only stored: this stub never shows the text as a tooltip, unlike DevExpress, which shows
        /// it when the pointer rests on the button.
        /// </summary>
        public string ToolTip { get; set; }

        public new Image Image
        {
            get { return ImageOptions.Image; }
            set { ImageOptions.Image = value; }
        }

        private void ApplyImage()
        {
            Image img = ImageOptions.Resolve();
            base.Image = img;
            if (img != null)
            {
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Appearance.HasFont) Font = Appearance.Font;
        }
    }
}
