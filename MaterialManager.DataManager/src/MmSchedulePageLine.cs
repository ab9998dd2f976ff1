/*
 * Holds the values of one schedule page line as an object that COM clients can create: lettered
 * dimensions, bar and shape details, quantities, weight, page and line positions, and ids linking
 * the line to a drawing sheet, member, release, couplers and billing records. Nearly every
 * property reads and writes its own private field; GrossLength and NetLength are auto-properties
 * instead. No property computes from another, so values such as TotalQuantity, TotQtyPerMember and
 * QuantityDisplay keep whatever the caller last set, even when a multiplier or count changes. The
 * constructor gives every string an empty value and gives PinnedLineNo a starting value of -1.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients see only what IMmSchedulePageLine declares, so a
    /// property added here but not to that interface stays invisible to COM. COM clients bind to
    /// the fixed Guid and ProgId, so changing either breaks existing registrations.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None), Guid("EDACC499-5346-4641-AEA1-F67349018F41")]
    [ProgId("DataManager.MmSchedulePageLine.25.0")]
    //  This Class is C# Class declared as interface so that COM client is able to access this class 
    //  as COM objects which declared as interface in IDL. This class tells about MmSchedulePageLine
    public class MmSchedulePageLine : IMmSchedulePageLine
    {
        //default constructor 
        public MmSchedulePageLine()
        {
            // Every string property starts as an empty string instead of null, so COM clients and
            // callers can read any of them before assignment without a null check.
            this.Barmark = string.Empty;
            this.BarSize = string.Empty;
            this.DrawingSheetNo = string.Empty;
            this.JobNumber = string.Empty;
            this.MemberTitle = string.Empty;
            this.Notes = string.Empty;
            this.QuantityDisplay = string.Empty;
            this.ReleaseNumber = string.Empty;
            this.ShapeCode = string.Empty;
            this.ShapeCodeDisplay = string.Empty;
            this.Type = string.Empty;
            this.TypeOfRange = string.Empty;
            this.Multi = string.Empty;
            this.FreeLegDimension = string.Empty;
            this.ShapeCategory = string.Empty;
            this.RevisionMark = string.Empty;
            // PinnedLineNo starts at -1 rather than the int default of 0, so a line whose pin was
            // never set can be told apart from one set to 0. Code that tests for an unset value
            // has to compare with -1, not 0.
            this.PinnedLineNo = -1;
            // ShapeCodeSort is set through its field. It is a separate value from ShapeCode and
            // ShapeCodeDisplay, and none of the three is copied from the others.
            this._shapeCodeSort = string.Empty;
            // The bid and billing text values are set through their lowercase fields. Their
            // numeric ids, BidItemId, BidStructureId and BillingCodeId, are left at zero.
            this.bidItem = string.Empty;
            this.bidStructure = string.Empty;
            this.billingCode = string.Empty;
        }

        //implements the Interface property members 

        // dimension A 
        public double DimA
        {
            // The dimensions are doubles and start at zero. Each is stored as given, with no
            // rounding or unit conversion, and unlike MmBarData the set includes DimD and DimI.
            get { return _dimA; }
            set { this._dimA = value; }
        }

        //dimension B 

        public double DimB
        {
            get { return _dimB; }
            set { this._dimB = value; }
        }

        //dimension c
        public double DimC
        {
            get { return _dimC; }
            set { this._dimC = value; }
        }

        //dimension D
        public double DimD
        {
            get { return _dimD; }
            set { this._dimD = value; }
        }

        //dimension E
        public double DimE
        {
            get { return _dimE; }
            set { this._dimE = value; }
        }

        //dimension F
        public double DimF
        {
            get { return _dimF; }
            set { this._dimF = value; }
        }

        //dimension G
        public double DimG
        {
            get { return _dimG; }
            set { this._dimG = value; }

        }

        //dimension H
        public double DimH
        {
            get { return _dimH; }
            set { this._dimH = value; }

        }

        //dimension I
        public double DimI
        {
            get { return _dimI; }
            set { this._dimI = value; }

        }

        //dimension J
        public double DimJ
        {
            get { return _dimJ; }
            set { this._dimJ = value; }
        }

        //dimension K
        public double DimK
        {
            get { return _dimK; }
            set { this._dimK = value; }
        }

        //dimesion O
        public double DimO
        {
            get { return _dimO; }
            set { this._dimO = value; }

        }

        //dimesnion R 
        public double DimR
        {
            get { return _dimR; }
            set { this._dimR = value; }
        }

        //string parameter Barmark
        public string Barmark
        {
            get { return _barmark; }
            set { this._barmark = value; }
        }

        //BarsetMultiplier Integer
        public int BarsetMultiplier
        {
            // BarsetMultiplier is an int while MemberMultiplier is a short, so copying the first
            // into the second needs an explicit cast, and values above 32767 do not fit.
            get { return _barsetMultiplier; }
            set { this._barsetMultiplier = value; }
        }

        //BarSize string
        public string BarSize
        {
            get { return _barSize; }
            set { this._barSize = value; }
        }

        //Diameter double
        public double Diameter
        {
            get { return _diameter; }
            set { this._diameter = value; }
        }

        //DrawingFileId integer
        public int DrawingFileId
        {
            get { return _drawingFileId; }
            set { this._drawingFileId = value; }
        }

        //DrawingSheetNo string
        public string DrawingSheetNo
        {
            get { return _drawingSheetNo; }
            set { this._drawingSheetNo = value; }
        }

        //GroupId short
        public short GroupId
        {
            // GroupId is a short, so it holds only values from -32768 to 32767.
            get { return _groupId; }
            set { this._groupId = value; }
        }

        //IsDiagramLine bool
        public bool IsDiagramLine
        {
            get { return _isDiagramLine; }
            set { this._isDiagramLine = value; }
        }

        //IsStriked short
        //0- no, 1- Striked
        public short IsStriked
        {
            // The setter accepts any short, so nothing here limits IsStriked to the two values
            // above; readers get whatever value was stored.
            get { return _isStriked; }
            set { this._isStriked = value; }
        }

        //JobNumber string
        public string JobNumber
        {
            get { return _jobNumber; }
            set { this._jobNumber = value; }
        }

        //Length double 
        public double Length
        {
            //this bar length
            get { return _length; }
            set { this._length = value; }
        }

        //Gross Length
        public double GrossLength
        {
            // GrossLength and NetLength are auto-properties with hidden backing fields, not the
            // private fields listed below. They start at zero and are independent of Length and of
            // each other.
            get;
            set;
        }

        //Net Length
        public double NetLength
        {
            get;
            set;
        }

        //LineNo integer 
        public int LineNo
        {
            get { return _lineNo; }
            set { this._lineNo = value; }
        }

        //Returns the barmark multiple for TotalQty. short 
        public short MemberMultiplier
        {
            // MemberMultiplier and TotalQuantity are stored separately, so a caller that changes
            // the multiplier must recompute the total itself. For example, if TotalQuantity is 8
            // and MemberMultiplier changes from 2 to 3, TotalQuantity still reads 8.
            get { return _memberMultiplier; }
            set { this._memberMultiplier = value; }
        }

        //MemberTitle string 
        public string MemberTitle
        {
            get { return _memberTitle; }
            set { this._memberTitle = value; }
        }

        //NoOfBars double 
        public double NoOfBars
        {
            // NoOfBars is a double, so it can hold fractional counts. QuantityDisplay is a
            // separate string and is not formatted from it.
            get { return _noOfBars; }
            set { this._noOfBars = value; }
        }

        //Notes string 
        public string Notes
        {
            get { return _notes; }
            set { this._notes = value; }
        }

        //PageNo integer 
        public int PageNo
        {
            get { return _pageNo; }
            set { this._pageNo = value; }
        }

        //QuantityDisplay string 
        public string QuantityDisplay
        {
            get { return _quantityDisplay; }
            set { this._quantityDisplay = value; }
        }

        //ReleaseNumber string
        public string ReleaseNumber
        {
            get { return _releaseNumber; }
            set { this._releaseNumber = value; }
        }

        //ShapeCode string 
        public string ShapeCode
        {
            get { return _shapeCode; }
            set { this._shapeCode = value; }
        }

        //ShapeCodeDisplay string
        public string ShapeCodeDisplay
        {
            get { return _shapeCodeDisplay; }
            set { this._shapeCodeDisplay = value; }
        }

        //TotalQuantity double
        public double TotalQuantity
        {
            get { return _totalQuantity; }
            set { this._totalQuantity = value; }
        }

        //Type string
        public string Type
        {
            get { return _type; }
            set { this._type = value; }
        }

        //TypeOfRange string
        public string TypeOfRange
        {
            get { return _typeOfRange; }
            set { this._typeOfRange = value; }
        }

        //UnitWeight double
        public double UnitWeight
        {
            get { return _unitWeight; }
            set { this._unitWeight = value; }
        }

        //Total Quantity Per Member
        public double TotQtyPerMember
        {
            get { return _totQtyPerMember; }
            set { this._totQtyPerMember = value; }
        }

        /// <summary>
        /// OrderedLineNo is kept apart from LineNo and PinnedLineNo; setting any one of the three
        /// leaves the other two unchanged.
        /// </summary>
        public int OrderedLineNo
        {
            get { return _orderedLineNo; }
            set { this._orderedLineNo = value; }
        }

        /// <summary>
        /// DrawingSheetId and DrawingFileId are distinct ids, and DrawingSheetNo is a third value
        /// held as text; none of them is kept in step with the others.
        /// </summary>
        public int DrawingSheetId
        {
            get
            {
                return this._drawingSheetId;
            }
            set
            {
                this._drawingSheetId = value;
            }
        }

        public int MemberId
        {
            get { return _memberId; }
            set { this._memberId = value; }
        }

        public int ReleaseId
        {
            get { return _releaseId; }
            set { this._releaseId = value; }
        }

        /// <summary>
        /// CouplerPart1Id and CouplerPart2Id start at zero, the int default, so a line that was
        /// given no coupler id returns zero.
        /// </summary>
        public int CouplerPart1Id
        {
            get { return _couplerPart1Id; }
            set { this._couplerPart1Id = value; }
        }

        public int CouplerPart2Id
        {
            get { return _couplerPart2Id; }
            set { this._couplerPart2Id = value; }
        }

        public string Multi
        {
            get { return _multi; }
            set { this._multi = value; }
        }

        public string FreeLegDimension
        {
            get { return _freeLegDimension; }
            set { this._freeLegDimension = value; }
        }

        /// <summary>
        /// LineType is a bare int with no check on its value.
        /// </summary>
        public int LineType
        {
            get { return _lineType; }
            set { this._lineType = value; }
        }

        public string ShapeCategory
        {
            get { return _shapeCategory; }
            set { this._shapeCategory = value; }
        }

        public string RevisionMark
        {
            get { return _revisionMark; }
            set { this._revisionMark = value; }
        }

        public int PinnedLineNo
        {
            get { return _pinnedLineNo; }
            set { this._pinnedLineNo = value; }
        }

        public string ShapeCodeSort
        {
            get { return _shapeCodeSort; }
            set { this._shapeCodeSort = value; }
        }

        /// <summary>
        /// Each bid or billing text and its numeric id, such as BidItem and BidItemId, are
        /// independent; setting one does not look up or change the other.
        /// </summary>
        public string BidItem
        {
            get { return this.bidItem; }
            set { this.bidItem = value; }
        }

        public string BidStructure
        {
            get { return this.bidStructure; }
            set { this.bidStructure = value; }
        }

        public int BidItemId
        {
            get { return this.bidItemId; }
            set { this.bidItemId = value; }
        }

        public int BidStructureId
        {
            get { return this.bidStructureId; }
            set { this.bidStructureId = value; }
        }

        public int BillingCodeId
        {
            get { return this.billingCodeId; }
            set { this.billingCodeId = value; }
        }

        public string BillingCode
        {
            get { return this.billingCode; }
            set { this.billingCode = value; }
        }

        #region private memebers
        /// <summary>
        /// Backing fields for the properties above. Each is read and written only by its own
        /// property and by the constructor.
        /// </summary>
        private double _dimA;
        private double _dimB;
        private double _dimC;
        private double _dimD;
        private double _dimE;
        private double _dimF;
        private double _dimG;
        private double _dimH;
        private double _dimI;
        private double _dimJ;
        private double _dimK;
        private double _dimO;
        private double _dimR;
        private string _barmark;
        private int _barsetMultiplier;
        private string _barSize;
        private double _diameter;
        private int _drawingFileId;
        private string _drawingSheetNo;
        private short _groupId;
        private bool _isDiagramLine;
        private short _isStriked;
        private string _jobNumber;
        private double _length;
        private int _lineNo;
        private short _memberMultiplier;
        private string _memberTitle;
        private double _noOfBars;
        private string _notes;
        private int _pageNo;
        private string _quantityDisplay;
        private string _releaseNumber;
        private string _shapeCode;
        private string _shapeCodeDisplay;
        private double _totalQuantity;
        private string _type;
        private string _typeOfRange;
        private double _unitWeight;
        private double _totQtyPerMember;                                            //Total Quantity Per Member
        private int _orderedLineNo;
        private int _drawingSheetId;
        private int _memberId;
        private int _releaseId;
        private int _couplerPart1Id;
        private int _couplerPart2Id;
        private string _multi;
        private string _freeLegDimension;
        private int _lineType;
        private string _shapeCategory;
        private string _revisionMark;
        private int _pinnedLineNo;
        private string _shapeCodeSort;                                               //ShapeCodeSorted
        private string bidItem;
        private string bidStructure;
        private int bidItemId;
        private int bidStructureId;
        private int billingCodeId;
        private string billingCode;
        #endregion

    }
}
