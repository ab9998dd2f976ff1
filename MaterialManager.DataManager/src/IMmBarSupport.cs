/*
 * Exposes one bar support entry to IDispatch callers as a symbol, a size string and an integer
 * quantity, all read-write.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D5846C6E-6BCC-4AB2-9BB3-F1B6506E44FF")]
    public interface IMmBarSupport
    {
        [DispId(1)]
        string Symbol { get; set; }
        [DispId(2)]
        string BarSupportSize { get; set; }
        [DispId(3)]
        int Quantity { get; set; }
    }
}
