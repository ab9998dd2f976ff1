using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Business object for storing information associated with drawings and their attributes.
    /// </summary>
    /// <remarks>
    /// The MmDrawingSheet class is used to communicate the contents of the coordinator database's
    /// DrawingSheet table.
    /// 
    /// Currently, no logic is contained in the MmDrawingSheet object.
    /// </remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("EE7D6A7E-C2CF-4BB3-8523-9D9EDBE0C23D"), ProgId("DataManager.MmDrawingSheet.25.0")]
    public class MmDrawingSheet : IMmDrawingSheet
    {
        /// <summary>
        /// These backing fields mirror the DrawingSheet table; the fields from _code to _role are
        /// reached through expression-bodied properties further down.
        /// </summary>
        private string _DrawingSheetNo;
        private int _DrawingFileId;
        private int _DrawingSheetId;
        private string _Description;
        private string _DrawnBy;
        /// <summary>
        /// The drawn, prepared, checked and approved dates are strings, so their format is whatever
        /// the caller supplies and no date checks are made.
        /// </summary>
        private string _DrawnDate;
        private string _PreparedDate;
        private string _CheckedBy;
        private string _CheckedDate;
        private string _ApprovedBy;
        private string _ApprovedDate;
        /// <summary>
        /// TotalWeight is a double with no unit or rounding applied here.
        /// </summary>
        private double _TotalWeight;
        private short _RevisionLevel;
        private string _IssueType;
        /// <summary>
        /// IssueStatus is a byte, so it holds only 0 to 255; wider values must be narrowed before
        /// they are assigned.
        /// </summary>
        private byte _IssueStatus;
        private bool _IsLocked;
        private string _LockedReason;
        private string _JobNumber;
        private string _ModelName;
        private string _SortOrder;
        private int _VersionNo;
        private string _Location;
        private string _MaterialFor;
        private string _code;
        private string _originator;
        private string _zone;
        private string _level;
        private string _type;
        private string _role;

        /// <summary>
        /// Constructor function to initialise instance with safe default values
        /// </summary>
        /// <remarks>
        /// Setting an object's private variables on construction can unnecessary because the .NET environment automatically
        /// assigns all numeric fields to zero assigns all object types to null (nothing).  Hence default values are 
        /// really only required if specific values are required upon the creation of the object e.g. a strings set to 
        /// string.empty as apposed to nothing.
        /// </remarks>
        public MmDrawingSheet()
        {
            // Each string property starts empty and each number starts at 0, so a new sheet never
            // hands null strings to COM clients.
            DrawingSheetNo = "";
            DrawingFileId = 0;
            DrawingSheetId = 0;
            Description = "";
            DrawnBy = "";
            DrawnDate = "";
            PreparedDate = "";
            CheckedBy = "";
            CheckedDate = "";
            ApprovedBy = "";
            ApprovedDate = "";
            TotalWeight = 0;
            RevisionLevel = 0;
            IssueType = "";
            IssueStatus = 0;
            // A new sheet starts unlocked with an empty LockedReason.
            IsLocked = false;
            LockedReason = "";
            JobNumber = "";
            ModelName = "";
            SortOrder = "";
            VersionNo = 0;
            Location = "";
            MaterialFor = "";
            // These six start as string.Empty, which is the same as the "" used above.
            this.Code = string.Empty;
            this.Originator = string.Empty;
            this.Zone = string.Empty;
            this.Level = string.Empty;
            this.Type = string.Empty;
            this.Role = string.Empty;
        }

        /// <summary>
        /// Get the value of the DrawingSheetNo database field
        /// </summary>
        public string DrawingSheetNo
        {
            get { return _DrawingSheetNo; }
            set { _DrawingSheetNo = value; }
        }

        /// <summary>
        /// Get the value of the DrawingFileId database field
        /// </summary>
        public int DrawingFileId
        {
            get { return _DrawingFileId; }
            set { _DrawingFileId = value; }
        }

        /// <summary>
        /// Get the value of the DrawingSheetId database field
        /// </summary>
        public int DrawingSheetId
        {
            get { return _DrawingSheetId; }
            set { _DrawingSheetId = value; }
        }

        /// <summary>
        /// Get the value of the Description database field
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string DrawnBy
        {
            get { return _DrawnBy; }
            set { _DrawnBy = value; }
        }

        public string DrawnDate
        {
            get { return _DrawnDate; }
            set { _DrawnDate = value; }
        }

        public string PreparedDate
        {
            get { return _PreparedDate; }
            set { _PreparedDate = value; }
        }

        public string CheckedBy
        {
            get { return _CheckedBy; }
            set { _CheckedBy = value; }
        }

        public string CheckedDate
        {
            get { return _CheckedDate; }
            set { _CheckedDate = value; }
        }

        public string ApprovedBy
        {
            get { return _ApprovedBy; }
            set { _ApprovedBy = value; }
        }

        public string ApprovedDate
        {
            get { return _ApprovedDate; }
            set { _ApprovedDate = value; }
        }

        public double TotalWeight
        {
            get { return _TotalWeight; }
            set { _TotalWeight = value; }
        }

        /// <summary>
        /// RevisionLevel is a short, so values above 32767 cannot be stored.
        /// </summary>
        public short RevisionLevel
        {
            get { return _RevisionLevel; }
            set { _RevisionLevel = value; }
        }

        public string IssueType
        {
            get { return _IssueType; }
            set { _IssueType = value; }
        }

        public byte IssueStatus
        {
            get { return _IssueStatus; }
            set { _IssueStatus = value; }
        }

        /// <summary>
        /// IsLocked and LockedReason are independent setters; nothing keeps a reason in step with
        /// the flag.
        /// </summary>
        public bool IsLocked
        {
            get { return _IsLocked; }
            set { _IsLocked = value; }
        }

        public string LockedReason
        {
            get { return _LockedReason; }
            set { _LockedReason = value; }
        }

        public string JobNumber
        {
            get { return _JobNumber; }
            set { _JobNumber = value; }
        }

        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }

        /// <summary>
        /// SortOrder is a string, so sorting by it compares text, not numbers.
        /// </summary>
        public string SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }

        public int VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }

        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public string MaterialFor
        {
            get { return _MaterialFor; }
            set { _MaterialFor = value; }
        }

        /// <summary>
        /// The properties from here down use the same plain get and set pattern as the older ones
        /// above; only their syntax differs.
        /// </summary>
        public string Code { get => _code; set => _code = value; }
        public string Originator { get => _originator; set => _originator = value; }
        public string Zone { get => _zone; set => _zone = value; }
        public string Level { get => _level; set => _level = value; }
        public string Type { get => _type; set => _type = value; }
        public string Role { get => _role; set => _role = value; }
    }
}
