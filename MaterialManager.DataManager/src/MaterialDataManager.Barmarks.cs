/*
 * Keeps barmark records in the in-memory MaterialDataSet in step with MmBarmark objects and
 * answers queries about them. The add and update paths convert dimensions, lengths and unit weight
 * from display units to base units through RcUnitsManager and derive the bar diameter. They also
 * build zero-padded sort keys and write the BarmarkTable row, plus a ShapeCode row when the job
 * has none for that shape code and a coupler row on add. They then write the tables to storage
 * unless IsUpdateInAction is set. Read paths copy stored values back either as stored or converted
 * to display units. Compare methods convert their input the same way, then check it against stored
 * rows with a 0.101 tolerance on numbers, so callers pass display-unit values.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Adds a barmark to database
        /// </summary>
        /// <param name="barmark">MmBarmark object which contains all barmark properties</param>
        /// <param name="bm">Barmark to be added</param>
        public void AddBarmark(MmBarmark barmark, ref string bm)
        {
            // Both lookups use the job number carried on the object. The shape code row is fetched
            // up front so that a later step can decide whether a new ShapeCode row is needed.
            MaterialDataSet.ShapeCodeRow shapecodeRow = MmDataSet.ShapeCode.FindByJobNumberShapeCode(barmark.JobNumber, barmark.ShapeCode);
            MaterialDataSet.BarmarkTableRow barmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barmark.Barmark, barmark.JobNumber);
            // A barmark that already exists for this job is rejected before any table is touched,
            // so nothing needs to be undone.
            if (barmarkRow != null)
            {
                // The message is worded like the DataTable unique-constraint error for the
                // (Barmark, JobNumber) key.
                throw (new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'Barmark, JobNumber' is constrained to be unique.  Value '{0}, {1}' is already present.", barmark.Barmark, barmark.JobNumber)));
            }
            // This check also runs before any row is added, so an empty barmark leaves every table
            // unchanged.
            if (string.IsNullOrEmpty(barmark.Barmark))
            {
                throw new MmException("Barmark can not be an empty value.");
            }
            #region Add Shape Code Row
            // A ShapeCode row is added only when this job has none for the shape code. An existing
            // row is left as it is, including its FreeLegDimension and LengthFormula.
            if (shapecodeRow == null)
            {
                // The free-leg list is filtered down to names of real BarmarkTable columns. The
                // filtered text replaces the value on the object as well as going into the new
                // row.
                barmark.FreeLegDimension = ValidateFreeLegDimension(barmark.FreeLegDimension);
                // TransformMatrix is passed as null, so a new shape row starts without one.
                MmDataSet.ShapeCode.AddShapeCodeRow(
                        null,                               // TransformMatrix
                                barmark.FreeLegDimension,  // FreeLegDimension
                                barmark.JobNumber,          // JobNumber
                                barmark.ShapeCategory,      // ShapeCategory
                                barmark.ShapeCode,          // ShapeCode
                                barmark.LengthFormula      // LengthFormula
                                );
            }
            #endregion Add Shape Code Row
            #region Conversion of values from display unit to internal unit
            // Every conversion writes into this one shared variable, and each result is copied
            // back at once. Each call must stay directly before its own assignment. The MmBarmark
            // itself is overwritten with base-unit values.
            double convertedValue = 0;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimA, ref convertedValue);
            barmark.DimA = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimB, ref convertedValue);
            barmark.DimB = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimC, ref convertedValue);
            barmark.DimC = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimD, ref convertedValue);
            barmark.DimD = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimE, ref convertedValue);
            barmark.DimE = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimF, ref convertedValue);
            barmark.DimF = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimG, ref convertedValue);
            barmark.DimG = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimH, ref convertedValue);
            barmark.DimH = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimI, ref convertedValue);
            barmark.DimI = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimJ, ref convertedValue);
            barmark.DimJ = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimK, ref convertedValue);
            barmark.DimK = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimO, ref convertedValue);
            barmark.DimO = convertedValue;
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimR, ref convertedValue);
            barmark.DimR = convertedValue;

            // Length, GrossLength and NetLength use the same dimension conversion as the lettered
            // shape dimensions.
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.Length, ref convertedValue);
            barmark.Length = convertedValue;

            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.GrossLength, ref convertedValue);
            barmark.GrossLength = convertedValue;

            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.NetLength, ref convertedValue);
            barmark.NetLength = convertedValue;

            /*Get converted Unit weight */
            RcUnitsManager.GetConvertedWeightValueInBaseUnits(barmark.UnitWeight, ref convertedValue);
            barmark.UnitWeight = convertedValue;
            // Unit weight is weight per length. After the weight is converted, it is divided by
            // the base-unit size of one display length unit. For example, if one display unit
            // converts to 10 base units, a converted weight of 5 is stored as 0.5.
            RcUnitsManager.GetConvertedDimensionValueInBaseUnits(1, ref convertedValue);
            barmark.UnitWeight = barmark.UnitWeight / convertedValue;

            #endregion Conversion of values from display unit to internal unit
            #region Get converted bar diameter
            // The diameter is not read from the object. GetConvertedBarDiameter derives it from
            // Type and Size, and it is written into the new row.
            double diameter = 0;
            /*Get converted bar diameter based on bar size  and related values*/
            GetConvertedBarDiameter(barmark.Type, barmark.Size, ref diameter);
            #endregion Get converted bar diameter
            #region Calculate barmark sort value and shape code sort value
            string barmarkSort = barmark.Barmark;
            // The sort key is the barmark with the prefix removed (only when the barmark really
            // starts with it) and as many trailing characters as the suffix is long. Example:
            // "B12A" with Prefix "B" and Suffix "A" gives start 1 and length 4-1-1=2, so "12".
            // Prefix and Suffix must not be null. If they are longer in total than the barmark,
            // Substring throws.
            int startIndex = 0; int endIndex = barmark.Suffix.Length;

            // StartsWith with an empty prefix is true, which still gives a start index of 0.
            if(barmark.Barmark.StartsWith(barmark.Prefix))
                startIndex = barmark.Prefix.Length;

            barmarkSort = barmarkSort.Substring(startIndex, barmark.Barmark.Length - startIndex - endIndex);
            // PadLeft only lengthens the key, so "12" becomes "00012" and keys of five or more
            // characters stay as they are. Text ordering of these keys follows numeric ordering
            // only up to five digits.
            barmarkSort = barmarkSort.PadLeft(5, '0');
            if (!string.IsNullOrEmpty(barmark.Suffix))
            {
                // The suffix length was taken before this padding, so cutting uses the unpadded
                // length. The padded form ("A" becomes "0000A") is what goes into the row.
                barmark.Suffix = barmark.Suffix.PadLeft(5, '0');
            }

            // The shape code sort key is ShapeCodeDisplay left-padded with zeros to five
            // characters, so "21" becomes "00021".
            string shapeCodeSort = barmark.ShapeCodeDisplay;

            shapeCodeSort = shapeCodeSort.PadLeft(5, '0');
            #endregion Calculate barmark sort value
            #region Adds row to Barmark Table
            // Arguments follow the positional order of the generated AddBarmarkTableRow, not the
            // order of the object's properties. The fourth argument is the constant 1. The job
            // number written is Constants.StrJobNumber, while the lookups above used
            // barmark.JobNumber.
            MmDataSet.BarmarkTable.AddBarmarkTableRow(
                barmark.DimA, barmark.AlternateSize, barmark.DimB, 1, barmark.Barmark, barmarkSort,
                barmark.Size, barmark.BC, barmark.BCD, barmark.BottomXtraTurns, barmark.DimC, barmark.CriticalDimension,
                barmark.DimD, null, diameter, barmark.DimBottomXtraTurns, barmark.DimNoOfTurns, barmark.DimTopXtraTurns,
                barmark.DimE, barmark.DimF, barmark.DimG, barmark.DimH, barmark.DimI, barmark.IsSpecial,
                barmark.DimJ, Constants.StrJobNumber, barmark.DimK, barmark.Length, barmark.GrossLength, barmark.NetLength,
                barmark.NoOfTurns, barmark.DimO, barmark.Prefix, barmark.DimR, barmark.ShapeCategory,
                barmark.ShapeCode, barmark.ShapeCodeDisplay, shapeCodeSort, barmark.Suffix, barmark.TopXtraTurns,
                barmark.Type, barmark.UnitWeight, barmark.EndTreatment1, barmark.EndTreatment2,
                barmark.EndAdjustmentValue1, barmark.EndAdjustmentValue2,barmark.LengthFormula,barmark.Coating);
            #endregion Adds row to Barmark Table
            #region Add Barmark Coupler Row
            // Each new barmark also gets a BarmarkCoupler row for the same barmark and
            // Constants.StrJobNumber, filled with zeros and empty strings. GetShapeDiagramName
            // later reads coupler ids and end treatments from this table.
            MmDataSet.BarmarkCoupler.AddBarmarkCouplerRow(barmark.Barmark, 0, 0, "", "", Constants.StrJobNumber, string.Empty, string.Empty, 0, 0, 0, 0,
                                                          "", "", string.Empty, string.Empty);
            #endregion
            // During a batch (IsUpdateInAction) the new rows stay pending in the data set.
            // Otherwise the three tables are written out in this order: shape codes, then
            // barmarks, then couplers.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateShapeCodeTable();
                MmDataSet.UpdateBarmarkTable();
                MmDataSet.UpdateBarmarkCouplerTable();
            }
        }        
        /// <summary>
        /// Updates a barmark in database
        /// </summary>
        /// <param name="barmark">MmBarmark object which contains all barmark properties</param>
        public void UpdateBarmark(MmBarmark barmark)
        {
            /*Update barmark */
            MaterialDataSet.ShapeCodeRow shapecodeRow = MmDataSet.ShapeCode.FindByJobNumberShapeCode(barmark.JobNumber, barmark.ShapeCode);
            // When no row exists for this barmark and job number, the else branch hands the object
            // to AddBarmark, so this method adds as well as updates.
            MaterialDataSet.BarmarkTableRow barmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barmark.Barmark, barmark.JobNumber);
            if (barmarkRow != null)
            {
                // Same rule as in AddBarmark: a ShapeCode row is created only when the job has
                // none for this shape code.
                if (shapecodeRow == null)
                {
                    barmark.FreeLegDimension = ValidateFreeLegDimension(barmark.FreeLegDimension);
                    MmDataSet.ShapeCode.AddShapeCodeRow(
                        null,                               // TransformMatrix
                                barmark.FreeLegDimension,  // FreeLegDimension
                                barmark.JobNumber,          // JobNumber
                                barmark.ShapeCategory,      // ShapeCategory
                                barmark.ShapeCode,          // ShapeCode
                                barmark.LengthFormula      // LengthFormula
                                );
                }

                #region Conversion of values from display unit to internal unit
                // Same in-place display-to-base conversion as AddBarmark. Passing one object to
                // this method twice converts its values twice.
                double convertedValue = 0;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimA, ref convertedValue);
                barmark.DimA = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimB, ref convertedValue);
                barmark.DimB = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimC, ref convertedValue);
                barmark.DimC = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimD, ref convertedValue);
                barmark.DimD = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimE, ref convertedValue);
                barmark.DimE = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimF, ref convertedValue);
                barmark.DimF = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimG, ref convertedValue);
                barmark.DimG = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimH, ref convertedValue);
                barmark.DimH = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimI, ref convertedValue);
                barmark.DimI = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimJ, ref convertedValue);
                barmark.DimJ = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimK, ref convertedValue);
                barmark.DimK = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimO, ref convertedValue);
                barmark.DimO = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.DimR, ref convertedValue);
                barmark.DimR = convertedValue;

                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.Length, ref convertedValue);
                barmark.Length = convertedValue;

                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.GrossLength, ref convertedValue);
                barmark.GrossLength = convertedValue;

                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(barmark.NetLength, ref convertedValue);
                barmark.NetLength = convertedValue;

                /*Get converted Unit weight */
                RcUnitsManager.GetConvertedWeightValueInBaseUnits(barmark.UnitWeight, ref convertedValue);
                barmark.UnitWeight = convertedValue;
                // Turns the converted weight into weight per base length unit, as in AddBarmark.
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(1, ref convertedValue);
                barmark.UnitWeight = barmark.UnitWeight / convertedValue;

                #endregion Conversion of values from display unit to internal unit
                #region Get converted bar diameter
                double diameter = 0;
                /*Get converted bar diameter based on bar size  and related values*/
                GetConvertedBarDiameter(barmark.Type, barmark.Size, ref diameter);
                #endregion Get converted bar diameter
                // The existing row is updated field by field. Barmark, JobNumber, Prefix, Suffix
                // and BarmarkSort keep their stored values.
                barmarkRow.A = barmark.DimA;
                barmarkRow.B = barmark.DimB;
                barmarkRow.C = barmark.DimC;
                barmarkRow.D = barmark.DimD;
                barmarkRow.E = barmark.DimE;
                barmarkRow.F = barmark.DimF;
                barmarkRow.G = barmark.DimG;
                barmarkRow.H = barmark.DimH;
                barmarkRow.I = barmark.DimI;
                barmarkRow.J = barmark.DimJ;
                barmarkRow.K = barmark.DimK;
                barmarkRow.O = barmark.DimO;
                barmarkRow.R = barmark.DimR;
                // The stored diameter is always replaced with the freshly derived value, never
                // with the object's own Diameter.
                barmarkRow.Diameter = diameter;
                barmarkRow.CriticalDimension = barmark.CriticalDimension;
                barmarkRow.BCD = barmark.BCD;
                barmarkRow.IsSpecial = barmark.IsSpecial;
                barmarkRow.ShapeCategory = barmark.ShapeCategory;
                barmarkRow.Length = barmark.Length;
                barmarkRow.GrossLength = barmark.GrossLength;
                barmarkRow.NetLength = barmark.NetLength;
                // The change must be detected before the next line overwrites the stored shape
                // code.
                bool isShapeCodeChanged = barmarkRow.ShapeCode != barmark.ShapeCode;
                barmarkRow.ShapeCode = barmark.ShapeCode;
                barmarkRow.NoOfTurns = barmark.NoOfTurns;
                barmarkRow.BC = barmark.BC;
                barmarkRow.BottomXtraTurns = barmark.BottomXtraTurns;
                barmarkRow.TopXtraTurns = barmark.TopXtraTurns;
                barmarkRow.DimNoOfTurns = barmark.DimNoOfTurns;
                barmarkRow.DimBottomXtraTurns = barmark.DimBottomXtraTurns;
                barmarkRow.DimTopXtraTurns = barmark.DimTopXtraTurns;
                // ShapeCodeSort is rebuilt only when ShapeCode itself changed. A change to
                // ShapeCodeDisplay alone leaves the old sort key in place.
                if (isShapeCodeChanged)
                {
                    barmarkRow.ShapeCodeSort = barmark.ShapeCodeDisplay;
                    barmarkRow.ShapeCodeSort = barmarkRow.ShapeCodeSort.PadLeft(5, '0');
                }
                barmarkRow.ShapeCodeDisplay = barmark.ShapeCodeDisplay;
                barmarkRow.BarSize = barmark.Size;
                barmarkRow.Type = barmark.Type;
                barmarkRow.UnitWeight = barmark.UnitWeight;
                barmarkRow.AlternateSize = barmark.AlternateSize;
                barmarkRow.EndTreatment1 = barmark.EndTreatment1;
                barmarkRow.EndTreatment2 = barmark.EndTreatment2;
                barmarkRow.EndAdjustmentValue1 = barmark.EndAdjustmentValue1;
                barmarkRow.EndAdjustmentValue2 = barmark.EndAdjustmentValue2;
                barmarkRow.LengthFormula = barmark.LengthFormula;
                barmarkRow.Coating = barmark.Coating;
            }
            else
            {
                // A local copy is used only to satisfy AddBarmark's ref parameter.
                var bm = barmark.Barmark;
                AddBarmark(barmark,ref bm);
            }
            // Runs after both branches and receives the object holding base-unit values.
            UpdateExtendedBarMarkTable(barmark);
            // Only the shape code and barmark tables are written here. The coupler table is
            // written by AddBarmark when that branch ran outside a batch.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateShapeCodeTable();
                MmDataSet.UpdateBarmarkTable();
            }
        }
        /// <summary>
        /// Validates a Free Leg Dimensionfor free form shapes
        /// </summary>
        /// <param name="freeLegDimension">Free Leg Dimension values seperated by commas</param>
        /// <returns>validated free leg dimension</returns>
        private string ValidateFreeLegDimension(string freeLegDimension)
        {
            // Keeps the comma-separated tokens that name an existing BarmarkTable column, in their
            // original order, and joins them again with commas. For example, "A,X,B" gives "A,B"
            // when A and B are columns and X is not. An empty input gives an empty string. A null
            // input throws on Split.
            var legDimension = new StringBuilder();
            var dimArray = freeLegDimension.Split(',');
            int index = 0;
            for (var i = 0; i < dimArray.Length; i++)
            {
                // Tokens are matched exactly as split, with no trimming.
                if (MmDataSet.BarmarkTable.Columns.IndexOf(dimArray[i]) == -1) continue;
                // index counts accepted tokens, not loop positions, so the first kept token gets
                // no leading comma even when earlier tokens were skipped.
                if (index == 0)
                {
                    legDimension.Append(dimArray[i].ToCharArray());
                }
                else
                {
                    legDimension.Append("," + dimArray[i]);
                }
                index++;
            }
            return legDimension.ToString();
        }
        /// <summary>
        ///  Method to get barmark details, if barmark does not exists reports the exception
        /// </summary>
        ///<param name="bm">The Barmark value to get the details</param>
        ///<param name="barmark">MmBarmark object contains barmark details</param>
        public void GetBarmark(string bm, ref MmBarmark barmark)
        {
            // Looks the barmark up under Constants.StrJobNumber and copies stored base-unit values
            // without any conversion. GetBarmarkWithRcUnits returns display units instead. The
            // caller supplies the object to fill.
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm, Constants.StrJobNumber);
            if (BarmarkRow != null)
            {
                barmark.JobNumber = BarmarkRow.JobNumber;
                barmark.Barmark = BarmarkRow.Barmark;
                barmark.DimA = BarmarkRow.A;
                barmark.DimB = BarmarkRow.B;
                barmark.DimC = BarmarkRow.C;
                barmark.DimD = BarmarkRow.D;
                barmark.DimE = BarmarkRow.E;
                barmark.DimF = BarmarkRow.F;
                barmark.DimG = BarmarkRow.G;
                barmark.DimH = BarmarkRow.H;
                barmark.DimI = BarmarkRow.I;
                barmark.DimJ = BarmarkRow.J;
                barmark.DimK = BarmarkRow.K;
                barmark.DimO = BarmarkRow.O;
                barmark.DimR = BarmarkRow.R;
                // Diameter, BarmarkSort and the padded Suffix come back exactly as stored, so
                // Suffix may carry leading zeros.
                barmark.Diameter = BarmarkRow.Diameter;
                barmark.CriticalDimension = BarmarkRow.CriticalDimension;
                barmark.BCD = BarmarkRow.BCD;
                barmark.IsSpecial = BarmarkRow.IsSpecial;
                barmark.ShapeCategory = BarmarkRow.ShapeCategory;
                barmark.Length = BarmarkRow.Length;
                barmark.GrossLength = BarmarkRow.GrossLength;
                barmark.NetLength = BarmarkRow.NetLength;
                barmark.ShapeCode = BarmarkRow.ShapeCode;
                barmark.ShapeCodeDisplay = BarmarkRow.ShapeCodeDisplay;
                barmark.Size = BarmarkRow.BarSize;
                barmark.Type = BarmarkRow.Type;
                barmark.UnitWeight = BarmarkRow.UnitWeight;
                barmark.BC = BarmarkRow.BC;
                barmark.BottomXtraTurns = BarmarkRow.BottomXtraTurns;
                barmark.TopXtraTurns = BarmarkRow.TopXtraTurns;
                barmark.DimNoOfTurns = BarmarkRow.DimNoOfTurns;
                barmark.DimBottomXtraTurns = BarmarkRow.DimBottomXtraTurns;
                barmark.DimTopXtraTurns = BarmarkRow.DimTopXtraTurns;
                barmark.BarmarkSort = BarmarkRow.BarmarkSort;
                barmark.AlternateSize = BarmarkRow.AlternateSize;
                barmark.Suffix = BarmarkRow.Suffix;
                barmark.Prefix = BarmarkRow.Prefix;
                // FreeLegDimension lives on the shape code row, so it is filled only when that row
                // exists. Otherwise the object keeps whatever value it already had.
                MaterialDataSet.ShapeCodeRow ShapeCodeRow = MmDataSet.ShapeCode.FindByJobNumberShapeCode(BarmarkRow.JobNumber, BarmarkRow.ShapeCode);
                if (ShapeCodeRow != null)
                {
                    barmark.FreeLegDimension = ShapeCodeRow.FreeLegDimension;
                }
                barmark.EndTreatment1 = BarmarkRow.EndTreatment1;
                barmark.EndTreatment2 = BarmarkRow.EndTreatment2;
                barmark.EndAdjustmentValue1 = BarmarkRow.EndAdjustmentValue1;
                barmark.EndAdjustmentValue2 = BarmarkRow.EndAdjustmentValue2;
                barmark.LengthFormula = BarmarkRow.LengthFormula;
                barmark.Coating = BarmarkRow.Coating;
            }
            else
            {
                // A missing barmark raises MmException instead of leaving the object half filled.
                throw (new MmException(string.Format(CultureInfo.InvariantCulture, "Error in retrieving barmark {0}.", bm)));
            }
        }
        /// <summary>
        /// Checks the Barmark whether exists in database or not
        /// </summary>
        /// <param name="barmark">Barmark to be checked</param>
        /// <param name="barmarkExists">bool value holds true if Barmark exists else false.</param>
        public void IsBarmarkExists(string barmark, ref bool barmarkExists)
        {
            // The flag is reset first so it ends false whenever no row matches the barmark under
            // Constants.StrJobNumber.
            barmarkExists = false;
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barmark, Constants.StrJobNumber);
            if (BarmarkRow != null)
                barmarkExists = true;
        }
        /// <summary>
        /// Compares the Barmark details and returns true if there is no change else false
        /// </summary>
        /// <param name="bm">Barmark details to be compared</param>
        /// <param name="isEqual">bool value holds true if barmark is equal else false.</param>
        public void CompareBarmark(MmBarmark bm, ref bool isEqual)
        {

            // When no row matches, isEqual keeps whatever value the caller passed in. The input
            // object is converted in place and gets Diameter, BarmarkSort and a padded Suffix, so
            // it no longer holds display-unit data afterwards.
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm.Barmark, bm.JobNumber);
            if (BarmarkRow != null)
            {
                #region Conversion of values from display unit to internal unit

                double convertedValue = 0;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimA, ref convertedValue);
                bm.DimA = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimB, ref convertedValue);
                bm.DimB = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimC, ref convertedValue);
                bm.DimC = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimD, ref convertedValue);
                bm.DimD = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimE, ref convertedValue);
                bm.DimE = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimF, ref convertedValue);
                bm.DimF = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimG, ref convertedValue);
                bm.DimG = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimH, ref convertedValue);
                bm.DimH = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimI, ref convertedValue);
                bm.DimI = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimJ, ref convertedValue);
                bm.DimJ = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimK, ref convertedValue);
                bm.DimK = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimO, ref convertedValue);
                bm.DimO = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.DimR, ref convertedValue);
                bm.DimR = convertedValue;
                // Unlike AddBarmark, GrossLength and NetLength are not converted here, and they
                // take no part in the comparison below.
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(bm.Length, ref convertedValue);
                bm.Length = convertedValue;

                /*Get converted Unit weight */
                RcUnitsManager.GetConvertedWeightValueInBaseUnits(bm.UnitWeight, ref convertedValue);
                bm.UnitWeight = convertedValue;
                // Weight per length, converted the same way as on save, so it can be compared with
                // the stored UnitWeight.
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(1, ref convertedValue);
                bm.UnitWeight = bm.UnitWeight / convertedValue;

                #endregion Conversion of values from display unit to internal unit
                #region Get converted bar diameter
                double diameter = 0;
                /*Get converted bar diameter based on bar size  and related values*/
                GetConvertedBarDiameter(bm.Type, bm.Size, ref diameter);
                // The derived diameter is put on the object because the comparison below reads
                // bm.Diameter.
                bm.Diameter = diameter;
                #endregion Get converted bar diameter
                #region Calculate barmark sort value
                string barmarkSort = bm.Barmark;
                // The sort key and padded suffix are built exactly as in AddBarmark, so they can
                // equal the stored BarmarkSort and Suffix.
                int startIndex = 0; int endIndex = bm.Suffix.Length;

                if (bm.Barmark.StartsWith(bm.Prefix))
                    startIndex = bm.Prefix.Length;

                barmarkSort = barmarkSort.Substring(startIndex, bm.Barmark.Length - startIndex - endIndex);
                bm.BarmarkSort = barmarkSort.PadLeft(5, '0');
                if (!string.IsNullOrEmpty(bm.Suffix))
                {
                    bm.Suffix = bm.Suffix.PadLeft(5, '0');
                }
                #endregion Calculate barmark sort value
                #region Compare Barmark Details
                // Numbers count as equal when they differ by no more than 0.101 in base units.
                // Strings, flags and the turn-dimension names must match exactly. End treatments,
                // end adjustments, LengthFormula and Coating are not compared.
                if (!AreDimensionsEqual(bm, BarmarkRow) ||
                                 bm.Barmark != BarmarkRow.Barmark ||
                                 bm.BarmarkSort != BarmarkRow.BarmarkSort ||
                                 bm.BC != BarmarkRow.BC ||
                                 Math.Abs(bm.BCD - BarmarkRow.BCD) > 0.101 ||
                                 Math.Abs(bm.BottomXtraTurns - BarmarkRow.BottomXtraTurns) > 0.101 ||
                                 bm.CriticalDimension != BarmarkRow.CriticalDimension ||
                                 Math.Abs(bm.Diameter - BarmarkRow.Diameter) > 0.101 ||
                                 bm.DimNoOfTurns != BarmarkRow.DimNoOfTurns ||
                                 bm.DimBottomXtraTurns != BarmarkRow.DimBottomXtraTurns ||
                                 bm.DimNoOfTurns != BarmarkRow.DimNoOfTurns ||
                                 bm.DimTopXtraTurns != BarmarkRow.DimTopXtraTurns ||
                                 bm.IsSpecial != BarmarkRow.IsSpecial ||
                                 Math.Abs(bm.Length - BarmarkRow.Length) > 0.101 ||
                                 Math.Abs(bm.NoOfTurns - BarmarkRow.NoOfTurns) > 0.101 ||
                                 bm.Prefix != BarmarkRow.Prefix ||
                                 bm.ShapeCategory != BarmarkRow.ShapeCategory ||
                                 bm.ShapeCode != BarmarkRow.ShapeCode ||
                                 bm.ShapeCodeDisplay != BarmarkRow.ShapeCodeDisplay ||
                                 bm.Size != BarmarkRow.BarSize ||
                                 bm.Suffix != BarmarkRow.Suffix ||
                                 Math.Abs(bm.TopXtraTurns - BarmarkRow.TopXtraTurns) > 0.101 ||
                                 bm.Type != BarmarkRow.Type ||
                                 Math.Abs(bm.UnitWeight - BarmarkRow.UnitWeight) > 0.101 ||
                                 bm.AlternateSize != BarmarkRow.AlternateSize)
                {
                    isEqual = false;
                }
                else
                {
                    isEqual = true;
                }
                #endregion Compare Barmark Details
            }
        }
        /// <summary>
        /// Checks whether all dimensions of a Barmark are equal or not
        /// </summary>
        /// <param name="bm">MmBarmark object contains user input barmark details</param>
        /// <param name="bmrow">Barmark row</param>
        /// <returns>true if all dimensions are equal, else false.</returns>
        private static bool AreDimensionsEqual(MmBarmark bm, MaterialDataSet.BarmarkTableRow bmrow)
        {
            // Each of the thirteen dimensions must differ from the stored one by less than 0.101.
            // For example, DimA 100.05 against a stored 100.0 passes, but 100.2 fails.
            return ( Math.Abs(bm.DimA - bmrow.A) < 0.101 && Math.Abs(bm.DimB - bmrow.B) < 0.101 &&
                Math.Abs(bm.DimC - bmrow.C) < 0.101 && Math.Abs(bm.DimD - bmrow.D) < 0.101 &&
                Math.Abs(bm.DimE - bmrow.E) < 0.101 && Math.Abs(bm.DimF - bmrow.F) < 0.101 &&
                Math.Abs(bm.DimG - bmrow.G) < 0.101 && Math.Abs(bm.DimH - bmrow.H) < 0.101 &&
                Math.Abs(bm.DimI - bmrow.I) < 0.101 && Math.Abs(bm.DimJ - bmrow.J) < 0.101 &&
                Math.Abs(bm.DimK - bmrow.K) < 0.101 && Math.Abs(bm.DimO - bmrow.O) < 0.101 &&
                Math.Abs(bm.DimR - bmrow.R) < 0.101);

        }

        /// <summary>
        /// Compares the Barset details and returns true if there is no change else false
        /// </summary>
        /// <param name="barset">Barset details to be compared</param>
        /// <param name="taperedbms">array of adjusted barmarks</param>
        /// <param name="taperedQtys">array of adjusted quantities</param>
        /// <param name="isEqual">bool value holds true if barset is equal else false.</param>
        public void CompareBarset(MmBarset barset, string[] taperedbms, int[] taperedQtys, ref bool isEqual)
        {
            // When the barset row is missing, isEqual is left unchanged.
            MaterialDataSet.BarsetRow BarsetRow = MmDataSet.Barset.FindByBarsetIdJobNumber(barset.BarsetId, barset.JobNumber);

            if (BarsetRow != null)
            {
                int releaseId = 0;
                // The release id is taken from the first ReleasedBarset row for this barset and
                // job and stays 0 when there is none. BarsetId goes through BizUtility.DoubleQuote
                // before it is placed in the filter text.
                string filter = string.Format(CultureInfo.InvariantCulture, "BarsetId='{0}' AND JobNumber= '{1}'", BizUtility.DoubleQuote(BarsetRow.BarsetId), BarsetRow.JobNumber);
                System.Data.DataRow[] barsetRows = MmDataSet.ReleasedBarset.Select(filter);
                if (barsetRows != null && barsetRows.Length > 0)
                {
                    releaseId = ((MaterialDataSet.ReleasedBarsetRow)barsetRows[0]).ReleaseId;
                }
                // Any difference in these fields or in the release id ends the comparison early
                // with false, and the tapered lists are then not read.
                if (BarsetRow.Barmark != barset.Barmark ||
                    BarsetRow.BarsetId != barset.BarsetId ||
                    BarsetRow.BarSupportSymbol != barset.BarSupportSymbol ||
                    BarsetRow.Description != barset.Description ||
                    BarsetRow.DrawingSheetId != barset.DrawingSheetId ||
                    BarsetRow.GroupId != barset.GroupId ||
                    BarsetRow.MemberId != barset.MemberId ||
                    BarsetRow.ModelName != barset.ModelName ||
                    BarsetRow.Multiplier != barset.Multiplier ||
                    BarsetRow.NoOfSupports != barset.NoOfSupports ||
                    BarsetRow.Quantity != barset.Quantity ||
                    BarsetRow.StageNo != barset.StageNo ||
                    BarsetRow.TypeOfRange != barset.TypeOfRange ||
                    BarsetRow.UniqueId != barset.UniqueId ||
                    releaseId != barset.ReleaseId ||
                    BarsetRow.IsIncomplete != barset.IsIncomplete
                    )
                {
                    isEqual = false;
                    return;
                }
                else
                {
                    isEqual = true;
                }
                // Next the tapered barmark lists are compared. Both missing counts as equal and
                // only one missing counts as different. Otherwise they must have the same length
                // and the same entries in the same order.
                string[] dbtaperedbms = null;
                int[] dbtaperedQtys = null;
                // Fills the stored tapered barmarks and quantities for this barset id.
                GetTaperedBarmarks(barset.BarsetId, ref dbtaperedbms, ref dbtaperedQtys);
                if (dbtaperedbms == null && taperedbms == null)
                {
                    return;
                }
                if (dbtaperedbms == null || taperedbms == null)
                {
                    isEqual = false;
                    return;
                }
                if (dbtaperedQtys == null && taperedQtys == null && taperedbms == null)
                {
                    isEqual = true;
                }
                // Barmarks are compared by position, so the same names in a different order count
                // as a change.
                if (dbtaperedbms.Length == taperedbms.LongLength)
                {
                    for (var i = 0; i < taperedbms.LongLength; i++)
                    {
                        if (taperedbms[i] != dbtaperedbms[i])
                        {
                            isEqual = false;
                            return;
                        }
                    }
                }
                else
                {
                    isEqual = false;
                    return;
                }
                // The quantities must match the stored quantities and the barmark list in length,
                // and agree position by position. A null quantity array at this point throws.
                if (dbtaperedQtys.Length == taperedQtys.LongLength && dbtaperedQtys.Length == taperedbms.LongLength)
                {
                    for (var i = 0; i < taperedQtys.LongLength; i++)
                    {
                        if (taperedQtys[i] != dbtaperedQtys[i])
                        {
                            isEqual = false;
                            return;
                        }
                    }
                }
                else
                {
                    isEqual = false;
                }
            }
        }

        /// <summary>
        /// Checks whether barmark dimension is unformattable or not
        /// </summary>
        /// <param name="barmark">Barmark to be checked</param>
        /// <param name="dimensionName">Dim Name to be checked</param>
        /// <param name="isUnformattable">bool value holds true barmark is unformattable else false.</param>
        /// <param name="dimValue">Dim value of unformattable barmark</param>
        /// <param name="turnId">turn ID to be retrieved</param>
        public void IsUnformattableDimension(string barmark, string dimensionName, ref bool isUnformattable, ref double dimValue, ref double turnId)
        {
            // All three outputs are reset first. An unknown barmark, or a name that matches none
            // of the turn fields, reports false with zero value and turn id.
            isUnformattable = false;
            dimValue = 0;
            turnId = 0;
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(barmark, Constants.StrJobNumber);
            if (BarmarkRow != null)
            {
                // dimensionName is checked against the names stored in DimNoOfTurns,
                // DimBottomXtraTurns and DimTopXtraTurns, in that order, and the first match wins.
                // turnId 1, 2 or 3 tells the caller which turn count was returned. For example, if
                // only DimBottomXtraTurns holds "B", passing "B" returns BottomXtraTurns with
                // turnId 2.
                if (dimensionName == BarmarkRow.DimNoOfTurns)
                {
                    isUnformattable = true;
                    dimValue = BarmarkRow.NoOfTurns;
                    turnId = 1;
                }
                else if (dimensionName == BarmarkRow.DimBottomXtraTurns)
                {
                    isUnformattable = true;
                    dimValue = BarmarkRow.BottomXtraTurns;
                    turnId = 2;
                }
                else if (dimensionName == BarmarkRow.DimTopXtraTurns)
                {
                    isUnformattable = true;
                    dimValue = BarmarkRow.TopXtraTurns;
                    turnId = 3;
                }
            }
        }
        /// <summary>
        ///  Method to get barmark details with corresponding unit system, if barmark does not exists reports the exception
        /// </summary>
        ///<param name="bm">The Barmark value to get the details</param>
        ///<param name="barmark">MmBarmark object contains barmark details</param>
        public void GetBarmarkWithRcUnits(string bm, ref MmBarmark barmark)
        {
            // Reverses the conversion done by AddBarmark for the lettered dimensions and Length.
            // Diameter, BCD and the end values are copied as stored. GrossLength, NetLength, the
            // turn fields, Prefix, Suffix and FreeLegDimension are not filled here.
            MaterialDataSet.BarmarkTableRow BarmarkRow = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm, Constants.StrJobNumber);
            if (BarmarkRow != null)
            {
                barmark.JobNumber = BarmarkRow.JobNumber;
                barmark.Barmark = BarmarkRow.Barmark;
                #region Conversion of values from internal unit to display unit
                double convertedValue = 0;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.A, ref convertedValue);
                barmark.DimA = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.B, ref convertedValue);
                barmark.DimB = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.C, ref convertedValue);
                barmark.DimC = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.D, ref convertedValue);
                barmark.DimD = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.E, ref convertedValue);
                barmark.DimE = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.F, ref convertedValue);
                barmark.DimF = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.G, ref convertedValue);
                barmark.DimG = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.H, ref convertedValue);
                barmark.DimH = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.I, ref convertedValue);
                barmark.DimI = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.J, ref convertedValue);
                barmark.DimJ = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.K, ref convertedValue);
                barmark.DimK = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.O, ref convertedValue);
                barmark.DimO = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.R, ref convertedValue);
                barmark.DimR = convertedValue;
                RcUnitsManager.GetConvertedDimensionValueInDisplayUnits(BarmarkRow.Length, ref convertedValue);
                barmark.Length = convertedValue;
                #endregion Conversion of values from internal unit to display unit
                barmark.Diameter = BarmarkRow.Diameter;
                barmark.CriticalDimension = BarmarkRow.CriticalDimension;
                barmark.BCD = BarmarkRow.BCD;
                barmark.IsSpecial = BarmarkRow.IsSpecial;
                barmark.ShapeCategory = BarmarkRow.ShapeCategory;
                barmark.ShapeCode = BarmarkRow.ShapeCode;
                barmark.ShapeCodeDisplay = BarmarkRow.ShapeCodeDisplay;
                barmark.Size = BarmarkRow.BarSize;
                barmark.Type = BarmarkRow.Type;
                /*Get converted Unit weight */
                RcUnitsManager.GetConvertedDimensionValueInBaseUnits(1, ref convertedValue);
                RcUnitsManager.GetConvertedWeightValueInDisplayUnits(BarmarkRow.UnitWeight * convertedValue, ref convertedValue);
                barmark.UnitWeight = convertedValue;
                barmark.AlternateSize = BarmarkRow.AlternateSize;
                barmark.EndTreatment1 = BarmarkRow.EndTreatment1;
                barmark.EndTreatment2 = BarmarkRow.EndTreatment2;
                barmark.EndAdjustmentValue1 = BarmarkRow.EndAdjustmentValue1;
                barmark.EndAdjustmentValue2 = BarmarkRow.EndAdjustmentValue2;
                barmark.LengthFormula = BarmarkRow.LengthFormula;
                barmark.Coating = BarmarkRow.Coating;
            }
            else
            {
                // A missing barmark raises MmException, as in GetBarmark.
                throw (new MmException(string.Format(CultureInfo.InvariantCulture, "Error in retrieving barmark {0}.", bm)));
            }
        }
        /// <summary>
        /// Deletes the Barmark from database
        /// </summary>
        /// <param name="bm">The Barmark to be deleted.</param>
        public void DeleteBarmark(string bm)
        {
            // The filter uses only the barmark, with no job number, so matching rows under any job
            // are deleted. The name goes through DoubleQuotes before it is placed in the filter.
            string filter = string.Format(CultureInfo.InvariantCulture, "Barmark='{0}'", DoubleQuotes(bm));
            System.Data.DataRow[] barmarkrows = MmDataSet.BarmarkTable.Select(filter);

            // A barmark with no rows throws before anything is deleted.
            if (barmarkrows == null || barmarkrows.Length == 0)
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Error in deleting barmark {0}.", bm));
            }
            // DataRow.Delete flags saved rows for deletion and drops rows that were never saved.
            // The BarmarkCoupler and ShapeCode rows are not touched.
            for (var i = 0; i < barmarkrows.Length; i++)
            {
                ((MaterialDataSet.BarmarkTableRow)barmarkrows[i]).Delete();
            }
            // During a batch the deletions stay pending until the caller writes the table.
            if (IsUpdateInAction) return;
            MmDataSet.UpdateBarmarkTable();
        }
        /// <summary>
        /// Gets the shape diagram name for a Barmark
        /// </summary>
        /// <param name="bm">The Barmark to be retrieved</param>
        /// <param name="shapeName">Name of the shape.</param>
        public void GetShapeDiagramName(string bm, ref string shapeName)
        {
            // These four values are distinct bit weights, and each end adds at most one of them.
            // result therefore encodes which ends have a coupler and with which end treatment.
            int CPLT1 = 1;
            int CPLT2 = 2;
            int CPT1 = 4;
            int CPT2 = 8;
            var result = 0;

            MaterialDataSet.BarmarkTableRow counpler = MmDataSet.BarmarkTable.FindByBarmarkJobNumber(bm, Constants.StrJobNumber);
            // A barmark without a coupler row is still named, with the suffix "_0".
            if (counpler != null)
            {
                MaterialDataSet.BarmarkCouplerRow barmarkRow = MmDataSet.BarmarkCoupler.FindByBarmarkIdJobNumber(bm, Constants.StrJobNumber);
                if (barmarkRow != null)
                {
                    // End 1 adds 1 when its treatment is "2" and 4 when it is "1". End 2 adds 2 or
                    // 8 in the same way. A coupler id of 0, or any other treatment, adds nothing.
                    // Example: "2" on end 1 and "1" on end 2, both with coupler ids, gives 1 + 8 =
                    // 9.
                    if (barmarkRow.CouplerPart1Id > 0)
                    {
                        if (barmarkRow.EndTreatment1 == "2")
                            result += CPLT1;
                        else if (barmarkRow.EndTreatment1 == "1")
                            result += CPT1;
                    }
                    if (barmarkRow.CouplerPart2Id > 0)
                    {
                        if (barmarkRow.EndTreatment2 == "2")
                            result += CPLT2;
                        else if (barmarkRow.EndTreatment2 == "1")
                            result += CPT2;
                    }
                }
                // ShapeCodeDisplay is used unless it is blank or "99"; in that case ShapeCode is
                // used. The name is the chosen code, an underscore and the flag sum, for example
                // "21_9". The untrimmed display text goes into the name.
                if (!string.IsNullOrEmpty(counpler.ShapeCodeDisplay.Trim()) && counpler.ShapeCodeDisplay.Trim() != "99")
                {
                    shapeName = counpler.ShapeCodeDisplay + "_" + result.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // When both codes are empty, shapeName keeps the value the caller passed in.
                    if (!string.IsNullOrEmpty(counpler.ShapeCode))
                        shapeName = counpler.ShapeCode + "_" + result.ToString(CultureInfo.InvariantCulture);
                }
            }
            else
            {
                throw new MmException(string.Format(CultureInfo.InvariantCulture, "Barmark {0} is not found.", bm));
            }
        }
        /// <summary>
        /// Updates the Incomplete status at drawing sheet.
        /// </summary>
        /// <param name="dwgsheetId">The Drawing sheet id.</param>
        /// <param name="dimFlag">bool value holds true there is change in incomplete status else false.</param>
        /// <param name="qtyFlag">bool value holds true there is change in quantity status else false.</param>
        public void IsAnyIncompleteBarsetAtDrawingSheet(int dwgsheetId, ref bool dimFlag, ref bool qtyFlag)
        {
            dimFlag = false;
            qtyFlag = false;
            bool isIncomplete = false;

            // Only barsets of this job on the given drawing sheet that are not struck out are
            // checked. The loop stops at the first incomplete one.
            string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND DrawingSheetId='{1}' AND IsStriked='{2}'", Constants.StrJobNumber, dwgsheetId, false);
            System.Data.DataRow[] barsetrows = MmDataSet.Barset.Select(filter);

            if (barsetrows != null && barsetrows.Length > 0)
            {
                for (int i = 0; i < barsetrows.Length; i++)
                {
                    if (((MaterialDataSet.BarsetRow)barsetrows[i]).IsIncomplete)
                    {
                        isIncomplete = true;
                        break;
                    }
                }
            }
            // Both flags always receive the same value, true exactly when an incomplete barset was
            // found.
            dimFlag = qtyFlag = isIncomplete;
        }
        /// <summary>
        /// Updates the Incomplete status at Schedule.
        /// </summary>
        /// <param name="dimFlag">bool value holds true there is change in incomplete status else false.</param>
        /// <param name="qtyFlag">bool value holds true there is change in quantity status else false.</param>
        public void IsAnyIncompleteBarsetAtSchedule(ref bool dimFlag, ref bool qtyFlag)
        {
            dimFlag = false;
            qtyFlag = false;
            bool isIncomplete = false;

            // Same check as the drawing-sheet version, but across every non-struck barset of the
            // job.
            string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}'AND IsStriked='{1}'", Constants.StrJobNumber, false);
            System.Data.DataRow[] barsetrows = MmDataSet.Barset.Select(filter);

            if (barsetrows != null && barsetrows.Length > 0)
            {
                for (int i = 0; i < barsetrows.Length; i++)
                {
                    if (((MaterialDataSet.BarsetRow)barsetrows[i]).IsIncomplete)
                    {
                        isIncomplete = true;
                        break;
                    }
                }
            }
            // An empty selection leaves both flags false.
            dimFlag = qtyFlag = isIncomplete;
        }        
    }
}
