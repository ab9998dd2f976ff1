// Stand-in for DevExpress: options of an export to an Excel sheet.
namespace DevExpress.XtraPrinting
{
    public class XlsExportOptions
    {
        public XlsExportOptions() { }

        public XlsExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }

        public XlsExportOptions(TextExportMode textExportMode, bool showGridLines)
        {
            TextExportMode = textExportMode;
            ShowGridLines = showGridLines;
        }

        public TextExportMode TextExportMode { get; set; } = TextExportMode.Value;
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; }
    }
}
