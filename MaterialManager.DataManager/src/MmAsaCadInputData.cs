/*
 * Holds a flat set of job, drawing and output settings that a COM host writes and later reads
 * back, with COM clients reaching the members only through IMmAsaCadInputData because no class
 * interface is generated. There is no logic here: every member is an independent auto-property, so
 * no call order is required and nothing is checked or derived when a value is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmAsaCadInputData; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("86D6C045-B1E0-4D6F-9FB1-E102F12051D2")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmAsaCadInputData.25.0")]
    public class MmAsaCadInputData : IMmAsaCadInputData
    {
        /// <summary>
        /// Every string member starts as null until the host assigns it, and then stores whatever
        /// text it is given, empty or not, without trimming or validation.
        /// </summary>
        public string JobNumber { get; set; }
        public string JobName { get; set; }
        public string Customer { get; set; }
        public string DrawingNumber { get; set; }
        public string DrawnBy { get; set; }
        public string Reference { get; set; }
        public string SACCode { get; set; }
        public string BidItem { get; set; }
        public string Recut { get; set; }
        /// <summary>
        /// Weights are kept as text, so turning them into numbers, and handling text that is not a
        /// number, falls to the code that reads them.
        /// </summary>
        public string StraightBundleWeight { get; set; }
        public string BentBundleWeight { get; set; }
        public string OutputMode { get; set; }
        public string IncludeBarMarkForStraightBars { get; set; }
        public string FileNamePrefix { get; set; }
        public string FormatSandTBars { get; set; }
        public string UseFforR { get; set; }
        public string ShowNumberOfStirupsInJDim { get; set; }
        public string LengthStr { get; set; }
        public string DimStr { get; set; }
        public string UnitsNumImperial { get; set; }
        public string UnitsNumMetric { get; set; }
        public string StripSizeChars { get; set; }
        /// <summary>
        /// Counts such as this one are strings as well, so no range or numeric check applies when
        /// they are set.
        /// </summary>
        public string MaxNumberDims { get; set; }
        public string CouplerText { get; set; }
        public string NumberOfStirupsSuffixString { get; set; }
        public string Line1A { get; set; }
        public string Line2R { get; set; }
        public string Line2RCoupler1CodePos { get; set; }
        public string Line2RCoupler2CodePos { get; set; }
        public string Line2RBCCodePos { get; set; }
        public string Line2RBCDCodePos { get; set; }
        public string Line2RCriticalDimensionCodePos { get; set; }
        public string Line3B { get; set; }
        public string Line6RStraight { get; set; }
        public string Line6RNotStraight { get; set; }
        public string Line6RCoupler1CodePos { get; set; }
        public string Line6RCoupler2CodePos { get; set; }
        public string New4T { get; set; }
        public string Blank4T { get; set; }
        public string Line8 { get; set; }
        public string EndLine8 { get; set; }
        public string ProdOutputSettings { get; set; }
        public string UseSubReleaseFromReleaseNumber { get; set; }
        public string SubRelease { get; set; }
        public string AllowMultipleGrades { get; set; }
        public string SoftMetricHooks { get; set; }
        /// <summary>
        /// The unit settings are plain strings too; no fixed set of units is enforced and an
        /// unexpected value is stored unchanged.
        /// </summary>
        public string SizeUnit { get; set; }
        public string LengthUnit { get; set; }
        public string WeightUnit { get; set; }
        /// <summary>
        /// This is the only non-string member, and it reads false until the host sets it.
        /// </summary>
        public bool DrawingDefaultInfo { get; set; }

        /// <summary>
        /// COM activation through the ProgId needs this public parameterless constructor.
        /// </summary>
        public MmAsaCadInputData()
        {
        }
    }
}
