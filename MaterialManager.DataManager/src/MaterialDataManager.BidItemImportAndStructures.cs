/*
 * Keeps the job's bid item and bid structure tables in the in-memory MaterialDataSet in step with
 * configuration, with an external delimited file, and with the bar data that refers to them.
 * Importing starts at the configuration gates and goes through ReadBidItemFile and its blank-row
 * filter. It then marks each stored bid item available or not, deletes unavailable ones that no
 * bar uses, and finally updates or adds one bid item per file row. Lookups filter rows by the job
 * number held in Constants.StrJobNumber. Each write pushes its table to the store at once unless
 * IsUpdateInAction is true. Deleting a bid structure first points barsets and schedule line
 * barsets to UNASSIGNED, then renumbers the indexes, and only then removes the row.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MaterialManager.DataManager.Properties;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        #region BidItem

        /// <summary>
        /// Fills the caller's bid item from the single row of this job that has the given id. With
        /// no match, or with more than one, every copied field is reset to empty, zero or false, so
        /// none of the caller's old values for those fields survive. JobNumber is not touched in
        /// either branch.
        /// </summary>
        public void GetBidItem(int bidItemId, ref MmBidItem bidItem)
        {
            // The id is written in quotes. DataTable filter expressions convert the string to the
            // column's type when comparing, so '5' matches id 5.
            string filter = string.Format(CultureInfo.InvariantCulture, "BidItemId='{0}' AND JobNumber='{1}'", bidItemId, Constants.StrJobNumber);

            DataRow[] selectedRows = MmDataSet.BidItem.Select(filter);

            // Only an exact single match is copied. Two rows with the same id in one job fall to
            // the reset branch.
            if (selectedRows != null && selectedRows.Length == 1)
            {
                var bidItemRow = (MaterialDataSet.BidItemRow)selectedRows[0];
                bidItem.BidItem = bidItemRow.BidItem;
                bidItem.DefaultProposedBillingCodeId = bidItemRow.DefaultProposedBillingCodeId;
                bidItem.Description = bidItemRow.Description;
                bidItem.DetailedWeight = bidItemRow.DetailedWeight;
                bidItem.EstimatedWeight = bidItemRow.EstimatedWeight;
                bidItem.Status = bidItemRow.Status;
                bidItem.CustomSortIndex = bidItemRow.CustomSortIndex;
                bidItem.Availability = bidItemRow.Availability;
                bidItem.BidItemId = bidItemRow.BidItemId;
                bidItem.UIIndex = bidItemRow.UIIndex;
            }
            else
            {
                bidItem.BidItem = string.Empty;
                bidItem.DefaultProposedBillingCodeId = 0;
                bidItem.Description = string.Empty;
                bidItem.DetailedWeight = 0;
                bidItem.EstimatedWeight = 0;
                bidItem.Status = 0;
                bidItem.CustomSortIndex = 0;
                bidItem.Availability = false;
                bidItem.BidItemId = 0;
                bidItem.UIIndex = 0;
            }
        }

        /// <summary>
        /// Returns only the bid item name for the id in the current job, or an empty string when no
        /// single row matches.
        /// </summary>
        public string GetBidItem(int bidItemId)
        {
            string bidItem = string.Empty;

            string filter = string.Format(CultureInfo.InvariantCulture, "BidItemId='{0}' AND JobNumber='{1}'", bidItemId, Constants.StrJobNumber);

            DataRow[] selectedRows = MmDataSet.BidItem.Select(filter);

            if (selectedRows != null && selectedRows.Length == 1)
            {
                bidItem = ((MaterialDataSet.BidItemRow)selectedRows[0]).BidItem;
            }

            return bidItem;
        }

        /// <summary>
        /// Get total weight of a bid item.
        /// </summary>
        /// <param name="bidItemId">Id of the bid item to get weight.</param>
        /// <returns>total weight of a bid item.</returns>
        public double GetTotalWeightofBidItem(int bidItemId)
        {
            // Gathers the bid item's barsets and sums their weight. Any failure, including one
            // from the lookups, is rethrown as MmException with the original as its inner
            // exception.
            try
            {
                MmBarset[] barsets = null;
                GetAllBarsetsOfBidItem(bidItemId, ref barsets, true, false);
                return GetTotalWeightOfBarsets(barsets);
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Gets the total weight of bar sets, in the total weight units (a bid item's or a bid structure's).
        /// </summary>
        /// <param name="barsets">The bar sets, tapered bars included; null for none.</param>
        /// <returns>total weight of the bar sets.</returns>
        private double GetTotalWeightOfBarsets(MmBarset[] barsets)
        {
            // The sum stays unformatted until the end, then passes through the units manager so
            // the result is in total weight units.
            double totalWeight = 0;
            string formattedWeight = string.Empty;

            if (barsets != null)
            {
                foreach (MmBarset barset in barsets)
                {
                    // Struck barsets add nothing. Every other barset adds quantity times its own
                    // multiplier times its member's multiplier times the bar mark's length and
                    // unit weight; for example 2 × 1 × 3 × 5 × 0.5 adds 15 to the total.
                    if (!barset.IsStriked)
                    {
                        MmMember member = new MmMember();
                        GetMember(ref member, barset.MemberId);
                        MmBarmark barmark = new MmBarmark();
                        GetBarmark(barset.Barmark, ref barmark);
                        totalWeight += barset.Quantity * barset.Multiplier * member.Multiplier * barmark.Length * barmark.UnitWeight;
                    }
                }

                // The formatted string is parsed back with the invariant culture, so the returned
                // number carries whatever rounding the formatter applied.
                MmUnitsManager.GetFormattedTotalWeight(totalWeight, ref formattedWeight);
            }

            // A null barset array leaves the string empty and yields 0. An empty array still goes
            // through the formatter with a total of 0.
            if (string.IsNullOrEmpty(formattedWeight))
            {
                return 0;
            }

            return Convert.ToDouble(formattedWeight, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the availability status of a bid item.
        /// </summary>
        /// <param name="bidItemID">Bid Item ID to check the Data Status.</param>
        /// <returns>True if the bid item is available.</returns>
        public bool GetBidItemDataStatus(int bidItemID)
        {
            // Scans all bid item rows for the id, with no job number filter, and reads the
            // Availability of the first match.
            var result = MmDataSet.BidItem.Where(bidItemRow => bidItemRow.BidItemId == bidItemID).
                                     Select(bidItemRow => bidItemRow.Availability);

            // The flag is turned into text and back. A match gives its Availability; no match
            // gives false.
            if (result.Count() > 0)
            {
                return Convert.ToBoolean(result.ElementAt(0).ToString(), CultureInfo.InvariantCulture);
            }

            return false;
        }

        /// <summary>
        /// Returns true at once unless both the bid item feature and the insist setting are on.
        /// Only then are the line's barsets checked, and a line with no barsets also counts as
        /// valid.
        /// </summary>
        public bool DoesSchedLineHasValidBidItem(MaterialDataSet.SchedulePageViewRow schedLine)
        {
            bool isValidBidItem = true;
            bool isBidItemFeatureEnabled = false;
            GetEnableBidItemFeatureConfig(ref isBidItemFeatureEnabled);

            if (!isBidItemFeatureEnabled)
            {
                return isValidBidItem; // no need of checking for validity of bid item as bid item feature in itself is not activated
            }

            bool isBidItemInsistEnabled = false;
            GetInsistBidItemConfig(ref isBidItemInsistEnabled);

            if (!isBidItemInsistEnabled)
            {
                return isValidBidItem; // even though bid item feature is activated, but no need to insist for valid billing code
            }

            // A barset belongs to the line when both LineNo and DrawingSheetId match the schedule
            // line.
            var schedLineBarsets = MmDataSet.ScheduleLineBarset.Where(schedLineBarset => schedLineBarset.LineNo == schedLine.LineNo &&
                                                                      schedLineBarset.DrawingSheetId == schedLine.DrawingSheetId);

            if (schedLineBarsets != null)
            {
                foreach (var schedLinebarset in schedLineBarsets)
                {
                    // Any one failure marks the line invalid and stops the scan. The failures are
                    // an unassigned or unavailable bid item, an unassigned billing code, and the
                    // same three checks on a coupler's bid item and billing code. The coupler
                    // checks run only for coupler parts whose id on the line is above zero, so a
                    // CouplerPart1Id of 0 skips every coupler 1 check.
                    if ((schedLinebarset.BidItemId == UNASSIGNED) ||
                        (!GetBidItemDataStatus(schedLinebarset.BidItemId)) ||
                        (schedLinebarset.BillingCodeId == UNASSIGNEDBILLINGCODE) ||
                        ((schedLine.CouplerPart1Id > 0) && (schedLinebarset.Coupler1BidItemId == UNASSIGNED)) ||
                        ((schedLine.CouplerPart1Id > 0) && (!GetBidItemDataStatus(schedLinebarset.Coupler1BidItemId))) ||
                        ((schedLine.CouplerPart1Id > 0) && (schedLinebarset.Coupler1BillingCodeId == UNASSIGNEDBILLINGCODE)) ||
                        ((schedLine.CouplerPart2Id > 0) && (schedLinebarset.Coupler2BidItemId == UNASSIGNED)) ||
                        ((schedLine.CouplerPart2Id > 0) && (!GetBidItemDataStatus(schedLinebarset.Coupler2BidItemId))) ||
                        ((schedLine.CouplerPart2Id > 0) && (schedLinebarset.Coupler2BillingCodeId == UNASSIGNEDBILLINGCODE)))
                    {
                        isValidBidItem = false;
                        break;
                    }
                }
            }

            return isValidBidItem;
        }

        /// <summary>
        /// Returns billing codeId if exists, else -1
        /// </summary>
        /// <param name="billingCode">billingCode</param>
        /// <returns></returns>
        public int GetValidBillingCode(string billingCode)
        {
            // A linear scan that compares each id's invariant text with the given string by exact
            // ordinal equality. For example "12" matches id 12, while "012" or " 12" match nothing
            // and give -1.
            int billngCodeId = -1;

            for (int index = 0; index < MmDataSet.BillingCode.Count; index++)
            {
                int currentBillingCodeId = MmDataSet.BillingCode[index].BillingCodeId;
                if (currentBillingCodeId.ToString(CultureInfo.InvariantCulture).Equals(billingCode))
                {
                    billngCodeId = MmDataSet.BillingCode[index].BillingCodeId;
                    break;
                }
            }
            return billngCodeId;
        }

        /// <summary>
        /// Imports the bid Item list from specified file. Adds new items from the list to ui and deletes the old items that are not in the list.
        /// </summary>
        /// <param name="displayWarning">True to display failure warning message.</param>
        /// <returns>True if successfully synchronized with the bid item file.</returns>
        public bool ImportBidItemFromFile(bool displayWarning, ref string fileName, ref bool fileReadSuccess)
        {
            // Convenience overload that always allows the failure message box while the file is
            // read.
            return ImportBidItemFromFile(displayWarning, ref fileName, true, ref fileReadSuccess);
        }

        /// <summary>
        /// Imports the bid Item list from specified file. Adds new items from the list to ui and deletes the old items that are not in the list.
        /// </summary>
        /// <param name="displayWarning">True to display failure warning message.</param>
        /// <param name="displayFailureMessage">True to display message box about failure.</param>
        /// <returns>True if successfully synchronized with the bid item file.</returns>
        public bool ImportBidItemFromFile(bool displayWarning, ref string fileName, bool displayFailureMessage, ref bool fileReadSuccess)
        {
            // Returns false only when importing is switched off. Every other path that does not
            // throw returns true, including one where the file could not be read; the caller tells
            // these apart through fileReadSuccess.
            try
            {
                // fileReadSuccess is cleared first, so it stays false when import is off or the
                // file cannot be read.
                fileReadSuccess = false;
                if (GetImportBidItemConfig() == false)
                {
                    return false;
                }

                fileName = string.Empty;
                // fileName is passed back even when reading fails, so messages can name the
                // configured path.
                DataTable bidItemTable = ReadBidItemFile(out fileName, displayFailureMessage);
                if (bidItemTable != null)
                {
                    fileReadSuccess = true;
                }

                // This runs before the null check. With no readable table, every stored bid item
                // after the first row is marked unavailable, and those that no bar uses are
                // deleted before the method returns true. Items present in the file stay available
                // and so survive the deletion.
                SetBidItemAvailabilityStatus(bidItemTable);
                DeleteAllBidItemsWithUnavailableStatus();

                // With no table, nothing more is imported and the method still reports success.
                if (bidItemTable == null)
                {
                    return true;
                }

                // Each file row becomes either an update of the bid item with the same name or,
                // when none exists, a new bid item. Either way it is stored as available.
                for (int bidItemsRowCount = 0; bidItemsRowCount < bidItemTable.Rows.Count; bidItemsRowCount++)
                {
                    DataRow bidItemRow = bidItemTable.Rows[bidItemsRowCount];

                    var mmBidItem = new MmBidItem();
                    mmBidItem.Availability = true;
                    string bidItem = bidItemRow["BidItem"].ToString();

                    // Names longer than the BidItem column are cut to its MaxLength and also
                    // written back into the file table; for a limit of 10, "ABCDEFGHIJKL" becomes
                    // "ABCDEFGHIJ". The name lookup below then uses the cut form, which matches
                    // what an earlier import of the same row stored.
                    if (bidItem.Length > MmDataSet.BidItem.BidItemColumn.MaxLength)
                    {
                        bidItem = bidItem.Substring(0, MmDataSet.BidItem.BidItemColumn.MaxLength);
                        bidItemRow["BidItem"] = bidItem;
                    }

                    mmBidItem.BidItem = bidItem;
                    string description = bidItemRow["Description"].ToString();

                    // Descriptions are cut the same way, but only in the new bid item, not in the
                    // file table.
                    if (description.Length > MmDataSet.BidItem.DescriptionColumn.MaxLength)
                    {
                        description = description.Substring(0, MmDataSet.BidItem.DescriptionColumn.MaxLength);
                    }

                    mmBidItem.Description = description;
                    string billingCode = bidItemRow["BillingCode"].ToString();
                    // A billing code not found among the BillingCode rows gives -1 as the default
                    // proposed billing code.
                    mmBidItem.DefaultProposedBillingCodeId = GetValidBillingCode(billingCode);
                    double estimatedWeight = 0;
                    // The quantity cell is converted with the invariant culture, so a decimal
                    // point is expected, and the result becomes EstimatedWeight.
                    object estimatedQuantity = bidItemTable.Rows[bidItemsRowCount]["EstimatedQuantity"];
                    if (estimatedQuantity != null)
                    {
                        estimatedWeight = Convert.ToDouble(estimatedQuantity, CultureInfo.InvariantCulture);
                    }

                    mmBidItem.EstimatedWeight = estimatedWeight;
                    mmBidItem.JobNumber = Constants.StrJobNumber;
                    // GetBidItemId decides between update and add: an id above zero means a bid
                    // item with this name already exists.
                    int bidItemId = GetBidItemId(mmBidItem.BidItem);
                    mmBidItem.BidItemId = bidItemId;

                    if (bidItemId > 0)
                    {
                        UpdateBidItem(mmBidItem, bidItemId);
                    }
                    else
                    {
                        AddBidItem(mmBidItem, ref bidItemId);
                    }
                }

                // The success message names the file and is shown only when displayWarning is
                // true.
                if (displayWarning)
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The bid item list is now fully synchronized\nwith {0}", fileName), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return true;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// True when GetAllBarsetsOfBidItem returns at least one barset for the bid item.
        /// DeleteAllBidItemsWithUnavailableStatus uses it to keep bid items that bars still
        /// reference.
        /// </summary>
        public bool IsBarAssociatedWithBidItem(int bidItemID)
        {
            MmBarset[] barsets = null;
            GetAllBarsetsOfBidItem(bidItemID, ref barsets, true, true);

            if (barsets == null || barsets.Count() == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Removes every bid item row whose Availability is false and that no barset references.
        /// </summary>
        private void DeleteAllBidItemsWithUnavailableStatus()
        {
            // Ids are gathered first and deleted afterwards, so rows are not removed from the
            // table while it is being enumerated.
            ArrayList itemList = new ArrayList();

            foreach (MaterialDataSet.BidItemRow row in MmDataSet.BidItem)
            {
                if (row.Availability == false && !IsBarAssociatedWithBidItem(row.BidItemId))
                {
                    itemList.Add(row.BidItemId);
                }
            }

            if (itemList.Count > 0)
            {
                for (int counter = 0; counter < itemList.Count; counter++)
                {
                    DeleteBidItem(Convert.ToInt32(itemList[counter], CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Overload that shows the warning message boxes.
        /// </summary>
        public DataTable ReadBidItemFile(out string fileName)
        {
            return ReadBidItemFile(out fileName, true);
        }

        /// <summary>
        /// Returns the file's rows as a table, or null when the file is missing or anything in
        /// reading fails. With displayWarning false, both cases stay silent.
        /// </summary>
        public DataTable ReadBidItemFile(out string fileName, bool displayWarning)
        {
            fileName = string.Empty;

            try
            {
                DataTable bidItemFileContent = new DataTable("BidItemFileContent");
                // The configured location is empty when import is off. ExtractFilePath turns the
                // configured value into the path that is tested here.
                string mappedFilePath = GetBidItemFileLocationConfig();
                fileName = ExtractFilePath(mappedFilePath);

                if (!File.Exists(fileName))
                {
                    if (displayWarning)
                    {
                        string customizedMsg = string.Empty;
                        // When the path has no file name part, such as one ending in a separator,
                        // the message shows the whole path; otherwise it shows just the file name.
                        if (string.IsNullOrEmpty(Path.GetFileName(fileName)))
                        {
                            customizedMsg = string.Format(CultureInfo.InvariantCulture, "File could not be located or read\nto populate the bid items list from file\n{0}", fileName);
                        }
                        else
                        {
                            customizedMsg = string.Format(CultureInfo.InvariantCulture, "{0} could not be located or read\nto populate the bid items list from file", Path.GetFileName(fileName));
                        }

                        MessageBox.Show(customizedMsg, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return null;
                }

                // The separator, the column names and their indexes all come from configuration
                // and are handed to FillDataTableFromFile together. Blank bid item rows are
                // dropped afterwards.
                char dataSeperator = GetBidItemFileDataSeperatorConfig();
                string[] dataColumnsName = GetBidItemFileDataColumnsConfig();
                string[] dataOrder = GetBidItemFileDataOrderConfig();
                bidItemFileContent = FillDataTableFromFile(fileName, dataSeperator, dataColumnsName, dataOrder);
                RemoveBlankBidItems(ref bidItemFileContent);
                return bidItemFileContent;
            }
            catch
            {
                // Any exception, whether from configuration or from parsing, is reported as a bad
                // file format and yields null.
                if (displayWarning)
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Configured file {0} is one of incorrect file format. Please configure a file with valid format.", fileName), ProductName);
                }
                return null;
            }
        }

        /// <summary>
        /// Replaces the caller's table with a copy that keeps the same columns but only the rows
        /// whose BidItem still has text after trimming. A row whose BidItem is "  " is dropped, and
        /// a null table is left as it is.
        /// </summary>
        private static void RemoveBlankBidItems(ref DataTable bidItemTable)
        {
            if (bidItemTable == null)
            {
                return;
            }

            // Copy followed by Clear gives an empty table with the same schema.
            DataTable blankRemovedTable = bidItemTable.Copy();
            blankRemovedTable.Clear();

            for (int rowCount = 0; rowCount < bidItemTable.Rows.Count; rowCount++)
            {
                DataRow bidItemTableRow = bidItemTable.Rows[rowCount];
                if (bidItemTableRow["BidItem"].ToString().Trim().Length > 0)
                {
                    DataRow newRow = blankRemovedTable.NewRow();
                    // Copying ItemArray moves the values into the new table, because a DataRow
                    // cannot belong to two tables.
                    newRow.ItemArray = bidItemTableRow.ItemArray;
                    blankRemovedTable.Rows.Add(newRow);
                }
            }

            // AcceptChanges leaves the kept rows in the Unchanged state before the caller's
            // reference is swapped.
            blankRemovedTable.AcceptChanges();
            bidItemTable = blankRemovedTable;
        }

        /// <summary>
        /// Sets Availability on stored bid items. It is true when the file table has a row with the
        /// same name, and false when the file has none or when there is no table at all.
        /// </summary>
        private void SetBidItemAvailabilityStatus(DataTable bidItemFileContent)
        {
            // The loop starts at index 1, so the first row of the BidItem table keeps its current
            // Availability.
            for (int bidItemsRowCount = 1; bidItemsRowCount < MmDataSet.BidItem.Rows.Count; bidItemsRowCount++)
            {
                var row = (MaterialDataSet.BidItemRow)MmDataSet.BidItem.Rows[bidItemsRowCount];
                // The name is passed through BizUtility.DoubleQuote before it is placed inside the
                // quoted filter.
                string filter = string.Format(CultureInfo.InvariantCulture, "BidItem = '{0}'", BizUtility.DoubleQuote(row.BidItem));

                if (bidItemFileContent != null)
                {
                    DataRow[] dataRow = bidItemFileContent.Select(filter);

                    if (dataRow != null && dataRow.Length >= 1)
                    {
                        row.Availability = true;
                    }
                    else
                    {
                        row.Availability = false;
                    }
                }
                else
                {
                    // We are setting all bid item to be unavailable whenever we couldn't able to read the file. 
                    // It is a bigger company controlled file and won't change frequently. 
                    // There by even though wrong we are setting unavailability status in exception cases.
                    // This is for avoiding the issue - If configured file is read and all the bid item which are not in that file to be deleted. If bid item files is not read, and whole configured file not avialble it will create unnecessary delete of items
                    row.Availability = false;
                }
            }

            // The table is saved only when IsUpdateInAction is false.
            if (!IsUpdateInAction)
            {
                MmDataSet.UpdateBidItemTable();
            }
        }

        /// <summary>
        /// Import counts as on only when the bid item feature is enabled and the ImportBidItem
        /// node's UserVal reads "true" in any letter case.
        /// </summary>
        public  bool GetImportBidItemConfig()
        {
            bool importBidItem = false;
            bool enableBidItemFeature = false;
            GetEnableBidItemFeatureConfig(ref enableBidItemFeature);

            //If bid item is configured false then bid item imporing should be automatically disabled.
            if (!enableBidItemFeature)
            {
                return importBidItem;
            }

            // Any other value, including an empty one, leaves import off.
            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem");
            string attribname = "UserVal";
            if (MmConfigManager.GetAttribConfigValue(tokenPath, attribname).ToString().ToUpper(CultureInfo.InvariantCulture) == "TRUE")
            {
                importBidItem = true;
            }

            return importBidItem;
        }

        /// <summary>
        /// Reads the EnableFeature node's UserVal. Only "true", in any letter case, enables the
        /// feature; everything else leaves the flag false.
        /// </summary>
        public void GetEnableBidItemFeatureConfig(ref bool enableBidItemFeature)
        {
            enableBidItemFeature = false;
            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/EnableFeature");
            string attribname = "UserVal";
            if (MmConfigManager.GetAttribConfigValue(tokenPath, attribname).ToString().ToUpper(CultureInfo.InvariantCulture) == "TRUE")
            {
                enableBidItemFeature = true;
            }
        }

        /// <summary>
        /// Insisting on assignment requires the feature to be enabled first, and then the
        /// InsistAssginment setting itself.
        /// </summary>
        public void GetInsistBidItemConfig(ref bool insistBidItem)
        {
            insistBidItem = false;
            bool enableBidItemFeature = false;
            GetEnableBidItemFeatureConfig(ref enableBidItemFeature);

            if (!enableBidItemFeature)
            {
                return;
            }

            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/InsistAssginment");
            string attribname = "UserVal";
            if (MmConfigManager.GetAttribConfigValue(tokenPath, attribname).ToString().ToUpper(CultureInfo.InvariantCulture) == "TRUE")
            {
                insistBidItem = true;
            }
        }

        /// <summary>
        /// Reporting bars with unavailable bid items requires insisting, which in turn requires the
        /// feature, so all three settings must read "true".
        /// </summary>
        public void GetReportUnavailableBidItemConfig(ref bool reportUnavailableBidItem)
        {
            reportUnavailableBidItem = false;
            bool insistBidItem = false;
            GetInsistBidItemConfig(ref insistBidItem);

            if (!insistBidItem)
            {
                return;
            }

            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ReportBarsWithUnavailableBidItem");
            string attribname = "UserVal";
            if (MmConfigManager.GetAttribConfigValue(tokenPath, attribname).ToString().ToUpper(CultureInfo.InvariantCulture) == "TRUE")
            {
                reportUnavailableBidItem = true;
            }
        }

        /// <summary>
        /// Returns the configured file location, or an empty string when import is off.
        /// </summary>
        private  string GetBidItemFileLocationConfig()
        {
            string fileLocation = string.Empty;

            //If bid item is configured false then bid item imporing should be automatically disabled. Hence skiping the file location reading.
            if (!GetImportBidItemConfig())
            {
                return fileLocation;
            }

            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/FileLocation");
            string attribname = "UserVal";
            fileLocation = MmConfigManager.GetAttribConfigValue(tokenPath, attribname);
            return fileLocation;
        }

        /// <summary>
        /// Only the value "tab", compared without regard to case, gives a tab character. Any other
        /// setting gives '\0'.
        /// </summary>
        private  char GetBidItemFileDataSeperatorConfig()
        {
            char fileLocation = '\0';
            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/DataSeperator");
            string attribname = "UserVal";
            if (MmConfigManager.GetAttribConfigValue(tokenPath, attribname).ToLower(CultureInfo.InvariantCulture).Equals("tab", StringComparison.InvariantCultureIgnoreCase))
            {
                fileLocation = '\t';
            }

            return fileLocation;
        }

        /// <summary>
        /// The column names here and their indexes in the next method are read from the same
        /// DataOrder/Field entries, one attribute each.
        /// </summary>
        private string[] GetBidItemFileDataColumnsConfig()
        {
            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/DataOrder/Field");
            string attribname = "Column";
            return MmConfigManager.GetOptionAttribValues(tokenPath, attribname);
        }

        /// <summary>
        /// Returns each Field entry's Index attribute as text.
        /// </summary>
        private string[] GetBidItemFileDataOrderConfig()
        {
            string tokenPath = MmConfigManager.GetXmlTokenPath("Estimate/BidItem/ImportBidItem/DataOrder/Field");
            string attribname = "Index";
            return MmConfigManager.GetOptionAttribValues(tokenPath, attribname);
        }

        /// <summary>
        /// Renumbers the UI index of the bid items when duplicate indexes are found.
        /// The unassigned bid item gets index 0, the others follow in their current order.
        /// </summary>
        public void ResetBidItemUiIndex()
        {
            // Renumbering happens only when there are at least two rows and at least one UIIndex
            // is shared by two rows; otherwise the indexes stay as they are.
            try
            {
                if (MmDataSet == null || MmDataSet.BidItem == null || MmDataSet.BidItem.Rows == null || MmDataSet.BidItem.Rows.Count < 2)
                {
                    return;
                }

                // Rows are grouped by UIIndex, and any group with more than one row counts as a
                // duplicate.
                bool hasDuplicateUiIndex = MmDataSet.BidItem.GroupBy(row => row.UIIndex).Where(group => group.Count() > 1).Count() > 0;
                if (!hasDuplicateUiIndex)
                {
                    return;
                }

                int uiIndex = 0;
                // The row whose name matches the Unassigned resource, in any letter case, is
                // pinned to 0.
                MaterialDataSet.BidItemRow unassignedRow = MmDataSet.BidItem.Where(row => row.BidItem.Equals(Properties.Resources.Unassigned, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (unassignedRow != null)
                {
                    unassignedRow.UIIndex = uiIndex;
                }

                // The other rows are numbered 1, 2, 3 in order of their current UIIndex, and
                // OrderBy keeps tied rows in table order. For example, A at 2, B at 2 and C at 5
                // become A 1, B 2 and C 3.
                foreach (MaterialDataSet.BidItemRow bidItemRow in MmDataSet.BidItem.Where(row => !row.BidItem.Equals(Properties.Resources.Unassigned, StringComparison.InvariantCultureIgnoreCase)).OrderBy(row => row.UIIndex))
                {
                    uiIndex = uiIndex + 1;
                    bidItemRow.UIIndex = uiIndex;
                }
            }
            catch (MmException e)
            {
                // Only MmException is caught and rewrapped. Other exceptions pass through
                // unchanged.
                throw new MmException(e.Message, e);
            }
        }
        #endregion //BidItem

        /// <summary>
        /// Adds a bid structure for the job with a fresh id and returns that id through
        /// bidStructureId. A code already used in the same job throws.
        /// </summary>
        public void AddBidStructure(MmBidStructure bidStructure, ref int bidStructureId)
        {
            try
            {
                int uiIndex = 0;
                if (IsBidStructureExist(bidStructure.JobNumber, bidStructure.Code.ToString()))
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, BidStructure is constrained to be unique. Value '{0},{1}' is already present.", bidStructure.JobNumber, bidStructure.BidStructureId));
                }

                MmDataSet.BidStructure.NewBidStructureRow();
                // The next id comes from BizUtility and is advanced with SetNextId only after the
                // row has been added.
                long id = BizUtility.GetNextId("BidStructureId", MmDataSet);
                bidStructure.BidStructureId = Convert.ToInt32(id);
                // Both indexes come from the row count before the add. With 4 rows,
                // CustomSortIndex becomes 5 and, when the caller left UIIndex at 0, UIIndex
                // becomes 4.
                int customSortIndex = MmDataSet.BidStructure.Rows.Count + 1;

                if (bidStructure.UIIndex == 0)
                {
                    uiIndex = MmDataSet.BidStructure.Rows.Count;
                }
                else
                {
                    uiIndex = bidStructure.UIIndex;
                }

                if (MmDataSet.BidStructure.AddBidStructureRow(bidStructure.JobNumber,
                                                              bidStructure.BidStructureId,
                                                              bidStructure.Code,
                                                              bidStructure.Description,
                                                              bidStructure.EstimatedWeight,
                                                              bidStructure.DetailedWeight,
                                                              bidStructure.Status,
                                                              bidStructure.Availability,
                                                              uiIndex,
                                                              customSortIndex) != null)
                {
                    // bidStructureId is set only when AddBidStructureRow returned a row.
                    BizUtility.SetNextId("BidStructureId", MmDataSet, IsUpdateInAction);
                    bidStructureId = bidStructure.BidStructureId;
                }

                // The table is saved at once unless IsUpdateInAction is true. Any exception is
                // rethrown as MmException.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateBidStructureTable();
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates bid structure details in the bidStructure table.
        /// </summary>
        /// <param name="bidStructure">object containing bid structure details.</param>     
        /// <param name="bidStructureId">bidStructureId that gets updated.</param>
        public void UpdateBidStructure(MmBidStructure bidStructure, int bidStructureId)
        {
            // The row is found by the job number and id inside bidStructure. The bidStructureId
            // argument is used only when the row is missing and a new one is added.
            try
            {
                MaterialDataSet.BidStructureRow row = MmDataSet.BidStructure.FindByJobNumberBidStructureId(bidStructure.JobNumber, bidStructure.BidStructureId);
                if (row != null)
                {
                    // A rename is checked only when the code changes by more than letter case and
                    // the new code is not empty. If another row of the job already has the new
                    // code, the method throws before any field changes.
                    if (!row.Code.Equals(bidStructure.Code, StringComparison.InvariantCultureIgnoreCase) && !string.IsNullOrEmpty(bidStructure.Code))
                    {
                        string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND Code='{1}'", bidStructure.JobNumber, BizUtility.DoubleQuote(bidStructure.Code));
                        DataRow[] bidstructurerows = MmDataSet.BidStructure.Select(filter);

                        if (bidstructurerows != null && bidstructurerows.Length >= 1)
                        {
                            throw new MmException(string.Format(CultureInfo.InvariantCulture, "Column 'JobNumber, BidStructure' is constrained to be unique.  Value '{0}, {1}' can not be updated to '{2}, {3}'.", row.JobNumber, row.Code, bidStructure.JobNumber, bidStructure.Code));
                        }
                    }

                    row.Availability = bidStructure.Availability;
                    row.Code = bidStructure.Code;
                    // A CustomSortIndex of 0 keeps the row's current value; UIIndex below follows
                    // the same rule.
                    if (bidStructure.CustomSortIndex != 0)
                        row.CustomSortIndex = bidStructure.CustomSortIndex;
                    row.Description = bidStructure.Description;
                    row.DetailedWeight = bidStructure.DetailedWeight;
                    row.EstimatedWeight = bidStructure.EstimatedWeight;
                    row.JobNumber = bidStructure.JobNumber;
                    row.Status = bidStructure.Status;
                    if (bidStructure.UIIndex != 0)
                        row.UIIndex = bidStructure.UIIndex;
                }
                else
                {
                    // With no row to update, the structure is added instead. AddBidStructure saves
                    // on its own, so the method returns here.
                    AddBidStructure(bidStructure, ref bidStructureId);
                    return;
                }

                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateBidStructureTable();
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Gets the corresponding BidStructure UI index based on the BidStructure's code.
        /// </summary>
        /// <param name="bidStructure">The code of BidStructure whose index is to get</param>
        /// <returns>Index of the BidStructure - if found; else 0.</returns>
        public int GetBidStructureUIIndex(string bidStructure)
        {
            //for handling recontruction of barset with previous release versions
            //where in barset unassigned should be 0, however, in MMDataset it is 1
            if (string.IsNullOrEmpty(bidStructure) || bidStructure.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                // An empty code, or "UNASSIGNED" in any letter case, gives 0 without searching.
                return 0;
            }

            try
            {
                // The first row that IsValidBidStructureCode accepts for the code supplies the
                // index. With no such row, 0 is returned.
                foreach (MaterialDataSet.BidStructureRow bidStructureRow in MmDataSet.BidStructure.Where(bidStructureNavigationRow => IsValidBidStructureCode(bidStructureNavigationRow, bidStructure)))
                {
                    return bidStructureRow.UIIndex;
                }

                return 0;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes a corresponding bid structure from the bid structure table and resets all the references to it in other tables to unassigned.
        /// </summary>
        /// <param name="bidStructureId">Id of the bid structure that is to be deleted.</param>
        public void DeleteBidStructure(int bidStructureId)
        {
            // Deletes with UI index rearranging switched on.
            DeleteBidStructure(bidStructureId, true);
        }

        /// <summary>
        /// Does nothing when no row of the job has the id, and throws for the unassigned structure.
        /// </summary>
        public void DeleteBidStructure(int bidStructureId, bool RearrangeUIIndex)
        {
            try
            {
                //Get the BidStructre row to delete
                string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId='{0}' And JobNumber='{1}'", bidStructureId, Constants.StrJobNumber);
                DataRow[] bidStructureRows = MmDataSet.BidStructure.Select(filter);
                if (bidStructureRows == null || bidStructureRows.Length == 0)
                {
                    return;
                }

                MaterialDataSet.BidStructureRow bidStructurerow = (MaterialDataSet.BidStructureRow)bidStructureRows[0];

                // A code of "unassigned", in any letter case, cannot be deleted.
                if (bidStructurerow.Code.ToLower(CultureInfo.InvariantCulture) == "unassigned")
                {
                    throw new MmException(string.Format(CultureInfo.InvariantCulture, " BidStructure with code {0} can not be deleted.", bidStructurerow.Code));
                }

                // References in barsets and schedule line barsets are moved to UNASSIGNED before
                // the row is deleted, so no barset keeps the deleted id.
                UpdateBarsetTableForBidStructure(bidStructureId);
                UpdateSchedulelineBarsetTableForBidStructure(bidStructureId);

                // Both index values are read from the row before Delete is called, because a
                // deleted row's current values can no longer be read. Only the UI index
                // rearranging can be switched off; custom sort indexes are always rearranged.
                if (RearrangeUIIndex)
                {
                    ArrangeBidStructureUIIndex(bidStructurerow.UIIndex);
                }
                ArrangeBidStructureCustomIndex(bidStructurerow.CustomSortIndex);

                bidStructurerow.Delete();

                // All three tables are saved together unless IsUpdateInAction is true.
                if (!IsUpdateInAction)
                {
                    MmDataSet.UpdateBidStructureTable();
                    MmDataSet.UpdateBarsetTable();
                    MmDataSet.UpdateScheduleLineBarsetTable();
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Sets BidStructureId to UNASSIGNED on each schedule line barset of the job that uses the
        /// id. It saves only when at least one row changed and IsUpdateInAction is false.
        /// </summary>
        private void UpdateSchedulelineBarsetTableForBidStructure(int bidStructureId)
        {
            try
            {
                string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId='{0}' AND JobNumber='{1}'", bidStructureId, Constants.StrJobNumber);
                DataRow[] scheduleLinebarsetRows = MmDataSet.ScheduleLineBarset.Select(filter);
                if (scheduleLinebarsetRows != null && scheduleLinebarsetRows.Length != 0)
                {
                    for (int index = 0; index < scheduleLinebarsetRows.Length; index++)
                    {
                        ((MaterialDataSet.ScheduleLineBarsetRow)scheduleLinebarsetRows[index]).BidStructureId = UNASSIGNED;
                    }

                    if (!IsUpdateInAction)
                    {
                        MmDataSet.UpdateScheduleLineBarsetTable();
                    }
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Works like the schedule line method, but on the Barset table: matching rows get
        /// UNASSIGNED, and they are saved only when at least one changed and IsUpdateInAction is
        /// false.
        /// </summary>
        private void UpdateBarsetTableForBidStructure(int bidStructureId)
        {
            try
            {
                MaterialDataSet.BarsetDataTable barsetTable = MmDataSet.Barset;
                string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId='{0}' AND JobNumber='{1}'", bidStructureId, Constants.StrJobNumber);
                DataRow[] barsetRows = barsetTable.Select(filter);
                if (barsetRows != null && barsetRows.Length != 0)
                {
                    foreach (DataRow barsetRow in barsetRows)
                    {
                        //updating the value to Unassigned
                        ((MaterialDataSet.BarsetRow)barsetRow).BidStructureId = UNASSIGNED;
                    }

                    if (!IsUpdateInAction)
                    {
                        MmDataSet.UpdateBarsetTable();
                    }
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Gets the corresponding BidStructure code based on the BidStructure's id.
        /// </summary>
        /// <param name="bidStructureId">bidStructureId</param>
        /// <returns>BidStructure - if found; else Empty string.</returns>   
        public string GetBidStructure(int bidStructureId)
        {
            // Returns the code only when exactly one row of the job has the id. No match, or
            // several matches, give an empty string.
            string bidStructure = string.Empty;

            string filter = string.Format(CultureInfo.InvariantCulture, "BidStructureId='{0}' AND JobNumber='{1}'", bidStructureId, Constants.StrJobNumber);
            DataRow[] selectedRows = MmDataSet.BidStructure.Select(filter);
            if (selectedRows == null || selectedRows.Length == 0)
            {
                return bidStructure;
            }

            if (selectedRows.Length == 1)
            {
                bidStructure = ((MaterialDataSet.BidStructureRow)selectedRows[0]).Code;
            }

            return bidStructure;
        }

        /// <summary>
        /// Returns the id for a code in the current job, or 0 when no row, or more than one row,
        /// has that code.
        /// </summary>
        public int GetBidStructureId(string bidStructure)
        {
            int bidStructureId = 0;

            // The code passes through DoubleQuotes before it is placed inside the quoted filter.
            string filter = string.Format(CultureInfo.InvariantCulture, "Code='{0}' AND JobNumber='{1}'", DoubleQuotes(bidStructure), Constants.StrJobNumber);
            DataRow[] selectedRows = MmDataSet.BidStructure.Select(filter);

            if (selectedRows == null || selectedRows.Length == 0)
            {
                return bidStructureId;
            }

            if (selectedRows.Length == 1)
            {
                bidStructureId = ((MaterialDataSet.BidStructureRow)selectedRows[0]).BidStructureId;
            }

            return bidStructureId;
        }

        /// <summary>
        /// To check whether the given BidStructure exists in Bid Structure Table
        /// </summary>
        /// <param name="jobNumber">Job Number</param>
        /// <param name="bidStructure">Bid Structure</param>
        /// <returns>Bool value, if the given Bid Structure Exist then return true else false</returns>
        public bool IsBidStructureExist(string jobNumber, string bidStructure)
        {
            // True when at least one row of the given job has the code. Errors from the filter are
            // rethrown as MmException.
            try
            {
                string filter = string.Format(CultureInfo.InvariantCulture, "JobNumber='{0}' AND Code='{1}' ", jobNumber, BizUtility.DoubleQuote(bidStructure));
                DataRow[] bidstructurerows = MmDataSet.BidStructure.Select(filter);

                if (bidstructurerows == null || bidstructurerows.Length == 0)
                {
                    return false;
                }
                else if (bidstructurerows.Length >= 1)
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }
    }
}
