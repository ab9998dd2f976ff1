// Stand-in for DevExpress: the appearances of a grid view's parts (rows, header panel, group rows...), also found by name.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances : BaseAppearanceCollection
    {
        public AppearanceObject Row => Get("Row");
        public AppearanceObject EvenRow => Get("EvenRow");
        public AppearanceObject OddRow => Get("OddRow");
        public AppearanceObject FocusedRow => Get("FocusedRow");
        public AppearanceObject FocusedCell => Get("FocusedCell");
        public AppearanceObject SelectedRow => Get("SelectedRow");
        public AppearanceObject HideSelectionRow => Get("HideSelectionRow");
        public AppearanceObject HeaderPanel => Get("HeaderPanel");
        public AppearanceObject GroupRow => Get("GroupRow");
        public AppearanceObject GroupPanel => Get("GroupPanel");
        public AppearanceObject FooterPanel => Get("FooterPanel");
        public AppearanceObject Empty => Get("Empty");
        public AppearanceObject ColumnFilterButton => Get("ColumnFilterButton");
        public AppearanceObject ColumnFilterButtonActive => Get("ColumnFilterButtonActive");
        public AppearanceObject BandPanel => Get("BandPanel");
    }
}
