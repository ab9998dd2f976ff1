/*
 * Adds coupler lookup and comparison helpers and three material-ordering routines to the partial
 * MaterialDataManager, all working on the in-memory MmDataSet tables. GetCoupler builds a bar-mark
 * coupler for part 1 or 2 from the BarmarkCoupler and Coupler rows, and CompareCoupler checks a
 * caller's coupler against that built copy field by field. The three OrderMaterials methods follow
 * one sequence: check the inputs and the output folder, open an appended log, validate the order,
 * collect unordered releases, stop on incomplete bar sets, resolve release ids, combine bars,
 * build production-output data from a config file name, and hand it to a format-specific writer.
 * Only after the writer reports success do they set the ordered-release output, write the config
 * back, log a summary and record the releases as ordered. Failures after the log is open are
 * written to it and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using MaterialManager.DataManager.Properties;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Material Data Manager API class. This class contains all the apis of material engineering module.
    /// </summary>
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// To Compare Coupler.
        /// </summary>
        /// <param name="barMark">Barmark Id</param>
        /// <param name="couplerPartId">Coupler Part ID either 1 or 2.</param>
        /// <param name="barMarkCoupler">The bar mark coupler</param>
        /// <param name="isCouplerDataEqual">Is coupler data Equal?</param>
        public void CompareCoupler(string barMark, CouplerPartIDType couplerPartId, MmBarmarkCoupler barMarkCoupler, ref bool isCouplerDataEqual)
        {
            try
            {
                // Reset first, so that every early exit below (bar mark missing, no coupler row,
                // or the requested part id not above zero) reports the data as unequal rather than
                // leaving the caller's value unchanged.
                isCouplerDataEqual = false;
                // The bar mark must exist for the job given by barMarkCoupler.JobNumber before its
                // coupler row is looked up with the same key pair.
                if (this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, barMarkCoupler.JobNumber) != null)
                {
                    MaterialDataSet.BarmarkCouplerRow barMarkCouplerRow = this.MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, barMarkCoupler.JobNumber);
                    if (barMarkCouplerRow != null)
                    {
                        // An id of zero or less means the requested end has no coupler assigned,
                        // so no comparison is made and the result stays false. Example: Part2 with
                        // CouplerPart2Id 0 gives false even when Part1 has a coupler.
                        if ((couplerPartId == CouplerPartIDType.Part1 && barMarkCouplerRow.CouplerPart1Id > 0)
                            || (couplerPartId == CouplerPartIDType.Part2 && barMarkCouplerRow.CouplerPart2Id > 0))
                        {
                            MmBarmarkCoupler expectedData = new MmBarmarkCoupler();
                            // The expected values come from GetCoupler, which does its own lookups
                            // keyed on Resources.JobNumber rather than on
                            // barMarkCoupler.JobNumber, so the comparison is against whatever rows
                            // that key finds.
                            this.GetCoupler(barMark, couplerPartId, ref expectedData);
                            // Any single differing field makes the result false. Grade,
                            // EndPrepCode, ProductCode and ProductDescription are compared
                            // ignoring case, the two end dimension names use case-sensitive string
                            // equality, and the other fields use exact != comparison. The bar-mark
                            // level LabelData and Coupler.PartNoId are not checked, but
                            // CouplerPartId, which GetCoupler fills from the coupler's PartNoId,
                            // is. A null string property on barMarkCoupler makes Equals throw,
                            // which ends up as MmException.
                            if (barMarkCoupler.CouplerPartId != expectedData.CouplerPartId
                                || barMarkCoupler.EndTreatment != expectedData.EndTreatment
                                || barMarkCoupler.LengthAdjustment != expectedData.LengthAdjustment
                                || barMarkCoupler.SymbolType != expectedData.SymbolType
                                || !barMarkCoupler.Coupler.Grade.Equals(expectedData.Coupler.Grade, StringComparison.OrdinalIgnoreCase)
                                || barMarkCoupler.ToSize != expectedData.ToSize
                                || barMarkCoupler.Coupler.CatalogNo != expectedData.Coupler.CatalogNo
                                || barMarkCoupler.Coupler.CouplerSize != expectedData.Coupler.CouplerSize
                                || barMarkCoupler.Coupler.CouplerType != expectedData.Coupler.CouplerType
                                || barMarkCoupler.Coupler.Diameter1 != expectedData.Coupler.Diameter1
                                || barMarkCoupler.Coupler.Diameter2 != expectedData.Coupler.Diameter2
                                || barMarkCoupler.Coupler.LabelData != expectedData.Coupler.LabelData
                                || barMarkCoupler.Coupler.Manufacturer != expectedData.Coupler.Manufacturer
                                || barMarkCoupler.Coupler.NominalDiameter != expectedData.Coupler.NominalDiameter
                                || barMarkCoupler.Coupler.PartNo != expectedData.Coupler.PartNo
                                || barMarkCoupler.Coupler.SymbolType != expectedData.Coupler.SymbolType
                                || barMarkCoupler.Coupler.Description != expectedData.Coupler.Description
                                || !barMarkCoupler.Coupler.EndPrepCode.Equals(expectedData.Coupler.EndPrepCode, StringComparison.OrdinalIgnoreCase)
                                || !barMarkCoupler.Coupler.ProductCode.Equals(expectedData.Coupler.ProductCode, StringComparison.OrdinalIgnoreCase)
                                || !barMarkCoupler.Coupler.ProductDescription.Equals(expectedData.Coupler.ProductDescription, StringComparison.OrdinalIgnoreCase)
                                || !barMarkCoupler.CouplerEnd1DimName.Equals(expectedData.CouplerEnd1DimName)
                                || !barMarkCoupler.CouplerEnd2DimName.Equals(expectedData.CouplerEnd2DimName))
                            {
                                isCouplerDataEqual = false;
                            }
                            else
                            {
                                isCouplerDataEqual = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message text is passed into the MmException, so the original exception
                // type and stack trace are not carried along.
                throw new MmException(ex.Message);
            }
        }

        /// <summary>
        /// To Get BarMark Coupler.
        /// </summary>
        /// <param name="barMark">Barmark ID</param>
        /// <param name="couplerPartId">Coupler Part ID either 1 or 2.</param>
        /// <param name="bmCoupler">The bar mark coupler</param>
        public void GetCoupler(string barMark, CouplerPartIDType couplerPartId, ref MmBarmarkCoupler bmCoupler)
        {
            try
            {
                // The caller's reference is replaced with a new coupler before any lookup. When
                // the bar mark, its coupler row or the part's coupler cannot be found, the caller
                // therefore receives a default object, not the one it passed in.
                bmCoupler = new MmBarmarkCoupler();
                // All lookups in this method are keyed on the job number held in
                // Resources.JobNumber, so the result reflects that job only.
                if (this.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Resources.JobNumber) != null)
                {
                    MaterialDataSet.BarmarkCouplerRow barMarkCouplerRow = this.MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Resources.JobNumber);
                    if (barMarkCouplerRow != null)
                    {
                        MaterialDataSet.CouplerRow coupleRow = null;
                        // This is the same gate as in CompareCoupler: the chosen part's coupler id
                        // must be greater than zero, otherwise bmCoupler stays empty.
                        if ((couplerPartId == CouplerPartIDType.Part1 && barMarkCouplerRow.CouplerPart1Id > 0)
                            || (couplerPartId == CouplerPartIDType.Part2 && barMarkCouplerRow.CouplerPart2Id > 0))
                        {
                            // The part selects which id column on the bar-mark row points into the
                            // Coupler catalogue table. For example, Part2 with CouplerPart2Id 7
                            // reads the Coupler row for (Resources.JobNumber, 7).
                            if (couplerPartId == CouplerPartIDType.Part1)
                            {
                                coupleRow = this.MmDataSet.Coupler.FindByJobNumberPartNoId(Resources.JobNumber, barMarkCouplerRow.CouplerPart1Id);
                            }
                            else if (couplerPartId == CouplerPartIDType.Part2)
                            {
                                coupleRow = this.MmDataSet.Coupler.FindByJobNumberPartNoId(Resources.JobNumber, barMarkCouplerRow.CouplerPart2Id);
                            }

                            // An id with no matching catalogue row leaves bmCoupler empty, just
                            // like the not-found cases above.
                            if (coupleRow != null)
                            {
                                bmCoupler.BarmarkId = barMark;
                                bmCoupler.Coupler.Manufacturer = coupleRow.Manufacturer;
                                bmCoupler.Coupler.PartNoId = coupleRow.PartNoId;
                                // CouplerPartId receives the catalogue PartNoId, the same number
                                // used to find the row, not the 1-or-2 part selector passed in.
                                bmCoupler.CouplerPartId = coupleRow.PartNoId;
                                bmCoupler.Coupler.PartNo = coupleRow.PartNo;
                                bmCoupler.Coupler.CatalogNo = coupleRow.CatalogNo;
                                bmCoupler.Coupler.CouplerSize = coupleRow.CouplerSize;
                                bmCoupler.Coupler.CouplerType = coupleRow.CouplerType;
                                bmCoupler.Coupler.Description = coupleRow.Description;
                                bmCoupler.Coupler.Diameter1 = coupleRow.Diameter1;
                                bmCoupler.Coupler.Diameter2 = coupleRow.Diameter2;
                                bmCoupler.Coupler.LabelData = coupleRow.LabelData;
                                bmCoupler.Coupler.SymbolType = coupleRow.SymbolType;
                                bmCoupler.Coupler.NominalDiameter = coupleRow.NominalDiameter;
                                bmCoupler.Coupler.Grade = coupleRow.Grade;
                                bmCoupler.Coupler.EndPrepCode = coupleRow.EndPrepCode;
                                bmCoupler.Coupler.ProductCode = coupleRow.ProductCode;
                                bmCoupler.Coupler.ProductDescription = coupleRow.ProductDescription;
                                // The fields above come from the shared Coupler catalogue row. The
                                // per-end settings below are stored on the bar-mark row in
                                // numbered columns, so part 1 reads the columns ending in 1 and
                                // part 2 those ending in 2.
                                bmCoupler.JobNumber = barMarkCouplerRow.JobNumber;
                                if (couplerPartId == CouplerPartIDType.Part1)
                                {
                                    bmCoupler.EndTreatment = barMarkCouplerRow.EndTreatment1;
                                    bmCoupler.LengthAdjustment = barMarkCouplerRow.LengthAdjustment1;
                                    bmCoupler.SymbolType = barMarkCouplerRow.SymbolType1;
                                    bmCoupler.ToSize = barMarkCouplerRow.ToSize1;
                                    bmCoupler.LabelData = barMarkCouplerRow.LabelData1;
                                }
                                else if (couplerPartId == CouplerPartIDType.Part2)
                                {
                                    bmCoupler.EndTreatment = barMarkCouplerRow.EndTreatment2;
                                    bmCoupler.LengthAdjustment = barMarkCouplerRow.LengthAdjustment2;
                                    bmCoupler.SymbolType = barMarkCouplerRow.SymbolType2;
                                    bmCoupler.ToSize = barMarkCouplerRow.ToSize2;
                                    bmCoupler.LabelData = barMarkCouplerRow.LabelData2;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message);
            }
        }

        /// <summary>
        /// This method updates <see cref="MaterialDataSet.CouplerRow"/> row
        /// </summary>
        /// <param name="bmCoupler">The bar mark coupler</param>
        /// <param name="coupleRow">Instance of row to update</param>
        public void UpdateCouplerRow(MmBarmarkCoupler bmCoupler, MaterialDataSet.CouplerRow coupleRow)
        {
            try
            {
                // Copies the catalogue fields of bmCoupler.Coupler onto the given row in place.
                // PartNo, PartNoId and NominalDiameter are left as they were, and no bar-mark
                // level values such as EndTreatment or LengthAdjustment are written. The change
                // exists only in the in-memory row; nothing here saves it.
                coupleRow.Description = bmCoupler.Coupler.Description;
                coupleRow.CatalogNo = bmCoupler.Coupler.CatalogNo;
                coupleRow.CouplerSize = bmCoupler.Coupler.CouplerSize;
                coupleRow.CouplerType = bmCoupler.Coupler.CouplerType;
                coupleRow.Description = bmCoupler.Coupler.Description;
                coupleRow.Diameter1 = bmCoupler.Coupler.Diameter1;
                coupleRow.Diameter2 = bmCoupler.Coupler.Diameter2;
                coupleRow.LabelData = bmCoupler.Coupler.LabelData;
                coupleRow.Manufacturer = bmCoupler.Coupler.Manufacturer;
                coupleRow.SymbolType = bmCoupler.Coupler.SymbolType;
                coupleRow.Grade = bmCoupler.Coupler.Grade;
                coupleRow.EndPrepCode = bmCoupler.Coupler.EndPrepCode;
                coupleRow.ProductCode = bmCoupler.Coupler.ProductCode;
                coupleRow.ProductDescription = bmCoupler.Coupler.ProductDescription;
            }
            catch (Exception ex)
            {
                // A null bmCoupler, bmCoupler.Coupler or coupleRow surfaces here as MmException
                // carrying the original message.
                throw new MmException(ex.Message);
            }
        }

        /// <summary>
        /// Method to Get Coupler End Prep Code.
        /// </summary>
        /// <param name="couplerPartId">The coupler PartNo Id</param>
        /// <returns>Returns the Coupler EndPrepCode.</returns>
        public string GetCouplerEndPrepCode(int couplerPartId)
        {
            try
            {
                // Scans the whole Coupler table in row order and takes the first row whose
                // PartNoId matches. The job number is not part of the match, so if several jobs
                // share a PartNoId the first row found wins.
                MaterialDataSet.CouplerRow foundRow = this.MmDataSet.Coupler.FirstOrDefault(row => row.PartNoId.Equals(couplerPartId));
                // An unknown id yields an empty string rather than null or an exception.
                return foundRow != null ? foundRow.EndPrepCode : string.Empty;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message);
            }
        }

        /// <summary>
        /// Method to Get Coupler Product Code.
        /// </summary>
        /// <param name="couplerPartId">The coupler PartNo Id</param>
        /// <returns>Returns the Coupler Product Code.</returns>
        public string GetCouplerProductCode(int couplerPartId)
        {
            try
            {
                // Uses the same first-match scan on PartNoId as GetCouplerEndPrepCode and returns
                // ProductCode, or an empty string when no row matches.
                MaterialDataSet.CouplerRow foundRow = this.MmDataSet.Coupler.FirstOrDefault(row => row.PartNoId.Equals(couplerPartId));
                return foundRow != null ? foundRow.ProductCode : string.Empty;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message);
            }
        }

        /// <summary>
        /// Method to Get Coupler Product Description.
        /// </summary>
        /// <param name="couplerPartId">The coupler PartNo Id</param>
        /// <returns>Returns the Coupler Product Description.</returns>
        public string GetCouplerProductDescription(int couplerPartId)
        {
            try
            {
                // Uses the same first-match scan on PartNoId and returns ProductDescription, or an
                // empty string when no row matches.
                MaterialDataSet.CouplerRow foundRow = this.MmDataSet.Coupler.FirstOrDefault(row => row.PartNoId.Equals(couplerPartId));
                return foundRow != null ? foundRow.ProductDescription : string.Empty;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message);
            }
        }



        /// <summary>
        /// Method to Order Material .
        /// </summary>
        /// <param name="orderData">Order data</param>
        /// <param name="mmSouleSleInputData">Soule Sle Input data</param>
        /// <param name="successfullyOrderedReleases">Successfully ordered release.</param>
        /// <returns>Returns the result message of the order.</returns>
        public string OrderMaterialsSouleSle(MmOrderData orderData, MmSouleSleInputData mmSouleSleInputData, ref string[] successfullyOrderedReleases)
        {
            string returnMsg;
            // Both inputs are required. When either is null, a fixed message is returned without
            // touching the file system, and successfullyOrderedReleases is left as the caller
            // passed it.
            if (orderData == null || mmSouleSleInputData == null)
            {
                returnMsg = "Set all the required data for Soule(Sle) production system.";
                return returnMsg;
            }

            // The folder is checked before the log is opened because StreamWriter cannot create a
            // file in a missing directory. This message is returned but not logged, since no log
            // exists yet.
            if (!Directory.Exists(orderData.OutputPath))
            {
                returnMsg = string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
                return returnMsg;
            }

            // The log is opened in append mode, so each call adds to the same SouleSleResult.log
            // in the output folder. The using block closes it on every return path, including
            // exceptions, which this method does not catch.
            using (StreamWriter logWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "SouleSleResult.log"), true))
            {
                // A non-empty result from ValidateOrderData is treated as an error: it is logged
                // and returned, and nothing further runs.
                returnMsg = this.ValidateOrderData(orderData);
                if (!string.IsNullOrEmpty(returnMsg))
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // The release numbers in the order data drive everything below.
                // GetUnOrderedReleases fills unOrderedIncompleteBarsets from them, and that list
                // is both checked for incomplete bar sets and later passed to WriteLogMessage.
                string[] allInputReleases = GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);

                List<string> unOrderedIncompleteBarsets;
                this.GetUnOrderedReleases(allInputReleases, out unOrderedIncompleteBarsets);

                string[] incompleteBarsetErrorReleases = null;
                // A true result aborts the order with the incomplete-bars warning. Otherwise
                // incompleteBarsetErrorReleases holds the releases that go on to be written, and
                // only these are later reported as ordered.
                if (this.IsAnyIncompleteBarsets(unOrderedIncompleteBarsets.ToArray(), ref incompleteBarsetErrorReleases, OutputSystemTypeEnum.ProductionOutput))
                {
                    returnMsg = Resources.OrderMaterial_Api_Warn_IncompleBars;
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // The planned output path is the output folder plus OutputFileName with a .sle
                // extension; for example, folder Out and name Job1 give Out\Job1.sle.
                string outputFilePath1 = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".sle");
                // The first release entry's UniqueOrderNo stands for the whole order. Indexing [0]
                // needs at least one entry in ReleaseOrderDataList.
                string uniqueOrderNo = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

                // With nothing to order, only the log summary is written and its message returned.
                // No output file is produced and successfullyOrderedReleases is not set.
                if (incompleteBarsetErrorReleases == null || incompleteBarsetErrorReleases.Length == 0)
                {
                    this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath1, ref returnMsg, logWriter);
                    return returnMsg;
                }

                // Release numbers are turned into ids in the same order. Each releaseId starts at
                // zero and keeps that value if GetReleaseId does not assign it. The combine step
                // that follows receives false here, while the .cad variant passes true.
                List<int> pOreleaseIDs = new List<int>();
                foreach (var selectdRelease in incompleteBarsetErrorReleases)
                {
                    var releaseId = 0;
                    this.GetReleaseId(selectdRelease, ref releaseId);
                    pOreleaseIDs.Add(releaseId);
                }
                // invoke combine procedure
                this.CombineBarsForProductionOutput(false);

                // The same PoUnitsManager instance is handed to both the data provider and the
                // output writer below.
                Cads.Rebar.ProductionOutputDataModel.PoUnitsManager poUnitsManager = new Cads.Rebar.ProductionOutputDataModel.PoUnitsManager();

                ProductionOutputDataProvider productionOutputDataProvider = new ProductionOutputDataProvider(this, poUnitsManager);
                // The three configuration paths locate the production-output config file name and
                // its settings. The returned name is fed into ProductionOutputData now and, after
                // a successful write, passed back to UpdatePoConfigToDrawingConfig with the same
                // paths.
                var poConfigFileName = this.UpdateAndGetPoConfigFileName("Configuration/ReleaseOrder/ProductionOutputConfig/Soule/SouleSlePOConfigFileName",
                    "Configuration/ReleaseOrder/ProductionOutputConfig/Soule/SouleSleData",
                    "SouleSleData/SouleSleUiData/ProdOutputSettings");

                // Production data is built from the resolved release ids, the planned .sle path
                // and the shared order number. It reads the model through the provider, which
                // wraps this manager.
                Cads.Rebar.ProductionOutputDataModel.ProductionOutputData productionOutputData = new Cads.Rebar.ProductionOutputDataModel.ProductionOutputData(
                    productionOutputDataProvider, pOreleaseIDs, outputFilePath1, uniqueOrderNo, poConfigFileName);


                Cads.Rebar.ProductionOutput.SouleSle.SouleSleOutputWriter souleSleOutputWriter =
                    new Cads.Rebar.ProductionOutput.SouleSle.SouleSleOutputWriter(poUnitsManager, productionOutputData);

                // Copies the caller's settings into the writer's input type. Because of the null
                // check at the top of the method, this copy is not null here, so assigning
                // OutputFileName cannot hit a null.
                var souleSleInputData = this.GetSouleSleInputData(mmSouleSleInputData);
                souleSleInputData.OutputFileName = orderData.OutputFileName;

                // WriteData reports failure by returning false and filling returnMsg. On failure
                // the message is logged and returned, the releases are not marked as ordered, and
                // the config is not written back.
                var isSuccess = souleSleOutputWriter.WriteData(souleSleInputData, ref returnMsg);
                if (!isSuccess)
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // From here on the write has succeeded. The caller gets the set of releases that
                // was written, and an information box is shown only when the order data asks for
                // UI.
                successfullyOrderedReleases = incompleteBarsetErrorReleases;
                if (orderData.ShowUiMsgBox)
                {
                    MessageBox.Show(Resources.OrderMaterial_Api_SuccessfullyOrdered, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The path recorded in the log and on the releases keeps the planned folder and
                // .sle extension but takes its file name from GetValidOutputFileName. For example,
                // if that returns Job1_A for Job1, the recorded path becomes Out\Job1_A.sle.
                var outputFileName = GetValidOutputFileName(orderData.OutputFileName, Path.GetFileNameWithoutExtension(outputFilePath1));
                outputFilePath1 = Path.Combine(Path.GetDirectoryName(outputFilePath1), outputFileName + Path.GetExtension(outputFilePath1));
                // Writes the config used for this order back, using the same three paths given to
                // UpdateAndGetPoConfigFileName plus the section name.
                this.UpdatePoConfigToDrawingConfig(poConfigFileName, "SouleSleData",
                    "Configuration/ReleaseOrder/ProductionOutputConfig/Soule/SouleSleData",
                    "SouleSleData/SouleSleUiData/ProdOutputSettings",
                    "Configuration/ReleaseOrder/ProductionOutputConfig/Soule/SouleSlePOConfigFileName");

                this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath1, ref returnMsg, logWriter);

                // Only the release order entries matching the written releases are passed on. They
                // are recorded as ordered with this system's label and the recorded output path.
                var releaseOrderDataList = this.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsetErrorReleases, orderData.ReleaseOrderDataList);
                this.UpdateOrderedReleases(releaseOrderDataList, "Soulé", outputFilePath1);
            }

            return returnMsg;
        }

        /// <summary>
        /// Method to Get Soule Sle Input Data .
        /// </summary>
        /// <param name="mMSouleSleInputData">Soule Sle Input data in Mm format</param>
        /// <returns>Returns the SouleSleInputData in provider type.</returns>
        private Cads.Rebar.ProductionOutput.SouleSle.SouleSleUiInputData GetSouleSleInputData(MmSouleSleInputData mMSouleSleInputData)
        {
            // A null input gives null; the public caller has already rejected null before calling.
            if (mMSouleSleInputData == null) return null;

            // A field-for-field copy with matching property names. OutputFileName is not copied
            // here; the caller sets it afterwards.
            return new Cads.Rebar.ProductionOutput.SouleSle.SouleSleUiInputData
            {
                JobNumber = mMSouleSleInputData.JobNumber,
                JobName = mMSouleSleInputData.JobName,
                BidItem = mMSouleSleInputData.BidItem,
                SacCode = mMSouleSleInputData.SacCode,
                DateTimeOrdered = mMSouleSleInputData.DateTimeOrdered,
                AccountCode = mMSouleSleInputData.AccountCode,
                Color = mMSouleSleInputData.Color,
                DateFirm = mMSouleSleInputData.DateFirm,
                GroupNumber = mMSouleSleInputData.GroupNumber,
                FabricationShop = mMSouleSleInputData.FabricationShop,
                DateTimeWanted = mMSouleSleInputData.DateTimeWanted,
                Detailer = mMSouleSleInputData.Detailer,
                DrawingNumber = mMSouleSleInputData.DrawingNumber,
                ShipTo = mMSouleSleInputData.ShipTo,
                ShipVia = mMSouleSleInputData.ShipVia,
                IncludeBarMarkForStraightBars = mMSouleSleInputData.IncludeBarMarkForStraightBars,
                OutputDiagramForStraightBars = mMSouleSleInputData.OutputDiagramForStraightBars,
                ProdOutputSettings = mMSouleSleInputData.ProdOutputSettings,
                DrawingDefaultInfo = mMSouleSleInputData.DrawingDefaultInfo
            };
        }

        /// <summary>
        /// Method to Order Material .
        /// </summary>
        /// <param name="orderData">Order Data</param>
        /// <param name="mmAsaCadInputData">Asa Cad Input Data</param>
        /// <param name="successfullyOrderedReleases">Successfully ordered Release</param>
        /// <returns>Returns the result message of the order.</returns>
        public string OrderMaterialsAsaCad(MmOrderData orderData, MmAsaCadInputData mmAsaCadInputData, ref string[] successfullyOrderedReleases)
        {
            string returnMsg;
            // Same sequence as the .sle order, writing a .cad file and AsaCadResult.log. Null
            // inputs return a fixed message without logging, and successfullyOrderedReleases is
            // untouched.
            if (orderData == null || mmAsaCadInputData == null)
            {
                returnMsg = "Set all the required data for Asa(Cad) production system.";
                return returnMsg;
            }

            if (!Directory.Exists(orderData.OutputPath))
            {
                returnMsg = string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
                return returnMsg;
            }

            // The append-mode log is shared by every .cad order into this folder. Exceptions are
            // not caught here, but the using block still closes the log.
            using (StreamWriter logWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "AsaCadResult.log"), true))
            {
                returnMsg = this.ValidateOrderData(orderData);
                if (!string.IsNullOrEmpty(returnMsg))
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                string[] allInputReleases = GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);

                List<string> unOrderedIncompleteBarsets;
                this.GetUnOrderedReleases(allInputReleases, out unOrderedIncompleteBarsets);

                string[] incompleteBarsetErrorReleases = null;
                // Same incomplete bar set gate: a true result aborts with the warning. Otherwise
                // the filled array lists the releases to write.
                if (this.IsAnyIncompleteBarsets(unOrderedIncompleteBarsets.ToArray(), ref incompleteBarsetErrorReleases, OutputSystemTypeEnum.ProductionOutput))
                {
                    returnMsg = Resources.OrderMaterial_Api_Warn_IncompleBars;
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // The planned path uses the .cad extension, and the first release entry's
                // UniqueOrderNo stands for the whole order.
                string outputFilePath = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".cad");
                string uniqueOrderNo = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

                if (incompleteBarsetErrorReleases == null || incompleteBarsetErrorReleases.Length == 0)
                {
                    this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath, ref returnMsg, logWriter);
                    return returnMsg;
                }

                // Ids are written straight into array slots through ref, one per release and in
                // the same order; any slot that is not assigned keeps the array default of zero.
                // The combine step after this receives true, unlike the .sle and .rdx variants.
                int[] releaseIDs = new int[incompleteBarsetErrorReleases.Length];
                int index = 0;
                foreach (var selectdRelease in incompleteBarsetErrorReleases)
                {
                    this.GetReleaseId(selectdRelease, ref releaseIDs[index]);
                    index++;
                }

                // invoke combine procedure
                this.CombineBarsForProductionOutput(true);

                // As in the .sle variant, one PoUnitsManager instance goes to both the provider
                // and the ASAOutputWriter.
                var poUnitsManager = new Cads.Rebar.ProductionOutputDataModel.PoUnitsManager();
                ProductionOutputDataProvider productionOutputDataProvider = new ProductionOutputDataProvider(this, poUnitsManager);
                var poConfigFileName = this.UpdateAndGetPoConfigFileName("Configuration/ReleaseOrder/ProductionOutputConfig/ASA/AsaCADPoConfigFileName",
                    "Configuration/ReleaseOrder/ProductionOutputConfig/ASA/AsaCADData",
                    "AsaCADData/AsaCADUiData/ProdOutputSettings");

                Cads.Rebar.ProductionOutputDataModel.ProductionOutputData productionOutputData = new Cads.Rebar.ProductionOutputDataModel.ProductionOutputData(
                    productionOutputDataProvider, releaseIDs.ToList(), outputFilePath, uniqueOrderNo, poConfigFileName);

                Cads.Rebar.ProductionOutput.ASA.ASAOutputWriter asaOutputWriter =
                    new Cads.Rebar.ProductionOutput.ASA.ASAOutputWriter(poUnitsManager, productionOutputData);

                // Holds the .cad writer input copied from mmAsaCadInputData, including
                // FileNamePrefix. OutputFileName is then set from the order data before WriteData
                // runs.
                var souleXmlInputData = this.GetAsaCadInputData(mmAsaCadInputData);
                souleXmlInputData.OutputFileName = orderData.OutputFileName;
                var isSuccess = asaOutputWriter.WriteData(souleXmlInputData, ref returnMsg);
                // On failure the writer's message is logged and returned, with no releases marked
                // and no config written back.
                if (!isSuccess)
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // Set only after a successful write; every earlier return leaves the caller's
                // array as it was.
                successfullyOrderedReleases = incompleteBarsetErrorReleases;
                if (orderData.ShowUiMsgBox)
                {
                    MessageBox.Show(Resources.OrderMaterial_Api_SuccessfullyOrdered, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Unlike the other two variants, the recorded file name is prefixed with
                // FileNamePrefix. For example, prefix P and a valid name Job1 give Out\PJob1.cad.
                var outputFileName = mmAsaCadInputData.FileNamePrefix + GetValidOutputFileName(orderData.OutputFileName, Path.GetFileNameWithoutExtension(outputFilePath));
                outputFilePath = Path.Combine(Path.GetDirectoryName(outputFilePath), outputFileName + Path.GetExtension(outputFilePath));
                this.UpdatePoConfigToDrawingConfig(poConfigFileName, "AsaCADData",
                   "Configuration/ReleaseOrder/ProductionOutputConfig/ASA/AsaCADData",
                   "AsaCADData/AsaCADUiData/ProdOutputSettings",
                   "Configuration/ReleaseOrder/ProductionOutputConfig/ASA/AsaCADPoConfigFileName");

                this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath, ref returnMsg, logWriter);
                var releaseOrderDataList = this.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsetErrorReleases, orderData.ReleaseOrderDataList);
                // Marks the written releases as ordered under this system's label, using the
                // prefixed output path.
                this.UpdateOrderedReleases(releaseOrderDataList, "aSa", outputFilePath);
            }

            return returnMsg;
        }

        /// <summary>
        /// Method to Get Asa Cad Input Data .
        /// </summary>
        /// <param name="mmAsaInputData">Asa Cad Input Data from Mm</param>
        /// <returns>Returns the AsaInputData in provider type.</returns>
        private Cads.Rebar.ProductionOutput.ASA.Models.AsaCadUiInputData GetAsaCadInputData(MmAsaCadInputData mmAsaInputData)
        {
            if (mmAsaInputData == null) return null;
            // Mostly a same-name copy, except that DrawingNumber maps to DrawingNo and SACCode to
            // SacCode. OutputFileName is left for the caller to set.
            return new Cads.Rebar.ProductionOutput.ASA.Models.AsaCadUiInputData
            {
                JobName = mmAsaInputData.JobName,
                JobNumber = mmAsaInputData.JobNumber,
                Customer = mmAsaInputData.Customer,
                DrawingNo = mmAsaInputData.DrawingNumber,
                DrawnBy = mmAsaInputData.DrawnBy,
                Reference = mmAsaInputData.Reference,
                SacCode = mmAsaInputData.SACCode,
                BidItem = mmAsaInputData.BidItem,
                Recut = mmAsaInputData.Recut,
                StraightBundleWeight = mmAsaInputData.StraightBundleWeight,
                BentBundleWeight = mmAsaInputData.BentBundleWeight,
                OutputMode = mmAsaInputData.OutputMode,
                IncludeBarMarkForStraightBars = mmAsaInputData.IncludeBarMarkForStraightBars,
                FileNamePrefix = mmAsaInputData.FileNamePrefix,
                FormatSandTBars = mmAsaInputData.FormatSandTBars,
                UseFforR = mmAsaInputData.UseFforR,
                ShowNumberOfStirupsInJDim = mmAsaInputData.ShowNumberOfStirupsInJDim,
                LengthStr = mmAsaInputData.LengthStr,
                DimStr = mmAsaInputData.DimStr,
                UnitsNumImperial = mmAsaInputData.UnitsNumImperial,
                UnitsNumMetric = mmAsaInputData.UnitsNumMetric,
                StripSizeChars = mmAsaInputData.StripSizeChars,
                MaxNumberDims = mmAsaInputData.MaxNumberDims,
                CouplerText = mmAsaInputData.CouplerText,
                NumberOfStirupsSuffixString = mmAsaInputData.NumberOfStirupsSuffixString,
                Line1A = mmAsaInputData.Line1A,
                Line2R = mmAsaInputData.Line2R,
                Line2RCoupler1CodePos = mmAsaInputData.Line2RCoupler1CodePos,
                Line2RCoupler2CodePos = mmAsaInputData.Line2RCoupler2CodePos,
                Line2RBCCodePos = mmAsaInputData.Line2RBCCodePos,
                Line2RBCDCodePos = mmAsaInputData.Line2RBCDCodePos,
                Line2RCriticalDimensionCodePos = mmAsaInputData.Line2RCriticalDimensionCodePos,
                Line3B = mmAsaInputData.Line3B,
                Line6RStraight = mmAsaInputData.Line6RStraight,
                Line6RNotStraight = mmAsaInputData.Line6RNotStraight,
                Line6RCoupler1CodePos = mmAsaInputData.Line6RCoupler1CodePos,
                Line6RCoupler2CodePos = mmAsaInputData.Line6RCoupler2CodePos,
                New4T = mmAsaInputData.New4T,
                Blank4T = mmAsaInputData.Blank4T,
                Line8 = mmAsaInputData.Line8,
                EndLine8 = mmAsaInputData.EndLine8,
                ProdOutputSettings = mmAsaInputData.ProdOutputSettings,
                UseSubReleaseFromReleaseNumber = mmAsaInputData.UseSubReleaseFromReleaseNumber,
                SubRelease = mmAsaInputData.SubRelease,
                AllowMultipleGrades = mmAsaInputData.AllowMultipleGrades,
                SoftMetricHooks = mmAsaInputData.SoftMetricHooks,
                SizeUnit = mmAsaInputData.SizeUnit,
                LengthUnit = mmAsaInputData.LengthUnit,
                WeightUnit = mmAsaInputData.WeightUnit,
                DrawingDefaultInfo = mmAsaInputData.DrawingDefaultInfo
            };
        }

        /// <summary>
        /// Method to Order Material .
        /// </summary>
        /// <param name="orderData">Order Data</param>
        /// <param name="mmAsaRdxInputData">Asa Rdx Input Data</param>
        /// <param name="successfullyOrderedReleases">Successfully ordered Releases</param>
        /// <returns>Returns the result message of the order.</returns>
        public string OrderMaterialsAsaRdx(MmOrderData orderData, MmAsaRdxInputData mmAsaRdxInputData, ref string[] successfullyOrderedReleases)
        {
            string returnMsg;
            // Same sequence again, producing .rdx output and AsaRdxResult.log. It also refreshes
            // the unordered-release buffer and picks the writer's file name from the release
            // count.
            if (orderData == null || mmAsaRdxInputData == null)
            {
                returnMsg = "Set all the required data for Asa(Rdx) production system.";
                return returnMsg;
            }

            if (!Directory.Exists(orderData.OutputPath))
            {
                returnMsg = string.Format(CultureInfo.InvariantCulture, Resources.OrderMaterial_Warning_OutputPath_NotExist, orderData.OutputPath);
                return returnMsg;
            }

            // The append-mode log is closed by the using block on every exit, including uncaught
            // exceptions.
            using (StreamWriter logWriter = new StreamWriter(Path.Combine(orderData.OutputPath, "AsaRdxResult.log"), true))
            {
                returnMsg = this.ValidateOrderData(orderData);
                if (!string.IsNullOrEmpty(returnMsg))
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                string[] allInputReleases = GetReleaseNumbersFromReleaseOrderData(orderData.ReleaseOrderDataList);

                List<string> unOrderedIncompleteBarsets;
                this.GetUnOrderedReleases(allInputReleases, out unOrderedIncompleteBarsets);

                string[] incompleteBarsetErrorReleases = null;
                if (this.IsAnyIncompleteBarsets(unOrderedIncompleteBarsets.ToArray(), ref incompleteBarsetErrorReleases, OutputSystemTypeEnum.ProductionOutput))
                {
                    returnMsg = Resources.OrderMaterial_Api_Warn_IncompleBars;
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                // The planned path uses the .rdx extension. uniqueOrderNo from the first release
                // entry also feeds the file name choice further down.
                string outputFilePath = Path.Combine(orderData.OutputPath, orderData.OutputFileName + ".rdx");
                string uniqueOrderNo = orderData.ReleaseOrderDataList[0].UniqueOrderNo;

                if (incompleteBarsetErrorReleases == null || incompleteBarsetErrorReleases.Length == 0)
                {
                    this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath, ref returnMsg, logWriter);
                    return returnMsg;
                }

                // Release ids fill the array in release order through ref. The combine step that
                // follows receives false, as in the .sle variant.
                int[] releaseIDs = new int[incompleteBarsetErrorReleases.Length];
                int index = 0;
                foreach (var selectdRelease in incompleteBarsetErrorReleases)
                {
                    this.GetReleaseId(selectdRelease, ref releaseIDs[index]);
                    index++;
                }

                // invoke combine procedure
                this.CombineBarsForProductionOutput(false);

                // Before production data is built, all unordered releases are fetched, given their
                // unique order numbers from the order data, and stored in
                // UnorderedReleaseListBuffer. In this file, only this variant refreshes that
                // member.
                MmMaterialRelease[] unOrderedReleaseArray = null;
                this.GetAllUnorderedReleases(ref unOrderedReleaseArray);
                this.FillUniqueOrderNo(orderData.ReleaseOrderDataList, unOrderedReleaseArray);
                UnorderedReleaseListBuffer = unOrderedReleaseArray.ToList();

                var poUnitsManager = new Cads.Rebar.ProductionOutputDataModel.PoUnitsManager();
                ProductionOutputDataProvider productionOutputDataProvider = new ProductionOutputDataProvider(this, poUnitsManager);
                // Config lookup paths specific to this output; the same paths are used again when
                // the config is written back after success.
                var poConfigFileName = this.UpdateAndGetPoConfigFileName("Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/AsaRDXPOConfigFileName",
                    "Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/AsaRDXData",
                    "AsaRDXData/AsaRDXUiData/ProdOutputSettings");

                Cads.Rebar.ProductionOutputDataModel.ProductionOutputData productionOutputData = new Cads.Rebar.ProductionOutputDataModel.ProductionOutputData(
                    productionOutputDataProvider, releaseIDs.ToList(), outputFilePath, uniqueOrderNo, poConfigFileName);

                // The constructor arguments here are the data first and the units manager second,
                // the reverse of the other two writers.
                CADS.Rebar.ProductionOutput.AsaRDX.AsaRdxOutputWriter asaRdxOutputWriter =
                    new CADS.Rebar.ProductionOutput.AsaRDX.AsaRdxOutputWriter(productionOutputData, poUnitsManager);

                var asaRdxInputData = this.GetAsaRdxUiInputData(mmAsaRdxInputData);
                // With more than one release, the writer gets an empty file name. With exactly
                // one, it gets S_ plus the unique order number (1234 gives S_1234), or the order's
                // OutputFileName when that number is null, empty or whitespace.
                if (incompleteBarsetErrorReleases.Length > 1)
                {
                    asaRdxInputData.OutputFileName = "";
                }
                else
                {
                    asaRdxInputData.OutputFileName = string.IsNullOrWhiteSpace(uniqueOrderNo) ? orderData.OutputFileName : "S_" + uniqueOrderNo;
                }

                // A false result means the writer failed; its message is logged and returned, and
                // no releases are marked as ordered.
                var isSuccess = asaRdxOutputWriter.WriteData(asaRdxInputData, ref returnMsg);
                if (!isSuccess)
                {
                    logWriter.Write(returnMsg);
                    return returnMsg;
                }

                successfullyOrderedReleases = incompleteBarsetErrorReleases;
                if (orderData.ShowUiMsgBox)
                {
                    MessageBox.Show(Resources.OrderMaterial_Api_SuccessfullyOrdered, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The recorded path is built from OutputFileName, whatever name was given to the
                // writer above.
                var outputFileName = GetValidOutputFileName(orderData.OutputFileName, Path.GetFileNameWithoutExtension(outputFilePath));
                outputFilePath = Path.Combine(Path.GetDirectoryName(outputFilePath), outputFileName + Path.GetExtension(outputFilePath));
                this.UpdatePoConfigToDrawingConfig(poConfigFileName, "AsaRDXData",
                   "Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/AsaRDXData",
                   "AsaRDXData/AsaRDXUiData/ProdOutputSettings",
                   "Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx/AsaRDXPOConfigFileName");

                this.WriteLogMessage(allInputReleases, unOrderedIncompleteBarsets, outputFilePath, ref returnMsg, logWriter);
                var releaseOrderDataList = this.GetSuccessfullyOrderedReleaseOrderData(incompleteBarsetErrorReleases, orderData.ReleaseOrderDataList);
                // Records the written releases as ordered under this system's label with the
                // recorded .rdx path.
                this.UpdateOrderedReleases(releaseOrderDataList, "aSaRdx", outputFilePath);
            }

            return returnMsg;
        }
    }
}
