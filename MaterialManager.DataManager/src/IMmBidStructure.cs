/*
 * Describes a bid structure of a job for COM clients. Its shape follows IMmBidItem: an id and
 * code, a description, estimated and detailed weights, a status, availability and two ordering
 * indexes. It has no billing code, and every property is writable.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed Material Bid Structure Interface
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6004547E-94AF-4B1E-9213-2F6EC0DF78C6")]
    public interface IMmBidStructure
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }


        [DispId(2)]
        int BidStructureId
        {
            get;
            set;
        }

        [DispId(3)]
        string Code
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

        [DispId(5)]
        double EstimatedWeight
        {
            get;
            set;
        }

        [DispId(6)]
        double DetailedWeight
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike IMmBidItem.Status, this Status has a setter, so COM callers can change it
        /// directly.
        /// </summary>
        [DispId(7)]
        int Status
        {
            get;
            set;
        }

        [DispId(8)]
        bool Availability
        {
            get;
            set;
        }

        /// <summary>
        /// UIIndex and CustomSortIndex mirror the pair on IMmBidItem, with the same int types.
        /// </summary>
        [DispId(9)]
        int UIIndex
        {
            get;
            set;
        }

        [DispId(10)]
        int CustomSortIndex
        {
            get;
            set;
        }
    }
}
