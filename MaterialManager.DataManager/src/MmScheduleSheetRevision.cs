/*
 * Holds one revision entry for a schedule sheet: job, sheet id and numbers, issue type, revision
 * level, stage and mark, an event, a description, and who issued it and when. It is registered for
 * COM under a fixed GUID and ProgId and reached through IMmScheduleSheetRevision. Every property
 * is a plain read and write of its field.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("9EFF693E-D469-4CA7-B4DB-71E75EE50947")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmScheduleSheetRevision.25.0")]
    public class MmScheduleSheetRevision : IMmScheduleSheetRevision
    {
         private string _jobNumber;
        private int _drawingSheetId;
        private string _drawingSheetNo;
        private string _sheetNo;
        private string _issueType;
        /// <summary>
        /// A short, as is the stage, so values above 32767 cannot be stored, and an int level from
        /// MmScheduleSheet must be cast to fit.
        /// </summary>
        private short _revisionLevel;
        private string _revisionEvent;
        private string _description;
        private string _issuedBy;
        private string _issuedDate;
        private string _revisionMark;
        /// <summary>
        /// Backs RevisionStage; the field is spelled _revisonStage.
        /// </summary>
        private short _revisonStage;
        /// <summary>
        /// Sets every field except _revisionEvent. On a new object, RevisionEvent therefore reads
        /// null while the other strings read "" and the numbers read 0.
        /// </summary>
        public MmScheduleSheetRevision()
        {
            JobNumber = "";
            DrawingSheetId = 0;
            DrawingSheetNo = "";
            SheetNo = "";
            IssueType = "";
            RevisionLevel = 0;
            Description = "";
            IssuedBy = "";
            IssuedDate = "";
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

        public string SheetNo
        {
            get { return _sheetNo; }
            set { _sheetNo = value; }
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

        /// <summary>
        /// Starts null, so calling a string method on it before a caller sets it throws a
        /// NullReferenceException.
        /// </summary>
        public string RevisionEvent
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

        public string RevisionMark
        {
            get { return _revisionMark; }
            set { _revisionMark = value; }
        }

        public short RevisionStage
        {
            get { return _revisonStage; }
            set { _revisonStage = value; }
        }
    }
}
