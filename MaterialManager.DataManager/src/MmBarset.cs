/*
 * Holds one barset record as a plain data object that COM clients can create by its ProgId. With
 * ClassInterfaceType.None, they reach it only through the IMmBarset interface it implements. Every
 * property just stores and returns its value, with no checks or side effects. The constructor
 * gives most string properties an empty value and most numbers 0, so a new object starts in a
 * known state before a caller fills it.
 */
using System;
using System.Runtime.InteropServices;


namespace MaterialManager.DataManager
{
	/// <summary>
	/// Business object for storing information associated with detailed barsets
	/// </summary>
	/// <remarks>
	/// The MmBarset class is used to communicate the contents of the coordinator database's
	/// Barset table.
	/// 
	/// Currently no logic is contained in the Barset object.
	/// </remarks>
	[ComVisible(true), ClassInterface (ClassInterfaceType.None), Guid("ECE63CF0-0AEF-4A47-A928-C868C1231567"), ProgId("DataManager.MmBarset.25.0")]
    public class MmBarset : IMmBarset
    {

        /// <summary>
        /// Each field backs the property of the same name without the leading underscore.
        /// </summary>
        private string _BarsetId;
		private string _Barmark;
		private string _BarSupportSymbol;
		/// <summary>
		/// MemberId is an int here, while MmBarsetStatus keeps MemberId as a string, so a value
		/// moved between the two types must be converted.
		/// </summary>
		private int _MemberId;
		private int _Multiplier;
		private string _Description;
		private string _ModelName;
		private int _DrawingSheetId;
		/// <summary>
		/// GroupId, NoOfSupports, RevisionLevel and StageNo are short, so a value from a wider int
		/// source must lie within -32768 to 32767 before it is assigned.
		/// </summary>
		private short _GroupId;
		private bool _IsLocked;
		private bool _IsStriked;
		private string _IssueType;
		private string _JobNumber;
		private int _LineNo;
		private string _LockedReason;
		private short _NoOfSupports;
		private int _Quantity;
		private int _ReleaseId;
		private short _RevisionLevel;
		private int _SheetNo;
		private short _StageNo;
		private string _TypeOfRange;
		private string _UniqueId;
        private bool _isIncomplete;
        private int bidItemId;

        private int bidStructureId;
        private int billingCodeId;
        /// <summary>
        /// Each of the two couplers has its own bid item id and billing code id, held apart from
        /// bidItemId and billingCodeId.
        /// </summary>
        private int coupler1BidItemId;
        private int coupler2BidItemId;
        private int coupler1BillingCodeId;
        private int coupler2BillingCodeId;

        /// <summary>
        /// Kept apart from _Multiplier. Nothing in this class derives one from the other, so a
        /// caller filling the object has to set both.
        /// </summary>
        private int hiddenMultiplier;

        /// <summary>
        /// Backs DisplaySpacing. The constructor writes this field directly instead of going
        /// through the property, which has the same effect because the setter only stores.
        /// </summary>
        private  string displayspacing;


        /// <summary>
        /// Assigns through the properties. Because the setters only store, this matches writing the
        /// fields. The bid, billing code and coupler ids are not named here and keep the int
        /// default of 0.
        /// </summary>
        public MmBarset()
		{
			this.BarsetId = string.Empty;
			this.Barmark = string.Empty;
			this.BarSupportSymbol = string.Empty;
			this.MemberId = 0;
			this.Multiplier = 0;
			this.Description = string.Empty;
			this.ModelName = string.Empty;
			this.DrawingSheetId = 0;
			this.GroupId = 0;
			this.IsLocked = false;
			this.IsStriked = false;
			this.IssueType = string.Empty;
			this.JobNumber = string.Empty;
			this.LineNo = 0;
			this.LockedReason = string.Empty;
			this.NoOfSupports = 0;
			this.Quantity = 0;
			this.ReleaseId = 0;
			this.RevisionLevel = 0;
			this.SheetNo = 0;
			this.StageNo = 0;
			this.TypeOfRange = string.Empty;
			this.UniqueId = string.Empty;
            this.IsIncomplete = false;
            this.displayspacing = string.Empty;
		}

		
		public string BarsetId
		{
			get { return this._BarsetId; }
			set { this._BarsetId = value; }
		}

		public string Barmark
		{
			get { return this._Barmark; }
			set { this._Barmark = value; }
		}

		public string BarSupportSymbol
		{
			get { return this._BarSupportSymbol; }
			set { this._BarSupportSymbol = value; }
		}

		public int MemberId
		{
			get { return this._MemberId; }
			set { this._MemberId = value; }
		}

		public int Multiplier
		{
			get { return this._Multiplier; }
			set { this._Multiplier = value; }
		}

		public string Description
		{
			get { return this._Description; }
			set { this._Description = value; }
		}

		public string ModelName
		{
			get { return this._ModelName; }
			set { this._ModelName = value; }
		}

		public int DrawingSheetId
		{
			get { return this._DrawingSheetId; }
			set { this._DrawingSheetId = value; }
		}

		public short GroupId
		{
			get { return this._GroupId; }
			set { this._GroupId = value; }
		}

		public bool IsLocked
		{
			get { return this._IsLocked; }
			set { this._IsLocked = value; }
		}
	
		public bool IsStriked
		{
			get { return this._IsStriked; }
			set { this._IsStriked = value; }
		}

		public string IssueType
		{
			get { return this._IssueType; }
			set { this._IssueType = value; }
		}

		public string JobNumber
		{
			get { return this._JobNumber; }
			set { this._JobNumber = value; }
		}

		public int LineNo
		{
			get { return this._LineNo; }
			set { this._LineNo = value; }
		}

		public string LockedReason
		{
			get { return this._LockedReason; }
			set { this._LockedReason = value; }
		}

		public short NoOfSupports
		{
			get { return this._NoOfSupports; }
			set { this._NoOfSupports = value; }
		}

		public int Quantity
		{
			get { return this._Quantity; }
			set { this._Quantity = value; }
		}

		public int ReleaseId
		{
			get { return this._ReleaseId; }
			set { this._ReleaseId = value; }
		}

		public short RevisionLevel
		{
			get { return this._RevisionLevel; }
			set { this._RevisionLevel = value; }
		}

		public int SheetNo
		{
			get { return this._SheetNo; }
			set { this._SheetNo = value; }
		}

		public short StageNo
		{
			get { return this._StageNo; }
			set { this._StageNo = value; }
		}

		public string TypeOfRange
		{
			get { return this._TypeOfRange; }
			set { this._TypeOfRange = value; }
		}

		public string UniqueId
		{
			get { return this._UniqueId; }
			set { this._UniqueId = value; }
		}

        public  bool IsIncomplete
        {
            get { return _isIncomplete; }
            set { _isIncomplete = value; }
        }

        public int BidItemId
        {
            get { return bidItemId; }
            set { bidItemId = value; }
        }

        public int BidStructureId
        {
            get { return bidStructureId; }
            set { bidStructureId = value; }
        }

        public int BillingCodeId
        {
            get { return billingCodeId; }
            set { billingCodeId = value; }
        }

        public int Coupler1BidItemId
        {
            get { return coupler1BidItemId; }
            set { coupler1BidItemId = value; }
        }

        public int Coupler2BidItemId
        {
            get { return coupler2BidItemId; }
            set { coupler2BidItemId = value; }
        }

        public int Coupler1BillingCodeId
        {
            get { return coupler1BillingCodeId; }
            set { coupler1BillingCodeId = value; }
        }

        public int Coupler2BillingCodeId
        {
            get { return coupler2BillingCodeId; }
            set { coupler2BillingCodeId = value; }
        }
        public int HiddenMultiplier
        {
            get { return hiddenMultiplier; }
            set { hiddenMultiplier = value; }
        }

        /// <summary>
        /// These auto-properties have no fields above and are not set in the constructor, so they
        /// read as null until assigned, unlike the string properties initialised there.
        /// </summary>
        public string BarLabelNotes { get; set; }
        public string ExtraLabelNotes1 { get; set; }
        public string ExtraLabelNotes2 { get; set; }
        public string ExtraLabelNotes3 { get; set; }
        public string ExtraLabelNotes4 { get; set; }
        /// <summary>
        /// Uses the displayspacing field, which the constructor sets to empty, so unlike the
        /// auto-properties beside it this starts as an empty string.
        /// </summary>
        public string DisplaySpacing { get => displayspacing ; set => displayspacing = value; }
        /// <summary>
        /// BarsetNumber is a separate string from BarsetId, and the class does nothing to keep the
        /// two in step.
        /// </summary>
        public string BarsetNumber { get; set; }

    }
}
