using System.Collections;
using System.Runtime.InteropServices;

namespace MaterialManager
{
    /// <summary>
    /// The <c>SegregatedLineNumbers</c> class is useful to segregate line numbers
    /// of dwg sheet.
    /// </summary>
    /// 
    [ComVisible(false)]
    public struct SegregatedLineNumbers
    {
        #region Private data
        /// <summary>
        /// Being a struct, a copy shares the same list reference; changing its contents shows in
        /// every copy.
        /// </summary>
        private int dwgSheetId;
        /// <summary>
        /// Null until set; callers must assign a list before adding line numbers.
        /// </summary>
        private ArrayList linesNosForSegregation;
        #endregion

        public int DwgSheetId
        {
            get { return dwgSheetId; }
            set { dwgSheetId = value; }
        }

        public ArrayList LinesNosForSegregation
        {
            get { return linesNosForSegregation; }
            set { linesNosForSegregation = value; }
        }

    }
}
