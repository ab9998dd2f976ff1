/*
 * Holds one material release as a COM-creatable data object: ids and a release number, a name and
 * codes, ordering state, colour values, descriptive and footnote text, requested dates, flags and
 * a UI index. Every property reads and writes its field directly. The constructor sets only some
 * of the strings. DisplayJobNumber, both descriptions, PlacingTag, SheetNumber, PreparedBy,
 * TagColor, TagCode, BarPaintColor, ReleaseGroupCode, FabricationLocationCode, LocationOnTruck and
 * all four footnotes therefore start null, and callers reading a new instance must allow for that.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AE0B07EA-7F3F-46F3-A59D-61707C49C5F5")]
    [ProgId("DataManager.MmMaterialRelease.25.0")]
    public class MmMaterialRelease : IMmMaterialRelease
    {
        private int _ReleaseId;
        private string _ReleaseNumber;
        private string _Name;
        private string _UON;
        private string _SAC;
        private string _BidItem;
        /// <summary>
        /// The ordered date is kept as text, with no parsing or format check, while the two
        /// requested dates below are DateTime values.
        /// </summary>
        private string _OrderedDate;
        private int _ColorCode;
        private string _CompanyId;
        private bool _IsOrdered;
        private string _JobNumber;
        private string displayJobNumber;
        private string description1;
        private string description2;
        private string placingTag;
        private string sheetNumber;
        private string preparedBy;
        private string tagColor;
        private string tagCode;
        private string barPaintColor;
        private string releaseGroupCode;
        private string fabricationLocationCode;
        /// <summary>
        /// Neither date is set in the constructor, so both start as default(DateTime), the minimum
        /// DateTime value. That cannot be told apart from a stored minimum value.
        /// </summary>
        private DateTime requestedShipDate;
        private DateTime requestedFabricationDate;
        private string locationOnTruck;
        private string footNotes1;
        private string footNotes2;
        private string footNotes3;
        private string footNotes4;
        /// <summary>
        /// IsOrdered, SubContract and ShippedFromJobInventory are not set in the constructor and
        /// start false; ReleaseId and UIIndex start at 0.
        /// </summary>
        private bool subContract;
        private bool shippedFromJobInventory;
        private int uiIndex;
        private string drawingSetNumber;
        private short _ColorIndex;
        private string _subRelease;

        public MmMaterialRelease()
        {
            ReleaseNumber = string.Empty;
            Name = string.Empty;
            UON = string.Empty;
            SAC = string.Empty;
            BidItem = string.Empty;
            OrderedDate = string.Empty;
            // ColorCode starts at -1 while ColorIndex starts at 0. The two are separate values of
            // different types (int and short), and nothing here keeps them in step.
            ColorCode = -1;
            CompanyId = string.Empty;
            JobNumber = string.Empty;
            // Set through its field rather than its property; because the property only passes
            // values through, the result is the same.
            drawingSetNumber = string.Empty;
            ColorIndex = 0;
            SubRelease = string.Empty;
        }

        public int ReleaseId { get => _ReleaseId; set => _ReleaseId = value; }

        public string ReleaseNumber { get => _ReleaseNumber; set => _ReleaseNumber = value; }

        public string Name { get => _Name; set => _Name = value; }

        public string UON { get => _UON; set => _UON = value; }

        public string SAC { get => _SAC; set => _SAC = value; }

        public string BidItem { get => _BidItem; set => _BidItem = value; }

        public string OrderedDate { get => _OrderedDate; set => _OrderedDate = value; }

        public int ColorCode { get => _ColorCode; set => _ColorCode = value; }

        public string CompanyId { get => _CompanyId; set => _CompanyId = value; }

        public bool IsOrdered { get => _IsOrdered; set => _IsOrdered = value; }

        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }

        public string DisplayJobNumber { get => displayJobNumber; set => displayJobNumber = value; }

        public string Description1 { get => description1; set => description1 = value; }

        public string Description2 { get => description2; set => description2 = value; }

        public string PlacingTag { get => placingTag; set => placingTag = value; }

        public string SheetNumber { get => sheetNumber; set => sheetNumber = value; }

        public string PreparedBy { get => preparedBy; set => preparedBy = value; }

        public string TagColor { get => tagColor; set => tagColor = value; }

        public string TagCode { get => tagCode; set => tagCode = value; }

        public string BarPaintColor { get => barPaintColor; set => barPaintColor = value; }

        public string ReleaseGroupCode { get => releaseGroupCode; set => releaseGroupCode = value; }

        public string FabricationLocationCode { get => fabricationLocationCode; set => fabricationLocationCode = value; }

        public DateTime RequestedShipDate { get => requestedShipDate; set => requestedShipDate = value; }

        public DateTime RequestedFabricationDate { get => requestedFabricationDate; set => requestedFabricationDate = value; }

        public string LocationOnTruck { get => locationOnTruck; set => locationOnTruck = value; }

        public string FootNotes1 { get => footNotes1; set => footNotes1 = value; }

        public string FootNotes2 { get => footNotes2; set => footNotes2 = value; }

        public string FootNotes3 { get => footNotes3; set => footNotes3 = value; }

        public string FootNotes4 { get => footNotes4; set => footNotes4 = value; }

        public bool SubContract { get => subContract; set => subContract = value; }

        public bool ShippedFromJobInventory { get => shippedFromJobInventory; set => shippedFromJobInventory = value; }

        public int UIIndex { get => uiIndex; set => uiIndex = value; }
        public string DrawingSetNumber { get => drawingSetNumber; set => drawingSetNumber = value; }
        public short ColorIndex { get => _ColorIndex; set => _ColorIndex = value; }
        public string SubRelease { get => _subRelease; set => _subRelease = value; }
    }
}
