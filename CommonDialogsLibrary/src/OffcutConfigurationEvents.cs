namespace CommonDialogsLibrary
{
    /// <summary>
    /// Represents the method that will handle to refresh the offcut path configuration list
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void OffcutPathConfigurationDelegate();
}
