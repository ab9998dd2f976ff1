// Stand-in for Jalvelin.CADSTOOLS: an array wrapped as an object, so it can travel to the host.
namespace Jalvelin.CADSTOOLS
{
    public interface IArray
    {
        void GetItemAt(int index, out object item);

        void SetItemAt(int index, object item);

        void SetArray(object[] items);

        int ItemCount { get; }
    }
}
