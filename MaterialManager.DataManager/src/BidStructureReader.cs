using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// This class should encapsulate the access methods available for Bid Structure rows
	/// in the MaterialDataSet class defined in MaterialDataSet.xsd.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1235FA6A-8625-4BDF-B2BE-AFB75C63F09D"), ProgId("DataManager.BidStructureReader.25.0"), ComVisible(true)]
    public class BidStructureReader : IDataTableReader
    {
        private MaterialDataManager dataMgr;
        private MaterialDataSet.BidStructureDataTable bidStructureTable;

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns></returns>
        public int ItemCount
        {
            get
            {
                return this.BidStructureTable.Rows.Count;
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
        /// Gets the BidStructure table.
        /// </summary>
        /// <value>The BidStructure table.</value>
        private MaterialDataSet.BidStructureDataTable BidStructureTable
        {
            get { return this.bidStructureTable; }
        }

        /// <summary>
        /// Sets the data manager.
        /// </summary>
        /// <param name="dm">The dm.</param>
        public void SetDataManager(MaterialDataManager dm)
        {
            this.dataMgr = dm;
            // Must be called first; until then the table is null and ItemCount or GetItemAt fails.
            this.bidStructureTable = DataMgr.MmDataSet.BidStructure;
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

                IEnumerable<MaterialDataSet.BidStructureRow> sortedList;

                if (sortByUIIndex)
                {
                    sortedList = this.BidStructureTable.OrderBy(bidStructureRow => bidStructureRow.UIIndex);
                }
                else
                {
                    sortedList = this.BidStructureTable.OrderBy(bidStructureRow => bidStructureRow.BidStructureId);
                }

                // The sort is redone on every call; an index out of range throws in ElementAt and
                // is wrapped as MmException. On an empty table item stays null.
                if (sortedList.Count() > 0)
                {
                    MmBidStructure mmBidStructure = new MmBidStructure();
                    MaterialDataSet.BidStructureRow bidStructureRow = sortedList.ElementAt(index);

                    if(bidStructureRow == null)
                    {
                        return;
                    }

                    mmBidStructure.JobNumber = bidStructureRow.JobNumber;
                    mmBidStructure.BidStructureId = bidStructureRow.BidStructureId;
                    mmBidStructure.Code = bidStructureRow.Code;
                    // Read through the indexer and ToString so a DBNull Description becomes an
                    // empty string instead of throwing StrongTypingException.
                    mmBidStructure.Description = bidStructureRow["Description"].ToString();
                    mmBidStructure.EstimatedWeight = bidStructureRow.EstimatedWeight;
                    mmBidStructure.DetailedWeight = bidStructureRow.DetailedWeight;
                    mmBidStructure.Status = bidStructureRow.Status;
                    mmBidStructure.Availability = bidStructureRow.Availability;
                    mmBidStructure.UIIndex = bidStructureRow.UIIndex;
                    mmBidStructure.CustomSortIndex = bidStructureRow.CustomSortIndex;
                    item = mmBidStructure;
                }
            }
            catch (System.Exception dmEx)
            {
                throw new MmException(dmEx.Message, dmEx);
            }
        }

        /// <summary>
        /// Orders by BidStructureId, not UIIndex.
        /// </summary>
        public void GetItemAt(int index, ref object item)
        {
            GetItemAt(false, index, ref item);
        }
    }
}
