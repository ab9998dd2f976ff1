// Stand-in for DevExpress: a captioned group box (a Windows Forms GroupBox).
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private bool _showCaption = true;
        private string _caption = string.Empty;

        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) =>
            {
                if (AppearanceCaption.Options.UseFont && AppearanceCaption.HasFont) Font = AppearanceCaption.Font;
                if (AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty) ForeColor = AppearanceCaption.ForeColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public override string Text
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; base.Text = _showCaption ? _caption : string.Empty; }
        }

        public bool ShowCaption
        {
            get { return _showCaption; }
            set { _showCaption = value; base.Text = value ? _caption : string.Empty; }
        }

        /// <summary>
        /// Stored only. This stub always lets the GroupBox draw the caption at the top, while
        /// DevExpress places it on the chosen side.
        /// </summary>
        public Locations CaptionLocation { get; set; }
    }
}
