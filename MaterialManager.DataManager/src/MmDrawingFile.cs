using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Business object for storing information associated with a Drawing File.
    /// </summary>
    /// <remarks>
    /// The MmDrawingFile class is used to communicate the contents of the coordinator database's
    /// DrawingFile table.
    /// 
    /// Currently, no logic is contained in the DrawingFile object.
    /// </remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("F3D28FE9-6AA1-4EAF-83FF-0DB63DA1F65A"), ProgId("DataManager.MmDrawingFile.25.0")]
    public class MmDrawingFile : IMmDrawingFile
    {
        /// <summary>
        /// These backing fields match the DrawingFile columns one to one; nothing here checks
        /// values against the database.
        /// </summary>
        private int _DrawingFileId;
        private string _DrawingFileName;
        private string _UpdatedBy;
        private string _JobNumber;
        /// <summary>
        /// RecentlyUpdated is held as a string rather than a date, so any parsing is left to
        /// whoever reads it.
        /// </summary>
        private string _RecentlyUpdated;
        private int _VersionNo;

        private string _DrawingFileLocation;


        /// <summary>
        /// Constructor function
        /// </summary>
        /// <remarks>
        /// Setting an object's private variables on construction can unnecessary because the .NET environment automatically
        /// assigns all numeric fields to zero assigns all object types to null (nothing).  Hence default values are 
        /// really only required if specific values are required upon the creation of the object e.g. a strings set to 
        /// string.empty as apposed to nothing.
        /// </remarks>
        public MmDrawingFile()
        {
            // Every string starts as empty rather than null, so COM clients reading a fresh object
            // get an empty string and not a null reference.
            DrawingFileId = 0;
            DrawingFileName = "";
            UpdatedBy = "";
            JobNumber = "";
            RecentlyUpdated = "";
            VersionNo = 0;
            // DrawingFileLocation is reset like the rest, even though it is not documented with
            // the other database fields.
            DrawingFileLocation = "";
        }

        /// <summary>
        /// Get/Set the value for the DrawingFileId database field
        /// </summary>
        public int DrawingFileId
        {
            get { return _DrawingFileId; }
            set { _DrawingFileId = value; }
        }

        /// <summary>
        /// Get/Set the value for the DrawingFileName database field.
        /// </summary>
        public string DrawingFileName
        {
            get { return _DrawingFileName; }
            set { _DrawingFileName = value; }
        }
        public string UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        public string JobNumber
        {
            get { return _JobNumber; }
            set { _JobNumber = value; }
        }

        public string RecentlyUpdated
        {
            get { return _RecentlyUpdated; }
            set { _RecentlyUpdated = value; }
        }

        /// <summary>
        /// VersionNo is copied as given; nothing here compares or increments it.
        /// </summary>
        public int VersionNo
        {
            get { return _VersionNo; }
            set { _VersionNo = value; }
        }

        public string DrawingFileLocation
        {
            get { return _DrawingFileLocation; }
            set { _DrawingFileLocation = value; }
        }

    }
}
