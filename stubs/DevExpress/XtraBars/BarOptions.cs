// Stand-in for DevExpress: display options of a bar.
namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        public bool DrawDragBorder { get; set; } = true;
        /// <summary>
        /// Only DrawDragBorder is read, by Bar; DevExpress applies the rest.
        /// </summary>
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
    }
}
