/*
 * Describes a bid item of a job for COM clients. It holds its id and code, description, default
 * billing code id, estimated and detailed weights, a status, an availability flag and two ordering
 * indexes. Status is the only member without a setter.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{

    /// <summary>
    /// Managed Material Bid Item Interface
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("9C0B573A-F892-4FBE-90E4-DA4A277F6344")]
    public interface IMmBidItem
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(2)]
        int BidItemId
        {
            get;
            set;
        }

        [DispId(3)]
        string BidItem
        {
            get;
            set;
        }

        [DispId(4)]
        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// The billing code is referenced by an int id, the same type used by
        /// IMmBarset.BillingCodeId.
        /// </summary>
        [DispId(5)]
        int DefaultProposedBillingCodeId
        {
            get;
            set;
        }

        [DispId(6)]
        double EstimatedWeight
        {
            get;
            set;
        }

        [DispId(7)]
        double DetailedWeight
        {
            get;
            set;
        }

        /// <summary>
        /// Status has only a getter, so COM callers can read it but cannot set it through this
        /// interface. IMmBidStructure.Status, by contrast, is writable.
        /// </summary>
        [DispId(8)]
        int Status
        {
            get;
        }

        [DispId(9)]
        bool Availability
        {
            get;
            set;
        }

        /// <summary>
        /// UIIndex and CustomSortIndex are separate ints, so one ordering can change without
        /// touching the other.
        /// </summary>
        [DispId(10)]
        int UIIndex
        {
            get;
            set;
        }

        [DispId(11)]
        int CustomSortIndex
        {
            get;
            set;
        }

    }
}
