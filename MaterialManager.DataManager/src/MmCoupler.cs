/*
 * Holds the catalog details of one coupler part as a COM-creatable data object: a job number, a
 * numeric part id and text part number, size, catalog number, description, manufacturer, type, two
 * diameters, display fields and product codes. MmBarmarkCoupler creates one of these in its own
 * constructor and exposes it through its Coupler property. The diameters and the nominal diameter
 * are kept as text, so any numeric use needs parsing by the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8ABC1B80-D8BD-4777-9204-204275A1E017")]
    [ProgId("DataManager.MmCoupler.25.0")]
    public class MmCoupler : IMmCoupler
    {
        private string _JobNumber;
        private int _PartNoId;
        private string _PartNo;
        private string _CouplerSize;
        private string _CatalogNo;
        private string _Description;
        private string _Manufacturer;
        private string _CouplerType;
        private string _Diameter1;
        private string _Diameter2;
        private string _SymbolType;
        private string _LabelData;
        private string _NominalDiameter;

        /// <summary>
        /// Sets every string property to empty except Grade, which is not assigned and so starts
        /// null on a new instance.
        /// </summary>
        public MmCoupler()
        {
            JobNumber = "";
            PartNoId = 0;
            PartNo = "";
            CouplerSize = "";
            CatalogNo = "";
            Description = "";
            Manufacturer = "";
            CouplerType = "";
            Diameter1 = "";
            Diameter2 = "";
            SymbolType = "";
            LabelData = "";
            NominalDiameter = "";
            EndPrepCode = "";
            ProductCode = "";
            ProductDescription = "";
        }

        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }
        public int PartNoId { get => _PartNoId; set => _PartNoId = value; }
        public string PartNo { get => _PartNo; set => _PartNo = value; }
        public string CouplerSize { get => _CouplerSize; set => _CouplerSize = value; }
        public string CatalogNo { get => _CatalogNo; set => _CatalogNo = value; }
        public string Description { get => _Description; set => _Description = value; }
        public string Manufacturer { get => _Manufacturer; set => _Manufacturer = value; }
        public string CouplerType { get => _CouplerType; set => _CouplerType = value; }
        public string Diameter1 { get => _Diameter1; set => _Diameter1 = value; }
        public string Diameter2 { get => _Diameter2; set => _Diameter2 = value; }
        /// <summary>
        /// This is a string, unlike the int SymbolType on MmBarmarkCoupler, so values copied
        /// between the two need converting.
        /// </summary>
        public string SymbolType { get => _SymbolType; set => _SymbolType = value; }
        public string LabelData { get => _LabelData; set => _LabelData = value; }
        public string NominalDiameter { get => _NominalDiameter; set => _NominalDiameter = value; }
        /// <summary>
        /// Grade and the three properties after it are auto-properties with no named field. The
        /// constructor sets the last three but not Grade.
        /// </summary>
        public string Grade { get; set; }
        public string EndPrepCode { get; set; }
        public string ProductCode { get; set; }
        public string ProductDescription { get; set; }
    }
}
