// Stand-in for AutoCAD's managed API: a block reference in a drawing (used only for its runtime class).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BlockReference : Autodesk.AutoCAD.Runtime.RXObject
    {
    }
}
