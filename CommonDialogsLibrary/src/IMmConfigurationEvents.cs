/*
 * Declares a dispatch interface of six callback methods, one carrying a saved XML file name and
 * the rest parameterless, for configuration save, load, sketch, label colour, revision mark and
 * offcut list events.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonDialogsLibrary
{
    [Guid("EF8413B1-DF3B-42FE-859F-DD28B0763011"),ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmConfigurationEvents
    {
        void ConfigurationFileSaved(string SavedXMLFile);
        void DimensionSketch();
        void ReleaseLabelColourOptionChanged();
        void ConfigurationDialogLoaded();
        void ShowFirstIssuedRevisionMarkChanged();
        void RefreshOffcutListView();
    }
}
