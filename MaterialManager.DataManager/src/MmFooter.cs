/*
 * Carries two lines of footnote text as a COM-visible object reached through IMmFooter, and each
 * property is a straight read and write of its field.
 */
using System;

namespace MaterialManager.DataManager
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("81CB87A5-E6A5-4F52-8608-9B2AC179B5EA")]
    [System.Runtime.InteropServices.ProgId("DataManager.MmFooter.25.0")]
    public class MmFooter : IMmFooter
    {
        private string _FootNote1;
        private string _FootNote2;

        /// <summary>
        /// Both footnotes start as "", so a new footer reads empty rather than null.
        /// </summary>
        public MmFooter()
        {
            FootNote1="";
            FootNote2="";
        }

        #region IMmFooter Members

        public string FootNote1
        {
            get { return _FootNote1; }
            set { _FootNote1 = value; }
        }

        public string FootNote2
        {
            get { return _FootNote2; }
            set { _FootNote2 = value; }
        }

        #endregion
    }
}
