//using directives
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Class which returns the "header" information from the Soule file output:
    /// the units in which the detailing was done, Job Number, Job Name or the
    /// detailer's name. All items provided inside the Soule file output are strings.
    /// </summary>
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None), Guid("11E02033-5AA9-4cfb-B4D9-7FCC3606B25F")]
    public class MmSouleOutputHeader : IMmSouleOutputHeader
    {
        //constructor
        public MmSouleOutputHeader()
        {
            // All four header values start empty, so a file that leaves out a header field still
            // yields an empty string rather than null.
            this.Units = "";

            this.JobNumber = "";

            this.JobName = "";

            this.Detailer = "";
        }

        #region Implementation of IMmSouleOutputHeader

        /// <summary>
        /// This is the units information from the Soule Output File.
        /// </summary>
        public string Units
        {
            // Units is kept as raw text; nothing here checks or converts it, so readers must parse
            // it themselves.
            get
            {
                return this._units;
            }
            set
            {
                this._units = value;

            }
        }


        /// <summary>
        /// This is the Job Number information from the Soule Output File.
        /// </summary>
        public string JobNumber
        {
            get
            {
                return this._jobNumber;
            }
            set
            {
                this._jobNumber = value;
            }
        }

        /// <summary>
        /// This is the Job Name information from the Soule Output File.
        /// </summary>
        public string JobName
        {
            get
            {
                return this._jobName;
            }
            set
            {
                this._jobName = value;
            }
        }

        /// <summary>
        /// This is the Detailer information from the Soule Output File.
        /// </summary>
        public string Detailer
        {
            get
            {
                return this._detailer;
            }
            set
            {
                this._detailer = value;
            }
        }

        #endregion

        #region private members
        /// <summary>
        /// Units 
        /// </summary>
        private string _units;

        /// <summary>
        /// Job Number
        /// </summary>
        private string _jobNumber;

        /// <summary>
        /// Job Name
        /// </summary>
        private string _jobName;

        ///<summary>
        /// Detailer's name. 
        /// </summary>
        private string _detailer;
        #endregion
    }
}
