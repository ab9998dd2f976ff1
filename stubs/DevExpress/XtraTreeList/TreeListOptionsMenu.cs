// Stand-in for DevExpress: context menu options of a tree list.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
}
