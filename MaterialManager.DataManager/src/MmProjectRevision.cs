/*
 * Holds one project-level revision entry: job number, issue type, revision level and mark, and a
 * colour code, each a direct read and write of its field. ComVisible(false) keeps the class out of
 * COM type export. So, despite the GUID and ClassInterface attributes, it has no ProgId and is not
 * exposed to COM clients.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("956694E8-D4E3-41bc-A700-D69C78D54C86")]
    public class MmProjectRevision : IMmProjectRevision
    {       
        private string  _jobNumber;
        private string  _issueType;
        /// <summary>
        /// A short, so a level above 32767 cannot be stored.
        /// </summary>
        private short   _revisionLevel;
        private string  _revisionMark;
        /// <summary>
        /// Stored as an int with no range check; the constructor sets it to 0.
        /// </summary>
        private int     _colorCode;

        public MmProjectRevision()
        {
            JobNumber   = "";
            IssueType   = "";
            RevisionLevel = 0;
            RevisionMark  = "";
            ColorCode     = 0;
        }

        #region IMmProjectRevision Members
        public  string  JobNumber
        {
            get { return _jobNumber; }
            set { _jobNumber = value; }
        }
        public  string  IssueType
        {
            get { return _issueType; }
            set { _issueType = value; }
        }
        public short RevisionLevel
        {
            get { return _revisionLevel; }
            set { _revisionLevel = value; }
        }
        public  string  RevisionMark
        {
            get { return _revisionMark; }
            set { _revisionMark = value; }
        }
       

        public int ColorCode
        {
            get { return _colorCode; }
            set { _colorCode = value; }
        }
        #endregion
    }
}
