using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// This class should encapsulate the access methods available for
    /// MaterialRelease rows in the Material class defined in Material.xsd.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("04BAD3BC-FCF5-48E6-B59E-EA125EA2DA7A"), ProgId("DataManager.MaterialReleaseReader.25.0"), ComVisible(true)]
    public class MaterialReleaseReader : IDataTableReader
    {
        private MaterialDataManager _dataMgr;
        private MaterialDataSet.MaterialReleaseDataTable _releaseTable;

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns></returns>
        public int ItemCount
        {
            get
            {
                return this.MaterialReleaseTable.Rows.Count;
            }
        }

        /// <summary>
        /// Gets the data mgr.
        /// </summary>
        /// <value>The data mgr.</value>
        private MaterialDataManager DataMgr
        {
            get { return this._dataMgr; }
        }

        /// <summary>
        /// Gets the material release table.
        /// </summary>
        /// <value>The material release table.</value>
        private MaterialDataSet.MaterialReleaseDataTable MaterialReleaseTable
        {
            get { return this._releaseTable; }
        }

        /// <summary>
        /// Sets the data manager.
        /// </summary>
        /// <param name="dm">The dm.</param>
        public void SetDataManager(MaterialDataManager dm)
        {
            this._dataMgr = dm;
            // Must be called before use; until then ItemCount throws on a null table.
            this._releaseTable = DataMgr.MmDataSet.MaterialRelease;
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

                IEnumerable<MaterialDataSet.MaterialReleaseRow> sortedList;

                if (sortByUIIndex)
                {
                    // The index counts positions in this ordering, by UIIndex or by ReleaseId, and
                    // the sort is repeated on each call.
                    sortedList = this.MaterialReleaseTable.OrderBy(releaseRow => releaseRow.UIIndex);
                }
                else
                {
                    // Sort By Release Id
                    sortedList = this.MaterialReleaseTable.OrderBy(releaseRow => releaseRow.ReleaseId);
                }

                // On an empty table item stays null; an index out of range throws in ElementAt and
                // reaches the caller as MmException.
                if (sortedList.Count() > 0)
                {
                    MmMaterialRelease mmMaterialRelease = new MmMaterialRelease();
                    MaterialDataSet.MaterialReleaseRow releaseRow = sortedList.ElementAt(index);

                    if (releaseRow == null)
                    {
                        return;
                    }

                    mmMaterialRelease.ReleaseNumber = releaseRow.ReleaseNumber;
                    mmMaterialRelease.Name = releaseRow.Name;
                    mmMaterialRelease.ColorCode = releaseRow.ColorCode;
                    mmMaterialRelease.UON = releaseRow.UON;
                    mmMaterialRelease.BidItem = releaseRow.BidItem;
                    mmMaterialRelease.CompanyId = releaseRow.CompanyId;
                    // The date is formatted by MaterialDataManager, so the client receives text
                    // instead of a DateTime.
                    mmMaterialRelease.OrderedDate = MaterialDataManager.GetFormattedOrderedDate(releaseRow.OrderedDate);
                    mmMaterialRelease.SAC = releaseRow.SAC;
                    mmMaterialRelease.ReleaseId = releaseRow.ReleaseId;
                    mmMaterialRelease.JobNumber = releaseRow.JobNumber;
                    mmMaterialRelease.IsOrdered = releaseRow.IsOrdered;
                    mmMaterialRelease.UIIndex = releaseRow.UIIndex;
                    mmMaterialRelease.ColorIndex = releaseRow.ColorIndex;
                    mmMaterialRelease.SubRelease = releaseRow.SubRelease;

                    item = mmMaterialRelease;
                }
            }
            catch (System.Exception dmEx)
            {
                throw new MmException(dmEx.Message, dmEx);
            }
        }

        public void GetItemAt(int index, ref object item)
        {
            GetItemAt(false, index, ref item);
        }
    }
}
