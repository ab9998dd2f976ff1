/*
 * Declares the COM automation surface that an external client uses to drive the material manager.
 * It holds three types: an IDispatch interface whose members are bound by fixed dispatch IDs, an
 * enum naming dialogs that can be opened alongside it, and a small indexed array interface.
 * Late-bound callers find members by DispId and the interfaces by Guid. Those numbers and Guids
 * must therefore stay the same across builds, or existing clients will call the wrong member or
 * fail to bind. Several ordering and output methods hand results back through ref string arrays,
 * which the interop layer copies back to the caller.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;

namespace MaterialManager
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("FAFEC1DF-1D77-405A-AF4D-C56662A0A21E")]
    public interface IMaterialManagerLib
    {
        [DispId(1)]
        void SetDataManager(IMaterialDataManager dm);

        [DispId(2)]
        void DisplayMaterialManager();

        [DispId(3)]
        bool GetDialogStatus();

        [DispId(4)]
        string GetWorkingDirectory();

        [DispId(5)]
        void SetWorkingDirectory(string workingDir);

        [DispId(6)]
        void SetDatabase(string database);

        [DispId(7)]
        void RefreshMaterialManager();

        [DispId(8)]
        void SetMaterialManagerAsStandAlone(int flag);

        /// <summary>
        /// IDispatch cannot tell overloads apart by signature, so this overload and the one taking
        /// a window state need their own DispIds, 9 and 16.
        /// </summary>
        [DispId(9)]
        void ShowMMDialog();

        /// <summary>
        /// A getter and a setter share one DispId. The caller picks between them with the
        /// property-get or property-put invoke flag.
        /// </summary>
        [DispId(10)]
        EDisplayMode MMDisplayMode { get; set; }

        [DispId(11)]
        void LoadDataForMaterialManager();

        [DispId(12)]
        void CloseMaterialManager();

        [DispId(13)]
        string ClientWorkingDirectory { get; set; }

        /// <summary>
        /// The three ref arrays and the output path are in-out, so the values the method assigns
        /// replace whatever the caller passed in.
        /// </summary>
        [DispId(14)]
        bool CreateElectronicFileOnSave(string drawingFilePath, bool displayWarning, ref string outputFilePath, ref string[] outputReleases, 
            ref string[] ignoredReleases);

        [DispId(15)]
        bool GeneratePDFOnSave(string drawingFilePath);

        [DispId(16)]
        void ShowMMDialog(int windowState);

        [DispId(17)]
        void RefreshMaterialManagerForConfigChanges(bool refreshMM);

        [DispId(18)]
        void InvokeMmWithOtherDialogs(MmDialogs dialogId);

        [DispId(19)]
        void SelectBarsetRows(string[] barSetId);

        [DispId(20)]
        void EditBarsinPropertyPaletteRows(string[] barSetId);

        [DispId(21)]
        void TestMethod();

        [DispId(22)]
        void CreateHarrisElectronicOutput(string electronicFileOpPath, bool displayWarning, ref string outputFilePath, 
            ref string[] outputReleases, ref string[] ignoredReleases);

        [DispId(23)]
        void ShowDSViewer();

        [DispId(24)]
        string GetElectronicOutputformat();

        [DispId(25)]
        bool IsStockBarOptimiserAllowed(bool isAllowed);

        [DispId(26)]
        bool OutputElectronicScheduleDataFileOnSave();

        [DispId(27)]
        bool ResetConfigXMLFile();

        /// <summary>
        /// DispIds only need to be unique within the interface, not contiguous, so the jump from 27
        /// to 31 does no harm. A new member must not reuse any number already listed here.
        /// </summary>
        [DispId(31)]
        string OrderMaterialsRomac(MmOrderData orderData, ref string[] successfullyOrderedReleases);

        [DispId(32)]
        string OrderMaterialsPinnacle(MmOrderData orderData, MmPinnacleInputData mmPinnacleInputData, ref string[] successfullyOrderedReleases);

        [DispId(33)]
        string OrderMaterialsRms(MmOrderData orderData, MmRmsInputData mmRmsInputData, ref string[] successfullyOrderedReleases);

        [DispId(34)]
        string OrderMaterialsCanada(MmOrderData orderData, ref string[] successfullyOrderedReleases);

        [DispId(35)]
        string OrderMaterialsExcel(MmOrderData orderData, ref string[] successfullyOrderedReleases);

        [DispId(36)]
        string OrderMaterialsHarris(MmOrderData orderData, ref string[] successfullyOrderedReleases);

        [DispId(37)]
        string GeneratePinnacleElectronicOutput(MmElectronicOutputUiData electronicOutputUiData, MmPinnacleElectronicOutputUiData mmPinnacleEO);

        [DispId(38)]
        string GenerateHarrisElectronicOutput(MmElectronicOutputUiData electronicOutputUiData);

        [DispId(39)]
        string GenerateCsfElectronicOutput(MmElectronicOutputUiData electronicOutputUiData);

        [DispId(40)]
        string GenerateSchnellElectronicOutput(MmElectronicOutputUiData electronicOutputUiData);
    }

    /// <summary>
    /// COM clients pass these values to InvokeMmWithOtherDialogs as plain integers: Default is 0,
    /// OrderMaterials 1 and UnorderMaterials 2. Reordering or inserting members would change the
    /// numbers that clients already send.
    /// </summary>
    [ComVisible(true)]
    [Guid("69ED5845-800B-4D76-9F7B-A264E4E8B8EB")]
    public enum MmDialogs
    {
        Default,
        OrderMaterials,
        UnorderMaterials
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("26394D2B-AC7F-41DA-B588-80FA61891674")]
    public interface IArray
    {
        /// <summary>
        /// The item comes back through an out object, which reaches a late-bound client as a
        /// VARIANT that can hold any element type.
        /// </summary>
        [DispId(1)]
        void GetItemAt(int index, out object item);

        [DispId(2)]
        void SetItemAt(int index, object item);

        [DispId(3)]
        void SetArray(object[] items);

        /// <summary>
        /// The count has DispId 1000, kept clear of the method IDs 1 to 3.
        /// </summary>
        [DispId(1000)]
        int ItemCount { get; }
    }
}
