/*
 * Holds one tapered barset record as a COM-creatable data object: a job number, a barset id, a
 * barmark, a drawing sheet id and a range type. The constructor sets all five values to empty or
 * 0, so no string starts null, and the properties pass values through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A0370BA-37CF-40DB-A002-89F40550F8A6")]
    [ProgId("DataManager.MmTaperedBarset.25.0")]
    public class MmTaperedBarset : IMmTaperedBarset
    {
        private string _JobNumber;
        private string _BarsetId;
        private string _Barmark;
        private int _DrawingSheetId;
        private string _TypeOfRange;

        public MmTaperedBarset()
        {
            JobNumber = "";
            BarsetId = "";
            Barmark = "";
            DrawingSheetId = 0;
            TypeOfRange = "";
        }

        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }
        public string BarsetId { get => _BarsetId; set => _BarsetId = value; }
        public string Barmark { get => _Barmark; set => _Barmark = value; }
        public int DrawingSheetId { get => _DrawingSheetId; set => _DrawingSheetId = value; }
        public string TypeOfRange { get => _TypeOfRange; set => _TypeOfRange = value; }
    }
}
