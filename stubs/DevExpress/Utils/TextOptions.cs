// Stand-in for DevExpress: text alignment and wrapping of an appearance.
using System.Drawing;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        public void Assign(TextOptions other)
        {
            if (other == null) return;
            HAlignment = other.HAlignment;
            VAlignment = other.VAlignment;
            WordWrap = other.WordWrap;
        }

        /// <summary>String format for drawing text with these options.</summary>
        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            // Always ellipsis trimming, since this stub has no Trimming option, which the
            // DevExpress TextOptions has.
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }
    }
}
