// Stand-in for ReportEngine: the report kinds and built-in templates. The callers name one template
// under several schemes; each alias has the value of the template it names.
namespace ReportEngine
{
    public enum EReportType
    {
        BarSchedReport,
        WeightReport
    }

    public enum EBarScheduleReportTemplate
    {
        BarSchedule = 0,
        BSBarSchedByDrwSheetFormat = BarSchedule,
        BarScheduleRevision = 1,
        BS2005BarSchedByDrwSheetFormat = BarScheduleRevision,
        DefaultBarList = 2,
        USBarsByDrwSheetFormat = DefaultBarList,
        BarScheduleByMember = 3,
        BSBarSchedByMemberFormat = BarScheduleByMember,
        BarListByMember = 4,
        USBarsByMemberFormat = BarListByMember,
        BarSchedByRelease = 5,
        BSBarSchedByReleaseFormat = BarSchedByRelease,
        BarListByRelease = 6,
        USBarsByReleaseFormat = BarListByRelease,
        BentBarListByRelease = 7,
        USBentBarsByRelease = BentBarListByRelease,
        AdvancedBar = 8,
        ISBarSchedByDrwSheetFormat = AdvancedBar,
        BarScheduleWithDimensionedSketches = 9,
        UKBarSchedByDrwSheetDimSketches = BarScheduleWithDimensionedSketches,
        DefaultBarScheduleDimensionedSketches = 10,
        INBarSchedByDrwDimSketches = DefaultBarScheduleDimensionedSketches,
        IS2502 = 11,
        IS2502BarSchedule = IS2502,
        BS86662020 = 12,
        UKConcretePoolsBarSched = BS86662020,
        SwedishBarScheduleStandard = 13,
        CadsSwedishBarScheduleByMember = SwedishBarScheduleStandard
    }

    public enum EWeightReportTemplate
    {
        WeightByBars = 0,
        WeightReportByBars = WeightByBars,
        eWgtRepBarByBar = WeightByBars,
        WeightByDrawingSheet = 1,
        WeightReportByDrawing = WeightByDrawingSheet,
        eWgtRepByDS = WeightByDrawingSheet,
        WeightByMember = 2,
        WeightReportByMember = WeightByMember,
        eWgtRepMemberMarks = WeightByMember,
        WeightByRelease = 3,
        WeightReportByRelease = WeightByRelease,
        eWgtRepSystemLineMarks = WeightByRelease
    }

    public enum ESummaryReportTemplate
    {
        SummaryByGradeType = 0,
        WeightSummaryByGradeType = SummaryByGradeType,
        eWgtSumGradeAndSize = SummaryByGradeType,
        SummaryByBends = 1,
        WeightSummaryByshapeCategory = SummaryByBends,
        eWgtSumBendCategory = SummaryByBends,
        SummaryByBendType = 2,
        BrisbaneWeightSummaryByShpNo = SummaryByBendType,
        eWgtSumShapeCode = SummaryByBendType,
        SummaryByDrawingSheet = 3,
        WeightSummaryByDrawingSheet = SummaryByDrawingSheet,
        eWgtSumDSP = SummaryByDrawingSheet,
        SummaryByRelease = 4,
        WeightSummaryByRelease = SummaryByRelease,
        eWgtSumSystemLineMarks = SummaryByRelease,
        SummaryByMember = 5,
        WeightSummaryByMember = SummaryByMember,
        eWgtSumMemberMarks = SummaryByMember,
        SummaryByReleaseStatus = 6,
        WeightSummaryByReleaseStatus = SummaryByReleaseStatus,
        eWgtSumReleaseStatus = SummaryByReleaseStatus,
        SummaryByReleaseGradeSize = 7,
        WeightSummaryByBarType = SummaryByReleaseGradeSize
    }
}
