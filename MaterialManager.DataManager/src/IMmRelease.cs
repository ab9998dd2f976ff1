/*
 * Declares the release operations offered to late-bound COM clients. They generate the next
 * identifier of each kind, list the available identifiers, read, add, update and delete release
 * records, and order or unorder a release. Every method returns void, so results come back through
 * ref parameters, and the implementation can replace the caller's string or array.
 */
#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("CC4080A0-D6BB-4952-9BAC-6E9458DC1D7B")]
    public interface IMmRelease
    {
        [DispId(1)]
        void GenerateNextUON(ref string UON);

        [DispId(2)]
        void GenerateNextReleaseNo(ref string releaseNo);

        [DispId(3)]
        void GenarateNextBid(ref string bid);

        [DispId(4)]
        void GenarateNextSAC(ref string SAC);

        [DispId(5)]
        void GetAllAvailableUON(ref string[] uon);

        [DispId(6)]
        void GetAllAvailableReleaseNo(ref string[] releaseNo);

        [DispId(7)]
        void GetAllAvailableBid(ref string[] bid);

        [DispId(8)]
        void GetAllAvailableSAC(ref string[] SAC);

        [DispId(9)]
        void GetRelease(string releaseNo, ref MmMaterialRelease release);

        [DispId(10)]
        void GetReleaseByName(string releaseName, ref MmMaterialRelease release);

        [DispId(11)]
        void AddRelease(MmMaterialRelease release);

        /// <summary>
        /// The two AddRelease overloads carry separate dispatch ids, 11 and 12, so a late-bound
        /// caller can reach each one. This overload also passes the new release id back through
        /// ReleaseId.
        /// </summary>
        [DispId(12)]
        void AddRelease(MmMaterialRelease release, ref Int32 ReleaseId);

        [DispId(13)]
        void UpdateRelease(MmMaterialRelease release, String releaseNo);

        [DispId(14)]
        void DeleteRelease(String releaseNo);

        [DispId(15)]
        void GetAllReleases(ref MmMaterialRelease[] release);

        /// <summary>
        /// COM callers may leave out the [Optional] parameters. OrderReleaseAuto below takes no UON
        /// or production system at all.
        /// </summary>
        [DispId(16)]
        void OrderRelease(String releaseNo, string UON, [Optional]string productionSystem, [Optional]string outputFile, [Optional]string BidItem, [Optional]string SAC);

        [DispId(17)]
        void OrderReleaseAuto(String releaseNo, string outputFile, [Optional]string BidItem, [Optional]string SAC);

        [DispId(18)]
        void UnorderRelease(String releaseNo);

        [DispId(19)]
        void GetAllReleasedBarsets(String releaseNo, ref MmReleasedBarset[] releaseBarsets);

        [DispId(20)]
        void GetBarsetScheduleRevision(String BarsetId, ref MmBarsetScheduleRevision barsetScheduleRevision);
    }
}
