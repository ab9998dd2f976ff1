/*
 * Holds one revision entry for a drawing sheet as a plain record: the job and sheet it belongs to,
 * its issue type, level, stage, event and description, who issued it and when, the revision mark
 * and a total weight. It is registered for COM under a fixed GUID and ProgId. Because of
 * ClassInterfaceType.None, COM clients reach it only through IMmDrawingSheetRevision. No method
 * here computes or checks anything: each property reads or writes its own backing field, so the
 * object carries exactly the values its caller put in.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("215471BE-772C-484E-8122-5D70511C5DD2")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmDrawingSheetRevision.25.0")]
    public class MmDrawingSheetRevision : IMmDrawingSheetRevision
    {
        private string _jobNumber;
        private int _drawingSheetId;
        private string _drawingSheetNo;
        private string _issueType;
        /// <summary>
        /// RevisionLevel and RevisionStage are short, so they can hold only -32768 to 32767, and a
        /// caller passing an int must cast.
        /// </summary>
        private short _revisionLevel;
        private string _revisionEvent;
        private string _description;
        private string _issuedBy;
        /// <summary>
        /// Kept as text, so nothing here parses the date or checks its format.
        /// </summary>
        private string _issuedDate;
        private double _totalWeight;
        private string _revisionMark;
        private short _revisionStage;

        /// <summary>
        /// Sets every string to "" and every number to 0, so a new instance returns no null string
        /// until a caller assigns one. The setters accept null and store it as given.
        /// </summary>
        public MmDrawingSheetRevision()
        {
            JobNumber = "";
            DrawingSheetId = 0;
            DrawingSheetNo = "";
            IssueType = "";
            RevisionLevel = 0;
            RevisionEvent = "";
            Description = "";
            IssuedBy = "";
            IssuedDate = "";
            TotalWeight = 0;
            RevisionMark = "";
            RevisionStage = 0;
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

        public string IssueType
        {
            get { return _issueType; }
            set { _issueType = value; }
        }

        public short RevisionLevel
        {
            get { return _revisionLevel; }
            set { _revisionLevel = value; }
        }

        public string  RevisionEvent
        {
            get { return _revisionEvent; }
            set { _revisionEvent = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string IssuedBy
        {
            get { return _issuedBy; }
            set { _issuedBy = value; }
        }

        public string IssuedDate
        {
            get { return _issuedDate; }
            set { _issuedDate = value; }
        }

        public double TotalWeight
        {
            get { return _totalWeight; }
            set { _totalWeight = value; }
        }

        public string RevisionMark
        {
            get { return _revisionMark; }
            set { _revisionMark = value; }
        }

        public short RevisionStage
        {
            get { return _revisionStage; }
            set { _revisionStage = value; }
        }
    }
}
