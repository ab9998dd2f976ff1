/*
 * Collapses the bar lines of a schedule page into one row per job, barmark and grouping value,
 * then replaces the page's contents with those combined rows. One LINQ query filters and groups
 * the rows, and reduces each group to a single anonymous record. Quantities, lengths and weights
 * are summed, most other columns take the group maximum, and columns whose values differ become
 * "*", "Varies", zero or an empty string. The records are staged in a fresh MaterialDataSet and
 * then copied back into the caller's table by position, so both tables must share the same column
 * order.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace MaterialManager.DataManager
{
    public partial class MaterialDataManager : IMaterialDataManager
    {
        /// <summary>
        /// Rewrites schedulePage in place and returns nothing. groupBy is passed to GetGroupColumn
        /// to form part of each group key, and it also decides which set of reference columns keeps
        /// its own value without a "Varies" check.
        /// </summary>
        public void CombineBarsBasedOnBarmark(MaterialDataSet.SchedulePageViewDataTable schedulePage, EGroupBarListForCombine groupBy)
        {
            // A row is kept when it is a bar line or has a barmark, and is not locked. A non-bar
            // line with a barmark is therefore merged too, and comes out as a bar line. Any row
            // that fails this filter is not re-added after the table is cleared below, so it
            // disappears from schedulePage.
            var groupedScheduleRows =
                schedulePage
                .Where(schedRow => (schedRow.LineType == (int)EPageLineType.Bar || !schedRow.IsBarmarkNull()) && schedRow.IsStriked != (int)EIsStriked.IsLocked)
                .GroupBy(schedRow => new
                {
                    schedRow.JobNumber,
                    schedRow.Barmark,
                    GroupColumn = GetGroupColumn(groupBy, schedRow)
                })
                .Select(grpData =>
                {
                    // The key fields are copied straight from the group key, so they are identical
                    // for every row in the group.
                    var JobNumber = grpData.Key.JobNumber;
                    var barmark = grpData.Key.Barmark;
                    // Among merged rows, the largest sort value wins. For example, rows with
                    // BarmarkSort 3 and 7 give 7.
                    var BarmarkSort = grpData.Max(e1 => e1.BarmarkSort);

                    // Takes the diagram of the first row in group order. A LINQ group is never
                    // empty, so DefaultIfEmpty never supplies the default here.
                    var barMarkDiagram = grpData
                                            .Select(e1 => e1.BarMarkDiagram)
                                            .DefaultIfEmpty()
                                            .First();

                    // Shape, size, turn and dimension columns take the group maximum under the
                    // type's default comparer. When rows disagree, the largest value is kept
                    // silently and no "Varies" marker is set.
                    var Diameter = grpData.Max(e1 => e1.Diameter);
                    var Prefix = grpData.Max(e1 => e1.Prefix);
                    var Suffix = grpData.Max(e1 => e1.Suffix);
                    var ShapeCode = grpData.Max(e1 => e1.ShapeCode);
                    var ShapeCategory = grpData.Max(e1 => e1.ShapeCategory);
                    var ShapeCodeDisplay = grpData.Max(e1 => e1.ShapeCodeDisplay);
                    var ShapeCodeSort = grpData.Max(e1 => e1.ShapeCodeSort);
                    var Type = grpData.Max(e1 => e1.Type);
                    var BarSize = grpData.Max(e1 => e1.BarSize);
                    var NoOfTurns = grpData.Max(e1 => e1.NoOfTurns);
                    var BottomXtraTurns = grpData.Max(e1 => e1.BottomXtraTurns);
                    var TopXtraTurns = grpData.Max(e1 => e1.TopXtraTurns);
                    var DimNoOfTurns = grpData.Max(e1 => e1.DimNoOfTurns);
                    var DimTopXtraTurns = grpData.Max(e1 => e1.DimTopXtraTurns);
                    var DimBottomXtraTurns = grpData.Max(e1 => e1.DimBottomXtraTurns);
                    var TaperedId = grpData.Max(e1 => e1.TaperedId);
                    var AlternateSize = grpData.Max(e1 => e1.AlternateSize);
                    // Length, GrossLength and NetLength are per-bar figures and take the maximum,
                    // while TotalLength on the next lines is summed. For example, two rows of
                    // length 1200 with totals 2400 and 3600 give Length 1200 and TotalLength 6000.
                    var Length = grpData.Max(e1 => e1.Length);
                    var GrossLength = grpData.Max(e1 => e1.GrossLength);
                    var NetLength = grpData.Max(e1 => e1.NetLength);
                    var TotalLength = grpData.Sum(e1 => e1.TotalLength);
                    var A = grpData.Max(e1 => e1.A);
                    var B = grpData.Max(e1 => e1.B);
                    var C = grpData.Max(e1 => e1.C);
                    var D = grpData.Max(e1 => e1.D);
                    var E = grpData.Max(e1 => e1.E);
                    var F = grpData.Max(e1 => e1.F);
                    var G = grpData.Max(e1 => e1.G);
                    var H = grpData.Max(e1 => e1.H);
                    var I = grpData.Max(e1 => e1.I);
                    var J = grpData.Max(e1 => e1.J);
                    var K = grpData.Max(e1 => e1.K);
                    var O = grpData.Max(e1 => e1.O);
                    var R = grpData.Max(e1 => e1.R);
                    var FreeLegDimension = grpData.Max(e1 => e1.FreeLegDimension);
                    // The highest strike state in the group is kept. Locked rows were filtered out
                    // earlier, so IsLocked cannot reach this point.
                    var IsStriked = grpData.Max(e1 => e1.IsStriked);
                    var RevisionLevel = grpData.Max(e1 => e1.RevisionLevel);
                    // The mark comes from the first row that holds the highest revision level. For
                    // example, rows (level 1, "A"), (level 2, "B") and (level 2, "C") give "B", so
                    // the mark always matches the chosen RevisionLevel.
                    var RevisionMark = grpData
                                        .Where(groupRow => groupRow.RevisionLevel == grpData.Max(e1 => e1.RevisionLevel))
                                        .FirstOrDefault()
                                        .RevisionMark;
                    var TypeOfRange = grpData.Max(e1 => e1.TypeOfRange);
                    // All three quantity columns are added across the group. For example, Qty 4
                    // and Qty 6 give 10.
                    var TotQtyPerMember = grpData.Sum(e1 => e1.TotQtyPerMember);
                    var TotalQuantity = grpData.Sum(e1 => e1.TotalQuantity);
                    var Qty = grpData.Sum(e1 => e1.Qty);

                    // Multi survives only when it is the same "1" on every row. For example, a
                    // single row keeps its own value, two rows of "1" give "1", and rows "1" and
                    // "2" give "*".
                    var Multi = string.Empty;
                    if (grpData.Count() != 1)
                    {
                        if (!grpData.All(e1 => e1.Multi == "1"))
                        {
                            Multi = "*";
                        }
                        else
                        {
                            Multi = grpData.Max(e1 => e1.Multi);
                        }
                    }
                    else
                    {
                        Multi = grpData.Max(e1 => e1.Multi);
                    }

                    // A group of two or more keeps Multiplier 1 only when every row has 1. Any
                    // other mix gives 0. For example, 1 and 3 give 0, and a single row with 3
                    // keeps 3. A result of 0 means the column is left unset when the row is
                    // written.
                    int Multiplier = 0;
                    if (grpData.Count() != 1)
                    {
                        if (!grpData.All(e1 => e1.Multiplier == 1))
                        {
                            Multiplier = 0;
                        }
                        else
                        {
                            Multiplier = grpData.Max(e1 => e1.Multiplier);
                        }
                    }
                    else
                    {
                        Multiplier = grpData.Max(e1 => e1.Multiplier);
                    }

                    // Any group of two or more rows shows "*" instead of a combined display
                    // quantity. The summed numbers are kept in the quantity fields above.
                    var QuantityDisplay = grpData.Count() != 1 ? "*" : grpData.Max(e1 => e1.QuantityDisplay);

                    // This is the pattern the reference columns follow. When groupBy is this
                    // dimension, the maximum is taken directly. Otherwise, one row keeps its
                    // value, rows that all equal the maximum keep it, and a mixed group gets 0
                    // here or "Varies" in the matching text column.
                    var DrawingSheetId = groupBy.Equals(EGroupBarListForCombine.DrawingSheet) ? grpData.Max(e1 => e1.DrawingSheetId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.DrawingSheetId) : grpData.All(e1 => e1.DrawingSheetId == grpData.Max(e2 => e2.DrawingSheetId)) ? grpData.Max(e1 => e1.DrawingSheetId) : 0;
                    // For example, grouping by Member with two rows on sheets "S1" and "S2" gives
                    // "Varies" here and 0 for DrawingSheetId. If both rows are on "S1", the value
                    // "S1" is kept.
                    var DrawingSheetNo = groupBy.Equals(EGroupBarListForCombine.DrawingSheet) ? grpData.Max(e1 => e1.DrawingSheetNo) : grpData.Count() == 1 ? grpData.Max(e1 => e1.DrawingSheetNo) : grpData.All(e1 => e1.DrawingSheetNo == grpData.Max(e2 => e2.DrawingSheetNo)) ? grpData.Max(e1 => e1.DrawingSheetNo) : "Varies";
                    // Unlike the sheet columns, the drawing file has no "Varies" check and always
                    // takes the maximum id.
                    var DrawingFileId = grpData.Max(e3 => e3.DrawingFileId);

                    // Member columns follow the same rule, keyed on
                    // EGroupBarListForCombine.Member. Differing members yield id 0, title "Varies"
                    // and sort id 0.
                    var MemberId = groupBy.Equals(EGroupBarListForCombine.Member) ? grpData.Max(e1 => e1.MemberId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.MemberId) : grpData.All(e1 => e1.MemberId == grpData.Max(e2 => e2.MemberId)) ? grpData.Max(e1 => e1.MemberId) : 0;
                    var MemberTitle = groupBy.Equals(EGroupBarListForCombine.Member) ? grpData.Max(e1 => e1.MemberTitle) : grpData.Count() == 1 ? grpData.Max(e1 => e1.MemberTitle) : grpData.All(e1 => e1.MemberTitle == grpData.Max(e2 => e2.MemberTitle)) ? grpData.Max(e1 => e1.MemberTitle) : "Varies";
                    var MemberSortId = groupBy.Equals(EGroupBarListForCombine.Member) ? grpData.Max(e1 => e1.MemberSortId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.MemberSortId) : grpData.All(e1 => e1.MemberSortId == grpData.Max(e2 => e2.MemberSortId)) ? grpData.Max(e1 => e1.MemberSortId) : 0;
                    // The description falls back to an empty string rather than "Varies", so a
                    // mixed group shows a blank description beside the "Varies" title.
                    var MemberDescription = groupBy.Equals(EGroupBarListForCombine.Member) ? grpData.Max(e1 => e1.MemberDescription) : grpData.Count() == 1 ? grpData.Max(e1 => e1.MemberDescription) : grpData.All(e1 => e1.MemberDescription == grpData.Max(e2 => e2.MemberDescription)) ? grpData.Max(e1 => e1.MemberDescription) : string.Empty;

                    // Release columns are exempt from the check only when grouping by Release.
                    // Differing releases give 0 ids and a "Varies" number.
                    var ReleaseId = groupBy.Equals(EGroupBarListForCombine.Release) ? grpData.Max(e1 => e1.ReleaseId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.ReleaseId) : grpData.All(e1 => e1.ReleaseId == grpData.Max(e2 => e2.ReleaseId)) ? grpData.Max(e1 => e1.ReleaseId) : 0;
                    var ReleaseNumber = groupBy.Equals(EGroupBarListForCombine.Release) ? grpData.Max(e1 => e1.ReleaseNumber) : grpData.Count() == 1 ? grpData.Max(e1 => e1.ReleaseNumber) : grpData.All(e1 => e1.ReleaseNumber == grpData.Max(e2 => e2.ReleaseNumber)) ? grpData.Max(e1 => e1.ReleaseNumber) : "Varies";
                    var ReleaseDescription = groupBy.Equals(EGroupBarListForCombine.Release) ? grpData.Max(e1 => e1.ReleaseDescription) : grpData.Count() == 1 ? grpData.Max(e1 => e1.ReleaseDescription) : grpData.All(e1 => e1.ReleaseDescription == grpData.Max(e2 => e2.ReleaseDescription)) ? grpData.Max(e1 => e1.ReleaseDescription) : string.Empty;
                    var ReleaseSortId = groupBy.Equals(EGroupBarListForCombine.Release) ? grpData.Max(e1 => e1.ReleaseSortId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.ReleaseSortId) : grpData.All(e1 => e1.ReleaseSortId == grpData.Max(e2 => e2.ReleaseSortId)) ? grpData.Max(e1 => e1.ReleaseSortId) : 0;

                    // Bid item, bid structure and billing code each pair an id that falls back to
                    // 0 with text that falls back to "Varies". Each is exempt only under its own
                    // groupBy value.
                    var BidItemId = groupBy.Equals(EGroupBarListForCombine.BidItem) ? grpData.Max(e1 => e1.BidItemId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BidItemId) : grpData.All(e1 => e1.BidItemId == grpData.Max(e2 => e2.BidItemId)) ? grpData.Max(e1 => e1.BidItemId) : 0;
                    var BidItem = groupBy.Equals(EGroupBarListForCombine.BidItem) ? grpData.Max(e1 => e1.BidItem) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BidItem) : grpData.All(e1 => e1.BidItem == grpData.Max(e2 => e2.BidItem)) ? grpData.Max(e1 => e1.BidItem) : "Varies";

                    var BidStructureId = groupBy.Equals(EGroupBarListForCombine.BidStructure) ? grpData.Max(e1 => e1.BidStructureId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BidStructureId) : grpData.All(e1 => e1.BidStructureId == grpData.Max(e2 => e2.BidStructureId)) ? grpData.Max(e1 => e1.BidStructureId) : 0;
                    var BidStructure = groupBy.Equals(EGroupBarListForCombine.BidStructure) ? grpData.Max(e1 => e1.BidStructure) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BidStructure) : grpData.All(e1 => e1.BidStructure == grpData.Max(e2 => e2.BidStructure)) ? grpData.Max(e1 => e1.BidStructure) : "Varies";

                    var BillingCodeId = groupBy.Equals(EGroupBarListForCombine.BillingCode) ? grpData.Max(e1 => e1.BillingCodeId) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BillingCodeId) : grpData.All(e1 => e1.BillingCodeId == grpData.Max(e2 => e2.BillingCodeId)) ? grpData.Max(e1 => e1.BillingCodeId) : 0;
                    var BillingCode = groupBy.Equals(EGroupBarListForCombine.BillingCode) ? grpData.Max(e1 => e1.BillingCode) : grpData.Count() == 1 ? grpData.Max(e1 => e1.BillingCode) : grpData.All(e1 => e1.BillingCode == grpData.Max(e2 => e2.BillingCode)) ? grpData.Max(e1 => e1.BillingCode) : "Varies";

                    // Label notes, spacing and barset number have no groupBy exemption. They are
                    // kept only when one row exists or all rows agree, and otherwise read
                    // "Varies".
                    var BarLabelNotes = grpData.Count() == 1 ? grpData.Max(e1 => e1.BarLabelNotes) : grpData.All(e1 => e1.BarLabelNotes == grpData.Max(e2 => e2.BarLabelNotes)) ? grpData.Max(e1 => e1.BarLabelNotes) : "Varies";
                    var ExtraLabelNotes1 = grpData.Count() == 1 ? grpData.Max(e1 => e1.ExtraLabelNotes1) : grpData.All(e1 => e1.ExtraLabelNotes1 == grpData.Max(e2 => e2.ExtraLabelNotes1)) ? grpData.Max(e1 => e1.ExtraLabelNotes1) : "Varies";
                    var ExtraLabelNotes2 = grpData.Count() == 1 ? grpData.Max(e1 => e1.ExtraLabelNotes2) : grpData.All(e1 => e1.ExtraLabelNotes2 == grpData.Max(e2 => e2.ExtraLabelNotes2)) ? grpData.Max(e1 => e1.ExtraLabelNotes2) : "Varies";
                    var ExtraLabelNotes3 = grpData.Count() == 1 ? grpData.Max(e1 => e1.ExtraLabelNotes3) : grpData.All(e1 => e1.ExtraLabelNotes3 == grpData.Max(e2 => e2.ExtraLabelNotes3)) ? grpData.Max(e1 => e1.ExtraLabelNotes3) : "Varies";
                    var ExtraLabelNotes4 = grpData.Count() == 1 ? grpData.Max(e1 => e1.ExtraLabelNotes4) : grpData.All(e1 => e1.ExtraLabelNotes4 == grpData.Max(e2 => e2.ExtraLabelNotes4)) ? grpData.Max(e1 => e1.ExtraLabelNotes4) : "Varies";
                    var DisplaySpacing = grpData.Count() == 1 ? grpData.Max(e1 => e1.DisplaySpacing) : grpData.All(e1 => e1.DisplaySpacing == grpData.Max(e2 => e2.DisplaySpacing)) ? grpData.Max(e1 => e1.DisplaySpacing) : "Varies";
                    var BarsetNumber = grpData.Count() == 1 ? grpData.Max(e1 => e1.BarsetNumber) : grpData.All(e1 => e1.BarsetNumber == grpData.Max(e2 => e2.BarsetNumber)) ? grpData.Max(e1 => e1.BarsetNumber) : "Varies";
                    // Total weight is summed over the group, while the unit weight, the weight per
                    // bar and the displayed total weight take the maximum. For example, two rows
                    // with unit weights 2.5 and 4.0 give 4.0.
                    var UnitWeight = grpData.Max(e1 => e1.UnitWeight);
                    var TotalWeight = grpData.Sum(e1 => e1.TotalWeight);
                    // WeightPerBar is a per-bar figure, so the largest value is kept instead of a
                    // sum.
                    var WeightPerBar = grpData.Max(e1 => e1.WeightPerBar);
                    var DispTotalWeight = grpData.Max(e1 => e1.DispTotalWeight);
                    // Coupler ids take the group maximum, with no check that the rows agree.
                    var CouplerPart1Id = grpData.Max(e1 => e1.CouplerPart1Id);
                    var CouplerPart2Id = grpData.Max(e1 => e1.CouplerPart2Id);
                    // The merged row takes the highest line and page number found in the group.
                    var LineNo = grpData.Max(e1 => e1.LineNo);
                    var PageNo = grpData.Max(e1 => e1.PageNo);
                    // These extended-row counters are only written to the output when
                    // ExtendedBarDimensionsFeatureEnabled is true.
                    var ExtdRowNo = grpData.Max(e1 => e1.ExtdRowNo);
                    var ExtdRowsCount = grpData.Max(e1 => e1.ExtdRowsCount);
                    // Builds a map from each name in ExtendedBarDimensions to the group maximum,
                    // reading values through the row's string indexer. The values are compared as
                    // objects, so each column's values must be mutually comparable.
                    var ExtendedBarDimsDict = ExtendedBarDimensions.Select(dim => new KeyValuePair<string, object>(dim, grpData.Max(e1 => e1[dim]))).ToDictionary(k => k.Key, v => v.Value);
                    // The combined row is a diagram line if any of its source rows is one.
                    var IsDiagramLine = grpData.Any(e1 => e1.IsDiagramLine) ? true : false;
                    // SubRelease is tied to the Release grouping. In other groupings, a mixed
                    // group gets an empty string rather than "Varies".
                    var SubRelease = groupBy.Equals(EGroupBarListForCombine.Release) ? grpData.Max(e1 => e1.SubRelease) : grpData.Count() == 1 ? grpData.Max(e1 => e1.SubRelease) : grpData.All(e1 => e1.SubRelease == grpData.Max(e2 => e2.SubRelease)) ? grpData.Max(e1 => e1.SubRelease) : string.Empty;

                    // Multi is recomputed for single-row groups, but it gives the same value the
                    // branch above already produced.
                    return new
                    {
                        JobNumber,
                        DrawingFileId,
                        Barmark = barmark,
                        BarmarkSort = BarmarkSort,
                        BarMarkDiagram = barMarkDiagram,
                        Diameter,
                        Prefix,
                        Suffix,
                        ShapeCode,
                        ShapeCategory,
                        ShapeCodeDisplay,
                        ShapeCodeSort,
                        Type,
                        BarSize,
                        NoOfTurns,
                        BottomXtraTurns,
                        TopXtraTurns,
                        DimNoOfTurns,
                        DimTopXtraTurns,
                        DimBottomXtraTurns,
                        TaperedId,
                        AlternateSize,
                        Length,
                        GrossLength,
                        NetLength,
                        TotalLength,
                        A,
                        B,
                        C,
                        D,
                        E,
                        F,
                        G,
                        H,
                        I,
                        J,
                        K,
                        O,
                        R,
                        FreeLegDimension,
                        IsStriked,
                        RevisionLevel,
                        RevisionMark,
                        TypeOfRange,
                        TotQtyPerMember,
                        TotalQuantity,
                        Qty,
                        Multi = grpData.Count() == 1 ? grpData.Max(e1 => e1.Multi) : Multi,
                        Multiplier,
                        QuantityDisplay,
                        DrawingSheetNo,
                        DrawingSheetId,
                        MemberTitle,
                        MemberId,
                        MemberSortId,
                        MemberDescription,
                        ReleaseNumber,
                        ReleaseId,
                        ReleaseDescription,
                        ReleaseSortId,
                        BidItemId,
                        BidItem,
                        BidStructureId,
                        BidStructure,
                        BillingCodeId,
                        BillingCode,
                        BarLabelNotes,
                        ExtraLabelNotes1,
                        ExtraLabelNotes2,
                        ExtraLabelNotes3,
                        ExtraLabelNotes4,
                        DisplaySpacing,
                        BarsetNumber,
                        CouplerPart1Id,
                        CouplerPart2Id,
                        UnitWeight,
                        TotalWeight,
                        WeightPerBar,
                        DispTotalWeight,
                        IsDiagramLine,
                        LineNo,
                        PageNo,
                        ExtdRowNo,
                        ExtdRowsCount,
                        ExtendedBarDimsDict,
                        SubRelease
                    };
                })
                .ToList();

            // A separate dataset stages the new rows, so schedulePage stays untouched until every
            // group has been converted.
            MaterialDataSet ds = new MaterialDataSet();
            try
            {
                // groupedScheduleRows was materialised by ToList. All aggregates are therefore
                // computed from the original rows before schedulePage is cleared.
                foreach (var it in groupedScheduleRows)
                {
                    // The row is created from this instance's SchedulePageView table and is only
                    // used as a value holder. Its ItemArray is copied into the staging table by
                    // position.
                    MaterialDataSet.SchedulePageViewRow newrow = (MaterialDataSet.SchedulePageViewRow)SchedulePageView.NewRow();
                    newrow.JobNumber = it.JobNumber;

                    newrow.DrawingFileId = it.DrawingFileId;
                    newrow.Barmark = it.Barmark;
                    newrow.BarmarkSort = it.BarmarkSort;
                    newrow.BarMarkDiagram = it.BarMarkDiagram;
                    newrow.Diameter = it.Diameter;
                    newrow.Prefix = it.Prefix;
                    newrow.Suffix = it.Suffix;
                    newrow.ShapeCode = it.ShapeCode;
                    newrow.ShapeCategory = it.ShapeCategory;
                    newrow.ShapeCodeDisplay = it.ShapeCodeDisplay;
                    newrow.ShapeCodeSort = it.ShapeCodeSort;
                    newrow.Type = it.Type;
                    newrow.BarSize = it.BarSize;
                    newrow.NoOfTurns = it.NoOfTurns;
                    newrow.BottomXtraTurns = it.BottomXtraTurns;
                    newrow.TopXtraTurns = it.TopXtraTurns;
                    newrow.DimNoOfTurns = it.DimNoOfTurns;
                    newrow.DimTopXtraTurns = it.DimTopXtraTurns;
                    newrow.DimBottomXtraTurns = it.DimBottomXtraTurns;
                    newrow.TaperedId = it.TaperedId;
                    newrow.AlternateSize = it.AlternateSize;
                    newrow.Length = it.Length;
                    newrow.GrossLength = it.GrossLength;
                    newrow.NetLength = it.NetLength;
                    newrow.TotalLength = it.TotalLength;
                    newrow.A = it.A;
                    newrow.B = it.B;
                    newrow.C = it.C;
                    newrow.D = it.D;
                    newrow.E = it.E;
                    newrow.F = it.F;
                    newrow.G = it.G;
                    newrow.H = it.H;
                    newrow.I = it.I;
                    newrow.J = it.J;
                    newrow.K = it.K;
                    newrow.O = it.O;
                    newrow.R = it.R;
                    newrow.FreeLegDimension = it.FreeLegDimension;
                    newrow.IsStriked = it.IsStriked;
                    newrow.RevisionLevel = it.RevisionLevel;
                    newrow.RevisionMark = it.RevisionMark;
                    newrow.TypeOfRange = it.TypeOfRange;
                    newrow.TotQtyPerMember = it.TotQtyPerMember;
                    newrow.TotalQuantity = it.TotalQuantity;
                    newrow.Qty = it.Qty;
                    newrow.Multi = it.Multi;
                    // Multiplier is written only when nonzero, narrowed to a 16-bit integer. A
                    // mixed group, whose value is 0, leaves the column at its default.
                    if (it.Multiplier != 0)
                    {
                        newrow.Multiplier = Convert.ToInt16(it.Multiplier);
                    }
                    newrow.QuantityDisplay = it.QuantityDisplay;

                    newrow.DrawingSheetNo = it.DrawingSheetNo;
                    newrow.DrawingSheetId = it.DrawingSheetId;

                    newrow.MemberTitle = it.MemberTitle;
                    newrow.MemberId = it.MemberId;
                    newrow.MemberSortId = it.MemberSortId;
                    newrow.MemberDescription = it.MemberDescription;

                    newrow.ReleaseNumber = it.ReleaseNumber;
                    newrow.ReleaseId = it.ReleaseId;
                    newrow.ReleaseDescription = it.ReleaseDescription;
                    newrow.ReleaseSortId = it.ReleaseSortId;

                    newrow.BidItemId = it.BidItemId;
                    newrow.BidItem = it.BidItem;

                    newrow.BidStructureId = it.BidStructureId;
                    newrow.BidStructure = it.BidStructure;

                    newrow.BillingCodeId = it.BillingCodeId;
                    newrow.BillingCode = it.BillingCode;

                    newrow.BarLabelNotes = it.BarLabelNotes;
                    newrow.ExtraLabelNotes1 = it.ExtraLabelNotes1;
                    newrow.ExtraLabelNotes2 = it.ExtraLabelNotes2;
                    newrow.ExtraLabelNotes3 = it.ExtraLabelNotes3;
                    newrow.ExtraLabelNotes4 = it.ExtraLabelNotes4;
                    newrow.DisplaySpacing = it.DisplaySpacing;
                    newrow.BarsetNumber = it.BarsetNumber;
                    newrow.CouplerPart1Id = it.CouplerPart1Id;
                    newrow.CouplerPart2Id = it.CouplerPart2Id;
                    newrow.UnitWeight = it.UnitWeight;
                    newrow.TotalWeight = it.TotalWeight;
                    newrow.WeightPerBar = it.WeightPerBar;
                    newrow.DispTotalWeight = it.DispTotalWeight;
                    newrow.IsDiagramLine = it.IsDiagramLine;
                    newrow.LineNo = it.LineNo;
                    newrow.PageNo = it.PageNo;

                    // Every combined row is stamped as an unordered, unpinned and unlocked bar
                    // line, whatever the source rows held.
                    newrow.LineType = (int)EPageLineType.Bar;
                    newrow.OrderedLineNo = 0;
                    newrow.PinnedLineNo = 0;
                    newrow.IsLockedLine = false;

                    // The extended row counters and dimension columns are copied only when the
                    // feature flag is on. Otherwise they keep their defaults.
                    if (ExtendedBarDimensionsFeatureEnabled)
                    {
                        newrow.ExtdRowNo = it.ExtdRowNo;
                        newrow.ExtdRowsCount = it.ExtdRowsCount;

                        foreach (var colNameValue in it.ExtendedBarDimsDict)
                        {
                            // Extended dimension columns are added to the staging table the first
                            // time they are met. Added columns go at the end, so the positional
                            // copy from ItemArray still lines up.
                            if (!ds.SchedulePageView.Columns.Contains(colNameValue.Key))
                            {
                                ds.SchedulePageView.Columns.Add(colNameValue.Key);
                            }
                            // The value is set on the holder row by column name, so that column
                            // must exist in its table.
                            newrow.SetField(colNameValue.Key, colNameValue.Value);
                        }
                    }

                    newrow.SubRelease = it.SubRelease;

                    // This adds by position, not by name. The holder table and ds.SchedulePageView
                    // must share their column order.
                    ds.SchedulePageView.Rows.Add(newrow.ItemArray);
                }

                // Clearing happens only after all rows are staged. A failure during staging leaves
                // schedulePage as it was, but a failure while copying back leaves it partly
                // filled.
                schedulePage.Clear();
                foreach (MaterialDataSet.SchedulePageViewRow row in ds.SchedulePageView)
                {
                    // Values are copied back by position again, so schedulePage's columns must
                    // line up with the staging table's columns.
                    schedulePage.Rows.Add(row.ItemArray);
                }
            }
            catch (Exception x)
            {
                // Any failure is rethrown as MmException with the same message, and the original
                // exception is kept as the inner exception.
                throw new MmException(x.Message, x);
            }
        }
    }
}
