// Stand-in for DevExpress: the paint style of a ribbon.
namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle
    {
        Default,
        Office2007,
        Office2010,
        Office2013,
        Office2019
    }
}
