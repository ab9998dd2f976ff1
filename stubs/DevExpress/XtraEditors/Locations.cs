// Stand-in for DevExpress: where a caption sits.
namespace DevExpress.XtraEditors
{
    public enum Locations
    {
        Default,
        Top,
        Bottom,
        Left,
        Right
    }
}
