/*
 * Declares the late-bound COM contract through which a client drives a material data store:
 * barsets, barmarks, members, releases, drawing files and sheets, schedule sheets and lines, plus
 * configuration, revision, ordering, bid and logging calls. Every member carries a fixed DispId,
 * and most results come back through ref or out arguments rather than return values. Records are
 * keyed either by strings, such as barset ids, barmarks, member titles and sheet numbers, or by
 * integer ids, and several calls convert between the two. The 10001 block of properties holds
 * shared values such as filters, display units and current selections.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cads.Common.Math.FloatingPoint;

namespace MaterialManager.DataManager
{
    // CAUTION: DO NOT CHANGE THE GUID, WHICH WOULD BRAKE COMPATIBILITY WITH CLIENT APPLICATION (MMGUI).
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("89F8B74D-42F7-4214-88A5-C7B94E73F6A0")]
    public interface IMaterialDataManager
    {
        /// <summary>
        /// Clients bind through IDispatch only, so each member is found by its DispId and not by
        /// its position in the interface. An existing DispId must never be changed or reused for
        /// another member, but new members can go anywhere with an unused id. Gaps in the numbering
        /// are harmless.
        /// </summary>
        [DispId(1)]
        void SyncBarset(MmBarset barset, MmBarmark Barmark, MmMember member, int tapperedId, ref string BarsetId, ref string bm);
        /// <summary>
        /// The ref parameter becomes a by-reference VARIANT argument. The result goes back through
        /// the caller's own variable, not through the return value.
        /// </summary>
        [DispId(4)]
        void GetBarset(string BarsetId, ref MmBarset barset);
        /// <summary>
        /// Nothing is returned, so a caller learns of a failure only through the COM error that
        /// Invoke reports when the implementation throws. The flag travels as a VARIANT_BOOL beside
        /// the string id.
        /// </summary>
        [DispId(7)]
        void DeleteBarset(string BarsetId, bool toBeDeleted);
        /// <summary>
        /// Barsets are keyed by a string id throughout this interface. Here the id is only read,
        /// and the mark comes back in the second argument, which the caller must pass by reference.
        /// </summary>
        [DispId(211)]
        void GetBarsetRevisionMark(string BarsetId, ref string RevisionMark);

        /// <summary>
        /// The couplers here are typed MmCoupler, whereas the per-slot coupler calls such as
        /// AddCoupler1 take MmBarmarkCoupler. The two groups of calls do not take the same argument
        /// type.
        /// </summary>
        [DispId(8)]
        void SyncBarmark(MmBarmark Barmark, MmCoupler coupler1, MmCoupler coupler2);
        /// <summary>
        /// Unlike UpdateBarmark, this form hands a string back through bm. That is the same
        /// parameter name that GetBarmark, DeleteBarmark and the coupler calls take as their key.
        /// </summary>
        [DispId(9)]
        void AddBarmark(MmBarmark Barmark, ref string bm);
        /// <summary>
        /// No separate key is passed, so whatever identifies the barmark to update has to travel
        /// inside the object itself.
        /// </summary>
        [DispId(10)]
        void UpdateBarmark(MmBarmark Barmark);
        [DispId(11)]
        void GetBarmark(string bm, ref MmBarmark Barmark);
        [DispId(12)]
        void DeleteBarmark(string bm);

        /// <summary>
        /// Takes no id and returns none, unlike AddMember and UpdateMember, which write the
        /// member's integer id back to the caller.
        /// </summary>
        [DispId(13)]
        void SyncMember(MmMember member);

        /// <summary>
        /// The integer written to MemberId is the kind of key taken by GetMember, DeleteMember,
        /// AttachToMemberById and the other member calls that accept an int.
        /// </summary>
        [DispId(217)]
        void AddMember(MmMember member, ref int MemberId);
        /// <summary>
        /// MemberId is by reference here, so the caller's variable can come back with a different
        /// value. Read it after the call rather than reusing the old value.
        /// </summary>
        [DispId(218)]
        void UpdateMember(MmMember member, ref int MemberId);
        /// <summary>
        /// Argument order is reversed from most getters: the by-reference member comes first and
        /// the id second. Positional late-bound callers must pass them in exactly that order.
        /// </summary>
        [DispId(219)]
        void GetMember(ref MmMember member, int MemberId);
        /// <summary>
        /// Returns the count directly rather than through a by-reference argument, so callers can
        /// use it straight in an expression.
        /// </summary>
        [DispId(18)]
        int GetNoOfMembers();
        /// <summary>
        /// This overload and the next share a name and differ only by DispId. When the type library
        /// is exported, the second name gets a numeric suffix, so late-bound callers that bind by
        /// name reach the first overload. Keep both DispIds as they are.
        /// </summary>
        [DispId(19)]
        string GetMemberTitle(int index);
        /// <summary>
        /// Same member title as DispId 19, but returned through a by-reference argument for clients
        /// that cannot take a return value.
        /// </summary>
        [DispId(20)]
        void GetMemberTitle(int index, ref string MemberTitle);
        /// <summary>
        /// Deletes by the integer id, not by title. GetMemberId converts a title to that id.
        /// </summary>
        [DispId(220)]
        void DeleteMember(int MemberId);
        /// <summary>
        /// The array travels as a SAFEARRAY of IDispatch pointers. Every element type must stay
        /// COM-visible, and the caller receives the replacement array through the by-reference
        /// argument.
        /// </summary>
        [DispId(22)]
        void GetAllMembers([MarshalAs(UnmanagedType.SafeArray,
        SafeArraySubType = VarEnum.VT_DISPATCH)]
        ref MmMember[] members);
        /// <summary>
        /// This overload returns barsets without the flag that DispId 349 adds. Both ids must stay
        /// distinct because they share one name.
        /// </summary>
        [DispId(221)]
        void GetAllBarsetsOfMember(int MemberId, string ModelName, string UniqueId, [MarshalAs(UnmanagedType.SafeArray,
                       SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarset[] barsets);

        /// <summary>
        /// The release is named by an integer id passed beside the object, while
        /// UpdateReleasedBarset takes only the object and no id.
        /// </summary>
        [DispId(24)]
        void AddReleasedBarset(int ReleaseId, MmReleasedBarset releasedBarset);
        [DispId(25)]
        void UpdateReleasedBarset(MmReleasedBarset releasedbarset);

        /// <summary>
        /// All three tapered-barset calls are keyed by a barset string id. Delete takes nothing
        /// else, so it cannot pick out a tapered object by value.
        /// </summary>
        [DispId(208)]
        void AddTaperedBarset(string BarsetId, MmTaperedBarset taperedBarset);
        [DispId(209)]
        void UpdateTaperedBarset(string BarsetId, MmTaperedBarset taperedBarset);
        [DispId(210)]
        void DeleteTaperedBarset(string BarsetId);

        /// <summary>
        /// Coupler slots 1 and 2 have parallel Add, Get and Remove calls keyed by a barmark string.
        /// IsCoupler1Exists, CompareCoupler1 and their slot-2 twins complete each set.
        /// </summary>
        [DispId(26)]
        void AddCoupler1(string bm, MmBarmarkCoupler bmcoupler);
        [DispId(27)]
        void GetCoupler1(string bm, ref MmBarmarkCoupler bmcoupler);
        /// <summary>
        /// Remove takes only the barmark, so it acts on the slot as a whole rather than on a given
        /// coupler object.
        /// </summary>
        [DispId(28)]
        void RemoveCoupler1(string bm);

        [DispId(29)]
        void AddCoupler2(string bm, MmBarmarkCoupler bmcoupler);
        [DispId(30)]
        void GetCoupler2(string bm, ref MmBarmarkCoupler bmcoupler);
        [DispId(31)]
        void RemoveCoupler2(string bm);

        /// <summary>
        /// Add, Get and Remove take no index, while GetNoOfBarSupports and SetNoOfBarSupports deal
        /// in a count. The count and the support object are therefore set by separate calls.
        /// </summary>
        [DispId(32)]
        void AddBarSupport(string BarsetId, MmBarSupport barSupport);
        [DispId(33)]
        void GetBarSupport(string BarsetId, ref MmBarSupport barSupport);
        [DispId(34)]
        void RemoveBarSupport(string BarsetId);
        [DispId(35)]
        int GetNoOfBarSupports(string BarsetId);
        [DispId(36)]
        void SetNoOfBarSupports(string BarsetId, int noOfSupports);

        /// <summary>
        /// There are two ways to attach a sheet: pass the sheet object here, or pass its integer id
        /// through AttachToDrawingSheetByDrawingSheetNo. Detach takes only the barset id.
        /// </summary>
        [DispId(37)]
        void AttachToDrawingSheet(string BarsetId, MmDrawingSheet drawingSheet);

        [DispId(222)]
        void AttachToDrawingSheetByDrawingSheetNo(string BarsetId, int DrawingSheetId);
        [DispId(39)]
        void DetachFromDrawingSheet(string BarsetId);
        /// <summary>
        /// Answers through the bool return value and can also hand a sheet back through the
        /// by-reference argument, so one call gives both results.
        /// </summary>
        [DispId(40)]
        bool IsAttachedWithDrawingSheet(string BarsetId, ref MmDrawingSheet drawingSheet);
        [DispId(41)]
        void GetDrawingSheetOfBarset(string BarsetId, ref MmDrawingSheet drawingSheet);
        /// <summary>
        /// Release attachment carries an int quantity, and DetachFromRelease takes one too. The
        /// sheet and member detach calls take only the barset id.
        /// </summary>
        [DispId(42)]
        void AttachToRelease(string BarsetId, int Quantity, MmMaterialRelease release);

        /// <summary>
        /// Same as AttachToRelease, but the release is named by its integer id. GetReleaseId
        /// converts a release number to that id.
        /// </summary>
        [DispId(223)]
        void AttachToReleaseByReleaseNo(string BarsetId, int Quantity, int ReleaseId);
        [DispId(44)]
        void DetachFromRelease(string BarsetId, int Quantity);
        [DispId(45)]
        bool IsAttachedWithRelease(string BarsetId, ref MmMaterialRelease release);
        [DispId(46)]
        void GetReleaseOfBarset(string BarsetId, ref MmMaterialRelease release);

        [DispId(47)]
        void AttachToMember(string BarsetId, MmMember member);

        /// <summary>
        /// Member counterpart of AttachToReleaseByReleaseNo: the member is named by the integer id
        /// that AddMember hands back.
        /// </summary>
        [DispId(224)]
        void AttachToMemberById(string BarsetId, int MemberId);

        [DispId(49)]
        void DetachFromMember(string BarsetId);
        /// <summary>
        /// Answers through the return value and can also hand the member back by reference,
        /// matching IsAttachedWithDrawingSheet and IsAttachedWithRelease.
        /// </summary>
        [DispId(50)]
        bool IsAttachedWithMember(string BarsetId, ref MmMember member);
        [DispId(51)]
        void GetMemberOfBarset(string BarsetId, ref MmMember member);

        /// <summary>
        /// These barset state checks answer through the bool return value. The lock reason from
        /// GetBarsetLockedReason comes back by reference instead.
        /// </summary>
        [DispId(52)]
        bool IsMemberOfTaperedRange(string BarsetId);
        [DispId(53)]
        bool IsBarsetStriked(string BarsetId);
        [DispId(54)]
        bool IsBarsetLocked(string BarsetId);
        [DispId(55)]
        void GetBarsetLockedReason(string BarsetId, ref string reason);
        /// <summary>
        /// The returned long is a 64-bit integer, which some late-bound clients hold in a wider
        /// numeric variant. Callers must not narrow it to a 32-bit int without a range check.
        /// </summary>
        [DispId(56)]
        long GetNextId(string fieldName);
        /// <summary>
        /// Takes only the field name and no value. GetNextId takes the same kind of field name and
        /// returns a 64-bit value.
        /// </summary>
        [DispId(57)]
        void SetNextId(string fieldName);


        /// <summary>
        /// Sets every connection value in one call. The single setters that follow change one value
        /// at a time and leave the rest untouched.
        /// </summary>
        [DispId(58)]
        void SetDatabaseConnectionInfo(string serverName, string databaseName,
                                       string userName, string userPassword, bool isAccessDb, bool useNTSecurity);
        /// <summary>
        /// Each single setter takes one value. The password travels as a plain BSTR, like every
        /// other string argument here.
        /// </summary>
        [DispId(59)]
        void SetServerName(string serverName);
        [DispId(60)]
        void SetDatabaseName(string databaseName);
        [DispId(61)]
        void SetUserName(string userName);
        [DispId(62)]
        void SetPassword(string userPassword);
        [DispId(63)]
        void SetIsAccessDatabase(bool isAccessDb);

        [DispId(64)]
        void SetUseNTSecurity(bool useNTSecurity);

        /// <summary>
        /// ReadData, RefreshDataset, RefreshScheduleView and SaveDatabase take no arguments and
        /// return nothing. A caller sees their effect only through later queries or a COM error.
        /// </summary>
        [DispId(66)]
        void ReadData();
        [DispId(67)]
        void RefreshDataset();
        [DispId(68)]
        void RefreshScheduleView();
        [DispId(69)]
        void SaveDatabase();
        /// <summary>
        /// BeginUpdate and EndUpdate are declared as a pair. Callers that start an update should
        /// end it even when work in between fails.
        /// </summary>
        [DispId(70)]
        void BeginUpdate();
        [DispId(71)]
        void EndUpdate();
        /// <summary>
        /// This is a database-wide lock check, separate from the per-barset, per-sheet and
        /// per-schedule lock checks elsewhere in this interface.
        /// </summary>
        [DispId(72)]
        bool IsDatabaseLocked();
        /// <summary>
        /// The version comes back as a string here, whereas GetDatasetSchemaVersion returns two
        /// doubles.
        /// </summary>
        [DispId(73)]
        void GetDatabaseVersion(ref string version);
        /// <summary>
        /// PackDataToXml and ExtractDataFromXml each take only a file name. A schema version can be
        /// passed only through ModifyVersionAndPackDataToXml.
        /// </summary>
        [DispId(74)]
        void PackDataToXml(string xmlFilename);

        /// <summary>
        /// The enum parameter crosses COM as its underlying integer. New enum members must keep the
        /// values of existing ones.
        /// </summary>
        [DispId(457)]
        void ModifyVersionAndPackDataToXml(string xmlFilename, MaterialDatasetSchemaVersion versionNumber);

        /// <summary>
        /// Returns a bool, as do SaveConfigFileInV908Version and SaveConfigFileInV912Version. Each
        /// of them takes only the target file name.
        /// </summary>
        [DispId(458)]
        bool SaveV9_09ConfigXMLFileAsV9_07(string targetConfigXMLFileName);

        [DispId(75)]
        void ExtractDataFromXml(string xmlFilename);
        /// <summary>
        /// Drawing files are keyed by an int id. The update passes the id and the object by value,
        /// so nothing comes back.
        /// </summary>
        [DispId(76)]
        void UpdateDrawingFile(int DrawingFileId, MmDrawingFile drawingFile);
        [DispId(77)]
        void GetDrawingFile(int DrawingFileId, ref MmDrawingFile dwgfile);

        /// <summary>
        /// Revision cloud settings come back as doubles from parameterless getters, here and in
        /// GetRevisionCloudStartWidth and GetRevisionCloudEndWidth.
        /// </summary>
        [DispId(451)]
        double GetRevisionCloudOffset();

        /// <summary>
        /// Takes only the sheet object, whereas AddDrawingSheet writes an int id back by reference.
        /// </summary>
        [DispId(78)]
        void SyncDrawingSheet(MmDrawingSheet dwgsheet);

        [DispId(225)]
        void AddDrawingSheet(MmDrawingSheet dwgsheet, ref int DrawingSheetId);

        /// <summary>
        /// The id comes first and the object second, the reverse of UpdateMember. The id is by
        /// reference, so it can come back changed.
        /// </summary>
        [DispId(226)]
        void UpdateDrawingSheet(ref int DrawingSheetId, MmDrawingSheet dwgsheet);

        [DispId(227)]
        void GetDrawingSheet(int DrawingSheetId, ref MmDrawingSheet dwgsheet);

        /// <summary>
        /// Deletes by int id. GetDrawingSheetId converts a sheet number string to that id.
        /// </summary>
        [DispId(228)]
        void DeleteDrawingSheet(int DrawingSheetId);

        [DispId(83)]
        void GetAllDrawingSheets([MarshalAs(UnmanagedType.SafeArray,
              SafeArraySubType = VarEnum.VT_DISPATCH)]ref MmDrawingSheet[] dwgSheets);


        [DispId(229)]
        void IssueDrawingSheet(int DrawingSheetId);
        /// <summary>
        /// IssueDrawingSheetR passes its revision by value, but UnissueDrawingSheetR passes it by
        /// reference. Only the unissue form can hand a revision back to the caller.
        /// </summary>
        [DispId(230)]
        void IssueDrawingSheetR(int DrawingSheetId, MmDrawingSheetRevision revision);
        [DispId(231)]
        void UnissueDrawingSheet(int DrawingSheetId);
        [DispId(232)]
        void UnissueDrawingSheetR(int DrawingSheetId, ref MmDrawingSheetRevision revision);
        /// <summary>
        /// Issued and unissued are asked by separate calls, each with its own bool result.
        /// </summary>
        [DispId(233)]
        bool IsDrawingSheetIssued(int DrawingSheetId);
        [DispId(234)]
        bool IsDrawingSheetUnissued(int DrawingSheetId);
        /// <summary>
        /// Current and next revision come back through by-reference revision objects. The history
        /// call returns an array instead.
        /// </summary>
        [DispId(235)]
        void GetDrawingSheetCurrentRevision(int DrawingSheetId, ref MmDrawingSheetRevision revision);

        [DispId(236)]
        void GetDrawingSheetNextRevision(int DrawingSheetId, ref MmDrawingSheetRevision revision);

        [DispId(237)]
        void GetDrawingSheetRevisionHistory(int DrawingSheetId, [MarshalAs(UnmanagedType.SafeArray,
                   SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmDrawingSheetRevision[] revision);
        [DispId(238)]
        bool IsDrawingSheetLocked(int DrawingSheetId);
        [DispId(239)]
        void GetDrawingSheetLockedReason(int DrawingSheetId, ref string reason);

        /// <summary>
        /// Header and footer schemas are addressed by sheet id plus page number. The getters return
        /// the XML text by reference, and the setters take it by value.
        /// </summary>
        [DispId(240)]
        void GetHeaderSchema(int DrawingSheetId, int pageNo, ref string xmlSchema);
        [DispId(241)]
        void SetHeaderSchema(int DrawingSheetId, int pageNo, string xmlSchema);
        [DispId(242)]
        void GetFooterSchema(int DrawingSheetId, int pageNo, ref string xmlSchema);
        [DispId(243)]
        void SetFooterSchema(int DrawingSheetId, int pageNo, string xmlSchema);
        /// <summary>
        /// IssueScheduleSheet and IssueScheduleSheetR have identical parameter lists and differ
        /// only in name and DispId, so a caller chooses between them by name alone.
        /// </summary>
        [DispId(244)]
        void IssueScheduleSheet(int DrawingSheetId, MmScheduleSheetRevision revision);
        [DispId(245)]
        void IssueScheduleSheetR(int DrawingSheetId, MmScheduleSheetRevision revision);

        /// <summary>
        /// Unlike issue, the plain unissue takes no revision at all. Its R form takes one by
        /// reference.
        /// </summary>
        [DispId(246)]
        void UnissueScheduleSheet(int DrawingSheetId);
        [DispId(247)]
        void UnissueScheduleSheetR(int DrawingSheetId, ref MmScheduleSheetRevision revision);

        [DispId(248)]
        bool IsScheduleSheetIssued(int DrawingSheetId);
        [DispId(249)]
        bool IsScheduleSheetUnissued(int DrawingSheetId);
        [DispId(250)]
        void GetScheduleSheetCurrentRevision(int DrawingSheetId, ref MmScheduleSheetRevision revision);
        /// <summary>
        /// Overload of DispId 250 that also takes a sheet number. Late-bound callers reach it under
        /// the suffixed name produced at type library export.
        /// </summary>
        [DispId(251)]
        void GetScheduleSheetCurrentRevision(int DrawingSheetId, string SheetNo, ref MmScheduleSheetRevision revision);

        [DispId(252)]
        void GetScheduleSheetNextRevision(int DrawingSheetId, ref MmScheduleSheetRevision revision);

        [DispId(253)]
        void GetScheduleSheetRevisionHistory(int DrawingSheetId, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmScheduleSheetRevision[] revision);
        [DispId(254)]
        bool IsScheduleSheetLocked(int DrawingSheetId);
        /// <summary>
        /// Overload of DispId 254 with a page number; the same rule on overload names applies.
        /// </summary>
        [DispId(255)]
        bool IsScheduleSheetLocked(int DrawingSheetId, int PageNo);
        [DispId(256)]
        void GetScheduleSheetLockedReason(int DrawingSheetId, ref string reason);
        /// <summary>
        /// Lists all schedule sheets of one drawing sheet as a SAFEARRAY of IDispatch pointers.
        /// GetScheduleSheet picks out a single one.
        /// </summary>
        [DispId(257)]
        void GetAllScheduleSheets(int DrawingSheetId, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmScheduleSheet[] schSheets);
        /// <summary>
        /// SheetNo is an int here but a string in the GetScheduleSheetCurrentRevision overload and
        /// in GetIssueStatusOfScheduleSheet. Callers must convert the sheet number to suit each
        /// call.
        /// </summary>
        [DispId(258)]
        void GetScheduleSheet(int DrawingSheetId, int SheetNo, ref MmScheduleSheet scheduleSheet);
        /// <summary>
        /// RevisionLevel is a short, so it crosses as a 16-bit VT_I2 and must lie between -32768
        /// and 32767. A value outside that range from a late-bound caller cannot be coerced to it.
        /// GetRevisionMark below takes its level as an int.
        /// </summary>
        [DispId(114)]
        void GetProjectRevision(short RevisionLevel, string IssueType, ref MmProjectRevision projectRevision);

        [DispId(115)]
        void GetRevisionMark(int drawingSheetId, int iRevLevel, ref string RevisionMark);

        /// <summary>
        /// The sheet issue status is an int written by reference. The schedule sheet form also
        /// returns a bool, and GetIssueStatusOfSchedule returns the int by reference.
        /// </summary>
        [DispId(259)]
        void GetIssueStatusOfDrawingSheet(int DrawingSheetId, ref int IssueStatus);

        [DispId(260)]
        bool GetIssueStatusOfScheduleSheet(int DrawingSheetId, string SheetNo, ref int IssueStatus);

        /// <summary>
        /// Each generator writes the new value into the caller's variable. UON, bid and SAC values
        /// are strings, while the release form yields an int.
        /// </summary>
        [DispId(118)]
        void GenerateNextUON(ref string UON);

        [DispId(261)]
        void GenerateNextReleaseNo(ref int ReleaseId);
        [DispId(120)]
        void GenarateNextBid(ref string bid);
        [DispId(121)]
        void GenarateNextSAC(ref string SAC);
        /// <summary>
        /// This array has no MarshalAs attribute, so the default array marshalling applies and the
        /// element type comes from the string element type. It still arrives as a SAFEARRAY by
        /// reference.
        /// </summary>
        [DispId(122)]
        void GetAllAvailableUON(ref string[] uon);
        /// <summary>
        /// Release numbers come back here as strings, even though GenerateNextReleaseNo yields an
        /// int.
        /// </summary>
        [DispId(123)]
        void GetAllAvailableReleaseNo(ref string[] releaseNo);
        [DispId(124)]
        void GetAllAvailableBid(ref string[] bid);
        [DispId(125)]
        void GetAllAvailableSAC(ref string[] SAC);

        /// <summary>
        /// A release can be fetched by int id or by name string. Both calls fill the caller's
        /// release object by reference.
        /// </summary>
        [DispId(262)]
        void GetRelease(int ReleaseId, ref MmMaterialRelease release);

        [DispId(127)]
        void GetReleaseByName(string releaseName, ref MmMaterialRelease release);

        /// <summary>
        /// Writes the new int id back through ReleaseId. The overload at DispId 471 adds two
        /// by-reference flags.
        /// </summary>
        [DispId(130)]
        void AddRelease(MmMaterialRelease release, ref int ReleaseId);

        /// <summary>
        /// A second AddRelease with two extra by-reference flags. Its DispId differs from DispId
        /// 130, so existing callers of the shorter form keep working.
        /// </summary>
        [DispId(471)]
        void AddRelease(MmMaterialRelease release, ref int releaseId, ref bool isReleaseUpdated,
                        ref bool isOrderedDateMismatchWarningDisplayed);

        /// <summary>
        /// The release id is by reference, so the caller's variable can change during an update.
        /// </summary>
        [DispId(263)]
        void UpdateRelease(MmMaterialRelease release, ref int ReleaseId);

        [DispId(264)]
        void DeleteRelease(int ReleaseId);
        [DispId(133)]
        void GetAllReleases([MarshalAs(UnmanagedType.SafeArray,
               SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmMaterialRelease[] release);
        /// <summary>
        /// Optional parameters without a default value may be left out by the caller. The
        /// implementation has to cope with each of them being absent.
        /// </summary>
        [DispId(265)]
        void OrderRelease(int ReleaseId, string UON, [Optional]string productionSystem,
        [Optional]string outputFile, [Optional]string BidItem, [Optional]string SAC);
        /// <summary>
        /// Same rule as OrderRelease: BidItem and SAC may be omitted.
        /// </summary>
        [DispId(266)]
        void OrderReleaseAuto(int ReleaseId, string outputFile, [Optional]string BidItem, [Optional]string SAC);

        /// <summary>
        /// Unorder takes only the release id, none of the UON, output file or other arguments that
        /// ordering takes.
        /// </summary>
        [DispId(267)]
        void UnorderRelease(int ReleaseId);
        [DispId(268)]
        void GetAllReleasedBarsets(int ReleaseId, [MarshalAs(UnmanagedType.SafeArray,
                                   SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmReleasedBarset[] releaseBarsets);

        [DispId(138)]
        void GetBarsetScheduleRevision(string BarsetId, ref MmBarsetScheduleRevision barsetScheduleRevision);

        /// <summary>
        /// The SOD configuration object comes back by reference. ClearSODFilter, AddSODFilter and
        /// CreateSODFilter below all return nothing.
        /// </summary>
        [DispId(139)]
        void GetSODConfig(ref MmSODConfig sodConfig);

        [DispId(140)]
        void ClearSODFilter();

        /// <summary>
        /// filterBy and filterValue are plain strings, one pair per call.
        /// </summary>
        [DispId(141)]
        void AddSODFilter(string filterBy, string filterValue);

        [DispId(142)]
        void CreateSODFilter();

        /// <summary>
        /// GetNoOfLines has several overloads, some returning the count and some writing it to a
        /// by-reference argument. Only the DispId tells them apart.
        /// </summary>
        [DispId(143)]
        void GetNoOfLines(ref int noOfLines);

        /// <summary>
        /// Returns the line count for a page range instead of writing it to a by-reference
        /// argument.
        /// </summary>
        [DispId(144)]
        int GetNoOfLines(int pageStart, int pageEnd);

        [DispId(145)]
        void GetNoOfPages(ref int noOfPages);

        /// <summary>
        /// Same value as DispId 145, but returned directly.
        /// </summary>
        [DispId(146)]
        int GetNoOfPages();

        /// <summary>
        /// The header object comes first and the page number second, unlike the schema calls, which
        /// take the sheet id and then the page.
        /// </summary>
        [DispId(147)]
        void GetHeaderData(ref MmHeader header, int pageNo);

        /// <summary>
        /// Header overload that also takes a drawing sheet id. DispId 147 keeps the shorter form.
        /// </summary>
        [DispId(269)]
        void GetHeaderData(ref MmHeader header, int pageNo, int DrawingSheetId);

        /// <summary>
        /// Footer counterpart of GetHeaderData. DispId 270 adds a sheet id, as DispId 269 does for
        /// headers.
        /// </summary>
        [DispId(149)]
        void GetFooterData(ref MmFooter footer, int pageNo);

        [DispId(270)]
        void GetFooterData(ref MmFooter footer, int pageNo, int DrawingSheetId);

        [DispId(151)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo);

        /// <summary>
        /// GetHeaderFooterColumnValue has three overloads, DispIds 151, 271 and 153. Callers that
        /// bind by name only see suffixed names for the later ones.
        /// </summary>
        [DispId(271)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, int pageNo, int DrawingSheetId);

        /// <summary>
        /// This third overload puts filterColumn, a string, before pageNo. A positional caller who
        /// swaps them sends a string where an int is expected.
        /// </summary>
        [DispId(153)]
        void GetHeaderFooterColumnValue(string columnName, ref string columnValue, string filterColumn, int pageNo);

        [DispId(452)]
        string GetWeightListStatus();

        /// <summary>
        /// GetSODColumnValue has four overloads, DispIds 154, 155, 162 and 163. Each returns the
        /// column value through its second, by-reference argument.
        /// </summary>
        [DispId(154)]
        void GetSODColumnValue(string columnName, ref string columnValue, int LineNo);

        [DispId(155)]
        void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string filterColumn,
                               string sortColumn, int pageStart, int pageEnd);

        /// <summary>
        /// Both page bounds are optional. An omitted bound reaches the implementation as the
        /// default for int, so the implementation must not treat that value as a real page.
        /// </summary>
        [DispId(156)]
        void GetSODData([MarshalAs(UnmanagedType.SafeArray,
         SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSODData[] sodData, [Optional] int pageStart, [Optional] int pageEnd);

        /// <summary>
        /// Count overloads that take a drawing sheet id, number or filter. Each keeps its own
        /// DispId.
        /// </summary>
        [DispId(278)]
        void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, int DrawingSheetId);

        /// <summary>
        /// Takes a sheet number string, not an id, and returns the count by reference in the third
        /// position.
        /// </summary>
        [DispId(158)]
        void GetNoOfLines(int pageStart, int pageEnd, ref int noOfLines, string DrawingSheetNo, string filterValue, string filterColumn, string sortColumn);

        /// <summary>
        /// Here the by-reference count comes first, before the filter pair and the page range.
        /// </summary>
        [DispId(159)]
        void GetNoOfLines(ref int noOfLines, string filterColumn, string filterValue, int pageStart, int pageEnd);

        [DispId(279)]
        void GetNoOfPages(ref int noOfPages, int DrawingSheetId);

        [DispId(161)]
        void GetNoOfPages(ref int noOfPages, string filterColumn, string filterValue);

        /// <summary>
        /// Same as DispId 154 with a sheet number string added at the end.
        /// </summary>
        [DispId(162)]
        void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string DrawingSheetNo);

        [DispId(163)]
        void GetSODColumnValue(string columnName, ref string columnValue, int LineNo, string filterColumn,
                               string sortColumn, string DrawingSheetNo);

        /// <summary>
        /// Looks up one schedule line by sheet number string and line number, and fills the
        /// caller's line object.
        /// </summary>
        [DispId(164)]
        void GetSchedulePageLine(string DrawingSheetNo, int lineNo, ref MmSchedulePageLine schedulePageLine);

        /// <summary>
        /// The header and footer go in by value together for one page of one sheet, so nothing is
        /// handed back.
        /// </summary>
        [DispId(272)]
        void UpdateHeaderFooterData(int DrawingSheetId, int pageNo, int configMode, MmHeader header, MmFooter footer);

        /// <summary>
        /// The total comes back as a double by reference. DispId 359 adds a converted total.
        /// </summary>
        [DispId(166)]
        void GetTotalWeightOfDrawingSheet(string DrawingSheetNo, ref double TotalWeight);

        [DispId(167)]
        void GetProject(string JobNumber, ref MmProject project);
        /// <summary>
        /// A byte[] without MarshalAs crosses as a by-reference SAFEARRAY of unsigned bytes,
        /// VT_UI1.
        /// </summary>
        [DispId(168)]
        void GetShapeDiagramData(string shapeDiagram, ref byte[] shapeDiagramData);

        /// <summary>
        /// Fills two separate arrays, barmarks and barsets, in one call. This signature does not
        /// tie their lengths together.
        /// </summary>
        [DispId(273)]
        void GetAllBarMarksAndBarsetsOfRelease(int ReleaseId, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarmark[] barmarks, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarset[] barsets);

        [DispId(170)]
        void GetTotalQuantityOfBarset(string BarsetId, ref double totalQty);

        [DispId(274)]
        void GetAllBarMarksAndBarsetsOfDrawingSheet(int DrawingSheetId, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarmark[] barmarks, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarset[] barsets);

        /// <summary>
        /// Returns the count by reference. GetRevisionData reads a single column of a single line.
        /// </summary>
        [DispId(275)]
        void GetNoOfRevisionLines(int dwgSheetId, ref int noOfRevLines);

        [DispId(276)]
        void GetRevisionData(int dwgSheetId, string columnName, ref string columnValue,int lineNo);

        /// <summary>
        /// An out parameter is write-only for the caller. The implementation must assign it on
        /// every return path.
        /// </summary>
        [DispId(459)]
        void GetDrawingSheetRevision(int dwgSheetRevRowIndex, out MmDrawingSheetRevision revision);

        [DispId(460)]
        bool RecoverRevisionLevelForAllDrawingSheets();

        [DispId(174)]
        void GetNoOfConfigFixedLines(ref int noOfFixedLines);


        /// <summary>
        /// The int[] parameter has no MarshalAs attribute, so it uses the default SAFEARRAY
        /// marshalling for arrays.
        /// </summary>
        [DispId(280)]
        void CombineBarsets(int DrawingSheetNo, int lineNo, int[] lineNosToBeCombined);

        /// <summary>
        /// AttachDiagram and DetachDiagram name a line by sheet id and line number. The sheet-wide
        /// forms sit at DispIds 332 to 336.
        /// </summary>
        [DispId(281)]
        void AttachDiagram(int DrawingSheetId, int lineNo);
        [DispId(282)]
        void DetachDiagram(int DrawingSheetId, int lineNo);
        /// <summary>
        /// MoveToNewPage and RemoveNotes take only a line number and no sheet id, unlike their
        /// neighbours.
        /// </summary>
        [DispId(178)]
        void MoveToNewPage(int lineNo);

        /// <summary>
        /// The count of lines and the insertion line are plain ints. The overload at DispId 297 and
        /// InsertOrAdjustBlankLine add notes and page-break flags.
        /// </summary>
        [DispId(283)]
        void InsertBlankLine(int DrawingSheetId, int atLineNo, int iNoOfLines, bool bIsDiagramLine);

        [DispId(284)]
        void DeleteBlankLine(int DrawingSheetId, int lineNo);

        /// <summary>
        /// Takes a count of lines, unlike DeleteBlankLine, which names just one line.
        /// </summary>
        [DispId(285)]
        void DeleteDiagramLines(int DrawingSheetId, int lineNo, int iNoOfLines);

        /// <summary>
        /// Notes are added with a sheet id, but RemoveNotes takes none.
        /// </summary>
        [DispId(286)]
        void AddNotes(int DrawingSheetId, int lineNo, string notes);

        [DispId(183)]
        void RemoveNotes(int lineNo);
        [DispId(287)]
        void DeleteScheduleLine(int DrawingSheetId, int lineNo);
        [DispId(288)]
        void OrderScheduleLines(int DrawingSheetId);

        /// <summary>
        /// Returns an int for a sheet and line number. IsBlankLine and
        /// DeleteBlankLinesAboveGivenOrderedLineNo take an ordered line number.
        /// </summary>
        [DispId(289)]
        int GetOrderedLineNo(int DrawingSheetId, int lineNo);

        /// <summary>
        /// linesPerPage is a plain int that the caller supplies. The same kind of value is passed
        /// to CheckAndAddOrRemoveScheduleSheets and to both sort calls.
        /// </summary>
        [DispId(290)]
        void AdjustDiagramLinesToFitInPage(int DrawingSheetId, int linesPerPage);

        [DispId(291)]
        void CheckAndAddOrRemoveScheduleSheets(int DrawingSheetId, int linesPerPage);

        /// <summary>
        /// The sort order travels as one string, and diagramLines and linesPerPage are plain ints.
        /// DispId 298 has exactly the same parameters.
        /// </summary>
        [DispId(292)]
        void SortSchedulePageView(int DrawingSheetId, string formattedSortOrder, int diagramLines, int linesPerPage);

        /// <summary>
        /// linesMoved is an int[] without MarshalAs, so it crosses by value as a SAFEARRAY of
        /// VT_I4. Nothing is handed back in it.
        /// </summary>
        [DispId(293)]
        void MoveScheduleLines(int DrawingSheetId, int insertionPoint, int[] linesMoved);

        /// <summary>
        /// The bool result and the by-reference insertion point come back together. correctInsertPt
        /// is an int written into the caller's variable.
        /// </summary>
        [DispId(294)]
        bool ValidateAndFindInsertionPoint(int DrawingSheetId, int lineNo, ref int correctInsertPt);

        [DispId(277)]
        void GetBarsetsWithUniqueBarmarks(int DrawingSheetId, [MarshalAs(UnmanagedType.SafeArray,
                       SafeArraySubType = VarEnum.VT_DISPATCH)]ref MmBarset[] barsets);

        /// <summary>
        /// This ref array of schedule lines has no VT_DISPATCH subtype, unlike the neighbouring
        /// members. The default marshalling for the element type applies.
        /// </summary>
        [DispId(193)]
        void GetScheduleLinesWithSameBarmark(string DrawingSheetNo, string barMark,
                ref MmSchedulePageLine[] schedPageLines);

        [DispId(194)]
        void GetScheduleLinesWithStdShapeCode(string DrawingSheetNo, [MarshalAs(UnmanagedType.SafeArray,
                           SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSchedulePageLine[] schedPageLines);

        [DispId(195)]
        void GetScheduleLinesWithSpecialShapeCode(string DrawingSheetNo, [MarshalAs(UnmanagedType.SafeArray,
                      SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSchedulePageLine[] schedPageLines);

        /// <summary>
        /// columnName and SortOrder are strings. The matching lines come back as a SAFEARRAY of
        /// IDispatch pointers.
        /// </summary>
        [DispId(295)]
        void GetScheduleLinesWithDifferentColumnValues(int DrawingSheetId, string columnName, string SortOrder,
                [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]  ref MmSchedulePageLine[] schedPageLines);

        /// <summary>
        /// iDiameter is a double, so fractional diameters cross unrounded as VT_R8. The formatted
        /// text comes back by reference.
        /// </summary>
        [DispId(197)]
        void GetFormattedBarSize(string sGrade, double iDiameter, string barSize, ref string sFormattedBarSize);
        /// <summary>
        /// The grade and alternate size go in as strings, and the diameter comes back as a double
        /// by reference.
        /// </summary>
        [DispId(198)]
        void GetConvertedBarDiameter(string sGrade, string sAlternateSize, ref double iDiameter);

        [DispId(199)]
        void LoadXMLConfig();

        [DispId(200)]
        void GetSchedulePageLines(string DrawingSheetNo, [MarshalAs(UnmanagedType.SafeArray,
               SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSchedulePageLine[] schedPageLines);

        [DispId(296)]
        void DeleteAllBlankScheduleLines(int DrawingSheetId);
        [DispId(202)]
        void GetScheduleLinesWithUniqueBarmarkMemberRelease(string DrawingSheetNo, [MarshalAs(UnmanagedType.SafeArray,
         SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSchedulePageLine[] schedPageLines);

        /// <summary>
        /// The schedule format option is read and written as one string per sheet number.
        /// </summary>
        [DispId(204)]
        void GetScheduleFormatOption(string DrawingSheetNo, ref string sScheduleFormat);

        [DispId(205)]
        void UpdateScheduleFormatOption(string DrawingSheetNo, string sScheduleFormat);

        /// <summary>
        /// Overload of InsertBlankLine (DispId 283) with two extra flags. Both must keep their own
        /// DispIds.
        /// </summary>
        [DispId(297)]
        void InsertBlankLine(int DrawingSheetId, int atLineNo, int iNoOfLines, bool bIsDiagramLine,
                                                          bool bNotesLine, bool bPageBreak);

        [DispId(298)]
        void SortSchedulePageViewHandlingPins(int DrawingSheetId, string formattedSortOrder, int diagramLines, int linesPerPage);
        [DispId(213)]
        void GetDrawingFileName(ref string dwgFileName);

        /// <summary>
        /// pageNo comes after the by-reference mark in the argument list.
        /// </summary>
        [DispId(214)]
        void GetCurrentSODRevisionMark(ref string currentRevMark, int pageNo);

        /// <summary>
        /// The two arrays cross as a SAFEARRAY of BSTR and a SAFEARRAY of VT_I4, as the MarshalAs
        /// subtypes state. Late-bound callers must pass arrays of exactly those element types.
        /// </summary>
        [DispId(215)]
        void AddBarset(MmBarset barset, ref string BarsetId, [MarshalAs(UnmanagedType.SafeArray,
                       SafeArraySubType = VarEnum.VT_BSTR)]string[] taperedbms,
                       [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]int[] taperedQtys);

        /// <summary>
        /// Same marshalling as AddBarset for the two arrays. BarsetId is by reference, so the
        /// implementation may hand back a different id.
        /// </summary>
        [DispId(216)]
        void UpdateBarset(ref string BarsetId, MmBarset barset, bool needsScheduleLine, [MarshalAs(UnmanagedType.SafeArray,
                          SafeArraySubType = VarEnum.VT_BSTR)]string[] taperedbms, [MarshalAs(UnmanagedType.SafeArray,
                          SafeArraySubType = VarEnum.VT_I4)]int[] taperedQtys);

        [DispId(299)]
        void GetSchedulePageViewLines(string DrawingSheetNo, [MarshalAs(UnmanagedType.SafeArray,
                     SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmSchedulePageLine[] schedPageLines);

        /// <summary>
        /// These six calls convert between the two key forms: sheet number and sheet id, member
        /// title and member id, release number and release id. Each one writes its answer by
        /// reference.
        /// </summary>
        [DispId(300)]
        void GetDrawingSheetId(string DrawingSheetNo, ref int DrawingSheetId);

        [DispId(301)]
        void GetMemberId(string memberTitle, ref int MemberId);

        [DispId(302)]
        void GetReleaseId(string ReleaseNumber, ref int ReleaseId);

        [DispId(303)]
        void GetDrawingSheetNo(int DrawingSheetId, ref string DrawingSheetNo);

        [DispId(304)]
        void GetMemberTitleOfId(int MemberId, ref string memberTitle);

        [DispId(305)]
        void GetReleaseNumber(int ReleaseId, ref string relaseNumber);

        /// <summary>
        /// Returns a string and also takes configRegistryEntry by reference, so one call can hand
        /// back two strings.
        /// </summary>
        [DispId(307)]
        string GetBarListConfigXMLPath(ref string configRegistryEntry);
        /// <summary>
        /// dialogId is a plain int, and the flag comes back by reference.
        /// </summary>
        [DispId(308)]
        void GetPopupDialogConfigFlag(int dialogId, ref bool isPopup);
        /// <summary>
        /// LoadXMLConfig has three overloads, DispIds 199, 309 and 348.
        /// </summary>
        [DispId(309)]
        void LoadXMLConfig(string configFileName);

        [DispId(310)]
        void GetShapeDiagramName(string bm, ref string shapeName);

        /// <summary>
        /// The line array has no MarshalAs here, unlike GetSchedulePageLines, so default array
        /// marshalling decides the element type.
        /// </summary>
        [DispId(311)]
        void GetBarsetsOfScheduleSheet(int DrawingSheetId, int pageNo, ref MmSchedulePageLine[] scheduleBarsets);
        /// <summary>
        /// IsMemberExisting and IsReleaseExisting take the title or number strings, not the int
        /// ids.
        /// </summary>
        [DispId(312)]
        bool IsMemberExisting(string memberTitle);
        [DispId(313)]
        bool IsReleaseExisting(string ReleaseNumber);

        /// <summary>
        /// configFileName is by reference, so the caller's file name can come back changed.
        /// CheckIfValidXML takes it by value.
        /// </summary>
        [DispId(314)]
        bool ValidateXMLConfig(ref string configFileName);

        [DispId(315)]
        void GetAllOrderedReleases([MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmMaterialRelease[] orderedReleases);

        [DispId(316)]
        void GetAllUnorderedReleases([MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)]ref MmMaterialRelease[] unorderedReleases);
        /// <summary>
        /// Page break flags are set per line by sheet id and line number. IsExplicitPageBreak
        /// answers by reference, where IsLineFlaggedAsPageBreak returns a bool.
        /// </summary>
        [DispId(317)]
        void FlagScheduleLineAsPageBreak(int dwgSheetId, int iLineNo);
        [DispId(318)]
        void UnflagScheduleLineAsPageBreak(int dwgSheetId, int iLineNo);
        [DispId(319)]
        bool IsLineFlaggedAsPageBreak(int dwgSheetId, int iLineNo);

        [DispId(320)]
        bool CheckIfValidXML(string configFileName);

        [DispId(321)]
        void UnflagAllScheduleLinesAsPageBreak(int dwgSheetId);

        [DispId(322)]
        void RecalculateSchedulePagesBasedOnScheduleLength(int dwgSheetId);
        [DispId(323)]
        bool IsAnyScheduleLocked();

        /// <summary>
        /// Fills both header and footer by reference in one call, for the sheet as a whole, with no
        /// page number.
        /// </summary>
        [DispId(324)]
        void GetDrawingSheetHeaderAndFooter(int DrawingSheetId, ref MmHeader header, ref MmFooter footer);

        /// <summary>
        /// bitIndex chooses which line type bit to set, reset or test. All three calls share the
        /// sheet id and line number arguments.
        /// </summary>
        [DispId(325)]
        void SetLineTypeBit(int DrawingSheetId, int lineNo, int bitIndex);

        [DispId(326)]
        void ResetLineTypeBit(int DrawingSheetId, int lineNo, int bitIndex);
        [DispId(327)]
        bool IsLineTypeBitSet(int DrawingSheetId, int lineNo, int bitIndex);
        [DispId(328)]
        void DeleteBlankLinesAboveGivenOrderedLineNo(int DrawingSheetId, int orderedLineNo);

        [DispId(329)]
        void InvokePresetFormatOptions(int DrawingSheetId);

        [DispId(330)]
        void GetTaperedBarsets(string BarsetId, [MarshalAs(UnmanagedType.SafeArray,
            SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarset[] taperedbars);
        /// <summary>
        /// Two results come back by reference: the sort column string and a bool.
        /// </summary>
        [DispId(331)]
        void GetFormatOptions(int DrawingSheetId, ref string sortColumn, ref bool dispFirstLineOnly);

        /// <summary>
        /// Four attach variants differ only by name, and each takes just the sheet id.
        /// </summary>
        [DispId(332)]
        void AttachDiagramsForAllShapeCodes(int DrawingSheetId);

        [DispId(333)]
        void AttachDiagramsFor99ShapeCodes(int DrawingSheetId);
        [DispId(334)]
        void AttachDiagramsForFirstInstanceOfAllShapeCodes(int DrawingSheetId);

        [DispId(335)]
        void AttachDiagramsForFirstInstanceOf99ShapeCodes(int DrawingSheetId);
        [DispId(336)]
        void DetachDiagramForAllScheduleLines(int DrawingSheetId);
        [DispId(337)]
        void InsertExplicitPageBreak(int DrawingSheetId);
        [DispId(339)]
        void GetWeightPrecision(ref int totalWgtPrecision);

        /// <summary>
        /// couplerPartId is an int, not a barmark string like the coupler slot calls.
        /// </summary>
        [DispId(340)]
        void GetCouplerLabelData(int couplerPartId, ref string LabelData);

        [DispId(341)]
        void WriteHkcuRegistryValue();

        /// <summary>
        /// Has the same by-reference shape as GetBarmark, under its own DispId.
        /// </summary>
        [DispId(342)]
        void GetBarmarkWithRcUnits(string bm, ref MmBarmark Barmark);

        /// <summary>
        /// The dimension and quantity flags come back by reference at four scopes: drawing sheet,
        /// member, release, and, at DispId 374, the whole schedule with no id.
        /// </summary>
        [DispId(343)]
        void IsAnyIncompleteBarsetAtDrawingSheet(int dwgsheetId, ref bool dimFlag, ref bool qtyFlag);

        [DispId(344)]
        void IsAnyIncompleteBarsetAtMember(int MemberId, ref bool dimFlag, ref bool qtyFlag);

        [DispId(345)]
        void IsAnyIncompleteBarsetAtRelease(int releaseId, ref bool dimFlag, ref bool qtyFlag);

        [DispId(374)]
        void IsAnyIncompleteBarsetAtSchedule(ref bool dimFlag, ref bool qtyFlag);

        [DispId(346)]
        void GetRevCallOutBlock(ref string calloutBlockName);

        /// <summary>
        /// The input array goes in by value, and the filtered result comes back in a second,
        /// by-reference array. The caller's input variable is therefore not replaced.
        /// </summary>
        [DispId(347)]
        void ExcludeTaperedLines(MmSchedulePageLine[] schPageLines, ref MmSchedulePageLine[] filteredLines);

        [DispId(348)]
        void LoadXMLConfig(string configFileName, bool IsDefFileChanged);

        /// <summary>
        /// Overload of DispId 221 with a flag for tapered bars.
        /// </summary>
        [DispId(349)]
        void GetAllBarsetsOfMember(int MemberId, string ModelName, string UniqueId, [MarshalAs(UnmanagedType.SafeArray,
                                   SafeArraySubType = VarEnum.VT_DISPATCH)] ref MmBarset[] barsets, bool includeTaperedBars);

        /// <summary>
        /// Existence comes back by reference rather than as the return value, unlike
        /// IsMemberExisting.
        /// </summary>
        [DispId(350)]
        void IsCoupler1Exists(string barMark, ref bool coupler1Exists);

        [DispId(351)]
        void IsCoupler2Exists(string barMark, ref bool coupler2Exists);

        [DispId(352)]
        void DoubleChar(char doubleChar, string queryString, ref string resultString);

        /// <summary>
        /// Overload of OrderRelease (DispId 265) that also takes the release object. The same
        /// optional-parameter rule applies.
        /// </summary>
        [DispId(353)]
        void OrderRelease(int ReleaseId, MmMaterialRelease release, string UON, [Optional]string productionSystem,
                          [Optional]string outputFile, [Optional]string BidItem, [Optional]string SAC);

        /// <summary>
        /// The schedule history deletes take deleteStrikeOuts, but the drawing sheet history
        /// deletes do not. The All forms key on DrawingFileId rather than on a sheet id.
        /// </summary>
        [DispId(354)]
        void DeleteScheduleRevisionHistory(int DrawingSheetId, bool deleteStrikeOuts);

        [DispId(355)]
        void DeleteDrawingSheetRevisionHistory(int DrawingSheetId);

        [DispId(356)]
        void DeleteAllScheduleRevisionHistory(int DrawingFileId, bool deleteStrikeOuts);

        [DispId(357)]
        void DeleteAllDrawingSheetRevisionHistory(int DrawingFileId);

        [DispId(358)]
        void GetProductionGrade(string grade, ref string productionGrade);


        /// <summary>
        /// Overload of DispId 166 that also returns a converted total.
        /// </summary>
        [DispId(359)]
        void GetTotalWeightOfDrawingSheet(string DrawingSheetNo, ref double TotalWeight, ref double convTotalWeight);

        /// <summary>
        /// The member and release totals follow the two-double shape of DispId 359.
        /// </summary>
        [DispId(360)]
        void GetTotalWeightOfMember(int MemberId, ref double TotalWeight, ref double convTotalWeight);

        [DispId(361)]
        void GetTotalWeightOfRelease(int ReleaseId, ref double TotalWeight, ref double convTotalWeight);

        [DispId(362)]
        void GetIssueStatusOfSchedule(int DrawingSheetId, ref int IssueStatus);

        /// <summary>
        /// Has the same parameters as the InsertBlankLine overload at DispId 297, but returns a
        /// bool.
        /// </summary>
        [DispId(363)]
        bool InsertOrAdjustBlankLine(int DrawingSheetId, int atLineNo, int iNoOfLines, bool bIsDiagramLine,
                                                          bool bNotesLine, bool bPageBreak);

        /// <summary>
        /// Takes an ordered line number, the kind GetOrderedLineNo yields.
        /// </summary>
        [DispId(364)]
        bool IsBlankLine(int DrawingSheetId, int orderedLineNo);

        /// <summary>
        /// This overload names the sheet by int id. DispId 415 takes a sheet number string instead,
        /// and name-bound callers reach it under a suffixed name.
        /// </summary>
        [DispId(365)]
        void IsDrawingSheetExisting(int dwgSheetId, ref bool isDwgSheetExists);

        /// <summary>
        /// Four doubles come back by reference in one call, for the whole drawing file.
        /// </summary>
        [DispId(366)]
        void GetProductionWeightDetails(int DrawingFileId, ref double totWeightTaken, ref double totWeightIssued,
                                        ref double totWeightRemaining, ref double totWeightDetailed);

        /// <summary>
        /// Three results come back by reference: a bool, a double dimension value, and turnId,
        /// which is also a double.
        /// </summary>
        [DispId(367)]
        void IsUnformattableDimension(string Barmark, string dimensionName, ref bool isUnformattable, ref double dimValue,
                                               ref double turnId);
        [DispId(368)]
        void GetHeaderRevMarkConfig(ref string revMarkConfig);

        /// <summary>
        /// The comparison result comes back through a by-reference bool instead of the return
        /// value.
        /// </summary>
        [DispId(369)]
        void CompareBarmark(MmBarmark bm, ref bool isEqual);

        /// <summary>
        /// The tapered arrays here have no MarshalAs, but default marshalling still derives BSTR
        /// and VT_I4 from the element types, which matches AddBarset.
        /// </summary>
        [DispId(370)]
        void CompareBarset(MmBarset barset, string[] taperedbms, int[] taperedQtys, ref bool isEqual);

        [DispId(371)]
        void IsBarmarkExists(string Barmark, ref bool barmarkExists);

        [DispId(372)]
        void CompareCoupler1(string Barmark, MmBarmarkCoupler coupler1, ref bool isCoupler1Equal);

        [DispId(373)]
        void CompareCoupler2(string barmark, MmBarmarkCoupler coupler2, ref bool isCoupler2Equal);

        [DispId(375)]
        void IsBarsetExisting(string bsId, ref bool bsExists);

        /// <summary>
        /// Four results come back by reference: two bools and two ints.
        /// </summary>
        [DispId(376)]
        void GetTaperedBarInfo(int drawingSheetId, int lineNo, ref bool isTaperedBar, ref bool isMainTaperedBar,
                              ref int noOfSubTaperedBars, ref int taperedBarIndex);

        /// <summary>
        /// Has the same parameters as CombineBarsets at DispId 280.
        /// </summary>
        [DispId(377)]
        void CombineByMainTaperedBarsets(int drawingSheetId, int lineNo, int[] lineNosToBeCombined);

        [DispId(378)]
        void IsDiagramLine(int DrawingSheetId, int schLineNo, ref bool isDgmLine);

        [DispId(379)]
        bool IsAnyScheduleIssued(int DrawingFileId);

        /// <summary>
        /// Both out parameters must be assigned before the method returns.
        /// </summary>
        [DispId(380)]
        void GetUserFieldInfo(int DrawingSheetId, UserFields userFieldId, int pageNo, out string FieldName, out string FieldValue);

        /// <summary>
        /// Setter counterpart of GetUserFieldInfo: the name and value go in by value for one page
        /// of one sheet.
        /// </summary>
        [DispId(381)]
        void SetUserFieldInfo(int DrawingSheetId, UserFields userFieldId, int pageNo, string FieldName, string FieldValue);

        /// <summary>
        /// Unlike DispIds 273 and 274, these arrays carry no MarshalAs, so default marshalling
        /// chooses their element type.
        /// </summary>
        [DispId(382)]
        void GetAllSortedBarMarksAndBarsetsOfRelease(int releaseId, bool includeStrikedLines, ref MmBarmark[] barmarks,
                                                                                      ref MmBarset[] barsets);

        /// <summary>
        /// Like UpdateBarset, but with updateRevision last and no needsScheduleLine. Argument order
        /// matters for positional callers.
        /// </summary>
        [DispId(383)]
        void UpdateBarsetInfo(ref string BarsetId, MmBarset barset, [MarshalAs(UnmanagedType.SafeArray,
                        SafeArraySubType = VarEnum.VT_BSTR)]string[] taperedbms, [MarshalAs(UnmanagedType.SafeArray,
                        SafeArraySubType = VarEnum.VT_I4)]int[] taperedQtys, bool updateRevision);

        [DispId(384)]
        bool IsGradeOrTypeSimilarForReleaseId(int releaseId);

        /// <summary>
        /// Returns an object directly rather than through a by-reference argument, as
        /// GetRevisionMarkPagesConfig does. Both returned types must stay COM-visible.
        /// </summary>
        [DispId(385)]
        RevisionHistoryConfig GetRevisionHistoryConfig();

        [DispId(386)]
        int GetDrawingSheetHighestScheduleRevisionLevel(int DrawingSheetId);

        [DispId(387)]
        void GetDrawingSheetRevisionMark(int DrawingSheetId, int RevisionLevel, ref string RevisionMark);

        /// <summary>
        /// The metric diameter and drawn diameter are doubles, and the two size strings go in
        /// beside them.
        /// </summary>
        [DispId(388)]
        void AddOrUpdateBarSizeMapping(string Grade, double MetricDiameter, string BarSize, string AltBarSize,
                                                                                                 double DrawnDia);

        [DispId(389)]
        void BuildFormatStringFromCurrentConfig(ref string scheduleFormatOption);

        [DispId(390)]
        void AddOrUpdateProductionGradeMapping(string Grade, string MappingGrade);

        /// <summary>
        /// ReleaseIds is an int[] passed by value, so the caller's array is read, not replaced.
        /// </summary>
        [DispId(391)]
        bool IsAnyUncombinedBarsetPresent(int[] ReleaseIds);

        [DispId(392)]
        void CombineBarsetsWithinDrawingSheets(int DrawingFileId);

        /// <summary>
        /// lineNo comes before drawingSheetId here, the reverse of most line calls in this
        /// interface.
        /// </summary>
        [DispId(393)]
        void GetTotalQuantityOfBarFromSchedulePageView(int lineNo, int drawingSheetId, ref double totalQty);

        /// <summary>
        /// EValueType crosses as its underlying integer. Two results come back by reference.
        /// </summary>
        [DispId(394)]
        void GetConvertedWeightAndUnitValue(double weightValue,
                                             EValueType unitValueType, ref double convertedWeight, ref string weightUnitValue);

        /// <summary>
        /// The caller receives a new array through the out parameter. Nothing is read from the
        /// caller's variable on entry.
        /// </summary>
        [DispId(395)]
        void GetMemberTitlesByCustomOrder(out string[] memberTitles);

        /// <summary>
        /// Counterpart of GetMemberTitlesByCustomOrder: the array goes in by value.
        /// </summary>
        [DispId(396)]
        void SetCustomOrderIdsForMemberTitles(string[] memberTitles);

        [DispId(397)]
        void GetReleaseNumbersByCustomOrder(out string[] releaseNumbers);

        [DispId(398)]
        void SetCustomOrderIdsForReleaseNumbers(string[] releaseNumbers);

        [DispId(399)]
        void GetEnableReleasesFeatureConfigFlag(ref bool ReleaseStatus);

        [DispId(400)]
        RevisionMarkPagesConfig GetRevisionMarkPagesConfig();

        [DispId(401)]
        void ResyncDatabaseCreation(string databaseName);

        /// <summary>
        /// Takes five key values and fills three objects by reference.
        /// </summary>
        [DispId(402)]
        void GetProductionOutputData(int DrawingSheetId, string CompanyId, string CustomerId, string SheetNo,
           string JobNumber, ref MmCustomer Customer, ref MmDrawingSheet DrawingSheet, ref MmScheduleSheet ScheduleSheet);

        /// <summary>
        /// Returns plain string ids through an out array, while the GetAll ID calls below return
        /// wrapper objects.
        /// </summary>
        [DispId(403)]
        void GetBarSetIDs(int DrawingSheetId, int LineNo, out string[] aBarSetID);
        [DispId(404)]
        void GetAllBarsetIDs(out MmBarSetIdArray aBarsetID);

        [DispId(405)]
        void GetAllMemberIDs(out MmMemberIdArray aMemberID);

        [DispId(406)]
        void GetAllBarmarkIDs(out MmBarmarkIdArray aBarmarkID);

        [DispId(407)]
        void GetAllReleaseIDs(out MmReleaseIdArray aReleaseID);

        [DispId(408)]
        void GetAllDrawingSheetIDs(out MmDrawingSheetIdArray aDrawingSheetID);

        /// <summary>
        /// EAutocombine is also the type of the Combine property at DispId 10030.
        /// </summary>
        [DispId(409)]
        void AutoCombine(EAutocombine Combine, string selItem);

        [DispId(410)]
        void GetAllBarsetIDsOfBarmarkID(string BarmarkID, out MmBarSetIdArray aBarsetIDs);

        [DispId(411)]
        void DeleteOrderedBarset(string barsetId);

        [DispId(412)]
        void GetTotalWeightOfDrawingFile(ref double totalWeightforDwgFile);

        [DispId(413)]
        void IsExplicitPageBreak(int drawingSheetId, int LineNo, ref bool IsPageBreak);

        /// <summary>
        /// ArrayList is passed by reference as a COM-visible object, so the caller sees the list
        /// the implementation leaves in the argument.
        /// </summary>
        [DispId(414)]
        void IssuePagebreakinLockIssuedPages(int drawingSheetId, ref System.Collections.ArrayList IssuedPageBreakLineNo);

        [DispId(415)]
        void IsDrawingSheetExisting(string drawingSheetNo, ref bool isDwgSheetExists);

        [DispId(416)]
        void UnorderBarSet(string barsetId);
        /// <summary>
        /// The outcome of the update comes back by reference in revmarkupdated.
        /// </summary>
        [DispId(417)]
        void UpdateBarsetRevisionMark(string barsetId, string revMark, ref bool revmarkupdated);

        /// <summary>
        /// barsetIds is a string array passed by value. Two results come back by reference.
        /// </summary>
        [DispId(418)]
        void GetScheduleSheetHighestRevLevel(string[] barsetIds, ref bool IsvariesRevLevel, ref int highestRevLev);

        [DispId(419)]
        int GetDrawingSheetRevisionLevel(int drawingSheetId, string revMark);

        /// <summary>
        /// Get and Set move the diagram as a SAFEARRAY of VT_UI1. Only the getter passes it by
        /// reference.
        /// </summary>
        [DispId(420)]
        void GetShapeDiagram(string Barmark, ref byte[] outbyte);
        [DispId(421)]
        void SetShapeDiagram(string Barmark, byte[] outbyte);

        [DispId(422)]
        bool IsShapeDiagramExist();

        [DispId(423)]
        void GetHeaderRevisionMark(int DrawingSheetId, int PageNo, ref bool IsLineLocked, ref string HeaderRevMark);

        /// <summary>
        /// Returns the mark directly, unlike GetDrawingSheetRevisionMark, which writes it by
        /// reference.
        /// </summary>
        [DispId(424)]
        string GetScheduleRevisionMark(int DrawingSheetId, int RevisionLevel);

        [DispId(425)]
        bool InclBarMarkForStraightBar();

        [DispId(426)]
        void TestMethod();

        /// <summary>
        /// Bid items and bid structures share one shape: Add writes an int id back, and Update and
        /// Delete take that id by value.
        /// </summary>
        [DispId(427)]
        void AddBidItem(MmBidItem bidItem, ref int bidItemId);
        [DispId(428)]
        void UpdateBidItem(MmBidItem bidItem, int bidItemId);
        [DispId(429)]
        void DeleteBidItem(int bidItemId);

        [DispId(430)]
        void AddBidStructure(MmBidStructure bidStructure, ref int bidStructureId);
        [DispId(431)]
        void UpdateBidStructure(MmBidStructure bidStructure, int bidStructureId);
        [DispId(432)]
        void DeleteBidStructure(int bidStructureId);

        /// <summary>
        /// These existence checks are keyed by job number and name strings, not by the int ids.
        /// </summary>
        [DispId(433)]
        bool IsBidStructureExist(string jobNumber, string bidStructure);
        [DispId(434)]
        bool IsBidItemExist(string jobNumber, string bidItem);
        [DispId(435)]
        void GetAllBidItemsIDs(out MmBidItemIdArray bidItemList);
        [DispId(436)]
        void GetAllBidStructureIds(out MmBidStructureIdArray bidStructureIdList);

        /// <summary>
        /// The six bid feature flags from here down write their answer by reference, while
        /// GetImportBidItemConfig and GetImportBidStructureConfig return theirs directly.
        /// </summary>
        [DispId(437)]
        void GetEnableBidItemFeatureConfig(ref bool enableBidItemFeature);
        [DispId(438)]
        void GetInsistBidItemConfig(ref bool insistBidItem);
        [DispId(455)]
        void GetReportUnavailableBidItemConfig(ref bool reportUnavailableBidItem);
        [DispId(439)]
        void GetEnableBidStructureFeatureConfig(ref bool enableBidStructureFeature);
        [DispId(440)]
        void GetInsistBidStructureConfig(ref bool insistBidStructure);
        [DispId(456)]
        void GetReportUnavailableBidStructureConfig(ref bool reportUnavailableBidStructure);

        [DispId(441)]
        bool SynchronizeReleaseStatusFromFile(bool displayWarning);

        /// <summary>
        /// The name-to-id lookups return the int directly.
        /// </summary>
        [DispId(442)]
        int GetBidStructureId(string bidStructure);
        [DispId(443)]
        int GetBidItemId(string bidItem);
        /// <summary>
        /// Each import returns a bool and also writes back the file name and a read-success flag.
        /// </summary>
        [DispId(444)]
        bool ImportBidStructureFromFile(bool displayWarning, ref string fileName, ref bool fileReadSuccess);
        [DispId(445)]
        bool ImportBidItemFromFile(bool displayWarning, ref string fileName, ref bool fileReadSuccess);
        /// <summary>
        /// EGroupBarListForCombine crosses as its underlying integer.
        /// </summary>
        [DispId(446)]
        string GetTaperedAbbreviationText(int drawingSheetId, int lineNumber, EGroupBarListForCombine groupingOption);
        [DispId(447)]
        bool GetSODTaperedAbbreviationText(int lineNumber, out string taperedAbbreviationText);

        [DispId(448)]
        bool GetImportBidItemConfig();
        [DispId(449)]
        bool GetImportBidStructureConfig();
        [DispId(450)]
        string GetFieldValue(string fieldName);

        [DispId(453)]
        bool GetSynchronizeReleaseStatusFileConfig();
        [DispId(454)]
        bool GetReleaseStatusFileLocationConfig(out string releaseStatusFileLocation);

        [DispId(461)]
        string GetOffcutFileName();

        /// <summary>
        /// The dictionary crosses as an interface pointer typed IMmBarsetDictionary, so any object
        /// implementing that interface can be passed.
        /// </summary>
        [DispId(462)]
        void SyncBarSetsPartially(IMmBarsetDictionary mmBarSetDictionary);

        [DispId(463)]
        bool WarnForDifferenceInTotalWeightBetweenRcAndMM();

        [DispId(465)]
        void GetDatasetSchemaVersion(ref double initialVersion, ref double modifiedVersion);

        /// <summary>
        /// Gross and net lengths are set per barmark as doubles.
        /// </summary>
        [DispId(466)]
        void SetGrossLength(string barMark, double grossLen);

        [DispId(467)]
        void SetNetLength(string barMark, double netLen);

        [DispId(468)]
        void GetFormattedDimension(double dValue, ref string sFormattedText);

        /// <summary>
        /// DeleteCorruptedBarSets returns only a bool. RepairCorruptedBarsets also hands back an
        /// MmBarSetIdArray through an out parameter.
        /// </summary>
        [DispId(469)]
        bool DeleteCorruptedBarSets();

        [DispId(470)]
        bool RepairCorruptedBarsets(out MmBarSetIdArray repairedBarsetIdArray);


        /// <summary>
        /// Layer names are looked up by revision index and sheet id here, and by issue type string
        /// at DispIds 477 and 478.
        /// </summary>
        [DispId(472)]
        string GetRevisionCloudLayer(int iDrawingRevisionIndex, int iDrawingSheetId);

        [DispId(473)]
        string GetRevisionCalloutLayer(int iDrawingRevisionIndex, int iDrawingSheetId);

        [DispId(474)]
        double GetRevisionCloudStartWidth();

        [DispId(475)]
        double GetRevisionCloudEndWidth();

        /// <summary>
        /// The layer list goes in as a string array by value.
        /// </summary>
        [DispId(476)]
        void SetLayerNameListFromDrawing(string[] sLayerFilePathAndName);

        [DispId(477)]
        string GetRevisionCloudLayerFromIssueType(string IssueType);

        [DispId(478)]
        string GetRevisionCalloutLayerFromIssueType(string IssueType);

        [DispId(479)]
        bool SaveConfigFileInV908Version(string targetConfigXMLFileName);

        [DispId(480)]
        void AddOrUpdateExtendedBarDimsDynamicColumns(string extendedDimensions);

        [DispId(481)]
        bool IsExtendedBarmark(string barmark);

        [DispId(482)]
        bool IsExtendedDimension(string dimensionName);

        /// <summary>
        /// Each OrderMaterials method returns a string and also fills a by-reference array of
        /// release numbers. Callers need to read both results.
        /// </summary>
        [DispId(483)]
        string OrderMaterialsSouleSle(MmOrderData orderData, MmSouleSleInputData mmSouleSleInputData,
                                      ref string[] successfullyOrderedReleases);

        [DispId(484)]
        int GetShapeDiagramNonZeroLegHookType(string barmark);
        
        [DispId(485)]
        string OrderMaterialsSouleXml(MmOrderData orderData, MmSouleXmlInputData mmSouleXmlInputData,
                                      ref string[] successfullyOrderedReleases);


        [DispId(486)]
        string OrderMaterialsAsaCad(MmOrderData orderData, MmAsaCadInputData mmAsaCadInputData,
                                      ref string[] successfullyOrderedReleases);

        [DispId(487)]
        string OrderMaterialsAsaRdx(MmOrderData orderData, MmAsaRdxInputData mmAsaRdxInputData,
                                      ref string[] successfullyOrderedReleases);

        /// <summary>
        /// Has the same string-plus-array result shape as the ordering calls.
        /// </summary>
        [DispId(488)]
        string UnOrderMaterials(MmUnOrderData unOrderInputData, ref string[] successfullyUnOrderedReleases);

        [DispId(489)]
        string RemoveAnonymousTbFromTitleBlockConfigXMLFile(string fileName);

        [DispId(490)]
        string GenerateSteelPacOutput(MmElectronicOutputUiData electronicOutputUiData, MmSteelPacUiData steelPacUiData);

        #region authenticate_and_logMessage

        /// <summary>
        /// The C# default value is exported to the type library. Late-bound callers may therefore
        /// leave out logNow, and it then counts as false.
        /// </summary>
        [DispId(491)]
        void Log_Info(string message, bool logNow = false);

        [DispId(492)]
        void Log_Warn(string message, bool logNow = false);

        [DispId(493)]
        void Log_Error(string message, bool logNow = false);

        [DispId(494)]
        void Log_CommandName(string commandName, bool logNow = false);

        /// <summary>
        /// No parameters; it takes no message of its own.
        /// </summary>
        [DispId(495)]
        void Log_Write();
        #endregion

        [DispId(496)]
        void GetDisplayReleaseNumber(int releaseId, ref string displayRelaseNo);

        [DispId(497)]
        void SetLicenseDetails(string licenseDetails);

        [DispId(498)]
        void ExportCDInfo();

        [DispId(499)]
        bool SaveConfigFileInV912Version(string targetConfigXMLFileName);

        /// <summary>
        /// Unlike the other OrderMaterials methods, this one takes the production system as a
        /// separate argument.
        /// </summary>
        [DispId(500)]
        string OrderMaterialsCsf(MmOrderData orderData, MmCsfInputData mmCsfInputData, string productionSystem,
                                                        ref string[] successfullyOrderedReleases);

        [DispId(501)]
        string GetUnIssuedStateRevisionMark();

        [DispId(502)]
        void ClearAccessoryItemTable();

        /// <summary>
        /// The accessory item crosses as an interface pointer. ClearAccessoryItemTable takes no
        /// arguments.
        /// </summary>
        [DispId(503)]
        void AddOrUpdateAccessoryItem(IAccessoryItem accessoryItem);

        [DispId(504)]
        void ClearBarSizeMappingView();

        [DispId(505)]
        bool InclBarMarkForCoupledStraightBar();

        [DispId(506)]
        string ExpandPathWithEnvironmentVariables(string filePath);

        /// <summary>
        /// MmFeatures crosses as its underlying integer, and the answer is the return value.
        /// </summary>
        [DispId(507)]
        bool IsFeatureLicensed(MmFeatures featureName);

        [DispId(508)]
        string DecryptExtendedBdf(string authenticationGuid, string extendedBdfFileName);

        #region Properties

        /// <summary>
        /// Properties use DispIds from 10001 upwards, kept apart from the method range. New methods
        /// must not take ids in this block.
        /// </summary>
        [DispId(10001)]
        string JobFilter { get; set; }

        /// <summary>
        /// All three filter properties are read and written as strings, including the drawing file
        /// id filter.
        /// </summary>
        [DispId(10002)]
        string DrawingFileIdFilter { get; set; }

        [DispId(10003)]
        string DrawingSheetNoFilter { get; set; }

        /// <summary>
        /// Enum-typed properties cross as their underlying integers through property get and put.
        /// </summary>
        [DispId(10004)]
        EUnitMode DimensionDisplayUnitMode { get; set; }

        [DispId(10005)]
        EUnitMode WeightDisplayUnitMode { get; set; }

        [DispId(10006)]
        EBarSizeConfig BarSizeConfiguration { get; set; }

        [DispId(10007)]
        EBarSizeUnitType BarSizeDisplayUnitType { get; set; }

        [DispId(10008)]
        EUnitType DimensionDisplayUnitType { get; set; }

        [DispId(10009)]
        EUnitType WeightDisplayUnitType { get; set; }

        [DispId(10010)]
        string ClientWorkingDirectory { get; set; }

        [DispId(10011)]
        ECountry Country { get; set; }

        [DispId(10012)]
        string ACADVersion { get; set; }

        [DispId(10013)]
        string ProductVersionNumber { get; set; }

        [DispId(10014)]
        string DefFileName { get; set; }

        [DispId(10015)]
        string ConfigXMLFileName { get; set; }

        /// <summary>
        /// This property and the by-reference argument of GetEnableReleasesFeatureConfigFlag share
        /// a name, but the interface ties them together in no way.
        /// </summary>
        [DispId(10016)]
        bool ReleaseStatus { get; set; }

        /// <summary>
        /// Reader-typed properties return objects across COM, so these types must stay COM-visible.
        /// </summary>
        [DispId(10017)]
        MemberReader Members { get; set; }

        [DispId(10018)]
        MaterialReleaseReader Releases { get; set; }

        [DispId(10019)]
        DrawingSheetReader DrawingSheets { get; set; }

        [DispId(10020)]
        string DefUnitString { get; set; }

        [DispId(10021)]
        string ShapeDiagramPath { get; set; }

        [DispId(10022)]
        string ProductName { get; set; }

        [DispId(10023)]
        bool AcWinIsMax { get; set; }

        [DispId(10024)]
        string CurrentConfigXmlFilenameWithPath { get; set; }

        [DispId(10025)]
        string ClientInstalledWorkingDirectory { get; set; }

        [DispId(10026)]
        string CurrentLoadedConfigurationXMLFile { get; set; }

        /// <summary>
        /// Current member, release, drawing sheet, bid item, bid structure and sub release are all
        /// string properties, while the lookup calls key those records by int ids.
        /// </summary>
        [DispId(10027)]
        string CurrentMember { get; set; }

        [DispId(10028)]
        string CurrentRelease { get; set; }

        [DispId(10029)]
        string CurrentDrawingSheet { get; set; }

        [DispId(10030)]
        EAutocombine Combine { get; set; }

        [DispId(10031)]
        bool ShowTaperedBarsStatus { get; set; }

        [DispId(10032)]
        double TotalWeightInCadsRc { get; set; }

        [DispId(10033)]
        bool Incl_StraightBarsForSOD { get; set; }

        [DispId(10034)]
        bool DimensionSketches { get; set; }

        [DispId(10035)]
        bool InvalidFlagSOD { get; set; }

        [DispId(10036)]
        BidItemReader BidItems { get; set; }

        [DispId(10037)]
        BidStructureReader BidStructures { get; set; }

        [DispId(10038)]
        string CurrentBidItem { get; set; }

        [DispId(10039)]
        string CurrentBidStructure { get; set; }

        /// <summary>
        /// Get-only: the interface exposes no setter, so clients cannot assign this value.
        /// </summary>
        [DispId(10040)]
        EUnitType LengthDisplayUnitType { get; }

        /// <summary>
        /// Get-only, like LengthDisplayUnitType.
        /// </summary>
        [DispId(10041)]
        int LengthPrecision { get; }

        [DispId(10042)]
        ELabelColorOption LabelColourOption { get; set; }

        [DispId(10043)]
        bool ExtendedBarDimensionsFeatureEnabled { get; set; }

        [DispId(10044)]
        bool IsUpgradeLicense { get; set; }

        [DispId(10045)]
        bool IsLitePlusLicenseFound { get; set; }

        [DispId(10046)]
        string DrawingFileName { get; set; }

        [DispId(10047)]
        string CadsRcPath { get; set; }

        [DispId(10048)]
        bool IsSubReleaseEnabled { get; set; }

        [DispId(10049)]
        string CurrentSubRelease { get; set; }

        [DispId(10050)]
        bool DisplayEandRDimsInSingleField { get; set; }

        [DispId(10051)]
        bool IsRcLiteExtendedFeatureLicenseFound { get; set; }

        [DispId(10052)]
        bool IsRcLitePremiumLicenseFound { get; set; }
        #endregion
    }
}
