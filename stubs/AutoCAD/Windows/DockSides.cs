// Stand-in for AutoCAD's managed API (acmgd): the sides a palette set may dock to; only None is used.
namespace Autodesk.AutoCAD.Windows
{
    public enum DockSides
    {
        None = 0,
    }
}
