/*
 * Declares the COM contract of a dialog library. A host uses one dispatch interface to hand over a
 * data manager, a database name and individual dialog objects, and to ask for offcut lists and
 * color values. Separate dispatch interfaces cover the bid item, bid structure and configuration
 * dialogs. The delegates are marked invisible to COM and the grid-row enum is internal, while the
 * filter enum carries a fixed GUID so it can appear in the exported type library. Because every
 * interface is dispatch-only, late-bound clients reach members by DispId, so those numbers are
 * what a client binds to.
 */
using MaterialManager.DataManager;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// The signature is shaped like a native callback: a window handle, an unsigned message code
    /// and two pointer-sized arguments, returning an int.
    /// </summary>
    [ComVisible(false)]
    public delegate int BrowseCallbackProcPtr(IntPtr hwnd, UInt32 uMsg, IntPtr lParam, IntPtr lpData);

    [ComVisible(false)]
    public delegate void DimensionSketchDelegate();

    /// <summary>
    /// The handler receives the path of the XML file that was saved.
    /// </summary>
    [ComVisible(false)]
    public delegate void ConfigXMLFileSavedDelegate(string SavedXmlFile);

    [ComVisible(false)]
    public delegate void ConfigDialogLoadDelegate();

    /// <summary>
    /// Values are implicit, so Filter_DrawingSheet is 0 and Filter_BidStructure is 6. Inserting or
    /// reordering members changes the integers that COM clients pass.
    /// </summary>
    [Guid("F042E5BA-9F7D-4785-994C-E83BD9EA684A")]
    public enum EFilter
    {
        Filter_DrawingSheet,
        Filter_Member,
        Filter_Release,
        Filter_TextList_DS,
        Filter_RevTable_DS,
        Filter_BidItem,
        Filter_BidStructure
    };

    /// <summary>
    /// Not exported to COM because it is internal. EGridRowPosition_None is 0, so an uninitialised
    /// field of this type reads as None.
    /// </summary>
    internal enum EGridRowPosition
    {
        EGridRowPosition_None,
        EGridRowPosition_Top,
        EGridRowPosition_Mid,
        EGridRowPosition_Bottom
    };

    /// <summary>
    /// Being IDispatch-only, this interface has no vtable layout for clients to depend on, and
    /// calls are resolved by the DispId attributes.
    /// </summary>
    [ComVisible(true)]
    [Guid("ADD22677-A681-465B-B60B-42C256C54021")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommonDialogs
    {
        /// <summary>
        /// Takes the interface type, whereas IBidItemDialog and IBidStructureDialog take the
        /// concrete MaterialDataManager class.
        /// </summary>
        [DispId(1)]
        void SetDataManager(IMaterialDataManager dataMgr);
        [DispId(2)]
        void SetDataBase(string sDataBaseName);

        [DispId(3)]
        void SetMemberDialog(IMemberDialog memDlgMgr);
        [DispId(4)]
        void SetReleaseDialog(IReleaseDialog relDlgMgr);
        [DispId(5)]
        void SetIssueDrawingSheetDialog(IIssueDrawingSheetDialog issueDwgSheetDlgMgr);
        [DispId(6)]
        void SetUnissueDrawingSheetDialog(IUnissueDrawingSheetDialog unissueDwgSheetDlgMgr);
        [DispId(7)]
        void SetIssueScheduleDialog(IIssueScheduleDialog issueScheduleDlgMgr);
        [DispId(8)]
        void SetUnissueScheduleDialog(IUnissueScheduleDialog unissueScheduleDlgMgr);
        [DispId(9)]
        void SetOrderMaterialsDialog(IOrderMaterialsDialog orderMaterialsDlgMgr);
        [DispId(10)]
        void SetUnorderMaterialsDialog(IUnorderMaterialsDialog unorderMaterialsDlgMgr);
        [DispId(11)]
        void SetCreateElectronicFileDialog(ICreateElectronicScheduleFileDialog createElecronicFileDlgMgr);
        [DispId(12)]
        void SetCreateSODDialog(ICreateSODDialog createSODDlgMgr);
        [DispId(13)]
        void SetConfigurationDialog(IConfigurationDialog configDlgMgr);
        [DispId(14)]
        void SetWeightReportDialog(IWeightReportDialog wgtRptDlgMgr);
        [DispId(15)]
        void SetDrawingSheetDialog(IDrawingSheetDialog dwgSheetDlgMgr);
        [DispId(16)]
        void SetBidItemDialog(IBidItemDialog bidItemDialog);
        [DispId(17)]
        void SetBidStructureDialog(IBidStructureDialog bidStructureDialog);
        [DispId(18)]
        bool DisplayOffcutList(string offcutFileName, string windowCaption);
        [DispId(19)]
        bool RefreshOffcutList(string offcutFileName);

        [DispId(20)]
        int FixReleaseDialogColorIssue(int option);

        [DispId(21)]
        short GetAcadColorIndex(int colorCode);
        [DispId(22)]
        short GetColorIndexByReleaseId(int releaseId);

        [DispId(23)]
        int GetRGBValue(short colorIndex, short option);

        /// <summary>
        /// Declared out of numeric order. Late-bound callers reach this member as 26 wherever it
        /// sits, and 24 and 25 follow below it.
        /// </summary>
        [DispId(26)]
        void SetReleaseColorCode(int releaseId, int colorCode);

        [DispId(24)]
        void SetSplitReleaseAndSubReleaseDialog(ISplitReleaseAndSubReleaseDialog splitDialogManager);

        [DispId(25)]
        void SetupForDisplayOffCutList(string offCutFileName, string paletteTitle);
    }

    [ComVisible(true)]
    [Guid("7CD702B2-EF65-49F8-8F26-61D22E138429")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBidItemDialog
    {
        [DispId(1)]
        void DisplayDialog();
        [DispId(2)]
        bool GetDialogStatus();
        /// <summary>
        /// A COM client must supply the concrete class here, not just any IMaterialDataManager
        /// implementation.
        /// </summary>
        [DispId(3)]
        void SetDataManager(MaterialDataManager dataManager);
        [DispId(4)]
        void SetCurrentBidItem(string bidItem);
        [DispId(5)]
        string GetCurrentBidItem();
        [DispId(6)]
        void SetSelectedBidItem(string bidItem);
        [DispId(7)]
        bool IsUpdateFromFileClicked();
    }

    /// <summary>
    /// Has the same seven DispIds and shapes as IBidItemDialog, with bid structure in place of bid
    /// item.
    /// </summary>
    [ComVisible(true)]
    [Guid("0246DC2F-25B2-4948-8FE8-541D57630A86")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBidStructureDialog
    {
        [DispId(1)]
        void DisplayDialog();
        [DispId(2)]
        bool GetDialogStatus();
        [DispId(3)]
        void SetDataManager(MaterialDataManager dataManager);
        [DispId(4)]
        void SetCurrentBidStructure(string bidStructure);
        [DispId(5)]
        string GetCurrentBidStructure();
        [DispId(6)]
        void SetSelectedBidStructure(string bidStructure);
        [DispId(7)]
        bool IsUpdateFromFileClicked();
    }

    [ComVisible(true)]
    [Guid("96B37ED4-E92B-498F-AFB1-8F2252D119B2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConfigurationDialog
    {
        [DispId(1)]
        void DisplayDialog();
        [DispId(2)]
        bool GetDialogStatus();
        [DispId(3)]
        void SetCountryFilter(int iCountry);
        /// <summary>
        /// Unlike the bid dialogs, this dialog accepts the IMaterialDataManager interface.
        /// </summary>
        [DispId(4)]
        void SetDataManager(IMaterialDataManager dataMgr);
        [DispId(5)]
        bool UpdateScheduleOrNot();
        [DispId(6)]
        void SetWorkingDirectory(string WorkingDirectory);
        [DispId(7)]
        void SetSODWorkingDirectory(string SODWorkingDirectory);
    };
}
