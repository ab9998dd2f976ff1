/*
 * Gives the host one COM object that holds the data manager and database name and connects each
 * dialog manager to them. Each SetXxxDialog call stores the manager it is given and at once passes
 * on the data manager held at that moment. SetDataManager must therefore run before the dialog
 * setters, or those managers receive whatever was held before, null at first. The release colour
 * members look up rows of the MaterialRelease table filtered by the data manager's JobFilter and
 * convert colour codes through ReleaseDialog's static helpers. The offcut list calls are handed to
 * OffcutList together with the same data manager.
 */
using System;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// The host's registry of the dialogs (ICommonDialogs): it keeps the data manager and database it is given
    /// and hands the data manager on to each dialog manager that is set on it, so that the dialog opens on
    /// the host's data. It also serves the release colour helpers and the offcut list palette.
    /// </summary>
    [Guid("3E9B1C44-6A2D-4F0B-8C1E-5B7D2A9F4E21")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CommonDialogsLibrary.CommonDialogs.25.0")]
    [ComVisible(true)]
    public class CommonDialogs : ICommonDialogs
    {
        /// <summary>
        /// Shared by every dialog manager set after it and by the colour and offcut members.
        /// </summary>
        private MaterialDataManager _mmDataManager;
        /// <summary>
        /// Stored for the host to read back; nothing else here uses it.
        /// </summary>
        private string _dataBaseName = string.Empty;

        public MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
        }

        public string DataBaseName
        {
            get { return _dataBaseName; }
        }

        public IMemberDialog MemberDialog { get; private set; }
        public IReleaseDialog ReleaseDialog { get; private set; }
        public IIssueDrawingSheetDialog IssueDrawingSheetDialog { get; private set; }
        public IUnissueDrawingSheetDialog UnissueDrawingSheetDialog { get; private set; }
        public IIssueScheduleDialog IssueScheduleDialog { get; private set; }
        public IUnissueScheduleDialog UnissueScheduleDialog { get; private set; }
        public IOrderMaterialsDialog OrderMaterialsDialog { get; private set; }
        public IUnorderMaterialsDialog UnorderMaterialsDialog { get; private set; }
        public ICreateElectronicScheduleFileDialog CreateElectronicFileDialog { get; private set; }
        public ICreateSODDialog CreateSODDialog { get; private set; }
        public IConfigurationDialog ConfigurationDialog { get; private set; }
        public IWeightReportDialog WeightReportDialog { get; private set; }
        public IDrawingSheetDialog DrawingSheetDialog { get; private set; }
        public IBidItemDialog BidItemDialog { get; private set; }
        public IBidStructureDialog BidStructureDialog { get; private set; }
        public ISplitReleaseAndSubReleaseDialog SplitReleaseAndSubReleaseDialog { get; private set; }

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // A direct cast, so an implementation that is not MaterialDataManager throws
            // InvalidCastException.
            _mmDataManager = (MaterialDataManager)dataMgr;
        }

        public void SetDataBase(string sDataBaseName)
        {
            _dataBaseName = sDataBaseName;
        }

        public void SetMemberDialog(IMemberDialog memDlgMgr)
        {
            // Each setter follows this pattern: store the manager, then give it the current data
            // manager. Calling SetDataManager again later does not update managers already set.
            MemberDialog = memDlgMgr;
            memDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetReleaseDialog(IReleaseDialog relDlgMgr)
        {
            ReleaseDialog = relDlgMgr;
            relDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetIssueDrawingSheetDialog(IIssueDrawingSheetDialog issueDwgSheetDlgMgr)
        {
            IssueDrawingSheetDialog = issueDwgSheetDlgMgr;
            issueDwgSheetDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetUnissueDrawingSheetDialog(IUnissueDrawingSheetDialog unissueDwgSheetDlgMgr)
        {
            UnissueDrawingSheetDialog = unissueDwgSheetDlgMgr;
            unissueDwgSheetDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetIssueScheduleDialog(IIssueScheduleDialog issueScheduleDlgMgr)
        {
            IssueScheduleDialog = issueScheduleDlgMgr;
            issueScheduleDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetUnissueScheduleDialog(IUnissueScheduleDialog unissueScheduleDlgMgr)
        {
            UnissueScheduleDialog = unissueScheduleDlgMgr;
            unissueScheduleDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetOrderMaterialsDialog(IOrderMaterialsDialog orderMaterialsDlgMgr)
        {
            OrderMaterialsDialog = orderMaterialsDlgMgr;
            orderMaterialsDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetUnorderMaterialsDialog(IUnorderMaterialsDialog unorderMaterialsDlgMgr)
        {
            UnorderMaterialsDialog = unorderMaterialsDlgMgr;
            unorderMaterialsDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetCreateElectronicFileDialog(ICreateElectronicScheduleFileDialog createElecronicFileDlgMgr)
        {
            CreateElectronicFileDialog = createElecronicFileDlgMgr;
            createElecronicFileDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetCreateSODDialog(ICreateSODDialog createSODDlgMgr)
        {
            CreateSODDialog = createSODDlgMgr;
            createSODDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetConfigurationDialog(IConfigurationDialog configDlgMgr)
        {
            ConfigurationDialog = configDlgMgr;
            configDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetWeightReportDialog(IWeightReportDialog wgtRptDlgMgr)
        {
            WeightReportDialog = wgtRptDlgMgr;
            wgtRptDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetDrawingSheetDialog(IDrawingSheetDialog dwgSheetDlgMgr)
        {
            DrawingSheetDialog = dwgSheetDlgMgr;
            dwgSheetDlgMgr.SetDataManager(_mmDataManager);
        }

        public void SetBidItemDialog(IBidItemDialog bidItemDialog)
        {
            BidItemDialog = bidItemDialog;
            bidItemDialog.SetDataManager(_mmDataManager);
        }

        public void SetBidStructureDialog(IBidStructureDialog bidStructureDialog)
        {
            BidStructureDialog = bidStructureDialog;
            bidStructureDialog.SetDataManager(_mmDataManager);
        }

        public void SetSplitReleaseAndSubReleaseDialog(ISplitReleaseAndSubReleaseDialog splitDialogManager)
        {
            SplitReleaseAndSubReleaseDialog = splitDialogManager;
            splitDialogManager.SetDataManager(_mmDataManager);
        }

        /// <summary>
        /// Re-maps the releases' colour codes to colour indexes with the palette of the given host version
        /// (1: up to 2017, 2: 2018 to 2019). Returns the number of releases changed, -1 for an unknown option.
        /// </summary>
        public int FixReleaseDialogColorIssue(int option)
        {
            return CommonDialogsLibrary.ReleaseDialog.UpdateColorCodeOfMaterialReleaseToFixColorIssue(_mmDataManager, option);
        }

        public short GetAcadColorIndex(int colorCode)
        {
            return CommonDialogsLibrary.ReleaseDialog.GetAcadColorIndex(colorCode);
        }

        /// <summary>The colour index of a release: its stored index, else the index of its colour code.</summary>
        public short GetColorIndexByReleaseId(int releaseId)
        {
            // The row key is the data manager's JobFilter plus the release id, so a release of
            // another job is not found.
            MaterialDataSet.MaterialReleaseRow release = _mmDataManager.MmDataSet.MaterialRelease.FindByJobNumberReleaseId(_mmDataManager.JobFilter, releaseId);
            // An unknown release gives index 0.
            if (release == null)
                return 0;

            // A stored index of 0 or more wins. A null or negative index, for example -1, falls
            // through to the index derived from ColorCode.
            if (!release.IsNull("ColorIndex") && release.ColorIndex >= 0)
                return release.ColorIndex;

            return CommonDialogsLibrary.ReleaseDialog.GetAcadColorIndex(release.ColorCode);
        }

        /// <summary>The RGB value of a colour index of the current palette.</summary>
        public int GetRGBValue(short colorIndex, short option)
        {
            // The index is converted with the palette held by ReleaseDialog.
            return CommonDialogsLibrary.ReleaseDialog.GetRGBValue(colorIndex);
        }

        /// <summary>Stores a release's colour code and the colour index that goes with it.</summary>
        public void SetReleaseColorCode(int releaseId, int colorCode)
        {
            // Same lookup as GetColorIndexByReleaseId; an unknown release is left unchanged and
            // nothing is reported.
            MaterialDataSet.MaterialReleaseRow release = _mmDataManager.MmDataSet.MaterialRelease.FindByJobNumberReleaseId(_mmDataManager.JobFilter, releaseId);
            if (release == null)
                return;

            // Both columns change between BeginUpdate and EndUpdate of the data manager.
            _mmDataManager.BeginUpdate();
            release.ColorCode = colorCode;
            // Storing the derived index keeps it in step with the code, so
            // GetColorIndexByReleaseId returns it without converting again.
            release.ColorIndex = CommonDialogsLibrary.ReleaseDialog.GetAcadColorIndex(colorCode);
            _mmDataManager.EndUpdate();
        }

        public bool DisplayOffcutList(string offcutFileName, string windowCaption)
        {
            // Returns OffcutList's result for showing the palette with the given file and caption.
            return OffcutList.Display(_mmDataManager, offcutFileName, windowCaption);
        }

        public bool RefreshOffcutList(string offcutFileName)
        {
            return OffcutList.Refresh(_mmDataManager, offcutFileName);
        }

        public void SetupForDisplayOffCutList(string offCutFileName, string paletteTitle)
        {
            // Shows the same palette as DisplayOffcutList but gives no result back to the caller.
            OffcutList.Display(_mmDataManager, offCutFileName, paletteTitle);
        }
    }
}
