/*
 * Orders drawing releases to the Soule XML production output and builds the result messages
 * written to the log and returned to the caller. OrderMaterialsSouleXml runs the flow. It
 * validates the order data, turns the requested releases into keys and keeps only unordered
 * releases that have barsets. It stops if any of them has empty or incomplete barsets, otherwise
 * it writes the XML through SouleXmlOutputWriter and then records each ordered release through
 * UpdateOrderedReleases. WriteLogMessage builds the summary text from the query helpers:
 * unavailable, already ordered, ordered and without barsets. Every helper shares one rule: a
 * release key is ReleaseNumber, or ReleaseNumber plus SubRelease when IsSubReleaseEnabled is set,
 * and keys are compared case-insensitively.
 */
namespace MaterialManager.DataManager
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Collections;
    using System.Linq;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using Cads.Rebar.ProductionOutputDataModel;
    using Cads.Rebar.ProductionOutput.SouleXML;
    using CADS.Rebar.ProductionOutput.AsaRDX.Models;
    using MaterialManager.DataManager.Properties;

    /// <summary>
    /// MaterialDataManager public class
    /// It is out of process c# server, implements IMaterialDataManager interface and
    /// it is COM callable
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Get AsaRdxUiInputData from AsaRdxUiInputData
        /// </summary>
        /// <param name="mmAsaRdxInputData">AsaRdxUiInputData input data</param>
        /// <returns>
        /// AsaRdxUiInputData from AsaRdxUiInputData
        /// </returns>
        private AsaRdxUiInputData GetAsaRdxUiInputData(MmAsaRdxInputData mmAsaRdxInputData)
        {
            // A null source gives a null result rather than an empty object, so the return value
            // can be null.
            if (mmAsaRdxInputData == null)
            {
                return null;
            }

            // Copies each property one to one under the same name. A property added to
            // MmAsaRdxInputData reaches AsaRdxUiInputData only if it is also assigned here.
            return new AsaRdxUiInputData()
                {
                    JobId = mmAsaRdxInputData.JobId,
                    JobName = mmAsaRdxInputData.JobName,
                    ControlCode = mmAsaRdxInputData.ControlCode,
                    SoId = mmAsaRdxInputData.SoId,
                    CustomerId = mmAsaRdxInputData.CustomerId,
                    CustomerName = mmAsaRdxInputData.CustomerName,
                    AlternateCustomerName = mmAsaRdxInputData.AlternateCustomerName,
                    SubReleaseId = mmAsaRdxInputData.SubReleaseId,
                    RevisionNumber = mmAsaRdxInputData.RevisionNumber,
                    Description = mmAsaRdxInputData.Description,
                    DrawingNo = mmAsaRdxInputData.DrawingNo,
                    Reference = mmAsaRdxInputData.Reference,
                    ReqDeliveryDate = mmAsaRdxInputData.ReqDeliveryDate,
                    DrawnBy = mmAsaRdxInputData.DrawnBy,
                    DetailingLocationId = mmAsaRdxInputData.DetailingLocationId,
                    OriginalFabricationLocationId = mmAsaRdxInputData.OriginalFabricationLocationId,
                    WeightCalcId = mmAsaRdxInputData.WeightCalcId,
                    Recut = mmAsaRdxInputData.Recut,
                    StraightBundleWeight = mmAsaRdxInputData.StraightBundleWeight,
                    BentBundleWeight = mmAsaRdxInputData.BentBundleWeight,
                    SoftMetricHooks = mmAsaRdxInputData.SoftMetricHooks,
                    BuildingCodeId = mmAsaRdxInputData.BuildingCodeId,
                    BuildingCodeVersion = mmAsaRdxInputData.BuildingCodeVersion,
                    LapTableName = mmAsaRdxInputData.LapTableName,
                    DetailingLap = mmAsaRdxInputData.DetailingLap,
                    ConcreteStrength = mmAsaRdxInputData.ConcreteStrength,
                    SteelCountryId = mmAsaRdxInputData.SteelCountryId,
                    DisableBarmarks = mmAsaRdxInputData.DisableBarmarks,
                    AlphaCharacter = mmAsaRdxInputData.AlphaCharacter,
                    BentVaryCodeId = mmAsaRdxInputData.BentVaryCodeId,
                    StraightVaryCodeId = mmAsaRdxInputData.StraightVaryCodeId,
                    UniqueStraightMarks = mmAsaRdxInputData.UniqueStraightMarks,
                    UniqueBentMarks = mmAsaRdxInputData.UniqueBentMarks,
                    BendPrecision = mmAsaRdxInputData.BendPrecision,
                    CuttingPrecision = mmAsaRdxInputData.CuttingPrecision,
                    AsaFileVersion = mmAsaRdxInputData.AsaFileVersion,
                    AllowMultipleGrades = mmAsaRdxInputData.AllowMultipleGrades,
                    IncludeBarMarkForStraightBars = mmAsaRdxInputData.IncludeBarMarkForStraightBars,
                    IncludeBarMarkForStraightVaryingBars = mmAsaRdxInputData.IncludeBarMarkForStraightVaryingBars,
                    MaterialTypeId = mmAsaRdxInputData.MaterialTypeId,
                    ExportDate = mmAsaRdxInputData.ExportDate,
                    GenerateTags = mmAsaRdxInputData.GenerateTags,
                    Accumulate = mmAsaRdxInputData.Accumulate,
                    DirectShip = mmAsaRdxInputData.DirectShip,
                    LineClosed = mmAsaRdxInputData.LineClosed,
                    ProdOutputSettings = mmAsaRdxInputData.ProdOutputSettings,
                    AutoMark = mmAsaRdxInputData.AutoMark,
                    PlacingCodeId = mmAsaRdxInputData.PlacingCodeId,
                    ExcuseCodeId = mmAsaRdxInputData.ExcuseCodeId,
                    BidItemId = mmAsaRdxInputData.BidItemId,
                    DrawingDefaultInfo = mmAsaRdxInputData.DrawingDefaultInfo,
                    QtyUM = mmAsaRdxInputData.QtyUM,
                    OutputCouplers = mmAsaRdxInputData.OutputCouplers,
                    OutputOtherAccessories = mmAsaRdxInputData.OutputOtherAccessories,
                    IncludeBarMarkForStraightCoupledAndThreadedBars = mmAsaRdxInputData.IncludeBarMarkForStraightCoupledAndThreadedBars
                };
        }

        /// <summary>
        /// Order Materials for Soule SLE xml format.
        /// </summary>
        /// <param name="orderData">order data.</param>
        /// <param name="mmSouleXmlInputData">object having, soule xml input data.</param>
        /// <param name="successfullyOrderedReleases">output-based on filter release numbers will be filled at the end.</param>
        /// <returns>
        /// return message
        /// </returns>
        public string OrderMaterialsSouleXml(MmOrderData orderData, MmSouleXmlInputData mmSouleXmlInputData, ref string[] successfullyOrderedReleases)
        {
            string resultMessage;
            // Both inputs are required: orderData supplies the paths and releases, and
            // mmSouleXmlInputData supplies the XML header values. No log file exists yet, so this
            // early return is not logged.
            if (orderData == null || mmSouleXmlInputData == null)
            {
                resultMessage = "Set all the required data for Soule(Xml) production system.";
                return resultMessage;
            }

            // This is checked before the log is opened because SouleXmlResult.log lives in
            // OutputPath. Creating the StreamWriter in a missing folder would throw
            // DirectoryNotFoundException.
            if (!Directory.Exists(orderData.OutputPath))
            {
                resultMessage = string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
                return resultMessage;
            }

            // The log opens in append mode, so each call adds to the same file. Every early return
            // below writes its message here first, and the using block closes the writer on all
            // paths.
            using (StreamWriter logFileWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "SouleXmlResult.log"), true))
            {
                // ValidateOrderData returns null when the input is valid, so any non-empty text
                // here is an error message.
                resultMessage = this.ValidateOrderData(orderData);
                if (!string.IsNullOrEmpty(resultMessage))
                {
                    logFileWriter.Write(resultMessage);
                    return resultMessage;
                }

                // Entries with a blank ReleaseNumber are dropped. When sub-releases are enabled,
                // each key is ReleaseNumber followed by SubRelease.
                string[] releases = this.GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
                List<string> unOrderedReleases;

                // Narrows the requested keys to those the drawing lists as unordered and
                // containing barsets. The result uses the drawing's order and spelling, not the
                // request's.
                this.GetUnOrderedReleases(releases, out unOrderedReleases);

                // Stays null unless IsAnyIncompleteBarsets finds no empty or incomplete release;
                // in that case it receives the unordered release array itself.
                string[] filterReleases = null;

                // Any empty or incomplete release aborts the whole order before anything is
                // combined or written.
                if (this.IsAnyIncompleteBarsets(unOrderedReleases.ToArray(), ref filterReleases, OutputSystemTypeEnum.ProductionOutput))
                {
                    resultMessage = Resources.OrderMaterial_Api_Warn_IncompleBars;
                    logFileWriter.Write(resultMessage);
                    return resultMessage;
                }

                string outputName = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".xml");
                // ValidateOrderData has already rejected an empty list, so index 0 exists. Only
                // the first entry's UniqueOrderNo is passed to the output data.
                string uniqueOrderNo = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

                // This covers the case where nothing is left to order, for example every requested
                // release is already ordered, absent or without barsets. Only the summary is
                // logged and returned, no XML is written, and successfullyOrderedReleases keeps
                // the value the caller passed.
                if (filterReleases == null || filterReleases.Length == 0)
                {
                    this.WriteLogMessage(releases, unOrderedReleases, outputName, ref resultMessage, logFileWriter);
                    return resultMessage;
                }

                // Each key is converted to a numeric id. releaseId starts at 0 for every key and
                // is added to the list with whatever GetReleaseId leaves in it.
                List<int> releaseIdList = new List<int>();
                foreach (string release in filterReleases)
                {
                    int releaseId = 0;
                    this.GetReleaseId(release, ref releaseId);
                    releaseIdList.Add(releaseId);
                }

                // Combining runs before the data provider and the output data are created from
                // this manager. It only does anything when ProductionOutput is set and Always is
                // not.
                this.CombineBarsForProductionOutput();
                PoUnitsManager poUnitsManager = new PoUnitsManager();
                ProductionOutputDataProvider productionProvider = new ProductionOutputDataProvider(this, poUnitsManager);
                // The first two keys lie under the ReleaseOrder Soule XML configuration and the
                // third under SouleXmlData. The same three keys are passed again to
                // UpdatePoConfigToDrawingConfig after a successful write.
                string lispdefPoConfigKey = "Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXmlPOConfigFileName";
                string drawingPoConfigDataKey = "Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML/SouleXmlData";
                string soulXmlPoConfigKey = "SouleXmlData/SouleXmlUiData/ProdOutputSettings";
                // The resolved file name goes both into ProductionOutputData and, after writing,
                // back through UpdatePoConfigToDrawingConfig.
                string poConfigFileName = this.UpdateAndGetPoConfigFileName(lispdefPoConfigKey, drawingPoConfigDataKey, soulXmlPoConfigKey);

                // outputName is OutputPath plus OutputFileName plus ".xml"; for example, output
                // folder Out and name Job12 give Out\Job12.xml.
                ProductionOutputData productionOutputData = new ProductionOutputData(productionProvider, releaseIdList, outputName, uniqueOrderNo, poConfigFileName);

                SouleXmlOutputWriter soulXmlWriter = new SouleXmlOutputWriter(poUnitsManager, productionOutputData);
                // mmSouleXmlInputData was checked for null at the start, so the mapping returns an
                // object here. OutputFileName is not part of the mapping and has to be set
                // separately.
                SouleXmlUiInputData souleXmlInputData = this.GetSouleXmlInputData(mmSouleXmlInputData);
                souleXmlInputData.OutputFileName = orderData.OutputFileName;
                // On failure, the text WriteData put into resultMessage is logged and returned. No
                // release is marked as ordered and successfullyOrderedReleases stays unchanged.
                if (!soulXmlWriter.WriteData(souleXmlInputData, ref resultMessage))
                {
                    logFileWriter.Write(resultMessage);
                    return resultMessage;
                }

                // The caller receives the ordered keys only after the XML has been written
                // successfully.
                successfullyOrderedReleases = filterReleases;

                // MessageBox.Show is modal, so the logging and status updates below wait until the
                // user closes the box.
                if (orderData.ShowUiMsgBox)
                {
                    MessageBox.Show(Resources.OrderMaterial_Api_SuccessfullyOrdered, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Rebuilds the path recorded in the log and the release status. A non-blank
                // OutputFileName without invalid characters is used; otherwise the base name
                // already in outputName is kept. The directory and the .xml extension are
                // preserved.
                string validOutputName = this.GetValidOutputFileName(orderData.OutputFileName, Path.GetFileNameWithoutExtension(outputName));

                outputName = Path.Combine(Path.GetDirectoryName(outputName), validOutputName + Path.GetExtension(outputName));

                // Hands the configuration file name back together with the section name
                // SouleXmlData and the same three keys used when it was read.
                this.UpdatePoConfigToDrawingConfig(
                    poConfigFileName,
                    "SouleXmlData",
                    drawingPoConfigDataKey,
                    soulXmlPoConfigKey,
                    lispdefPoConfigKey);
                // resultMessage may still hold text left by WriteData. WriteLogMessage appends the
                // release summary to it and writes the combined text to the log.
                this.WriteLogMessage(releases, unOrderedReleases, outputName, ref resultMessage, logFileWriter);
                // Status is recorded only for request entries whose key is among filterReleases.
                // Each one is stored with the production system name and the rebuilt output path.
                var releaseOrderData = this.GetSuccessfullyOrderedReleaseOrderData(filterReleases, orderData.ReleaseOrderDataList);
                this.UpdateOrderedReleases(releaseOrderData, "SouléXML", outputName);
            }

            return resultMessage;
        }

        /// <summary>
        /// Get SouleXmlUiInputData from MmSouleXmlInputData.
        /// </summary>
        /// <param name="mmSouleXmlInputData">soule xml UI input data.</param>
        /// <returns>
        /// SouleXmlUiInputData from MmSouleXmlInputData
        /// </returns>
        private SouleXmlUiInputData GetSouleXmlInputData(MmSouleXmlInputData mmSouleXmlInputData)
        {
            // A null source yields null; OrderMaterialsSouleXml has already ruled that out before
            // calling.
            if (mmSouleXmlInputData == null)
            {
                return null;
            }

            // Most properties are copied under the same name, but DateTimeOrdered, DateTimeWanted
            // and Recut land in DateOrdered, DateWanted and RecutCode. OutputFileName is not
            // copied.
            return new SouleXmlUiInputData()
            {
                JobNumber = mmSouleXmlInputData.JobNumber,
                JobName = mmSouleXmlInputData.JobName,
                BidItem = mmSouleXmlInputData.BidItem,
                SacCode = mmSouleXmlInputData.SacCode,
                DateOrdered = mmSouleXmlInputData.DateTimeOrdered,
                AccountCode = mmSouleXmlInputData.AccountCode,
                Color = mmSouleXmlInputData.Color,
                DateFirm = mmSouleXmlInputData.DateFirm,
                GroupNumber = mmSouleXmlInputData.GroupNumber,
                FabricationShop = mmSouleXmlInputData.FabricationShop,
                DateWanted = mmSouleXmlInputData.DateTimeWanted,
                Detailer = mmSouleXmlInputData.Detailer,
                DrawingNumber = mmSouleXmlInputData.DrawingNumber,
                RecutCode = mmSouleXmlInputData.Recut,
                IncludeBarMarkForStraightBars = mmSouleXmlInputData.IncludeBarMarkForStraightBars,
                IncludeBarMarkForStraightCoupledAndThreadedBars = mmSouleXmlInputData.IncludeBarMarkForStraightCoupledAndThreadedBars,
                IncludeBarMarkForTaperedStraightBars = mmSouleXmlInputData.IncludeBarMarkForTaperedStraightBars,
                IncludeBarMarkForTaperedStraightCoupledAndThreadedBars = mmSouleXmlInputData.IncludeBarMarkForTaperedStraightCoupledAndThreadedBars,
                OutputDiagramDataToSpecialBarsOnly = mmSouleXmlInputData.OutputDiagramDataToSpecialBarsOnly,
                IncludeCouplerData = mmSouleXmlInputData.IncludeCouplerData,
                ProdOutputSettings = mmSouleXmlInputData.ProdOutputSettings
            };
        }

        /// <summary>
        /// Get all the non-empty Releases from drawing
        /// </summary>
        /// <param name="releases">given Release NuMbers</param>
        /// <returns>Returns the non-empty Releases</returns>
        public string[] GetNonEmptyReleases(string[] releases)
        {
            // Drops null, empty and whitespace-only entries and keeps the rest in input order; for
            // example, {"R1", " ", null, "R2"} gives {"R1", "R2"}. A null array throws
            // ArgumentNullException.
            var nonEmptyReleases =
                from string release in releases
                where !string.IsNullOrWhiteSpace(release)
                select release;
            return nonEmptyReleases.ToArray();
        }

        /// <summary>
        /// Validate output-path and order details.
        /// </summary>
        /// <param name="orderData">order data.</param>
        /// <returns>
        /// null if all the inputs are valid, otherwise error message
        /// </returns>
        public string ValidateOrderData(MmOrderData orderData)
        {
            // orderData itself must not be null. A null or empty release list is reported before
            // any other check.
            var releaseOrderDataList = orderData.ReleaseOrderDataList;
            if (releaseOrderDataList == null ||
                    releaseOrderDataList.Count == 0)
            {
                return Resources.OrderMaterial_Warning_Empty_Releases;
            }

            // The scan stops at the first entry whose UniqueOrderNo contains a character from
            // Path.GetInvalidFileNameChars. Null or empty order numbers pass.
            foreach (var mmReleaseOrderData in releaseOrderDataList)
            {
                if (!string.IsNullOrEmpty(mmReleaseOrderData.UniqueOrderNo) &&
                    mmReleaseOrderData.UniqueOrderNo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    return string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_Invalid_UniqueOrderNo);
                }
            }

            // The pattern matches any name containing a backslash, a double quote, <, >, :, ?, *,
            // / or |. An empty name passes, and a null OutputFileName makes IsMatch throw
            // ArgumentNullException.
            var rgx = new Regex("^.*[\\\\\"<>:?*/|].*$");
            if (rgx.IsMatch(orderData.OutputFileName))
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_Invalid_OutputFileName, orderData.OutputFileName);
            }

            // Null means every check passed; callers test the result with IsNullOrEmpty.
            return null;
        }

        /// <summary>
        ///   Filter released numbers to get #unOrderedReleases 
        /// </summary>
        /// <param name="releases">give filter release numbers.</param>
        /// <param name="availableReleases">available releases from filter releases.</param>
        public void GetUnOrderedReleases(string[] releases, out List<string> availableReleases)
        {
            // The result keeps the drawing's order and spelling. For example, if the drawing lists
            // R1, r2 and R3 and the request is {"R2", "R3"}, the result is {"r2", "R3"}.
            List<string> releaseNos;
            this.GetUnOrderedReleaseNos(out releaseNos);

            availableReleases = new List<string>();
            // With no unordered releases the out list is empty, never null.
            if (releaseNos?.Count > 0)
            {
                availableReleases.AddRange(
                    from string release in releaseNos
                    where releases.Contains(release, StringComparer.OrdinalIgnoreCase)
                    select release);
            }
        }

        /// <summary>
        /// Get all un-ordered Release numbers
        /// </summary>
        /// <param name="releaseList">unordered releases in drawing</param>
        public void GetUnOrderedReleaseNos(out List<string> releaseList)
        {
            MmMaterialRelease[] releases = null;

            this.GetAllUnorderedReleases(ref releases);

            releaseList = new List<string>();

            // A null or empty result from GetAllUnorderedReleases leaves the list empty.
            if (releases != null && releases.Length != 0)
            {
                // The key passed to DoesReleaseContainsBarsets has the same form as the key
                // returned, so the two always agree.
                if (!this.IsSubReleaseEnabled)
                {
                    releaseList.AddRange(from release in releases
                                         where this.DoesReleaseContainsBarsets(release.ReleaseNumber)
                                         select release.ReleaseNumber);

                    return;
                }

                // Release R1 with sub-release A is checked and returned as "R1A".
                releaseList.AddRange(from release in releases
                                     where this.DoesReleaseContainsBarsets(release.ReleaseNumber + release.SubRelease)
                                     select release.ReleaseNumber + release.SubRelease);
            }
        }

        /// <summary>
        /// Filter released numbers to get #unAvailableReleases.
        /// </summary>
        /// <param name="releases">filter release numbers.</param>
        /// <param name="unAvailableReleases">not available releases from filter releases.</param>
        public void GetUnAvailableReleases(string[] releases, ref List<string> unAvailableReleases)
        {
            string[] releaseNo = null;
            MaterialDataSet.MaterialReleaseDataTable materialReleaseTable = this.MmDataSet.MaterialRelease;

            // The array is sized to the row count and filled with one key per row, in table order.
            releaseNo = new string[materialReleaseTable.Rows.Count];
            int i = 0;

            foreach (MaterialDataSet.MaterialReleaseRow materialRow in materialReleaseTable)
            {
                if (!this.IsSubReleaseEnabled)
                {
                    releaseNo[i++] = materialRow.ReleaseNumber;
                    continue;
                }

                releaseNo[i++] = materialRow.ReleaseNumber + materialRow.SubRelease;
            }

            // Requested keys with no case-insensitive match among the drawing's rows are appended
            // to the caller's list, which is not cleared first. They follow the request order, and
            // a key requested twice is added twice.
            unAvailableReleases.AddRange(
                from string release in releases
                where !releaseNo.Contains(release, StringComparer.OrdinalIgnoreCase)
                select release);
        }

        /// <summary>
        /// Filter(green in material manager) released numbers #orderedReleases.
        /// </summary>
        /// <param name="releases">filter release numbers.</param>
        /// <param name="orderedReleases">ordered release numbers from filter releases.</param>
        public void GetOrderedReleasesFromOrderData(string[] releases, ref List<string> orderedReleases)
        {
            MmMaterialRelease[] releaseOrderData = null;
            this.GetAllOrderedReleases(ref releaseOrderData);
            // If GetAllOrderedReleases yields null, the caller's list is left untouched.
            if (releaseOrderData != null)
            {
                if (!this.IsSubReleaseEnabled)
                {
                    // This is a cross join of ordered entries with requested keys. Results follow
                    // the order of the ordered entries, keep the caller's spelling, and a key that
                    // appears twice in the request is added twice.
                    orderedReleases.AddRange(
                        from mmMaterialRelease in releaseOrderData
                        from release in releases
                        where string.Equals(release, mmMaterialRelease.ReleaseNumber, StringComparison.OrdinalIgnoreCase)
                        select release);

                    return;
                }

                // Same join, matched against ReleaseNumber plus SubRelease.
                orderedReleases.AddRange(
                    from mmMaterialRelease in releaseOrderData
                    from release in releases
                    where string.Equals(release, mmMaterialRelease.ReleaseNumber + mmMaterialRelease.SubRelease, StringComparison.OrdinalIgnoreCase)
                    select release);
            }
        }

        /// <summary>
        ///  Gets OrderedReleasesNos.
        /// </summary>
        /// <param name="releaseNos">array of releases.</param>
        public void GetOrderedReleaseNos(ref string[] releaseNos)
        {
            MmMaterialRelease[] releaseOrderData = null;
            this.GetAllOrderedReleases(ref releaseOrderData);
            // If no ordered data comes back, releaseNos keeps whatever array the caller passed in.
            if (releaseOrderData != null)
            {
                // The caller's array is replaced with a new one of the same length as the ordered
                // data, filled in the same order.
                releaseNos = new string[releaseOrderData.Length];

                for (int i = 0; i < releaseOrderData.Length; i++)
                {
                    if (!this.IsSubReleaseEnabled)
                    {
                        releaseNos[i] = releaseOrderData[i].ReleaseNumber;
                        continue;
                    }

                    releaseNos[i] = releaseOrderData[i].ReleaseNumber + releaseOrderData[i].SubRelease;
                }
            }
        }

        /// <summary>
        /// Update Release Order Status Details.
        /// </summary>
        /// <param name="releaseOrderData">order data.</param>
        /// <param name="prodSystem">output production system type.</param>
        /// <param name="path">filePath.</param>
        public void UpdateOrderedReleases(List<IMmReleaseOrderData> releaseOrderData, string prodSystem, string path)
        {
            // Each request entry is processed independently; a failure in one does not stop the
            // others.
            foreach (IMmReleaseOrderData mmReleaseOrderData in releaseOrderData)
            {
                int releaseId = 0;
                // Builds the same key form used elsewhere to look up the numeric release id.
                if (!this.IsSubReleaseEnabled)
                {
                    this.GetReleaseId(mmReleaseOrderData.ReleaseNumber, ref releaseId);
                }
                else
                {
                    this.GetReleaseId(mmReleaseOrderData.ReleaseNumber + mmReleaseOrderData.SubRelease, ref releaseId);
                }

                MmMaterialRelease mmMaterialRelease = new MmMaterialRelease();
                // The object created here is passed by ref, so GetRelease may replace it. Its
                // BidItem and SAC are forwarded to OrderRelease.
                this.GetRelease(releaseId, ref mmMaterialRelease);
                if (this.ProductionOutput)
                {
                    // AutoCombine receives ReleaseNumber alone, without SubRelease, even when
                    // sub-releases are enabled. For each release it runs before OrderRelease,
                    // followed by a schedule refresh.
                    this.AutoCombine(EAutocombine.Filter_Release, mmReleaseOrderData.ReleaseNumber);
                    this.RefreshScheduleView();
                }

                // Any exception from OrderRelease is caught and discarded. The loop moves on to
                // the next release and the caller receives no error.
                try
                {
                    this.OrderRelease(
                        releaseId,
                        mmMaterialRelease,
                        mmReleaseOrderData.UniqueOrderNo,
                        prodSystem,
                        path,
                        mmMaterialRelease.BidItem,
                        mmMaterialRelease.SAC);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Prepare user friendly Log Message with the given input.
        /// </summary>
        /// <param name="releaseList">releases.</param>
        /// <param name="logMessage">logmsg type.</param>
        /// <param name="path">filePath.</param>
        /// <returns>returns formetted log messages.</returns>
        public string GetFormattedLogMessage(List<string> releaseList, string logMessage, string path = null)
        {
            // logMessage is a format string: {0} receives the release text and, when a path is
            // given, {1} receives the path.
            if (releaseList.Count == 1)
            {
                if (string.IsNullOrEmpty(path))
                {
                    return string.Format(
                        CultureInfo.InvariantCulture,
                        logMessage,
                        releaseList[0]);
                }

                // With a single release, the full path is passed to {1}.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    logMessage,
                    releaseList[0],
                    path);
            }
            else if (releaseList.Count > 1)
            {
                // Several releases are joined with commas and a final "and"; for example, {"R1",
                // "R2", "R3"} builds "R1,R2," and then trims it to "R1,R2".
                StringBuilder sb = new StringBuilder();

                // add the releases to string builder and exclude the last release
                for (int i = 0; i < releaseList.Count - 1; i++)
                {
                    sb.AppendFormat(string.Format(CultureInfo.InvariantCulture, "{0},", releaseList[i]), string.Empty);
                }

                // remove the trailing comma, since the last release is joined with "and".
                sb.Remove(sb.Length - 1, 1);

                // Continuing the example, this gives "R1,R2 and R3"; with exactly two releases it
                // gives "R1 and R2".
                string releases = string.Format(CultureInfo.InvariantCulture, "{0} and {1}", sb.ToString(), releaseList[releaseList.Count - 1]);
                if (string.IsNullOrEmpty(path))
                {
                    return string.Format(
                           CultureInfo.InvariantCulture,
                           logMessage,
                           releases);
                }

                // With several releases, only the directory part of path is passed to {1}, whereas
                // the single-release case passes the whole path.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    logMessage,
                    releases,
                    Path.GetDirectoryName(path));
            }

            // An empty list returns null. GetLogMessage only calls this method with non-empty
            // lists.
            return null;
        }

        /// <summary>
        /// Validate for any empty or incomplete barsets.
        /// </summary>
        /// <param name="releases">collection of releases.</param>
        /// <param name="releasesWithBars">Output- list of release numbers which is not completely assigned.</param>
        /// <param name="outputSystemType">output system type.</param>
        /// <returns>Returns true, if material having any incomplete barset, else returns false.</returns>
        public bool IsAnyIncompleteBarsets(string[] releases, ref string[] releasesWithBars, OutputSystemTypeEnum outputSystemType)
        {
            bool emptyRelease = false, incompleteBarsets = false;

            ArrayList emptyReleaseList = new ArrayList();
            ArrayList incompleteReleasesList = new ArrayList();

            // Only the two flags set by GetAllIncompleteAndEmptyReleases decide the outcome.
            this.GetAllIncompleteAndEmptyReleases(releases, ref emptyRelease, ref incompleteBarsets, emptyReleaseList, incompleteReleasesList);

            if (emptyRelease || incompleteBarsets)
            {
                // On true, releasesWithBars keeps the value the caller passed, which is null in
                // OrderMaterialsSouleXml.
                return true;
            }

            // The same array reference is handed back, not a copy.
            releasesWithBars = releases;

            return false;
        }

        /// <summary>
        /// Create log message from releases.
        /// </summary>
        /// <param name="releasesToOrder">Releases which are available for ordering</param>
        /// <param name="unAvailableReleases">Release number which are not found in the drawing</param>
        /// <param name="orderedReleases">Releases which are already ordered and in green status</param>
        /// <param name="listOfReleasesWithoutBarSets">List of release numbers which do not contain barsets</param>
        /// <param name="path">the included path</param>
        /// <returns>LogMessage</returns>
        public string GetLogMessage(List<string> releasesToOrder, List<string> unAvailableReleases, List<string> orderedReleases, List<string> listOfReleasesWithoutBarSets, string path)
        {
            // Each non-empty category adds its own formatted sentence.
            string logResult = string.Empty;
            if (releasesToOrder != null && releasesToOrder.Count > 0)
            {
                // Only the ordered part receives the path. If nothing was ordered, the result
                // starts with a space; for example, a single unavailable R4 gives " " followed by
                // the unavailable message.
                logResult = this.GetFormattedLogMessage(releasesToOrder, Resources.OrderMaterial_Message_Releases_SuccessfullyOrdered, path);
            }

            if (unAvailableReleases != null && unAvailableReleases.Count > 0)
            {
                logResult += " " + this.GetFormattedLogMessage(unAvailableReleases, Resources.OrderMaterial_Message_Releases_UnAvailable);
            }

            if (orderedReleases != null && orderedReleases.Count > 0)
            {
                logResult += " " + this.GetFormattedLogMessage(orderedReleases, Resources.OrderMaterial_Message_Releases_AlreadyOrdered);
            }

            if (listOfReleasesWithoutBarSets != null && listOfReleasesWithoutBarSets.Count > 0)
            {
                // Later parts are appended in a fixed sequence: unavailable, then already ordered,
                // then without barsets, each preceded by a space.
                logResult += " " + this.GetFormattedLogMessage(listOfReleasesWithoutBarSets.ToList(), Resources.OrderMaterial_Message_Releases_Empty_Releases);
            }

            return logResult;
        }

        /// <summary>
        /// Get all the Releases without Barsets
        /// </summary>
        /// <param name="listOfReleasesWithoutBarSets">List of release numbers which do not contain barsets</param>
        public void GetReleasesWithoutBarSets(out List<string> listOfReleasesWithoutBarSets)
        {
            MmMaterialRelease[] releaseOrderData = null;
            this.GetAllUnorderedReleases(ref releaseOrderData);
            listOfReleasesWithoutBarSets = new List<string>();
            // A null or empty result from GetAllUnorderedReleases gives an empty list.
            if (releaseOrderData != null && releaseOrderData.Length != 0)
            {
                if (!this.IsSubReleaseEnabled)
                {
                    // The UNASSIGNED release is excluded using a case-sensitive Equals.
                    listOfReleasesWithoutBarSets.AddRange(
                        from release in releaseOrderData
                        where !this.DoesReleaseContainsBarsets(release.ReleaseNumber) && !release.ReleaseNumber.Equals("UNASSIGNED")
                        select release.ReleaseNumber);

                    return;
                }

                // Here the combined key is compared, so a release is excluded only when
                // ReleaseNumber plus SubRelease is exactly UNASSIGNED.
                listOfReleasesWithoutBarSets.AddRange(
                    from release in releaseOrderData
                    where !this.DoesReleaseContainsBarsets(release.ReleaseNumber + release.SubRelease) && !(release.ReleaseNumber + release.SubRelease).Equals("UNASSIGNED")
                    select release.ReleaseNumber + release.SubRelease);
            }
        }

        /// <summary>
        /// Checks if the Always flag is false and the ProductionOutput flag is true and combines the barsets.
        /// </summary>
        /// <param name="isAlwaysCombine">To check whether to combine the barsets always.</param>
        public void CombineBarsForProductionOutput(bool isAlwaysCombine = false)
        {
            // && binds tighter than ||, so this reads as (ProductionOutput && !Always) ||
            // isAlwaysCombine. Passing true forces the combine whatever the flags are.
            if (this.ProductionOutput && !this.Always || isAlwaysCombine)
            {
                // The id filter is converted with the invariant culture, and Convert.ToInt32
                // throws if its value cannot be converted.
                int drawingFileId = Convert.ToInt32(this.DrawingFileIdFilter, CultureInfo.InvariantCulture);
                this.CombineBarsetsWithinDrawingSheets(drawingFileId);
            }
        }

        /// <summary>
        /// Write the Result Message to the given output log file.
        /// </summary>
        /// <param name="releases">given filter release numbers.</param>
        /// <param name="releasesToOrder">Releases which are available for ordering and will then filled at the end.</param>
        /// <param name="path">output file name with path.</param>
        /// <param name="resultMessage">result message for the current MM API.</param>
        /// <param name="logFileWriter">file writer, to write a log file.</param>
        public void WriteLogMessage(string[] releases, List<string> releasesToOrder, string path, ref string resultMessage, StreamWriter logFileWriter)
        {
            // The unavailable and already-ordered lists are built from the request itself, so they
            // need no further narrowing.
            List<string> unAvailableReleases = new List<string>();
            this.GetUnAvailableReleases(releases, ref unAvailableReleases);

            List<string> orderedReleases = new List<string>();
            this.GetOrderedReleasesFromOrderData(releases, ref orderedReleases);

            // Intersect keeps the request's order and spelling and removes duplicates; for
            // example, request {"R1", "R2", "r1"} against {"R1"} gives {"R1"}. The parameter is
            // reassigned only inside this method, so the caller's list does not change.
            releasesToOrder = releases.AsQueryable().Intersect(releasesToOrder, StringComparer.OrdinalIgnoreCase).ToList();

            List<string> listOfReleasesWithoutBarSets;
            this.GetReleasesWithoutBarSets(out listOfReleasesWithoutBarSets);

            // Narrows the drawing-wide list of releases without barsets to those that were
            // requested.
            listOfReleasesWithoutBarSets = releases.AsQueryable().Intersect(listOfReleasesWithoutBarSets, StringComparer.OrdinalIgnoreCase).ToList();

            var logMessageOfReleases = this.GetLogMessage(releasesToOrder, unAvailableReleases, orderedReleases, listOfReleasesWithoutBarSets, path);
            // Existing text is kept in front of the summary, with no separator between the two.
            resultMessage = !string.IsNullOrWhiteSpace(resultMessage) ? resultMessage + logMessageOfReleases : logMessageOfReleases;
            // Write adds no line break after the message.
            logFileWriter.Write(resultMessage);
        }

        /// <summary>
        /// Get valid output file name.
        /// </summary>
        /// <param name="outputFileNameFromLispdef">output file name to be fetched from LspDef.</param>
        /// <param name="defaultOutputFileName">default drawing no is as output file name.</param>
        /// <returns> Returns the outputFileNameFromLispdef if it is valid, else returns the defaultOutputFileName </returns>
        public string GetValidOutputFileName(string outputFileNameFromLispdef, string defaultOutputFileName)
        {
            // Uses the same character set as ValidateOrderData.
            Regex rgx = new Regex("^.*[\\\\\"<>:?*/|].*$");
            // For example, "Job12" is returned unchanged, while "", "  " or "a/b" fall back to
            // defaultOutputFileName.
            return !string.IsNullOrWhiteSpace(outputFileNameFromLispdef) && !rgx.IsMatch(outputFileNameFromLispdef) ? outputFileNameFromLispdef : defaultOutputFileName;
        }

        /// <summary>
        /// Get release numbers from given IMmReleaseOrderData.
        /// </summary>
        /// <param name="releases">IMmReleaseOrderData</param>
        /// <returns>Returns array of filtered release numbers</returns>
        public string[] GetReleaseNumbersFromReleaseOrderData(List<IMmReleaseOrderData> releases)
        {
            List<string> releaseNumber = new List<string>();
            if (this.IsSubReleaseEnabled)
            {
                // An entry with ReleaseNumber "R1" and SubRelease "A" gives "R1A". Entries whose
                // ReleaseNumber is blank are skipped even if SubRelease is set.
                releaseNumber = releases.Where(release => !string.IsNullOrWhiteSpace(release.ReleaseNumber)).Select(release => release.ReleaseNumber + release.SubRelease).ToList();
            }
            else
            {
                // Order and duplicates of the request list are kept.
                releaseNumber = releases.Where(release => !string.IsNullOrWhiteSpace(release.ReleaseNumber)).Select(release => release.ReleaseNumber).ToList();
            }

            return releaseNumber.ToArray();
        }

        /// <summary>
        /// Get successfully ordered release order data from ordered releaseNos.
        /// </summary>
        /// <param name="releaseNos">the given release numbers from the lspdef</param>
        /// <param name="releases">Total filtered release list from the lspdef</param>
        /// <returns>Returns an IMmReleaseOrderData object with the successfully ordered release numbers </returns>
        public List<IMmReleaseOrderData> GetSuccessfullyOrderedReleaseOrderData(string[] releaseNos, List<IMmReleaseOrderData> releases)
        {
            List<IMmReleaseOrderData> listOfOrderedReleases = new List<IMmReleaseOrderData>();
            if (this.IsSubReleaseEnabled)
            {
                // Keeps whole request entries in their original order, including duplicates, when
                // their key matches any of releaseNos case-insensitively.
                listOfOrderedReleases = releases.Where(r => releaseNos.Contains(r.ReleaseNumber + r.SubRelease, StringComparer.OrdinalIgnoreCase)).ToList();
            }
            else
            {
                // Without sub-releases, only ReleaseNumber is compared, so entries that differ
                // only in SubRelease are all kept.
                listOfOrderedReleases = releases.Where(r => releaseNos.Contains(r.ReleaseNumber, StringComparer.OrdinalIgnoreCase)).ToList();
            }

            return listOfOrderedReleases;
        }
    }
}
