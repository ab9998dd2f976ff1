using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// This class should encapsulate the access methods available for Member rows
    /// in the MaterialDataSet class defined in MaterialDataSet.xsd.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("3BA061E2-AFFE-47CA-925A-77E56702D6FB"), ProgId("DataManager.MemberReader.25.0"), ComVisible(true)]
    public class MemberReader : IDataTableReader
    {
        private MaterialDataManager _dataMgr;
        private MaterialDataSet.MemberDataTable _memberTable;

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns></returns>
        public int ItemCount
        {
            get
            {
                return this.MemberTable.Rows.Count;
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
        /// Gets the Member table.
        /// </summary>
        /// <value>The Member table.</value>
        private MaterialDataSet.MemberDataTable MemberTable
        {
            get { return this._memberTable; }
        }

        /// <summary>
        /// Sets the data manager.
        /// </summary>
        /// <param name="dm">The dm.</param>
        public void SetDataManager(MaterialDataManager dm)
        {
            this._dataMgr = dm;
            // Must be called first; until then the table is null and ItemCount throws.
            this._memberTable = DataMgr.MmDataSet.Member;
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

                IEnumerable<MaterialDataSet.MemberRow> sortedList;

                if (sortByUIIndex)
                {
                    // The sort order decides which row an index names; the sort is repeated on
                    // each call.
                    sortedList = this.MemberTable.OrderBy(memberRow => memberRow.UIIndex);
                }
                else
                {
                    sortedList = this.MemberTable.OrderBy(memberRow => memberRow.MemberId);
                }

                // On an empty table item stays null. ElementAt throws for an index out of range,
                // and that error is wrapped as MmException.
                if (sortedList.Count() > 0)
                {
                    MmMember mmMember = new MmMember();
                    MaterialDataSet.MemberRow memberRow = sortedList.ElementAt(index);
                    if(memberRow == null)
                    {
                        return;
                    }

                    // Typed column getters throw StrongTypingException on DBNull, and that is also
                    // wrapped as MmException.
                    mmMember.ConcreteGrade = memberRow.ConcreteGrade;
                    mmMember.Description = memberRow.Description;
                    mmMember.GroupName = memberRow.GroupName;
                    mmMember.JobNumber = memberRow.JobNumber;
                    mmMember.MemberId = memberRow.MemberId;
                    mmMember.MemberTitle = memberRow.MemberTitle;
                    mmMember.MemberLevel = memberRow.MemberLevel;
                    mmMember.ModelName = memberRow.ModelName;
                    mmMember.StructureType = memberRow.StructureType;
                    mmMember.UniqueId = memberRow.UniqueId;
                    mmMember.Multiplier = memberRow.Multiplier;
                    mmMember.UiIndex = memberRow.UIIndex;

                    item = mmMember;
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
