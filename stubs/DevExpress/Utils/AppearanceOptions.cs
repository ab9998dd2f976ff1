// Stand-in for DevExpress: which settings of an appearance are in use.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }

        public void Assign(AppearanceOptions other)
        {
            if (other == null) return;
            UseBackColor = other.UseBackColor;
            UseForeColor = other.UseForeColor;
            UseFont = other.UseFont;
            UseTextOptions = other.UseTextOptions;
            UseBorderColor = other.UseBorderColor;
            UseImage = other.UseImage;
        }
    }
}
