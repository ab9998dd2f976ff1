/*
 * Carries the status of one barset as four strings and an IsOrdered flag, with no logic in the
 * getters or setters. ComVisible(false) keeps the type out of COM even though it has a Guid. The
 * constructor starts every string at empty and IsOrdered at false.
 */
using System;
using System.Runtime.InteropServices;


namespace MaterialManager.DataManager
{
    /// <summary>
    /// Business object for storing the status of detailed barsets
    /// </summary>
    /// <remarks>
    /// Currently no logic is contained in the MmBarsetStatus object.
    /// </remarks>
    [ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("EEF0987C-98D2-40b6-99CD-CBC9CE9FBAAC")]
    public class MmBarsetStatus : IMmBarsetStatus
    {

        /// <summary>
        /// MemberId and DrawingSheetNo are strings here, unlike the int MemberId and DrawingSheetId
        /// that MmBarset keeps.
        /// </summary>
        private string _MemberId;
        private string _DrawingSheetNo;
        private string _Barmark;
        private string _ReleaseName;
        private bool _IsOrdered;

        public MmBarsetStatus()
        {
            MemberId = "";
            DrawingSheetNo = "";
            Barmark = "";
            ReleaseName = "";
            IsOrdered = false; 
        }


        public string MemberId
        {
            get { return _MemberId; }
            set { _MemberId = value; }
        }

        public string DrawingSheetNo
        {
            get { return _DrawingSheetNo; }
            set { _DrawingSheetNo = value; }
        }

        public string Barmark
        {
            get { return _Barmark; }
            set { _Barmark = value; }
        }

        public string ReleaseName
        {
            get { return _ReleaseName; }
            set { _ReleaseName = value; }
        }

        public bool IsOrdered
        {
            get { return _IsOrdered; }
            set { _IsOrdered = value; }
        }

    }
}
