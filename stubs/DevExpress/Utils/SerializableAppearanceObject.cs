// Stand-in for DevExpress: an appearance that designers store (for editor buttons).
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
