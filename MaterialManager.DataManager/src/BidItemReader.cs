using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// This class should encapsulate the access methods available for Bid Item rows
    /// in the MaterialDataSet class defined in MaterialDataSet.xsd.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("CE73A415-D76E-4EAA-989C-D1A81520DFB6"), ProgId("DataManager.BidItemReader.25.0"), ComVisible(true)]
    public class BidItemReader : IDataTableReader
    {
        private MaterialDataManager dataMgr;
        private MaterialDataSet.BidItemDataTable bidItemTable;

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns></returns>
        public int ItemCount
        {
            get
            {
                return this.BidItemTable.Rows.Count;
            }
        }

        /// <summary>
        /// Gets the data mgr.
        /// </summary>
        /// <value>The data mgr.</value>
        private MaterialDataManager DataMgr
        {
            get { return this.dataMgr; }
        }

        /// <summary>
        /// Gets the bid item table.
        /// </summary>
        /// <value>The bid item table.</value>
        private MaterialDataSet.BidItemDataTable BidItemTable
        {
            get { return this.bidItemTable; }
        }

        /// <summary>
        /// Sets the data manager.
        /// </summary>
        /// <param name="dm">The dm.</param>
        public void SetDataManager(MaterialDataManager dm)
        {
            this.dataMgr = dm;
            // Must be called before any other member; until then the table is null and ItemCount
            // throws NullReferenceException.
            this.bidItemTable = DataMgr.MmDataSet.BidItem;
        }

        /// <summary>
        /// Gets the item at.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public void GetItemAt(int index, ref object item)
        {
            GetItemAt(false, index, ref item);
        }

        /// <summary>
        /// Gets the item at.
        /// </summary>
        /// <param name="sortByUIIndex">if set to <c>true</c> [sort by UI index].</param>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public void GetItemAt(bool sortByUIIndex, int index, ref object item)
        {
            try
            {
                item = null;

                IEnumerable<MaterialDataSet.BidItemRow> sortedList;

                if(sortByUIIndex)
                {
                    // Positions follow the chosen key, so the same index names different rows in
                    // the two modes, and the sort is redone on every call.
                    sortedList = this.BidItemTable.OrderBy(bidItemRow => bidItemRow.UIIndex);
                }
                else
                {
                    sortedList = this.BidItemTable.OrderBy(bidItemRow => bidItemRow.BidItemId);
                }

                // On an empty table item stays null; an index outside 0..count-1 makes ElementAt
                // throw, and that error reaches the caller as MmException.
                if (sortedList.Count() > 0)
                {
                    MmBidItem mmBidItem = new MmBidItem();
                    MaterialDataSet.BidItemRow bidItemRow = sortedList.ElementAt(index);

                    if(bidItemRow == null)
                    {
                        return;
                    }

                    mmBidItem.Availability = bidItemRow.Availability;
                    mmBidItem.BidItem = bidItemRow.BidItem;
                    mmBidItem.Description = bidItemRow.Description;
                    mmBidItem.DetailedWeight = bidItemRow.DetailedWeight;
                    mmBidItem.EstimatedWeight = bidItemRow.EstimatedWeight;
                    mmBidItem.Status = bidItemRow.Status;
                    mmBidItem.UIIndex = bidItemRow.UIIndex;
                    mmBidItem.BidItemId = bidItemRow.BidItemId;
                    mmBidItem.DefaultProposedBillingCodeId = bidItemRow.DefaultProposedBillingCodeId;
                    mmBidItem.JobNumber = bidItemRow.JobNumber;

                    item = mmBidItem;
                }
            }
            catch (System.Exception dmEx)
            {
                // Every failure, including an index out of range, is wrapped in MmException with
                // the original kept as the inner exception.
                throw new MmException(dmEx.Message, dmEx);
            }
        }
    }
}
