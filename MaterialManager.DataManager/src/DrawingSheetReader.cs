using System.Runtime.InteropServices;



namespace MaterialManager.DataManager
{
    /// <summary>
    /// This class should encapsulate the access methods available for
    /// DrawingSheet rows in the Material class defined in Material.xsd.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("9E1D830C-40E0-4493-9019-37AA549B70BA"), ProgId("DataManager.DrawingSheetReader.25.0"), ComVisible(true)]
    public class DrawingSheetReader : IDataTableReader
    {
        private MaterialDataManager _dataMgr;
        private MaterialDataSet.DrawingSheetDataTable _dwgSheetTable;

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <returns></returns>
        public int ItemCount
        {
            get
            {
                return this.DrawingSheetTable.Rows.Count;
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
        /// Gets the drawing sheet table.
        /// </summary>
        /// <value>The drawing sheet table.</value>
        private MaterialDataSet.DrawingSheetDataTable DrawingSheetTable
        {
            get { return this._dwgSheetTable; }
        }

        /// <summary>
        /// Sets the data manager.
        /// </summary>
        /// <param name="dm">The dm.</param>
        public void SetDataManager(MaterialDataManager dm)
        {
            this._dataMgr = dm;
            // Must be called before use; until then the table is null.
            this._dwgSheetTable = DataMgr.MmDataSet.DrawingSheet;
        }

        /// <summary>
        /// Gets the item at.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public void GetItemAt(int index, ref object item)
        {
            item = null;

            // Unlike the other readers, rows are taken in table order with no sort and no
            // try/catch, so an index out of range surfaces as the raw IndexOutOfRangeException.
            if (DrawingSheetTable.Rows.Count > 0)
            {
                MmDrawingSheet mmDrawingSheet = new MmDrawingSheet();
                MaterialDataSet.DrawingSheetRow dwgSheetRow = (MaterialDataSet.DrawingSheetRow)DrawingSheetTable.Rows[index];

                mmDrawingSheet.JobNumber = dwgSheetRow.JobNumber;
                mmDrawingSheet.DrawingFileId = dwgSheetRow.DrawingFileId;
                mmDrawingSheet.DrawingSheetId = dwgSheetRow.DrawingSheetId;
                mmDrawingSheet.DrawingSheetNo = dwgSheetRow.DrawingSheetNo;
                // Nullable columns go through the indexer and ToString so DBNull becomes an empty
                // string; the dates use typed getters and would throw on DBNull.
                mmDrawingSheet.Description = dwgSheetRow["Description"].ToString();
                mmDrawingSheet.CheckedBy = dwgSheetRow["CheckedBy"].ToString();
                // ToShortDateString uses the current culture, so the text format depends on the
                // machine's regional settings.
                mmDrawingSheet.CheckedDate = dwgSheetRow.CheckedDate.ToShortDateString();
                mmDrawingSheet.DrawnBy = dwgSheetRow["DrawnBy"].ToString();
                mmDrawingSheet.DrawnDate = dwgSheetRow.PreparedDate.ToShortDateString();
                mmDrawingSheet.IssueStatus = dwgSheetRow.IssueStatus;
                mmDrawingSheet.IsLocked = dwgSheetRow.IsLocked;
                mmDrawingSheet.LockedReason = dwgSheetRow["LockedReason"].ToString();
                mmDrawingSheet.ModelName = dwgSheetRow["ModelName"].ToString();
                mmDrawingSheet.VersionNo = dwgSheetRow.VersionNo;
                mmDrawingSheet.SortOrder = dwgSheetRow["SortOrder"].ToString();
                mmDrawingSheet.RevisionLevel = dwgSheetRow.RevisionLevel;
                mmDrawingSheet.IssueType = dwgSheetRow["IssueType"].ToString();
                // Get Total Weight of the drawing sheet
                double totalWeight = 0.0;
                // The total is taken by sheet number; if the manager leaves the ref value
                // unchanged, 0.0 is reported.
                DataMgr.GetTotalWeightOfDrawingSheet(dwgSheetRow.DrawingSheetNo, ref totalWeight);
                mmDrawingSheet.TotalWeight = totalWeight;

                item = mmDrawingSheet;
            }
        }

        /// <summary>
        /// The sort flag is ignored; the order is always the table's row order.
        /// </summary>
        public void GetItemAt(bool sortByUIIndex, int index, ref object item)
        {
            GetItemAt(index, ref item);
        }
    }
}
