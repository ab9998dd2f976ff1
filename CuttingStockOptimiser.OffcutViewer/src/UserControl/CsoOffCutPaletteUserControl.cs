/*
 * Shows offcut records read from a file in a read-only grid grouped by grade and size.
 * RefreshOffCutList fills a new table through FileService and gives each row a generated tag and a
 * total weight. On success it binds the table to the grid; otherwise it clears the grid and
 * returns an error text from the resources. Weights come first from the UnitWeight dictionary set
 * by the host, then from the XML table loaded in the constructor. The Refresh button runs the same
 * path, and length cells are reformatted for DimensionUnit when drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CuttingStockOptimiser.OffcutViewer.Data;
using CuttingStockOptimiser.OffcutViewer.Helpers;
using DevExpress.XtraGrid.Views.Base;
using CsoDs = CuttingStockOptimiser.OffcutViewer.Data.CsoUiDataSet;
using Rs = CuttingStockOptimiser.OffcutViewer.Properties.Resource;

namespace CuttingStockOptimiser.OffcutViewer.UserControl
{
    public partial class CsoOffCutPaletteUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Fallback unit weights per grade and size, read once from the file passed to the
        /// constructor. GetTotalWeight uses them only when the dictionary gives zero.
        /// </summary>
        private readonly CsoDs.UnitWeightsDataTable _unitWeightData;

        public string OffCutFileName { get; set; }
        public Dictionary<KeyValuePair<string, string>, double> UnitWeight { get; set; } //<TypeSize, Weight>
        public string OffCutTagPrefix { get; set; }
        public CuttingStockOptimiser.CsoDimensionUnitType DimensionUnit { get; set; }
        /// <summary>
        /// Static, so a caption stored by one instance is shared by every instance, and it is what
        /// the button handler uses for its message box.
        /// </summary>
        public static string WindowCaption { get; set; }

        public CsoOffCutPaletteUserControl(string unitWeightFileName)
        {
            InitializeComponent();
            _unitWeightData = new CsoUiDataSet.UnitWeightsDataTable();
            // The XML is read at once, so a missing or unreadable file makes the constructor
            // throw.
            _unitWeightData.ReadXml(unitWeightFileName);
            UnitWeight = new Dictionary<KeyValuePair<string, string>, double>();
        }

        public bool RefreshOffCutList(out string errorMessage, string windowCaption = "")
        {
            CsoUiDataSet.OffcutDataTable dtOffCut = null;

            try
            {
                //Create new OffCut DataTable
                dtOffCut = new CsoUiDataSet.OffcutDataTable();

                if (!string.IsNullOrEmpty(windowCaption))
                {
                    WindowCaption = windowCaption;
                }

                // Read OffCut data
                errorMessage = string.Empty;
                bool isErrorColumnCreated = false;
                var offCutRes = FileService.ReadOffCutDataFromFile(dtOffCut,
                    OffCutFileName, DimensionUnit, ref isErrorColumnCreated);

                // When the reader reports an error column, tagging and weighing are skipped, but
                // the result code alone still decides whether the table is shown.
                if (!isErrorColumnCreated)
                {
                    // Add Offcut Tag and Weight
                    AddOffCutAndTotalWeight(dtOffCut);
                }

                // Display OffCut data
                if (offCutRes == EFileIoResult.Success)
                {
                    gridOffcut.DataSource = dtOffCut;

                    // Group by "Grade" and "Size"
                    gridViewOffcut.ClearGrouping();
                    // Columns 0 and 1 are Grade and Size because of the column order set in the
                    // designer, so reordering the columns there changes the grouping.
                    gridViewOffcut.Columns[0].GroupIndex = 0;
                    gridViewOffcut.Columns[1].GroupIndex = 1;
                    gridViewOffcut.ExpandAllGroups();
                    return true;
                }

                //Clear grid if there is no valid data to show
                gridOffcut.DataSource = null;
                errorMessage = GetErrorMessage(offCutRes);
                return false;
            }
            catch (Exception ex)
            {
                // Any failure, including one from file reading or a weight lookup, is rethrown as
                // a CuttingStockOptimiserException with the same message.
                throw new CuttingStockOptimiserException(ex.Message, ex);
            }
            finally
            {
                dtOffCut?.Dispose();
            }
        }

        private void AddOffCutAndTotalWeight(CsoUiDataSet.OffcutDataTable offCutTable)
        {
            if (offCutTable == null)
            {
                return;
            }

            foreach (var row in offCutTable)
            {
                // Each tag lookup scans the table as updated by earlier rows in this loop, so the
                // numbers rise in row order within one grade and size.
                row.TagMark = GetOffCutTag(row.Grade, row.Size, offCutTable);
                row.TotalWeight = GetTotalWeight(row.Grade, row.Size, row.Length, row.Qty);
            }
        }

        private double GetTotalWeight(string type, string size, long length, long qty)
        {
            var typeSizeKvp = new KeyValuePair<string, string>(type, size);
            // A missing key gives 0 from FirstOrDefault, the same as a stored weight of 0, so both
            // cases fall through to the XML table.
            var weight = UnitWeight.Where((KeyValuePair<KeyValuePair<string, string>, double> row) => row.Key.Equals(typeSizeKvp)).Select(row => row.Value).FirstOrDefault();

            //Get Weight from Xml data if specified grade/size is not present in user data
            if (weight == 0)
            {
                weight = _unitWeightData.Where(row => row.Size.Equals(size) && row.Grade.Equals(type))
                    .Select(row => row.UnitWeight).FirstOrDefault();
            }

            //Result weight is in Kg
            var offcutWeight = weight * length * qty;
            UnitsManager.GetConvertedWeight(offcutWeight, CsoWeightUnitType.Kg, out double weightInKg);
            return weightInKg;
        }

        private string GetOffCutTag(string Grade, string size, CsoUiDataSet.OffcutDataTable offCutTable)
        {
            // Example: prefix "$BTYPE-$BDIAM-", grade "A" and size "12" give the base "A-12-".
            // Existing "A-12-01" and "A-12-03" yield 1 and 3, so the new tag is "A-12-04". With a
            // null or empty base, every existing tag is parsed as a plain number instead.
            var offCutTag = OffCutTagPrefix?.Replace("$BTYPE", Grade);
            offCutTag = offCutTag?.Replace("$BDIAM", size);

            var tagNumbers = string.IsNullOrEmpty(offCutTag) ? offCutTable?.Select(row => Convert.ToInt32(row.TagMark)).ToList() :
                offCutTable?.Where(row => row.TagMark.Contains(offCutTag)).Select(row => Convert.ToInt32(row.TagMark.Replace(offCutTag, ""))).ToList();

            var nextNumber = tagNumbers != null && tagNumbers.Count > 0 ?tagNumbers.Max() + 1 : 1;
            // D2 pads to at least two digits: 4 becomes "04" and 123 stays "123". With a null base
            // the tag is just the number.
            offCutTag += nextNumber.ToString("D2");
            return offCutTag;
        }

        private static string GetErrorMessage(EFileIoResult res)
        {
            try
            {
                // NoDataFound and NoOffcutData share one message. Any other result, including
                // Success, gives an empty string, which the button handler treats as nothing to
                // show.
                switch (res)
                {
                    case EFileIoResult.FileNameIsEmpty:
                        return Rs.Error_File_Name_Offcut_NotSet;
                    case EFileIoResult.FileNotFound:
                        return Rs.Error_File_Name_Offcut_DoesNotExist;
                    case EFileIoResult.InvalidFileFormat:
                        return Rs.Error_File_Name_Offcut_InvalidFileFormat;
                    case EFileIoResult.FileNotAccessible:
                        return Rs.Error_File_Name_Offcut_NotAccessible;
                    case EFileIoResult.NoDataFound:
                    case EFileIoResult.NoOffcutData:
                        return Rs.Error_Offcut_DataNotFound;
                    case EFileIoResult.InvalidDataFormat:
                        return Rs.Error_File_Offcut_InvalidDataFormat;
                    default:
                        return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw new CuttingStockOptimiserException(ex.Message, ex);
            }
        }

        private void simpleButtonRefreshList_Click(object sender, EventArgs e)
        {
            try
            {
                if (!RefreshOffCutList(out var message) && !string.IsNullOrEmpty(message))
                {
                    if (WindowCaption != null)
                    {
                        ShowMessageBox(message, WindowCaption);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CuttingStockOptimiserException(ex.Message, ex);
            }
        }

        private void gridViewOffcut_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColLength)
            {
                // Only the displayed text changes; the cell value stays the raw length.
                e.DisplayText = UnitsManager.GetFormattedDimension(e.CellValue, DimensionUnit, true);
            }
        }

        public static void ShowMessageBox(string message, string caption = "")
        {
            try
            {
                // A null message is shown as empty text, with an OK button and a warning icon.
                MessageBox.Show(message ?? string.Empty, caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                throw new CuttingStockOptimiserException(ex.Message, ex);
            }
        }
    }
}
