/*
 * Holds one bid structure as a COM-creatable data object: a job number, an id, a code and
 * description, estimated and detailed weights, a status code, an availability flag and two
 * ordering indexes. The properties pass values through unchanged, with no validation.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D87707BB-6F21-431F-9C3A-0725304C3699")]
    [ProgId("DataManager.MmBidStructure.25.0")]
    public class MmBidStructure : IMmBidStructure
    {
        private string jobNumber;
        private int bidStructureId;
        private string code;
        private string description;
        private double estimatedWeight;
        private double detailedWeight;
        private int status;
        private bool availability;
        private int uIIndex;
        private int customSortIndex;

        /// <summary>
        /// Sets every property through its setter, so no string starts null. The numeric and bool
        /// values written here equal the type defaults, so only the string assignments change what
        /// a new instance holds.
        /// </summary>
        public MmBidStructure()
        {
            JobNumber = string.Empty;
            BidStructureId = 0;
            Code = string.Empty;
            Description = string.Empty;
            EstimatedWeight = 0;
            DetailedWeight = 0;
            Status = 0;
            Availability = false;
            UIIndex = 0;
            CustomSortIndex = 0;
        }

        public string JobNumber { get => jobNumber; set => jobNumber = value; }
        public int BidStructureId { get => bidStructureId; set => bidStructureId = value; }
        public string Code { get => code; set => code = value; }
        public string Description { get => description; set => description = value; }
        public double EstimatedWeight { get => estimatedWeight; set => estimatedWeight = value; }
        public double DetailedWeight { get => detailedWeight; set => detailedWeight = value; }
        public int Status { get => status; set => status = value; }
        public bool Availability { get => availability; set => availability = value; }
        public int UIIndex { get => uIIndex; set => uIIndex = value; }
        public int CustomSortIndex { get => customSortIndex; set => customSortIndex = value; }
    }
}
