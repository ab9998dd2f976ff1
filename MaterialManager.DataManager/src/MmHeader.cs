/*
 * Collects the title-block values for one drawing sheet: company, customer and job details, sheet
 * and revision identifiers, drawn and checked names and dates, twenty numbered user fields, and
 * address, location and classification texts such as code, originator, zone, level, type and role.
 * COM clients see these only through IMmHeader, under a fixed GUID and ProgId. Every property is a
 * direct read and write of one private field. No property validates, converts or links its value
 * to another field, so a caller fills the object and a reader gets the values back unchanged.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("23F4EE31-A72A-4EB9-A360-116D6EA1A6E6")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmHeader.25.0")]
    public class MmHeader : IMmHeader
    {
        private string _companyName;
        private string _customerName;
        private string _jobNumber;
        private string _jobName;
        /// <summary>
        /// This numeric sheet key is separate from the text _drawingSheetNo, and nothing here keeps
        /// the two consistent.
        /// </summary>
        private int _drawingSheetId;
        private string _drawingSheetNo;
        private string _sheetNo;
        private string _revisionMark;
        private string _revisedDate;
        private string _siteReference1;
        private string _siteReference2;
        private string _drawnBy;
        private string _drawnDate;
        private string _checkedBy;
        private string _checkedDate;
        private string _userField1;
        private string _userField2;
        private string _userField3;
        private string _userField4;
        private string _userField5;
        private string _userField6;
        private string _userField7;
        private string _userField8;
        private string _userField9;
        private string _userField10;
        private string _userField11;
        private string _userField12;
        private string _userField13;
        private string _userField14;
        private string _userField15;
        private string _userField16;
        private string _userField17;
        private string _userField18;
        private string _userField19;
        private string _userField20;
        private string _issuedDate;
        /// <summary>
        /// Kept apart from _jobNumber, so setting JobNumber does not change DisplayJobNumber, and
        /// setting DisplayJobNumber does not change JobNumber.
        /// </summary>
        private string _displayJobNumber;
        private string _address;
        private string _location;
        private string _materialFor;
        /// <summary>
        /// Stored as a plain int with no range check.
        /// </summary>
        private int _issueStatus;
        /// <summary>
        /// Backs DrawingSetNumber; unlike the other fields, its name has no leading underscore.
        /// </summary>
        private string drawingSetNumber;
        private string _code;
        private string _originator;
        private string _zone;
        private string _level;
        private string _type;
        private string _role;

        /// <summary>
        /// Gives every string property string.Empty, so a new header reads blank rather than null.
        /// DrawingSheetId and IssueStatus are not assigned here and keep the int default of 0.
        /// </summary>
        public MmHeader()
        {
            CompanyName = string.Empty;
            CustomerName = string.Empty;
            JobNumber = string.Empty;
            JobName = string.Empty;
            DrawingSheetNo = string.Empty;
            SheetNo = string.Empty;
            RevisionMark = string.Empty;
            RevisedDate = string.Empty;
            SiteReference1 = string.Empty;
            SiteReference2 = string.Empty;
            DrawnBy = string.Empty;
            DrawnDate = string.Empty;
            CheckedBy = string.Empty;
            CheckedDate = string.Empty;
            UserField1 = string.Empty;
            UserField2 = string.Empty;
            UserField3 = string.Empty;
            UserField4 = string.Empty;
            UserField5 = string.Empty;
            UserField6 = string.Empty;
            UserField7 = string.Empty;
            UserField8 = string.Empty;
            UserField9 = string.Empty;
            UserField10 = string.Empty;
            UserField11 = string.Empty;
            UserField12 = string.Empty;
            UserField13 = string.Empty;
            UserField14 = string.Empty;
            UserField15 = string.Empty;
            UserField16 = string.Empty;
            UserField17 = string.Empty;
            UserField18 = string.Empty;
            UserField19 = string.Empty;
            UserField20 = string.Empty;
            IssuedDate = string.Empty;
            // From here on, several fields are set directly instead of through their properties.
            // Because each setter only stores the value, the result is the same. Any logic later
            // added to those setters would be skipped for these fields, though.
            _displayJobNumber = string.Empty;
            _address = string.Empty;
            Location = string.Empty;
            MaterialFor = string.Empty;
            drawingSetNumber = string.Empty;
            _code = string.Empty;
            _originator = string.Empty;
            _zone = string.Empty;
            _level = string.Empty;
            _type = string.Empty;
            _role = string.Empty;
        }

        /// <summary>
        /// Setters across this class store any value, including null, so a caller can replace the
        /// empty default set by the constructor.
        /// </summary>
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }


        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public string JobNumber
        {
            get { return _jobNumber; }
            set { _jobNumber = value; }
        }

        public string JobName
        {
            get { return _jobName; }
            set { _jobName = value; }
        }
        /// <summary>
        /// Starts at 0 because the constructor leaves it unset, so a header whose sheet id was
        /// never filled reads 0.
        /// </summary>
        public int DrawingSheetId
        {
            get { return _drawingSheetId; }
            set { _drawingSheetId = value; }
        }

        public string DrawingSheetNo
        {
            get { return _drawingSheetNo; }
            set { _drawingSheetNo = value; }
        }

        /// <summary>
        /// SheetNo is held apart from DrawingSheetNo and DrawingSheetId, and the class does not
        /// relate the three.
        /// </summary>
        public string SheetNo
        {
            get { return _sheetNo; }
            set { _sheetNo = value; }
        }

        /// <summary>
        /// A text mark exactly as the caller gave it. Nothing here derives it from a revision level
        /// or checks it against RevisedDate.
        /// </summary>
        public string RevisionMark
        {
            get { return _revisionMark; }
            set { _revisionMark = value; }
        }

        /// <summary>
        /// RevisedDate, DrawnDate, CheckedDate and IssuedDate are strings. Their format is whatever
        /// the caller supplied, and no parsing or date comparison happens here.
        /// </summary>
        public string RevisedDate
        {
            get { return _revisedDate; }
            set { _revisedDate = value; }
        }

        public string SiteReference1
        {
            get { return _siteReference1; }
            set { _siteReference1 = value; }
        }

        public string SiteReference2
        {
            get { return _siteReference2; }
            set { _siteReference2 = value; }
        }

        public string DrawnBy
        {
            get { return _drawnBy; }
            set { _drawnBy = value; }
        }

        public string DrawnDate
        {
            get { return _drawnDate; }
            set { _drawnDate = value; }
        }

        public string CheckedBy
        {
            get { return _checkedBy; }
            set { _checkedBy = value; }
        }

        public string CheckedDate
        {
            get { return _checkedDate; }
            set { _checkedDate = value; }
        }

        /// <summary>
        /// UserField1 to UserField20 are twenty numbered free-text slots, each with its own field.
        /// There is no indexer or collection, so code that loops over them must name each property
        /// in turn.
        /// </summary>
        public string UserField1
        {
            get { return _userField1; }
            set { _userField1 = value; }
        }

        public string UserField2
        {
            get { return _userField2; }
            set { _userField2 = value; }
        }

        public string UserField3
        {
            get { return _userField3; }
            set { _userField3 = value; }
        }

        public string UserField4
        {
            get { return _userField4; }
            set { _userField4 = value; }
        }

        public string UserField5
        {
            get { return _userField5; }
            set { _userField5 = value; }
        }

        public string UserField6
        {
            get { return _userField6; }
            set { _userField6 = value; }
        }


        public string UserField7
        {
            get { return _userField7; }
            set { _userField7 = value; }
        }

        public string UserField8
        {
            get { return _userField8; }
            set { _userField8 = value; }
        }

        public string UserField9
        {
            get { return _userField9; }
            set { _userField9 = value; }
        }

        public string UserField10
        {
            get { return _userField10; }
            set { _userField10 = value; }
        }

        public string UserField11
        {
            get { return _userField11; }
            set { _userField11 = value; }
        }

        public string UserField12
        {
            get { return _userField12; }
            set { _userField12 = value; }
        }

        public string UserField13
        {
            get { return _userField13; }
            set { _userField13 = value; }
        }



        public string UserField14
        {
            get { return _userField14; }
            set { _userField14 = value; }
        }

        public string UserField15
        {
            get { return _userField15; }
            set { _userField15 = value; }
        }

        public string UserField16
        {
            get { return _userField16; }
            set { _userField16 = value; }
        }

        public string UserField17
        {
            get { return _userField17; }
            set { _userField17 = value; }
        }

        public string UserField18
        {
            get { return _userField18; }
            set { _userField18 = value; }
        }

        public string UserField19
        {
            get { return _userField19; }
            set { _userField19 = value; }
        }

        /// <summary>
        /// The last numbered slot. A twenty-first would need a new field, a property, a constructor
        /// line and a matching IMmHeader member before COM clients could see it.
        /// </summary>
        public string UserField20
        {
            get { return _userField20; }
            set { _userField20 = value; }
        }

        public string IssuedDate
        {
            get { return _issuedDate; }
            set { _issuedDate = value; }
        }

        /// <summary>
        /// Returns its own field, not JobNumber, so a caller that wants the two to match must set
        /// both.
        /// </summary>
        public string DisplayJobNumber
        {
            get { return _displayJobNumber; }
            set { _displayJobNumber= value; }

        }
   
        /// <summary>
        /// Address and Location are separate texts with no link between them, and each starts
        /// empty.
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public  string Location
        {
            get        {  return     _location;        }
            set        {              _location = value;         }
        }
        public string MaterialFor
        {
            get { return    _materialFor;    }
            set { _materialFor = value; }
        }
        /// <summary>
        /// Starts at 0 since the constructor leaves it unset; any int is accepted.
        /// </summary>
        public int IssueStatus
        {
            get { return _issueStatus; }
            set { _issueStatus = value; }
        }
        /// <summary>
        /// Reads and writes drawingSetNumber with no other effect, the same as the one-line
        /// properties around it.
        /// </summary>
        public string DrawingSetNumber
        {
            get
            {
                return drawingSetNumber;
            }
            set
            {
                drawingSetNumber = value;
            }
        }

        /// <summary>
        /// Code, Originator, Zone, Level, Type and Role are plain strings that start empty and
        /// change only when a caller sets them.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Originator
        {
            get { return _originator; }
            set { _originator = value; }
        }

        public string Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Role
        {
            get { return _role; }
            set { _role = value; }
        }
    }
}
