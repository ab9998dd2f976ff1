// Stand-in for DevExpress: a list box (a Windows Forms ListBox) with bound or unbound items.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ListBoxControl()
        {
            IntegralHeight = false;
        }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>
        /// Stored only. This stub never highlights the item under the mouse, which DevExpress does
        /// when this is true.
        /// </summary>
        public bool HotTrackItems { get; set; }

        public bool HighlightedItemStyle { get; set; }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>Text shown for the item at <paramref name="index"/>.</summary>
        public string GetItemText(int index) => index >= 0 && index < Items.Count ? GetItemText(Items[index]) : string.Empty;

        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;
    }
}
