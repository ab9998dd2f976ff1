/*
 * Holds header, footnote and formatting values as plain auto-properties with no checks, so every
 * string starts as null and DrawingDefaultInfo starts false until a COM client sets them through
 * IMmCsfInputData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmCsfInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("D71E9E4A-7D85-4B1D-988C-FD66F48A486C")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmCsfInputData.25.0")]
    public class MmCsfInputData : IMmCsfInputData
    {
        public string JobNo { get; set; }
        public string JobName { get; set; }
        public string Customer { get; set; }
        public string DrawingNo { get; set; }
        public string DrawnBy { get; set; }
        public string Location { get; set; }
        public string MaterialFor { get; set; }
        public string Revised { get; set; }
        public string Date { get; set; }
        public string FootNote1 { get; set; }
        public string FootNote2 { get; set; }
        /// <summary>
        /// This is the only bool here; the flag-like settings below are kept as strings instead.
        /// </summary>
        public bool DrawingDefaultInfo { get; set; }
        public string ProdOutputSettings { get; set; }
        /// <summary>
        /// Kept as text exactly as set; this class neither parses nor validates it.
        /// </summary>
        public string UseDashForInches { get; set; }
        public string ShowZeroFeet { get; set; }
        public string ShowZeroInches { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }

        /// <summary>
        /// Must stay public and parameterless so COM activation can construct the object.
        /// </summary>
        public MmCsfInputData()
        {
        }
    }
}
