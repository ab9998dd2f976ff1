// Stand-in for AutoCAD's managed API: the host's open drawings; one is active.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; } = new Document("Drawing1.dwg");
    }
}
