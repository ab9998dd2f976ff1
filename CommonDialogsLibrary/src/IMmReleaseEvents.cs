using System;
using System.Runtime.InteropServices;
namespace CommonDialogsLibrary
{
    /// <summary>
    /// Represents the method that will handle to change the colour of custom labels
    /// </summary>
    [ComVisible(false)]
    public delegate void OnColorDialogClickedDelegate(ref int colorIndex);

    [Guid("18507B79-D4DB-46DA-8838-8B1CF046AB1A"),ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmReleaseEvents
    {
        /// <summary>
        /// The colour index is passed by reference so the handler can return the chosen colour.
        /// </summary>
        void ColorDialogClicked(ref int colorIndex);
    }
}
