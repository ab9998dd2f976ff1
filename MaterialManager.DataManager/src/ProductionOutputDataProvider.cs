/*
 * Turns the in-memory MaterialDataSet held by a MaterialDataManager into the production-output
 * model objects that IProductionOutputDataProvider exposes: releases, drawing sheets, members,
 * barmarks, barsets, couplers, headers, footers, schedule lines and accessories. The constructor
 * stores the data manager and a units manager, then at once copies the display-unit settings into
 * the units manager. Most interface methods walk one data table, copy its columns into new model
 * objects and return them, reading optional columns through the row indexer so that nulls become
 * empty strings. GetAllBarMarkAndBarSet builds every barmark first and then walks the schedule
 * page view in Prefix, BarmarkSort, Suffix order to build barsets, handing combined and tapered
 * lines to private helpers that take quantity and multiplier from the page view. The remaining
 * public methods mostly pass straight through to the data manager.
 */
using Cads.Rebar.ProductionOutputDataModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Most interface members are implemented explicitly, so they can be reached only through an
    /// IProductionOutputDataProvider reference. That is why calls between them inside this class
    /// first cast this to the interface, as in GetCoupler1 and GetAllBarMarkAndBarSet.
    /// </summary>
    public class ProductionOutputDataProvider : IProductionOutputDataProvider
    {
        #region [Constructors]
        /// <summary>
        /// Initializes Production Output data provider Instance.
        /// </summary>
        /// <param name="dataManager"> Material Manager Data Manager Instance </param>
        /// <param name="poUnitsManager"> Production Output Data Unit Manager Instance </param>
        public ProductionOutputDataProvider(MaterialDataManager dataManager, PoUnitsManager poUnitsManager)
        {
            // Both assignments must come before SetPOUnitsManager, because it reads
            // RCDataManager.MmUnitsManager and writes into POUnitsManager. If either argument is
            // null, the constructor fails there with a NullReferenceException.
            this.RCDataManager = dataManager;
            this.POUnitsManager = poUnitsManager;
            this.SetPOUnitsManager();
        }

        #endregion [Constructors]

        #region [Properties]

        /// <summary>
        /// Every data method reads MmDataSet and settings through this property at call time, so
        /// assigning another manager later redirects all subsequent reads. Nothing here checks it
        /// for null.
        /// </summary>
        public MaterialDataManager RCDataManager { get; set; }
        /// <summary>
        /// Filled once by SetPOUnitsManager during construction. Nothing else in this class reads
        /// it or writes it again.
        /// </summary>
        private PoUnitsManager POUnitsManager { get; set; }

        /// <summary>
        /// Gets a value indicating whether sub releases are enabled.
        /// </summary>
        public bool IsSubReleaseEnabled
        {
            get
            {
                // Read from the data manager on every access rather than cached, so it always
                // reflects the manager's current setting.
                return this.RCDataManager.IsSubReleaseEnabled;
            }
        }

        #endregion

        #region [Methods]

        /// <summary>
        /// Method to fetch the details of first coupler present in the barmark.
        /// </summary>
        /// <param name="barMark"> Barmakr object </param>
        /// <returns> First Coupler Details </returns>
        CouplerProperties IProductionOutputDataProvider.GetCoupler1(string barMark)
        {
            try
            {
                // Delegates to the shared GetCoupler with the first end selected; the cast is
                // required because GetCoupler is an explicit interface member.
                return ((IProductionOutputDataProvider)this).GetCoupler(barMark, CouplerPartIDType.Coupler1);
            }
            catch (Exception exc)
            {
                // Rethrowing as a new Exception keeps only the message text. Callers see a plain
                // Exception with no inner exception and a stack trace that begins here, not the
                // original exception type.
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Method to fetch the details of second coupler present in the barmark.
        /// </summary>
        /// <param name="barMark"> Barmakr object </param>
        /// <returns> Second Coupler Details </returns>
        CouplerProperties IProductionOutputDataProvider.GetCoupler2(string barMark)
        {
            try
            {
                // Same path as GetCoupler1 but selects the second coupler end; the wrapping catch
                // behaves the same way.
                return ((IProductionOutputDataProvider)this).GetCoupler(barMark, CouplerPartIDType.Coupler2);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Method to fetch the Coupler Data Present in the specified bar.
        /// </summary>
        /// <param name="barMark"> required bar Barmark. </param>
        /// <param name="couplerPartId"> parameter to specify the coupler. </param>
        CouplerProperties IProductionOutputDataProvider.GetCoupler(string barMark, CouplerPartIDType couplerPartId)
        {
            try
            {
                // Every case without a coupler returns this freshly created object rather than
                // null, so callers always receive an instance. BarmarkId and the nested Coupler
                // fields are assigned only on the success path.
                CouplerProperties tempBarMarkCoupler = new CouplerProperties();
                // The barmark row is fetched only to check that the barmark exists for the job;
                // its columns are not used afterwards.
                var jobUnique = this.RCDataManager.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Properties.Resources.JobNumber);
                if (jobUnique == null)
                {
                    return tempBarMarkCoupler;
                }

                // One BarmarkCoupler row per barmark and job holds the part ids and end-specific
                // data for both coupler ends; without it there is nothing to return.
                MaterialDataSet.BarmarkCouplerRow barMarkCouplerRow = this.RCDataManager.MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(barMark, Properties.Resources.JobNumber);
                if (barMarkCouplerRow == null)
                {
                    return tempBarMarkCoupler;
                }

                // The method continues only when the requested end has a positive part id. Trace
                // with Coupler1 and CouplerPart1Id 0: the first bracket is true because the id is
                // not positive, and the second is true because the end is not Coupler2, so the
                // empty object is returned. With CouplerPart1Id 7 the first bracket is false and
                // the lookup goes ahead. Any other enum value makes both brackets true and returns
                // here, so the later default branches are not reached from this method.
                if ((couplerPartId != CouplerPartIDType.Coupler1 || barMarkCouplerRow.CouplerPart1Id <= 0)
                    && (couplerPartId != CouplerPartIDType.Coupler2 || barMarkCouplerRow.CouplerPart2Id <= 0))
                {
                    return tempBarMarkCoupler;
                }

                MaterialDataSet.CouplerRow newCouplerRow;
                switch (couplerPartId)
                {
                    case CouplerPartIDType.Coupler1:
                        // The end's part id from the barmark coupler row is the key into the
                        // Coupler catalogue table for the job.
                        newCouplerRow = this.RCDataManager.MmDataSet.Coupler.FindByJobNumberPartNoId(Properties.Resources.JobNumber, barMarkCouplerRow.CouplerPart1Id);
                        break;
                    case CouplerPartIDType.Coupler2:
                        newCouplerRow = this.RCDataManager.MmDataSet.Coupler.FindByJobNumberPartNoId(Properties.Resources.JobNumber, barMarkCouplerRow.CouplerPart2Id);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("couplerPartId", couplerPartId, null);
                }

                // A part id with no matching catalogue row still yields the empty result, not an
                // exception.
                if (newCouplerRow == null)
                {
                    return tempBarMarkCoupler;
                }

                // Catalogue-level data goes into the nested Coupler object and end-specific data
                // onto the top level afterwards. JobNumber is copied from the barmark coupler row,
                // not from the catalogue row.
                tempBarMarkCoupler.BarmarkId = barMark;
                tempBarMarkCoupler.Coupler.Manufacturer = newCouplerRow.Manufacturer;
                tempBarMarkCoupler.Coupler.PartNoId = newCouplerRow.PartNoId;
                tempBarMarkCoupler.Coupler.PartNo = newCouplerRow.PartNo;
                tempBarMarkCoupler.Coupler.CatalogNo = newCouplerRow.CatalogNo;
                tempBarMarkCoupler.Coupler.CouplerSize = newCouplerRow.CouplerSize;
                tempBarMarkCoupler.Coupler.CouplerType = newCouplerRow.CouplerType;
                tempBarMarkCoupler.Coupler.Description = newCouplerRow.Description;
                tempBarMarkCoupler.Coupler.Diameter1 = newCouplerRow.Diameter1;
                tempBarMarkCoupler.Coupler.Diameter2 = newCouplerRow.Diameter2;
                tempBarMarkCoupler.Coupler.LabelData = newCouplerRow.LabelData;
                tempBarMarkCoupler.Coupler.SymbolType = newCouplerRow.SymbolType;
                tempBarMarkCoupler.Coupler.NominalDiameter = newCouplerRow.NominalDiameter;
                tempBarMarkCoupler.Coupler.Grade = newCouplerRow.Grade;
                tempBarMarkCoupler.JobNumber = barMarkCouplerRow.JobNumber;
                tempBarMarkCoupler.Coupler.EndPrepCode = newCouplerRow.EndPrepCode;
                tempBarMarkCoupler.Coupler.ProductCode = newCouplerRow.ProductCode;
                tempBarMarkCoupler.Coupler.ProductDescription = newCouplerRow.ProductDescription;

                // The second switch picks which end's columns supply EndTreatment,
                // LengthAdjustment, SymbolType, ToSize, LabelData and CouplerPartId. Both branches
                // finish through FillCouplerSpecificData.
                switch (couplerPartId)
                {
                    case CouplerPartIDType.Coupler1:
                        this.FillCoupler1Properties(tempBarMarkCoupler, barMarkCouplerRow);
                        break;
                    case CouplerPartIDType.Coupler2:
                        this.FillCoupler2Properties(tempBarMarkCoupler, barMarkCouplerRow);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("couplerPartId", couplerPartId, null);
                }

                return tempBarMarkCoupler;
            }
            catch (Exception exc)
            {
                // Errors from the lookups, including a cast or null-column failure in the typed
                // rows, leave here as a plain Exception carrying the original message.
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Method to populate given CouplerProperties object with Coupler1 properties of the specified barmark coupler.
        /// </summary>
        /// <param name="barMarkCoupler">CouplerProperties object that is to be populated with coupler1 properties.</param>
        /// <param name="barMarkCouplerRow">Barmark Coupler object</param>
        internal void FillCoupler1Properties(CouplerProperties barMarkCoupler, MaterialDataSet.BarmarkCouplerRow barMarkCouplerRow)
        {
            // Copies the columns ending in 1 onto the top-level properties. CouplerPartId is
            // stored as the text of the numeric id, so 42 becomes "42". Keep this method and
            // FillCoupler2Properties in step when a column is added.
            barMarkCoupler.EndTreatment = barMarkCouplerRow.EndTreatment1;
            barMarkCoupler.LengthAdjustment = barMarkCouplerRow.LengthAdjustment1;
            barMarkCoupler.SymbolType = barMarkCouplerRow.SymbolType1;
            barMarkCoupler.ToSize = barMarkCouplerRow.ToSize1;
            barMarkCoupler.LabelData = barMarkCouplerRow.LabelData1;
            barMarkCoupler.CouplerPartId = barMarkCouplerRow.CouplerPart1Id.ToString();
            FillCouplerSpecificData(barMarkCouplerRow.EndTreatment1, barMarkCouplerRow.CouplerEnd1DimName, barMarkCoupler);
        }

        /// <summary>
        /// Method to populate given CouplerProperties object with Coupler2 properties of the specified barmark coupler.
        /// </summary>
        /// <param name="barMarkCoupler">CouplerProperties object that is to be populated with coupler2 properties.</param>
        /// <param name="barMarkCouplerRow">Barmark Coupler object</param>
        internal void FillCoupler2Properties(CouplerProperties barMarkCoupler, MaterialDataSet.BarmarkCouplerRow barMarkCouplerRow)
        {
            // Mirror of FillCoupler1Properties that reads the columns ending in 2 and the second
            // end's dimension name.
            barMarkCoupler.EndTreatment = barMarkCouplerRow.EndTreatment2;
            barMarkCoupler.LengthAdjustment = barMarkCouplerRow.LengthAdjustment2;
            barMarkCoupler.SymbolType = barMarkCouplerRow.SymbolType2;
            barMarkCoupler.ToSize = barMarkCouplerRow.ToSize2;
            barMarkCoupler.LabelData = barMarkCouplerRow.LabelData2;
            barMarkCoupler.CouplerPartId = barMarkCouplerRow.CouplerPart2Id.ToString();
            FillCouplerSpecificData(barMarkCouplerRow.EndTreatment2, barMarkCouplerRow.CouplerEnd2DimName, barMarkCoupler);
        }

        /// <summary>
        /// Method to populate given CouplerProperties object with required properties.
        /// </summary>
        /// <param name="endTreatment">Coupler End Treatment such as Attach/FTP Only etc.</param>
        /// <param name="couplerEndDimName">Coupler End Dimension Name To Be Displayed.</param>
        /// <param name="bmCoupler">CouplerProperties object that is to be populated.</param>
        private static void FillCouplerSpecificData(string endTreatment, string couplerEndDimName, CouplerProperties bmCoupler)
        {
            // End treatment is compared as text: "1" sets Attached to the display name of
            // ProvidedAttached and "2" to that of NotProvided. Any other value leaves Attached
            // untouched. A null end treatment throws a NullReferenceException at the Equals call.
            if (endTreatment.Equals("1"))
            {
                bmCoupler.Attached = Enum<CouplerAttached>.GetEnumDisplayName(CouplerAttached.ProvidedAttached);
            }
            else if (endTreatment.Equals("2"))
            {
                bmCoupler.Attached = Enum<CouplerAttached>.GetEnumDisplayName(CouplerAttached.NotProvided);
            }

            // These three values are set whatever the end treatment: DimId from the end's
            // dimension name, MeasuredTo fixed to "Middle", and EndPrep fixed to the name of
            // CouplerEndPrep.Threaded.
            bmCoupler.DimId = couplerEndDimName;
            bmCoupler.MeasuredTo = "Middle";
            bmCoupler.EndPrep = CouplerEndPrep.Threaded.ToString();
        }

        /// <summary>
        /// Method to fetch all the release code details.
        /// </summary>
        /// <returns> List of Material Releases associated with a project </returns>
        List<MaterialRelease> IProductionOutputDataProvider.GetReleases()
        {
            // Produces one MaterialRelease per MaterialRelease row, in table order, with no
            // filtering.
            List<MaterialRelease> listMasterRelease = new List<MaterialRelease>();
            foreach (MaterialDataSet.MaterialReleaseRow releaseRow in this.RCDataManager.MmDataSet.MaterialRelease)
            {
                MaterialRelease newMaterialRelease = new MaterialRelease();
                newMaterialRelease.JobNumber = releaseRow.JobNumber;
                newMaterialRelease.ReleaseId = releaseRow.ReleaseId;
                newMaterialRelease.ReleaseNumber = releaseRow.ReleaseNumber;
                newMaterialRelease.CompanyId = releaseRow.CompanyId;
                // Name, UON, SAC and BidItem are read through the indexer and ToString, so a
                // DBNull column becomes an empty string. The typed accessors used for the other
                // columns would throw instead.
                newMaterialRelease.Name = releaseRow["Name"].ToString();
                // A UON found in the data manager's unordered release buffer takes precedence.
                // When GetUonForRelease returns null, because the buffer is missing, no release
                // matches, or the matching release has no UON, the value from the row's own UON
                // column is used.
                newMaterialRelease.UON = this.GetUonForRelease(releaseRow.ReleaseId) ?? releaseRow["UON"].ToString();
                newMaterialRelease.SAC = releaseRow["SAC"].ToString();
                newMaterialRelease.BidItem = releaseRow["BidItem"].ToString();
                newMaterialRelease.ColorCode = releaseRow.ColorCode;
                newMaterialRelease.IsOrdered = releaseRow.IsOrdered;

                // The ordered date column is read and formatted only for ordered releases;
                // unordered releases get an empty string.
                if (releaseRow.IsOrdered)
                {
                    newMaterialRelease.OrderedDate = MaterialDataManager.GetFormattedOrderedDate(releaseRow.OrderedDate);
                }
                else
                {
                    newMaterialRelease.OrderedDate = string.Empty;
                }

                newMaterialRelease.Description1 = releaseRow.Description1;
                newMaterialRelease.Description2 = releaseRow.Description2;
                newMaterialRelease.DisplayJobNumber = releaseRow.DisplayJobNumber;
                newMaterialRelease.SubRelease = releaseRow.SubRelease;

                listMasterRelease.Add(newMaterialRelease);
            }

            return listMasterRelease;
        }

        /// <summary>
        /// Method to fetch the list of master drawing sheet present for a project
        /// </summary>
        /// <returns>List of Drawing sheet associated with a project </returns>
        List<DrawingSheet> IProductionOutputDataProvider.GetDrawingSheets()
        {
            // Produces one DrawingSheet per DrawingSheet row, in table order. The total weight is
            // computed separately for each sheet.
            List<DrawingSheet> listDrawingSheets = new List<DrawingSheet>();
            foreach (MaterialDataSet.DrawingSheetRow row in this.RCDataManager.MmDataSet.DrawingSheet)
            {
                DrawingSheet tempDrawingSheet = new DrawingSheet();
                tempDrawingSheet.JobNumber = row.JobNumber;
                tempDrawingSheet.DrawingSheetId = row.DrawingSheetId;
                tempDrawingSheet.DrawingSheetNo = row.DrawingSheetNo;
                tempDrawingSheet.Description = row["Description"].ToString();
                tempDrawingSheet.CheckedBy = row["CheckedBy"].ToString();
                // ToShortDateString formats with the current culture, so the same date can print
                // differently on different machines.
                tempDrawingSheet.CheckedDate = row.CheckedDate.ToShortDateString();
                tempDrawingSheet.DrawnBy = row["DrawnBy"].ToString();
                tempDrawingSheet.DrawnDate = row.PreparedDate.ToShortDateString();
                tempDrawingSheet.IssueStatus = row.IssueStatus;
                tempDrawingSheet.IsLocked = row.IsLocked;
                tempDrawingSheet.LockedReason = row["LockedReason"].ToString();
                tempDrawingSheet.ModelName = row["ModelName"].ToString();
                tempDrawingSheet.SortOrder = row["SortOrder"].ToString();
                tempDrawingSheet.RevisionLevel = row.RevisionLevel;
                tempDrawingSheet.Location = row.Location;
                tempDrawingSheet.MaterialFor = row.MaterialFor;
                double totalWeight = 0;
                // The weight is summed from the schedule page view rows of this sheet number,
                // counting only unstruck rows that carry a barmark. This runs one page view query
                // per drawing sheet.
                this.GetTotalWeightOfDrawingSheet(row.DrawingSheetNo, out totalWeight);
                tempDrawingSheet.TotalWeight = totalWeight;
                tempDrawingSheet.IssueType = row["IssueType"].ToString();
                listDrawingSheets.Add(tempDrawingSheet);
            }

            return listDrawingSheets;
        }

        /// <summary>
        /// Method to fetch all the member level data
        /// </summary>
        /// <returns> Dictionary of Member Objects Key: MemberID Value: Memeber Object</returns>
        Dictionary<long, Member> IProductionOutputDataProvider.GetMembers()
        {
            // The result is keyed by MemberId, so two member rows with the same MemberId make
            // Dictionary.Add throw an ArgumentException.
            Dictionary<long, Member> listMembers = new Dictionary<long, Member>();
            foreach (MaterialDataSet.MemberRow row in this.RCDataManager.MmDataSet.Member)
            {
                Member tempMember = new Member();
                // ConcreteGrade, GroupName and StructureType are optional. Their null checks map a
                // missing value to an empty string because reading them through the typed accessor
                // would throw.
                if (row.IsConcreteGradeNull())
                {
                    tempMember.ConcreteGrade = "";
                }
                else
                {
                    tempMember.ConcreteGrade = row.ConcreteGrade;
                }

                tempMember.Description = row["Description"].ToString();
                if (row.IsGroupNameNull())
                {
                    tempMember.GroupName = "";
                }
                else
                {
                    tempMember.GroupName = row.GroupName;
                }

                tempMember.MemberLevel = row.MemberLevel;
                tempMember.MemberTitle = row.MemberTitle;
                tempMember.Multiplier = (int)row.Multiplier;
                if (row.IsStructureTypeNull())
                {
                    tempMember.StructureType = "";
                }
                else
                {
                    tempMember.StructureType = row.StructureType;
                }

                tempMember.JobNumber = row.JobNumber;
                tempMember.ModelName = row.ModelName;
                tempMember.UniqueId = row.UniqueId;
                tempMember.MemberId = row.MemberId;
                tempMember.UiIndex = row.UIIndex;
                // Entries are added in table order under MemberId.
                listMembers.Add(tempMember.MemberId, tempMember);
            }

            return listMembers;
        }

        /// <summary>
        /// Method to fetch all the members and barmark information for a project.
        /// </summary>
        /// <param name="barMarks"> List of Barmark objects </param>
        /// <param name="barSets"> List of barset objects </param>
        void IProductionOutputDataProvider.GetAllBarMarkAndBarSet(List<BarMark> barMarks, List<BarSet> barSets)
        {
            // Phase one turns every BarmarkTable row into a BarMark. This must finish before phase
            // two, which finds barmarks in this list by mark. Both caller-supplied lists are
            // appended to and never cleared.
            foreach (MaterialDataSet.BarmarkTableRow row in this.RCDataManager.MmDataSet.BarmarkTable)
            {
                BarMark bm = new BarMark();
                bm.JobNumber = row.JobNumber;
                bm.Mark = row.Barmark;
                // The fixed dimension letters A to K and O are always added in this order,
                // followed by R and then any extended dimensions.
                bm.DimList.Add("A", row.A);
                bm.DimList.Add("B", row.B);
                bm.DimList.Add("C", row.C);
                bm.DimList.Add("D", row.D);
                bm.DimList.Add("E", row.E);
                bm.DimList.Add("F", row.F);
                bm.DimList.Add("G", row.G);
                bm.DimList.Add("H", row.H);
                bm.DimList.Add("I", row.I);
                bm.DimList.Add("J", row.J);
                bm.DimList.Add("K", row.K);
                bm.DimList.Add("O", row.O);
                // When the data manager disables the R dimension, R is recorded as 0 whatever the
                // row holds.
                if (this.RCDataManager.DisableRDimension)
                {
                    bm.DimList.Add("R", 0);
                }
                else
                {
                    bm.DimList.Add("R", row.R);
                }

                // Extended dimensions come from a separate row with the same barmark. Only names
                // listed in ExtendedBarDimensions and not null in that row are added, and each
                // value is unboxed as double, so those columns must hold doubles.
                MaterialDataSet.ExtendedBarmarkRow extBarRow = this.RCDataManager.MmDataSet.ExtendedBarmark.FindByBarmarkJobNumber(row.Barmark, Constants.StrJobNumber);
                if (extBarRow != null)
                {
                    foreach (string dimName in this.RCDataManager.ExtendedBarDimensions)
                    {
                        if (extBarRow[dimName] != DBNull.Value)
                        {
                            bm.DimList.Add(dimName, (double)extBarRow[dimName]);
                        }
                    }
                }

                bm.Diameter = row.Diameter;
                bm.CriticalDimension = row.CriticalDimension;
                bm.BCD = row.BCD;

                bm.IsSpecial = row.IsSpecial;
                bm.ShapeCategory = row.ShapeCategory;
                bm.Length = row.Length;
                bm.GrossLength = row.GrossLength;
                bm.NetLength = row.NetLength;
                bm.ShapeCode = row.ShapeCode;
                bm.ShapeCodeDisplay = row.ShapeCodeDisplay;
                bm.Size = row.BarSize;
                bm.Type = row.Type;
                bm.UnitWeight = row.UnitWeight;
                bm.BC = row.BC;
                bm.BottomXtraTurns = row.BottomXtraTurns;
                bm.TopXtraTurns = row.TopXtraTurns;
                bm.DimNoOfTurns = row.DimNoOfTurns;
                bm.DimBottomXtraTurns = row.DimBottomXtraTurns;
                bm.DimTopXtraTurns = row.DimTopXtraTurns;
                bm.BarmarkSort = row.BarmarkSort;
                bm.AlternateSize = row.AlternateSize;
                bm.Suffix = row.Suffix;
                bm.Prefix = row.Prefix;
                // Both coupler ends are looked up through the interface for every barmark. A
                // barmark without couplers receives the empty CouplerProperties objects described
                // in GetCoupler.
                bm.Coupler1 = ((IProductionOutputDataProvider)this).GetCoupler1(bm.Mark);
                bm.Coupler2 = ((IProductionOutputDataProvider)this).GetCoupler2(bm.Mark);
                // FreeLegDimension is set only when the barmark's shape code exists for the job;
                // otherwise it keeps the BarMark default.
                MaterialDataSet.ShapeCodeRow shapeCodeRow = this.RCDataManager.MmDataSet.ShapeCode.FindByJobNumberShapeCode(row.JobNumber, row.ShapeCode);
                if (shapeCodeRow != null)
                {
                    bm.FreeLegDimension = shapeCodeRow.FreeLegDimension;
                }

                bm.EndTreatment1 = row.EndTreatment1;
                bm.EndTreatment2 = row.EndTreatment2;
                bm.EndAdjustmentValue1 = row.EndAdjustmentValue1;
                bm.EndAdjustmentValue2 = row.EndAdjustmentValue2;
                bm.LengthFormula = row.LengthFormula;
                bm.Coating = row.Coating;
                // When the bar size mapping gives no drawn diameter, the text "0" is stored.
                bm.DrawnDia = this.RCDataManager.GetDrawnDiaFromBarSizeMappingTable(row.Type, row.BarSize) ?? "0";

                barMarks.Add(bm);
            }

            // Phase two: the page view rows, sorted by Prefix, BarmarkSort and Suffix, decide the
            // order in which barsets are appended. The empty filter makes Select return every row.
            MaterialDataSet.SchedulePageViewDataTable pageViewTable = this.RCDataManager.MmDataSet.SchedulePageView;
            const string SortExpression = "Prefix,BarmarkSort,Suffix";
            foreach (MaterialDataSet.SchedulePageViewRow pageRow in pageViewTable.Select(string.Empty, SortExpression))
            {
                MaterialDataSet.BarsetDataTable bsTableRow = this.RCDataManager.MmDataSet.Barset;
                // All barset rows on the page view row's sheet and line are processed. A line
                // whose page view row appears more than once is therefore processed once for each
                // appearance.
                string expression = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND LineNo = {1}", pageRow.DrawingSheetId, pageRow.LineNo);
                DataRow[] barsetRows = bsTableRow.Select(expression);
                // Page view lines without any barset row, such as lines with no bars, add nothing.
                if (barsetRows == null || barsetRows.Length == 0)
                {
                    continue;
                }

                foreach (MaterialDataSet.BarsetRow barSetRow in barsetRows)
                {
                    // The schedule line supplies LineType for the skip and combined checks;
                    // without it the barset is skipped.
                    var scheduleLine = this.RCDataManager.MmDataSet.ScheduleLine.FindByDrawingSheetIdJobNumberLineNo(barSetRow.DrawingSheetId, barSetRow.JobNumber, barSetRow.LineNo);
                    if (scheduleLine == null)
                    {
                        continue;
                    }

                    // Because && binds tighter than ||, this reads ((LineType is 1 and the line
                    // has more than one barset) or LineType has bit value 2 set) and the barset is
                    // struck. A struck barset alone on a LineType 1 line is still output. A struck
                    // barset on a LineType 3 line is skipped because 3 & 2 equals 2.
                    if ((scheduleLine.LineType == 1 && barsetRows.Length > 1 || (scheduleLine.LineType & 2) == 2) && barSetRow.IsStriked)
                    {
                        continue;
                    }

                    BarSet bs = null;
                    // Every barset must reference a barmark built in phase one. Otherwise the
                    // whole call ends with this exception, leaving barSets partly filled.
                    BarMark bm = barMarks.Find(delegate (BarMark barmark) { return barmark.Mark == barSetRow.Barmark; });
                    if (bm == null)
                    {
                        throw new Exception(string.Format(CultureInfo.InvariantCulture, "BarMark with ID {0} does not exist.", barSetRow.Barmark));
                    }

                    // For combined lines only the first combined barset of its group gets a BarSet
                    // back, carrying the page view quantity and multiplier. The others receive
                    // null and are skipped, so a combined group contributes one entry.
                    if (this.RCDataManager.IsCombinedBar(barSetRow.DrawingSheetId, 0, scheduleLine.LineType))
                    {
                        this.GetFirstCombinedBarset(barSetRow.DrawingSheetId, barSetRow.LineNo, barSetRow.BarsetId, out bs, bm);
                        if (bs == null)
                        {
                            continue;
                        }

                        // A combined first barset on a tapered range type is handed to
                        // GetTaperedBarsets, and the BarSet just returned is dropped.
                        if (barSetRow.TypeOfRange.Equals("3") || barSetRow.TypeOfRange.Equals("12") || barSetRow.TypeOfRange.Equals("13"))
                        {
                            this.GetTaperedBarsets(barSetRow.BarsetId, barSets, barMarks);
                            continue;
                        }
                    }

                    // The range types "3", "12" and "13" are built by GetTaperedBarsets, which
                    // appends the main barset followed by one entry per tapered row, so this loop
                    // adds nothing further for them.
                    if (barSetRow.TypeOfRange.Equals("3") || barSetRow.TypeOfRange.Equals("12") || barSetRow.TypeOfRange.Equals("13"))
                    {
                        this.GetTaperedBarsets(barSetRow.BarsetId, barSets, barMarks);
                        continue;
                    }

                    // A null bs here means the line is not combined, and a BarSet is built fresh
                    // from the barmark.
                    bool hasPageViewValues = bs != null;
                    if (bs == null)
                    {
                        bs = new BarSet(bm);
                    }

                    // The release id comes from the matching schedule-line barset row. When that
                    // row is missing, ReleaseId keeps the BarSet default.
                    MaterialDataSet.ScheduleLineBarsetRow scheduleLineBarsetRow = this.RCDataManager.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barSetRow.BarsetId, barSetRow.DrawingSheetId, barSetRow.JobNumber, barSetRow.LineNo);
                    if (scheduleLineBarsetRow != null)
                    {
                        bs.ReleaseId = scheduleLineBarsetRow.ReleaseId;
                    }

                    bs.BarsetId = barSetRow.BarsetId;
                    bs.BarSupportSymbol = barSetRow.BarSupportSymbol;
                    bs.Description = barSetRow.Description;
                    bs.DrawingSheetId = barSetRow.DrawingSheetId;
                    bs.GroupId = barSetRow.GroupId;
                    bs.IsLocked = barSetRow.IsLocked;
                    bs.IsStriked = barSetRow.IsStriked;
                    bs.IssueType = barSetRow.IssueType;
                    bs.JobNumber = barSetRow.JobNumber;
                    bs.LockedReason = barSetRow.LockedReason;
                    bs.MemberId = barSetRow.MemberId;
                    bs.ModelName = barSetRow.ModelName;
                    // The multiplier and quantity set by GetFirstCombinedBarset are kept; other
                    // barsets take the barset row's own values.
                    if (!hasPageViewValues)
                    {
                        bs.Multiplier = barSetRow.Multiplier;
                    }

                    bs.NoOfSupports = barSetRow.NoOfSupports;
                    if (!hasPageViewValues)
                    {
                        bs.Quantity = barSetRow.Quantity;
                    }

                    bs.RevisionLevel = barSetRow.RevisionLevel;
                    bs.StageNo = barSetRow.StageNo;
                    bs.SheetNo = barSetRow.SheetNo;
                    bs.UniqueId = barSetRow.UniqueId;
                    bs.TypeOfRange = barSetRow.TypeOfRange;
                    bs.LineNo = barSetRow.LineNo;
                    bs.BidItemId = barSetRow.BidItemId;
                    bs.BidStructureId = barSetRow.BidStructureId;
                    bs.BillingCodeId = barSetRow.BillingCodeId;
                    bs.Coupler1BidItemId = barSetRow.Coupler1BidItemId;
                    bs.Coupler1BillingCodeId = barSetRow.Coupler1BillingCodeId;
                    bs.Coupler2BidItemId = barSetRow.Coupler2BidItemId;
                    bs.Coupler2BillingCodeId = barSetRow.Coupler2BillingCodeId;
                    bs.HiddenMultiplier = barSetRow.HiddenMultiplier;
                    bs.BarLabelNotes = barSetRow.BarLabelNotes;
                    bs.ExtraLabelNotes1 = barSetRow.ExtraLabelNotes1;
                    bs.ExtraLabelNotes2 = barSetRow.ExtraLabelNotes2;
                    bs.ExtraLabelNotes3 = barSetRow.ExtraLabelNotes3;
                    bs.ExtraLabelNotes4 = barSetRow.ExtraLabelNotes4;
                    bs.DisplaySpacing = barSetRow.DisplaySpacing;
                    bs.BarsetNumber = barSetRow.BarsetNumber;
                    string revisionMark = string.Empty;
                    // A new empty string is used for every barset, so a revision mark from an
                    // earlier barset is never carried over.
                    this.RCDataManager.GetBarsetRevisionMark(bs.BarsetId, ref revisionMark);
                    bs.RevisionMark = revisionMark;
                    barSets.Add(bs);
                }
            }
        }

        /// <summary>
        /// Method to fetch all the barsets and their details that are present as a part of tapered bars.
        /// </summary>
        /// <param name="barsetId">Input Barset ID</param>
        /// <param name="taperedbars">Tapered barsets List</param>
        private void GetTaperedBarsets(string barsetId, List<BarSet> taperedbars, List<BarMark> barMarks)
        {
            // The main barset row must exist for the job; otherwise the else branch at the end
            // throws with the barset id.
            MaterialDataSet.BarsetRow mainbsrow = this.RCDataManager.MmDataSet.Barset.FindByBarsetIdJobNumber(barsetId, Constants.StrJobNumber);
            // This one variable is passed by ref when the revision mark is read for the main
            // barset and for each sub barset.
            string revisionMark = string.Empty;
            if (mainbsrow != null)
            {
                // The release id stays 0 when no schedule-line barset row matches the main barset.
                int releaseId = 0;

                MaterialDataSet.ScheduleLineBarsetRow bsldataset = this.RCDataManager.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, mainbsrow.DrawingSheetId, mainbsrow.JobNumber, mainbsrow.LineNo);
                if (bsldataset != null)
                {
                    releaseId = bsldataset.ReleaseId;
                }

                // The range type is checked again here, so calling with a non-tapered barset adds
                // nothing to the list.
                if (mainbsrow.TypeOfRange.Equals("3") || mainbsrow.TypeOfRange.Equals("12") || mainbsrow.TypeOfRange.Equals("13"))
                {
                    // Single quotes in the barset id are doubled by DoubleQuotes so that the id
                    // stays a valid DataTable filter literal, for example A'1 becomes A''1.
                    string expression = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber='{1}'", DoubleQuotes(barsetId), Constants.StrJobNumber);
                    DataRow[] foundRows = this.RCDataManager.MmDataSet.TaperedBarset.Select(expression);

                    // The main barset is built from the main row's barmark. List.Find gives null
                    // when that barmark is not in the list, and that null is what reaches the
                    // BarSet constructor.
                    BarSet tapBrs = new BarSet(barMarks.Find(delegate (BarMark bm) { return bm.Mark == mainbsrow.Barmark; }));

                    // When there are no tapered rows, nothing is added, not even the main barset.
                    if (foundRows != null && foundRows.Length > 0)
                    {
                        tapBrs.BarsetId = mainbsrow.BarsetId;
                        tapBrs.LineNo = mainbsrow.LineNo;
                        tapBrs.ReleaseId = releaseId;
                        tapBrs.IsStriked = mainbsrow.IsStriked;
                        tapBrs.BidItemId = mainbsrow.BidItemId;
                        tapBrs.BidStructureId = mainbsrow.BidStructureId;
                        tapBrs.BillingCodeId = mainbsrow.BillingCodeId;
                        tapBrs.Coupler1BidItemId = mainbsrow.Coupler1BidItemId;
                        tapBrs.Coupler1BillingCodeId = mainbsrow.Coupler1BillingCodeId;
                        tapBrs.Coupler2BidItemId = mainbsrow.Coupler2BidItemId;
                        tapBrs.Coupler2BillingCodeId = mainbsrow.Coupler2BillingCodeId;
                        tapBrs.HiddenMultiplier = mainbsrow.HiddenMultiplier;
                        tapBrs.BarLabelNotes = mainbsrow.BarLabelNotes;
                        tapBrs.ExtraLabelNotes1 = mainbsrow.ExtraLabelNotes1;
                        tapBrs.ExtraLabelNotes2 = mainbsrow.ExtraLabelNotes2;
                        tapBrs.ExtraLabelNotes3 = mainbsrow.ExtraLabelNotes3;
                        tapBrs.ExtraLabelNotes4 = mainbsrow.ExtraLabelNotes4;
                        tapBrs.DisplaySpacing = mainbsrow.DisplaySpacing;
                        tapBrs.BarsetNumber = mainbsrow.BarsetNumber;
                        tapBrs.BarSupportSymbol = mainbsrow.BarSupportSymbol;
                        tapBrs.Description = mainbsrow.Description;
                        tapBrs.DrawingSheetId = mainbsrow.DrawingSheetId;
                        tapBrs.GroupId = mainbsrow.GroupId;
                        tapBrs.IsLocked = mainbsrow.IsLocked;
                        tapBrs.IssueType = mainbsrow.IssueType;
                        tapBrs.JobNumber = mainbsrow.JobNumber;
                        tapBrs.LockedReason = mainbsrow.LockedReason;
                        tapBrs.MemberId = mainbsrow.MemberId;
                        tapBrs.ModelName = mainbsrow.ModelName;
                        tapBrs.Multiplier = mainbsrow.Multiplier;
                        tapBrs.NoOfSupports = mainbsrow.NoOfSupports;
                        tapBrs.Quantity = mainbsrow.Quantity;
                        tapBrs.RevisionLevel = mainbsrow.RevisionLevel;
                        tapBrs.StageNo = mainbsrow.StageNo;
                        tapBrs.TypeOfRange = mainbsrow.TypeOfRange;
                        this.RCDataManager.GetBarsetRevisionMark(tapBrs.BarsetId, ref revisionMark);
                        tapBrs.RevisionMark = revisionMark;
                        tapBrs.UniqueId = mainbsrow.UniqueId;
                        // For combined lines the quantity and multiplier copied from the main row
                        // are replaced by the page view values. Convert.ToInt32 turns the sheet id
                        // into the int the check takes.
                        if (this.RCDataManager.IsCombinedBar(Convert.ToInt32(tapBrs.DrawingSheetId), tapBrs.LineNo, 0))
                        {
                            this.GetCombinedTaperedBarsetQuantityMultipler(mainbsrow.JobNumber, mainbsrow.DrawingSheetId, mainbsrow.LineNo, tapBrs);
                        }

                        // The main barset is appended before its sub barsets, so output order is
                        // the main barset and then the tapered rows in the order Select returned
                        // them.
                        taperedbars.Add(tapBrs);
                        foreach (MaterialDataSet.TaperedBarsetRow taperedrow in foundRows)
                        {
                            // Each sub barset has its own barmark, quantity, release, billing ids
                            // and notes from its tapered row. Sheet, member, lock, multiplier,
                            // revision level and stage values are taken from the main row.
                            BarSet tappedbrs = new BarSet(barMarks.Find(delegate (BarMark bm) { return bm.Mark == taperedrow.Barmark; }));

                            tappedbrs.BarsetId = taperedrow.BarsetId;
                            tappedbrs.LineNo = taperedrow.LineNo;
                            tappedbrs.ReleaseId = taperedrow.ReleaseId;
                            tappedbrs.IsStriked = taperedrow.IsStriked;
                            tappedbrs.Quantity = taperedrow.Quantity;
                            tappedbrs.BidItemId = taperedrow.BidItemId;
                            tappedbrs.BidStructureId = taperedrow.BidStructureId;
                            tappedbrs.BillingCodeId = taperedrow.BillingCodeId;
                            tappedbrs.Coupler1BidItemId = taperedrow.Coupler1BidItemId;
                            tappedbrs.Coupler1BillingCodeId = taperedrow.Coupler1BillingCodeId;
                            tappedbrs.Coupler2BidItemId = taperedrow.Coupler2BidItemId;
                            tappedbrs.Coupler2BillingCodeId = taperedrow.Coupler2BillingCodeId;
                            tappedbrs.HiddenMultiplier = taperedrow.HiddenMultiplier;
                            tappedbrs.BarLabelNotes = taperedrow.BarLabelNotes;
                            tappedbrs.ExtraLabelNotes1 = taperedrow.BarLabelNotes;
                            tappedbrs.ExtraLabelNotes1 = taperedrow.ExtraLabelNotes1;
                            tappedbrs.ExtraLabelNotes2 = taperedrow.ExtraLabelNotes2;
                            tappedbrs.ExtraLabelNotes3 = taperedrow.ExtraLabelNotes3;
                            tappedbrs.ExtraLabelNotes4 = taperedrow.ExtraLabelNotes4;
                            tappedbrs.DisplaySpacing = taperedrow.DisplaySpacing;
                            tappedbrs.BarsetNumber = taperedrow.BarsetNumber;
                            tappedbrs.BarSupportSymbol = mainbsrow.BarSupportSymbol;
                            tappedbrs.Description = mainbsrow.Description;
                            tappedbrs.DrawingSheetId = mainbsrow.DrawingSheetId;
                            tappedbrs.GroupId = mainbsrow.GroupId;
                            tappedbrs.IsLocked = mainbsrow.IsLocked;
                            tappedbrs.IssueType = mainbsrow.IssueType;
                            tappedbrs.JobNumber = mainbsrow.JobNumber;
                            tappedbrs.LockedReason = mainbsrow.LockedReason;
                            tappedbrs.MemberId = mainbsrow.MemberId;
                            tappedbrs.ModelName = mainbsrow.ModelName;
                            tappedbrs.Multiplier = mainbsrow.Multiplier;
                            tappedbrs.NoOfSupports = mainbsrow.NoOfSupports;
                            tappedbrs.RevisionLevel = mainbsrow.RevisionLevel;
                            tappedbrs.StageNo = mainbsrow.StageNo;
                            tappedbrs.TypeOfRange = mainbsrow.TypeOfRange;
                            tappedbrs.UniqueId = mainbsrow.UniqueId;
                            this.RCDataManager.GetBarsetRevisionMark(tappedbrs.BarsetId, ref revisionMark);
                            tappedbrs.RevisionMark = revisionMark;
                            // TaperedId is set only on sub barsets and tells them apart from the
                            // main barset, which shares their BarsetId pattern of fields.
                            tappedbrs.TaperedId = taperedrow.TaperedId;
                            // The combined check uses the main barset's sheet and line, but the
                            // page view lookup that follows uses the tapered row's own job, sheet
                            // and line.
                            if (this.RCDataManager.IsCombinedBar(Convert.ToInt32(tapBrs.DrawingSheetId), tapBrs.LineNo, 0))
                            {
                                this.GetCombinedTaperedBarsetQuantityMultipler(taperedrow.JobNumber, taperedrow.DrawingSheetId, taperedrow.LineNo, tappedbrs);
                            }

                            taperedbars.Add(tappedbrs);
                        }
                    }
                }
            }
            else
            {
                throw new Exception(string.Format(CultureInfo.InvariantCulture, "Barset with ID {0} does not exist.", barsetId));
            }
        }

        /// <summary>
        /// Method to fetch all the barset details that are present in a combined barset. The field multiplier is set only for the first barset among the group of barsets
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID under which the combined bar is present</param>
        /// <param name="lineNo">Line Number of the combined bar in the specified drawing sheet</param>
        /// <param name="barsetId">Input combined bar's barset ID.</param>
        /// <param name="barset">BarSet object which will be filled on the basis of whether the barset is first combined bar or not.</param>
        /// <param name="barMark">Barmark object for the input bar set</param>
        private void GetFirstCombinedBarset(int drawingSheetId, int lineNo, string barsetId, out BarSet barset, BarMark barMark)
        {
            // The out value starts as null, and each path that does not identify this barset as
            // the first of its group returns it unchanged.
            barset = null;
            MaterialDataSet.ScheduleLineBarsetRow firstCombinedBarset = null;
            MaterialDataSet.ScheduleLineBarsetRow scheduleRow = this.RCDataManager.MmDataSet.ScheduleLineBarset.FindByBarsetIdDrawingSheetIdJobNumberLineNo(barsetId, drawingSheetId, Constants.StrJobNumber, lineNo);

            // A barset that is struck, or has no schedule-line barset row, never heads a combined
            // group.
            if (scheduleRow != null && !scheduleRow.IsStriked)
            {
                // Finds the unstruck schedule-line barsets that share job, sheet, member, release
                // and line with this one, sorted by BarsetId so that "first" is well defined.
                string expression = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND MemberId='{2}' AND ReleaseId='{3}' AND LineNo='{4}'  AND IsStriked = '{5}'", Constants.StrJobNumber, drawingSheetId, scheduleRow.MemberId, scheduleRow.ReleaseId, scheduleRow.LineNo, false);
                DataRow[] foundRows = this.RCDataManager.MmDataSet.ScheduleLineBarset.Select(expression, "BarsetId");
                if (foundRows != null && foundRows.Length > 0)
                {
                    // All found rows share the same sheet and line, so the first row that passes
                    // the combined check becomes the group's first barset.
                    for (int i = 0; i < foundRows.Length; i++)
                    {
                        MaterialDataSet.ScheduleLineBarsetRow barsrow = (MaterialDataSet.ScheduleLineBarsetRow)foundRows[i];
                        if (this.RCDataManager.IsCombinedBar(barsrow.DrawingSheetId, barsrow.LineNo, 0))
                        {
                            firstCombinedBarset = barsrow;
                            break;
                        }
                    }
                }

                // A BarSet is produced only when the caller's barset is that first one; for every
                // other barset of the group the out value stays null.
                if (firstCombinedBarset != null && firstCombinedBarset.BarsetId == barsetId)
                {
                    string barmarkExpression = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'", firstCombinedBarset.JobNumber, firstCombinedBarset.DrawingSheetId, firstCombinedBarset.LineNo);
                    DataRow[] barmarkRow = this.RCDataManager.MmDataSet.SchedulePageView.Select(barmarkExpression);
                    // With exactly one page view row, quantity and multiplier come from it. A
                    // Multi of "*" gives multiplier 1; any other text is parsed with the invariant
                    // culture, so "4" gives 4 and non-numeric text throws a FormatException.
                    if (barmarkRow != null && barmarkRow.Length == 1)
                    {
                        barset = new BarSet(barMark);
                        MaterialDataSet.SchedulePageViewRow spageviewrow = (MaterialDataSet.SchedulePageViewRow)barmarkRow[0];
                        barset.Quantity = (int)spageviewrow.Qty;
                        if (spageviewrow.Multi == "*")
                        {
                            barset.Multiplier = 1;
                        }
                        else
                        {
                            barset.Multiplier = int.Parse(spageviewrow.Multi, CultureInfo.InvariantCulture);
                        }

                        return;
                    }

                    // With zero or several page view rows a BarSet is still returned. The loop
                    // leaves the last row's values, and with zero rows Quantity and Multiplier
                    // stay at the BarSet defaults.
                    barset = new BarSet(barMark);
                    foreach (MaterialDataSet.SchedulePageViewRow pageviewrow in barmarkRow)
                    {
                        barset.Quantity = (int)pageviewrow.Qty;
                        if (pageviewrow.Multi == "*")
                        {
                            barset.Multiplier = 1;
                        }
                        else
                        {
                            barset.Multiplier = int.Parse(pageviewrow.Multi, CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to fetch the quantity and multiplier values, when the tapered bars are combined.
        /// </summary>
        /// <param name="jobNo">Job number for the barset</param>
        /// <param name="drwgSheetId">Drawing sheet id of barset</param>
        /// <param name="lineNo">Line number of the barset in the given drawing sheet</param>
        /// <param name="barSet">BarSet object which will be filled with the multiplier and quantity values.</param>
        private void GetCombinedTaperedBarsetQuantityMultipler(string jobNo, int drwgSheetId, int lineNo, BarSet barSet)
        {
            // The combined check is repeated here with the sheet and line passed in, which can
            // differ from those the caller checked.
            if (this.RCDataManager.IsCombinedBar(drwgSheetId, lineNo, 0))
            {
                string expression = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetId = '{1}' AND LineNo = '{2}'", jobNo, drwgSheetId, lineNo);
                DataRow[] pageRow = this.RCDataManager.MmDataSet.SchedulePageView.Select(expression);
                // Only the first matching page view row is used. When there is none, the barset
                // keeps the quantity and multiplier copied from the barset rows.
                if (pageRow != null && pageRow.Length > 0)
                {
                    MaterialDataSet.SchedulePageViewRow spageviewrow = (MaterialDataSet.SchedulePageViewRow)pageRow[0];
                    barSet.Quantity = (int)spageviewrow.Qty;
                    if (spageviewrow.Multi == "*")
                    {
                        barSet.Multiplier = 1;
                    }
                    else
                    {
                        barSet.Multiplier = int.Parse(spageviewrow.Multi, CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        /// <summary>
        /// Method to fetch the basic details of a project.
        /// </summary>
        /// <returns> Project Object </returns>
        Project IProductionOutputDataProvider.GetProject(string jobNumber)
        {
            Project projectDetails = new Project();
            // The lookup uses the job number passed in, whereas most other methods here use the
            // fixed job number constant.
            MaterialDataSet.ProjectRow projectRow = this.RCDataManager.MmDataSet.Project.FindByJobNumber(jobNumber);
            if (projectRow != null)
            {
                // Every field is read through the indexer and ToString, so null columns become
                // empty strings.
                projectDetails.DisplayJobNumber = projectRow["DisplayJobNumber"].ToString();
                projectDetails.Address = projectRow["Address"].ToString();
                projectDetails.City = projectRow["City"].ToString();
                projectDetails.CompanyId = projectRow["CompanyId"].ToString();
                projectDetails.Country = projectRow["Country"].ToString();
                projectDetails.CustomerId = projectRow["CustomerId"].ToString();
                projectDetails.Email = projectRow["Email"].ToString();
                projectDetails.Fax = projectRow["Fax"].ToString();
                projectDetails.JobName = projectRow["JobName"].ToString();
                projectDetails.JobNumber = projectRow["JobNumber"].ToString();
                projectDetails.Phone = projectRow["Phone"].ToString();
                projectDetails.PostalCode = projectRow["PostalCode"].ToString();
                projectDetails.State = projectRow["State"].ToString();
                projectDetails.Web = projectRow["Web"].ToString();
                projectDetails.SiteReference1 = projectRow["SiteReference1"].ToString();
                projectDetails.SiteReference2 = projectRow["SiteReference2"].ToString();
            }
            else
            {
                // A missing project is reported as an MmException naming the job number.
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No rows are selected for the JobNumber:{0}.", jobNumber));
            }

            return projectDetails;
        }

        /// <summary>
        /// Method to fetch the customer details.
        /// </summary>
        /// <param name="CompanyId"> Company name to which the customer belongs. </param>
        /// <param name="CustomerId"> Customer Id </param>
        /// <returns> Customer Object </returns>
        Customer IProductionOutputDataProvider.GetCustomer(string CompanyId, string CustomerId)
        {
            // An unknown company and customer pair returns a Customer whose Name is never
            // assigned, not null.
            Customer customer = new Customer();
            MaterialDataSet.CustomerRow customerRow = this.RCDataManager.MmDataSet.Customer.FindByCompanyIdCustomerId(CompanyId, CustomerId);
            if (customerRow != null)
            {
                customer.Name = customerRow["Name"].ToString();
            }

            return customer;
        }

        /// <summary>
        /// Method to fetch the schedule sheets for a given drawing sheet
        /// </summary>
        /// <returns> List of ScheduleSheet Object </returns>
        List<ScheduleSheet> IProductionOutputDataProvider.GetAllScheduleSheets(long drawingSheetId)
        {
            List<ScheduleSheet> superJobScheduleSheets = new List<ScheduleSheet>();
            // Convert.ToInt32 throws an OverflowException for ids outside the int range. A missing
            // drawing sheet raises MmException, while a sheet with no schedule sheets raises a
            // plain Exception below, so callers must handle both types.
            var drwRow = this.RCDataManager.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(Convert.ToInt32(drawingSheetId), Constants.StrJobNumber);
            if (drwRow == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) selected with DrawingSheetId {0}.", drawingSheetId));
            }

            MaterialDataSet.ScheduleSheetDataTable scheduleSheetTable = this.RCDataManager.MmDataSet.ScheduleSheet;
            string expression = string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}' AND JobNumber='{1}'", drawingSheetId, Constants.StrJobNumber);
            // Sorting by SheetNo makes the returned list follow sheet number order, unlike
            // GetHeaderData and GetFooterData, which keep table order.
            string sortExpression = "SheetNo ASC";

            /* Get all the rows from ScheduleSheet Table. */
            DataRow[] scheduleSheetRows = scheduleSheetTable.Select(expression, sortExpression);

            /* Multiple rows found in ScheduleSheet Table matching with query. */
            if (scheduleSheetRows != null && scheduleSheetRows.Length > 0)
            {
                for (int i = 0; i < scheduleSheetRows.Length; i++)
                {
                    MaterialDataSet.ScheduleSheetRow scheduleSheet = (MaterialDataSet.ScheduleSheetRow)scheduleSheetRows[i];
                    ScheduleSheet schSheet = new ScheduleSheet();
                    schSheet.DrawingSheetId = scheduleSheet.DrawingSheetId;
                    schSheet.SheetNo = scheduleSheet.SheetNo;
                    schSheet.IssueType = scheduleSheet.IssueType;
                    schSheet.RevisionLevel = scheduleSheet.RevisionLevel;
                    schSheet.PreparedBy = scheduleSheet.PreparedBy;
                    // Convert.ToString formats the dates with the current culture's full date and
                    // time pattern, unlike the short-date strings used elsewhere in this class.
                    schSheet.PreparedDate = Convert.ToString(scheduleSheet.PreparedDate);
                    schSheet.CheckedBy = scheduleSheet.CheckedBy;
                    schSheet.CheckedDate = Convert.ToString(scheduleSheet.CheckedDate);
                    schSheet.FootNote1 = scheduleSheet.FootNote1;
                    schSheet.FootNote2 = scheduleSheet.FootNote2;
                    schSheet.IsLocked = scheduleSheet.IsLocked;
                    schSheet.LockedReason = scheduleSheet.LockedReason;
                    superJobScheduleSheets.Add(schSheet);
                }
            }
            else
            {
                throw new Exception(string.Format(CultureInfo.InvariantCulture, "No row(s) are selected with DrawingSheetId {0}.", drawingSheetId));
            }

            return superJobScheduleSheets;
        }

        /// <summary>
        /// Method to fetch the header details for a given drawing sheet
        /// </summary>
        /// <returns> List of Header Object </returns>
        List<Header> IProductionOutputDataProvider.GetHeaderData(long drawingSheetId)
        {
            List<Header> header = new List<Header>();

            // Scans the whole ScheduleSheet table and produces one header per schedule sheet of
            // the requested drawing sheet, in table order.
            foreach (MaterialDataSet.ScheduleSheetRow scheduleSheetRow in this.RCDataManager.MmDataSet.ScheduleSheet)
            {
                if (drawingSheetId == scheduleSheetRow.DrawingSheetId)
                {
                    Header headerRecord = new Header();

                    MaterialDataSet.DrawingSheetRow drwRow;
                    // The drawing sheet is looked up again for every schedule sheet. If it is
                    // missing, Location, MaterialFor and DrawingSheetNo stay unset.
                    drwRow = this.RCDataManager.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(Convert.ToInt32(drawingSheetId), Constants.StrJobNumber);
                    if (drwRow != null)
                    {
                        headerRecord.Location = drwRow.Location;
                        headerRecord.MaterialFor = drwRow.MaterialFor;
                        headerRecord.DrawingSheetNo = drwRow.DrawingSheetNo;
                    }

                    if (scheduleSheetRow != null)
                    {
                        headerRecord.CheckedBy = scheduleSheetRow.CheckedBy;
                        headerRecord.CheckedDate = scheduleSheetRow.CheckedDate.ToShortDateString();
                        headerRecord.DrawingSheetId = scheduleSheetRow.DrawingSheetId;
                        headerRecord.DrawnBy = scheduleSheetRow.PreparedBy;
                        headerRecord.DrawnDate = scheduleSheetRow.PreparedDate.ToShortDateString();
                        headerRecord.JobNumber = scheduleSheetRow.JobNumber;
                        headerRecord.IssueStatus = (int)scheduleSheetRow.IssueStatus;
                        // Display job number and address are filled only when the project row is
                        // found.
                        var projectRow = this.RCDataManager.MmDataSet.Project.FindByJobNumber(headerRecord.JobNumber);
                        if (projectRow != null)
                        {
                            headerRecord.DisplayJobNumber = projectRow.DisplayJobNumber;
                            headerRecord.Address = projectRow.Address;
                        }

                        headerRecord.SheetNo = scheduleSheetRow.SheetNo;
                        // The issued date comes from the revision row matching sheet, job, the
                        // sheet's revision level narrowed to short, and sheet number. Without such
                        // a row it is an empty string.
                        MaterialDataSet.ScheduleRevisionRow issuedDateRow = this.RCDataManager.MmDataSet.ScheduleRevision.FindByDrawingSheetIdJobNumberRevisionLevelSheetNo(scheduleSheetRow.DrawingSheetId, scheduleSheetRow.JobNumber, (short)scheduleSheetRow.RevisionLevel, scheduleSheetRow.SheetNo);
                        if (issuedDateRow != null)
                        {
                            headerRecord.IssuedDate = issuedDateRow.IssuedDate.ToShortDateString();
                        }
                        else
                        {
                            headerRecord.IssuedDate = string.Empty;
                        }

                        // Each of the twenty optional user fields maps a null column to an empty
                        // string, because the typed accessor would throw on null.
                        if (scheduleSheetRow.IsUserField1Null())
                        {
                            headerRecord.UserField1 = "";
                        }
                        else
                        {
                            headerRecord.UserField1 = scheduleSheetRow.UserField1;
                        }

                        if (scheduleSheetRow.IsUserField2Null())
                        {
                            headerRecord.UserField2 = "";
                        }
                        else
                        {
                            headerRecord.UserField2 = scheduleSheetRow.UserField2;
                        }

                        if (scheduleSheetRow.IsUserField3Null())
                        {
                            headerRecord.UserField3 = "";
                        }
                        else
                        {
                            headerRecord.UserField3 = scheduleSheetRow.UserField3;
                        }

                        if (scheduleSheetRow.IsUserField4Null())
                        {
                            headerRecord.UserField4 = "";
                        }
                        else
                        {
                            headerRecord.UserField4 = scheduleSheetRow.UserField4;
                        }

                        if (scheduleSheetRow.IsUserField5Null())
                        {
                            headerRecord.UserField5 = "";
                        }
                        else
                        {
                            headerRecord.UserField5 = scheduleSheetRow.UserField5;
                        }

                        if (scheduleSheetRow.IsUserField6Null())
                        {
                            headerRecord.UserField6 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField6 = scheduleSheetRow.UserField6;
                        }

                        if (scheduleSheetRow.IsUserField7Null())
                        {
                            headerRecord.UserField7 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField7 = scheduleSheetRow.UserField7;
                        }

                        if (scheduleSheetRow.IsUserField8Null())
                        {
                            headerRecord.UserField8 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField8 = scheduleSheetRow.UserField8;
                        }

                        if (scheduleSheetRow.IsUserField9Null())
                        {
                            headerRecord.UserField9 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField9 = scheduleSheetRow.UserField9;
                        }

                        if (scheduleSheetRow.IsUserField10Null())
                        {
                            headerRecord.UserField10 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField10 = scheduleSheetRow.UserField10;
                        }

                        if (scheduleSheetRow.IsUserField11Null())
                        {
                            headerRecord.UserField11 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField11 = scheduleSheetRow.UserField11;
                        }

                        if (scheduleSheetRow.IsUserField12Null())
                        {
                            headerRecord.UserField12 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField12 = scheduleSheetRow.UserField12;
                        }

                        if (scheduleSheetRow.IsUserField13Null())
                        {
                            headerRecord.UserField13 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField13 = scheduleSheetRow.UserField13;
                        }

                        if (scheduleSheetRow.IsUserField14Null())
                        {
                            headerRecord.UserField14 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField14 = scheduleSheetRow.UserField14;
                        }

                        if (scheduleSheetRow.IsUserField15Null())
                        {
                            headerRecord.UserField15 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField15 = scheduleSheetRow.UserField15;
                        }

                        if (scheduleSheetRow.IsUserField16Null())
                        {
                            headerRecord.UserField16 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField16 = scheduleSheetRow.UserField16;
                        }

                        if (scheduleSheetRow.IsUserField17Null())
                        {
                            headerRecord.UserField17 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField17 = scheduleSheetRow.UserField17;
                        }

                        if (scheduleSheetRow.IsUserField18Null())
                        {
                            headerRecord.UserField18 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField18 = scheduleSheetRow.UserField18;
                        }

                        if (scheduleSheetRow.IsUserField19Null())
                        {
                            headerRecord.UserField19 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField19 = scheduleSheetRow.UserField19;
                        }

                        if (scheduleSheetRow.IsUserField20Null())
                        {
                            headerRecord.UserField20 = string.Empty;
                        }
                        else
                        {
                            headerRecord.UserField20 = scheduleSheetRow.UserField20;
                        }

                        // These three lookups are used without null checks: the project, its
                        // customer and its company must all exist, or building the header throws a
                        // NullReferenceException.
                        MaterialDataSet.ProjectRow myProjRow = this.RCDataManager.MmDataSet.Project.FindByJobNumber(scheduleSheetRow.JobNumber);
                        MaterialDataSet.CustomerRow mycustomeRow = this.RCDataManager.MmDataSet.Customer.FindByCompanyIdCustomerId(myProjRow.CompanyId, myProjRow.CustomerId);
                        MaterialDataSet.CompanyRow mycompanyRow = this.RCDataManager.MmDataSet.Company.FindByCompanyId(myProjRow.CompanyId);
                        headerRecord.CompanyName = mycompanyRow["Name"].ToString();
                        headerRecord.CustomerName = mycustomeRow["Name"].ToString();
                        headerRecord.JobName = myProjRow["JobName"].ToString();
                        headerRecord.SiteReference1 = myProjRow["SiteReference1"].ToString();
                        headerRecord.SiteReference2 = myProjRow["SiteReference2"].ToString();
                        // Starting at -1 lets a revision level of 0 count. Among page view rows on
                        // this page that carry a barmark, the highest RevisionLevel supplies the
                        // mark. Because the test is strictly greater, ties keep the first row:
                        // levels 0, 2, 2, 1 pick the first row with 2. With no such rows the mark
                        // stays empty.
                        int biggerRevision = -1;
                        string actualRevisionMark = string.Empty;
                        if (this.RCDataManager.MmDataSet.SchedulePageView.Rows.Count > 0)
                        {
                            // The page view's PageNo is matched against the schedule sheet's
                            // SheetNo to select the rows of this page.
                            string expression = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId = '{1}' AND PageNo='{2}'", scheduleSheetRow.JobNumber, scheduleSheetRow.DrawingSheetId, scheduleSheetRow.SheetNo);
                            DataRow[] foundRows = this.RCDataManager.MmDataSet.SchedulePageView.Select(expression);
                            if (foundRows != null && foundRows.Length > 0)
                            {
                                foreach (MaterialDataSet.SchedulePageViewRow pageViewRow in foundRows)
                                {
                                    if (!pageViewRow.IsBarmarkNull() && !string.IsNullOrEmpty(pageViewRow.Barmark) && pageViewRow.RevisionLevel > biggerRevision)
                                    {
                                        biggerRevision = pageViewRow.RevisionLevel;
                                        actualRevisionMark = pageViewRow.RevisionMark;
                                    }
                                }
                            }
                        }

                        headerRecord.RevisionMark = actualRevisionMark;

                        header.Add(headerRecord);
                    }
                }
            }

            return header;
        }

        /// <summary>
        /// Method to fetch the footer details for a given drawing sheet
        /// </summary>
        /// <returns> List of Footer Object </returns>
        List<Footer> IProductionOutputDataProvider.GetFooterData(long drawingSheetId)
        {
            List<Footer> footer = new List<Footer>();

            // One footer per schedule sheet of the drawing sheet, in table order, holding the two
            // foot notes and the sheet number.
            foreach (MaterialDataSet.ScheduleSheetRow scheduleSheetRow in this.RCDataManager.MmDataSet.ScheduleSheet)
            {
                if (drawingSheetId == scheduleSheetRow.DrawingSheetId)
                {
                    Footer footerRecord = new Footer();
                    footerRecord.FootNote1 = scheduleSheetRow.FootNote1;
                    footerRecord.FootNote2 = scheduleSheetRow.FootNote2;
                    footerRecord.SheetNo = scheduleSheetRow.SheetNo;
                    footer.Add(footerRecord);
                }
            }

            return footer;
        }

        #region[Utility Methods]

        /// <summary>
        /// Method to determine whether the Diemsnion should be converted to a number.
        /// </summary>
        /// <param name="barMark">Barmark</param>
        /// <param name="dimensionName">Dimension Name</param>
        /// <param name="isUnformattable">true implies that dimension shuold be converted to number</param>
        public void IsUnformattableDimension(string barMark, string dimensionName, ref bool isUnformattable, ref double dimValue, ref double turnId)
        {
            // All three outputs are reset first, so an unknown barmark or an ordinary dimension
            // name gives false, 0 and 0.
            isUnformattable = false;
            dimValue = 0;
            turnId = 0;
            MaterialDataSet.BarmarkTableRow row = this.RCDataManager.MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barMark, Constants.StrJobNumber);
            if (row != null)
            {
                // The name is tested against the turns dimension, then the bottom extra turns,
                // then the top extra turns. The first match wins and sets turnId to 1, 2 or 3 in
                // that order, with dimValue taken from the matching turns column.
                if (dimensionName == row.DimNoOfTurns)
                {
                    isUnformattable = true;
                    dimValue = row.NoOfTurns;
                    turnId = 1;
                }
                else if (dimensionName == row.DimBottomXtraTurns)
                {
                    isUnformattable = true;
                    dimValue = row.BottomXtraTurns;
                    turnId = 2;
                }
                else if (dimensionName == row.DimTopXtraTurns)
                {
                    isUnformattable = true;
                    dimValue = row.TopXtraTurns;
                    turnId = 3;
                }
            }
        }

        /// <summary>
        /// Method to roundoff the input dimension value to the nearest whole value.
        /// </summary>
        public string RoundOffDimvalue(string BarMark, string tempDim, string dimName)
        {
            bool isUnformattable = false;
            double dimValue = 0;
            double turnId = 0;
            // An empty dimension name skips the turns check, so the value is treated as an
            // ordinary dimension.
            if (!string.IsNullOrEmpty(dimName))
            {
                this.IsUnformattableDimension(BarMark, dimName, ref isUnformattable, ref dimValue, ref turnId);
            }

            // Turns dimensions are returned as given; dimValue from the check is not used to
            // replace the text.
            if (!isUnformattable)
            {
                if (!string.IsNullOrEmpty(tempDim))
                {
                    // Text containing a backslash, quote, double quote, slash or hyphen is
                    // returned unchanged. A leading minus sign counts as a hyphen, so "-3.6" is
                    // not rounded.
                    if (tempDim.Contains("\\") || tempDim.Contains("'") || tempDim.Contains("\"") || tempDim.Contains("/") || (tempDim.Contains("-")))
                    {
                        return tempDim;
                    }
                    else
                    {
                        try
                        {
                            // double.Parse uses the current culture, and Math.Round without a mode
                            // rounds halves to even: "2.5" gives "2", "3.5" gives "4", "7.4" gives
                            // "7". Text that does not parse falls into the empty catch and is
                            // returned unchanged.
                            double tempDimAsDouble = double.Parse(tempDim);
                            tempDimAsDouble = System.Math.Round(tempDimAsDouble);
                            tempDim = tempDimAsDouble.ToString();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return tempDim;
        }
        /// <summary>
        /// Method to double quotes in query string
        /// </summary>
        private static string DoubleQuotes(string queryString)
        {
            // Doubles every single quote so that the text can sit inside a quoted DataTable filter
            // literal. A null or empty input returns an empty string, since the builder starts
            // from it unchanged.
            StringBuilder queryBuilder = new StringBuilder(queryString);

            if (!string.IsNullOrEmpty(queryString))
            {
                int pos = 0, startIndex, remainingChars;
                remainingChars = 0;
                startIndex = queryString.Length;
                pos = 0;
                int counter = 0;

                while (pos <= startIndex && remainingChars > -1)
                {
                    // The remaining character count is recomputed from pos on each pass, and
                    // IndexOf then reuses the same variable to hold the found index, or -1 when no
                    // quote is left.
                    remainingChars = startIndex - pos;

                    remainingChars = queryString.IndexOf('\'', pos, remainingChars);
                    if (remainingChars == -1)
                    {
                        break;
                    }
                    else
                    {
                        // counter adds one for every quote already inserted, because the builder
                        // grows ahead of the original string. For "a'b'c" the quotes at 1 and 3
                        // are inserted at builder positions 1 and 4, giving "a''b''c".
                        queryBuilder.Insert(remainingChars + counter, '\'');

                        // Searching resumes after the quote just handled. When the last character
                        // is a quote, pos reaches the length, the count becomes 0, IndexOf returns
                        // -1 and the loop ends.
                        pos = remainingChars + 1;
                        counter++;
                    }
                }
            }

            return queryBuilder.ToString();
        }

        /// <summary>
        /// Method to fetch the tapered bar information
        /// </summary>
        /// <param name="drawingSheetId">Drawing Sheet ID</param>
        /// <param name="lineNo">Line Number</param>
        /// <param name="isTaperedBar">IsTapered Bar-TRUE</param>
        /// <param name="isMainTaperedBar">Is Main Tapered Bar- True, false implies it is a sub barset</param>
        /// <param name="noOfSubTaperedBars">No of Sub Barsets</param>
        /// <param name="taperedBarIndex"> Tapered Index</param>
        public void GetTaperedBarInfo(long drawingSheetId, int lineNo, ref bool isTaperedBar, ref bool isMainTaperedBar, ref int noOfSubTaperedBars, ref int taperedBarIndex)
        {
            // Passes through to the data manager after narrowing the sheet id to int, which throws
            // an OverflowException for ids outside the int range.
            this.RCDataManager.GetTaperedBarInfo(Convert.ToInt32(drawingSheetId), lineNo, ref isTaperedBar, ref isMainTaperedBar, ref noOfSubTaperedBars, ref taperedBarIndex);
        }
        #endregion

        /// <summary>
        /// Method to fetch the shape diagram name of a barmark.
        /// </summary>
        /// <param name="barMark">Barmark</param>
        /// <param name="shapeName">Shape diagram name</param>
        public void GetShapeDiagramName(string barMark, ref string shapeName)
        {
            // Passes through to the data manager, which fills shapeName through the ref parameter.
            this.RCDataManager.GetShapeDiagramName(barMark, ref shapeName);
        }

        /// <summary>
        /// Method to fetch the data of a shape diagram.
        /// </summary>
        /// <param name="shapeDiagram">Shape diagram name</param>
        /// <param name="shapeDiagramData">Shape diagram data</param>
        public void GetShapeDiagramData(string shapeDiagram, ref byte[] shapeDiagramData)
        {
            // Passes through to the data manager, which fills the diagram bytes through the ref
            // parameter.
            this.RCDataManager.GetShapeDiagramData(shapeDiagram, ref shapeDiagramData);
        }

        /// <summary>
        /// Method to fetch the product name.
        /// </summary>
        /// <returns> Product name </returns>
        public string GetRCProductName()
        {
            return this.RCDataManager.ProductName;
        }

        /// <summary>
        /// Method to fetch the country of the product.
        /// </summary>
        /// <returns> Product country </returns>
        EPOCountry IProductionOutputDataProvider.GetProductCountryName()
        {
            // The data manager's country value is cast straight to EPOCountry, so the numeric
            // value carries over even if it has no named member.
            return (EPOCountry)this.RCDataManager.Country;
        }

        /// <summary>
        /// Method to fetch the total quantity of bars of a schedule line, optionally summed over all drawing sheets holding the same barmark and release.
        /// </summary>
        /// <param name="lineNo">Line Number</param>
        /// <param name="drawingSheetId">Drawing Sheet ID</param>
        /// <param name="excludeMemberMultiplier">true implies that the quantity is divided by the member multiplier</param>
        /// <param name="combineMultipleDrawingSheets">true implies that the quantities of all drawing sheets are summed</param>
        /// <returns> Total quantity of bars </returns>
        public double GetTotalQuantityOfBars(int lineNo, long drawingSheetId, bool excludeMemberMultiplier, bool combineMultipleDrawingSheets)
        {
            try
            {
                // The cross-sheet sum applies only when requested and when the barmark and release
                // of this line appear unstruck on more than one drawing sheet; otherwise the
                // single-line path below is used.
                if (combineMultipleDrawingSheets)
                {
                    // Finds the first unstruck page view row for the job, sheet and line whose key
                    // columns are not null, which identifies the barmark and release to match
                    // across sheets.
                    MaterialDataSet.SchedulePageViewRow schedulePageRow = this.RCDataManager.MmDataSet.SchedulePageView
                        .Where(row => row != null && !row.IsJobNumberNull() && !row.IsDrawingSheetIdNull() && !row.IsLineNoNull() && !row.IsBarmarkNull() && !row.IsIsStrikedNull()
                            && row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.DrawingSheetId == drawingSheetId && row.LineNo == lineNo && row.IsStriked == 0)
                        .FirstOrDefault();

                    if (schedulePageRow != null)
                    {
                        // Collects the distinct drawing sheets where the same barmark and release
                        // number appear unstruck, comparing both case-insensitively.
                        List<int> drawingSheetIds = this.RCDataManager.MmDataSet.SchedulePageView
                            .Where(row => row != null && !row.IsJobNumberNull() && !row.IsBarmarkNull() && !row.IsDrawingSheetIdNull() && !row.IsReleaseNumberNull() && !row.IsIsStrikedNull()
                                && row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.IsStriked == 0
                                && row.Barmark.Equals(schedulePageRow.Barmark, StringComparison.OrdinalIgnoreCase)
                                && row.ReleaseNumber.Equals(schedulePageRow.ReleaseNumber, StringComparison.OrdinalIgnoreCase))
                            .Select(row => row.DrawingSheetId)
                            .Distinct()
                            .ToList();

                        // Example: the barmark appears on sheets 10 and 12 with total quantities
                        // 40 and 20 and multipliers 2 and 1. Excluding the multiplier gives 20 +
                        // 20 = 40; including it gives 60.
                        if (drawingSheetIds.Count > 1)
                        {
                            double totalQuantity = 0;
                            foreach (int dwgSheetId in drawingSheetIds)
                            {
                                MaterialDataSet.SchedulePageViewRow sheetRow = this.RCDataManager.MmDataSet.SchedulePageView
                                    .Where(row => row != null && !row.IsJobNumberNull() && !row.IsDrawingSheetIdNull() && !row.IsReleaseNumberNull() && !row.IsBarmarkNull() && !row.IsIsStrikedNull() && !row.IsTotalQuantityNull()
                                        && row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.DrawingSheetId == dwgSheetId && row.IsStriked == 0
                                        && row.Barmark.Equals(schedulePageRow.Barmark, StringComparison.OrdinalIgnoreCase)
                                        && row.ReleaseNumber.Equals(schedulePageRow.ReleaseNumber, StringComparison.OrdinalIgnoreCase))
                                    .FirstOrDefault();

                                // One row per sheet is taken; a sheet whose matching row lacks a
                                // total quantity leaves sheetRow null and adds nothing.
                                if (sheetRow == null)
                                {
                                    continue;
                                }

                                double quantity = sheetRow.TotalQuantity;
                                if (excludeMemberMultiplier)
                                {
                                    quantity = sheetRow.TotalQuantity / sheetRow.Multiplier;
                                }

                                totalQuantity += quantity;
                            }

                            return totalQuantity;
                        }
                    }
                }

                // Single-line path: takes the first page view row for the job, sheet and line
                // without checking struck state or nulls. When no row matches, FirstOrDefault
                // gives 0.
                double lineQuantity = this.RCDataManager.MmDataSet.SchedulePageView
                    .Where(row => row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.DrawingSheetId == drawingSheetId && row.LineNo == lineNo)
                    .Select(row => row.TotalQuantity)
                    .FirstOrDefault();

                if (excludeMemberMultiplier)
                {
                    // The multiplier comes from the first row matching the same criteria. With no
                    // matching row it is 0, and dividing the double 0 by it gives NaN rather than
                    // an exception.
                    int multiplier = this.RCDataManager.MmDataSet.SchedulePageView
                        .Where(row => row.JobNumber.Equals(Constants.StrJobNumber, StringComparison.OrdinalIgnoreCase) && row.DrawingSheetId == drawingSheetId && row.LineNo == lineNo)
                        .Select(row => row.Multiplier)
                        .FirstOrDefault();
                    lineQuantity /= multiplier;
                }

                return lineQuantity;
            }
            catch (Exception exc)
            {
                // Unlike the coupler methods, this wrapper keeps the original exception as the
                // inner exception.
                throw new Exception(exc.Message, exc);
            }
        }

        /// <summary>
        /// Method to fetch the total weight of all the barsets of a release.
        /// </summary>
        /// <param name="releaseID">Release ID</param>
        /// <returns> Total weight </returns>
        public double GetTotalWeightOfAllBarsetsOfRelease(int releaseID)
        {
            // Passes straight through to the data manager.
            return this.RCDataManager.GetTotalWeightOfAllBarsetsOfRelease(releaseID);
        }

        /// <summary>
        /// Method to calculate the total weight of the non striked barsets of a drawing sheet.
        /// </summary>
        /// <param name="drawingSheetNo">Drawing Sheet Number</param>
        /// <param name="totalWeight">Total weight of the drawing sheet</param>
        private void GetTotalWeightOfDrawingSheet(string drawingSheetNo, out double totalWeight)
        {
            totalWeight = 0;
            // Matches the job, the sheet number with its quotes doubled, rows with a barmark and
            // unstruck rows. The total is the sum of TotalWeight over those rows and is 0 when
            // none match.
            string expression = string.Format(CultureInfo.InvariantCulture, "JobNumber = '{0}' AND DrawingSheetNo = '{1}' AND Barmark IS NOT NULL AND IsStriked='{2}'", Constants.StrJobNumber, DoubleQuotes(drawingSheetNo), 0);
            DataRow[] foundRows = this.RCDataManager.MmDataSet.SchedulePageView.Select(expression);
            if (foundRows != null)
            {
                foreach (MaterialDataSet.SchedulePageViewRow pageViewRow in foundRows)
                {
                    totalWeight = totalWeight + pageViewRow.TotalWeight;
                }
            }
        }

        /// <summary>
        /// Method to copy the display unit settings into the Production Output Data Unit Manager.
        /// </summary>
        private void SetPOUnitsManager()
        {
            // The data manager's display modes are cast to the production-output enums, so their
            // numeric values carry over.
            this.POUnitsManager.DimensionDispUnitMode = (EPOUnitMode)this.RCDataManager.MmUnitsManager.DimensionDisplayUnitMode;
            this.POUnitsManager.WeightDispUnitMode = (EPOUnitMode)this.RCDataManager.MmUnitsManager.WeightDisplayUnitMode;
            this.POUnitsManager.BarSizeUnitType = (int)this.RCDataManager.MmUnitsManager.BarSizeDisplayUnitType;
            // Only the configuration strings "Metric" and "Imperial" set the bar size display
            // type; any other value leaves it as the units manager already had it.
            if (this.RCDataManager.GetBarSizeConfig() == "Metric")
            {
                this.POUnitsManager.BarSizeDispUnitType = EPOBarSizeUnitType.Metric;
            }
            else if (this.RCDataManager.GetBarSizeConfig() == "Imperial")
            {
                this.POUnitsManager.BarSizeDispUnitType = EPOBarSizeUnitType.Imperial;
            }

            // The dimension unit follows the mode: Imperial gives FeetInch and Metric gives
            // Millimeter. Any other mode leaves the type unchanged.
            if (this.POUnitsManager.DimensionDispUnitMode == EPOUnitMode.Imperial)
            {
                this.POUnitsManager.DimensionDispUnitType = EPOUnitType.FeetInch;
            }
            else if (this.POUnitsManager.DimensionDispUnitMode == EPOUnitMode.Metric)
            {
                this.POUnitsManager.DimensionDispUnitType = EPOUnitType.Millimeter;
            }

            // Imperial weights show in pounds with ton summaries, and metric weights show in
            // kilograms with tonne summaries.
            if (this.POUnitsManager.WeightDispUnitMode == EPOUnitMode.Imperial)
            {
                this.POUnitsManager.WeightDispUnitType = EPOUnitType.Pound;
                this.POUnitsManager.WgtSummaryDispUnitType = EPOUnitType.Ton;
            }
            else if (this.POUnitsManager.WeightDispUnitMode == EPOUnitMode.Metric)
            {
                this.POUnitsManager.WeightDispUnitType = EPOUnitType.Kilogram;
                this.POUnitsManager.WgtSummaryDispUnitType = EPOUnitType.Tonne;
            }

            // Both precisions are fixed at 6 whatever the unit modes.
            this.POUnitsManager.LengthPrecision = 6;
            this.POUnitsManager.WeightPrecision = 6;
        }

        /// <summary>
        /// Method to fetch the bar size display unit type.
        /// </summary>
        /// <returns> Bar size display unit type </returns>
        EPOBarSizeUnitType IProductionOutputDataProvider.GetBarSizeDisplayUnitType()
        {
            // Decided from the units manager's bar size display type, not from the configuration
            // string used by SetPOUnitsManager. Anything other than metric is reported as
            // Imperial.
            return this.RCDataManager.MmUnitsManager.BarSizeDisplayUnitType == EBarSizeUnitType.BARSIZE_UNITTYPE_METRIC ? EPOBarSizeUnitType.Metric : EPOBarSizeUnitType.Imperial;
        }

        /// <summary>
        /// Method to fetch the production grade mapped to the given grade for the current bar size configuration.
        /// </summary>
        /// <param name="grade">Grade</param>
        /// <returns> Production grade, or the given grade when no mapping exists </returns>
        public string GetProductionGrade(string grade)
        {
            // A grade with no mapping row is returned unchanged. A mapped grade takes the column
            // for the current bar size configuration, and an unlisted configuration falls back to
            // Metric_Grade, as BARSIZECONFIG_METRIC does.
            MaterialDataSet.ProductionGradeMappingDataTable gradeMappingTable = this.RCDataManager.MmDataSet.ProductionGradeMapping;
            string productionGrade = grade;
            MaterialDataSet.ProductionGradeMappingRow gradeMappingRow = gradeMappingTable.FindByGrade(grade);
            if (gradeMappingRow != null)
            {
                switch (this.RCDataManager.RcUnitsManager.BarSizeConfiguration)
                {
                    case EBarSizeConfig.BARSIZECONFIG_METRIC:
                        productionGrade = gradeMappingRow.Metric_Grade;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_CANADA:
                        productionGrade = gradeMappingRow.CANADA;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_CANADA3:
                        productionGrade = gradeMappingRow.CANADA3;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_RCLAB:
                        productionGrade = gradeMappingRow.RC_lab_SoftMetric;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_USASMMT:
                        productionGrade = gradeMappingRow.USAMMT_SoftMetric;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_USATYPE:
                        productionGrade = gradeMappingRow.USATYPE_USImperial;
                        break;
                    case EBarSizeConfig.BARSIZECONFIG_USATYPEM:
                        productionGrade = gradeMappingRow.USATYPEM_SoftMetric;
                        break;
                    default:
                        productionGrade = gradeMappingRow.Metric_Grade;
                        break;
                }
            }

            return productionGrade;
        }

        /// <summary>
        /// Method to fetch the client working directory.
        /// </summary>
        /// <returns> Client working directory </returns>
        public string GetClientWorkingDirectory()
        {
            // Passes straight through to the data manager.
            return this.RCDataManager.ClientWorkingDirectory;
        }

        /// <summary>
        /// Method to fetch the schedule lines of a given drawing sheet.
        /// </summary>
        /// <returns> List of ScheduleLine Object </returns>
        List<ScheduleLine> IProductionOutputDataProvider.GetScheduleLine(long drawingSheetId)
        {
            List<ScheduleLine> scheduleLines = new List<ScheduleLine>();
            // The drawing sheet must exist for the job, or an MmException is thrown before any
            // line is read.
            if (this.RCDataManager.MmDataSet.DrawingSheet.FindByDrawingSheetIdJobNumber(Convert.ToInt32(drawingSheetId), Constants.StrJobNumber) == null)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "No row(s) selected with DrawingSheetId {0}.", drawingSheetId));
            }

            // Deleted rows are skipped because reading fields of a deleted DataRow throws a
            // DeletedRowInaccessibleException. The remaining lines are returned in table order.
            foreach (MaterialDataSet.ScheduleLineRow lineRow in this.RCDataManager.MmDataSet.ScheduleLine.Where(row => row != null && row.RowState != DataRowState.Deleted && row.DrawingSheetId == drawingSheetId))
            {
                ScheduleLine scheduleLine = new ScheduleLine();
                scheduleLine.DrawingSheetId = lineRow.DrawingSheetId;
                scheduleLine.isDiagramLine = lineRow.IsDiagramLine;
                scheduleLine.isLockedLine = lineRow.IsLockedLine;
                scheduleLine.JobNumber = lineRow.JobNumber;
                scheduleLine.LineNo = lineRow.LineNo;
                scheduleLine.LineType = lineRow.LineType;
                scheduleLine.Notes = lineRow.Notes;
                scheduleLine.OrderedLineNo = lineRow.OrderedLineNo;
                scheduleLine.PageNo = lineRow.PageNo;
                scheduleLine.PinnedLineNo = lineRow.PinnedLineNo;
                scheduleLines.Add(scheduleLine);
            }

            return scheduleLines;
        }

        /// <summary>
        /// Method to fetch the drawing file details.
        /// </summary>
        /// <returns> DrawingFile Object </returns>
        DrawingFile IProductionOutputDataProvider.GetDrawingFile()
        {
            DrawingFile drawingFile = new DrawingFile();
            // Only the first DrawingFile row is used. An empty table returns a DrawingFile with no
            // fields assigned.
            MaterialDataSet.DrawingFileRow drawingFileRow = this.RCDataManager.MmDataSet.DrawingFile.FirstOrDefault();
            if (drawingFileRow != null)
            {
                drawingFile.DrawingFileId = drawingFileRow.DrawingFileId;
                drawingFile.DrawingFileName = drawingFileRow.DrawingFileName;
                drawingFile.JobNumber = drawingFileRow.JobNumber;
                drawingFile.DrawingFileLocation = drawingFileRow.DrawingFileLocation;
            }

            return drawingFile;
        }

        /// <summary>
        /// Method to fetch the product version number.
        /// </summary>
        /// <returns> Product version number </returns>
        public string GetRcProductVersionNumber()
        {
            // Passes straight through to the data manager.
            return this.RCDataManager.ProductVersionNumber;
        }

        /// <summary>
        /// Method to fetch the current drawing sheet number.
        /// </summary>
        /// <returns> Current drawing sheet number </returns>
        public string GetCurrentDrawingSheetNo()
        {
            // Passes straight through to the data manager.
            return this.RCDataManager.CurrentDrawingSheet;
        }

        /// <summary>
        /// Method to fetch the client installed working directory.
        /// </summary>
        /// <returns> Client installed working directory </returns>
        public string GetClientInstalledWorkingDirectory()
        {
            // Passes straight through to the data manager.
            return this.RCDataManager.ClientInstalledWorkingDirectory;
        }

        /// <summary>
        /// Method to fetch the UON of a release from the unordered release buffer.
        /// </summary>
        /// <param name="releaseId">Release ID</param>
        /// <returns> UON of the release, or null when the buffer is not available </returns>
        private string GetUonForRelease(int releaseId)
        {
            // A missing buffer returns null so that GetReleases falls back to the row's UON
            // column.
            List<MmMaterialRelease> releases = this.RCDataManager.UnorderedReleaseListBuffer;
            if (releases == null)
            {
                return null;
            }

            // The first buffered release with a matching id supplies the UON; no match also yields
            // null.
            return releases.Where(rel => rel.ReleaseId.Equals(releaseId)).Select(rel => rel.UON).FirstOrDefault();
        }

        /// <summary>
        /// Method to fetch the accessory details.
        /// </summary>
        /// <returns> List of Accessory Object </returns>
        List<Accessory> IProductionOutputDataProvider.GetAccessories()
        {
            List<Accessory> accessories = new List<Accessory>();
            foreach (MaterialDataSet.AccessoryRow row in this.RCDataManager.MmDataSet.Accessory)
            {
                // One Accessory per Accessory row, in table order. Qty is cast to int, and
                // ReleaseId is filled from the ReleaseCode column.
                Accessory accessory = new Accessory
                {
                    Description = row.Description,
                    CatalogNo = row.CatNo,
                    Quantity = (int)row.Qty,
                    AccessoryType = row.Type,
                    PartNo = row.PartNo,
                    ReleaseId = row.ReleaseCode
                };
                accessories.Add(accessory);
            }

            return accessories;
        }
        #endregion [Methods]
    }
}
