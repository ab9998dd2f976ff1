/*
 * Loads offcut rows from a comma-separated text file into a typed data table, one row per line.
 * ReadOffCutDataFromFile checks the file name and whether the file exists. It then passes each
 * line to GetDataList, which picks a splitter from the file's extension, and each resulting field
 * array to AddOffCutDataRow, which parses the fields and appends the row. An optional first line
 * marks a versioned file: the first two lines are then skipped and every data row must carry six
 * fields instead of four. Outcomes come back as EFileIoResult values, and unexpected exceptions
 * are rewrapped as CuttingStockOptimiserException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CuttingStockOptimiser.OffcutViewer.Data;
using CuttingStockOptimiser.OffcutViewer.Properties;

namespace CuttingStockOptimiser.OffcutViewer.Helpers
{
    public class FileService
    {
        /// <summary>
        /// Field count of a plain row: grade, size, length, quantity.
        /// </summary>
        private const long OffCutLengthDataCount = 4;
        /// <summary>
        /// Field count when tag mark and total weight follow the four base fields; required once
        /// the file declares a version, accepted otherwise.
        /// </summary>
        private const long OffCutLengthDataCountForTagMarkAndTotalWgt =6;
        /// <summary>
        /// Returns the first non-success result it meets and stops reading there; on Success the
        /// table holds every data row. The method only ever sets isOffCutContainsVersion to true,
        /// so an incoming true already makes the first two lines count as header lines.
        /// </summary>
        internal static EFileIoResult ReadOffCutDataFromFile(CsoUiDataSet.OffcutDataTable offCutTable, string filename ,  CsoDimensionUnitType dimensionUnit ,  ref bool isOffCutContainsVersion)
        {
            try
            {
                // Cleared before validation so even an early failure leaves the caller an empty
                // table rather than rows from an earlier load.
                offCutTable.Clear();
                if (string.IsNullOrEmpty(filename))
                {
                    return EFileIoResult.InvalidFileName;
                }
                // A name without an extension passes here, but GetDataList then finds no format
                // for it, so any line it reads comes back InvalidFileFormat.
                if (Path.HasExtension(filename) && !string.Equals(Path.GetExtension(filename), Resource.CSVFileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    return EFileIoResult.InvalidFileFormat;
                }
                if (!File.Exists(filename))
                {
                    return EFileIoResult.FileNotFound;
                }
                using (StreamReader streamReader = new StreamReader(filename))
                {
                    // Counts physical lines from 1, blank lines included, so the header positions
                    // checked below refer to raw line numbers.
                    int i= 1;
                    string line;
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        string[] dataList;
                        EFileIoResult eFileIOResult = GetDataList(filename, line, out dataList);
                        // NoDataFound means the format has no splitter; such a line is skipped and
                        // only advances i.
                        if (eFileIOResult != EFileIoResult.NoDataFound)
                        {
                            if (eFileIOResult != EFileIoResult.Success)
                            {
                                return eFileIOResult;
                            }
                            if(i==1 && line.Contains(Resource.isFileContainVersionInfo)) 
                            {
                                isOffCutContainsVersion = true;
                            }
                            else if (!isOffCutContainsVersion || (i != 1 && i != 2))
                            {
                                if(dataList != null)
                                {
                                    eFileIOResult = AddOffCutDataRow(offCutTable, dimensionUnit, dataList, isOffCutContainsVersion);
                                }
                                if (eFileIOResult!=EFileIoResult.Success)
                                {
                                    return eFileIOResult;
                                }
                            }
                        }
                        i++;
                    }
                }
                // A readable file with no data rows, for example one holding only the two header
                // lines, reports NoOffcutData.
                return offCutTable.Rows.Count == 0 ? EFileIoResult.NoOffcutData : EFileIoResult.Success;
            }
            catch (Exception e)
            {
                // Only an error whose message contains the resource text for inaccessible files
                // becomes a result code; every other exception propagates wrapped.
                if (e.Message.Contains(Resource.Error_File_CannotAccess))
                {
                    return EFileIoResult.FileNotAccessible;
                }
                throw new CuttingStockOptimiserException(e.Message, e);
            }
            finally
            {
                // Runs on every exit, including early returns, so rows added before a failure are
                // committed as unchanged rather than left pending.
                offCutTable.AcceptChanges();
            }
        }

        private static EFileIoResult GetDataList(string filename, string dataLine, out string[] dataList)
        {
            try
            {
                // The format is derived from the name again for every line; with no extension the
                // empty default maps to EFileFormat.None.
                var fileFormat = GetFileFormatFromFileName(filename);
                dataList = null;
                return fileFormat == EFileFormat.None ? EFileIoResult.InvalidFileFormat : GetDataList(fileFormat, dataLine, out dataList);
            }
            catch (Exception e)
            {
                 throw new CuttingStockOptimiserException(e.Message, e);
            }
        }

        private static EFileFormat GetFileFormatFromFileName(string filename)
        {
            return GetFileFormatFromFileName(filename, string.Empty);
        }

        private static EFileFormat GetFileFormatFromFileName(string filename, string defaultFileFormat)
        {
            return GetFileFormatFromFileExtension(Path.HasExtension(filename) ? Path.GetExtension(filename) : GetFileExtensionFromFileFormat(defaultFileFormat));
        }

        /// <summary>
        /// Returns the CSV extension for the CSV format name and passes the Excel extension string
        /// through unchanged; any other input, including the empty default, gives an empty string.
        /// </summary>
        private static string GetFileExtensionFromFileFormat(string fileFormatString)
        {
            string fileExtension = string.Empty;
            if (fileFormatString.Equals(Resource.CSVFileFormat, StringComparison.OrdinalIgnoreCase))
            {
                fileExtension = Resource.CSVFileExtension;

            }
            else if (fileFormatString.Equals(Resource.ExcelFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                fileExtension = Resource.ExcelFileExtension;

            }
            return fileExtension;
        }

        private static EFileFormat GetFileFormatFromFileExtension(string fileExtension)
        {
            if (fileExtension.Equals(Resource.CSVFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                return EFileFormat.CsvFileFormat;
            }
            if (fileExtension.Equals(Resource.XMLFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                return EFileFormat.XmlFileFormat;
            }
            return fileExtension.Equals(Resource.ExcelFileExtension, StringComparison.OrdinalIgnoreCase) ? EFileFormat.ExcelFileFormat : EFileFormat.None;
        }
        
        private static EFileIoResult GetDataList(EFileFormat fileFormat, string dataLine, out string[] outputList)
        {
            outputList = null;
            try
            {
                List<string> dataList = null;
                switch (fileFormat)
                {
                    
                    // Text lines split on tabs and CSV lines on commas; tabs are stripped from
                    // both ends first in both cases.
                    case EFileFormat.TextFileFormat:
                        dataList = dataLine.TrimStart('\t').TrimEnd('\t').Split('\t').ToList();
                        break;
                    case EFileFormat.CsvFileFormat:
                        dataList = dataLine.TrimStart('\t').TrimEnd('\t').Split(',').ToList();
                        break;
                }
                // Formats other than text and CSV, such as XML or Excel, leave the list null.
                if (dataList == null)
                {
                    return EFileIoResult.NoDataFound;
                }
                // Empty fields at either end are dropped, so ",A,B," becomes A and B; a blank line
                // or one made only of separators empties the list, and First() then throws
                // InvalidOperationException, reported as InvalidDataFormat.
                while (dataList.First().Length == 0)
                {
                    dataList.Remove(dataList.First());
                }
                while (dataList.Last().Length == 0)
                {
                    dataList.Remove(dataList.Last());
                }
                List<string> trimedList = dataList.Select(item => item.TrimStart().TrimEnd()).ToList();
                // An empty or whitespace-only field between values, as in "A, ,B", rejects the
                // whole line.
                if (trimedList.Any(row => row.Length == 0))
                {
                    return EFileIoResult.InvalidDataFormat;
                }
                outputList = trimedList.ToArray();
                return EFileIoResult.Success;
            }
            catch (InvalidOperationException)
            {
                return EFileIoResult.InvalidDataFormat;
            }
            catch (CuttingStockOptimiserException e)
            {
                throw new CuttingStockOptimiserException(e.Message, e);
            }
        }
        
        private static EFileIoResult AddOffCutDataRow(CsoUiDataSet.OffcutDataTable offCutTable,  CsoDimensionUnitType dimensionUnit, IReadOnlyList<string> dataList, bool isOffCutContainsVersion)
        {
            // Fields are read in the order grade, size, length, quantity, then tag mark and total
            // weight. Parse failures clear the table, dropping earlier rows along with the bad
            // one, while the field-count checks return without clearing.
            CsoUiDataSet.OffcutRow dr = (CsoUiDataSet.OffcutRow)offCutTable.NewRow();
            if (dataList.Count != OffCutLengthDataCount && dataList.Count != OffCutLengthDataCountForTagMarkAndTotalWgt)
            {
                return EFileIoResult.InvalidDataFormat;
            }
            if (dataList.Any(string.IsNullOrEmpty))
            {
                offCutTable.Clear();
                return EFileIoResult.InvalidDataFormat;
            }
            dr.Grade = dataList[0];
            dr.Size = dataList[1];
            long length;
            // Length goes through UnitsManager.GetDimension, so in imperial units a value like
            // 10'-6" is stored as 3200 millimetres.
            if (UnitsManager.GetDimension(dataList[2],  dimensionUnit , out length) != EResult.Success)
            {
                offCutTable.Clear();
                return EFileIoResult.InvalidDataFormat;
            }
            dr.Length = length;

            long qty;
            if (!Int64.TryParse(dataList[3], out qty))
            {
                offCutTable.Clear();
                return EFileIoResult.InvalidDataFormat;
            }
            dr.Qty = qty;
            // Without a version header, the last two fields of a six-field row are ignored and
            // defaults are stored instead.
            if(isOffCutContainsVersion)
            {
                if (dataList.Count != OffCutLengthDataCountForTagMarkAndTotalWgt)
                {
                    return EFileIoResult.InvalidDataFormat;
                }
                dr.TagMark = dataList[4];
                double totalWeight;
                // Invariant culture with thousands separators allowed, so "1,234.5" parses as
                // 1234.5 whatever the machine's locale.
                if (!Double.TryParse(dataList[5], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out totalWeight))
                {
                    offCutTable.Clear();
                    return EFileIoResult.InvalidDataFormat;
                }
                dr.TotalWeight = totalWeight;  
            }
            else
            {
                dr.TagMark = string.Empty;
                dr.TotalWeight = 0;
            }		
            offCutTable.AddOffcutRow(dr);
            return EFileIoResult.Success;
        }
    }
}
