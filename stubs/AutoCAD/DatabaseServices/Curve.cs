// Stand-in for AutoCAD's managed API: a curve in a drawing (used only for its runtime class).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract class Curve : Autodesk.AutoCAD.Runtime.RXObject
    {
    }
}
