// Stand-in for AutoCAD's managed API: the interface the host calls on a loaded plug-in.
namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
