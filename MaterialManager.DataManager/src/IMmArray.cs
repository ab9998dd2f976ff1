/*
 * Wraps an object array behind IDispatch so late-bound COM clients can read, write, replace and
 * count items by index; ItemCount uses id 1000, apart from the methods' 1 to 3.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2142F6DA-41EA-4426-8057-D78E0596A269")]
    public interface IMmArray
    {
        [DispId(1)]
        void GetItemAt(int index, out object item);
        [DispId(2)]
        void SetItemAt(Int32 index, object item);
        [DispId(3)]
        void SetArray(object[] items);
        [DispId(1000)]
        Int32 ItemCount { get; }
    }
}
