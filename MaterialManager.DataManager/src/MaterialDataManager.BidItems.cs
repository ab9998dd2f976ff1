/*
 * Handles the release and bid-item data of the shared MmDataSet and writes production orders
 * through the CSF output writer. Release helpers join a release number and its sub-release into a
 * display number, or split one back by searching the MaterialRelease table. OrderMaterialsCsf
 * checks the order data and release state, then picks a configuration path set by production
 * system name, writes the output file, appends to a log in the output folder and records the
 * ordered releases. Bid-item methods keep a job's BidItem rows unique by code, keep UIIndex and
 * CustomSortIndex free of gaps, and move barsets to the unassigned bid item before a delete. Every
 * write is persisted to the store only when IsUpdateInAction is false; otherwise the changes stay
 * in the dataset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Cads.Rebar.ProductionOutput.CSF;
using Cads.Rebar.ProductionOutput.SouleXML;
using Cads.Rebar.ProductionOutput.SteelPAC;
using Cads.Rebar.ProductionOutputDataModel;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Material manager component
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region DataRetrievalAndUpdation


        #region Releases
        /// <summary>
        /// Gets the Display Release Number, as in 090002AA.
        /// </summary>
        /// <param name="releaseId">The release identifier.</param>
        /// <param name="displayRelaseNo">The Display release no.</param>
        public void GetDisplayReleaseNumber(int releaseId, ref string displayRelaseNo)
        { 
            // The lookup is keyed on the current job (Constants.StrJobNumber) and the release ID,
            // so a release ID from another job is treated as missing and throws below.
            var releaseRow = MmDataSet.MaterialRelease.FindByJobNumberReleaseId(Constants.StrJobNumber, releaseId);
            if (releaseRow != null)
            {
                // The UNASSIGNED check ignores case here, while the string overload below compares
                // with Equals, which is case-sensitive. With sub-releases on, the unassigned
                // release still shows its bare number.
                if (IsSubReleaseEnabled == true && ! releaseRow.ReleaseNumber.Equals("UNASSIGNED",StringComparison.OrdinalIgnoreCase))
                {
                    // Example: ReleaseNumber "090002" with SubRelease "AA" gives "090002AA". With
                    // sub-releases off, the result is "090002".
                    displayRelaseNo = releaseRow.ReleaseNumber + releaseRow.SubRelease;
                }
                else
                {
                    displayRelaseNo = releaseRow.ReleaseNumber;
                }
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Release with ID {0} does not exist.", releaseId));
            }            
        }


        /// <summary>
        /// Splits ReleaseNumber values that hold a joined release and sub-release into two columns.
        /// Nothing happens unless sub-releases are enabled and a table was given.
        /// </summary>
        private void FillDataTableForSubRelease(ref DataTable releaseDataTable)
        {
            if (IsSubReleaseEnabled != true || releaseDataTable is null)
            {
                return;
            }

            // The SubRelease column is added only when missing, so the method can run again on the
            // same table. The default value of empty string covers rows whose number is not split
            // below.
            if (!releaseDataTable.Columns.Contains("SubRelease"))
            {
                var column = new DataColumn()
                {
                    DefaultValue = string.Empty,
                    DataType = typeof(string),
                    ColumnName = "SubRelease"
                };
                releaseDataTable.Columns.Add(column);
            }

            foreach (DataRow dr in releaseDataTable.Rows)
            {
                // A row is split only when its ReleaseNumber equals some MaterialRelease
                // ReleaseNumber+SubRelease. Other rows keep their number as it is.
                var releaseNumber = dr.Field<string>("ReleaseNumber");

                //Check if it is already combination of release and subrelease
                if (GetReleaseAndSubReleaseFromDisplayRelease(releaseNumber, out string releaseWithoutSubRelease, out string subRelease))
                {
                    dr["ReleaseNumber"] = releaseWithoutSubRelease;
                    dr["SubRelease"] = subRelease;
                }
            }

            // Accepting the changes marks the rewritten values as the rows' original state, so
            // later change tracking on this table does not report them as edits.
            releaseDataTable.AcceptChanges();
        }

        /// <summary>
        /// Recovers the two parts of a display number by finding a MaterialRelease row whose joined
        /// number matches, ignoring case. Returns false with both outputs empty when none matches.
        /// The search is not limited to the current job, and the first match wins.
        /// </summary>
        public bool GetReleaseAndSubReleaseFromDisplayRelease(string displayReleaseNumber, out string releaseNumber, out string subRelease)
        {
            releaseNumber = string.Empty;
            subRelease = string.Empty;

            // Example: "090002aa" matches a row with ReleaseNumber "090002" and SubRelease "AA",
            // giving releaseNumber "090002" and subRelease "AA". A null input never equals a
            // joined string, so it yields false.
            var result = MmDataSet.MaterialRelease.FirstOrDefault(x => (x.ReleaseNumber + x.SubRelease).Equals(displayReleaseNumber, StringComparison.InvariantCultureIgnoreCase));
            if (result == null)
            {
                return false;
            }
            releaseNumber = result.ReleaseNumber;
            subRelease = result.SubRelease;
            return true;
        }

        /// <summary>
        /// Gets the Display Release Number, as in "090002AA", OR the Release number as "090002".
        /// </summary>
        /// <param name="releaseNo">The Release number</param>
        /// <param name="subReleaseNo">The Sub-Release number</param>
        public string GetDisplayReleaseNumber(string releaseNo, string subReleaseNo)
        {
            string displayRelNo = String.Empty;

            // Unlike the ID overload, this compares with plain Equals, which is ordinal and
            // case-sensitive. "Unassigned" in another case is therefore joined with its
            // sub-release.
            if (IsSubReleaseEnabled == true && !releaseNo.Equals("UNASSIGNED"))
            {
                displayRelNo = releaseNo + subReleaseNo;
            }
            else
            {
                displayRelNo = releaseNo;
            }
            return displayRelNo;
        }

        /// <summary>
        /// Gets the total weight of all the barsets of the specified release
        /// </summary>
        /// <param name="release">Release No</param>
        /// <param name="subRelease"> Sub release No</param>
        public double GetTotalWeightOfAllBarsetsOfRelease(string release, string subRelease, ref int totalNoOfBarsets)
        {
            // The pair is first joined into the display form, because GetReleaseId looks releases
            // up by that display number. The lookup is then done by ID.
            string relNo = GetDisplayReleaseNumber(release, subRelease);
            // releaseId starts at 0 and is passed on exactly as GetReleaseId leaves it.
            int releaseId = 0;
            GetReleaseId(relNo, ref releaseId);
            return GetTotalWeightOfAllBarsetsOfRelease(releaseId, ref totalNoOfBarsets);
        }
        #endregion Releases

        #region MaterialRelease

        /// <summary>
        /// CSF OrderMaterials for Production
        /// </summary>
        public string OrderMaterialsCsf(MmOrderData orderData, MmCsfInputData mmCsfInputData, string productionSystem, ref string[] successfullyOrderedReleases)
        {
            string orderResult;
            // productName is only used in the warning texts. Examples: "CSF" outside the UK gives
            // "CADS-RC(CSF)", "CSF" in the UK gives "RebarCAD(CSF)", and "Arma+" stays "Arma+".
            string currentProductName = "CADS-RC";
            if (Country == ECountry.UK)
            {
                currentProductName = "RebarCAD";
            }
            string productName = productionSystem.Equals("CSF") ? currentProductName + "(" + productionSystem + ")" : productionSystem;

            // The CSF input data is required only for the "CSF" system. Arma+ and Shear97 orders
            // pass with it null. These early returns happen before any log file is opened.
            if ((orderData == null) ||
                (productionSystem.Equals("CSF") && mmCsfInputData == null))
            {
                orderResult = string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.OrderMaterial_Warning_Insufficient_required_data, productName);
                return orderResult;
            }

            if (!System.IO.Directory.Exists(orderData.OutputPath))
            {
                orderResult = string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
                return orderResult;
            }

            // Example: "Shear97" gives the file "Shear97Result.log" in the output folder. The
            // writer appends, so results from earlier orders are kept.
            string logFileName = productionSystem + "Result.log";

            // Every later return is inside this using block, so the log is flushed and closed
            // whichever path ends the method.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(orderData.OutputPath, logFileName), append: true))
            {
                // Only one release order entry is accepted per call. The later code reads entry
                // [0] for the order number.
                if (orderData.ReleaseOrderDataList.Count > 1)
                {
                    orderResult = string.Format(Properties.Resources.OrderMaterial_Warning_Multiple_Release_Not_Supported, productName);
                    sw.Write(orderResult);
                    return orderResult;
                }

                // ValidateOrderData reports problems as text. An empty or null result means the
                // data passed, and that same value is what orderResult holds when later steps
                // leave it unchanged.
                orderResult = ValidateOrderData(orderData);
                if (!string.IsNullOrEmpty(orderResult))
                {
                    sw.Write(orderResult);
                    return orderResult;
                }

                //Get unordered releases among all requested releases on call
                string[] requestedReleaseNumbers = GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);
                // Only the requested releases that have not yet been ordered are checked for
                // incomplete barsets.
                GetUnOrderedReleases(requestedReleaseNumbers, out List<string> lstUnorderedReleases);

                // IsAnyIncompleteBarsets fills this array. When it returns false, the release
                // numbers left in the array are the ones written to the output file below.
                string[] incompletebarSets = null;
                //Require unordered incomplete barsets
                if (IsAnyIncompleteBarsets(lstUnorderedReleases.ToArray(), ref incompletebarSets, OutputSystemTypeEnum.ProductionOutput))
                {
                    orderResult = Properties.Resources.OrderMaterial_Api_Warn_IncompleBars;
                    sw.Write(orderResult);
                    return orderResult;
                }

                string outputFileNamePath = System.IO.Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".csf");

                string releaseOrderNum = orderData.ReleaseOrderDataList[0].UniqueOrderNo;
                //Logs for releases for which WriteOutput is not called as incompleteRelease list is null or empty
                if (incompletebarSets == null || incompletebarSets.Length == 0)
                {
                    WriteLogMessage(requestedReleaseNumbers, lstUnorderedReleases, outputFileNamePath, ref orderResult, sw);
                    return orderResult;
                }

                //Get releaseids out of release numbers
                List<int> releaseIds = new List<int>();
                // The writers take release IDs, so each release number is turned into its ID here.
                // A number that GetReleaseId cannot resolve adds whatever value it leaves,
                // starting from 0.
                foreach (var item in incompletebarSets)
                {
                    int releaseId = 0;
                    GetReleaseId(item, ref releaseId);
                    releaseIds.Add(releaseId);
                }

                // The bar combining runs once before the switch, so it has already happened even
                // when the chosen system later fails to find its configuration file.
                CombineBarsForProductionOutput(false);

                #region Production Output

                // The match is exact and case-sensitive. Any other name reaches the default case,
                // writes nothing and returns the current orderResult.
                switch (productionSystem)
                {
                    #region Arma +

                    // Each branch builds three configuration XPaths (the setting that holds the
                    // config file name, the default CSF config data, and the drawing-level
                    // settings). UpdateAndGetPoConfigFileName turns them into a file path.
                    case "Arma+":
                        {
                            var appUnitManager = new PoUnitsManager();
                            IProductionOutputDataProvider mProductionOutputDataProvider = new ProductionOutputDataProvider(this, appUnitManager);
                            string poConfigFilePathInConfig = "Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/ArmaPOConfigFileName";
                            string defaultConfigDrwPath = "Configuration/ReleaseOrder/ProductionOutputConfig/ARMA/CSFConfigData";
                            string drawingXPath = "ARMA/CSFConfigData/CSFUiData/ProdOutputSettings";
                            string poFileFullPath = UpdateAndGetPoConfigFileName(poConfigFilePathInConfig, defaultConfigDrwPath, drawingXPath);

                            // A null path leaves the switch without writing. The method then
                            // returns orderResult as validation left it, and
                            // successfullyOrderedReleases is not changed.
                            if (poFileFullPath == null)
                                break;

                            //New configuration Data access ArmaPOConfig/Release Order/Production Output configrtation/
                            UpdateNoOfLinesPerPageInCsfPoConfigFile(poFileFullPath);

                            ProductionOutputData productionOutputData = new ProductionOutputData(
                                mProductionOutputDataProvider,
                                releaseIds,
                                outputFileNamePath, 
                                releaseOrderNum, 
                                poFileFullPath);

                            // The last argument false selects the non-CSF mode of the writer. Only
                            // the CSF branch passes true.
                            CSFOutputWriter outputWriter = new CSFOutputWriter(productionOutputData, appUnitManager, false);

                            var result = outputWriter.WriteOutput();

                            // This overload of WriteOutput returns only a flag, so on failure the
                            // log gets the current orderResult text.
                            if (!result)
                            {
                                sw.Write(orderResult);
                                return orderResult;
                            }

                            // The caller's array is replaced only after a successful write, so on
                            // any failure it keeps the value passed in.
                            successfullyOrderedReleases = incompletebarSets;
                            if (orderData.ShowUiMsgBox)
                            {
                                // The caption is the ProductName property, not the local
                                // productName used in the warnings.
                                MessageBox.Show(Properties.Resources.OrderMaterial_Api_SuccessfullyOrdered,
                                ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            WriteLogMessage(requestedReleaseNumbers, lstUnorderedReleases, outputFileNamePath, ref orderResult, sw);
                            // Only entries matching the written releases are marked as ordered,
                            // together with the system label and the output file path.
                            var successfullyOrderedReleaseOrderData = GetSuccessfullyOrderedReleaseOrderData(incompletebarSets, orderData.ReleaseOrderDataList);
                            UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Arma+", outputFileNamePath);

                        }
                        break;

                    #endregion Arma +

                    #region Shear97

                    // Same sequence as Arma+, using the Shear97 configuration paths and recording
                    // "Shear97" as the system.
                    case "Shear97":
                        {
                            var outputSystemUnitsManager = new PoUnitsManager();
                            IProductionOutputDataProvider mProductionOutputDataProvider = new ProductionOutputDataProvider(this, outputSystemUnitsManager);
                            string poConfigFilePathInConfig = "Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/Shear97POConfigFileName";
                            string defaultConfigDrwPath = "Configuration/ReleaseOrder/ProductionOutputConfig/Shear97/CSFConfigData";
                            string drawingXPath = "Shear97/CSFConfigData/CSFUiData/ProdOutputSettings";
                            string poFileFullPath = UpdateAndGetPoConfigFileName(poConfigFilePathInConfig, defaultConfigDrwPath, drawingXPath);

                            if (poFileFullPath == null)
                                break;

                            //New configuration Data access Shear97POConfig/Release Order/Production Output configrtation/
                            UpdateNoOfLinesPerPageInCsfPoConfigFile(poFileFullPath);
                            var productionOutputData = new ProductionOutputData(
                                mProductionOutputDataProvider,
                                releaseIds,
                                outputFileNamePath,
                                releaseOrderNum,
                                poFileFullPath);

                            var outputWriter = new CSFOutputWriter(productionOutputData, outputSystemUnitsManager, false);
                            var result = outputWriter.WriteOutput();
                            if (!result)
                            {
                                sw.Write(orderResult);
                                return orderResult;
                            }
                            successfullyOrderedReleases = incompletebarSets;
                            if (orderData.ShowUiMsgBox)
                            {
                                MessageBox.Show(Properties.Resources.OrderMaterial_Api_SuccessfullyOrdered,
                                ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            WriteLogMessage(requestedReleaseNumbers, lstUnorderedReleases, outputFileNamePath, ref orderResult, sw);

                            var successfullyOrderedReleaseOrderData = GetSuccessfullyOrderedReleaseOrderData(incompletebarSets, orderData.ReleaseOrderDataList);
                            UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "Shear97", outputFileNamePath);
                        }
                        break;

                    #endregion Shear97

                    #region CSF

                    // The CSF branch differs from the other two in three ways: its configuration
                    // node is named after the product, it passes the user's CSF header data to the
                    // writer, and it saves the configuration back to the drawing.
                    case "CSF":
                        {
                            var appUnitManager = new PoUnitsManager();
                            IProductionOutputDataProvider mProductionOutputDataProvider = new ProductionOutputDataProvider(this, appUnitManager);
                            string productAppName = "CADSRC";
                            if (Country == ECountry.UK)
                            {
                                // In the UK the trimmed ProductName property replaces "CADSRC" in
                                // all three paths.
                                productAppName = this.ProductName.Trim();
                            }
                            // Example outside the UK:
                            // "Configuration/ReleaseOrder/ProductionOutputConfig/CADSRC/CADSRCPOConfigFileName".
                            string poConfigFilePathInConfig = string.Concat("Configuration/ReleaseOrder/ProductionOutputConfig/", productAppName, "/", productAppName, "POConfigFileName");
                            string defaultConfigDrwPath = string.Concat("Configuration/ReleaseOrder/ProductionOutputConfig/", productAppName, "/CSFConfigData");
                            string drawingXPath =  string.Concat(productAppName, "/CSFConfigData/CSFUiData/ProdOutputSettings");
                            string poFileFullPath = UpdateAndGetPoConfigFileName(poConfigFilePathInConfig, defaultConfigDrwPath, drawingXPath);

                            if (poFileFullPath == null)
                                break;

                            //CSF configuration Data access CADSRCPOConfig/Release Order/Production Output configrtation/
                            UpdateNoOfLinesPerPageInCsfPoConfigFile(poFileFullPath);

                            ProductionOutputData productionOutputData = new ProductionOutputData(
                                mProductionOutputDataProvider,
                                releaseIds,
                                outputFileNamePath,
                                releaseOrderNum, 
                                poFileFullPath);

                            bool isCsf = true;
                            CSFOutputWriter outputWriter = new CSFOutputWriter(productionOutputData, appUnitManager, isCsf);
                            Cads.Rebar.ProductionOutput.CSF.Model.CsfUiInputData csfUiInputData = GetCsfUiInputData(mmCsfInputData);
                            // This overload also takes the UI header data and the system name. It
                            // can write its own failure text into orderResult, which is then
                            // logged and returned.
                            if (!outputWriter.WriteOutput(csfUiInputData, isCsf, productionSystem, ref orderResult))
                            {
                                sw.Write(orderResult);
                                return orderResult;
                            }

                            successfullyOrderedReleases = incompletebarSets;
                            if (orderData.ShowUiMsgBox)
                            {
                                MessageBox.Show(Properties.Resources.OrderMaterial_Api_SuccessfullyOrdered,
                                ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Done only after a successful write, so settings used for a failed
                            // order are not copied back to the drawing configuration.
                            UpdatePoConfigToDrawingConfig(poFileFullPath, "CSFConfigData", defaultConfigDrwPath, drawingXPath, poConfigFilePathInConfig);

                            WriteLogMessage(requestedReleaseNumbers, lstUnorderedReleases, outputFileNamePath, ref orderResult, sw);
                            var successfullyOrderedReleaseOrderData = GetSuccessfullyOrderedReleaseOrderData(incompletebarSets, orderData.ReleaseOrderDataList);
                            // The system is recorded as "CADS-RC" in every country, even when the
                            // UK product name was used for the configuration paths.
                            UpdateOrderedReleases(successfullyOrderedReleaseOrderData, "CADS-RC", outputFileNamePath);
                        }
                        break;

                    #endregion CSF

                    #region None

                    default:
                        break;

                    #endregion None
                }

                #endregion
            }
            // Reached after a successful write, a missing configuration file or an unknown system.
            // It returns what WriteLogMessage or validation last put in orderResult.
            return orderResult;
        }

        /// <summary>
        /// Gets the CSF UI input data.
        /// </summary>
        /// <returns>Returns Cads.Rebar.ProductionOutput.CSF.Model.CsfUiInputData.</returns>
        private Cads.Rebar.ProductionOutput.CSF.Model.CsfUiInputData GetCsfUiInputData(MmCsfInputData mmCsfInputData)
        {

            // Copies every header, footnote and format option one to one, so each CSF UI field set
            // by the caller reaches the writer. This is only called after OrderMaterialsCsf has
            // checked that mmCsfInputData is not null for the CSF system.
            return new Cads.Rebar.ProductionOutput.CSF.Model.CsfUiInputData
            {
                JobName = mmCsfInputData.JobName,
                JobNo = mmCsfInputData.JobNo,
                Customer = mmCsfInputData.Customer,
                DrawingNo = mmCsfInputData.DrawingNo,
                Date = mmCsfInputData.Date,
                DrawnBy = mmCsfInputData.DrawnBy,
                Location = mmCsfInputData.Location,
                MaterialFor = mmCsfInputData.MaterialFor,
                Revised = mmCsfInputData.Revised,
                FootNote1 = mmCsfInputData.FootNote1,
                FootNote2 = mmCsfInputData.FootNote2,
                DrawingDefaultInfo = mmCsfInputData.DrawingDefaultInfo,
                ProdOutputSettings = mmCsfInputData.ProdOutputSettings,
                UseDashForInches = mmCsfInputData.UseDashForInches,
                ShowZeroFeet = mmCsfInputData.ShowZeroFeet,
                ShowZeroInches = mmCsfInputData.ShowZeroInches,
                IncludeBarMarkForStraightBars = mmCsfInputData.IncludeBarMarkForStraightBars
            };
        }

        #endregion MaterialRelease


        #region BidItem

        /// <summary>
        /// Add a New Bid Item
        /// </summary>
        /// <param name="bidItem">The bid item.</param>
        /// <param name="bidItemId">The id.</param>
        public void AddBidItem(MmBidItem bidItem, ref int bidItemId)
        {
            try
            {
                int uiIndex = 0;
                // The code must be unique within the job. The check goes through IsBidItemExist,
                // which runs a filter on the table.
                if (IsBidItemExist(bidItem.JobNumber, bidItem.BidItem.ToString()) == true)
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, BidItem is constrained to be unique. Value '{0},{1}' is already present.", bidItem.JobNumber, bidItem.BidItemId));
                }
                MmDataSet.BidItem.NewBidItemRow();
                // The new ID comes from BizUtility's counter for "BidItemId" and is written back
                // into the caller's MmBidItem before the row is built.
                long id = BizUtility.GetNextId("BidItemId", MmDataSet);
                bidItem.BidItemId = Convert.ToInt32(id);

                // New items go to the end of the custom order. Example: with 4 rows present,
                // CustomSortIndex becomes 5.
                int customSortIndex = MmDataSet.BidItem.Rows.Count + 1;

                // A UIIndex of 0 means "not given". It then takes the row count from before the
                // add, so with 4 rows it becomes 4.
                if (bidItem.UIIndex == 0)
                {
                    uiIndex = MmDataSet.BidItem.Rows.Count;
                }
                else
                {
                    uiIndex = bidItem.UIIndex;
                }

                MaterialDataSet.BidItemRow bidItemRow = MmDataSet.BidItem.AddBidItemRow(
                    bidItem.BidItem,
                    bidItem.Description,
                    bidItem.JobNumber,
                    bidItem.BidItemId,
                    bidItem.DefaultProposedBillingCodeId,
                    bidItem.EstimatedWeight,
                    bidItem.DetailedWeight,
                    bidItem.Status,
                    bidItem.Availability,
                    uiIndex,
                    customSortIndex);

                if (bidItemRow != null)
                {
                    // The counter is moved on only after a row was really added, so a failed add
                    // does not use up an ID.
                    BizUtility.SetNextId("BidItemId", MmDataSet, IsUpdateInAction);
                    bidItemId = bidItem.BidItemId;
                }

                // In batch mode (IsUpdateInAction true), the row stays in the dataset until the
                // batch saves the table.
                if (IsUpdateInAction == false)
                {
                    MmDataSet.UpdateBidItemTable();
                }
            }
            catch (Exception)
            {
                // Exceptions leave AddBidItem unchanged, while the other bid-item methods wrap
                // them in MmException.
                throw;
            }
        }

        /// <summary>
        /// Update Bid Item
        /// </summary>
        /// <param name="bidItem">The bid item.</param>
        /// <param name="bidItemId">The bid item id.</param>
        public void UpdateBidItem(MmBidItem bidItem, int bidItemId)
        {
            try
            {
                // The row is found by the JobNumber and BidItemId inside bidItem; the separate
                // bidItemId parameter is only used on the add path.
                MaterialDataSet.BidItemRow bidItemRow = MmDataSet.BidItem.FindByJobNumberBidItemId(bidItem.JobNumber, bidItem.BidItemId);
                if (bidItemRow != null)
                {
                    // Uniqueness is checked only when the code actually changes, ignoring case,
                    // and is not empty. Renaming "a1" to "A1" skips the check.
                    if (bidItemRow.BidItem.Equals(bidItem.BidItem, StringComparison.InvariantCultureIgnoreCase) == false && string.IsNullOrEmpty(bidItem.BidItem) == false)
                    {
                        var filterString = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BidItem='{1}'", bidItem.JobNumber, BizUtility.DoubleQuote(bidItem.BidItem));
                        var uniqueKeyCheck = MmDataSet.BidItem.Select(filterString);
                        if (uniqueKeyCheck != null && uniqueKeyCheck.Length > 0)
                        {
                            throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, BidItem' is constrained to be unique.  Value '{0}, {1}' can not be updated to '{2}, {3}'.", bidItemRow.JobNumber, bidItemRow.BidItem, bidItem.JobNumber, bidItem.BidItem));
                        }
                    }
                    bidItemRow.Availability = bidItem.Availability;
                    bidItemRow.BidItem = bidItem.BidItem;
                    bidItemRow.CustomSortIndex = bidItem.CustomSortIndex;
                    bidItemRow.DefaultProposedBillingCodeId = bidItem.DefaultProposedBillingCodeId;
                    bidItemRow.Description = bidItem.Description;
                    bidItemRow.DetailedWeight = bidItem.DetailedWeight;
                    bidItemRow.EstimatedWeight = bidItem.EstimatedWeight;
                    bidItemRow.JobNumber = bidItem.JobNumber;
                    bidItemRow.Status = bidItem.Status;

                    // A UIIndex of 0 keeps the row's current position. Every other field is
                    // overwritten, including CustomSortIndex.
                    if (bidItem.UIIndex != 0)
                    {
                        bidItemRow.UIIndex = bidItem.UIIndex;
                    }
                }
                else
                {
                    // An unknown item is added instead. AddBidItem does its own saving, so the
                    // return skips the save below.
                    AddBidItem(bidItem, ref bidItemId);
                    return;
                }
                if (IsUpdateInAction == false)
                {
                    MmDataSet.UpdateBidItemTable();
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Gets the UI index.
        /// </summary>
        /// <param name="bidItemCode">The Bid item code.</param>
        /// <returns>Return UIIndex</returns>
        public int GetBidItemUIIndex(string bidItemCode)
        {
            try
            {
                // Empty codes and UNASSIGNED in any case map to 0, the same value returned when no
                // row matches.
                if (string.IsNullOrEmpty(bidItemCode) || bidItemCode.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
                {
                    return 0;
                }
                // Both sides go through DoubleQuote and are compared ignoring case. The search
                // covers every job's rows and returns the first match.
                foreach (var bidItemRow in MmDataSet.BidItem.Where(x => BizUtility.DoubleQuote(x.BidItem).Equals(BizUtility.DoubleQuote(bidItemCode), StringComparison.InvariantCultureIgnoreCase)))
                {
                    return bidItemRow.UIIndex;
                }
                return 0;

            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Delete a Bid item.
        /// </summary>
        /// <param name="bidItemId">The bid id.</param>
        public void DeleteBidItem(int bidItemId)
        {
            // Deleting through this overload always closes the gap in the bid-item window order.
            DeleteBidItem(bidItemId, true);
        }

        public void DeleteBidItem(int bidItemId, bool RearrangeUIIndex)
        {
            try
            {
                // Only rows of the current job are considered. An ID with no row is ignored
                // without an error.
                string filterString = string.Format(CultureInfo.InvariantCulture, "BidItemId='{0}' And JobNumber='{1}'", bidItemId, Constants.StrJobNumber);
                var selectedRows = MmDataSet.BidItem.Select(filterString);
                if (selectedRows == null || selectedRows.Length == 0)
                {
                    return;
                }
                MaterialDataSet.BidItemRow bidItemRow = (MaterialDataSet.BidItemRow)selectedRows[0];
                // The UNASSIGNED item is the target for orphaned barsets below, so it can never be
                // deleted.
                if (bidItemRow.BidItem.ToLower(CultureInfo.InvariantCulture) == "unassigned")
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, " Biditem with code {0} can not be deleted.", bidItemRow.BidItem));
                }
                //reorder the UI index of bid item windows to keep at same level
                if (RearrangeUIIndex)
                {
                    // Example: deleting the item at UIIndex 3 out of 1..5 moves 4 and 5 down to 3
                    // and 4.
                    ArrangeBidItemUIIndex(bidItemRow.UIIndex);
                }
                //reorder the UI index of schedule lines to keep at same level
                ArrangeBidItemCustomSortIndex(bidItemRow.CustomSortIndex);

                //Sets bidItemID and BillingCode ID to unassigned for Barsets
                UpdateBarsetTableForBidItem(bidItemId);
                UpdateScheduleLineBarsetTableForBidItem(bidItemId);

                // Delete only marks the row as deleted. It is removed from the store when
                // UpdateBidItemTable runs, either here or when the batch saves.
                bidItemRow.Delete();
                if (IsUpdateInAction == false)
                {
                    MmDataSet.UpdateBidItemTable();
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// arranges UI index of 
        /// bid items
        /// </summary>
        /// <param name="uiIndex">from where the order needs to be made</param>
        private void ArrangeBidItemUIIndex(int uiIndex)
        {
            try
            {
                // Selects the current job's rows placed after the removed position, in ascending
                // order, and moves each one up one place.
                string filterString = string.Format(CultureInfo.InvariantCulture, "UIIndex>'{0}' And JobNumber='{1}'", uiIndex, Constants.StrJobNumber);
                var selectedRows = MmDataSet.BidItem.Select(filterString, "UIIndex ASC");
                if (selectedRows == null || selectedRows.Length == 0)
                {
                    return;
                }
                foreach (
                    DataRow dr1 in
                        selectedRows)
                {
                    MaterialDataSet.BidItemRow bidItemRow = (MaterialDataSet.BidItemRow)dr1;
                    // Rows are changed in the dataset only. The caller persists them along with
                    // the delete.
                    bidItemRow.UIIndex = bidItemRow.UIIndex - 1;
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void ArrangeBidItemCustomSortIndex(int CustomSortIndex)
        {
            try
            {
                // Works the same way as ArrangeBidItemUIIndex but on the custom sort order.
                // Example: removing index 2 from 1..4 turns 3 and 4 into 2 and 3.
                string filterString = string.Format(CultureInfo.InvariantCulture, "CustomSortIndex>'{0}' And JobNumber='{1}'", CustomSortIndex, Constants.StrJobNumber);
                var selectedRows = MmDataSet.BidItem.Select(filterString, "CustomSortIndex ASC");
                if ((selectedRows == null) || (selectedRows.Length == 0))
                {
                    return;
                }

                foreach (DataRow dr in selectedRows)
                {
                    ((MaterialDataSet.BidItemRow)dr).CustomSortIndex -= 1;
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Updates the custom sort index of bid items
        /// </summary>
        /// <param name="bidItems">The bid items.</param>
        public void SetCustomOrderForBidItem(string[] bidItems)
        {
            // A null array leaves the order as it is. An empty array runs no loop iterations but
            // still reaches the save below.
            if (bidItems == null || bidItems.Length < 0)
            {
                return;
            }
            // The array position sets the order. For ["B","A"], B gets CustomSortIndex 1 and A
            // gets 2.
            for (int i = 0; i < bidItems.Length; i++)
            {
                string filterString = string.Format(CultureInfo.InvariantCulture, "BidItem='{0}' AND JobNumber='{1}'", DoubleQuotes(bidItems[i]), Constants.StrJobNumber);
                var selectedRows = (MaterialDataSet.BidItemRow[])MmDataSet.BidItem.Select(filterString);
                // A code that matches no row, or more than one row, is skipped, and its array
                // position is left unused.
                if (selectedRows.Length == 1)
                {
                    selectedRows[0].CustomSortIndex = i + 1;
                }
            }
            if (IsUpdateInAction == false)
            {
                MmDataSet.UpdateBidItemTable();
            }
        }

        /// <summary>
        /// Updates all burset tables having the selected used biditem with UNASSIGNED bid item.
        /// </summary>
        /// <param name="bidItemId">The BidItem ID</param>
        private void UpdateScheduleLineBarsetTableForBidItem(int bidItemId)
        {
            try
            {
                // Moves schedule-line barsets of the current job that use this bid item to
                // UNASSIGNED and UNASSIGNEDBILLINGCODE.
                string filterString = string.Format(CultureInfo.InvariantCulture, "BidItemId='{0}' AND JobNumber='{1}'", bidItemId, Constants.StrJobNumber);

                var selectedRows = MmDataSet.ScheduleLineBarset.Select(filterString);
                if (selectedRows != null && selectedRows.Length != 0)
                {
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        MaterialDataSet.ScheduleLineBarsetRow dr = (MaterialDataSet.ScheduleLineBarsetRow)selectedRows[i];
                        dr.BidItemId = UNASSIGNED;
                        dr.BillingCodeId = UNASSIGNEDBILLINGCODE;

                    }
                    // The table is saved only when rows were changed and no batch is running.
                    if (IsUpdateInAction == false)
                    {
                        MmDataSet.UpdateScheduleLineBarsetTable();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates all burset tables having the selected used biditem with UNASSIGNED bid item.
        /// </summary>
        /// <param name="bidItemId">The BidItem ID</param>
        private void UpdateBarsetTableForBidItem(int bidItemId)
        {
            try
            {

                MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;

                // One filter collects barsets that use the ID in the main slot or either coupler
                // slot, so one pass covers all three references.
                string filterString = string.Format(CultureInfo.InvariantCulture, "BidItemId='{0}' OR Coupler1BidItemId ='{0}' OR Coupler2BidItemId = {0} AND JobNumber='{1}'", bidItemId, Constants.StrJobNumber);

                var selectedRows = barsetTable.Select(filterString);
                if (selectedRows != null && selectedRows.Length != 0)
                {
                    foreach (
                        MaterialDataSet.BarsetRow dr in
                        selectedRows)
                    {
                        // Each slot is checked on its own, because a barset found through one slot
                        // may hold the ID in another. Each slot's billing code is reset together
                        // with its bid item.
                        if (dr.BidItemId == bidItemId)
                        {
                            dr.BidItemId = UNASSIGNED;
                            dr.BillingCodeId = UNASSIGNEDBILLINGCODE;
                        }
                        if (dr.Coupler1BidItemId == bidItemId)
                        {
                            dr.Coupler1BidItemId = UNASSIGNED;
                            dr.Coupler1BillingCodeId = UNASSIGNEDBILLINGCODE;
                        }
                        if (dr.Coupler2BidItemId == bidItemId)
                        {
                            dr.Coupler2BidItemId = UNASSIGNED;
                            dr.Coupler2BillingCodeId = UNASSIGNEDBILLINGCODE;
                        }
                    }
                    if (IsUpdateInAction == false)
                    {
                        MmDataSet.UpdateBarsetTable();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Check whether a bidItem originally exists in datatable or not.
        /// </summary>
        /// <param name="jobNumber">The job number.</param>
        /// <param name="bidItem">The bid item.</param>
        /// <returns>returns if bidItem exists or not</returns>
        public bool IsBidItemExist(string jobNumber, string bidItem)
        {
            try
            {
                // The code goes through DoubleQuote before it is placed in the filter string.
                string filterString = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND BidItem='{1}' ", jobNumber, BizUtility.DoubleQuote(bidItem));

                var selectedRows = MmDataSet.BidItem.Select(filterString);
                // Any row found means the code exists.
                if (selectedRows == null)
                {
                    return false;
                }
                else if (selectedRows.Length > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        #endregion Bid Item


        #region Barsets

        /// <summary>
        /// Get all the barsets assigned to the BidItem
        /// </summary>
        /// <param name="bidItemId">The Bid Item ID</param>
        /// <param name="barsets">The barsets</param>
        /// <param name="includeTaperedBars">if set to <c>true</c> [include tapered bars].</param>
        /// <param name="includeCouplers">if set to <c>true</c> [include couplers].</param>
        public void GetAllBarsetsOfBidItem(int bidItemId, ref MmBarset[] barsets, bool includeTaperedBars, bool includeCouplers)
        {
            ArrayList allBarsets = new ArrayList();

            MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;

            string filterString = string.Empty;
            // With couplers included, a barset counts when the ID is in the main slot or either
            // coupler slot. Without them, only the main slot counts. The filter does not limit the
            // job.
            if (includeCouplers)
            {
                filterString = string.Format(CultureInfo.InvariantCulture, "BidItemId= '{0}' OR Coupler1BidItemId= '{0}'OR Coupler2BidItemId= '{0}'", bidItemId);
            }
            else
            {
                filterString = string.Format(CultureInfo.InvariantCulture, "BidItemId= '{0}' ", bidItemId);
            }

            var selectedRows = barsetTable.Select(filterString);
            if (selectedRows == null || selectedRows.Length == 0)
            {
                // With no match, the caller gets null rather than an empty array.
                barsets = null;
                return;
            }

            MmBarset barset = null;
            MmBarset[] taperedBarsets = null;

            int i = 0;

            //Get all barsets assigned to bid item id
            foreach (MaterialDataSet.BarsetRow dr in selectedRows)
            {
                //Check if its not a tapered bar
                if (dr.TypeOfRange != "3" && dr.TypeOfRange != "12" && dr.TypeOfRange != "13")
                {
                    barset = new MmBarset();
                    GetBarset(dr.BarsetId, ref barset);
                    allBarsets.Add(barset);
                }
                else
                {
                    if (includeTaperedBars)
                    {
                        // When tapered bars are included, a tapered barset is expanded into the
                        // separate barsets from GetTaperedBarsets. Otherwise it is added once as
                        // stored.
                        GetTaperedBarsets(dr.BarsetId, ref taperedBarsets);
                        foreach (MmBarset b in taperedBarsets)
                        {
                            allBarsets.Add(b);
                        }
                    }
                    else
                    {
                        barset = new MmBarset();
                        GetBarset(dr.BarsetId, ref barset);
                        allBarsets.Add(barset);
                    }
                }
            }

            // The ArrayList is copied into a typed array in the same order as the rows.
            barsets = new MmBarset[allBarsets.Count];
            foreach (MmBarset barsetIdObj in allBarsets)
            {
                barsets[i++] = barsetIdObj;
            }
        }

        #endregion Barsets

        #region Reports

        /// <summary>
        /// Gets all ordered Item(BidItemId and Releases) (subrelease not included).
        /// </summary>
        public OrderedItemCollection GetAllOrderedBidItems()
        {
            MmMaterialRelease[] mmreleases = null;
            GetAllOrderedReleases(ref mmreleases);
            // With no ordered releases, the result is null rather than an empty collection.
            if (mmreleases == null)
            {
                return null;
            }
            MmBidItemIdArray allBidItems = null;
            GetAllBidItemsIDs(out allBidItems);
            OrderedItemCollection itemCollection = new OrderedItemCollection();

            //We use a ArrayList that is size adaptable for entering release number
            ArrayList alRelNo = new ArrayList();
            // The loop runs from index 1, so the item at index 0 of the ID array is not examined.
            for (int i = 1; i < allBidItems.ItemCount; i++)
            {
                object bidItemidObj = null;
                allBidItems.GetItemAt(i, out bidItemidObj);
                
                int biditemCode = Convert.ToInt32(bidItemidObj, CultureInfo.InvariantCulture);

                // For each bid item, every ordered release is checked by following its
                // ReleasedBarset rows to their Barset rows.
                foreach (MmMaterialRelease releaseCode in mmreleases)
                {
                    string uniqueFilterString = string.Format(CultureInfo.InvariantCulture, "ReleaseId = '{0}'", releaseCode.ReleaseId);
                    DataRow[] releasedBarsetDataRows = MmDataSet.ReleasedBarset.Select(uniqueFilterString);
                    if (releasedBarsetDataRows != null && releasedBarsetDataRows.Length != 0)
                    {
                        foreach (DataRow barsetDataRow in releasedBarsetDataRows)
                        {
                            uniqueFilterString = string.Format(CultureInfo.InvariantCulture, "BarSetId = '{0}'", barsetDataRow["BarSetId"]);
                            DataRow[] barSetDataRows = MmDataSet.Barset.Select(uniqueFilterString);
                            if (barSetDataRows != null && barSetDataRows.Length != 0)
                            {
                                foreach (DataRow barsetRow in barSetDataRows)
                                {
                                    // IDs are compared as invariant strings across the main and
                                    // both coupler slots, so a release counts for a bid item used
                                    // only by a coupler.
                                    if (barsetRow["BidItemId"].ToString() == biditemCode.ToString(CultureInfo.InvariantCulture)
                                        || barsetRow["Coupler1BidItemId"].ToString() == biditemCode.ToString(CultureInfo.InvariantCulture)
                                        || barsetRow["Coupler2BidItemId"].ToString() == biditemCode.ToString(CultureInfo.InvariantCulture))
                                    {
                                        // A release number is added once per bid item. After a
                                        // match, the break leaves the current barset rows and
                                        // moves to the release's next released barset.
                                        if (alRelNo.Contains(releaseCode.ReleaseNumber))
                                            break;
                                        else
                                        {
                                            alRelNo.Add(releaseCode.ReleaseNumber);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only bid items found in at least one ordered release are added, each with the
                // release numbers in the order found. The list is then cleared for the next item.
                if (alRelNo.Count > 0)
                {
                    OrderedItem item = new OrderedItem();
                    item.ItemId = biditemCode;
                    string[] relNo = new string[alRelNo.Count];
                    for (int k = 0; k < alRelNo.Count; k++)
                    {
                        relNo[k] = alRelNo[k].ToString();
                    }
                    item.Releases = relNo;
                    itemCollection.Add(item);
                    alRelNo.Clear();
                }
            }
            return itemCollection;
        }

        #endregion Reports

        #region Helpers

        public void GetBidItemsSortedby(SortOption sortby, out string[] bidItems)
        {
            string sortorder = string.Empty;
            bidItems = null;
            // Any other SortOption leaves the sort empty, so the rows come in the table's own
            // order.
            if (sortby == SortOption.CustomSortIndex)
            {
                sortorder = "CustomSortIndex";
            }
            else if (sortby == SortOption.UIIndex)
            {
                sortorder = "UIIndex";
            }

            // A null filter selects every row, from every job.
            var selectedRows = (MaterialDataSet.BidItemRow[])MmDataSet.BidItem.Select(null, sortorder);
            if (selectedRows != null)
            {
                bidItems = new string[selectedRows.Length];
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    MaterialDataSet.BidItemRow dr1 = selectedRows[i];
                    bidItems[i] = dr1.BidItem;
                }
            }
        }

        ///  <summary>
        /// Gets the bid item identifier.
        ///  </summary>
        /// <param name="bidItem">The bid item.</param>
        /// <returns>returns the bid item id</returns>
        public int GetBidItemId(string bidItem)
        {
            int bidItemID = 0;
            // Lookup by code within the current job, with the code passed through DoubleQuotes
            // before it goes into the filter.
            string filterString = string.Format(CultureInfo.InvariantCulture, "BidItem='{0}' AND JobNumber='{1}'", DoubleQuotes(bidItem), Constants.StrJobNumber);
            var bidItemRows = MmDataSet.BidItem.Select(filterString);
            if (bidItemRows == null || bidItemRows.Length == 0)
            {
                return bidItemID;
            }
            // An ID is returned only for exactly one match. No match, or more than one match,
            // gives 0.
            if (bidItemRows.Length == 1)
            {
                bidItemID = ((MaterialDataSet.BidItemRow)bidItemRows[0]).BidItemId;
            }
            return bidItemID;
        }

        #endregion Helpers

        #endregion DataRetrievalAndUpdation

    }
}
