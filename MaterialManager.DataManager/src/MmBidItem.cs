/*
 * Holds one bid item as a COM-creatable data object: a job number, a numeric id, a text code and
 * description, a billing code id, two weights, a status code, an availability flag and two
 * ordering indexes. The constructor sets only the three strings, so the numbers start at 0 and
 * Availability starts at false.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C79E0575-5056-4A38-806C-322E7887234C")]
    [ProgId("DataManager.MmBidItem.25.0")]
    public class MmBidItem : IMmBidItem
    {
        private string jobNumber;
        private int bidItemId;
        private string bidItem;
        private string description;
        private int defaultProposedBillingCodeId;
        private double estimatedWeight;
        private double defaultWeight;
        private int status;
        /// <summary>
        /// Boolean is the same type as the bool used by the Availability property.
        /// </summary>
        private Boolean availability;
        private int uIIndex;
        private int customSortIndex;

        public MmBidItem()
        {
            jobNumber = String.Empty;
            bidItem = String.Empty;
            description = String.Empty;
        }

        public string JobNumber { get => jobNumber; set => jobNumber = value; }
        public int BidItemId { get => bidItemId; set => bidItemId = value; }
        public string BidItem { get => bidItem; set => bidItem = value; }
        public string Description { get => description; set => description = value; }
        public int DefaultProposedBillingCodeId { get => defaultProposedBillingCodeId; set => defaultProposedBillingCodeId = value; }
        public double EstimatedWeight { get => estimatedWeight; set => estimatedWeight = value; }
        /// <summary>
        /// DetailedWeight stores its value in the field named defaultWeight. No other property uses
        /// that field, so the two names refer to the same value.
        /// </summary>
        public double DetailedWeight { get => defaultWeight; set => defaultWeight = value; }
        public int Status { get => status; set => status = value; }
        public bool Availability { get => availability; set => availability = value; }
        public int UIIndex { get => uIIndex; set => uIIndex = value; }
        public int CustomSortIndex { get => customSortIndex; set => customSortIndex = value; }
    }
}
