/*
 * Holds the state of one schedule sheet: job and sheet identifiers, prepared and checked names and
 * dates, two footnotes, a lock flag with its reason, and the current revision level, issue type
 * and issue status. COM clients reach it through IMmScheduleSheet under a fixed GUID and ProgId.
 * Each property stores or returns its field with no checks, so locking, revising and issuing are
 * only values a caller sets.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("33FA5D8E-6714-459F-BBC8-EAB0A4E21998")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmScheduleSheet.25.0")]
    public class MmScheduleSheet : IMmScheduleSheet
    {
       private string _jobNumber;
       private int _drawingSheetId;
       private string _drawingSheetNo;
       private string _sheetNo;
       private string _preparedBy;
       private string _preparedDate;
       private string _checkedBy;
       private string _checkedDate;
       private string _footNote1;
       private string _footNote2;
       /// <summary>
       /// Set independently of _lockedReason. Clearing the lock does not clear the reason text, and
       /// setting a reason does not lock the sheet.
       /// </summary>
       private bool _isLocked;
       private string _lockedReason;
       /// <summary>
       /// An int here, while MmScheduleSheetRevision.RevisionLevel is a short, so copying a level
       /// from a sheet into a revision needs an explicit cast.
       /// </summary>
       private int _revisionLevel;
       private string _issueType;
       private int _issueStatus;

       /// <summary>
       /// Assigns only the strings, each to string.Empty. DrawingSheetId, RevisionLevel and
       /// IssueStatus keep the int default of 0 and IsLocked keeps false, so a new sheet reads as
       /// unlocked at level 0.
       /// </summary>
       public MmScheduleSheet()
       {
           JobNumber = string.Empty;
           DrawingSheetNo = string.Empty;
           SheetNo = string.Empty;
           PreparedBy = string.Empty;
           PreparedDate = string.Empty;
           CheckedBy = string.Empty;
           CheckedDate = string.Empty;
           FootNote1 = string.Empty;
           FootNote2 = string.Empty;
           LockedReason = string.Empty;
           IssueType = string.Empty; 
       }

       public string JobNumber
       {
           get { return _jobNumber; }
           set { _jobNumber = value; }
       }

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

       public string SheetNo
       {
           get { return _sheetNo; }
           set { _sheetNo = value; }
       }

       public string PreparedBy
       {
           get { return _preparedBy; }
           set { _preparedBy = value; }
       }

       /// <summary>
       /// Dates are strings, and nothing here parses them or checks their order against
       /// CheckedDate.
       /// </summary>
       public string PreparedDate
       {
           get { return _preparedDate; }
           set { _preparedDate = value; }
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

       public string FootNote1
       {
           get { return _footNote1; }
           set { _footNote1 = value; }
       }

       public string FootNote2
       {
           get { return _footNote2; }
           set { _footNote2 = value; }
       }

       public bool IsLocked
       {
           get { return _isLocked; }
           set { _isLocked = value; }
       }

       public string LockedReason
       {
           get { return _lockedReason; }
           set { _lockedReason = value; }
       }

       public int RevisionLevel
       {
           get { return _revisionLevel; }
           set { _revisionLevel = value; }
       }

       public string IssueType
       {
           get { return _issueType; }
           set { _issueType = value; }
       }

       public int IssueStatus
       {
           get { return _issueStatus; }
           set { _issueStatus = value; }
       }
    }
}
