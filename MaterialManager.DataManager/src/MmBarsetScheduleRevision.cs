/*
 * Holds a barset identifier, a drawing sheet id and number, an issue type, a job number, a
 * revision level and a sheet number, each a plain property over its own private field. The class
 * is registered for COM with a ProgId, so COM clients can create it by name. It exposes its
 * members only through IMmBarsetScheduleRevision because no class interface is generated.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None), Guid("A6B6C311-3C83-4FD7-825C-42AF58D434A5")]
    [ProgId("DataManager.MmBarsetScheduleRevision.25.0")]
    public class MmBarsetScheduleRevision : IMmBarsetScheduleRevision
    {
        //default constructor 
        public MmBarsetScheduleRevision()
        {
            this.BarsetId = "";

            // DrawingSheetId and DrawingSheetNo are stored separately, one as a number and one as
            // text; setting one does not update the other.
            this.DrawingSheetId = 0;

            this.DrawingSheetNo = "";

            this.IssueType = "";

            this.JobNumber = "";

            // RevisionLevel and SheetNo start at zero, the same value as an int that was never
            // assigned.
            this.RevisionLevel = 0;

            this.SheetNo = 0;
        }

        //implements the IMmBarsetScheduleRevision properties 

        public string BarsetId
        {
            get { return this._barsetId; }
            set { this._barsetId = value; }
        }

        public int DrawingSheetId
        {
            get { return this._drawingSheetId; }
            set { this._drawingSheetId = value; }
        }

        public string DrawingSheetNo
        {
            get { return this._drawingSheetNo; }
            set { this._drawingSheetNo = value; }
        }

        public string IssueType
        {
            get { return this._issueType; }
            set { this._issueType = value; }
        }

        public string JobNumber
        {
            get { return this._jobNumber; }
            set { this._jobNumber = value; }
        }

        public int RevisionLevel
        {
            get { return this._revisionLevel; }
            set { this._revisionLevel = value; }
        }

        public int SheetNo
        {
            get { return this._sheetNo; }
            set { this._sheetNo = value; }
        }

        //private members 
        private string _barsetId;
        private int _drawingSheetId;
        private string _drawingSheetNo;
        private string _issueType;
        private string _jobNumber;
        private int _revisionLevel;
        private int _sheetNo;

    }
}
