/*
 * Declares the notifications the material manager raises toward its host. Delegate types serve
 * .NET subscribers and are marked ComVisible(false) so they stay out of the type library.
 * IMmEvents is an IDispatch interface that a COM client implements to receive the same
 * notifications. Some callbacks carry a ref bool, so the handler's answer, such as whether
 * unlabelled bars were found, is visible to the raiser once the call returns.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace MaterialManager
{
    [ComVisible(false)]
    public delegate void ReleaseOrderedDelegate(string releaseNumber);

    [ComVisible(false)]
    public delegate void ReleaseUnOrderedDelegate(string releaseNumber);

    /// <summary>
    /// Mirrors IMmEvents.ReleaseOrdering: the handler sets the ref flag to report unlabelled bars
    /// in the release.
    /// </summary>
    [ComVisible(false)]
    public delegate void ReleaseOrderingEventHandler(string releaseNumber, ref bool barsetunlabelled);

    [ComVisible(false)]
    public delegate void InvalidateSODDelegate(string dwgSheet);

    [ComVisible(false)]
    public delegate void MmEventHandler();

    [ComVisible(false)]
    public delegate void MmEventHandlerWithStringParam(string value);

    /// <summary>
    /// Takes the IArray wrapper rather than a string array, the same shape the COM sink receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void SelectBarsetDelegate(IArray barSetId);

    [ComVisible(false)]
    public delegate void MoveControlToCadsRcDelegate(string moveControl);

    [ComVisible(false)]
    public delegate void OnConfigDialogLoadedDelegate();

    [ComVisible(false)]
    public delegate void OnConfigurationFileSavedDelegate(string configFileName);

    [ComVisible(false)]
    public delegate void OnDimensionSketchChangedDelegate();

    [ComVisible(false)]
    public delegate void OnLabelColourOptionChangedDelete();

    [ComVisible(false)]
    public delegate void OnRefreshOffcutList();

    public delegate void OnSchnellOutputDelegate(IShapeGeometry shapeGeometry);

    /// <summary>
    /// These members carry no DispId attributes, so the interop layer numbers them by declaration
    /// order. Inserting or reordering members shifts the IDs that an existing sink expects.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F2E3C69F-7D55-45E5-859B-754442474FD3")]
    public interface IMmEvents
    {
        void ReleaseOrdered(string releaseNumber);

        void ReleaseUnOrdered(string releaseNumber);

        void ReleaseOrdering(string releaseNumber, ref bool isUnLabelledBarsFoundInRelease);

        void BarSchedulePreview(string scopeObjectValue, int searchScope, ref bool isDwgSheetHasUnLabelledBars);

        void InvalidateSOD(string dwgSheet);

        void MainFormClosed();

        void ConfigFileChanged(string configFileName);

        void ConfigFileSaved(string saveConfigFileName);

        void SchnellOutput(IShapeGeometry shapeGeometry);

        /// <summary>
        /// The array is marshalled as an IDispatch pointer, so a late-bound sink can call ItemCount
        /// and GetItemAt on it.
        /// </summary>
        void SelectBarset([MarshalAs(UnmanagedType.IDispatch)] IArray barSetId);

        void EditBarsinPropertyPalette([MarshalAs(UnmanagedType.IDispatch)] IArray barSetId);
        
        void CadsRcTotalWeightEventInMMLib(string temp);

        void MoveControlToCadsRcEventInMMLib(string moveControl);

        void DimSketchChanged();

        void LabelColourChanged();

        void ConfigurationDialogLoaded();

        void RefreshOffcutList();
    }
}
