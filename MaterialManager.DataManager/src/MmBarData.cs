/*
 * Carries one bar line's values as plain properties: identifying and counting fields kept as text,
 * and lettered dimensions kept as whole numbers. Each property reads and writes its own private
 * field with no checking, conversion or link to any other property. A caller that changes one
 * value, such as NumberofBars, must update any related value itself. The constructor gives every
 * property a known starting value.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// ComVisible(false) keeps the class out of COM registration, so it has no ProgId and COM code
    /// cannot create it by name. ClassInterfaceType.None means any COM access goes through
    /// IMmBarData alone.
    /// </summary>
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None), Guid("8C513D3B-17A1-49b9-9B76-F9A224A75AEA")]
    public class MmBarData : IMmBarData
    {
        //default constructor 
        public MmBarData()
        {
            // Each string starts as an empty string rather than null, so callers can concatenate
            // or compare the values before they are filled in without a null check.
            this.LineIdentifier = "";

            this.LineCounter = "";

            this.ReleaseCode = "";

            this.FullBarMark = "";

            this.BarType = "";

            this.BarSize = "";

            this.ReleaseCodeMultiplier = "";

            // NumberofBars, BarLength and ReleaseCodeMultiplier are strings, so any arithmetic
            // needs the caller to parse them first. For example, "12" must be converted to a
            // number before it can be multiplied by a length.
            this.NumberofBars = "";

            this.BarLength = "";

            this.DisplayShape = "";

            // The dimensions start at zero, which is also the int default, so a zero here cannot
            // be told apart from a dimension that was never set.
            this.DimA = 0;

            this.DimB = 0;

            this.DimC = 0;

            this.DimE = 0;

            this.DimF = 0;

            this.DimG = 0;

            this.DimH = 0;

            this.DimJ = 0;

            this.DimK = 0;

            this.DimO = 0;

            this.DimR = 0;

            this.RevisionLetter = "";
        }

        //implements the IMmBarData properties 
        public string LineIdentifier
        {
            get { return this._lineIdentifier; }
            set { this._lineIdentifier = value; }
        }

        public string LineCounter
        {
            get { return this._lineCounter; }
            set { this._lineCounter = value; }

        }

        public string ReleaseCode
        {
            get { return this._releaseCode; }
            set { this._releaseCode = value; }

        }

        public string FullBarMark
        {
            get { return this._fullBarMark; }
            set { this._fullBarMark = value; }

        }

        public string BarType
        {
            get { return this._barType; }
            set { this._barType = value; }
        }

        public string BarSize
        {
            get { return this._barSize; }
            set { this._barSize = value; }
        }

        public string ReleaseCodeMultiplier
        {
            get { return this._releaseCodeMultiplier; }
            set { this._releaseCodeMultiplier = value; }
        }

        public string NumberofBars
        {
            get { return this._numberofBars; }
            set { this._numberofBars = value; }
        }

        public string BarLength
        {
            get { return this._barLength; }
            set { this._barLength = value; }
        }

        public string DisplayShape
        {
            get { return this._displayShape; }
            set { this._displayShape = value; }
        }

        /// <summary>
        /// Only the letters A, B, C, E, F, G, H, J, K, O and R exist here, as ints.
        /// MmSchedulePageLine also has DimD and DimI and holds its dimensions as doubles, so
        /// copying from there into here needs an explicit conversion and cannot carry fractional
        /// values.
        /// </summary>
        public int DimA
        {
            get { return this._dimA; }
            set { this._dimA = value; }
        }

        public int DimB
        {
            get { return this._dimB; }
            set { this._dimB = value; }
        }

        public int DimC
        {
            get { return this._dimC; }
            set { this._dimC = value; }
        }

        public int DimE
        {
            get { return this._dimE; }
            set { this._dimE = value; }
        }

        public int DimF
        {
            get { return this._dimF; }
            set { this._dimF = value; }
        }

        public int DimG
        {
            get { return this._dimG; }
            set { this._dimG = value; }
        }

        public int DimH
        {
            get { return this._dimH; }
            set { this._dimH = value; }
        }

        public int DimJ
        {
            get { return this._dimJ; }
            set { this._dimJ = value; }
        }

        public int DimK
        {
            get { return this._dimK; }
            set { this._dimK = value; }
        }

        public int DimO
        {
            get { return this._dimO; }
            set { this._dimO = value; }
        }

        public int DimR
        {
            get { return this._dimR; }
            set { this._dimR = value; }
        }

        /// <summary>
        /// RevisionLetter is a string, so it can hold more than one character; nothing here limits
        /// its length.
        /// </summary>
        public string RevisionLetter
        {
            get
            {
                return this._revisionLetter;
            }
            set
            {
                this._revisionLetter = value;
            }
        }

        //private members 
        private string _lineIdentifier;
        private string _lineCounter;
        private string _releaseCode;
        private string _fullBarMark;
        private string _barType;
        private string _barSize;
        private string _releaseCodeMultiplier;
        private string _numberofBars;
        private string _barLength;
        private string _displayShape;
        private int _dimA;
        private int _dimB;
        private int _dimC;
        private int _dimE;
        private int _dimF;
        private int _dimG;
        private int _dimH;
        private int _dimJ;
        private int _dimK;
        private int _dimO;
        private int _dimR;
        private string _revisionLetter;
    }
}
