/*
 * Records one barset release: which barset, under which release number and release id, in what
 * quantity, and for which drawing sheet and job. It is exposed to COM through IMmReleasedBarset
 * under a fixed GUID and ProgId, and each property only stores or returns its field.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("98D25765-52C9-413F-9105-2D83091288B4")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmReleasedBarset.25.0")]
    public class MmReleasedBarset : IMmReleasedBarset
    {
        private string _BarsetId;
	    private string _ReleaseNumber;
	    /// <summary>
	    /// A signed int with no check, so zero or negative quantities are stored as given.
	    /// </summary>
	    private int _Quantity;
	    private string _DrawingSheetNo;
	    private string _JobNumber;
        /// <summary>
        /// This numeric release key sits beside the text _ReleaseNumber, and nothing here keeps the
        /// two in step.
        /// </summary>
        private int _ReleaseId;

        /// <summary>
        /// Uses blank strings and zero numbers, so a new record holds no nulls.
        /// </summary>
        public MmReleasedBarset()
        {
            BarsetId = "";
            ReleaseNumber = "";
            Quantity = 0;
            DrawingSheetNo = "";
            JobNumber = "";
            ReleaseId = 0;
        }

        #region IMmReleasedBarset Members

        public string BarsetId
        {
            get { return _BarsetId; }
            set { _BarsetId = value; }
        }

        public string ReleaseNumber
        {
            get { return _ReleaseNumber; }
            set { _ReleaseNumber = value; }
        }

        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        public string DrawingSheetNo
        {
            get { return _DrawingSheetNo; }
            set { _DrawingSheetNo = value; }
        }

        public string JobNumber
        {
            get { return _JobNumber; }
            set { _JobNumber = value; }
        }

        public int ReleaseId
        {
            get { return _ReleaseId; }
            set { _ReleaseId = value; }
        }
        #endregion
    }
}
