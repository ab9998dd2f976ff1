/*
 * Holds the link between one barmark and a coupler part as a COM-creatable data object:
 * identifiers, an end treatment with its length adjustment, a target size, display fields and a
 * nested MmCoupler with the part's own details. The constructor creates that MmCoupler, so Coupler
 * is non-null on a new instance, but the setter accepts null.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0929E64F-D0E4-49A4-854E-E6E4760BFA11")]
    [ProgId("DataManager.MmBarmarkCoupler.25.0")]
    public class MmBarmarkCoupler : IMmBarmarkCoupler
    {
        private string _JobNumber;
        private string _BarmarkId;
        private int _CouplerPartId;
        private string _EndTreatment;
        private double _LengthAdjustment;
        private string _ToSize;
        private MmCoupler _Coupler;
        private int _symbolType;
        private string labelData;

        public MmBarmarkCoupler()
        {
            JobNumber = "";
            BarmarkId = "";
            CouplerPartId = 0;
            EndTreatment = "";
            LengthAdjustment = 0;
            ToSize = "";
            Coupler = new MmCoupler();
            SymbolType = 0;
            labelData = string.Empty;
        }

        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }
        public string BarmarkId { get => _BarmarkId; set => _BarmarkId = value; }
        public int CouplerPartId { get => _CouplerPartId; set => _CouplerPartId = value; }
        public string EndTreatment { get => _EndTreatment; set => _EndTreatment = value; }
        public double LengthAdjustment { get => _LengthAdjustment; set => _LengthAdjustment = value; }
        public string ToSize { get => _ToSize; set => _ToSize = value; }
        public MmCoupler Coupler { get => _Coupler; set => _Coupler = value; }

        /// <summary>
        /// SymbolType is an int here, while MmCoupler.SymbolType is a string. The two are stored
        /// separately, and nothing converts between them or keeps them in step; LabelData is
        /// likewise separate from the coupler's own LabelData.
        /// </summary>
        public int SymbolType { get => _symbolType;  set => _symbolType = value; }
        public string LabelData { get => labelData; set => labelData = value; }

        /// <summary>
        /// The two dimension-name auto-properties are not set in the constructor, so they stay null
        /// until assigned.
        /// </summary>
        public string CouplerEnd1DimName { get; set; }
        public string CouplerEnd2DimName { get; set; }
    }
}
